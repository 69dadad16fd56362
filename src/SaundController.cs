using UnityEngine;

/// <summary>
/// The game's sounds: one-shots on _effects, and the looping tool sounds on _instrumentLoop.
/// </summary>
public class SaundController : MonoBehaviour
{
    [SerializeField] private AudioSource _effects;
    [SerializeField] private AudioSource _instrumentLoop;
    [SerializeField] private AudioClip _buttonClick;
    [SerializeField] private AudioClip _camera;
    [SerializeField] private AudioClip _choesPlayer;
    [SerializeField] private AudioClip _photoDone;
    [SerializeField] private AudioClip _suprisedPlayer;
    // Indexed by the sound id that UIController passes, 0 to 10.
    [SerializeField] private AudioClip[] _choeseInstrument;
    // Ids 3 to 6.
    [SerializeField] private AudioClip[] _happyPlayer;
    // Indexed by tool id.
    [SerializeField] private AudioClip[] _workInstrument;

    public void ButtonClick()
    {
        _effects.PlayOneShot(_buttonClick);
    }

    public void Camera()
    {
        _effects.PlayOneShot(_camera);
    }

    public void ChoesPlayer()
    {
        _effects.PlayOneShot(_choesPlayer);
    }

    public void ChoeseInstrument(int id)
    {
        _effects.PlayOneShot(_choeseInstrument[id]);
    }

    public void PhotoDone()
    {
        _effects.PlayOneShot(_photoDone);
    }

    public void HappyPlayer(int id)
    {
        _effects.PlayOneShot(_happyPlayer[id - 3]);
    }

    public void SuprisedPlayer()
    {
        _effects.PlayOneShot(_suprisedPlayer);
    }

    // Called every frame while a tool works, so a sound already playing goes on.
    public void WorkInstrument(int id)
    {
        if (_instrumentLoop.isPlaying && _instrumentLoop.clip == _workInstrument[id])
        {
            return;
        }
        _instrumentLoop.Stop();
        _instrumentLoop.clip = _workInstrument[id];
        _instrumentLoop.Play();
    }

    public void OffInstrument(int id)
    {
        if (_instrumentLoop.clip == _workInstrument[id])
        {
            _instrumentLoop.Stop();
        }
    }

    public void BubleStop()
    {
        OffInstrument(0);
    }
}
