/*
 * Shows the terms screen. Start picks a background sprite and button anchor layout to match the
 * screen orientation, then jumps straight to the "menu" scene if agreement was already stored
 * under the PlayerPrefs key "terms". OnAgree stores that flag before loading the menu. OnDisagree
 * quits the application, and OnLink opens the policy page.
 */
using UnityEngine;

[System.Serializable]
public class controlTerms : MonoBehaviour {
	public Sprite landscape;
	public Sprite portrait;
	
	public void Start () {
		// A square screen, where width equals height, takes the portrait branch.
		if (Screen.width > Screen.height)
		{
			GameObject.Find("Canvas").GetComponent<UnityEngine.UI.Image>().sprite = landscape;
			GameObject.Find("noThanksButton").GetComponent<RectTransform>().anchorMin = new Vector2(0.1496166f,0.09915067f);
			GameObject.Find("noThanksButton").GetComponent<RectTransform>().anchorMax = new Vector2(0.3501465f,0.238283f);
			GameObject.Find("iAgreeButton").GetComponent<RectTransform>().anchorMin = new Vector2(0.6511153f,0.09942427f);
			GameObject.Find("iAgreeButton").GetComponent<RectTransform>().anchorMax = new Vector2(0.8483887f,0.2300085f);

		}
		else
		{
			GameObject.Find("Canvas").GetComponent<UnityEngine.UI.Image>().sprite = portrait;
			GameObject.Find("noThanksButton").GetComponent<RectTransform>().anchorMin = new Vector2(0.06629657f,0.1104943f);
			GameObject.Find("noThanksButton").GetComponent<RectTransform>().anchorMax = new Vector2(0.4636002f,0.2390695f);
			GameObject.Find("iAgreeButton").GetComponent<RectTransform>().anchorMin = new Vector2(0.5363997f,0.1084853f);
			GameObject.Find("iAgreeButton").GetComponent<RectTransform>().anchorMax = new Vector2(0.9367169f,0.2390695f);
		}
		
		// The layout is applied even when this check skips the screen. A missing key reads as 0,
		// so on first run the terms stay visible.
		if (PlayerPrefs.GetInt("terms",0)==1)
			Application.LoadLevel("menu");
	}
	
	public void OnLink()
	{
		Application.OpenURL("http://www.dalvatra.com/privacy-policy.php");
	}
	public void OnAgree()
	{
		PlayerPrefs.SetInt("terms",1);
		// Save writes the flag at once, so agreement persists even if the app stops before Unity's
		// normal write.
		PlayerPrefs.Save();
		Application.LoadLevel("menu");
	}
	public void OnDisagree()
	{
		Application.Quit();
	}
	
	public void Main () {
	}
}
