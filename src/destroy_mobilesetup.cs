/*
 * Checks every frame and destroys its own object once the level goal is reached or lives drop
 * below zero.
 */
using UnityEngine;

public class destroy_mobilesetup : MonoBehaviour
{
	public void Update ()
	{
		if (Stuff.level_goal || Stuff.lives < 0) {
			Destroy (this.gameObject);
		}
	}
}
