/*
 * Escape only raises Stuff.exit; the exit checker reacts to that flag by showing the confirmation.
 */
using UnityEngine;

public class hardware_buttons_backexit : MonoBehaviour {

	public void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Stuff.exit = true;
		} 
	}

}
