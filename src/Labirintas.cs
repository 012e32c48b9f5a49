/*
 * Checks the player's position every three seconds, and once it is unchanged between two checks
 * the object starts sinking and is destroyed below y = -18. A player touching it is pushed 12
 * units along z.
 */
using UnityEngine;
using System.Collections;

public class Labirintas : MonoBehaviour {
	public Transform zaidejas;
	Vector3 koord;
	bool naikinti;
	float greitis = 3;
	
	void Start () {
		StartCoroutine( Palaukti());
	}
	void Update () {
		if(naikinti){
			Vector3 v = transform.position;
			v.y-=greitis*Time.deltaTime;
			transform.position = v;
			if(v.y < -18)Destroy(gameObject);
		}
	}
	IEnumerator Palaukti()
	{
		// The first check compares against the default zero vector, so it only matches a player
		// standing at the origin.
		if(koord == zaidejas.transform.position) naikinti = true;
		else
		{
			koord = zaidejas.transform.position;
			yield return new WaitForSeconds(3f);
			// Each check starts a fresh coroutine instead of looping, and checking stops once
			// sinking begins.
			StartCoroutine(Palaukti());
		}
	}
	void OnTriggerEnter (Collider kitas) {
		if(kitas.CompareTag("Player"))
		{
			Vector3 koordinates = kitas.transform.position;
			koordinates.z += 12;
			kitas.transform.position = koordinates;
		}
	}
}
