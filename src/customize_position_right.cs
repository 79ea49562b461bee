/*
 * In Awake, moves this object to the stored custom right-button x and y, leaving its z as it was.
 */
using UnityEngine;

public class customize_position_right : MonoBehaviour
{
	public void Awake ()
	{
		Vector3 pos_temp = this.transform.position;
		pos_temp.x = Stuff.custom_right_x;
		this.transform.position = pos_temp;

		Vector3 pos_temp_y = this.transform.position;
		pos_temp_y.y = Stuff.custom_right_y;
		this.transform.position = pos_temp_y;
	}
}
