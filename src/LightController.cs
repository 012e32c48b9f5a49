/*
 * Mouse presses broadcast Pakeisti to every component under Sviesos, with left sending 0 and right
 * sending 1, and receivers such as Balti and Juodi use that value to pick their state.
 */
using UnityEngine;

public class LightController : MonoBehaviour {
	public GameObject Sviesos;
	void Start () {
		
	}
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			// DontRequireReceiver lets objects without a Pakeisti method ignore the message
			// without an error.
			Sviesos.BroadcastMessage("Pakeisti" , 0, SendMessageOptions.DontRequireReceiver);
		}
		else if(Input.GetMouseButtonDown(1)){
			Sviesos.BroadcastMessage("Pakeisti" , 1, SendMessageOptions.DontRequireReceiver);
		}
}
}
