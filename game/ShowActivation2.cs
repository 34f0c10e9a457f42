using UnityEngine;

[RequireComponent (typeof (GUITexture))]
[System.Serializable]
public class ShowActivation2 : MonoBehaviour
{
	public Texture Health;							// Het icoon voor gezondheid
	public Texture Death;							// Het icoon voor dood

	private Texture Empty;							// Geen icoon

	private PushedHealth pushedHealth;				// Gezondheid
	private PushedDeath pushedDeath;				// Dood

	private CarStatus carStatus;					// De status van de auto

	/// <summary>
	/// Each lookup takes one active instance of its type, and a missing one is only logged.
	/// </summary>
	public void Awake()
	{
   		// Laden van PushedHealth, PushedDeath en carstatus
   		pushedHealth = (PushedHealth)FindObjectOfType(typeof(PushedHealth));
    	if (!pushedHealth) Debug.Log ("Laden van PushedHealth is mislukt");
    
   		pushedDeath = (PushedDeath)FindObjectOfType(typeof(PushedDeath));
    	if (!pushedDeath) Debug.Log ("Laden van PushedDeath is mislukt");

   		carStatus = (CarStatus)FindObjectOfType(typeof(CarStatus));
    	if (!carStatus) Debug.Log ("Laden van CarStatus is mislukt");
	}

	/// <summary>
	/// Death takes priority: the early return keeps its icon even when Health is also active.
	/// </summary>
	public void Update()
	{
		// Indicator staat aan (Death)
		if (pushedDeath.GetActivation() == true) {
			guiTexture.texture = Death;

			return;
		}

		// Indicator staat aan (Health)
		if (pushedHealth.GetActivation() == true) {
			guiTexture.texture = Health;
		}

		// Er is geen Indicator
		else {
			// Empty is never assigned, so the GUITexture is left with no texture.
			guiTexture.texture = Empty;
		}
	}
}
