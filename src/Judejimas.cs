using UnityEngine;

public class Judejimas : MonoBehaviour {

	void Start () {
		
	}
	void Update () {
		
	}
	/// <summary>
	/// Keeps only the controller's x velocity, reversed, and passes it to Move as a displacement.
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
