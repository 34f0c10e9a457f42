/*
 * Plays a one-shot beep when the scene starts, then on each GUI event applies the skin and an
 * identity GUI matrix and loads Start_Menu once Return is pressed or Fire1 is held.
 */
using UnityEngine;
using System;

[Serializable]
public class Controller_Scene : MonoBehaviour
{
	public GUISkin GUI_Start_Menu;
	private float screenWidth;
	private float screenHeight;
	
	public float m_TotalTime = 0;
	
	// _Audio
	public AudioClip Beep = null;
	public float BeepVolume = 1f;
	
	AudioSource BeepAudio = null;

	// Use this for initialization
	public void Start ()
	{
		// The AudioSource is added at runtime, so Beep and BeepVolume must be set before Start
		// runs for the clip to play.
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
		
		if (Input.GetKeyDown(KeyCode.Return) || Input.GetButton("Fire1"))
			Application.LoadLevel("Start_Menu");
	}
	
	public void DrawImage(Vector2 pos, Texture2D image)
	{
		// The label is sized to the texture's own pixel width and height, so the image is drawn
		// unscaled at pos.
		GUI.Label(new Rect(pos.x, pos.y, image.width, image.height), image);
	}
	
	public void Main() {}
}
