using UnityEngine;

[System.Serializable]
public class ShowButtonTime : MonoBehaviour
{
	private CarStatus carStatus;						// Status van de auto

	public void Awake()
	{
   		// Laden van de status
   		carStatus = (CarStatus)FindObjectOfType(typeof(CarStatus));
    	if (!carStatus) Debug.Log ("Laden van CarStatus is mislukt");
	}

	public void Update()
	{
		// Gaat uit als het cooldown is afgelopen
		if (carStatus.GetFireTime() == 0) {
			renderer.enabled = false;
		} else {
			renderer.enabled = true;
		}

		((TextMesh)GetComponent(typeof(TextMesh))).text = carStatus.GetTimer ();
	}
}
