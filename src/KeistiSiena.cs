/*
 * Sets this renderer's main texture to the teksturos entry indexed by the broadcast value.
 */
using UnityEngine;

public class KeistiSiena : MonoBehaviour {
	public Texture2D[] teksturos;

	void Pakeisti (int sk)
	{
		renderer.material.mainTexture = teksturos[sk];
	}
}
