/*
 * Each frame this writes the Car's current gear text into this object's TextMesh and logs it.
 */
using UnityEngine;
using System;

[System.Serializable]
public class ShowGears : MonoBehaviour 
{
	private Car carScript;

	public void Awake()
	{		
			carScript = (Car) FindObjectOfType(typeof(Car));
		if(!carScript)
			Debug.Log("Laden van Car is mislukt");			
	}
	
	public void Update () 
	{		
		gameObject.GetComponent<TextMesh>().text = carScript.GetGear();
		Debug.Log (carScript.GetGear ());
	}
	
}
