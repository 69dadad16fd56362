using UnityEngine;

/// <summary>
/// The tip arrows: scrolls the tool page and shows only the arrow toward the other page.
/// </summary>
public class CameraScroll : MonoBehaviour
{
    [SerializeField] private PlayerController _player;
    [SerializeField] private TipMover _tipLeft;
    [SerializeField] private TipMover _tipRight;

    public void TipDown(string name)
    {
        _player.ScrollAnimation(name);
        switch (name)
        {
            case "ScrollLeft":
                _tipLeft.OnTip(false);
                _tipRight.OnTip(true);
                break;
            case "ScrollRight":
                _tipLeft.OnTip(true);
                _tipRight.OnTip(false);
                break;
        }
    }
}
