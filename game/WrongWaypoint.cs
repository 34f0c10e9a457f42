/*
 * When a collider carrying a CarStatus enters this trigger, points the scene's WrongDirection
 * reference opposite to that car's heading. The car then reads as going the wrong way until it
 * turns around or its waypoint index rises.
 */
using System;
using UnityEngine;
[Serializable]
public class WrongWaypoint : MonoBehaviour
{
	private WrongDirection wrongDir;
	
	private CarStatus car;
	public int wayNumber;
	
	public string way;
		
	public void Awake()
	{
		wrongDir = (WrongDirection)FindObjectOfType(typeof(WrongDirection));
		if(!wrongDir)
			Debug.Log("Laden van WrongDirection is mislukt");
		
		car = (CarStatus)FindObjectOfType(typeof(CarStatus));
		if(!car)
			Debug.Log("Laden van CarStatus is mislukt");
	}
	
	public void OnTriggerEnter(Collider other)
	{
		// Overwrites the CarStatus found in Awake with the entering collider's component, which is
		// null for colliders without one.
		car = (CarStatus)other.GetComponent("CarStatus");
		
		if(car)
			wrongDir.SetPreviousForward(car.transform.forward * -1);
	}
	
	public void Main() {}
}
