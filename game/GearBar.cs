/*
 * Each frame this slides the object left of its start point by MoveDistance times the
 * SoundController's gear pitch; for example, a pitch of 0.5 moves it 4 units.
 */
using UnityEngine;

[System.Serializable]
public class GearBar : MonoBehaviour 
{
	private SoundController carScript;	

	private Vector3 StartPos;
	public float MoveDistance = 8;
	
	public void Awake()
	{	
			carScript = (SoundController) FindObjectOfType(typeof(SoundController));
		if(!carScript)
			Debug.Log("Laden van SoundController is mislukt");			
	}
	
	public void Start () 		
	{
		StartPos = transform.position;
	}
	
	public void Update () 	
	{		
		Vector3 MoveX = new Vector3(MoveDistance * carScript.GetGearPitch(), 0, 0);		
		transform.position = StartPos - MoveX;
	}
}
