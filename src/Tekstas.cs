/*
 * After the player enters the trigger, every fifth frame fades tekstas out and sekantis in by 0.05
 * alpha, and destroys this object once tekstas is fully transparent.
 */
using UnityEngine;

public class Tekstas : MonoBehaviour {
	
	public TextMesh tekstas;
	public TextMesh sekantis;
	bool gesinti;
	int kadrai;
	bool kadrai5;
	float greitis = 0.05f;
	
	void Update () {
		kadrai++;
		// The frame counter wraps at 5, so the fade rate depends on frame rate: 20 steps take 100
		// frames.
		if(kadrai == 5) {kadrai5 = true; kadrai = 0;
		}else kadrai5 = false;
		
		if(gesinti && kadrai5){
		Color v = tekstas.color;
		v.a -= greitis;
		tekstas.color = v;
		// Destroy takes effect at the end of the frame, so the final sekantis increment below
		// still applies.
		if(v.a <= 0) Destroy(gameObject);
		
		v = sekantis.color;
		v.a += greitis;
		sekantis.color = v;
		}
	}
	void OnTriggerEnter(Collider other) 
	{
		if(other.CompareTag("Player"))
		{
			gesinti = true;
		}
	}
}
