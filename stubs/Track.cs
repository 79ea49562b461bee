// Stand-in for the analytics plugin: records each event sent.
using UnityEngine;

public static class Track
{
	public static void SingleEvent (string name)
	{
		Host.log.Add ("Track event " + name);
	}
}
