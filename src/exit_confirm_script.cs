/*
 * Shows a 'Really Exit?' box with Yes and No, answered by touch or, when a controller is
 * connected, by its A, Select or B keys. No clears Stuff.exit so the checker swaps back to the
 * menu. Yes starts SaveExit, which stamps the device ID into slot 0 of two arrays. It then writes
 * four arrays encrypted, unbinds the billing service and quits.
 */
using UnityEngine;
using System.Collections;

public class exit_confirm_script : MonoBehaviour
{
	
	public GUISkin newSkin;
	private Texture2D volume_texture;
	public Font thefont;
	public string boxtext = "Really Exit?";



	public GameObject mogaManagerObject;
	public Moga_ControllerManager mogaManagerScript;
	public Moga_Input Input;
	public KeyCode aButtonKeyCode;
	public KeyCode bButtonKeyCode;
	public KeyCode SelectKeyCode;


	/// <summary>
	/// Key codes come from the controller manager only when both its object and its component
	/// exist; otherwise they keep their serialized values and Input stays unset.
	/// </summary>
	public void Start ()
	{
		mogaManagerObject = GameObject.Find ("MogaControllerManager");
		if (mogaManagerObject != null) {
			mogaManagerScript = mogaManagerObject.GetComponent<Moga_ControllerManager> ();
			if (mogaManagerScript != null) {
				Input = GameObject.Find ("MogaInput").GetComponent<Moga_Input> ();
				aButtonKeyCode = mogaManagerScript.p1ButtonA;
				bButtonKeyCode = mogaManagerScript.p1ButtonB;
				SelectKeyCode = mogaManagerScript.p1ButtonSelect;
				
			}
		}
	}
	
	public void OnGUI ()
	{
		GUI.depth = 0;
		
		GUI.skin = newSkin;
		GUI.BeginGroup (new Rect (Screen.width / 2 - 230, (Screen.height - 210) / 2, 460, 300));
		GUI.Box (new Rect (0, 0, 460, 300), boxtext);

		// Controller keys count only while exit is still set, so a press after No has cleared it
		// does nothing here.
		if (Stuff.MOGA_connected && Stuff.exit) {
						if (Moga_Input.GetKeyDown (aButtonKeyCode) || Moga_Input.GetKeyDown (SelectKeyCode)) {
								StartCoroutine (SaveExit ());
						}
						if (Moga_Input.GetKeyDown (bButtonKeyCode)) {

								Stuff.exit = false;
						}
				}

		
		
		// Both button sets call the same actions; only the labels differ, adding the controller
		// key names when one is connected.
		if (Stuff.MOGA_connected) {
			if (GUI.Button (new Rect (30, 100, 160, 120), "Yes\n(A)")) {
				StartCoroutine (SaveExit ());
			}
			if (GUI.Button (new Rect (270, 100, 160, 120), "No\n(B)")) {

				Stuff.exit = false;
			}
				} else {
						if (GUI.Button (new Rect (30, 100, 160, 120), "Yes")) {
								StartCoroutine (SaveExit ());
						}
						if (GUI.Button (new Rect (270, 100, 160, 120), "No")) {
								
								Stuff.exit = false;
						}
				}
		GUI.EndGroup ();
		
	}
	
	
	
	public IEnumerator SaveExit ()
	{
		
		boxtext = "Saving...";
		// Yielding one frame lets OnGUI draw 'Saving...' before the blocking saves and the quit
		// run.
		yield return null;
		
		
		
		
		Stuff.weapon_id [0] = Stuff.deviceID;
		Stuff.bonus_items [0] = Stuff.deviceID;
		
		
		
		EasySave.encryptionOn = true;
		EasySave.encryptionPassword = Stuff.easysavePasswd;
		EasySave.save (Stuff.weapon_id, "fsj2hkj34", EasySave.Mode.SaveEncrypted);
		EasySave.save (Stuff.bonus_items, "gfdgjkl90fd", EasySave.Mode.SaveEncrypted);
		EasySave.save (Stuff.new_weapon_id, "nw4rdyrt75r4", EasySave.Mode.SaveEncrypted);
		EasySave.save (Stuff.new_bonus_items, "zfdgjkl9022", EasySave.Mode.SaveEncrypted);
		GoogleIAB.unbindService();
		
		
		Application.Quit ();
		
	}
}
