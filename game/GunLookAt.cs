using UnityEngine;
using System;

/// <summary>
/// Het geweer draait elk frame naar zijn doel.
/// </summary>
[Serializable]
public class GunLookAt : MonoBehaviour
{
	public Transform Target;

	public void Update()
	{
		transform.LookAt(Target);
	}

	public string GetText()
	{
		return "Aiming at: " + Target.name;
	}
}
