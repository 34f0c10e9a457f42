/// <summary>
/// Applies an explosion's effect to whichever car enters its trigger. Start caches the three enemy
/// cars and the player objects by scene name, so those objects must exist when Start runs and
/// before any trigger event. OnTriggerEnter compares the entering collider with each cached
/// collider in turn, and the first match wins. Enemy_Black takes 10 damage and earns nothing, while
/// any other car takes 10 damage and Enemy_Black's AI_TakeDamage is credited 25 points under
/// "Black".
/// </summary>
[System.Serializable]
public class Explosion_Black : UnityEngine.MonoBehaviour {
	private UnityEngine.GameObject m_Player_Car;
	private UnityEngine.GameObject m_Player_Collider;
	private UnityEngine.GameObject m_Red_Car;
	private UnityEngine.GameObject m_Green_Car;
	private UnityEngine.GameObject m_Black_Car;
	public Explosion_Black() {
	}
	public void Start() {
		gameObject.name = "Explosion_Black";
		m_Red_Car = UnityEngine.GameObject.Find("Enemy_Red");
		m_Green_Car = UnityEngine.GameObject.Find("Enemy_Green");
		m_Black_Car = UnityEngine.GameObject.Find("Enemy_Black");
		m_Player_Car = UnityEngine.GameObject.Find("DodgePlayer");
		// DodgeCar holds the collider that is tested, while DodgePlayer holds the TakeDamage
		// component that receives the player's damage.
		m_Player_Collider = UnityEngine.GameObject.Find("DodgeCar");
	}
	public void OnTriggerEnter(UnityEngine.Collider collision) {
		// Components are fetched by name string and called through late-bound Invoke, so SetDamage
		// and AddPoints are resolved by method name at run time.
		object enemy_Black = m_Black_Car.GetComponent("AI_TakeDamage");
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(collision, m_Black_Car.collider))
			UnityScript.Lang.UnityRuntimeServices.Invoke(enemy_Black, "SetDamage", new System.Object[1] { 10 }, typeof(UnityEngine.MonoBehaviour));
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(collision, m_Green_Car.collider)) {
			UnityScript.Lang.UnityRuntimeServices.Invoke(enemy_Black, "AddPoints", new System.Object[2] { "Black", 25 }, typeof(UnityEngine.MonoBehaviour));
			object damage = m_Green_Car.GetComponent("AI_TakeDamage");
			UnityScript.Lang.UnityRuntimeServices.Invoke(damage, "SetDamage", new System.Object[1] { 10 }, typeof(UnityEngine.MonoBehaviour));
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(collision, m_Red_Car.collider)) {
			UnityScript.Lang.UnityRuntimeServices.Invoke(enemy_Black, "AddPoints", new System.Object[2] { "Black", 25 }, typeof(UnityEngine.MonoBehaviour));
			object damage = m_Red_Car.GetComponent("AI_TakeDamage");
			UnityScript.Lang.UnityRuntimeServices.Invoke(damage, "SetDamage", new System.Object[1] { 10 }, typeof(UnityEngine.MonoBehaviour));
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(collision, m_Player_Collider.collider)) {
			UnityScript.Lang.UnityRuntimeServices.Invoke(enemy_Black, "AddPoints", new System.Object[2] { "Black", 25 }, typeof(UnityEngine.MonoBehaviour));
			object damagePlayer = m_Player_Car.GetComponent("TakeDamage");
			UnityScript.Lang.UnityRuntimeServices.Invoke(damagePlayer, "SetDamage", new System.Object[1] { 10 }, typeof(UnityEngine.MonoBehaviour));
		}
	}
	public void Main() {
	}
}
