using UnityEngine;

/// <summary>
/// The start of the game: sets every part going and joins the menu, the characters and the tools.
/// start is true while the tools may be used.
/// </summary>
public class Mananger : MonoBehaviour
{
    public bool start;
    [SerializeField] private PlayerController _player;
    [SerializeField] private InstrumentController _instrument;
    [SerializeField] private UIController _ui;
    [SerializeField] private C_ButtonMoving _buttonMoving;
    [SerializeField] private Hair[] _hair;

    private void Start()
    {
        _buttonMoving.f_Init();
        foreach (Hair hair in _hair)
        {
            hair.StartGame();
        }
        _ui.StartGame();
        _player.StartGame();
        _instrument.StartGame();
    }

    public void ClickPlay()
    {
        _buttonMoving.f_Show();
    }

    public void HomeButton()
    {
        start = false;
        _player.StartGame();
        _instrument.StartGame();
        _buttonMoving.f_Show();
    }

    public void StartPlayGame(int id)
    {
        _buttonMoving.f_Hide();
        _player.StartPlayerGame(id);
        start = true;
    }

    public void SelectionInstrument(int id)
    {
        _instrument.idInstrument = id;
    }

    public void Photo()
    {
        start = false;
    }

    // Character 0 is shown for a screen photo; the tools wait for StopScreenchot.
    public void StartScreenChot()
    {
        _buttonMoving.f_ButFotoShow();
        _player.StartPlayerGame(0);
    }

    public void StopScreenchot()
    {
        _buttonMoving.f_ButFotoHide();
        start = true;
    }
}
