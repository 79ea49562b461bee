/*
 * Runs Start as a coroutine that destroys its own game object five seconds after it begins.
 */
using UnityEngine;
using System.Collections;

public class delete_TextGoal : MonoBehaviour
{


	public IEnumerator Start ()
	{
	yield return new WaitForSeconds (5);
		Destroy (this.gameObject);
	}
}
