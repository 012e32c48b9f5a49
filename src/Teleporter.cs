/*
 * Loads the scene named by levelis when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class Teleporter : MonoBehaviour {
	public string levelis = "level1";
	void OnTriggerEnter(Collider kitas)
	{
		if(kitas.CompareTag("Player"))
		{
			Application.LoadLevel(levelis);
		}
	}
}
