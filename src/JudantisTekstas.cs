/*
 * Scrolls this object upward at greitis units per second, with x and z pinned to zero, until y
 * reaches 2, then loads the Meniu scene after a one-second wait.
 */
using UnityEngine;
using System.Collections;

public class JudantisTekstas : MonoBehaviour {
	public float greitis = 0.02f;
	void Update () {
		if(transform.position.y < 2) transform.position = new Vector3(0, transform.position.y+greitis*Time.deltaTime, 0);
		else StartCoroutine(Palaukti());
	}
	IEnumerator Palaukti()
	{
		yield return new WaitForSeconds(1f);
		Application.LoadLevel("Meniu");
	}
}
