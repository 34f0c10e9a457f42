using UnityEngine;

[System.Serializable]
public class ShowButtonTime : MonoBehaviour
{
	private CarStatus Firetime;						// Status van de auto

	public void Awake()
	{
   		// Laden van de status
   		Firetime = (CarStatus)FindObjectOfType(typeof(CarStatus));
    	if (!Firetime) Debug.Log ("Laden van CarStatus is mislukt");
	}

	public void Update()
	{
		// Gaat uit als het cooldown is afgelopen
		if (Firetime.GetFireTime() == 0) {
			renderer.enabled = false;
		} else {
			renderer.enabled = true;
		}

		((TextMesh)GetComponent(typeof(TextMesh))).text = Firetime.GetTimer ();
	}
}
