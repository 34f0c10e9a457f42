/*
 * Tracks one racer's progress and laps. Each frame it finds the next waypoint by name, stores the
 * distance to it and runs down a ten-second countdown. Entering a waypoint trigger records that
 * waypoint's number and builds the name of the following one. Crossing the start line late in the
 * countdown adds a lap, and reaching the finish line on the last lap shows the finish screen. The
 * getters feed the ranking code.
 */
using UnityEngine;
using System.Collections;

public class SetPositionCsharp : MonoBehaviour {

	public int Max_Laps = 4;
	public GameObject Finished;
	public GameObject HUD_All;
	public string PlayerName;
	private int currentWaypoint;
	public int Position;
	public int Lap;
	private float WayDistance;
	public string CurrentWaypointName;
	public string nextWay;
	private GameObject NextWaypoint;
	public GameObject Startline;
	public GameObject Finnishline;
	private float countdown;
	public ShowLapPosCsharp showPos;
	
	void Start() 
	{
		NextWaypoint = GameObject.Find("Waypoint_0");
		countdown=10.0f;
	}
	
	void Update() 
	{
		// The object is looked up by name each frame, so nextWay must always name an existing
		// waypoint.
		NextWaypoint = GameObject.Find(nextWay);
		
		Vector3 Player = transform.position;
		Vector3 Way = NextWaypoint.transform.position;
		
		WayDistance = Vector3.Distance(Player,Way);
		
		// Once the countdown hits zero it stays clamped there and the start line is re-enabled
		// every frame.
		countdown-=Time.deltaTime;
		if (countdown <= 0.0f) {
			countdown=0.0f;
			Startline.SetActiveRecursively(true);
		}
		Debug.Log(countdown);
	}
	
	IEnumerator OnTriggerEnter(Collider other)
	{
		// For a trigger named "Waypoint_5", the first eight characters are "Waypoint" and
		// Substring(9) gives "5".
		CurrentWaypointName = other.name.Substring(0,8);
		if(CurrentWaypointName=="Waypoint"){
			if(PlayerName=="You"){
			showPos.SetRaceStart(true);
			}
			string checkpoint;
			checkpoint = other.name.Substring(9);
			int wayPoint = int.Parse(checkpoint);			
			currentWaypoint = wayPoint;
			// The kept prefix includes the separator, so "Waypoint_5" produces nextWay
			// "Waypoint_6".
			nextWay = other.name.Substring(0,9);
			nextWay +=(currentWaypoint+1);
		}
		
		// Crossing the start line with under three seconds left counts a lap and restarts the
		// ten-second countdown.
		if(other==Startline.collider && countdown < 3.0f)  {
			// Because a lap needs the countdown below three, two lap counts are at least seven
			// seconds apart.
			countdown=10.0f;
			SetLap(1);
		}
		
		if (other==Finnishline.collider && Lap==Max_Laps){
			// The finish screen shows two seconds after the line.
			yield return StartCoroutine(SleepSecs (2.0f));
			Finished.SetActiveRecursively(true);
			HUD_All.SetActiveRecursively(false);
		}
		
		
	}
  IEnumerator SleepSecs(float secs){
   yield return new WaitForSeconds(secs);
  }
	public float GetWayDistance(){
		return WayDistance;
	}
	
	public void SetWayPoint(int value){
		currentWaypoint=value;
	}
	
	public int GetWayPoint(){		
		return currentWaypoint;
	}
	
	public int GetPos(){
		return Position;
	}
	
	public void SetPos(int value){
		Position=value;
	}
	
	public string GetPlayerName(){
		return PlayerName;
	}
	
	public void SetLap(int value){
		// Adds value to the lap count rather than replacing it.
		Lap+=value;
	}
	
	public int GetLap(){
	return Lap;
	}	
}
