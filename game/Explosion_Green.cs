/// <summary>
/// Damages cars that enter this explosion's trigger and scores the hits for Enemy_Green. Start
/// looks up Enemy_Red, Enemy_Green, Enemy_Black, DodgePlayer and DodgeCar by name. OnTriggerEnter
/// then reads the collider of each object it tests, so those objects must be present. A collider
/// matching Enemy_Green gives that car 10 damage only. A match with Enemy_Red, Enemy_Black or the
/// DodgeCar collider gives the struck car 10 damage and adds 25 points to Enemy_Green's
/// AI_TakeDamage under "Green".
/// </summary>
[System.Serializable]
public class Explosion_Green : UnityEngine.MonoBehaviour {
	private UnityEngine.GameObject m_Player_Car;
	private UnityEngine.GameObject m_Player_Collider;
	private UnityEngine.GameObject m_Red_Car;
	private UnityEngine.GameObject m_Green_Car;
	private UnityEngine.GameObject m_Black_Car;
	public Explosion_Green() {
	}
	public void Start() {
		gameObject.name = "Explosion_Green";
		m_Red_Car = UnityEngine.GameObject.Find("Enemy_Red");
		m_Green_Car = UnityEngine.GameObject.Find("Enemy_Green");
		m_Black_Car = UnityEngine.GameObject.Find("Enemy_Black");
		m_Player_Car = UnityEngine.GameObject.Find("DodgePlayer");
		m_Player_Collider = UnityEngine.GameObject.Find("DodgeCar");
	}
	public void OnTriggerEnter(UnityEngine.Collider collision) {
		// The scoring component is fetched before the checks, so it is looked up even when the
		// entering collider matches none of the cars and nothing else happens.
		object enemy_Green = m_Green_Car.GetComponent("AI_TakeDamage");
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(collision, m_Green_Car.collider))
			UnityScript.Lang.UnityRuntimeServices.Invoke(enemy_Green, "SetDamage", new System.Object[1] { 10 }, typeof(UnityEngine.MonoBehaviour));
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(collision, m_Red_Car.collider)) {
			UnityScript.Lang.UnityRuntimeServices.Invoke(enemy_Green, "AddPoints", new System.Object[2] { "Green", 25 }, typeof(UnityEngine.MonoBehaviour));
			object damage = m_Red_Car.GetComponent("AI_TakeDamage");
			UnityScript.Lang.UnityRuntimeServices.Invoke(damage, "SetDamage", new System.Object[1] { 10 }, typeof(UnityEngine.MonoBehaviour));
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(collision, m_Black_Car.collider)) {
			UnityScript.Lang.UnityRuntimeServices.Invoke(enemy_Green, "AddPoints", new System.Object[2] { "Green", 25 }, typeof(UnityEngine.MonoBehaviour));
			object damage = m_Black_Car.GetComponent("AI_TakeDamage");
			UnityScript.Lang.UnityRuntimeServices.Invoke(damage, "SetDamage", new System.Object[1] { 10 }, typeof(UnityEngine.MonoBehaviour));
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(collision, m_Player_Collider.collider)) {
			UnityScript.Lang.UnityRuntimeServices.Invoke(enemy_Green, "AddPoints", new System.Object[2] { "Green", 25 }, typeof(UnityEngine.MonoBehaviour));
			// Player damage goes to the TakeDamage component on DodgePlayer, not to the
			// AI_TakeDamage used for enemies.
			object damagePlayer = m_Player_Car.GetComponent("TakeDamage");
			UnityScript.Lang.UnityRuntimeServices.Invoke(damagePlayer, "SetDamage", new System.Object[1] { 10 }, typeof(UnityEngine.MonoBehaviour));
		}
	}
	public void Main() {
	}
}
