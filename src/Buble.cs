using UnityEngine;

/// <summary>
/// One foam of the shampoo. Once clear is set, it fades out and hides itself.
/// </summary>
public class Buble : MonoBehaviour
{
    public bool clear;
    private float _alpha;

    public void ActivBuble(int alpha)
    {
        _alpha = alpha / 255f;
        clear = false;
        SetAlpha();
    }

    // The dryer blows off foam within 1 unit of its point.
    public void SetHairdryer(Vector3 pos)
    {
        if (Vector2.Distance(pos, transform.position) < 1f)
        {
            clear = true;
        }
    }

    private void Update()
    {
        if (clear)
        {
            _alpha -= 2f * Time.deltaTime;
            SetAlpha();
            if (_alpha <= 0f)
            {
                gameObject.SetActive(false);
            }
        }
    }

    private void SetAlpha()
    {
        SpriteRenderer sprite = GetComponent<SpriteRenderer>();
        sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, _alpha);
    }
}
