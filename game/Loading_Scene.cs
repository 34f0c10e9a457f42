/*
 * Plays a one-shot beep when the scene starts, then counts elapsed seconds; once more than four
 * have passed, it swaps the plane's texture and lets Return or Fire1 load the "ROD" level.
 */
using UnityEngine;

[System.Serializable]
public class Loading_Scene : MonoBehaviour
{
	public GUISkin GUI_Start_Menu;
	private float screenWidth;
	private float screenHeight;
	
	public float m_CurrentTime = 0.0f;
	
	public GameObject m_Plane;
	
	public Texture m_Tex_Continue;
	
	public AudioClip Beep = null;
	public float BeepVolume = 1.0f;
	private AudioSource BeepAudio = null;
	
	public void Start()
	{
		// The AudioSource is created at runtime, so Beep and BeepVolume are read only once, here
		// in Start.
		BeepAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		BeepAudio.loop = false;
		BeepAudio.playOnAwake = false;
		BeepAudio.clip = Beep;
		BeepAudio.volume = BeepVolume;
		
		BeepAudio.Play();
		
		m_CurrentTime = 0.0f;
		
	}
	
	public void OnGUI()
	{
		GUI.skin = GUI_Start_Menu;
		
		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0), Quaternion.identity, new Vector3(1,1,1));
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		
	}

	public void Update()
	{
		
		m_CurrentTime = m_CurrentTime + Time.deltaTime;
		
		if( m_CurrentTime > 4)
			m_Plane.renderer.material.SetTexture("_MainTex", m_Tex_Continue);
		
		// Fire1 uses GetButton, so holding it counts, while Return needs a fresh press.
		if(Input.GetKeyDown("return") || Input.GetButton("Fire1"))
			if(m_CurrentTime > 4 )
				Application.LoadLevel("ROD");
						
	}
}
