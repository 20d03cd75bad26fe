/*
 * Draws the end-of-match results with immediate-mode GUI. Start stretches the "background1"
 * GUITexture over the whole screen and builds the winner message from the stored scores "puncte1"
 * and "puncte2". Each frame, OnGUI draws a box naming the two sides, looked up in countries by the
 * stored indexes "poz1" and "poz2". It also draws two image buttons: one opens a store search and
 * one loads the "preGame" scene. Nothing is drawn while Time.timeScale is zero, which
 * sageata.OnSageataLeft sets while its panel is open.
 */
using UnityEngine;

[System.Serializable]
public class controlUnit3 : MonoBehaviour {
	public string[] countries; 
	public string state; 
	public Texture play;
	public Texture more; 
	public Font myFont;
	
	public void OnGUI () {
		if (Time.timeScale != 0)
		{
			GUI.skin.font = myFont; 
			GUI.skin.box.fontSize = (int)(Screen.height*0.05f);
			GUI.Box(new Rect(Screen.width*0.2f, Screen.height*0.1f, Screen.width*0.6f, Screen.height*0.6f), string.Empty);
			GUI.Box(new Rect(Screen.width*0.2f, Screen.height*0.1f, Screen.width*0.6f, Screen.height*0.6f), string.Empty);
			GUI.Box(new Rect(Screen.width*0.2f, Screen.height*0.1f, Screen.width*0.6f, Screen.height*0.6f), string.Empty);
			GUI.Box(new Rect(Screen.width*0.2f, Screen.height*0.1f, Screen.width*0.6f, Screen.height*0.6f), string.Empty);
			// A missing index key reads as 0, the first country, and a stored index past the array
			// end throws. Each score sits beside the opposite index, e.g. puncte2=2 and puncte1=1
			// give "A 2 - 1 B".
			GUI.Box(new Rect(Screen.width*0.2f, Screen.height*0.1f, Screen.width*0.6f, Screen.height*0.6f), "\n\n\n Results \n\n" + countries[PlayerPrefs.GetInt("poz1")] + " " + PlayerPrefs.GetInt("puncte2") + " - " + PlayerPrefs.GetInt("puncte1")+ " "  + countries[PlayerPrefs.GetInt("poz2")] + " \n \n \n" + state);
			// The transparent background color makes the buttons show only their textures.
			GUI.backgroundColor = new Color(0,0,0,0);
			if (GUI.Button (new Rect (Screen.width*0, Screen.height*0.57f, Screen.width*0.45f, Screen.height*0.3f), more))
				Application.OpenURL("market://search?q=pub:Example+Games");
				
			if (GUI.Button (new Rect (Screen.width*0.6f, Screen.height*0.57f, Screen.width*0.45f, Screen.height*0.2f), play))
				Application.LoadLevel("preGame");
		}
	
	}
	
	public void Start () {
		int ecran39;
		ecran39=Screen.width;
		Rect newPixelInset35;
		// pixelInset is a Rect struct, so each pass reads a copy, changes one field and assigns it
		// back. On a 1280x720 screen the four passes end at (0,0,1280,720).
		newPixelInset35=GameObject.Find("background1").GetComponent<GUITexture>().pixelInset;
		newPixelInset35.width=ecran39;
		GameObject.Find("background1").GetComponent<GUITexture>().pixelInset=newPixelInset35;
		int ecran40;
		ecran40=Screen.height;
		Rect newPixelInset36;
		newPixelInset36=GameObject.Find("background1").GetComponent<GUITexture>().pixelInset;
		newPixelInset36.height=ecran40;
		GameObject.Find("background1").GetComponent<GUITexture>().pixelInset=newPixelInset36;
		Rect newPixelInset37;
		newPixelInset37=GameObject.Find("background1").GetComponent<GUITexture>().pixelInset;
		newPixelInset37.y=0;
		GameObject.Find("background1").GetComponent<GUITexture>().pixelInset=newPixelInset37;
		Rect newPixelInset38;
		newPixelInset38=GameObject.Find("background1").GetComponent<GUITexture>().pixelInset;
		newPixelInset38.x=0;
		GameObject.Find("background1").GetComponent<GUITexture>().pixelInset=newPixelInset38;
		
		// Equal scores take the first branch.
		if (PlayerPrefs.GetInt("puncte1") >= PlayerPrefs.GetInt("puncte2"))
			state = "Player2 won the game!";
		else 
			state = "Player1 won the game!";
	}
}
