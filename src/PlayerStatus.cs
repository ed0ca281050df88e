/*
 * Holds the player's lives and handles death: it plays a sound, slows time, removes a life, then
 * either respawns at the current checkpoint or loads the game-over scene.
 */
using UnityEngine;

public class PlayerStatus : MonoBehaviour {
	
	public int vidas;
	public AudioClip sonidoMuriendo;		/* Player taking hit sound */
	public float volumenSonidos = 0.6F;
	
	void Start () {
	  // Lives come from the shared `GameStatus` so the count carries over between scenes.
	  vidas = GameStatus.gameStatus.vidas;
	}

   public void Die()
   {
     Debug.Log ("muriendo");
	 if (GameStatus.gameStatus.sonidos)
       {
       AudioSource.PlayClipAtPoint(sonidoMuriendo, Camera.main.transform.position, volumenSonidos);
	   }
	
			
	 // `Invoke` runs on scaled time, so at time scale 0.03 the 0.035-second delay lasts about 1.2
	 // real seconds of slow motion.
	 Invoke ("revivir", 0.035f); 
	 Time.timeScale = 0.03f; 
	 
	 vidas --; 
	 // Written back at once so a scene reload sees the reduced count.
	 GameStatus.gameStatus.vidas=vidas;
   }
   	 
	public void revivir () 
	{   
	  
	  // A player at 0 lives goes to `GameOver`; time scale is restored first so the next scene is
	  // not slowed.
	  if (vidas >=1)
	  {
      Time.timeScale = 1f;
	  Vector3 position = Respawn.currentRespawn.transform.position;
      // z is forced to 0 so the player stays on the game plane.
      position.z = 0;
      transform.position = position;
	  transform.rotation = Quaternion.Euler(0, 0, 0);
	  ControlPrueba01.controlPrueba01.Resucitando();
	  }else {
	  Time.timeScale = 1f;
	  Application.LoadLevel("GameOver");
	  }
	}
}
