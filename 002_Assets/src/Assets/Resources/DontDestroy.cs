using UnityEngine;
using System;
using UnityEngine.UI;

[System.Serializable]
public class DontDestroy : MonoBehaviour
{
	public virtual void Main ()
	{
		UnityEngine.Object.DontDestroyOnLoad (this);
	}
}
