/*
 * Draws the title screen's immediate-mode GUI and acts as a small state machine, where
 * `menuStatus` picks one of four screens on each `OnGUI` pass: main menu, level select, credits or
 * a loading label. `Start` copies the highest reached level from the shared `GameStatus` and
 * resets lives to 5 before the first draw. Buttons then change `menuStatus`, load scenes by index
 * or name, save progress, or flip the shared sound and music flags.
 */
using UnityEngine;


public class Menu01 : MonoBehaviour {
	public Font myFont;
	/// <summary>
	/// Screen selector read by `OnGUI`: 0 is the main menu, 1 level select, 2 credits, 3 the
	/// loading label; only button handlers change it.
	/// </summary>
	public int menuStatus = 0;
	/// <summary>
	/// Highest level reached, copied once in `Start`; it decides whether CONTINUE and the LEVEL 3
	/// and LEVEL 4 buttons are drawn at all.
	/// </summary>
	public int nivel;
	public Texture2D logo1;
	public Texture2D logo2;
	/// <summary>
	/// Counts clicks on an invisible button in the main menu; once it passes 10 that button is
	/// replaced by a visible text button.
	/// </summary>
	public int truco=0;
	
	void Start() {
		nivel = GameStatus.gameStatus.nivelMaximo;
        // Every return to this menu starts the next run with 5 lives, whichever path the player
        // takes into a level.
        GameStatus.gameStatus.vidas = 5;
    }
	
	
	void OnGUI() {
	if (menuStatus==0){ 
		GUIStyle myText = new GUIStyle ();
		myText.font = myFont;
		// All sizes are fractions of the screen, so layout scales with resolution; for example at
		// 1280 pixels wide the title font is 128 and its box is 640 wide, starting at x 320 so it
		// is centred.
		myText.fontSize = (int)(0.10f * Screen.width);
		myText.normal.textColor = Color.white;
		myText.alignment = TextAnchor.MiddleCenter;
		GUI.Label (new Rect ((0.5f*Screen.width)-(0.25f*Screen.width), 0.07f*Screen.height, 0.5f*Screen.width, 0.2f*Screen.height), "FAR TEMPLE", myText);
		
		myText.fontSize = (int)(0.04f * Screen.width);
		myText.normal.textColor = Color.white;
		if (truco>10){
			myText.alignment = TextAnchor.UpperCenter;
			if(GUI.Button(new Rect((0.05f*Screen.width), 0.4f*Screen.height, 0.2f * Screen.width, 0.3f * Screen.height),"HOLA SELVANOR!",myText)) 
            {
				Debug.Log ("selvanor!");
            }
		}else{
			// An empty caption with a background-less style draws nothing visible, but the area
			// still takes clicks; the eleventh click makes `truco` 11 and switches to the branch
			// above.
			if(GUI.Button(new Rect((0.1f*Screen.width), 0.4f*Screen.height, 0.2f * Screen.width, 0.1f * Screen.height),string.Empty,myText)) 
            {
				Debug.Log ("selvanor!");
				truco++;
			}
		}
		
		myText.alignment = TextAnchor.MiddleCenter;
		// The `&&` short-circuits, so when `nivel` is 1 or less `GUI.Button` is never called and
		// the button is not drawn.
		if(nivel>1 && GUI.Button(new Rect((0.5f*Screen.width)-(0.1f*Screen.width), 0.4f*Screen.height, 0.2f * Screen.width, 0.1f * Screen.height),"CONTINUE",myText)) 
        {
            Debug.Log("continue");
			menuStatus = 1;
        }
		
		if(GUI.Button(new Rect((0.5f*Screen.width)-(0.1f*Screen.width), 0.55f*Screen.height, 0.2f * Screen.width, 0.1f * Screen.height),"NEW GAME",myText)) 
        {
            Debug.Log("new game");
			// Switching to state 3 means any further `OnGUI` pass before the scene changes shows
			// only the loading label, not clickable buttons.
			menuStatus = 3;
  			Application.LoadLevel (1);
        }
		if(GUI.Button(new Rect((0.5f*Screen.width)-(0.1f*Screen.width), 0.75f*Screen.height, 0.2f * Screen.width, 0.1f * Screen.height),"QUIT",myText)) 
        {
            Debug.Log("quit");
			// Progress is saved before moving to the exit scene, which only offers a quit button.
			GameStatus.gameStatus.Guardar();
			Application.LoadLevel("Salir");
        }
		
		myText.fontSize = (int)(0.02f * Screen.width);
		if(GUI.Button(new Rect((0.02f*Screen.width), 0.9f*Screen.height, 0.2f * Screen.width, 0.1f * Screen.height),"a game by...",myText)) 
        {
            Debug.Log("Hi, greetings from Dublin!");
			menuStatus = 2;
        }
		
		myText.alignment = TextAnchor.MiddleRight;
		// The FX toggle only flips the shared flag; other scripts read `sonidos` before they play
		// effects.
		if (GameStatus.gameStatus.sonidos){
			if(GUI.Button(new Rect((Screen.width)-(0.20f*Screen.width), 0.8f*Screen.height, 0.15f * Screen.width, 0.1f * Screen.height),"FX: ON",myText)) 
	        {
			  GameStatus.gameStatus.setSonidos(false);
            }
			
		}else{
			if(GUI.Button(new Rect((Screen.width)-(0.20f*Screen.width), 0.8f*Screen.height, 0.15f * Screen.width, 0.1f * Screen.height),"FX: OFF",myText)) 
	        {
			  GameStatus.gameStatus.setSonidos(true);
            }
		}
		if (GameStatus.gameStatus.musica){
			if(GUI.Button(new Rect((Screen.width)-(0.20f*Screen.width), 0.9f*Screen.height, 0.15f * Screen.width, 0.1f * Screen.height),"Music: ON",myText)) 
	        {
			  // Music needs the player stopped or started as well as the flag changed, because it
			  // is already playing when the toggle is pressed.
			  ControlSonido.controlSonido.OffMusica();
			  GameStatus.gameStatus.setMusica(false);
            }
			
		}else{
			if(GUI.Button(new Rect((Screen.width)-(0.20f*Screen.width), 0.9f*Screen.height, 0.15f * Screen.width, 0.1f * Screen.height),"Music: OFF",myText)) 
	        {
			  ControlSonido.controlSonido.OnMusica();
			  GameStatus.gameStatus.setMusica(true);
            }
		}
		
		}else if (menuStatus==1){ 
		// Level select draws a fresh style, the same title and one button per level; each level
		// button loads its scene by build index and shows the loading state.
		GUIStyle myText = new GUIStyle ();
		myText.font = myFont;
		myText.fontSize = (int)(0.10f * Screen.width);
		myText.normal.textColor = Color.white;
		myText.alignment = TextAnchor.MiddleCenter;
		GUI.Label (new Rect ((0.5f*Screen.width)-(0.25f*Screen.width), 0.07f*Screen.height, 0.5f*Screen.width, 0.2f*Screen.height), "FAR TEMPLE", myText);
		
		myText.fontSize = (int)(0.04f * Screen.width);
		myText.normal.textColor = Color.white;
		
		if(GUI.Button(new Rect((0.5f*Screen.width)-(0.1f*Screen.width), 0.25f*Screen.height, 0.2f * Screen.width, 0.1f * Screen.height),"LEVEL 1",myText)) 
        {
			menuStatus = 3;
			Application.LoadLevel(1);
        }
		
		if(GUI.Button(new Rect((0.5f*Screen.width)-(0.1f*Screen.width), 0.4f*Screen.height, 0.2f * Screen.width, 0.1f * Screen.height),"LEVEL 2",myText)) 
        {
			menuStatus = 3;
			Application.LoadLevel(2);
        }
		// Same short-circuit gating as CONTINUE: level 3 appears only once the player has reached
		// beyond level 2, and level 4 only beyond level 3.
		if(nivel>2&& GUI.Button(new Rect((0.5f*Screen.width)-(0.1f*Screen.width), 0.55f*Screen.height, 0.2f * Screen.width, 0.1f * Screen.height),"LEVEL 3",myText)) 
        {
			menuStatus = 3;
			Application.LoadLevel(3);
			Debug.Log("level3");
        }
		if(nivel>3 && GUI.Button(new Rect((0.5f*Screen.width)-(0.1f*Screen.width), 0.7f*Screen.height, 0.2f * Screen.width, 0.1f * Screen.height),"LEVEL 4",myText)) 
        {
			menuStatus = 3;
			Application.LoadLevel(4);
			Debug.Log("level4");
        }
		if(GUI.Button(new Rect((0.5f*Screen.width)-(0.1f*Screen.width), 0.85f*Screen.height, 0.2f * Screen.width, 0.1f * Screen.height),"MAIN MENU",myText)) 
        {
            Debug.Log("quit");
			// Only returns to the main menu state; no scene is loaded.
			menuStatus = 0;
        }
		}else if (menuStatus==2){
			GUIStyle myText = new GUIStyle ();
			myText.font = myFont;
			myText.fontSize = (int)(0.025f * Screen.width);
			myText.normal.textColor = Color.white;
			myText.alignment = TextAnchor.MiddleCenter;
			GUI.Label (new Rect ((0.5f*Screen.width)-(0.15f*Screen.width), 0.05f*Screen.height, 0.3f*Screen.width, 0.1f*Screen.height),"A game by" + "\n" + " Selvanor Elrotec", myText);
			// The logo box height is a fraction of screen width rather than height, so the image
			// area keeps a 3:2 shape on any screen.
			GUI.Label (new Rect ((0.5f*Screen.width)-(0.15f*Screen.width), 0.15f*Screen.height, 0.3f*Screen.width, 0.2f*Screen.width),logo1);
				
			GUI.Label (new Rect ((0.5f*Screen.width)-(0.15f*Screen.width), 0.32f*Screen.height, 0.3f*Screen.width, 0.1f*Screen.height),"Music by"+"\n"+" Hector Valrolia", myText);
			GUI.Label (new Rect ((0.5f*Screen.width)-(0.09f*Screen.width), 0.42f*Screen.height, 0.2f*Screen.width, 0.2f*Screen.width),logo2);
			
			myText.fontSize = (int)(0.02f * Screen.width);
			if(GUI.Button(new Rect((0.02f*Screen.width), 0.9f*Screen.height, 0.2f * Screen.width, 0.05f * Screen.height),"back to Menu",myText)) 
	        {
	            Debug.Log("Hi, greetings from Dublin!");
				menuStatus = 0;
	        }
			GUI.Label (new Rect ((Screen.width)-(0.25f*Screen.width), 0.9f*Screen.height, 0.2f*Screen.width, 0.05f*Screen.height)," FAR TEMPLE v1.1 beta", myText);
		}else if (menuStatus==3){ 
				GUIStyle myText = new GUIStyle ();
				myText.font = myFont;
				myText.fontSize = (int)(0.10f * Screen.width);
				myText.normal.textColor = Color.white;
				myText.alignment = TextAnchor.MiddleCenter;
				GUI.Label (new Rect ((0.5f*Screen.width)-(0.25f*Screen.width), 0.07f*Screen.height, 0.5f*Screen.width, 0.2f*Screen.height), "FAR TEMPLE", myText);
				
				myText.fontSize = (int)(0.04f * Screen.width);
				myText.normal.textColor = Color.white;
				// Drawn in state 3 while the scene requested by a button loads.
				GUI.Label(new Rect((Screen.width)-(0.18f*Screen.width), 0.01f*Screen.height, 0.1f * Screen.width, 0.1f * Screen.height),"Loading...",myText);
		}
	
	}
	
}
