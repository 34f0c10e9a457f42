using UnityEngine;

[System.Serializable]
public class GetWayPointJs : MonoBehaviour {

	public int currentWaypoint = 0;

	public string nextWay;
	
	// Update is called once per frame
	public void Update () {
	
	}
	
	public void OnTriggerEnter (Collider other){
		// The name must hold the prefix, one separator character and a number; for example,
		// Waypoint_12 sets currentWaypoint to 12 and nextWay to Waypoint_13.
		if (other.name.Length < 9)
			return;
		string name = other.name.Substring(0,8);
		if (name == "Waypoint"){
				string getNumber = other.name.Substring(9);
				int getInt = System.Convert.ToInt32(getNumber);
				currentWaypoint = getInt;
				nextWay = other.name.Substring(0, 9);
				// The int is appended as text, giving the next waypoint's name.
				nextWay += currentWaypoint + 1;
		}
	}
	
	public int GetWayPoint()
	{
		return currentWaypoint;
	}
}
