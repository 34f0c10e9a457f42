/*
 * Plays a one-shot beep when the scene starts, then on each GUI event applies the skin and an
 * identity GUI matrix and returns to Start_Menu when Return is pressed or Fire1 is held.
 */
using UnityEngine;
using System;

[Serializable]
public class Info_Scene : MonoBehaviour
{
	public GUISkin GUI_Start_Menu;
	private float screenWidth;
	private float screenHeight;
	
	// _Audio
	public AudioClip Beep = null;
	public float BeepVolume = 1f;
	
	AudioSource BeepAudio = null;

	// Use this for initialization
	public void Start ()
	{
		BeepAudio = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		
		BeepAudio.loop        = false;
		BeepAudio.playOnAwake = false;
		
		BeepAudio.clip   = Beep;
		BeepAudio.volume = BeepVolume;
		
		BeepAudio.Play();
	}
	
	public void OnGUI()
	{
		GUI.skin   = GUI_Start_Menu;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0), Quaternion.identity, new Vector3(1,1,1));
		
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		
		// GetButton is true on every call while Fire1 is held, so holding it on entry leaves this
		// scene on the next GUI event.
		if (Input.GetKeyDown(KeyCode.Return) || Input.GetButton("Fire1"))
			Application.LoadLevel("Start_Menu");
	}

	public void Main() {}
}
