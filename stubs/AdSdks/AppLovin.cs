// Stand-in for the AppLovin Unity plug-in: no ad network is reached; each call prints the SDK, the call and its argument.
using System;

public static class AppLovin
{
	public static void InitializeSdk ()
	{
		Console.WriteLine ("AppLovin InitializeSdk");
	}

	public static void SetSdkKey (string key)
	{
		Console.WriteLine ("AppLovin SetSdkKey " + key);
	}

	public static void PreloadInterstitial ()
	{
		Console.WriteLine ("AppLovin PreloadInterstitial");
	}

	public static void ShowInterstitial ()
	{
		Console.WriteLine ("AppLovin ShowInterstitial");
	}
}
