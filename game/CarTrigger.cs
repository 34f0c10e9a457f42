/*
 * Finds a PushedAttack component when awoken and logs a message if none exists; its per-frame and
 * trigger handlers do nothing.
 */
using UnityEngine;
using System;

[Serializable]
public class CarTrigger : MonoBehaviour {

	private PushedAttack pushedAttack;

	void Awake() {
        pushedAttack = (PushedAttack)FindObjectOfType(typeof(PushedAttack));
        if (!pushedAttack)
            Debug.Log("Laden van PushedAttack is mislukt");
	}

	// Update is called once per frame
	void Update () 
    {
		
	}
    void OnTriggerEnter(Collider other)
    {
    }
}
