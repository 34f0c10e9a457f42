/*
 * Runs a menu with eight entries. Horizontal input steps m_CurrentPosition through 0 to 7 with
 * wrap-around and turns the camera and planes' target yaw by 45 degrees per step. Update eases
 * every transform toward those targets and shows the one text for the current entry. Return or
 * Fire1 beeps and loads the scene or quits the application chosen by the current entry. Input is
 * read in OnGUI, and three latch flags make each press act once.
 */
using UnityEngine;
using System;

[Serializable]
public class Scene_Changer : MonoBehaviour
{
	public GUISkin GUI_Start_Menu;
	
	public GameObject m_Camera;
	public GameObject m_Plane_Controller1;
	public GameObject m_Plane_Controller2;
	public GameObject m_Plane_Start1;
	public GameObject m_Plane_Start2;
	public GameObject m_Plane_Exit1;
	public GameObject m_Plane_Exit2;
	public GameObject m_Plane_Info1;
	public GameObject m_Plane_Info2;
	
	public TextMesh text_Start1;
	public TextMesh text_Start2;
	public TextMesh text_Controller1;
	public TextMesh text_Controller2;
	public TextMesh text_Info1;
	public TextMesh text_Info2;
	public TextMesh text_Exit1;
	public TextMesh text_Exit2;
	
	/// <summary>
	/// Index of the selected entry, kept in 0..7 by HandleInput; CheckTextToDraw and the selection
	/// switch in OnGUI both rely on that range.
	/// </summary>
	public int m_CurrentPosition = 0;
	
	/// <summary>
	/// Latches set when a direction acts and cleared only once the axis leaves that direction, so
	/// holding the stick moves one step and not one per GUI call.
	/// </summary>
	bool m_PushedLeftKey = false;
	bool m_PushedRightKey = false;
	bool m_PushedReturn = false;
	
	/// <summary>
	/// Target Euler angles. Only y changes, by ±45 per step, and both change together, so the plane
	/// target stays 135 degrees ahead of the camera.
	/// </summary>
	Vector3 m_PositionCamera = new Vector3(0,0,0);
	Vector3 m_PositionPlane = new Vector3(0,135,0);
	
	public float m_TotalTime = 0;
	
	// _Audio
	public AudioClip Beep = null;
	public float BeepVolume = 1f;
	
	AudioSource BeepAudio = null;
	
	// Use this for initialization
	public void Start ()
	{
		// The source is created without autoplay and is only played on a move or a selection.
		BeepAudio = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		
		BeepAudio.loop        = false;
		BeepAudio.playOnAwake = false;
		
		BeepAudio.clip   = Beep;
		BeepAudio.volume = BeepVolume;
	}
	
