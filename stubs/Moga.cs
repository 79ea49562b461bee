// Stand-in for the MOGA gamepad plugin: the pad's A, B and Select are read as joystick buttons
// from the engine's input.
using UnityEngine;

public class Moga_ControllerManager : MonoBehaviour
{
	public KeyCode p1ButtonA = KeyCode.JoystickButton0;
	public KeyCode p1ButtonB = KeyCode.JoystickButton1;
	public KeyCode p1ButtonSelect = KeyCode.JoystickButton6;
}

public class Moga_Input : MonoBehaviour
{
	public static bool GetKeyDown (KeyCode key)
	{
		return Input.GetKeyDown (key);
	}
}
