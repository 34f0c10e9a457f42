/*
 * Applies the skin and an identity GUI matrix on each GUI event and loads Start_Menu when Return
 * is pressed or Fire1 is held.
 */
using UnityEngine;
using System;

[Serializable]
public class Logo_Scene : MonoBehaviour
{
	public GUISkin GUI_Start_Menu;
	private float screenWidth;
	private float screenHeight;
	
	public float m_TotalTime = 0;
	
	public void Start ()
	{
		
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
		// The rectangle takes the texture's pixel size, so pos is the top-left corner of an
		// unscaled image.
		GUI.Label(new Rect(pos.x, pos.y, image.width, image.height), image);
	}
	
	public void Main() {}
}
