/*
 * In the weapon store, Escape returns to the Menu scene; no other key is handled.
 */
using UnityEngine;

public class hardware_buttons_weaponstore : MonoBehaviour {

	public void Update () {

		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel ("Menu");
		}

	}
}
