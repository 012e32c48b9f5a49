/*
 * Shrinks this object's y and z scale in proportion to the player's remaining x distance, starting
 * from 0.9 at the initial distance.
 */
using UnityEngine;

public class MazintiSiena : MonoBehaviour {
	public Transform zaidejas;
	float atstumas;
	float daliklis;
	
	void Start () {
		atstumas = transform.position.x - zaidejas.transform.position.x;
		// The divisor is set so the scale equals 0.9 at the start: a distance of 9 gives a divisor
		// of 10, and a later distance of 4.5 gives a scale of 0.45.
		daliklis = atstumas / 0.9f;
	}
	void Update () {
		// Scaling stops once the y scale reaches 0.1 or below, and the last scale stays in place.
		if(transform.localScale.y > 0.1){
			atstumas = transform.position.x - zaidejas.transform.position.x;
			Vector3 v = transform.localScale;
			v.y = atstumas / daliklis;
			v.z = atstumas / daliklis;
			transform.localScale = v;
		}
	}
}
