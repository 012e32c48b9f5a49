/*
 * Sends Mirti to every component on a Player-tagged collider that enters this trigger.
 */
using UnityEngine;

public class Mirtis : MonoBehaviour {
	void OnTriggerEnter (Collider kitas) {
		if(kitas.CompareTag("Player"))
		{
			kitas.BroadcastMessage("Mirti" , SendMessageOptions.DontRequireReceiver);
		}
	}
}
