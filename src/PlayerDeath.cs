/*
 * After a Mirti message, fades in a black full-screen overlay over about 1.5 seconds and reloads
 * the current scene. Escape returns to Meniu, and mouse buttons switch the camera background
 * color.
 */
using UnityEngine;

public class PlayerDeath : MonoBehaviour {
	
	float alphaFadeValue;
	public Texture blackTexture;
	bool mirti;
	
	public Color balta;
	public Color juoda;
	
	void OnGUI () {
		
		if(mirti){
		// Alpha only grows on Repaint events, since OnGUI can run several times per frame, so 1.5
		// seconds of repaints raise it to 1.
		if(Event.current.type == EventType.Repaint)
			alphaFadeValue += Time.deltaTime/1.5f;
		alphaFadeValue = Mathf.Clamp01(alphaFadeValue);
		GUI.color = new Color(0, 0, 0, alphaFadeValue);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), blackTexture);

		// The reload happens at alpha 0.8, about 1.2 seconds in, before the fade completes.
		if(alphaFadeValue > 0.8){
			Application.LoadLevel (Application.loadedLevel);
		}
		
		}
	}
	void Mirti()
	{
		mirti = true;
	}
	void Update () {
	if(Input.GetKeyDown(KeyCode.Escape)) Application.LoadLevel("Meniu");
	
	// Left and right clicks match the 0 and 1 values that LightController broadcasts for the same
	// buttons.
	if(Input.GetMouseButtonDown(0))
		{
			camera.backgroundColor = balta;
		}
		else if(Input.GetMouseButtonDown(1))
		{
			camera.backgroundColor = juoda;
		}
	}
}
