/*
 * In Awake, moves this object to the stored custom pause-button x and y, leaving its z as it was.
 */
using UnityEngine;

public class customize_position_pause : MonoBehaviour
{
	public void Awake ()
	{
		Vector3 pos_temp = this.transform.position;
		pos_temp.x = Stuff.custom_pause_x;
		this.transform.position = pos_temp;

		Vector3 pos_temp_y = this.transform.position;
		pos_temp_y.y = Stuff.custom_pause_y;
		this.transform.position = pos_temp_y;
	}
}
