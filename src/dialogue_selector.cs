/*
 * Sets this object's GUIText to a closing line chosen from the last level played. For the eight B
 * levels, the number of lives left picks the line, and with two lives kb_hit also decides it. For
 * the three survival levels, the line is picked at random. Any other last level, or lives outside
 * 0 to 2, leaves the text unchanged.
 */
using UnityEngine;

public class dialogue_selector : MonoBehaviour
{
	/// <summary>
	/// Random index used only on the survival branch; on other levels it keeps its serialized
	/// value.
	/// </summary>
	public int select;
	
	public void Start ()
	{
		
		
		
		if (Stuff.lastlevel == "B_level01" || Stuff.lastlevel == "B_level02" || Stuff.lastlevel == "B_level03" || Stuff.lastlevel == "B_level04" || Stuff.lastlevel == "B_level05" || Stuff.lastlevel == "B_level06" || Stuff.lastlevel == "B_level07" || Stuff.lastlevel == "B_level08"){
			
		switch (Stuff.lives) {
		case 0:
			GetComponent<GUIText> ().text = "These bad beans are not \n" +
				"good enough to stop me.\n" +
				"They are only good enough\n" +
				"To make it interesting.";
			break;
		case 1:
			GetComponent<GUIText> ().text = "Now that's my idea of gun\n" +
				"control.  The bean with the\n" +
				"best control... wins!";
			break;
		case 2:
				// With two lives left, a set kb_hit gives the 'What goes up' line and a clear one
				// gives the 'Untouchable' line.
				if (Stuff.kb_hit) {
			GetComponent<GUIText> ().text = "What goes up, must go down.\n" +
				"But against me, they just go\n" +
				"down.";
				}else{
						GetComponent<GUIText> ().text = "Wow!!  You are Untouchable!!\n" +
								"You remind me a lot of myself\n" +
								"When I was younger.";
				}
				break;
		default:
			break;
		}
		} else if (Stuff.lastlevel == "survival01" || Stuff.lastlevel == "survival02" || Stuff.lastlevel == "survival03"){
			
			// Random.Range with int bounds excludes the upper bound, so select runs from 0 to 4
			// and each of the five cases can be hit.
			select = Random.Range(0,5);
			
			switch (select) {
			case 0:
				GetComponent<GUIText> ().text = "What goes up, must go down.\n" +
					"But against me, they just go\n" +
					"down.";
				break;
			case 1:
				GetComponent<GUIText> ().text = "These bad beans are not \n" +
					"good enough to stop me.\n" +
					"They are only good enough\n" +
					"To make it interesting.";
				break;
			case 2:
				GetComponent<GUIText> ().text = "Now that's my idea of gun\n" +
					"control.  The bean with the\n" +
					"best control... wins!";
				break;
			case 3:
				GetComponent<GUIText> ().text = "What goes up, must go down.\n" +
					"But against me, they just go\n" +
					"down.";
				break;
			case 4:
				GetComponent<GUIText> ().text = "Wow!!  You are Untouchable!!\n" +
					"You remind me a lot of myself\n" +
					"When I was younger.";
				break;
				
			default:
				break;
			}
			
			
		}
	}
}
