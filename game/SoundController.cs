using UnityEngine;
using System;

/// <summary>
/// Geeft aan hoe ver de auto door zijn huidige versnelling is, van 0 tot 1.
/// </summary>
[Serializable]
public class SoundController : MonoBehaviour
{
	private Car carScript;

	public void Awake()
	{
		carScript = (Car)GetComponent(typeof(Car));
		if (!carScript)
			Debug.Log("Laden van Car is mislukt");
	}

	public float GetGearPitch()
	{
		int gear = carScript.GetGearNumber();
		float low = carScript.GearSpeeds[gear - 1];
		float high = carScript.GearSpeeds[gear];
		return Mathf.Clamp((Mathf.Abs(carScript.GetSpeed()) - low) / (high - low), 0, 1);
	}
}
