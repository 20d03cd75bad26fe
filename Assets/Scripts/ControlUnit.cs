/*
 * Drives a team-selection screen where the player and an opponent each pick an index from 0 to 30,
 * held in poz1 and poz2. Start sizes the GUITexture and GUIText objects to fractions of the screen
 * and sets the two animations' wrap modes. OnGUI's arrow buttons change the indices, and Update
 * pushes the chosen flag, clothing texture and country name into the scene every frame. The
 * advance button stores both indices in PlayerPrefs and loads the instructions scene. The arrow
 * logic steps over the other side's index, so the two picks stay different as long as they start
 * out different.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[System.Serializable]
public class controlUnit : MonoBehaviour
{
	public Texture prev;

	public Texture next;

	public int poz1;

	public int poz2;

	public Texture[] flags1;

	public Texture[] clothes1;

	public string[] country;

	public Texture advance;

	public virtual void Start ()
	{

		// The first player animation repeats, while the second plays through once.
		GameObject.Find ("player").GetComponent<Animation>().wrapMode = WrapMode.Loop;
        GameObject.Find("player2").GetComponent<Animation>().wrapMode = WrapMode.Once;

        // selectTeam
		float h = Screen.width * 0.25f;

		// Rect is a value type, so each edited copy of pixelInset is written back before the next
		// field is read. At 1920x1080, selectTeam ends up 480 by 162 at (115.2, 864).
		Rect pixelInset = GameObject.Find ("selectTeam").GetComponent<GUITexture> ().pixelInset;

		pixelInset.width = (h);

		GameObject.Find ("selectTeam").GetComponent<GUITexture> ().pixelInset = pixelInset;

		float i = Screen.height * 0.15f;

		Rect pixelInset2 = GameObject.Find ("selectTeam").GetComponent<GUITexture> ().pixelInset;

		pixelInset2.height = (i);

		GameObject.Find ("selectTeam").GetComponent<GUITexture> ().pixelInset = pixelInset2;

		float j = Screen.width * 0.06f;

		Rect pixelInset3 = GameObject.Find ("selectTeam").GetComponent<GUITexture> ().pixelInset;

		pixelInset3.x = (j);

		GameObject.Find ("selectTeam").GetComponent<GUITexture> ().pixelInset = pixelInset3;

		float k = Screen.height * 0.8f;

		Rect pixelInset4 = GameObject.Find ("selectTeam").GetComponent<GUITexture> ().pixelInset;

		pixelInset4.y = (k);

		GameObject.Find ("selectTeam").GetComponent<GUITexture> ().pixelInset = pixelInset4;

		// opponent

		float l = Screen.width * 0.25f;

		Rect pixelInset5 = GameObject.Find ("opponent").GetComponent<GUITexture> ().pixelInset;

		pixelInset5.width = (l);

		GameObject.Find ("opponent").GetComponent<GUITexture> ().pixelInset = pixelInset5;

		float m1 = Screen.height * 0.15f;

		Rect pixelInset6 = GameObject.Find ("opponent").GetComponent<GUITexture> ().pixelInset;

		pixelInset6.height = (m1);

		GameObject.Find ("opponent").GetComponent<GUITexture> ().pixelInset = pixelInset6;

		float n = Screen.width * 0.72f;

		Rect pixelInset7 = GameObject.Find ("opponent").GetComponent<GUITexture> ().pixelInset;

		pixelInset7.x = (n);

		GameObject.Find ("opponent").GetComponent<GUITexture> ().pixelInset = pixelInset7;

		float o = Screen.height * 0.8f;

		Rect pixelInset8 = GameObject.Find ("opponent").GetComponent<GUITexture> ().pixelInset;

		pixelInset8.y = (o);

		GameObject.Find ("opponent").GetComponent<GUITexture> ().pixelInset = pixelInset8;


		// flag 1

		float p = Screen.width * 0.17f;

		// Both flags are 0.17 of the width by 0.15 of the height at y = 0.405 of the height, with
		// flag1 at x = 0.08 and flag2 at x = 0.75 of the width.
		Rect pixelInset9 = GameObject.Find ("flag1").GetComponent<GUITexture> ().pixelInset;

		pixelInset9.width = (p);

		GameObject.Find ("flag1").GetComponent<GUITexture> ().pixelInset = pixelInset9;

		float q = Screen.height * 0.15f;

		Rect pixelInset10 = GameObject.Find ("flag1").GetComponent<GUITexture> ().pixelInset;

		pixelInset10.height = (q);

		GameObject.Find ("flag1").GetComponent<GUITexture> ().pixelInset = pixelInset10;

		float r = Screen.width * 0.08f;

		Rect pixelInset11 = GameObject.Find ("flag1").GetComponent<GUITexture> ().pixelInset;

		pixelInset11.x = (r);

		GameObject.Find ("flag1").GetComponent<GUITexture> ().pixelInset = pixelInset11;

		float s = Screen.height*0.405f;

		Rect pixelInset12 = GameObject.Find ("flag1").GetComponent<GUITexture> ().pixelInset;

		pixelInset12.y = (s);

		GameObject.Find ("flag1").GetComponent<GUITexture> ().pixelInset = pixelInset12;

		// flag 2

		float t = Screen.width * 0.17f;

		Rect pixelInset13 = GameObject.Find ("flag2").GetComponent<GUITexture> ().pixelInset;

		pixelInset13.width = (t);

		GameObject.Find ("flag2").GetComponent<GUITexture> ().pixelInset = pixelInset13;

		float u = Screen.height * 0.15f;

		Rect pixelInset14 = GameObject.Find ("flag2").GetComponent<GUITexture> ().pixelInset;

		pixelInset14.height = (u);

		GameObject.Find ("flag2").GetComponent<GUITexture> ().pixelInset = pixelInset14;

		float v = Screen.width * 0.75f;

		Rect pixelInset15 = GameObject.Find ("flag2").GetComponent<GUITexture> ().pixelInset;

		pixelInset15.x = (v);

		GameObject.Find ("flag2").GetComponent<GUITexture> ().pixelInset = pixelInset15;

		float w1 = Screen.height * 0.405f;

		Rect pixelInset16 = GameObject.Find ("flag2").GetComponent<GUITexture> ().pixelInset;

		pixelInset16.y = (w1);

		GameObject.Find ("flag2").GetComponent<GUITexture> ().pixelInset = pixelInset16;

		// "tu"

		float x1 = Screen.width * 0.175f;

		// GUIText pixelOffset is a Vector2 struct, so the same copy-and-assign pattern applies.
		// The two labels sit at x = 0.175 and 0.84 of the width.
		Vector2 vect = GameObject.Find ("you").GetComponent<GUIText> ().pixelOffset;

		vect.x = (x1);

		GameObject.Find ("you").GetComponent<GUIText> ().pixelOffset = vect;

		float w2 = Screen.height * 0.75f;

		Vector2 vect2 = GameObject.Find ("you").GetComponent<GUIText> ().pixelOffset;

		vect2.y = (w2);

		GameObject.Find ("you").GetComponent<GUIText> ().pixelOffset = vect2;

		// Font size tracks screen height and is truncated to an int: 1080 pixels high gives 43.2,
		// so 43.
		GameObject.Find ("you").GetComponent<GUIText> ().fontSize = (int)(Screen.height*0.04f);

		// "oponent"

		float x2 = Screen.width * 0.84f;

		Vector2 vect3 = GameObject.Find ("opponentTxt").GetComponent<GUIText> ().pixelOffset;

		vect3.x = (x2);

		GameObject.Find ("opponentTxt").GetComponent<GUIText> ().pixelOffset = vect3;

		float w3 = Screen.height * 0.75f;

		Vector2 vect4 = GameObject.Find ("opponentTxt").GetComponent<GUIText> ().pixelOffset;

		vect4.y = (w3);

		GameObject.Find ("opponentTxt").GetComponent<GUIText> ().pixelOffset = vect4;

		GameObject.Find ("opponentTxt").GetComponent<GUIText> ().fontSize = (int)(Screen.height*0.04f);
	}

	public virtual void Update ()
	{

		// Runs every frame, so a change to poz1 or poz2 shows on the next frame. flags1, clothes1
		// and country each need at least 31 elements, since the indices reach 30.
		GameObject.Find ("flag1").GetComponent<GUITexture> ().texture = flags1 [poz1];

		GameObject.Find ("flag2").GetComponent<GUITexture> ().texture = flags1 [poz2];

		GameObject.Find ("new_player").GetComponent<Renderer> ().material.mainTexture = clothes1 [poz1];

		GameObject.Find ("new_player2").GetComponent<Renderer> ().material.mainTexture = clothes1 [poz2];

		GameObject.Find ("you").GetComponent<GUIText> ().text = country [poz1];

		GameObject.Find ("opponentTxt").GetComponent<GUIText> ().text = country [poz2];
	}

	public virtual void OnGUI ()
	{

		// The buttons are skipped while Time.timeScale is zero, as it is while ExitScript's exit
		// panel pauses the game.
		if (Time.timeScale != 0) {
			GUI.backgroundColor = new Color (0, 0, 0, 0);

			// The height is taken from the screen width (0.18 of it), so the button stays close to
			// square beside its 0.2 width. Both picks are saved before the instructions scene
			// loads.
			if (GUI.Button (new Rect (Screen.width * 0.74f, Screen.height * 0.64f, Screen.width * 0.2f, Screen.width * 0.18f), advance)) {
				PlayerPrefs.SetInt ("poz1", poz1);

				PlayerPrefs.SetInt ("poz2", poz2);

				PlayerPrefs.Save ();

				Application.LoadLevel ("instructions");
			}

			if (GUI.Button (new Rect (Screen.width * 0.12f, Screen.height * 0.35f, Screen.width * 0.1f, Screen.height * 0.1f), prev)) {

				// Stepping back skips poz2 and wraps past zero. poz1 = 5 with poz2 = 4 gives 3;
				// poz1 = 1 with poz2 = 0 wraps to 30; poz1 = 0 goes to 30, or to 29 when poz2
				// already holds 30.
				if (poz1 > 0) {

					if (poz1 - 1 != poz2) {
						poz1 -= 1;
					} else if (poz1 - 2 < 0) {
						poz1 = 30;
					} else {
						poz1 = poz1 - 2;
					}

				} else {

					if (poz2 != 30) {
						poz1 = 30;
					} else {
						poz1 = 29;
					}
				}
			}

			else if (GUI.Button (new Rect (Screen.width * 0.12f, Screen.height * 0.6f, Screen.width * 0.1f, Screen.height * 0.1f), next)) {

				// Stepping forward mirrors this: poz1 = 29 with poz2 = 30 wraps to 0, and poz1 =
				// 30 goes to 0, or to 1 when poz2 holds 0.
				if (poz1 < 30) {

					if (poz1 + 1 != poz2) {
						poz1 += 1;
					} else if (poz1 + 2 > 30) {
						poz1 = 0;
					} else {
						poz1 += 2;
					}

				} else {

					if (poz2 != 0) {
						poz1 = 0;
					} else {
						poz1 = 1;
					}
				}
			}

			// opponent
			if (GUI.Button (new Rect (Screen.width * 0.78f, Screen.height * 0.35f, Screen.width * 0.1f, Screen.height * 0.1f), prev)) {

				// The opponent steps the same way but skips poz1 instead; for example, poz2 = 1
				// with poz1 = 0 wraps to 30.
				if (poz2 > 0) {

					if (poz2 - 1 != poz1) {
						poz2 -= 1;
					} else if (poz2 - 2 < 0) {
						poz2 = 30;
					} else {
						poz2 = poz2 - 2;
					}

				} else {

					if (poz1 != 30) {
						poz2 = 30;
					} else {
						poz2 = 29;
					}
				}
			}

			else if (GUI.Button (new Rect (Screen.width * 0.78f, Screen.height * 0.6f, Screen.width * 0.1f, Screen.height * 0.1f), next)) {

				// poz2 = 28 with poz1 = 29 jumps to 30; poz2 = 30 goes to 0, or to 1 when poz1 is
				// 0.
				if (poz2 < 30) {

					if (poz2 + 1 != poz1) {
						poz2 += 1;
					} else if (poz2 + 2 > 30) {
						poz2 = 0;
					} else {
						poz2 += 2;
					}

				} else {

					if (poz1 != 0) {
						poz2 = 0;
					} else {
						poz2 = 1;
					}
				}
			}
		}
	}

	public virtual void Main ()
	{
		;
	}
}
