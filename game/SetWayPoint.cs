/*
 * When a collider carrying CarStatus enters this trigger, WrongDirection is given that car's
 * current forward vector as its previous forward.
 */
using UnityEngine;

[System.Serializable]
public class SetWayPoint : MonoBehaviour 
{

	private WrongDirection wrongDir;
	private CarStatus car;
	public int wayNumber;
	public string way; 
	public void Awake()
	{		
			wrongDir = (WrongDirection) FindObjectOfType(typeof(WrongDirection));
		if(!wrongDir)
			Debug.Log("Laden van WrongDirection is mislukt");

		car = (CarStatus) FindObjectOfType(typeof(CarStatus));
		if(!car)
			Debug.Log("Laden van CarStatus is mislukt");
	}

	public void OnTriggerEnter (Collider other)
	{
		// This overwrites the field found in Awake, and it becomes null when the entering collider
		// has no CarStatus.
		car = (CarStatus)other.GetComponent("CarStatus");
		if(car)
			wrongDir.SetPreviousForward(car.transform.forward);
	}
}
