/*
 * Makes this object solid and visible only when the broadcast value is 0, and hides it and
 * disables its collider for any other value.
 */
using UnityEngine;

public class Balti : MonoBehaviour {
	void Pakeisti(int sk){
	if(sk == 0){
			collider.enabled = true;
			renderer.enabled = true;
		} else {
			collider.enabled = false;
			renderer.enabled = false;
		}
	}
}
