/*
 * Acts as a trigger that arms a car entering it, either the player or one of three AI cars. Awake
 * caches status components and adds two non-looping AudioSources; OnTriggerEnter matches the
 * entering collider against each car, and if that car's defence is off calls its ActivateWeapons
 * and plays both sounds. A player hit sets IsActivated, exposed through GetActivation and
 * SetActivation; AI hits set per-colour flags.
 */
using UnityEngine;

[System.Serializable]
public class PushedAttack : MonoBehaviour {
	
	CarStatus carStatus;
	AI_CarStatus aiStatus;
	PushedDefence pushedDefence;
	
	public AudioClip Beep;
	public float BeepVolume = 0.5f;
	
	public AudioClip Push;
	public float PushVolume = 1f;
	
	private AudioSource BeepAudio;
	private AudioSource PushAudio;
	private bool IsActivated = false;
	public bool BlackActivated = false;
	public bool GreenActivated = false;
	public bool RedActivated = false;
	
	public GameObject Green_Car;
	public GameObject Red_Car;
	public GameObject Black_Car;
	public GameObject Player;
	
	public void Awake()
	{
		aiStatus = GameObject.FindObjectOfType (typeof(AI_CarStatus)) as AI_CarStatus;
		if (!aiStatus)
			Debug.Log ("Laden van AI_CarStatus is mislukt");
		
		carStatus = GameObject.FindObjectOfType (typeof(CarStatus)) as CarStatus;
		if (!carStatus)
			Debug.Log ("Laden van CarStatus is mislukt");
		
		pushedDefence = GameObject.FindObjectOfType (typeof(PushedDefence)) as PushedDefence;
		if (!pushedDefence)
			Debug.Log ("Laden van PushedDefence is mislukt");
		
		// Clip and volume are taken once here, so later changes to Beep, BeepVolume, Push or
		// PushVolume do not reach these sources.
		BeepAudio = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
		BeepAudio.loop = false;
		BeepAudio.playOnAwake = false;
		BeepAudio.clip = Beep;
		BeepAudio.volume = BeepVolume;
		
		PushAudio = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
		PushAudio.loop = false;
		PushAudio.playOnAwake = false;
		PushAudio.clip = Push;
		PushAudio.volume = PushVolume;
		
	}
	
	
	public void Update() {	
		
	}
	
	public void OnTriggerEnter(Collider other) {
		// Cars are checked in order player, black, green, red by their own collider; any other
		// collider does nothing.
		if (other == Player.collider) {
			var playerStatus = (CarStatus) Player.GetComponent("CarStatus");
			if(playerStatus.GetDefenceActivated() == false ) {
			
				playerStatus.ActivateWeapons();
			
				BeepAudio.Play();
				PushAudio.Play();
				IsActivated = true;
		
			}
		}			
		else if (other == Black_Car.collider) {
			var blackStatus = (AI_CarStatus) Black_Car.GetComponent("AI_CarStatus");
		
				if(blackStatus.GetDefenceActivated() == false) {
				// This and the green and red flags are only ever set to true within this class.
				BlackActivated = true;
				blackStatus.ActivateWeapons();
			
				BeepAudio.Play();
				PushAudio.Play();
			}
		}
			
		else if (other == Green_Car.collider) {
			var greenStatus = (AI_CarStatus) Green_Car.GetComponent("AI_CarStatus");
		
				if(greenStatus.GetDefenceActivated() == false) {
				GreenActivated = true;
				greenStatus.ActivateWeapons();			
			
				BeepAudio.Play();
				PushAudio.Play();
			}
		}
		
		
		else if (other == Red_Car.collider) {
			var redStatus = (AI_CarStatus) Red_Car.GetComponent("AI_CarStatus");
		
				if(redStatus.GetDefenceActivated() == false) {
				RedActivated = true;
				redStatus.ActivateWeapons();
			
				BeepAudio.Play();
				PushAudio.Play();
			}
		}
	}
	
	public bool GetActivation() {
		return IsActivated;
	}
	
	public void SetActivation(bool value) {
		IsActivated = value;
	}
}
