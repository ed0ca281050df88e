/*
 * Turns Player trigger events into Visto, Perdido or Saltado messages sent to scripts on this same
 * object.
 */
using UnityEngine;

public class EnemyAVision : MonoBehaviour {

	// El trigger se crea relativo a la posicion del item que lo lleva en la escena, asi que hay que tenerlo en cuenta 
	// a la hora de posicionarlo en el eje x
	void OnTriggerEnter (Collider other){
		if (other.tag!="Player") return;
		SendMessage ("Visto", SendMessageOptions.DontRequireReceiver);
	}


	// Si el player se cae justo default, el enemigo A se movera hacia ese lado, pero el player ya estaria perdido.
	// el area de vision es bastante justa, para que el enemigo A se de la vuelta facilmente
	void OnTriggerExit (Collider other){
		if (other.tag!="Player") return;

		// A player leaving within one unit of this object's x counts as Saltado. With this object
		// at x 10, a player at 10.5 gives Saltado and one at 12 gives Perdido.
		if ((transform.position.x+1>other.transform.position.x) && (transform.position.x-1<other.transform.position.x)){
			SendMessage ("Saltado", SendMessageOptions.DontRequireReceiver);
		}else SendMessage ("Perdido", SendMessageOptions.DontRequireReceiver);
		
		
	}
}
