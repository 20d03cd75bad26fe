/*
 * Keeps the GameObject carrying this component alive across scene loads.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[System.Serializable]
public class DontDestroy : MonoBehaviour
{
	public virtual void Awake ()
	{
		UnityEngine.Object.DontDestroyOnLoad (this);
	}
}
