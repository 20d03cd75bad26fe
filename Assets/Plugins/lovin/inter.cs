/*
 * Chooses an interstitial ad network by counting started instances.
 */
using UnityEngine;

public class inter : MonoBehaviour
{
	public static int count;
	static inter(){
	}
	// Use this for initialization
	void Start () {
		count++;
		print (count);
		// Only the second start uses AppLovin; every other start uses AdMob.
		if (count == 2) {
			AppLovin.ShowInterstitial ();
			AppLovin.PreloadInterstitial ();
		}else{
			AdMobAndroid.displayInterstital ();
			AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID");
		}
	}
}
