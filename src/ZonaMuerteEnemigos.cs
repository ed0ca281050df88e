/*
 * Trigger on an enemy that fires when the player enters while falling. It sends `Die` to this
 * object and its ancestors and `Kill` to the player.
 */
using UnityEngine;

public class ZonaMuerteEnemigos : MonoBehaviour {
	public ControlPrueba01 jugador;
	
	void OnTriggerEnter (Collider other){
        
		if(other.tag != "Player")
		{
			return;
		}
        
		// The fall is read from the assigned `jugador`, not from the collider that entered.
		if(jugador.GetVelocidadVertical() < 0)
		{
			Debug.Log("Mata");
			// `DontRequireReceiver` means a missing handler is skipped without an error.
			SendMessageUpwards("Die", SendMessageOptions.DontRequireReceiver);
            other.SendMessage("Kill", SendMessageOptions.DontRequireReceiver);
		}
    }
}
