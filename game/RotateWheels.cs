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
			// Takes the tire's yaw as an Euler angle and keeps the wheel's own x and z.
			transform.rotation = Quaternion.Euler(rotation.eulerAngles.x, rotScript.GetTireRotation().eulerAngles.y, rotation.eulerAngles.z);
		}
		else
			transform.Rotate(new Vector3(-1,0,0), rotScript.GetSpinRotation()/6);
	}
}
