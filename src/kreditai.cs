/*
 * Each click on this object toggles the visibility of both the kvad and tekstas renderers
 * together.
 */
using UnityEngine;

public class kreditai : MonoBehaviour {
	public GameObject kvad;
	public GameObject tekstas;
	
	void OnMouseDown()
	{
		kvad.renderer.enabled = !kvad.renderer.enabled;
		tekstas.renderer.enabled = !tekstas.renderer.enabled;
	}
}
