/*
 * Draws the exit scene: a message in English and Spanish asking the player to wait and click the
 * advertisement, and a large EXIT button that calls `Application.Quit`. The text scales with
 * screen width, and the button is placed a fixed fraction up from the bottom.
 */
using UnityEngine;

public class Salir : MonoBehaviour {
	public Font myFont;
	
	
	void OnGUI() {
	
		GUIStyle myText = new GUIStyle ();
		myText.font = myFont;
		// The message font is 2% of screen width, for example 25 at 1280 pixels wide.
		myText.fontSize = (int)(0.02f * Screen.width);
		myText.normal.textColor = Color.white;
		myText.alignment = TextAnchor.MiddleCenter;
		GUI.Label (new Rect ((0.5f*Screen.width)-(0.37f*Screen.width), 0.45f*Screen.height, 0.75f*Screen.width, 0.05f*Screen.height),"Please, support the developer,", myText);
		GUI.Label (new Rect ((0.5f*Screen.width)-(0.37f*Screen.width), 0.5f*Screen.height, 0.75f*Screen.width, 0.05f*Screen.height),"wait a seconds and click the advertisement.", myText);
		GUI.Label (new Rect ((0.5f*Screen.width)-(0.37f*Screen.width), 0.55f*Screen.height, 0.75f*Screen.width, 0.05f*Screen.height),"Por favor, apoya al desarrollador,", myText);
		GUI.Label (new Rect ((0.5f*Screen.width)-(0.37f*Screen.width), 0.6f*Screen.height, 0.75f*Screen.width, 0.05f*Screen.height),"espera unos segundos y haz click en la publicidad.", myText);
		
		// The EXIT button reuses the style with a much larger font, 15% of screen width.
		myText.fontSize = (int)(0.15f * Screen.width);
		if(GUI.Button(new Rect((0.5f*Screen.width)-(0.25f*Screen.width), Screen.height-(0.3f*Screen.height), 0.5f * Screen.width, 0.2f * Screen.height),"EXIT",myText)) 
        {
            Debug.Log("salir");
            Application.Quit();
            
        }
		
		
	}
	
}
