/*
 * Shows the last-level panel over a frozen game; its button restores time and returns to scene 0.
 */
using UnityEngine;

public class FinalNivel2 : MonoBehaviour {


	private GUISkin newSkin;
	
	void OnGUI()
	{
		GUI.skin = this.newSkin;
		// Runs on every GUI pass, so time stays frozen until the button removes this component.
		Time.timeScale = 0.0f;
		FinalLevel();
	}
	
	public void FinalLevel()
	{
		GUI.skin = newSkin;
		GUIStyle style = new GUIStyle();
		style.fontSize = (int) (0.03f * Screen.width);
		style.normal.textColor = Color.white;
		style.alignment=TextAnchor.MiddleCenter;
		
		// Central half of the screen: quarter-width and quarter-height offsets, half-size box.
		GUI.BeginGroup (new Rect((Screen.width/2 - Screen.width/4), Screen.height/2 - Screen.height/4, (Screen.width/2), (Screen.height/2)));
		
		GUI.Box(new Rect(0f, 0f, Screen.width/2, Screen.height/2), "");
		
		
		GUI.Label (new Rect(((Screen.width)/12), ((Screen.height)/12), (Screen.width)/3, ((Screen.height)/12)), "MORE LEVELS SOON", style);
		
		
		if (GUI.Button (new Rect ((Screen.width)/12, (3f*(Screen.height)/12f), (Screen.width)/3, (Screen.height)/12), "THANKS FOR PLAY"))
		{

			Time.timeScale = 1;
			PropiedadesNivel.inPause=false;
			// Scene index 0 is loaded, and GameStatus's level and lives are left untouched here.
			Application.LoadLevel(0);
			Destroy(this); // so no later OnGUI pass stops time again
			Debug.Log("A MENU"); 
		}
		
		
		
		GUI.EndGroup();
		
		
	}
}
