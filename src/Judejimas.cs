/*
 * Moves the player's CharacterController from the input axes each frame, and a MazintiGreiti
 * message can replace the speed.
 */
using UnityEngine;

public class Judejimas : MonoBehaviour {
	public float greitis = 5;

	void Start () {
		
	}
	void Update () {
		// Vertical input drives x and Horizontal input drives z, and y stays zero, so no gravity
		// is applied here.
		GetComponent<CharacterController>().Move(new Vector3(Input.GetAxis("Vertical"), 0, Input.GetAxis("Horizontal")) * greitis * Time.deltaTime);
	}
	void MazintiGreiti(float g)
	{
		greitis = g;
	}
	/// <summary>
	/// Moves once by the current velocity with x negated and y and z dropped, so a velocity of
	/// (2,1,3) becomes a move of (-2,0,0).
	/// </summary>
	void Rodyti()
	{
		CharacterController cc = GetComponent<CharacterController>();
		Vector3 v = cc.velocity; 
		v.x *= -1;
		v.y = 0;
		v.z = 0;
		cc.Move(v);
	}
}
