using UnityEngine;
using System.Collections;

[System.Serializable]
public class PushedUnlock : MonoBehaviour
{
	/// <summary>
	/// Awake fills this, then OnTriggerEnter replaces it with the entering collider's component, so
	/// it is null after a car without CarStatus enters.
	/// </summary>
	private CarStatus carStatus;					// De status van de auto
	private AI_CarStatus aiStatus;					// De status van de AI-auto
	private PushedDefence pushedDefence;			// Verdediging

	public AudioClip Beep;							// Het geluid dat klinkt als je wordt bereikt
	public float BeepVolume = 0.5f;					// Geluidsniveau

	public AudioClip Push;							// Het geluid van het indrukken
	public float PushVolume = 1f;					// Geluidsniveau

	// Geluid wordt in de code gebruikt
	private AudioSource BeepAudio;
	private AudioSource PushAudio;

	private bool IsActivated = false;

	private GameObject UnlockObj;

	// Auto's in het spel
	public GameObject Green_Car;
	public GameObject Red_Car;
	public GameObject Black_Car;

	// De poort die geopend wordt
	public GameObject Poort;

	public void Awake() 
	{
		// De status van beide auto's worden opgeslagen
		aiStatus = (AI_CarStatus)FindObjectOfType(typeof(AI_CarStatus));
		if (!aiStatus) Debug.Log ("Laden van AI_CarStatus is mislukt");

		carStatus = (CarStatus)FindObjectOfType(typeof(CarStatus));
		if (!carStatus) Debug.Log ("Laden van CarStatus is mislukt");

		pushedDefence = (PushedDefence)FindObjectOfType(typeof(PushedDefence));
		if (!pushedDefence) Debug.Log ("Laden van PushedDefence is mislukt");
  
		// Audio wordt omgezet naar een AudioSource
		BeepAudio = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
       	BeepAudio.loop = false;
        BeepAudio.playOnAwake = false;
  		BeepAudio.clip = Beep;
  		BeepAudio.volume = BeepVolume;

		PushAudio = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		PushAudio.loop = false;
		PushAudio.playOnAwake = false;
		PushAudio.clip = Push;
		PushAudio.volume = PushVolume;
	}

	/// <summary>
	/// While IsActivated is true, every frame starts another IsActive coroutine, and each one sets
	/// the gate's flag again.
	/// </summary>
	public void Update()
	{
		// De activatie wordt bepaald
		StartCoroutine(IsActive());
	}

	public void Start()
	{
		// Voordat het spel start wordt het object bepaald dat zichtbaar wordt
		UnlockObj = GameObject.Find("UnlockAct");

		// Start runs after Awake. GameObject.Find needs an active object named "UnlockAct",
		// otherwise UnlockObj is null and this throws.
		UnlockObj.renderer.enabled = false;
	}

	public void OnTriggerEnter(Collider other)
	{
		// De speler zorgt voor activatie
		carStatus = (CarStatus)other.GetComponent("CarStatus");
		if (carStatus)
		{
			UnlockObj.renderer.enabled = true;

			// Play restarts a clip that is already playing, so a collider matching both checks
			// restarts both sounds.
			BeepAudio.Play();
			PushAudio.Play();

			IsActivated = true;
		}

		// De andere auto's zorgen ook voor activatie
		if (other == Black_Car.collider ||
			other == Green_Car.collider ||
			other == Red_Car.collider)
		{
			BeepAudio.Play();
			PushAudio.Play();

			IsActivated = true;
		}

	}

	public bool GetActivation()
	{
		return IsActivated;
	}

	/// <summary>
	/// Setting true from outside opens the gate on the next frame without showing UnlockObj.
	/// </summary>
	public void SetActivation(bool value)
	{
		// Resetten van de waardes
		IsActivated = value;
	}

	public IEnumerator IsActive()
	{
		// Heeft het object geactiveerd
		if (IsActivated == true)
		{
			// Benoem het Open-poort script en zet Activation naar waar
			Poort.GetComponent<Open_Poort>().SetActivation(true);
	
			// The coroutine started in the activating frame clears the flag about 3.5 seconds
			// later and stops the ones that later frames started.
			yield return new WaitForSeconds(3.5f);

			UnlockObj.renderer.enabled = false;

			IsActivated = false;
			StopAllCoroutines();
		}

		yield return null;
	}
}
