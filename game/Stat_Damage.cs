/*
 * Keeps one damage total per car by adding up figures reported by the damage components on all
 * four car objects. Each frame Update runs the four Calculate methods. Each one looks up the
 * TakeDamage component on the player and the AI_TakeDamage component on the three enemies by name,
 * calls one car's damage getter on all four through reflection, and stores the sum in that car's
 * field. The Get methods only return the stored sums, so readers such as Position_HUD see the
 * values from the latest Update.
 */
using UnityEngine;

[System.Serializable]
public class Stat_Damage : MonoBehaviour
{
	/// <summary>
	/// These are the scene objects whose components are queried; if any is unassigned, every
	/// Calculate call throws.
	/// </summary>
	public GameObject m_EnemyGreen;
	public GameObject m_EnemyRed;
	public GameObject m_EnemyBlack;
	public GameObject m_Player;
	
	/// <summary>
	/// These are cached sums, overwritten every frame; they start at 0 unless set in the Inspector.
	/// </summary>
	public float m_DamagePlayer = 0f;
	public float m_DamageRed = 0f;
	public float m_DamageGreen = 0f;
	public float m_DamageBlack = 0f;
	
	// Update is called once per frame
	public void Update () {
		
		// The four calculations read the same components but write separate fields, so their order
		// does not change the results.
		CalculatePlayer();
		CalculateRed();
		CalculateGreen();
		CalculateBlack();
		
	}
	
	
	
	
	public void CalculatePlayer() 
	{
		// GetComponent by string returns null when the object has no component of that name, and
		// the GetType call below then throws.
		object player = m_Player.GetComponent("TakeDamage");		
		object red = m_EnemyRed.GetComponent("AI_TakeDamage");
		object green = m_EnemyGreen.GetComponent("AI_TakeDamage");		
		object black = m_EnemyBlack.GetComponent("AI_TakeDamage");
		
		float total = 0f;
		
		// Each car's component reports how much it attributes to the player, and the four figures
		// are added; readings of 10, 0, 5 and 2.5 give a total of 17.5. The (float) cast unboxes
		// the result, so the getter must return exactly float or the cast throws.
		total += (float)player.GetType().InvokeMember("GetPlayerDamage", System.Reflection.BindingFlags.InvokeMethod, null, player, new object[] {});
		total += (float)red.GetType().InvokeMember("GetPlayerDamage", System.Reflection.BindingFlags.InvokeMethod, null, red, new object[] {});
		total += (float)green.GetType().InvokeMember("GetPlayerDamage", System.Reflection.BindingFlags.InvokeMethod, null, green, new object[] {});
		total += (float)black.GetType().InvokeMember("GetPlayerDamage", System.Reflection.BindingFlags.InvokeMethod, null, black, new object[] {});
		
		
		m_DamagePlayer = total;
		
	} 
	/// <summary>
	/// Returns the total from the latest Update, not a fresh sum.
	/// </summary>
	public float GetPointsPlayer()
	{
		return m_DamagePlayer;
	}	
	
	public float GetPointsRed()
	{
		return m_DamageRed;
	}
	
	public float GetPointsGreen()
	{
		return m_DamageGreen;
	}	
	
	public float GetPointsBlack()
	{
		return m_DamageBlack;
	}
	
	
	
	
	
	
	/// <summary>
	/// This follows the same pattern as CalculatePlayer but calls GetRedDamage on all four
	/// components.
	/// </summary>
	public void CalculateRed() 
	{
		object player = m_Player.GetComponent("TakeDamage");		
		object red = m_EnemyRed.GetComponent("AI_TakeDamage");
		object green = m_EnemyGreen.GetComponent("AI_TakeDamage");		
		object black = m_EnemyBlack.GetComponent("AI_TakeDamage");
		
		float total = 0f;
		
		total += (float)player.GetType().InvokeMember("GetRedDamage", System.Reflection.BindingFlags.InvokeMethod, null, player, new object[] {});
		total += (float)red.GetType().InvokeMember("GetRedDamage", System.Reflection.BindingFlags.InvokeMethod, null, red, new object[] {});
		total += (float)green.GetType().InvokeMember("GetRedDamage", System.Reflection.BindingFlags.InvokeMethod, null, green, new object[] {});
		total += (float)black.GetType().InvokeMember("GetRedDamage", System.Reflection.BindingFlags.InvokeMethod, null, black, new object[] {});
		
		
		m_DamageRed = total;
		
	}
	
	public void CalculateGreen() 
	{
		object player = m_Player.GetComponent("TakeDamage");		
		object red = m_EnemyRed.GetComponent("AI_TakeDamage");
		object green = m_EnemyGreen.GetComponent("AI_TakeDamage");		
		object black = m_EnemyBlack.GetComponent("AI_TakeDamage");
		
		float total = 0f;
		
		total += (float)player.GetType().InvokeMember("GetGreenDamage", System.Reflection.BindingFlags.InvokeMethod, null, player, new object[] {});
		total += (float)red.GetType().InvokeMember("GetGreenDamage", System.Reflection.BindingFlags.InvokeMethod, null, red, new object[] {});
		total += (float)green.GetType().InvokeMember("GetGreenDamage", System.Reflection.BindingFlags.InvokeMethod, null, green, new object[] {});
		total += (float)black.GetType().InvokeMember("GetGreenDamage", System.Reflection.BindingFlags.InvokeMethod, null, black, new object[] {});
		
		
		m_DamageGreen = total;
		
	}	
	
	public void CalculateBlack() 
	{
		object player = m_Player.GetComponent("TakeDamage");		
		object red = m_EnemyRed.GetComponent("AI_TakeDamage");
		object green = m_EnemyGreen.GetComponent("AI_TakeDamage");		
		object black = m_EnemyBlack.GetComponent("AI_TakeDamage");
		
		float total = 0f;
		
		total += (float)player.GetType().InvokeMember("GetBlackDamage", System.Reflection.BindingFlags.InvokeMethod, null, player, new object[] {});
		total += (float)red.GetType().InvokeMember("GetBlackDamage", System.Reflection.BindingFlags.InvokeMethod, null, red, new object[] {});
		total += (float)green.GetType().InvokeMember("GetBlackDamage", System.Reflection.BindingFlags.InvokeMethod, null, green, new object[] {});
		total += (float)black.GetType().InvokeMember("GetBlackDamage", System.Reflection.BindingFlags.InvokeMethod, null, black, new object[] {});
		
		
		m_DamageBlack = total;
		
	}
	
	
}
