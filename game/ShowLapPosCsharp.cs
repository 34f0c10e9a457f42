/*
 * Ranks all racers and shows the local player's position and lap. Ranking starts after the
 * player's first waypoint. CheckDistance bubble-sorts Compare by progress, breaks ties by distance
 * to the next waypoint, and then numbers the positions. Update reads the entry named "You" and
 * writes "POS: p/n" and "LAP: l/TotalLaps".
 */
using UnityEngine;



public class ShowLapPosCsharp : MonoBehaviour {
	
private int Lap;
private int Pos;
public TextMesh LapPos;
public int TotalLaps=2;
public SetPositionCsharp[] Compare;
/// <summary>
/// Weight of one lap in the progress score.
/// </summary>
int totalWaypoints= 38;	
private bool raceStarted = false;

void Awake() {
}

void Start() {
}

	public void SetRaceStart( bool boolean) {
		raceStarted = boolean;
	}
	
	void Update() {

		if (raceStarted) {
			CheckDistance();
		}
		
		for(int x=0; x<Compare.Length; x++ ){
			if (Compare[x].GetPlayerName()=="You"){
				Pos= Compare[x].GetPos();
				Lap= Compare[x].GetLap();
			}
		}
		
		LapPos.text="POS: ";
		LapPos.text+=Pos;
		LapPos.text+="/"+Compare.Length;
		LapPos.text+="\nLAP: ";
		LapPos.text+=Lap+"/"+TotalLaps;	
	}
	
	void CheckDistance() {
	    //Check Waypoint+Lap
		for (int row=0; row< Compare.Length; row++) {
			for (int col=0; col< Compare.Length-1; col++) {
				
				// A car at waypoint 5 on lap 1 scores 5 + 38 = 43, ahead of one at waypoint 40 on
				// lap 0 with a score of 40.
				float x = Compare[col].GetWayPoint()+totalWaypoints*Compare[col].GetLap();
				float y = Compare[col+1].GetWayPoint()+totalWaypoints*Compare[col+1].GetLap();	
				if(x>y){
					SetPositionCsharp temp=Compare[col];
					Compare[col]=Compare[col+1];
					Compare[col+1]=temp;
				}				
			}
		}
				
		//Check Waypoint Distance
	     for (int row=0; row< Compare.Length; row++) {
			for (int col=0; col< Compare.Length-1; col++) {
				if (Compare[col].GetWayPoint()+totalWaypoints*Compare[col].GetLap() == 
					Compare[col+1].GetWayPoint()+totalWaypoints*Compare[col+1].GetLap()){
					
					float a = Compare[col].GetWayDistance();
					float b = Compare[col+1].GetWayDistance();
						
					// A car that is farther from its waypoint is further behind, so it moves
					// toward index 0, where the lowest-ranked cars go.
					if(a<b){
						SetPositionCsharp temp2=Compare[col];
						Compare[col]=Compare[col+1];
						Compare[col+1]=temp2;
					}
				}
			}
		}		
		 
		//Set all the cars position	
		int q = Compare.Length;
		// With four cars, index 0 gets position 4 and index 3 gets position 1.
		for(int i=0; i<Compare.Length; i++){
			Compare[i].SetPos(q);
			q--;
		}
		
		
		for (int col=0; col< Compare.Length; col++) {
			Debug.Log((Compare[col].GetWayPoint()+totalWaypoints*Compare[col].GetLap()));
		 	Debug.Log(Compare[col].GetWayDistance());
			Debug.Log(Compare[col].GetPlayerName());
		}
	}
}
