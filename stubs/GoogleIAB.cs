// Stand-in for the Google in-app billing plugin: records that the service is unbound; nothing is
// ever answered as paid.
using UnityEngine;

public static class GoogleIAB
{
	public static void unbindService ()
	{
		Host.log.Add ("GoogleIAB service unbound");
	}
}
