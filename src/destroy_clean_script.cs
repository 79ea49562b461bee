/*
 * On Start, destroys the scene objects found by the names KillerBean and mobile_setup.
 */
using UnityEngine;

public class destroy_clean_script : MonoBehaviour
{

	public void Start ()
	{
		Destroy (GameObject.Find ("KillerBean"));
		Destroy (GameObject.Find ("mobile_setup"));
	}
}
