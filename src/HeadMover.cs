/*
 * While the left button is held with the pointer above world height -2, the head eases toward a
 * small tilt at the pointer and the eyes shift with it; otherwise both ease back to rest.
 */
using UnityEngine;


public class HeadMover : MonoBehaviour
{
    [SerializeField]
    private Transform _eyes;
    /// <summary>
    /// Rest rotation captured at Start; the head eases back to it whenever no drag is active.
    /// </summary>
    private Quaternion _startPos;
    private Vector3 _pos;
    private bool activ;

    private void Start()
    {
        _startPos = transform.localRotation;
    }

    private void Update()
    {
        _pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        _pos.z = 0f;

        if (_pos.y > -2f &&  Input.GetMouseButton(0))
        {
            activ = true;
            Vector3 offset = _pos - transform.position;
            offset.Normalize();
            // atan2(x, -y) is 0 when the pointer is straight below the head; the turn is a
            // fortieth of that angle, so a pointer level to the side gives 2.25 degrees.
            float z = Mathf.Atan2(offset.x, -offset.y) * (Mathf.Rad2Deg / 40f);
            // Lerp by 5 times deltaTime covers about a twelfth of the remaining turn per frame at
            // 60 fps, so the head eases rather than snaps.
            transform.localRotation = Quaternion.Lerp(transform.localRotation, Quaternion.AngleAxis(z, Vector3.forward), 5f * Time.deltaTime);

            if (_eyes != null)
            {
                // The eyes follow the pointer scaled down: a pointer at (4, 2) puts them at (0.1,
                // -0.2), against the rest position (0, -0.22).
                float x = _pos.x / 40f;
                float y = -0.22f + _pos.y / 100f;
                _eyes.transform.localPosition = new Vector2(x, y);
            }
        }
        else
        {
            activ = false;
        }
        if (Input.GetMouseButtonUp(0))
        {
            activ = false;
            if (_eyes != null)
            {
                _eyes.transform.localPosition = new Vector2(0f, -0.22f);
            }
        }
        if (!activ)
        {
            transform.localRotation = Quaternion.Lerp(transform.localRotation, _startPos, 5f * Time.deltaTime);

            if (_eyes != null)
            {
                _eyes.transform.localPosition = new Vector2(0f, -0.22f);
            }
        }
    }
}
