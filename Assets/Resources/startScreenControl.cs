/*
 * Runs a timed intro screen. Start scales and places the background and five instruction images to
 * fractions of the screen, OnGUI offers a skip button, and Update moves on by itself. Both the
 * button and the timer load the scene named game, so the screen lasts about five seconds unless it
 * is skipped. The skip button is drawn only while Time.timeScale is non-zero, which hides it while
 * ExitScript's exit panel has the game paused. Each image's pixelInset is copied, one field is
 * changed and the copy is written back, four times per object.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[System.Serializable]
public class ControlUnit5 : MonoBehaviour
{
	public Texture skip;

	public float timp;

	public virtual void Update ()
	{
		// Counts from the moment this scene loaded, so returning to it restarts the five-second
		// wait.
		if(Time.timeSinceLevelLoad > 5)
			Application.LoadLevel ("game");
	}

	public virtual void OnGUI ()
	{
		if (Time.timeScale != 0) {
			// The transparent background colour lets only the skip texture show.
			GUI.backgroundColor = new Color (0, 0, 0, 0);

			// The negative y lifts the button 4% of the height above the top edge. At 1080 pixels
			// high it starts at y = -43.2, so only about 280 of its 324 pixels show, in the
			// top-right quarter of the width.
			if (GUI.Button (new Rect (Screen.width * 0.75f, -Screen.height * 0.04f,
                                         Screen.width * 0.25f, Screen.height * 0.3f), skip))
				Application.LoadLevel ("game");
		}
	}

	public virtual void Start ()
	{
		int w = Screen.width;

		// Stretches background1 to the full screen size with its inset at 0,0. Rect is a struct,
		// so every edited copy must be assigned back before the next read, or the change never
		// reaches the object.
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

		// Instructions spans 0.54 of the width from x = 0.23, ending at 0.77, so it sits centred.
		// At 1920x1080 that is 1036.8 by 270 pixels at (441.6, 756).
		float i = Screen.width * 0.54f;

		Rect pixelInset5 = GameObject.Find ("Instructions").GetComponent<GUITexture> ().pixelInset;

		pixelInset5.width = (i);

		GameObject.Find ("Instructions").GetComponent<GUITexture> ().pixelInset = pixelInset5;

		float j = Screen.height * 0.25f;

		Rect pixelInset6 = GameObject.Find ("Instructions").GetComponent<GUITexture> ().pixelInset;

		pixelInset6.height = (j);

		GameObject.Find ("Instructions").GetComponent<GUITexture> ().pixelInset = pixelInset6;

		float k = Screen.width * 0.23f;

		Rect pixelInset7 = GameObject.Find ("Instructions").GetComponent<GUITexture> ().pixelInset;

		pixelInset7.x = (k);

		GameObject.Find ("Instructions").GetComponent<GUITexture> ().pixelInset = pixelInset7;

		float l = Screen.height * 0.7f;

		Rect pixelInset8 = GameObject.Find ("Instructions").GetComponent<GUITexture> ().pixelInset;

		pixelInset8.y = (l);

		GameObject.Find ("Instructions").GetComponent<GUITexture> ().pixelInset = pixelInset8;

		// instructions1 fills 0.05 to 0.5 of the width, the left half less a small margin.
		float m1 = Screen.width * 0.45f;

		Rect pixelInset9 = GameObject.Find ("instructions1").GetComponent<GUITexture> ().pixelInset;

		pixelInset9.width = (m1);

		GameObject.Find ("instructions1").GetComponent<GUITexture> ().pixelInset = pixelInset9;

		float n = Screen.height * 0.45f;

		Rect pixelInset10 = GameObject.Find ("instructions1").GetComponent<GUITexture> ().pixelInset;

		pixelInset10.height = (n);

		GameObject.Find ("instructions1").GetComponent<GUITexture> ().pixelInset = pixelInset10;

		float o = Screen.width * 0.05f;

		Rect pixelInset11 = GameObject.Find ("instructions1").GetComponent<GUITexture> ().pixelInset;

		pixelInset11.x = (o);

		GameObject.Find ("instructions1").GetComponent<GUITexture> ().pixelInset = pixelInset11;

		float p = Screen.height * 0.3f;

		Rect pixelInset12 = GameObject.Find ("instructions1").GetComponent<GUITexture> ().pixelInset;

		pixelInset12.y = (p);

		GameObject.Find ("instructions1").GetComponent<GUITexture> ().pixelInset = pixelInset12;

		// instructions2 covers 0.08 to 0.48 of the width and is 0.1 of the height tall.
		float q = Screen.width * 0.4f;

		Rect pixelInset13 = GameObject.Find ("instructions2").GetComponent<GUITexture> ().pixelInset;

		pixelInset13.width = (q);

		GameObject.Find ("instructions2").GetComponent<GUITexture> ().pixelInset = pixelInset13;

		float r = Screen.height * 0.1f;

		Rect pixelInset14 = GameObject.Find ("instructions2").GetComponent<GUITexture> ().pixelInset;

		pixelInset14.height = (r);

		GameObject.Find ("instructions2").GetComponent<GUITexture> ().pixelInset = pixelInset14;

		float s = Screen.width * 0.08f;

		Rect pixelInset15 = GameObject.Find ("instructions2").GetComponent<GUITexture> ().pixelInset;

		pixelInset15.x = (s);

		GameObject.Find ("instructions2").GetComponent<GUITexture> ().pixelInset = pixelInset15;

		float t = Screen.height * 0.2f;

		Rect pixelInset16 = GameObject.Find ("instructions2").GetComponent<GUITexture> ().pixelInset;

		pixelInset16.y = (t);

		GameObject.Find ("instructions2").GetComponent<GUITexture> ().pixelInset = pixelInset16;

		// tilt covers 0.55 to 0.93 of the width, on the right half of the screen.
		float u = Screen.width * 0.38f;

		Rect pixelInset17 = GameObject.Find ("tilt").GetComponent<GUITexture> ().pixelInset;

		pixelInset17.width = (u);

		GameObject.Find ("tilt").GetComponent<GUITexture> ().pixelInset = pixelInset17;

		float v = Screen.height * 0.5f;

		Rect pixelInset18 = GameObject.Find ("tilt").GetComponent<GUITexture> ().pixelInset;

		pixelInset18.height = (v);

		GameObject.Find ("tilt").GetComponent<GUITexture> ().pixelInset = pixelInset18;

		float w1 = Screen.width * 0.55f;

		Rect pixelInset19 = GameObject.Find ("tilt").GetComponent<GUITexture> ().pixelInset;

		pixelInset19.x = (w1);

		GameObject.Find ("tilt").GetComponent<GUITexture> ().pixelInset = pixelInset19;

		float x1 = Screen.height * 0.27f;

		Rect pixelInset20 = GameObject.Find ("tilt").GetComponent<GUITexture> ().pixelInset;

		pixelInset20.y = (x1);

		GameObject.Find ("tilt").GetComponent<GUITexture> ().pixelInset = pixelInset20;

		// instructions3 covers 0.64 to 0.89 of the width, at the same y (0.2 of the height) as
		// instructions2.
		float y1 = Screen.width * 0.25f;

		Rect pixelInset21 = GameObject.Find ("instructions3").GetComponent<GUITexture> ().pixelInset;

		pixelInset21.width = (y1);

		GameObject.Find ("instructions3").GetComponent<GUITexture> ().pixelInset = pixelInset21;

		float z1 = Screen.height * 0.1f;

		Rect pixelInset22 = GameObject.Find ("instructions3").GetComponent<GUITexture> ().pixelInset;

		pixelInset22.height = (z1);

		GameObject.Find ("instructions3").GetComponent<GUITexture> ().pixelInset = pixelInset22;

		float a2 = Screen.width * 0.64f;

		Rect pixelInset23 = GameObject.Find ("instructions3").GetComponent<GUITexture> ().pixelInset;

		pixelInset23.x = (a2);

		GameObject.Find ("instructions3").GetComponent<GUITexture> ().pixelInset = pixelInset23;

		float b2 = Screen.height * 0.2f;

		Rect pixelInset24 = GameObject.Find ("instructions3").GetComponent<GUITexture> ().pixelInset;

		pixelInset24.y = (b2);

		GameObject.Find ("instructions3").GetComponent<GUITexture> ().pixelInset = pixelInset24;
	}
}
