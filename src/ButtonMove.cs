/*
 * Prints this object's name to the console once, when it starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonMove : MonoBehaviour
{
   
	void Start ()
    {
        print(name);
        
	}
}
