/*
 * Shows a wrong-way warning for the player car. Each frame it compares the car's forward vector
 * with a stored reference direction and the waypoint index from playerPosScript with the previous
 * one. When the car faces away from the reference and the index has not increased, it swaps which
 * container is active and shows a pulsing GUI texture. WrongWaypoint triggers update the reference
 * direction through SetPreviousForward.
 */
using System;
using UnityEngine;
[Serializable]
public class WrongDirection : MonoBehaviour
{
	public Transform PlayerCar;
	public GameObject waypointContainer;
	public GameObject wrongwayContainer;
	
	public float startHeight;
	public float startWidth;
	
	public float destinationHeight;
	public float destinationWidth;
	
	private Vector3 previousForwardVec;
	private bool isGoingWrong = false;
	
	private float widthDifference;
	private float heightDifference;
	
	private Vector2 startPosition;
	
	public GetWayPointJs playerPosScript;
	public int previousWay;
	
	public void Start()
	{
		// Centers the texture's original inset width horizontally and places it its own height
		// plus 30 pixels from Screen.height. Example: for an 800 px screen and a 200 px inset, x
		// is 400-100 = 300.
		startPosition.x = Screen.width / 2 - guiTexture.pixelInset.width/2;
		startPosition.y = Screen.height - guiTexture.pixelInset.height - 30;
		
		Rect inset = guiTexture.pixelInset;
		inset.x = startPosition.x;
		inset.y = startPosition.y;
		
		inset.width  = startWidth;
		inset.height = startHeight;
		guiTexture.pixelInset = inset;
		
		// The ranges the pulse animation grows through. Animation adds these to the start size.
		widthDifference = destinationWidth - startWidth;
		heightDifference = destinationHeight - startHeight;
		
		// The starting forward direction counts as correct, so the first check passes until a
		// trigger reverses the reference.
		previousForwardVec = PlayerCar.gameObject.transform.forward;
		previousWay = playerPosScript.GetWayPoint();
	}
	
	public void Update()
	{
		CheckDirection();
	}
	
	public void SetPreviousForward(Vector3 vec)
	{
		previousForwardVec = vec;
	}
	
	public void CheckDirection()
	{
		
		float dot = Vector3.Dot(PlayerCar.gameObject.transform.forward, previousForwardVec);
		
		Debug.Log(previousWay);
		
		int wayNr = playerPosScript.GetWayPoint();
		
		Debug.Log(wayNr);
				
		// dot > 0 means the car faces within 90 degrees of the reference. previousWay is refreshed
		// after every check, so the index test holds only on the frame the index rises.
		if(dot > 0 || previousWay < wayNr)
		{
		
		waypointContainer.SetActiveRecursively(true);
		wrongwayContainer.SetActiveRecursively(false);
		
		isGoingWrong = false;
		guiTexture.enabled = false;
		}
		else
		{
		
		Animation();
		waypointContainer.SetActiveRecursively(false);
		wrongwayContainer.SetActiveRecursively(true);
		
		isGoingWrong = true;
		guiTexture.enabled = true;
		}
		
		// Stored for the next frame's comparison.
		previousWay = playerPosScript.GetWayPoint();
		
	}
	
	public void Animation()
	{
		Rect inset = guiTexture.pixelInset;
		// Width oscillates between startWidth and startWidth+widthDifference. x moves back by half
		// that growth at half the rate, so the box stays centered. Example: with a difference of
		// 100, at Time.time*60 = 50 the width grows by 50 and x shifts by PingPong(25, 50) = 25.
		inset.width  = Mathf.PingPong(Time.time*60, widthDifference) + startWidth;
		inset.x 	 = startPosition.x - Mathf.PingPong(Time.time*30, widthDifference/2);
		
		// The same centering applies vertically, at half the horizontal speed.
		inset.height = Mathf.PingPong(Time.time*30, heightDifference) + startHeight;
		inset.y		 = startPosition.y - Mathf.PingPong(Time.time*15, heightDifference/2);
		guiTexture.pixelInset = inset;
	}
	
	public bool IsWrongWay()
	{
		return isGoingWrong;
	}
	
	public void Main() {}
}
