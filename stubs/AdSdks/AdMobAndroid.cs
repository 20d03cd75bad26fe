// Stand-in for the AdMob Android plug-in (its own spellings kept): no ad network is reached; each call prints the SDK, the call and its argument.
using System;

public static class AdMobAndroid
{
	public static void requestInterstital (string adUnitId)
	{
		Console.WriteLine ("AdMobAndroid requestInterstital " + adUnitId);
	}

	public static void displayInterstital ()
	{
		Console.WriteLine ("AdMobAndroid displayInterstital");
	}
}
