/*
 * Slides this object along +x at greitis units per second until its x reaches galutinis, then
 * leaves it there.
 */
using UnityEngine;

public class MeniuAnimacija : MonoBehaviour {

	public float greitis = 0.1f;
	public float galutinis = -0.58f;
	void Update () {
		if(transform.position.x < galutinis)
		{
			Vector3 v = transform.position;
			v.x += greitis*Time.deltaTime;
			transform.position = v;
		}
	}
}
