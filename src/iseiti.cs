/*
 * Quits the application when this object's collider is clicked.
 */
using UnityEngine;

public class iseiti : MonoBehaviour {
	void OnMouseDown()
	{
		Application.Quit();
	}
}
