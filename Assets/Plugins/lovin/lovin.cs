/*
 * Initializes the AppLovin SDK on start and offers a static call that shows an interstitial, then
 * preloads the next.
 */
using UnityEngine;

public class Lovin : MonoBehaviour
{
	public static bool odataLovin=true;
	// Use this for initialization
	void Start () {
		AppLovin.InitializeSdk ();
		AppLovin.SetSdkKey ("YOUR_APPLOVIN_SDK_KEY");
		AppLovin.PreloadInterstitial ();
	}
	public static void showL(){
		AppLovin.ShowInterstitial ();
		AppLovin.PreloadInterstitial ();
	}
}
