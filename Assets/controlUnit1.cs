/*
 * Draws a two-button menu over a background that Start stretches to fill the screen: one button
 * opens a store search URL, the other loads the preGame scene.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]public class controlUnit1 : MonoBehaviour {




		public Texture play;
		public Texture more;



	
	public void OnGUI (){

	
		// A fully transparent button background, so only the textures show.
		GUI.backgroundColor = new Color(0, 0, 0, 0);

		// Sizes scale with the screen; on a 1000x500 screen this is the rect (0, 300, 450, 150).
		if (GUI.Button (new Rect (Screen.width*0, Screen.height *0.6f, Screen.width *0.45f ,  Screen.height * 0.3f), more))
			Application.OpenURL ("market://search?q=pub:Example+Publisher");
		if (GUI.Button (new Rect (Screen.width*0.6f, Screen.height *0.6f, Screen.width *0.45f , Screen.height * 0.2f), play))
			Application.LoadLevel ("preGame");
	}
	public void Start (){

		int maxsize = Screen.width;
		// Rect is a struct, so each field change is made on a copy and written back to pixelInset.
		Rect thisrect=GameObject.Find ("background1").GetComponent<GUITexture>().pixelInset;
		thisrect.width=maxsize;
		GameObject.Find ("background1").GetComponent<GUITexture>().pixelInset=thisrect;
		
		int maxsize1 = Screen.height;
		Rect thisrect1=GameObject.Find ("background1").GetComponent<GUITexture>().pixelInset;
		thisrect1.height=maxsize1;
		GameObject.Find ("background1").GetComponent<GUITexture>().pixelInset=thisrect1;

		int maxsize2 = 0;
		Rect thisrect2=GameObject.Find ("background1").GetComponent<GUITexture>().pixelInset;
		thisrect2.y=maxsize2;
		GameObject.Find ("background1").GetComponent<GUITexture>().pixelInset=thisrect2;
		
		int maxsize3 = 0;
		Rect thisrect3=GameObject.Find ("background1").GetComponent<GUITexture>().pixelInset;
		thisrect3.x=maxsize3;
		GameObject.Find ("background1").GetComponent<GUITexture>().pixelInset=thisrect3;
		
		}
	}
