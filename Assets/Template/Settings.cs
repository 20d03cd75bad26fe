/*
 * Opens a store search page when OnMoreGames is called.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[System.Serializable]
public class Butoane : MonoBehaviour
{
	public virtual void OnMoreGames ()
	{
		Application.OpenURL ("market://search?q=pub:Example+Games");
	}

	public virtual void Main ()
	{
		;
	}
}
