/*
 * Turns the needle about y by the Car's speed divided by 1.1, plus 2 degrees; for example, a speed
 * of 110 gives 102 degrees.
 */
using UnityEngine;

[System.Serializable]
public class SpeedMeter : MonoBehaviour 
{
	private Car carScript;

	public void Awake()
	{		
			carScript = (Car) FindObjectOfType(typeof(Car));
		if(!carScript)
			Debug.Log("Laden van Car is mislukt");			
	}
	
	public void Update () 
	{		
		float SpeedConvert = carScript.GetSpeed()/1.1f;
		// The fixed -90 on x keeps the needle's tilt.
		transform.localRotation = Quaternion.Euler(-90, SpeedConvert+2, 0);				
	}
	
}
