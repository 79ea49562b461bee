// Stand-in for the Tapjoy offer service: keeps the point balance here and confirms each deposit
// the way the game reads it.
using UnityEngine;

public static class TapjoyAndroid
{
	static int balance;

	public static void awardTapPoints (int amount)
	{
		balance += amount;
		Host.log.Add ("TapjoyAndroid awarded " + amount + " points, balance " + balance);
		Stuff.gold_deposited = 1;
	}
}
