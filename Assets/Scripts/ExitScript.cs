/*
 * Pauses the game behind an exit panel when Escape is pressed and resumes it on continue. It also
 * offers actions to open a store search, open the configured link, or quit the application.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[System.Serializable]
public partial class ExitScript : MonoBehaviour
{
	public string link;

	public virtual void Update ()
	{
		// Pressing Escape again while the panel is up only shows it again; only OnContinue lifts
		// the pause.
		if (Input.GetKeyDown (KeyCode.Escape))
			OnExit ();
	}

	public virtual void OnExit ()
	{
		TogglePart ("ExitPanel", true);
        TogglePart("ContinueExit", true);
		TogglePart("MoreGamesExit", true);
        TogglePart("QuitExit", true);
        TogglePart("newGameExit", true);

		// A time scale of zero also hides the IMGUI buttons of the screens that check it.
		Time.timeScale = 0;
	}

	public virtual void OnContinue ()
	{
		TogglePart ("ExitPanel" , false);
        TogglePart("ContinueExit", false);
        TogglePart("MoreGamesExit", false);
        TogglePart("QuitExit", false);
        TogglePart("newGameExit", false);

		Time.timeScale = 1;
	}

	// Shows or hides the named part of the exit panel by its Image; the object stays active, so that GameObject.Find still sees it.
	public virtual void TogglePart (string name, bool show)
	{
		GameObject.Find (name).GetComponent<Image> ().enabled = show;
	}

	public virtual void OnMoreGames ()
	{
		Application.OpenURL ("market://search?q=pub:Example+Games");
	}

	public virtual void OnImageExit ()
	{
		Application.OpenURL (link);
	}

	public virtual void OnQuit ()
	{
		Application.Quit ();
	}

	public virtual void Awake ()
	{
		UnityEngine.Object.DontDestroyOnLoad (this);
	}
}
