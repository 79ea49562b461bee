/*
 * On Start, sets this object's GUIText to fixed help text telling players how to get back weapons
 * missing after an update.
 */
using UnityEngine;

public class info_description_script : MonoBehaviour {
	public void Start () {
		GetComponent<GUIText> ().text = "If your weapons are missing after updating the\n" +
				"game, they need to be re-downloaded from the\n" +
				"server.  Just go to the weapon store and click\n" +
				"on My Items.  When you go back to the game,\n" +
				"your weapons will be restored.";
	}
}
