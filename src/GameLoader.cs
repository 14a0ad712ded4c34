/*
 * Loads the scene at build index 1 as soon as this component starts.
 */
using System;
using UnityEngine;

[Serializable]
public class GameLoader : MonoBehaviour
{

	public virtual void Start()
	{
		Application.LoadLevel (1);
	}
}
