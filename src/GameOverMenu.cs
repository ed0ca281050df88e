/*
 * Game over screen that reloads the level it appeared on or returns to the main menu. Awake
 * captures GameStatus's current level and refills lives to 5 before any button is drawn.
 * menuStatus 0 draws the title, both buttons and two text labels; a restart click switches it to
 * 1, which redraws the same text without buttons plus a Loading label. The main menu button loads
 * scene 0 and leaves menuStatus at 0.
 */
using UnityEngine;

public class GameOverMenu : MonoBehaviour {
	public Font myFont;
	public int menuStatus; //0 = unclicked /// 1 = restart
	public int nivel;

	void Awake()
	{
		// Taken once here, so a restart reloads this level even if nivelActual changes afterwards.
		nivel = GameStatus.gameStatus.nivelActual;
		GameStatus.gameStatus.vidas = 5;
	}
	void OnGUI(){
		if (menuStatus == 0) 
		{
			GUIStyle style = new GUIStyle();
			style.font = myFont;
			// Sizes scale with screen width, e.g. 800 pixels wide gives an 80-point title and
			// 32-point buttons.
			style.fontSize = (int) (0.1f * Screen.width);
			style.normal.textColor = Color.white;
			style.alignment=TextAnchor.MiddleCenter;
			
			GUI.Label(new Rect(0.5f*Screen.width - 0.25f* Screen.width, (0.07f*Screen.height), 
			                   0.5f*Screen.width, (0.2f*Screen.height)), "GAME OVER", style);
			
			
			style.fontSize = (int) (0.04f*Screen.width);
			style.normal.textColor = Color.white;
			
			//RESTART LEVEL BUTTON
			if (GUI.Button(new Rect((0.5f*Screen.width - 0.1f* Screen.width), (0.3f*Screen.height), 
			                        (0.2f*Screen.width), (0.1f*Screen.height)), "RESTART LEVEL", style)) 
			{
				menuStatus = 1;
				Application.LoadLevel(nivel);

				Debug.Log("RESTART LEVEL");
			}

			if (GUI.Button(new Rect((0.5f*Screen.width - 0.1f* Screen.width), (0.45f*Screen.height), 
			                        (0.2f*Screen.width), (0.1f*Screen.height)), "MAIN MENU", style)) 
			{
				Debug.Log("MAIN MENU");
				Application.LoadLevel(0);
			}
			
			
			style.fontSize = (int) (0.02f*Screen.width);
			// The two labels start at 0.05 and 0.45 of the width, both half a screen wide.
			GUI.Label(new Rect((0.2f*Screen.width - 0.15f* Screen.width), (0.6f*Screen.height), 
			                   (0.5f*Screen.width), (0.2f*Screen.height)), "jeje    jejeje", style);
			
			GUI.Label(new Rect((0.6f*Screen.width - 0.15f* Screen.width), (0.6f*Screen.height), 
			                   0.5f*Screen.width, (0.2f*Screen.height)), "jeje    jejeje", style);
		}

		else if (menuStatus == 1)
		{
			GUIStyle style = new GUIStyle();
			style.font = myFont;
			style.fontSize = (int) (0.1f * Screen.width);
			style.normal.textColor = Color.white;
			style.alignment=TextAnchor.MiddleCenter;
			
			GUI.Label(new Rect(0.5f*Screen.width - 0.25f* Screen.width, (0.07f*Screen.height), 
			                   0.5f*Screen.width, (0.2f*Screen.height)), "GAME OVER", style);
			
			
			style.fontSize = (int) (0.04f*Screen.width);
			style.normal.textColor = Color.white;

			GUI.Label(new Rect(Screen.width - (0.18f * Screen.width), (0.01f * Screen.height), (0.1f * Screen.width), 
			                   (0.1f * Screen.height)), "Loading...", style);
			
			style.fontSize = (int) (0.02f*Screen.width);
			GUI.Label(new Rect((0.2f*Screen.width - 0.15f* Screen.width), (0.6f*Screen.height), 
			                   (0.5f*Screen.width), (0.2f*Screen.height)), "jeje    jejeje", style);
			
			GUI.Label(new Rect((0.6f*Screen.width - 0.15f* Screen.width), (0.6f*Screen.height), 
			                   0.5f*Screen.width, (0.2f*Screen.height)), "jeje    jejeje", style);
		}
		
	}
}
