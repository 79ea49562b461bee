/*
 * Handles a tap on the house ad: clears the boot flag, logs a tracking event, hides the ad panel,
 * brings the menu buttons back and opens a store page.
 */
using UnityEngine;

public class button_click_housead : MonoBehaviour {
	public GameObject ad_panel;
	public GameObject GUI_buttons;

	public void OnClick (){
		Stuff.just_booted_up = false;
		Track.SingleEvent ("HouseAd:ES2");
		ad_panel.SetActive (false);
		GUI_buttons.SendMessage ("ShowMenuButtons");
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.sylevik.enemystrike2");
	}
}
