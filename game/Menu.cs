/*
 * Pauses the game behind a menu: LateUpdate toggles MenuActive from input, and OnGUI applies that
 * flag to time scale, cursor and renderer and draws buttons.
 */
using UnityEngine;

[System.Serializable]
public class Menu : MonoBehaviour {

	public bool MenuActive;
	
	public void OnGUI ()
	{		
		if (MenuActive) {
			renderer.enabled = true;
			Screen.showCursor = true;
			Time.timeScale = 0f;
		}
		else {
			renderer.enabled = false;
			Screen.showCursor = false;
			Time.timeScale = 1f;
		}
		
		if (MenuActive) {
			// Buttons are stacked 75 pixels apart around mid-screen; on an 800-pixel-wide screen
			// each starts at x = (800-150)/2 = 325.
			if (GUI.Button (new Rect((Screen.width-150)/2,Screen.height/2 - 75,175,40),"Back to game")){
				MenuActive = !MenuActive;
			}
			
			if (GUI.Button (new Rect((Screen.width-150)/2,Screen.height/2 ,175,40),"Restart")){
				Application.LoadLevel(Application.loadedLevel);
			}
			
			if (GUI.Button (new Rect((Screen.width-150)/2,Screen.height/2+ 75,175,40),"Quit")){
				Application.Quit();
			}
		}
	}

	public void LateUpdate () 
	{
		if (Input.GetKeyDown (KeyCode.JoystickButton7) || Input.GetKeyDown (KeyCode.P)) {
			MenuActive = !MenuActive;
		}
		if (MenuActive) {
			print("Escape pushed");
		}
	}
}
