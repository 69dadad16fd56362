using UnityEngine;

/// <summary>
/// One water drop of the shower: falls from where it was put and hides below y = -2.
/// </summary>
public class ShowerMover : MonoBehaviour
{
    private bool _fall;

    public void Spawn()
    {
        _fall = true;
    }

    private void Update()
    {
        if (_fall)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y - 10f * Time.deltaTime, transform.position.z);
            if (transform.position.y < -2f)
            {
                _fall = false;
                gameObject.SetActive(false);
            }
        }
    }
}
