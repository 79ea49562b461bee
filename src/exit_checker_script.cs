/*
 * Reads Stuff.exit every frame. While it is set, the menu buttons on this object are turned off,
 * the exit confirmation is turned on and the object named Plane is dimmed. While it is clear, the
 * two scripts are switched back.
 */
using UnityEngine;

public class exit_checker_script : MonoBehaviour
{

	public void Update ()
	{
		if (Stuff.exit == true) {
			GetComponent<menubuttons_js> ().enabled = false;
			GetComponent<exit_confirm_script> ().enabled = true;
			GameObject.Find ("Plane").renderer.material.color = new Color (0.25f, 0.25f, 0.25f, 1);


		} else if (Stuff.exit == false) {
			GetComponent<menubuttons_js> ().enabled = true;
			GetComponent<exit_confirm_script> ().enabled = false;

		}
	}
}
