/*
 * Swaps this renderer's material: value 0 selects balta, value 1 selects juoda, and any other
 * value leaves the material unchanged.
 */
using UnityEngine;

public class EndlessFall : MonoBehaviour
{
	public Material balta;
	public Material juoda;
	
	private void Pakeisti(int sk)
	{
		if (sk == 0) renderer.material = balta;
		else if (sk == 1) renderer.material = juoda;
	}
}
