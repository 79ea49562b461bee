/*
 * On the post screen, any of Escape, Menu, joystick buttons 0 or 3, Return or Pause goes back to
 * the Menu scene.
 */
using UnityEngine;

public class hardware_buttons_post : MonoBehaviour
{

	public void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel ("Menu");
		}
		if (Input.GetKeyDown (KeyCode.Menu)) {
			Application.LoadLevel ("Menu");
		}
		if (Input.GetKeyDown ("joystick button 0")) {
			Application.LoadLevel ("Menu");
		}
		if (Input.GetKeyDown ("joystick button 3")) {
			Application.LoadLevel ("Menu");
		}	
		if (Input.GetKeyDown (KeyCode.Return)) {
			Application.LoadLevel ("Menu");
		}
		if (Input.GetKeyDown (KeyCode.Pause)) {
			Application.LoadLevel ("Menu");
		}	

	}
}
