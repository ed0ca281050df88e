/*
 * Draws a pause menu with `OnGUI` after `PropiedadesNivel.Pausa` adds the component at run time.
 * Each GUI pass forces time scale to 0, so the game stays frozen while the component exists.
 * Resume, restart and main menu restore time scale, clear the shared pause flag and destroy the
 * component. Quit saves progress and moves to the exit scene.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour {
	
	private GUISkin newSkin;
	
	public void thePauseMenu()
	{
	    // The group is half the screen wide and two thirds tall, starting a sixth of the way down;
	    // at 1200 by 900 it sits at (300, 150) and is 600 by 600. Integer division rounds the
	    // width-based values down.
	    GUI.BeginGroup(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height / 3, Screen.width / 2, Screen.height / 1.5f));
	    GUI.Box(new Rect(0, 0, Screen.width / 2, Screen.height / 1.5f), string.Empty);
	
	    if (GUI.Button(new Rect(Screen.width / 12, Screen.height / 20, Screen.width / 3, Screen.height / 12), "RESUME"))
		{
	        Time.timeScale = 1;
	        PropiedadesNivel.inPause = false;
	        // Destroying the component ends its `OnGUI` calls, so time scale is no longer forced
	        // back to 0.
	        Destroy(this);
		}
	
		if(GUI.Button(new Rect(Screen.width / 12, (3.5f*Screen.height) / 20f, Screen.width / 3, Screen.height / 12), "RESTART LEVEL"))
		{
			Time.timeScale = 1;
	        PropiedadesNivel.inPause = false;
			// Restarting the level also restores the full 5 lives before the scene reloads.
			GameStatus.gameStatus.vidas=5;
			Application.LoadLevel(GameStatus.gameStatus.nivelActual);			
			Destroy(this); // so no later OnGUI pass stops time again
		}

		//1º opc
		if (GameStatus.gameStatus.sonidos)
        {
			if(GUI.Button(new Rect(Screen.width / 12, (6f*Screen.height) / 20f, Screen.width / 6, Screen.height / 12), "FX: ON"))
			{
			  GameStatus.gameStatus.setSonidos(false);
			}
			
		}else{
			if(GUI.Button(new Rect(Screen.width / 12, (6f*Screen.height) / 20f, Screen.width / 6, Screen.height / 12), "FX: OFF"))
			{
			  GameStatus.gameStatus.setSonidos(true);
			}
		}
		
		//2º opc
		if (GameStatus.gameStatus.musica)
        {
			if(GUI.Button(new Rect((3*Screen.width) / 12, (6f*Screen.height) / 20f, Screen.width / 6, Screen.height / 12), "MUSIC: ON"))
			{
			  ControlSonido.controlSonido.OffMusica();
			  GameStatus.gameStatus.setMusica(false);
			}
			
		}else{
			if(GUI.Button(new Rect((3*Screen.width) / 12, (6f*Screen.height) / 20f, Screen.width / 6, Screen.height / 12), "MUSIC OFF"))
			{
			  ControlSonido.controlSonido.OnMusica();
			  GameStatus.gameStatus.setMusica(true);
			}
		}

		if (GUI.Button(new Rect(Screen.width / 12, (8.5f*Screen.height) / 20f, Screen.width / 3, Screen.height / 12), "MAIN MENU"))
		{
			Time.timeScale = 1;
	        PropiedadesNivel.inPause = false;
			// Scene 0 is loaded for the main menu, after time scale and the pause flag are reset
			// so the menu runs normally.
			Application.LoadLevel(0);			
			Destroy(this);
			Debug.Log ("menu principal");
		}
			
		if(GUI.Button(new Rect(Screen.width / 12, (11f*Screen.height) / 20f, Screen.width / 3, Screen.height / 12), "QUIT"))
		{
			GameStatus.gameStatus.Guardar();
			Application.LoadLevel("Salir");
		}
		
	    GUI.EndGroup();
	}
	
	void OnGUI()
	{	
		 
	    GUI.skin = newSkin;
	    // Set on every pass, so anything else that changes the time scale while paused is
	    // overridden.
	    Time.timeScale = 0;
		thePauseMenu();
		
	}
	
}
