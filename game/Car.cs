using UnityEngine;
using System;

/// <summary>
/// De auto van de speler: Vertical geeft gas of remt, Horizontal stuurt, en de auto rijdt in zijn
/// eigen richting. Snelheid in km/u.
/// </summary>
[Serializable]
public class Car : MonoBehaviour
{
	public float MaxSpeed = 200;
	public float MaxReverseSpeed = 40;
	public float Acceleration = 40;							// km/u per seconde
	public float Friction = 10;								// Snelheid die verloren gaat zonder gas
	public float MaxSteerAngle = 30;						// Graden van de voorwielen
	public float TurnSpeed = 90;							// Graden per seconde bij topsnelheid
	public float WheelRadius = 0.4f;
	public float[] GearSpeeds = new float[] { 0, 40, 80, 120, 160, 200 };	// Begin van elke versnelling

	private float m_Speed = 0;
	private float m_Steer = 0;
	private float m_Spin = 0;

	public void Update()
	{
		float gas = Input.GetAxis("Vertical");
		if (gas != 0)
			m_Speed += gas * Acceleration * Time.deltaTime;
		else
			m_Speed -= Mathf.Clamp(m_Speed, -Friction * Time.deltaTime, Friction * Time.deltaTime);
		m_Speed = Mathf.Clamp(m_Speed, -MaxReverseSpeed, MaxSpeed);

		// Sturen draait de auto meer naarmate hij sneller rijdt
		m_Steer = Input.GetAxis("Horizontal") * MaxSteerAngle;
		transform.Rotate(Vector3.up, Input.GetAxis("Horizontal") * TurnSpeed * Time.deltaTime * m_Speed / MaxSpeed);

		float meters = m_Speed / 3.6f * Time.deltaTime;
		transform.position = transform.position + transform.forward * meters;
		m_Spin = meters / (2 * (float)Math.PI * WheelRadius) * 360;
	}

	public float GetSpeed()
	{
		return m_Speed;
	}

	/// <summary>
	/// "R" achteruit, "N" stilstaand, anders de versnelling die bij de snelheid hoort.
	/// </summary>
	public string GetGear()
	{
		if (m_Speed < 0)
			return "R";
		if (m_Speed == 0)
			return "N";
		return GetGearNumber().ToString();
	}

	public int GetGearNumber()
	{
		int gear = 1;
		while (gear < GearSpeeds.Length - 1 && m_Speed >= GearSpeeds[gear])
			gear++;
		return gear;
	}

	public Quaternion GetTireRotation()
	{
		return transform.rotation * Quaternion.Euler(0, m_Steer, 0);
	}

	public float GetSpinRotation()
	{
		return m_Spin;
	}
}
