/*
 * Game-over key handler: Escape or F4 go to the menu through GotoMenu, while joystick buttons 0,
 * 3, 6 and 7 reload the last level played.
 */
using UnityEngine;

public class hardware_buttons_gameover : MonoBehaviour {

	public void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			GotoMenu ();
		}
		if (Input.GetKeyDown (KeyCode.F4)) {
			GotoMenu ();
		}
		if (Input.GetKeyDown ("joystick button 0")) {
			Application.LoadLevel (Stuff.lastlevel);
		}
		if (Input.GetKeyDown ("joystick button 3")) {
			Application.LoadLevel (Stuff.lastlevel);
		}
		if (Input.GetKeyDown (KeyCode.JoystickButton7)) {
			Application.LoadLevel (Stuff.lastlevel);
		}	
		if (Input.GetKeyDown (KeyCode.JoystickButton6)) {
			Application.LoadLevel (Stuff.lastlevel);
		}	
	}

	/// <summary>
	/// Before loading Menu, resets activated_amnt and replaces every 'skill' entry in the checked
	/// slots with a fixed value for that array. The checked slots are weapon_id 1 to 9, bonus_items
	/// 1 to 3, weapon_id_UNITED 0 to 14 and new_bonus_items 1 and 2. Slot 0 of weapon_id and
	/// bonus_items is never changed.
	/// </summary>
	public void GotoMenu () {
		
		
		
		
		Stuff.activated_amnt = 0;
		for (int i =1; i<10; i++) {
			if (Stuff.weapon_id [i] == "skill")
				Stuff.weapon_id [i] = "8fd7gfd";
		}
		for (int i =1; i<4; i++) {
			if (Stuff.bonus_items [i] == "skill")
				Stuff.bonus_items [i] = "kj245fds";
		}
		for (int i =0; i<15; i++) {
			if (Stuff.weapon_id_UNITED [i] == "skill")
				Stuff.weapon_id_UNITED [i] = "t3r67sd";
		}
		if (Stuff.new_bonus_items [2] == "skill") {
			
			Stuff.new_bonus_items [2] = "jhg456d";
		}
		if (Stuff.new_bonus_items [1] == "skill") {
			
			Stuff.new_bonus_items [1] = "sdfjkgh4";
		}
		
		Application.LoadLevel ("Menu");
	}
}
