/*
 * Lays out a full-screen background and a horizontally centred image once at start. Each GUI pass
 * then draws two borderless texture buttons side by side in the lower part of the screen. Start
 * sizes the scene objects background1 and FbShare to fractions of the current screen, and OnGUI's
 * button rectangles scale the same way, so the layout follows the device resolution.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[System.Serializable]
public class ControlUnit4 : MonoBehaviour
{
	public Texture no;

	public Texture yes;

	public virtual void OnGUI ()
	{
		// A fully transparent background colour leaves only the button textures visible.
		GUI.backgroundColor = new Color (0, 0, 0, 0);

		// IMGUI rectangles count y from the top: at 1920x1080 this one spans x 192 to 768 and y
		// 648 to 918.
		if (GUI.Button (new Rect (Screen.width * 0.1f, Screen.height * 0.6f, Screen.width * 0.3f, Screen.height * 0.25f), no)) {
		}

		if (GUI.Button (new Rect (Screen.width * 0.6f, Screen.height * 0.6f, Screen.width * 0.3f, Screen.height * 0.25f), yes)) {
		}
	}

	public virtual void Start ()
	{
		int w = Screen.width;

		// Rect is a struct, so each change goes on a copy that has to be assigned back; re-reading
		// before every edit keeps the earlier writes.
		Rect pixelInset = GameObject.Find ("background1").GetComponent<GUITexture> ().pixelInset;

		pixelInset.width = (w);

		GameObject.Find ("background1").GetComponent<GUITexture> ().pixelInset = pixelInset;

		int h = Screen.height;

		Rect pixelInset2 = GameObject.Find ("background1").GetComponent<GUITexture> ().pixelInset;

		pixelInset2.height = (h);

		GameObject.Find ("background1").GetComponent<GUITexture> ().pixelInset = pixelInset2;

		Rect pixelInset3 = GameObject.Find ("background1").GetComponent<GUITexture> ().pixelInset;

		pixelInset3.y = 0;

		GameObject.Find ("background1").GetComponent<GUITexture> ().pixelInset = pixelInset3;

		Rect pixelInset4 = GameObject.Find ("background1").GetComponent<GUITexture> ().pixelInset;

		pixelInset4.x = 0;

		GameObject.Find ("background1").GetComponent<GUITexture> ().pixelInset = pixelInset4;

		// FbShare gets 0.8 of the width at x = 0.1 of it, leaving equal 10% margins on both sides.
		float i = Screen.width * 0.8f;

		Rect pixelInset5 = GameObject.Find ("FbShare").GetComponent<GUITexture> ().pixelInset;

		pixelInset5.width = (i);

		GameObject.Find ("FbShare").GetComponent<GUITexture> ().pixelInset = pixelInset5;

		float j = Screen.height * 0.3f;

		Rect pixelInset6 = GameObject.Find ("FbShare").GetComponent<GUITexture> ().pixelInset;

		pixelInset6.height = (j);

		GameObject.Find ("FbShare").GetComponent<GUITexture> ().pixelInset = pixelInset6;

		float k = Screen.width * 0.1f;

		Rect pixelInset7 = GameObject.Find ("FbShare").GetComponent<GUITexture> ().pixelInset;

		pixelInset7.x = (k);

		GameObject.Find ("FbShare").GetComponent<GUITexture> ().pixelInset = pixelInset7;

		float l = Screen.height * 0.6f;

		Rect pixelInset8 = GameObject.Find ("FbShare").GetComponent<GUITexture> ().pixelInset;

		pixelInset8.y = (l);

		GameObject.Find ("FbShare").GetComponent<GUITexture> ().pixelInset = pixelInset8;
	}
}
