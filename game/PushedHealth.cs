/*
 * Heals cars that drive into this trigger by 50 and plays a beep and a push sound. Any collider
 * with a CarStatus also shows the health icon, sets IsActivated and heals the TakeDamage found in
 * the scene at Awake. The three named AI cars heal through their own AI_TakeDamage. Update starts
 * an IsActive wait each frame, which hides the icon and clears the flag three seconds after
 * activation.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
 public class PushedHealth: MonoBehaviour
{
	# region private members
	private CarStatus carStatus;
	private TakeDamage carDamage;
	
	private bool IsActivated = false;
	
	private GameObject HealthObj;
	public AudioClip Beep = null;
	public float BeepVolume = 0.5f;
	public  AudioClip Push = null;
	public  float PushVolume = 1;
	private AudioSource BeepAudio = null;
	private AudioSource PushAudio = null;

	#endregion
	public GameObject Green_Car;
	public GameObject Red_Car;
	public GameObject Black_Car;



	public void Awake()
	{

		carStatus = (CarStatus)FindObjectOfType(typeof(CarStatus));
		if ( !carStatus )
			Debug.Log("Laden van CarStatus is mislukt");

		carDamage = (TakeDamage)FindObjectOfType(typeof(TakeDamage));
		if ( !carDamage )
			Debug.Log("Laden van TakeDamage is mislukt");
		
		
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
		HealthObj = GameObject.Find("HealthAct");
		HealthObj.renderer.enabled = false;
		
	}
	
	public void Update ()
	{
		StartCoroutine(IsActive());
		
	}
	


	
	public void OnTriggerEnter(Collider other) 
{
		// Overwrites the field found in Awake with the entering collider's component, which
		// becomes null when the collider has none.
		carStatus = (CarStatus)other.GetComponent("CarStatus");
		
		if(carStatus)
		{
			HealthObj.renderer.enabled = true;
			BeepAudio.Play();
			PushAudio.Play();
			IsActivated = true;
			// This heals the single TakeDamage found at Awake, not a component on the entering
			// collider; the flag does not gate it, so every entry adds another 50.
			carDamage.AddHealth(50);

		}


		// Checked separately from the CarStatus branch above, so it runs whether or not that
		// branch did.
		if(other == Black_Car.collider)
		{
			BeepAudio.Play();
			PushAudio.Play();

			var blackcarDamage = (AI_TakeDamage)Black_Car.GetComponent("AI_TakeDamage");
			blackcarDamage.AddHealth(50);
		}


		else if(other == Green_Car.collider)
		{
			BeepAudio.Play();
			PushAudio.Play();

			var greencarDamage = (AI_TakeDamage)Green_Car.GetComponent("AI_TakeDamage");
			greencarDamage.AddHealth(50);
		}


		else if(other == Red_Car.collider)
		{
			BeepAudio.Play();
			PushAudio.Play();

			var redcarDamage = (AI_TakeDamage)Red_Car.GetComponent("AI_TakeDamage");
			redcarDamage.AddHealth(50);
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
	/// Three seconds after activation this hides the icon, clears the flag and stops the waits
	/// that later frames started.
	/// </summary>
	public IEnumerator IsActive()
{		
		if(IsActivated == true)
		{
			yield return new WaitForSeconds(3);
			HealthObj.renderer.enabled = false;
			IsActivated = false;
			StopAllCoroutines();

		}
		yield return null;

		}	

}
