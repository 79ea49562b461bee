/*
 * Works like the general key handler without the Menu key, but only while level_B[0] is 0. Once
 * AwardGold has set it to 1, every key here is ignored.
 */
using UnityEngine;

public class hardware_buttons_earn : MonoBehaviour {
	public string back_level;
	public string x_button;
	public string o_button;
	public string start_button;
	public string select_button;
	
	public void Update () {
		if (Stuff.level_B [0] == 0) {
			if (Input.GetKeyDown (KeyCode.Escape)) {
				Application.LoadLevel (back_level);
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
}
