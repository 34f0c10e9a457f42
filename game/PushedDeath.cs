/*
 * Arms a spike trap when the player's car or one of three AI cars enters its trigger. The spikes
 * open, the kill trigger is enabled and both sounds play, and for the player an icon also shows.
 * IsActivated blocks re-arming until a wait started from Update clears it ten seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
 public class PushedDeath: MonoBehaviour
{
	#region private members
	public bool IsActivated = false;
	public  AudioClip Beep = null;
	public  float BeepVolume = 1;
	public  AudioClip Push = null;
	public  float PushVolume = 1;
	private AudioSource BeepAudio = null;
	private AudioSource PushAudio = null;
	
	private GameObject DeathIcon;
	public GameObject Green_Car;
	public GameObject Red_Car;
	public GameObject Black_Car;
	public GameObject Player_Car;
	public GameObject Death_Spikes;
	public GameObject Death_Trigger;
	
	/// <summary>
	/// Target Euler angles for the spikes; only z is changed, to 25 when open and 0 when closed.
	/// </summary>
	public Vector3 m_SpikeObjRotation = new Vector3(0, 156, 0);
	#endregion

	public void Awake()
	{
		BeepAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		BeepAudio.loop = false;
		BeepAudio.playOnAwake = false;
		BeepAudio.clip = Beep;
		BeepAudio.volume = BeepVolume;
		
		PushAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		PushAudio.loop = false;
		PushAudio.playOnAwake = false;
		PushAudio.clip = Push;
		PushAudio.volume = PushVolume;
	}
	
	public void Start()
	{
		DeathIcon = GameObject.Find("DeathAct");
		DeathIcon.renderer.enabled = false;
	}

	public void Update ()
	{
		// A new wait is started every frame; while the flag is false each one ends after a single
		// frame, and once it is true the earliest wait to finish stops all the rest.
		StartCoroutine(IsActive());
		
		Quaternion target = Quaternion.Euler(m_SpikeObjRotation.x, m_SpikeObjRotation.y, m_SpikeObjRotation.z);
		
		// Moves a fraction of the remaining angle each frame, so at 50 frames per second
		// (deltaTime 0.02) it covers 4% per frame and slows as it nears the target.
		Death_Spikes.transform.rotation = Quaternion.Slerp(Death_Spikes.transform.rotation, target, Time.deltaTime * 2);
	}

	public void OpenSpikes()
{m_SpikeObjRotation = new Vector3 (m_SpikeObjRotation.x,m_SpikeObjRotation.y,25);}

	public void CloseSpikes()
{m_SpikeObjRotation = new Vector3 (m_SpikeObjRotation.x, m_SpikeObjRotation.y,0);}

	public void OnTriggerEnter(Collider other)
{
		if(!IsActivated)
		{
			if (other == Player_Car.collider)
			{

				Death_Trigger.active = true;

				IsActivated = true;
				OpenSpikes();
				BeepAudio.Play();
				PushAudio.Play();
				DeathIcon.renderer.enabled = true;

				
				
			}


		     else if (other == Black_Car.collider || other == Green_Car.collider || other == Red_Car.collider)
			{
				Death_Trigger.active = true;

				IsActivated = true;
				OpenSpikes();
				BeepAudio.Play();
				PushAudio.Play();
			
				
			}
		}
	}
	
	public void Main()
{
}

	public bool GetActivation()
	{return IsActivated;}

	public void SetActivation(bool value)
	{IsActivated = value;}

	/// <summary>
	/// Ten seconds after activation this hides the icon, clears the flag, lowers the spikes and
	/// disables the kill trigger, and stops the waits that later frames started.
	/// </summary>
	public IEnumerator IsActive()
{
		
		
		if (IsActivated)
		{		
			yield return new WaitForSeconds(10);
			DeathIcon.renderer.enabled = false;
			IsActivated = false;
			CloseSpikes();
			Death_Trigger.active = false;
			StopAllCoroutines();
		}
		
		
		yield return null;
		
		
}
}
