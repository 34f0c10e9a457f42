using UnityEngine;

[System.Serializable]
public class BulletGreen : MonoBehaviour
{
	public Transform Sparck;	// Sparck voor visueel effect bij db
	
    public double Timer = 0;

	public void Start()
	{
		gameObject.name = "BulletGreen";
	}

	public void Update()
	{
		// This is scaled frame time, so the bullet lives 8 seconds of game time.
		Timer += Time.deltaTime;
		if (Timer >= 8)
		{
			Destroy (gameObject);
        }
	}

	public void OnCollisionEnter(Collision collision) 
	{
		// Destroy is deferred to the end of the frame, so each contact not on BottomCollider
		// spawns its own spark.
		foreach (ContactPoint contact in collision.contacts) 
		{
			// Als er niet wordt geraakt met de onderkant van de auto
			if (contact.otherCollider.name != "BottomCollider")
			{
				Object Sparcktjes;
				Sparcktjes = Instantiate(Sparck, transform.position, transform.rotation);
				Destroy(gameObject);
			}
		}
	}
}
