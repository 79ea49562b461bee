/*
 * On Start, replaces this GUIText with the 200-coin like offer unless best_times[0] is 20 or a
 * controller is connected.
 */
using UnityEngine;

public class facebook_button_text : MonoBehaviour
{
	public void Start ()
	{
		if (Stuff.best_times [0] != 20 && Stuff.MOGA_connected == false) {
			GetComponent<GUIText> ().text = "Like on Facebook\n" +
					"for 200 Coins!";
		}
	}

}
