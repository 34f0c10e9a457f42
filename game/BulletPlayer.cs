/// <summary>
/// Gives the bullet a lifetime of 8 seconds and swaps it for a Sparck effect when it hits anything
/// except a collider named BottomCollider.
/// </summary>
[System.Serializable]
public class BulletPlayer : UnityEngine.MonoBehaviour {
	public UnityEngine.Transform Sparck;
	public double Timer;
	public BulletPlayer() {
	}
	public void Start() {
		gameObject.name = "BulletPlayer";
	}
	public void Update() {
		// At 60 frames per second deltaTime is about 0.0167, so the 8-second limit is reached
		// after roughly 480 frames.
		Timer = Timer + UnityEngine.Time.deltaTime;
		if (Timer >= 8)
			UnityEngine.Object.Destroy(gameObject);
	}
	public void OnCollisionEnter(UnityEngine.Collision collision) {
		int index = 0;
		UnityEngine.ContactPoint[] collisionArray = collision.contacts;
		int iter = collisionArray.Length;
		while (index < iter) {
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
