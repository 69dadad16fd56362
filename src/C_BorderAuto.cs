/*
 * Snaps the object, once at Start, to the left edge, right edge or bottom of the given camera's
 * view according to the chosen anchor, keeping its other coordinates; any other anchor leaves it
 * in place.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Start also runs in the editor, so the snap shows while editing.
/// </summary>
[ExecuteInEditMode]
public class C_BorderAuto : MonoBehaviour {

    public Camera _camera;

    public TextAnchor me_position;

    // Use this for initialization
    void Start () {

        if(me_position == TextAnchor.MiddleLeft)
        {
     
            transform.position = new Vector3(_camera.ScreenToWorldPoint(Vector3.zero).x, transform.position.y, transform.position.z);
       
        }else if(me_position == TextAnchor.MiddleRight)
        {
         
            transform.position = new Vector3(_camera.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0)).x, transform.position.y, transform.position.z);
      
        }
        else if (me_position == TextAnchor.LowerCenter)
        {
            transform.position = new Vector3(transform.position.x, _camera.ScreenToWorldPoint(new Vector3(0, _camera.nearClipPlane, 0)).y, transform.position.z);
        }


    }
	
}
