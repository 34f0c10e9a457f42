/*
 * Grants a defence when a car drives into this trigger. For the player's car or one of three named
 * AI cars, it calls that car's ActivateDefence and plays a beep and a push sound, but only if that
 * car's attack is not active. Awake looks up shared status components in the scene and builds the
 * two audio sources the trigger plays.
 */
using UnityEngine;

[System.Serializable]
 public class PushedDefence : MonoBehaviour
{
	# region private members
	private CarStatus carStatus;
	private	AI_CarStatus aiStatus;
	#endregion
	
	#region public members
	public AudioClip Beep = null;
	public float BeepVolume = 0.5f;
	public AudioClip Push = null;
	public float PushVolume = 1;
	private AudioSource BeepAudio = null;
	private AudioSource PushAudio = null;
	bool IsActivated = false;
	
	public GameObject Green_Car;
	public GameObject Red_Car;
	public GameObject Black_Car;
	public GameObject Player;
	#endregion


	public void Awake()
	{

		aiStatus = (AI_CarStatus)FindObjectOfType(typeof(AI_CarStatus));
		if ( !aiStatus )
			Debug.Log("Laden van AI_CarStatus is mislukt");
	
		carStatus = (CarStatus)FindObjectOfType(typeof(CarStatus));
		if ( !carStatus )
			Debug.Log("Laden van CarStatus is mislukt");
		
		var pushedAttack = FindObjectOfType(typeof(PushedAttack));
		if ( !pushedAttack )
			Debug.Log("Laden van PushedAttack is mislukt");		
		
		// The clips and volumes are read once here, so they must be set before the object wakes;
		// later changes to these fields are not picked up.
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
	
	
	
	
	public void Update ()
	{
		
	}
	
	public void OnTriggerEnter(Collider other)
{

		//speler
		if(other == Player.collider)
		{
			var playerStatus = (CarStatus)Player.GetComponent("CarStatus");

			if(playerStatus.GetAttackActivated() == false)
			{
				playerStatus.ActivateDefence();
				BeepAudio.Play();
				PushAudio.Play();
	
				// Only the player branch sets this flag, and nothing in this class clears it
				// except SetActivation.
				IsActivated = true;
			}
		}



		//black car
		else if(other == Black_Car.collider)
		{
			var blackcarStatus = (AI_CarStatus)Black_Car.GetComponent("AI_CarStatus");
			
			if(blackcarStatus.GetAttackActivated() == false)
			{
				blackcarStatus.ActivateDefence();
				BeepAudio.Play();
				PushAudio.Play();

			}
		}


		//green car
		else if(other == Green_Car.collider)
		{
			var greencarStatus = (AI_CarStatus)Green_Car.GetComponent("AI_CarStatus");
			
			if(greencarStatus.GetAttackActivated() == false)
			{
				greencarStatus.ActivateDefence();
				BeepAudio.Play();
				PushAudio.Play();
			}
		}


		//Red car
		else if(other == Red_Car.collider)
		{
			var redcarStatus = (AI_CarStatus)Red_Car.GetComponent("AI_CarStatus");
			
			if(redcarStatus.GetAttackActivated() == false)
			{
				redcarStatus.ActivateDefence();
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

}
