using UnityEngine;

[System.Serializable]
public class ShowActivation : MonoBehaviour
{
	public Texture Attack;							// Het icoon voor aanval
	public Texture Defence;							// Het icoon voor verdediging

	private Texture Empty;							// Geen icoon

	private PushedDefence pushedDefence;			// Verdediging
	private PushedAttack pushedAttack;				// Aanval

	private CarStatus carStatus;					// De status van de auto

	/// <summary>
	/// FindObjectOfType returns one active instance of the type, or null when none exists. These
	/// checks only log.
	/// </summary>
	public void Awake()
	{
   		// Laden van pushedattack, pusheddefence en carstatus
   		pushedAttack = (PushedAttack)FindObjectOfType(typeof(PushedAttack));
    	if (!pushedAttack) Debug.Log ("Laden van PushedAttack is mislukt");
    
   		pushedDefence = (PushedDefence)FindObjectOfType(typeof(PushedDefence));
    	if (!pushedDefence) Debug.Log ("Laden van PushedDefence is mislukt");

   		carStatus = (CarStatus)FindObjectOfType(typeof(CarStatus));
    	if (!carStatus) Debug.Log ("Laden van CarStatus is mislukt");
	}

	public void Update()
	{
		// Indicator staat aan
		if (pushedAttack.GetActivation() == true)
		{
			guiTexture.texture = Attack;
			return;
		}

		// Indicator staat aan
		if (pushedDefence.GetActivation() == true)
		{
			guiTexture.texture = Defence;
		}
		else guiTexture.texture = Empty;
	}
}
