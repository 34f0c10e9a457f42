/*
 * Each frame this shifts the object left of its start point by MoveDistance times a tenth of the
 * CarStatus fire time; for example, a fire time of 5 gives 2.65 units.
 */
using UnityEngine;

[System.Serializable]
public class GunFireBar : MonoBehaviour 
{
	private CarStatus carScript;
	
	private Vector3 StartPos;
	public float MoveDistance = 5.3f;
	
	
	public void Awake()
	{		
		carScript = (CarStatus) FindObjectOfType(typeof(CarStatus));
		if(!carScript)
			Debug.Log("Laden van CarStatus is mislukt");		
	}
	
	public void Start () 		
	{
		StartPos = transform.position;
	}
	
	public void Update () 	
	{		
		// Logs the fire time every frame.
		Debug.Log("firetime");
		Debug.Log(carScript.GetFireTime());
		Vector3 MoveX = new Vector3(MoveDistance * (carScript.GetFireTime()/10), 0, 0);		
		transform.position = StartPos - MoveX;
	}
}
