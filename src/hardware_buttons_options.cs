using UnityEngine;

/// <summary>
/// Options screen keys; every exit first writes the volume settings.
/// </summary>
public class hardware_buttons_options : MonoBehaviour {
	public string back_level;
	public string x_button;
	public string o_button;
	public string start_button;
	public string select_button;


	public void Update () {
	
				// do_code runs before LoadLevel so the volumes are stored before the scene
				// changes.
				if (Input.GetKeyDown (KeyCode.Escape)) {
			do_code();
						Application.LoadLevel (back_level);
				}
				if (Input.GetKeyDown (KeyCode.F4)) {
			do_code();
						Application.LoadLevel ("Menu");
				}
				if (Input.GetKeyDown ("joystick button 0")) {
			do_code();
						Application.LoadLevel (x_button);
				}
				if (Input.GetKeyDown ("joystick button 3")) {
			do_code();
						Application.LoadLevel (o_button);
				}
				if (Input.GetKeyDown (KeyCode.JoystickButton7)) {
			do_code();
						Application.LoadLevel (start_button);
				}
		if (Input.GetKeyDown (KeyCode.JoystickButton6)) {
			do_code();
			Application.LoadLevel (select_button);
		}
		}

	
	/// <summary>
	/// Writes the current effect and music volumes to PlayerPrefs.
	/// </summary>
	public void do_code () {
		PlayerPrefs.SetFloat ("volume_fx", Stuff.volume_fx);
		PlayerPrefs.SetFloat ("volume_music", Stuff.volume_music);
	}

}
