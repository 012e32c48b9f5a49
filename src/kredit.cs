/*
 * Fills the assigned text mesh with a fixed credits string when the object starts.
 */
using UnityEngine;

public class kredit : MonoBehaviour {
	public TextMesh tekstas;
	void Start () {
	tekstas.text= 
	"Credits:\nProgramming: Jonas Petraitis @jpetraitis\nMusic: Tomas Rimas - www.music.example";
	}
}
