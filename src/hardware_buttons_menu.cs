/*
 * Main-menu key handler. Escape sets Stuff.exit to open the exit prompt instead of changing scene,
 * and Menu reloads Menu. Joystick buttons 0 and 3, Return and Pause load the scenes named in their
 * fields.
 */
using UnityEngine;

public class hardware_buttons_menu : MonoBehaviour {
	public string x_button;
	public string o_button;
	public string start_button;
	public string select_button;

	public void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Stuff.exit = true;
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
