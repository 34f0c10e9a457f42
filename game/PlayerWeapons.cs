/*
 * Treats each child of this object as a weapon, keeping only the selected one active; holding
 * Fire1 broadcasts Fire to this object and its children.
 */
using UnityEngine;

[System.Serializable]
public class PlayerWeapons : MonoBehaviour {

    public void Start() {
        SelectWeapon(0);
    }

    public void Update() {	
		
		if (Input.GetButton("Fire1")) {
			BroadcastMessage("Fire");
		}
		
		if (Input.GetKeyDown("1")) {
			SelectWeapon(0);
		}
		else if (Input.GetKeyDown("2")) {
			SelectWeapon(1);
		}
    }

    public void SelectWeapon(int index) {
		
        // An index with no matching child deactivates every child.
        for (int i = 0; i < transform.childCount; i = i + 1) {
            if (i == index)
            transform.GetChild(i).gameObject.SetActiveRecursively(true);
            else
            transform.GetChild(i).gameObject.SetActiveRecursively(false);
        }
    }
}
