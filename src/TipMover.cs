/*
 * Moves the object back and forth between pos[0] and pos[1], easing toward the current target each
 * frame, and can hide its sprite and collider together.
 */
using UnityEngine;
public class TipMover : MonoBehaviour
{
    [SerializeField]
    private Tip _tip;
    private float _t;
    private int index = 0;
    public Vector2[] pos;
    private void Update()
    {
        // Each frame covers 2·deltaTime of the remaining distance, about 3.3% at 60 fps.
        transform.localPosition = Vector2.Lerp(transform.localPosition, pos[index], 2*Time.deltaTime);
        // Lerp only approaches its target, so a 0.05 margin switches targets; this relies on
        // pos[0].x being greater than pos[1].x.
        if (transform.localPosition.x > pos[0].x-0.05f)
        {
            index = 1;
        }
        else if (transform.localPosition.x < pos[1].x+0.05f)
        {
            index = 0;
        }
    }
    public void OnTip(bool on)
    {
        GetComponent<SpriteRenderer>().enabled = on;
        GetComponent<BoxCollider2D>().enabled = on;
    }
}
