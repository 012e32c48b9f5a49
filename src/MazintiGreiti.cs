/*
 * When a Player-tagged collider enters, this zone sends its greitis as the player's new speed.
 */
using UnityEngine;

public class MazintiGreiti : MonoBehaviour {
	public float greitis;
	void OnTriggerEnter (Collider kitas) {
		if(kitas.CompareTag ("Player")) kitas.SendMessage("MazintiGreiti", greitis, SendMessageOptions.DontRequireReceiver);//jeigu nera Player nieko neidares
	}
}
