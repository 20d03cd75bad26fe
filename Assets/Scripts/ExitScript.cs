using UnityEngine;
using System;
using UnityEngine.UI;

[System.Serializable]
public partial class ExitScript : MonoBehaviour
{
	public string link;

	public virtual void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape))
			OnExit ();
	}

	public virtual void OnExit ()
	{
		ToggleMood ("ExitPanel", true);
        ToggleMood("ContinueExit", true);
		ToggleMood("MoreGamesExit", true);
        ToggleMood("QuitExit", true);
        ToggleMood("newGameExit", true);

		Time.timeScale = 0;
	}

	public virtual void OnContinue ()
	{
		ToggleMood ("ExitPanel" , false);
        ToggleMood("ContinueExit", false);
        ToggleMood("MoreGamesExit", false);
        ToggleMood("QuitExit", false);
        ToggleMood("newGameExit", false);

		Time.timeScale = 1;
	}

	// Shows or hides the named part of the exit panel by its Image; the object stays active, so that GameObject.Find still sees it.
	public virtual void ToggleMood (string name, bool show)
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
