/*
 * Clears both saved sharing-panel values at launch, then loads the Menu_mob scene.
 */
using System;
using UnityEngine;

[Serializable]
public class Start : MonoBehaviour
{
	public virtual void Awake()
	{
		PlayerPrefs.SetInt("tempocondivisione",0);
		PlayerPrefs.SetInt("fatto",0);

		Application.LoadLevel("Menu_mob");
	}
}
