/*
 * Sets up each level scene: it restores normal time, records the current and highest reached level
 * in `GameStatus`, and opens the pause menu on Escape or `Fire3`.
 */
using UnityEngine;

public class PropiedadesNivel : MonoBehaviour {
	public static bool inPause = false;
	
	public bool conPausa = true;
	public int nivel;

	void Awake () {
	// A scene may be loaded while time is slowed or stopped, so time is reset before anything else
	// runs.
	Time.timeScale = 1f;
	}
	
	void Start () {
	
	  GameStatus.gameStatus.nivelActual = nivel;
	  if (GameStatus.gameStatus.nivelMaximo < nivel){
	    GameStatus.gameStatus.nivelMaximo = nivel;
	    // Saving only when a new highest level is reached keeps saves to unlocks.
	    GameStatus.gameStatus.Guardar();
	  }
	}
	
	void Update(){
		if (Input.GetKey (KeyCode.Escape) || Input.GetButton("Fire3")) {	
			// `GetKey` is true on every frame the key is held; the static `inPause` flag keeps
			// more than one `PauseMenu` from being added.
			if(conPausa && !inPause){
				Pausa();
			}
		}
	}
	   
	public void Pausa()
    {
		inPause = true;
        Time.timeScale = 0f;
        gameObject.AddComponent("PauseMenu");
        
    }
}
