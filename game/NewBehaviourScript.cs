/*
 * Rebuilds this object's GUIText every frame from the first GunLookAt, AI_TakeDamage and
 * TakeDamage objects found once in Awake.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript : MonoBehaviour {

	GunLookAt gunLook;
	AI_TakeDamage aiDamage;
	TakeDamage damage;
	// Use this for initialization
	public void Awake()
	{
		// A failed lookup is only logged; Awake carries on and the field stays null.
		gunLook = GameObject.FindObjectOfType (typeof(GunLookAt)) as GunLookAt;
		if (!gunLook)
			Debug.Log ("Laden van GunLookAt is mislukt");

		aiDamage = GameObject.FindObjectOfType (typeof(AI_TakeDamage)) as AI_TakeDamage;
		if (!aiDamage)
			Debug.Log ("Laden van AI_TakeDamage is mislukt");
		
		damage = GameObject.FindObjectOfType (typeof(TakeDamage)) as TakeDamage;
		if (!damage)
			Debug.Log ("Laden van TakeDamage is mislukt");

	}
	
	// Update is called once per frame
	public void Update () {
		
		
		// Plain assignment clears last frame's text before the two appended lines.
		guiText.text = gunLook.GetText();
		guiText.text += "\nhealth other: " + aiDamage.GetHealth();
		guiText.text += "\nhealth me: " + damage.GetHealth();
		
	}
}
