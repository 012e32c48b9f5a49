/*
 * Loads the Level1 scene when this object's collider is clicked.
 */
using UnityEngine;

public class Zaisti : MonoBehaviour {
	void OnMouseDown()
	{
	Application.LoadLevel("Level1");
	}
}
