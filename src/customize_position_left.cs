/*
 * In Awake, moves this object to the stored custom left-button x and y, leaving its z as it was.
 */
using UnityEngine;

public class customize_position_left : MonoBehaviour
{
	public void Awake ()
	{
		Vector3 pos_temp = this.transform.position;
		pos_temp.x = Stuff.custom_left_x;
		this.transform.position = pos_temp;

		Vector3 pos_temp_y = this.transform.position;
		pos_temp_y.y = Stuff.custom_left_y;
		this.transform.position = pos_temp_y;
	}
}
