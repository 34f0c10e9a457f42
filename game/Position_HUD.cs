using UnityEngine;



[System.Serializable]
public class Position_HUD : MonoBehaviour {

	public GameObject m_StatsPoints;
	
	public TextMesh m_Text;


	// Update is called once per frame
	public void Update () {
		
		object statDamage = m_StatsPoints.GetComponent("Stat_Damage");
		// The getter's float comes back boxed. A missing Stat_Damage component leaves statDamage null
		// and this line throws.
		object waarde = statDamage.GetType().InvokeMember("GetPointsPlayer", System.Reflection.BindingFlags.InvokeMethod, null, statDamage, new object[] {});
		
		m_Text.text = "Points:";
		m_Text.text += waarde.ToString();
		

	}
}
