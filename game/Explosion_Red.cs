/// <summary>
/// Resolves hits from a red explosion's trigger. Start stores the named enemy and player objects,
/// and OnTriggerEnter then tests Enemy_Red, Enemy_Green, Enemy_Black and the DodgeCar collider in
/// that order. Enemy_Red itself takes 10 damage and scores nothing. Every other matched car takes
/// 10 damage, and Enemy_Red's AI_TakeDamage gains 25 points under "Red".
/// </summary>
[System.Serializable]
public class Explosion_Red : UnityEngine.MonoBehaviour {
	private UnityEngine.GameObject m_Player_Car;
	private UnityEngine.GameObject m_Player_Collider;
	private UnityEngine.GameObject m_Red_Car;
	private UnityEngine.GameObject m_Green_Car;
	private UnityEngine.GameObject m_Black_Car;
	/// <summary>
	/// Becomes true when the DodgeCar collider enters the trigger, and no code in this class sets
	/// it back to false.
	/// </summary>
	public bool Collide;
	public Explosion_Red()
	{
	    Collide = false;
	}
	public void Start() {
		gameObject.name = "Explosion_Red";
		m_Red_Car = UnityEngine.GameObject.Find("Enemy_Red");
		m_Green_Car = UnityEngine.GameObject.Find("Enemy_Green");
		m_Black_Car = UnityEngine.GameObject.Find("Enemy_Black");
		m_Player_Car = UnityEngine.GameObject.Find("DodgePlayer");
		m_Player_Collider = UnityEngine.GameObject.Find("DodgeCar");
	}
	public void OnTriggerEnter(UnityEngine.Collider collision) {
		object enemyRed = m_Red_Car.GetComponent("AI_TakeDamage");
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(collision, m_Red_Car.collider))
			UnityScript.Lang.UnityRuntimeServices.Invoke(enemyRed, "SetDamage", new System.Object[1] { 10 }, typeof(UnityEngine.MonoBehaviour));
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(collision, m_Green_Car.collider)) {
			UnityScript.Lang.UnityRuntimeServices.Invoke(enemyRed, "AddPoints", new System.Object[2] { "Red", 25 }, typeof(UnityEngine.MonoBehaviour));
			object damage = m_Green_Car.GetComponent("AI_TakeDamage");
			UnityScript.Lang.UnityRuntimeServices.Invoke(damage, "SetDamage", new System.Object[1] { 10 }, typeof(UnityEngine.MonoBehaviour));
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(collision, m_Black_Car.collider)) {
			UnityScript.Lang.UnityRuntimeServices.Invoke(enemyRed, "AddPoints", new System.Object[2] { "Red", 25 }, typeof(UnityEngine.MonoBehaviour));
			object damage = m_Black_Car.GetComponent("AI_TakeDamage");
			UnityScript.Lang.UnityRuntimeServices.Invoke(damage, "SetDamage", new System.Object[1] { 10 }, typeof(UnityEngine.MonoBehaviour));
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(collision, m_Player_Collider.collider)) {
			// Only the player branch touches Collide, so hits on enemies leave it unchanged.
			Collide = true;
			UnityScript.Lang.UnityRuntimeServices.Invoke(enemyRed, "AddPoints", new System.Object[2] { "Red", 25 }, typeof(UnityEngine.MonoBehaviour));
			// The player's health component is TakeDamage on DodgePlayer, whereas the collider
			// compared above belongs to DodgeCar.
			object damagePlayer = m_Player_Car.GetComponent("TakeDamage");
			UnityScript.Lang.UnityRuntimeServices.Invoke(damagePlayer, "SetDamage", new System.Object[1] { 10 }, typeof(UnityEngine.MonoBehaviour));
		}
	}
	public void Main() {
	}
}
