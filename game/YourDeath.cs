/// <summary>
/// Shows a death message on this object's GUIText once the first TakeDamage found in the scene
/// reports a health of zero or less.
/// </summary>
[System.Serializable]
public class YourDeath : UnityEngine.MonoBehaviour {
	private TakeDamage damage;
	public float Seconds;
	public YourDeath()
	{
	    Seconds = 2;
	}
	public void Awake() {
		damage = (TakeDamage)UnityEngine.Object.FindObjectOfType(typeof(TakeDamage));
		if (!damage) {
			UnityEngine.Debug.Log("Laden van TakeDamage is mislukt");
		}
	}
	public void Update() {
		if (!(damage.GetHealth() > 0)) {
			this.guiText.text = "YOUR DEATH!! ";
		}
	}
	public void Main() {
	}
}