	public void OnGUI()
	{
		GUI.skin   = GUI_Start_Menu;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0), Quaternion.identity, new Vector3(1,1,1));
		
		// HandleInput runs inside OnGUI, which can be called several times per frame, so the
		// latches in HandleInput keep it from stepping twice in one frame.
		HandleInput();
		
		// The inner if belongs to this condition. GetKeyDown can stay true across several OnGUI
		// calls in one frame and GetButton stays true while Fire1 is held, so m_PushedReturn lets
		// only the first call act.
		if (Input.GetKeyDown(KeyCode.Return) || Input.GetButton("Fire1"))
			if(!m_PushedReturn)
			{
				BeepAudio.Play();
				// Entries 0 to 3 and 4 to 7 form two parallel sets of start, controller, info and
				// exit. Values outside 0..7 only beep.
				switch(m_CurrentPosition)
				{
					case 0: 
						Application.LoadLevel("Load_Game1");
						break;
					case 1:
						Application.LoadLevel("Controller1_Menu");
						break;
					case 2:
						Application.LoadLevel("Game_Info1_Menu");
						break;
					case 3:
						Application.Quit();
						break;
					case 4: 
						Application.LoadLevel("Load_Game2");
						break;
					case 5:
						Application.LoadLevel("Controller2_Menu");
						break;
					case 6:
						Application.LoadLevel("Game_Info2_Menu");
						break;
					case 7:
						Application.Quit();
						break;
				}
				
				// Set after any selection so the load or quit request is not issued again before
				// the button is released.
				m_PushedReturn = true;
			}
		// Cleared on any call where Return was not pressed this frame and Fire1 is not held.
		if(!Input.GetKeyDown(KeyCode.Return) && !Input.GetButton("Fire1"))
			m_PushedReturn = false;
	}
	
	public void Update()
	{
		CheckTextToDraw();
		
		// Targets are rebuilt each frame from the accumulated angles. Yaw is not wrapped, so after
		// nine right steps y is 405, which Euler treats as 45.
		var newRot2 = Quaternion.Euler(m_PositionCamera.x, m_PositionCamera.y, m_PositionCamera.z);
		var newRot = Quaternion.Euler(m_PositionPlane.x, m_PositionPlane.y, m_PositionPlane.z);
		
		// Slerp moves a fraction deltaTime*5 of the remaining rotation each frame, which gives an
		// eased approach. At 60 fps that is about 8% per frame. A frame longer than 0.2 s gives t
		// of at least 1, and the clamped Slerp snaps straight to the target.
		m_Camera.transform.rotation = Quaternion.Slerp(m_Camera.transform.rotation, newRot2, Time.deltaTime*5);
		
		m_Plane_Controller1.transform.rotation = Quaternion.Slerp(m_Plane_Controller1.transform.rotation, newRot, Time.deltaTime*5);
		m_Plane_Controller2.transform.rotation = Quaternion.Slerp(m_Plane_Controller2.transform.rotation, newRot, Time.deltaTime*5);
		
		m_Plane_Start1.transform.rotation = Quaternion.Slerp(m_Plane_Start1.transform.rotation, newRot, Time.deltaTime*5);
		m_Plane_Start2.transform.rotation = Quaternion.Slerp(m_Plane_Start2.transform.rotation, newRot, Time.deltaTime*5);
		
		m_Plane_Info1.transform.rotation = Quaternion.Slerp(m_Plane_Info1.transform.rotation, newRot, Time.deltaTime*5);
		m_Plane_Info2.transform.rotation = Quaternion.Slerp(m_Plane_Info2.transform.rotation, newRot, Time.deltaTime*5);
		
		m_Plane_Exit1.transform.rotation = Quaternion.Slerp(m_Plane_Exit1.transform.rotation, newRot, Time.deltaTime*5);
		m_Plane_Exit2.transform.rotation = Quaternion.Slerp(m_Plane_Exit2.transform.rotation, newRot, Time.deltaTime*5);
	}
	
	/// <summary>
	/// Shows only the text for the current entry and hides the other seven. A value outside 0..7
	/// leaves the visible texts unchanged.
	/// </summary>
	public void CheckTextToDraw()
	{
		switch(m_CurrentPosition)
		{
			case 0: // start1
				text_Start1.active = true;
				text_Start2.active = false;
				text_Controller1.active = false;
				text_Controller2.active = false;
				text_Info1.active = false;
				text_Info2.active = false;
				text_Exit1.active = false;
				text_Exit2.active = false;
				break;
			case 1: // controller1
				text_Start1.active = false;
				text_Start2.active = false;
				text_Controller1.active = true;
				text_Controller2.active = false;
				text_Info1.active = false;
				text_Info2.active = false;
				text_Exit1.active = false;
				text_Exit2.active = false;
				break;
			case 2: // info 1
				text_Start1.active = false;
				text_Start2.active = false;
				text_Controller1.active = false;
				text_Controller2.active = false;
				text_Info1.active = true;
				text_Info2.active = false;
				text_Exit1.active = false;
				text_Exit2.active = false;
				break;
			case 3: // exit1
				text_Start1.active = false;
				text_Start2.active = false;
				text_Controller1.active = false;
				text_Controller2.active = false;
				text_Info1.active = false;
				text_Info2.active = false;
				text_Exit1.active = true;
				text_Exit2.active = false;
				break;
			case 4: // start2
				text_Start1.active = false;
				text_Start2.active = true;
				text_Controller1.active = false;
				text_Controller2.active = false;
				text_Info1.active = false;
				text_Info2.active = false;
				text_Exit1.active = false;
				text_Exit2.active = false;
				break;
			case 5: // controller2
				text_Start1.active = false;
				text_Start2.active = false;
				text_Controller1.active = false;
				text_Controller2.active = true;
				text_Info1.active = false;
				text_Info2.active = false;
				text_Exit1.active = false;
				text_Exit2.active = false;
				break;
			case 6: // info2
				text_Start1.active = false;
				text_Start2.active = false;
				text_Controller1.active = false;
				text_Controller2.active = false;
				text_Info1.active = false;
				text_Info2.active = true;
				text_Exit1.active = false;
				text_Exit2.active = false;
				break;
			case 7: // exit2
				text_Start1.active = false;
				text_Start2.active = false;
				text_Controller1.active = false;
				text_Controller2.active = false;
				text_Info1.active = false;
				text_Info2.active = false;
				text_Exit1.active = false;
				text_Exit2.active = true;
				break;
		}
	}
	
	/// <summary>
	/// Left and right turns only change the targets. Update animates toward them, so several quick
	/// steps add up before the motion catches up.
	/// </summary>
	public void RotateLeft()
	{
		m_PositionCamera = new Vector3(m_PositionCamera.x, m_PositionCamera.y - 45, m_PositionCamera.z);
		m_PositionPlane = new Vector3(m_PositionPlane.x, m_PositionPlane.y - 45, m_PositionPlane.z);
	}
	
	public void RotateRight()
	{
		m_PositionCamera = new Vector3(m_PositionCamera.x, m_PositionCamera.y + 45, m_PositionCamera.z);
		m_PositionPlane = new Vector3(m_PositionPlane.x, m_PositionPlane.y + 45, m_PositionPlane.z);
	}
	
	public void HandleInput()
	{
		// Left input moves the index down but turns right (+45). Example: from 0, left wraps to 7
		// and camera yaw goes from 0 to 45. Eight steps of 45 make 360, so the wrap stays in step
		// with the view.
		if(Input.GetAxis("Horizontal") < 0 && !m_PushedLeftKey)
		{
			BeepAudio.Play();
			if(m_CurrentPosition == 0)
			{
				m_CurrentPosition = 7;
				RotateRight();
			}
			else
			{
				m_CurrentPosition--;
				RotateRight();
			}
			
			m_PushedLeftKey = true;
		}
		else if(Input.GetAxis("Horizontal") > 0 && !m_PushedRightKey)
		{
			BeepAudio.Play();
			if(m_CurrentPosition == 7)
			{
				m_CurrentPosition = 0;
				RotateLeft();
			}
			else
			{
				m_CurrentPosition++;
				RotateLeft();
			}
			
			m_PushedRightKey = true;
		}
		
		// A latch is released only when the axis is no longer in its direction, for example when
		// it returns to 0. Pushing the other way releases it at once.
		if(!(Input.GetAxis("Horizontal") < 0))
			if(m_PushedLeftKey)
				m_PushedLeftKey = false;
		if(!(Input.GetAxis("Horizontal") > 0))
			if(m_PushedRightKey)
				m_PushedRightKey = false;
	}
	
	public void Main() {}
}
