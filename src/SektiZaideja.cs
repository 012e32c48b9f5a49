/*
 * Keeps this object 8 units behind the player on x, with y and z fixed at zero.
 */
using UnityEngine;

public class SektiZaideja : MonoBehaviour {
	public Transform zaidejas;

	void Update () {
		if(zaidejas.transform.position.x - 8 != transform.position.x)
		{
			Vector3 v = zaidejas.transform.position;
			v.x-=8;
			v.y=0;
			v.z=0;
			transform.position=v;
		}
	}
}
