/*
 * Sets the assigned light's color to the spalvos entry indexed by the broadcast value.
 */
using UnityEngine;

public class KeistiSviesa : MonoBehaviour {
	public Color[] spalvos;
	public Light sviesa;
	
	void Pakeisti (int sk)
	{
		sviesa.color = spalvos[sk];
	}
}
