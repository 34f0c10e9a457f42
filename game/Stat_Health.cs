/*
 * Copies each car's current health into four fields once per frame. Each Calculate method looks up
 * one component by name, TakeDamage on the player and AI_TakeDamage on the enemies, and calls its
 * GetHealth method through reflection. The Get methods return the value cached by the latest
 * Update.
 */
using UnityEngine;

[System.Serializable]
public class Stat_Health : MonoBehaviour {

	public GameObject m_EnemyGreen;
	public GameObject m_EnemyRed;
	public GameObject m_EnemyBlack;
	public GameObject m_Player;
	
	public float m_HealthPlayer = 0f;
	public float m_HealthRed = 0f;
	public float m_HealthGreen = 0f;
	public float m_HealthBlack = 0f;

	// Update is called once per frame
	public void Update () {
		
		CalculatePlayer();
		CalculateRed();
		CalculateGreen();
		CalculateBlack();
	}
	
	public float GetHealthPlayer()
	{
		return m_HealthPlayer;
	}	
	
	public float GetHealthRed()
	{
		return m_HealthRed;
	}
	
	public float GetHealthGreen()
	{
		return m_HealthGreen;
	}	
	
	public float GetHealthBlack()
	{
		return m_HealthBlack;
	}
	
	
	public void CalculatePlayer() 
	{
		object player = m_Player.GetComponent("TakeDamage");
		
		// total starts at 0 and gets a single value, so the stored health equals whatever
		// GetHealth returned; that value must be a boxed float for the cast to succeed.
		float total = 0f;
		
		total += (float)player.GetType().InvokeMember("GetHealth", System.Reflection.BindingFlags.InvokeMethod, null, player, new object[] {});
		
		
		
		m_HealthPlayer = total;

	}
	
	public void CalculateRed() 
	{
		// Enemy cars are read through AI_TakeDamage, not TakeDamage; a missing component leaves
		// red null and the next call throws.
		object red = m_EnemyRed.GetComponent("AI_TakeDamage");
		
		float total = 0f;
		
		total += (float)red.GetType().InvokeMember("GetHealth", System.Reflection.BindingFlags.InvokeMethod, null, red, new object[] {});
		
		
		
		m_HealthRed = total;

	}
	
	public void CalculateGreen() 
	{
		object green = m_EnemyGreen.GetComponent("AI_TakeDamage");
		
		float total = 0f;
		
		total += (float)green.GetType().InvokeMember("GetHealth", System.Reflection.BindingFlags.InvokeMethod, null, green, new object[] {});
		
		
		
		m_HealthGreen = total;

	}	
	
	public void CalculateBlack() 
	{
		object black = m_EnemyBlack.GetComponent("AI_TakeDamage");
		
		float total = 0f;
		
		total += (float)black.GetType().InvokeMember("GetHealth", System.Reflection.BindingFlags.InvokeMethod, null, black, new object[] {});
		
		
		
		m_HealthBlack = total;

	}
	
}
