using UnityEngine;
using System.Collections;

[System.Serializable]
public class Open_Poort : MonoBehaviour
{
	public AudioClip Audio_Poort;							// Het geluid dat klinkt als je wordt bereikt
	public float Poort_Volume = 0.5f;						// Geluidsniveau

	// Geluid wordt in de code gebruikt
	private AudioSource PoortAudio;

	private bool IsActivated = false;

	// De poort in het spel
	public GameObject Poort;
	
	private bool m_IsRotating;

	public void Awake() 
	{
		// Audio wordt omgezet naar een AudioSource
		PoortAudio = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
       	PoortAudio.loop = false;
        PoortAudio.playOnAwake = false;
  		PoortAudio.clip = Audio_Poort;
  		PoortAudio.volume = Poort_Volume;
	}

	public void Update()
	{
		// De activatie wordt bepaald
		StartCoroutine(IsActive());

		// Poort wordt geopend of gesloten
		if (IsActivated == true) OpenPoort();
		else ClosePoort ();
	}
    
	public bool GetActivation()
	{
		return IsActivated;
	}

	public void SetActivation(bool value)
	{
		// Resetten van de waardes
		IsActivated = value;
	}

	public void OpenPoort()
	{
		// Rotatie
        Quaternion newRot = Quaternion.Euler(-90, 0, 0);
        // Slerp with Time.deltaTime covers a fraction of the remaining angle each frame, about
        // 1/60 at 60 fps, so the gate eases in and never lands exactly on -90.
        Poort.transform.rotation = Quaternion.Slerp(Poort.transform.rotation, newRot, Time.deltaTime);
	}

    public void ClosePoort()
    {


        Quaternion newRot = Quaternion.Euler(0 , 0, 0);
        Poort.transform.rotation = Quaternion.Slerp(Poort.transform.rotation, newRot, Time.deltaTime);
    }

	/// <summary>
	/// While the flag is true, each frame starts another 3.5 second wait, and whichever one
	/// finishes first clears the flag and stops the others.
	/// </summary>
	public IEnumerator IsActive()
	{
		// Heeft het object geactiveerd
		if (IsActivated == true)
		{
			// Poort gaat 3.5 seconden open
			yield return new WaitForSeconds(3.5f);

			// Poort gaat dicht
			IsActivated = false;

			ClosePoort ();
			StopAllCoroutines();
		}

		yield return null;
	}
}
