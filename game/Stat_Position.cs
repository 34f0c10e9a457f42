/*
 * Caches the race position of each of the four cars and looks up their names on demand. Update
 * runs the four Calculate methods, which call GetPos on each object's SetPositionCsharp component
 * through reflection and store the result. The Get methods return those cached ints. The name
 * getters cache nothing and call GetPlayerName on the same component every time they are read.
 */
using UnityEngine;

[System.Serializable]
public class Stat_Position : MonoBehaviour 
{
	
	public GameObject m_EnemyGreen;
	public GameObject m_EnemyRed;
	public GameObject m_EnemyBlack;
	public GameObject m_Player;
	
	/// <summary>
	/// These hold the values from the latest Update and start at 0 unless set in the Inspector.
	/// </summary>
	public int m_PositionPlayer = 0;
	public int m_PositionRed = 0;
	public int m_PositionGreen = 0;
	public int m_PositionBlack = 0;
	
	// Update is called once per frame
	public void Update () {
		
		CalculatePlayer();
		CalculateRed();
		CalculateGreen();
		CalculateBlack();
		
		
	}
	
	public int GetPositionPlayer()
	{
		return m_PositionPlayer;
	}	
	
	public int GetPositionRed()
	{
		return m_PositionRed;
	}
	
	public int GetPositionGreen()
	{
		return m_PositionGreen;
	}	
	
	public int GetPositionBlack()
	{
		return m_PositionBlack;
	}
	public string GetPlayerName()
	{
		// The component is fetched twice, once for its type and once as the call target, and both
		// fetches return the same component. The cast to string throws if GetPlayerName returns
		// any other type, and passes a null name through.
		return (string)(m_Player.GetComponent("SetPositionCsharp").GetType().InvokeMember("GetPlayerName", System.Reflection.BindingFlags.InvokeMethod, null, m_Player.GetComponent("SetPositionCsharp"), new object[] {}));
		
	}
	
	public string GetRedName()
	{
		return (string)(m_EnemyRed.GetComponent("SetPositionCsharp").GetType().InvokeMember("GetPlayerName", System.Reflection.BindingFlags.InvokeMethod, null, m_EnemyRed.GetComponent("SetPositionCsharp"), new object[] {}));
		
	}
	
	public string GetGreenName()
	{
		return (string)(m_EnemyGreen.GetComponent("SetPositionCsharp").GetType().InvokeMember("GetPlayerName", System.Reflection.BindingFlags.InvokeMethod, null, m_EnemyGreen.GetComponent("SetPositionCsharp"), new object[] {}));
			
	}	
	
	public string GetBlackName()
	{
		return (string)(m_EnemyBlack.GetComponent("SetPositionCsharp").GetType().InvokeMember("GetPlayerName", System.Reflection.BindingFlags.InvokeMethod, null, m_EnemyBlack.GetComponent("SetPositionCsharp"), new object[] {}));
		
	}

	
	public void CalculatePlayer() 
	{
		object player = m_Player.GetComponent("SetPositionCsharp");
		
		int total = 0;
		
		// The (int) cast unboxes the result of GetPos, so that method must return exactly int;
		// adding it to 0 just stores that position.
		total += (int)player.GetType().InvokeMember("GetPos", System.Reflection.BindingFlags.InvokeMethod, null, player, new object[] {});
		
		
		
		m_PositionPlayer = total;

	}
	
	public void CalculateRed() 
	{
		object red = m_EnemyRed.GetComponent("SetPositionCsharp");
		
		int total = 0;
		
		total += (int)red.GetType().InvokeMember("GetPos", System.Reflection.BindingFlags.InvokeMethod, null, red, new object[] {});
		
		
		
		m_PositionRed = total;

	}
	
	public void CalculateGreen() 
	{
		object green = m_EnemyGreen.GetComponent("SetPositionCsharp");
		
		int total = 0;
		
		total += (int)green.GetType().InvokeMember("GetPos", System.Reflection.BindingFlags.InvokeMethod, null, green, new object[] {});
		
		
		
		m_PositionGreen = total;

	}	
	
	public void CalculateBlack() 
	{
		object black = m_EnemyBlack.GetComponent("SetPositionCsharp");
		
		int total = 0;
		
		total += (int)black.GetType().InvokeMember("GetPos", System.Reflection.BindingFlags.InvokeMethod, null, black, new object[] {});
		
		
		
		m_PositionBlack = total;

	}
	
}
