/*
 * On Start, moves this object to the saved select-button position, shifted 0.001 left with the
 * same y, and keeps its z.
 */
using UnityEngine;

public class customize_position_ammo_type : MonoBehaviour
{
		public void Start ()
		{
				Vector3 pos_temp = this.transform.position;
				pos_temp.x = Stuff.custom_select_x - 0.001f;
				this.transform.position = pos_temp;
		
				Vector3 pos_temp_y = this.transform.position;
				pos_temp_y.y = Stuff.custom_select_y;
				this.transform.position = pos_temp_y;
		}
}
