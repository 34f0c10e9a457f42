/// <summary>
/// Waits 3 seconds after Start, spawns the Explosion prefab at the grenade's position and rotation,
/// then removes the grenade.
/// </summary>
[System.Serializable]
public class Grenade : UnityEngine.MonoBehaviour {
	public UnityEngine.Transform Explosion;
	public Grenade() {
	}
	public void Start() {
		StartCoroutine_Auto(Explode());
	}
	public void Update() {
	}
	public System.Collections.IEnumerator Explode() {
		yield return new UnityEngine.WaitForSeconds(3f);
		UnityEngine.Object.Instantiate(Explosion, transform.position, transform.rotation);
		UnityEngine.Object.Destroy(gameObject);
	}
	public void Main() {
	}
}
