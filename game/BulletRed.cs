/// <summary>
/// Gives the red bullet the same handling: it expires 8 seconds after it appears, and when a
/// contact touches any collider not named BottomCollider it spawns Sparck at its own position and
/// rotation.
/// </summary>
[System.Serializable]
public class BulletRed : UnityEngine.MonoBehaviour {
	public UnityEngine.Transform Sparck;
	public double Timer;
	public BulletRed() {
	}
	public void Start() {
		gameObject.name = "BulletRed";
	}
	public void Update() {
		Timer = Timer + UnityEngine.Time.deltaTime;
		if (Timer >= 8)
			UnityEngine.Object.Destroy(gameObject);
	}
	public void OnCollisionEnter(UnityEngine.Collision collision) {
		int index = 0;
		UnityEngine.ContactPoint[] collisionArray = collision.contacts;
		int iter = collisionArray.Length;
		while (index < iter) {
			// The name test is made per contact, so a collision whose contacts all touch
			// BottomCollider leaves the bullet alive.
			if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetProperty(collisionArray[index].otherCollider, "name"), "BottomCollider")) {
				UnityEngine.Object.Instantiate(Sparck, transform.position, transform.rotation);
				UnityEngine.Object.Destroy(gameObject);
			}
			index = index + 1;
		}
	}
	public void Main() {
	}
}
