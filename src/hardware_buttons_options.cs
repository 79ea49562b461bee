/*
 * Options-screen key handler that stores the two volume levels before every scene change it makes.
 * Escape goes to back_level and F4 to Menu. Joystick buttons 0, 3, 7 and 6 go to the scenes named
 * in their fields.
 */
using UnityEngine;

public class hardware_buttons_options : MonoBehaviour {
	public string back_level;
	public string x_button;
	public string o_button;
	public string start_button;
	public string select_button;


	public void Update () {
	
				// save_volumes runs before LoadLevel so the volumes are stored before the scene
				// changes.
				if (Input.GetKeyDown (KeyCode.Escape)) {
			save_volumes();
						Application.LoadLevel (back_level);
				}
				if (Input.GetKeyDown (KeyCode.F4)) {
			save_volumes();
						Application.LoadLevel ("Menu");
				}
				if (Input.GetKeyDown ("joystick button 0")) {
			save_volumes();
						Application.LoadLevel (x_button);
				}
				if (Input.GetKeyDown ("joystick button 3")) {
			save_volumes();
						Application.LoadLevel (o_button);
				}
				if (Input.GetKeyDown (KeyCode.JoystickButton7)) {
			save_volumes();
						Application.LoadLevel (start_button);
				}
		if (Input.GetKeyDown (KeyCode.JoystickButton6)) {
			save_volumes();
			Application.LoadLevel (select_button);
		}
		}

	
	/// <summary>
	/// Stores the current effect and music volumes under volume_fx and volume_music, where
	/// PlayerPrefs.GetFloat can read them back.
	/// </summary>
	public void save_volumes () {
		PlayerPrefs.SetFloat ("volume_fx", Stuff.volume_fx);
		PlayerPrefs.SetFloat ("volume_music", Stuff.volume_music);
	}

}
