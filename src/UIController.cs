/*
 * Routes named button clicks to game actions and sounds. StartGame subscribes Button_OnClicked to
 * the static Button.OnClicked event and OnDisable removes it, so clicks are handled only between
 * those two calls. Each click name picks a case that calls the Mananger, SaundController,
 * PlayerController or CameraScroll references, in a fixed order within that case. Names that match
 * no case are ignored.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// As a MonoBehaviour, Unity calls OnDisable on this component when it or its GameObject is
/// disabled or destroyed.
/// </summary>
public class UIController : MonoBehaviour
{
    #region Mananger
    /// <summary>
    /// These four references come from serialized Inspector fields and none is checked for null, so
    /// a missing assignment throws when a case that uses it runs.
    /// </summary>
    [SerializeField]
    private Mananger _mananger;
    [SerializeField]
    private PlayerController _player;
    [SerializeField]
    private SaundController _saund;
    [SerializeField]
    private CameraScroll _cameraScroll;
    #endregion

    /// <summary>
    /// Yhteys näppäimien ja ohjelman välillä
    /// </summary>
    public void StartGame()
    {
        // Each call adds one more subscription, and every click then runs the handler once per
        // subscription; OnDisable removes only one.
        Button.OnClicked += Button_OnClicked;
    }

    /// <summary>
    /// Todelliset napin toiminnot
    /// </summary>
    private void Button_OnClicked(string name)
    {
        // Matching is by exact, case-sensitive string, so a name that differs in spelling or case,
        // or a null name, falls through every case and does nothing.
        switch (name)
        {
            case "Play":
                _mananger.ClickPlay();
                _saund.ButtonClick();
                break;
            case "Home":
                _mananger.HomeButton();
                _saund.ButtonClick();
                break;
            case "Info":
                _saund.ButtonClick();
                break;
            // Photo first selects instrument 1000, outside the 0 to 20 range the other cases use,
            // before the player and the manager take the photo.
            case "Photo":
                _saund.Camera();
                _mananger.SelectionInstrument(1000);
                _player.Photo();
                _mananger.Photo();
                break;
            case "TipLeft":
                _cameraScroll.TipDown("ScrollLeft");
                break;
            case "TipRight":
                _cameraScroll.TipDown("ScrollRight");
                break;
            // Player_0 starts the screenshot flow instead of a game, while Player_1 to Player_5
            // pass their own number to StartPlayGame.
            case "Player_0":
                _mananger.StartScreenChot();
                _saund.ButtonClick();
                break;
            case "Player_1":
                _mananger.StartPlayGame(1);
                _saund.ButtonClick();
                _saund.ChoesPlayer();
                break;
            case "Player_2":
                _mananger.StartPlayGame(2);
                _saund.ButtonClick();
                _saund.ChoesPlayer();
                break;
            case "Player_3":
                _mananger.StartPlayGame(3);
                _saund.ButtonClick();
                _saund.ChoesPlayer();
                break;
            case "Player_4":
                _mananger.StartPlayGame(4);
                _saund.ButtonClick();
                _saund.ChoesPlayer();
                break;
            case "Player_5":
                _mananger.StartPlayGame(5);
                _saund.ButtonClick();
                _saund.ChoesPlayer();
                break;
            case "Shampoo":
                _mananger.SelectionInstrument(0);
                _saund.ChoeseInstrument(0);
                break;
            case "Shower":
                _mananger.SelectionInstrument(1);
                _saund.ChoeseInstrument(1);
                break;
            case "Towel":
                _mananger.SelectionInstrument(2);
                _saund.ChoeseInstrument(2);
                break;
            case "Hairdryer":
                _mananger.SelectionInstrument(3);
                _saund.ChoeseInstrument(3);
                break;
            case "Comb":
                _mananger.SelectionInstrument(4);
                _saund.ChoeseInstrument(4);
                break;
            case "Scisors":
                _mananger.SelectionInstrument(5);
                _saund.ChoeseInstrument(5);
                break;
            case "HairGrow":
                _mananger.SelectionInstrument(6);
                _saund.ChoeseInstrument(6);
                break;
            // From here the instrument and sound indices diverge: Shaver selects 7 with no sound,
            // so CurlerBig selects 8 but plays sound 7, and each later case stays one or more
            // apart.
            case "Shaver":
                _mananger.SelectionInstrument(7);
                break;
            case "CurlerBig":
                _mananger.SelectionInstrument(8);
                _saund.ChoeseInstrument(7);
                break;
            case "CurlerSmall":
                _mananger.SelectionInstrument(9);
                _saund.ChoeseInstrument(8);
                break;
            case "Straitener":
                _mananger.SelectionInstrument(10);
                _saund.ChoeseInstrument(9);
                break;
            // Thumb0 to Thumb9 select instruments 11 to 20, for example Thumb3 selects 14, and all
            // of them share sound 10.
            case "Thumb0":
                _mananger.SelectionInstrument(11);
                _saund.ChoeseInstrument(10);
                break;
            case "Thumb1":
                _mananger.SelectionInstrument(12);
                _saund.ChoeseInstrument(10);
                break;
            case "Thumb2":
                _mananger.SelectionInstrument(13);
                _saund.ChoeseInstrument(10);
                break;
            case "Thumb3":
                _mananger.SelectionInstrument(14);
                _saund.ChoeseInstrument(10);
                break;
            case "Thumb4":
                _mananger.SelectionInstrument(15);
                _saund.ChoeseInstrument(10);
                break;
            case "Thumb5":
                _mananger.SelectionInstrument(16);
                _saund.ChoeseInstrument(10);
                break;
            case "Thumb6":
                _mananger.SelectionInstrument(17);
                _saund.ChoeseInstrument(10);
                break;
            case "Thumb7":
                _mananger.SelectionInstrument(18);
                _saund.ChoeseInstrument(10);
                break;
            case "Thumb8":
                _mananger.SelectionInstrument(19);
                _saund.ChoeseInstrument(10);
                break;
            case "Thumb9":
                _mananger.SelectionInstrument(20);
                _saund.ChoeseInstrument(10);
                break;
            case "btCamera":
                _mananger.StopScreenchot();
                _saund.Camera();
                break;
            case "Quit":
                break;
        }
    }

    /// <summary>
    /// DISABLE
    /// </summary>
    private void OnDisable()
    {
        // Removing the handler here stops the static event, which holds a delegate to this
        // instance, from calling into the component after it is disabled or destroyed.
        Button.OnClicked -= Button_OnClicked;
    }
}
