/*
 * Draws a two-button offer and runs the reward flow. 'Play New Game' hides the buttons and calls
 * AwardGold, which requests 800 points and sets level_B[0] to 1. Update then waits for
 * gold_deposited to read 1 and starts SaveAward, which saves level_B encrypted and clears the
 * status text three seconds later. 'No Thanks' loads a loading scene chosen by the last level
 * played.
 */
using UnityEngine;
using System.Collections;

public class earn_gui : MonoBehaviour
{

	public Font font;
	public Font smallFont;
	private Font usefont;
	/// <summary>
	/// False while an award request is pending, which hides both buttons; AwardGold turns it back
	/// on when there is no network.
	/// </summary>
	public bool can_push = true;

	public void Awake ()
	{

		if (Screen.width < 600) {
			usefont = smallFont;
		} else {
			usefont = font;
		}
	}


	public void OnGUI ()
	{

		GUI.skin.font = usefont;

		GUI.contentColor = new Color (0, 1, 1);
		GUI.backgroundColor = Color.white;



		if (can_push) {
			if (GUI.Button (new Rect (Screen.width / 2, Screen.height / 2, Screen.width / 2.6f, Screen.height / 7), "Play New Game")) {		
				can_push = false;
				AwardGold ();
			}
	
			if (GUI.Button (new Rect (Screen.width / 2, Screen.height / 1.4f, Screen.width / 2.6f, Screen.height / 7), "No Thanks")) {
				// Levels 02 to 08 lead to LoadLevel, B levels to LoadLevel2 and survival levels to
				// LoadSurvival; any other name loads nothing.
				if (Stuff.lastlevel == "level02" || Stuff.lastlevel == "level03" || Stuff.lastlevel == "level04" || Stuff.lastlevel == "level05" || Stuff.lastlevel == "level06" || Stuff.lastlevel == "level07" || Stuff.lastlevel == "level08") {
					Application.LoadLevel ("LoadLevel");
				} else if (Stuff.lastlevel == "B_level01" || Stuff.lastlevel == "B_level02" || Stuff.lastlevel == "B_level03" || Stuff.lastlevel == "B_level04" || Stuff.lastlevel == "B_level05" || Stuff.lastlevel == "B_level06" || Stuff.lastlevel == "B_level07" || Stuff.lastlevel == "B_level08") {
					Application.LoadLevel ("LoadLevel2");
				} else if (Stuff.lastlevel == "survival01" || Stuff.lastlevel == "survival02" || Stuff.lastlevel == "survival03") {
					Application.LoadLevel ("LoadSurvival");
				}
			}
		}

	}

	public void AwardGold ()
	{

		// Without a network the offer stays open: can_push turns true again so both buttons come
		// back, and level_B is not set.
		if (Stuff.network_on != "NotReachable") {
			GameObject.Find ("Text_status").guiText.text = "Please wait\nContacting server...";
			TapjoyAndroid.awardTapPoints (800);
			Stuff.level_B [0] = 1;
		} else {
			GameObject.Find ("Text_status").guiText.text = "Error:\nNo Internet";
			can_push = true;
		}
	}


	public void Update ()
	{

		// StartCoroutine runs SaveAward up to its first yield straight away, so gold_deposited is
		// cleared in this frame and each deposit starts only one save.
		if (Stuff.gold_deposited == 1 && Stuff.level_B [0] == 1) {
			StartCoroutine (SaveAward ());

		}
	}

	public IEnumerator SaveAward ()
	{
		Stuff.gold_deposited = 0;

		EasySave.encryptionOn = true;
		EasySave.encryptionPassword = Stuff.easysavePasswd;
		EasySave.save (Stuff.level_B, "tyr5gvbweq", EasySave.Mode.SaveEncrypted);


		yield return new WaitForSeconds (3);
		GameObject.Find ("Text_status").guiText.text = string.Empty;
	}
}
