using UnityEngine;

/// <summary>
/// The menu's own buttons, one for each scene named in the inspector; hidden while the house ad is
/// up after boot, until the ad's buttons send ShowMenuButtons.
/// </summary>
public class menubuttons_js : MonoBehaviour
{
	public string[] scene_names = new string[0];
	private bool show_buttons;

	public void Awake ()
	{
		show_buttons = !Stuff.just_booted_up;
	}

	public void ShowMenuButtons ()
	{
		show_buttons = true;
	}

	public void OnGUI ()
	{
		if (show_buttons) {
			for (int i = 0; i < scene_names.Length; i++) {
				if (GUI.Button (new Rect (Screen.width / 2 - 100, Screen.height / 4 + i * 70, 200, 60), scene_names [i])) {
					Application.LoadLevel (scene_names [i]);
				}
			}
		}
	}
}
