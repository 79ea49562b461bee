/*
 * In Awake, moves this object to the stored custom select-button x and y, which the ammo labels
 * offset from in Start.
 */
using UnityEngine;

public class customize_position_select : MonoBehaviour
{
		public void Awake ()
		{
				Vector3 pos_temp = this.transform.position;
				pos_temp.x = Stuff.custom_select_x;
				this.transform.position = pos_temp;

				Vector3 pos_temp_y = this.transform.position;
				pos_temp_y.y = Stuff.custom_select_y;
				this.transform.position = pos_temp_y;
		}
}
