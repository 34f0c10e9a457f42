using UnityEngine;

[System.Serializable]
public class RotateWheels : MonoBehaviour 
{

	private Car rotScript;	
	public bool IsFront;

	public void Awake()
	{		
		rotScript = (Car) FindObjectOfType(typeof(Car));
	
		if(!rotScript)
		Debug.Log("Laden van Car is mislukt");
	}	
	
	public void Update () 	
	{	
		if (IsFront)
		{
			Quaternion rotation = transform.rotation;
			// Copies only the quaternion y component, not an Euler angle.
			rotation.y = rotScript.GetTireRotation().y;
			transform.rotation = rotation;
		}
		else
			transform.Rotate(new Vector3(-1,0,0), rotScript.GetSpinRotation()/6);
	}
}
