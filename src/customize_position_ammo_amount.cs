/*
 * On Start, moves this object to the saved select-button position, shifted 0.002 right and 0.015
 * down, and keeps its z.
 */
using UnityEngine;

public class customize_position_ammo_amount : MonoBehaviour
{
	public void Start ()
	{
		Vector3 pos_temp = this.transform.position;
		pos_temp.x = Stuff.custom_select_x + 0.002f;
		this.transform.position = pos_temp;

		Vector3 pos_temp_y = this.transform.position;
		pos_temp_y.y = Stuff.custom_select_y - 0.015f;
		this.transform.position = pos_temp_y;
	}
}
