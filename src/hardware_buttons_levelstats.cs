/*
 * Any of six keys leaves the stats screen: for level01 to level08 it loads that level's own post
 * screen, and for any other last level the shared post_screen.
 */
using UnityEngine;

public class hardware_buttons_levelstats : MonoBehaviour {
	


	public void Update () {
		if (Input.GetKeyDown (KeyCode.Escape) || Input.GetKeyDown (KeyCode.Menu) || 
			Input.GetKeyDown ("joystick button 0") || Input.GetKeyDown ("joystick button 3") ||
		    Input.GetKeyDown (KeyCode.Return) || Input.GetKeyDown (KeyCode.Pause)) {

		
			// The outer check lists exactly the switch cases, so the default branch is never
			// reached; for example 'level05' loads 'post_screen_level05', while 'B_level05' loads
			// 'post_screen'.
			if (Stuff.lastlevel == "level01" || Stuff.lastlevel == "level02" || Stuff.lastlevel == "level03" || Stuff.lastlevel == "level04" || Stuff.lastlevel == "level05" || Stuff.lastlevel == "level06" || Stuff.lastlevel == "level07" || Stuff.lastlevel == "level08"){
			switch (Stuff.lastlevel) {
			case "level01":
				Application.LoadLevel ("post_screen_level01");
				break;
			case "level02":
				Application.LoadLevel ("post_screen_level02");
				break;
			case "level03":
				Application.LoadLevel ("post_screen_level03");
				break;
			case "level04":
				Application.LoadLevel ("post_screen_level04");
				break;
			case "level05":
				Application.LoadLevel ("post_screen_level05");
				break;
			case "level06":
				Application.LoadLevel ("post_screen_level06");
				break;
			case "level07":
				Application.LoadLevel ("post_screen_level07");
				break;
			case "level08":
				Application.LoadLevel ("post_screen_level08");
				break;
			default:
				break;
			}
				}else{
				
				Application.LoadLevel ("post_screen");
					}

		}
	}
}
