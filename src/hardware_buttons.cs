/*
 * Maps hardware keys to scene loads, with the targets set per instance in the Inspector. Escape
 * goes to back_level, but not while an ad is showing. Menu always loads the Menu scene. Joystick
 * buttons 0 and 3, Return and Pause each load the scene named in their own field.
 */
using UnityEngine;

public class hardware_buttons : MonoBehaviour {
	public string back_level;
	public string x_button;
	public string o_button;
	public string start_button;
	public string select_button;

	public void Update () {
		if (Input.GetKeyDown (KeyCode.Escape) && !Stuff.ad_showing) {
			Application.LoadLevel (back_level);
		}
		if (Input.GetKeyDown (KeyCode.Menu)) {
			Application.LoadLevel ("Menu");
		}
		if (Input.GetKeyDown ("joystick button 0")) {
			Application.LoadLevel (x_button);
		}
		if (Input.GetKeyDown ("joystick button 3")) {
			Application.LoadLevel (o_button);
		}
		if (Input.GetKeyDown (KeyCode.Return)) {
			Application.LoadLevel (start_button);
		}
		if (Input.GetKeyDown (KeyCode.Pause)) {
			Application.LoadLevel (select_button);
		}
	}
}
