/*
 * Dismisses the house ad without following it: hides the panel, clears the boot flag and brings
 * the menu buttons back.
 */
using UnityEngine;

public class button_close_housead : MonoBehaviour {
	public GameObject ad_panel;
	public GameObject GUI_buttons;

	public void OnClick (){
		ad_panel.SetActive (false);
		Stuff.just_booted_up = false;
		GUI_buttons.SendMessage ("ShowMenuButtons");
	}
}
