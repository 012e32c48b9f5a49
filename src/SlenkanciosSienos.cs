/*
 * Slides this object along z whenever the player moved along x since the previous frame: forward x
 * moves it +z and backward x moves it -z, at greitis units per second.
 */
using UnityEngine;

public class SlenkanciosSienos : MonoBehaviour {
	public Transform zaidejas; 
	Vector3 buves;
	public float greitis = 0.5f;
	
	void Start () {
		buves = zaidejas.transform.position;
	}
	void Update () {
		Vector3 dabar = zaidejas.transform.position;
		if(dabar.x - buves.x > 0) //+z
	 	{
	 		Vector3 v = transform.position;
	 		v.z += greitis*Time.deltaTime;
			transform.position = v;
	 	}
	 	else if(dabar.x - buves.x < 0) //-z
	 	{
	 		Vector3 v = transform.position;
	 		v.z -= greitis*Time.deltaTime;
			transform.position = v;
	 	}
	 	// Stored every frame, so only the last frame's movement counts, and a player standing
	 	// still leaves the object still.
	 	buves = dabar;
	}
}
