/*
 * Sets time scale to zero on the "escape" button; nothing here restores it.
 */
using UnityEngine;
using System;

[System.Serializable]
public class PauseGame : MonoBehaviour {

	public int pause;
	
	public PauseGame () {
		pause = 0;
	}

public void Update() {
		if (Input.GetButtonDown ("escape")) { 
			Time.timeScale = 0.0f;
		
		}
}
}
