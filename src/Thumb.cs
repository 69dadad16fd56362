using UnityEngine;

/// <summary>
/// The dye brush: while pressed it follows the pointer, takes colors and dyes the strand under it
/// with colour _idColor.
/// </summary>
public class Thumb : MonoBehaviour
{
    public int _idColor;
    public Color colors;

    private void Update()
    {
        if (Input.GetMouseButton(0))
        {
            Vector2 worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            transform.position = worldPoint;
            GetComponent<SpriteRenderer>().color = colors;
            RaycastHit2D hit = Physics2D.Raycast(worldPoint, Vector2.zero);
            if (hit.collider != null && hit.collider.CompareTag("Hair"))
            {
                hit.collider.GetComponent<Hair>().SetColor(_idColor);
            }
        }
    }
}
