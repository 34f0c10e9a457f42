/// <summary>
/// Handles the trigger of the player's explosion. After Start has found the five named scene
/// objects, OnTriggerEnter matches the entering collider against DodgeCar first, then Enemy_Green,
/// Enemy_Black and Enemy_Red. Hitting DodgeCar calls SetDamage(10) on the player's own TakeDamage
/// and awards no points. Hitting an enemy calls SetDamage(10) on that enemy's AI_TakeDamage and
/// AddPoints("Red", 25) on the player's TakeDamage.
/// </summary>
[System.Serializable]
public class Explosion_Player : UnityEngine.MonoBehaviour {
	private UnityEngine.GameObject m_Player_Car;
	private UnityEngine.GameObject m_Player_Collider;
	private UnityEngine.GameObject m_Red_Car;
	private UnityEngine.GameObject m_Green_Car;
	private UnityEngine.GameObject m_Black_Car;
	public Explosion_Player() {
	}
	public void Start() {
		gameObject.name = "Explosion_Player";
		m_Red_Car = UnityEngine.GameObject.Find("Enemy_Red");
		m_Green_Car = UnityEngine.GameObject.Find("Enemy_Green");
		m_Black_Car = UnityEngine.GameObject.Find("Enemy_Black");
		m_Player_Car = UnityEngine.GameObject.Find("DodgePlayer");
		m_Player_Collider = UnityEngine.GameObject.Find("DodgeCar");
	}
	public void OnTriggerEnter(UnityEngine.Collider collision) {
		// TakeDamage on DodgePlayer is both the target for self-damage and the receiver of the
		// points, and it is looked up once per trigger event.
		object playerCar = m_Player_Car.GetComponent("TakeDamage");
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(collision, m_Player_Collider.collider))
			UnityScript.Lang.UnityRuntimeServices.Invoke(playerCar, "SetDamage", new System.Object[1] { 10 }, typeof(UnityEngine.MonoBehaviour));
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(collision, m_Green_Car.collider)) {
			UnityScript.Lang.UnityRuntimeServices.Invoke(playerCar, "AddPoints", new System.Object[2] { "Red", 25 }, typeof(UnityEngine.MonoBehaviour));
			object damage = m_Green_Car.GetComponent("AI_TakeDamage");
			UnityScript.Lang.UnityRuntimeServices.Invoke(damage, "SetDamage", new System.Object[1] { 10 }, typeof(UnityEngine.MonoBehaviour));
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(collision, m_Black_Car.collider)) {
			UnityScript.Lang.UnityRuntimeServices.Invoke(playerCar, "AddPoints", new System.Object[2] { "Red", 25 }, typeof(UnityEngine.MonoBehaviour));
			object damage = m_Black_Car.GetComponent("AI_TakeDamage");
			UnityScript.Lang.UnityRuntimeServices.Invoke(damage, "SetDamage", new System.Object[1] { 10 }, typeof(UnityEngine.MonoBehaviour));
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(collision, m_Red_Car.collider)) {
			// Each branch ends the chain, so a collider that matches one object is never tested
			// against the later ones.
			UnityScript.Lang.UnityRuntimeServices.Invoke(playerCar, "AddPoints", new System.Object[2] { "Red", 25 }, typeof(UnityEngine.MonoBehaviour));
			object damage = m_Red_Car.GetComponent("AI_TakeDamage");
			UnityScript.Lang.UnityRuntimeServices.Invoke(damage, "SetDamage", new System.Object[1] { 10 }, typeof(UnityEngine.MonoBehaviour));
		}
	}
	public void Main() {
	}
}
