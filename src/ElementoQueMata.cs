/*
 * Sends Die to any Player-tagged object entering this trigger.
 */
using UnityEngine;

public class ElementoQueMata : MonoBehaviour {

	
	void OnTriggerEnter (Collider other){
		if (other.tag!="Player") return;
		other.SendMessage ("Die", SendMessageOptions.DontRequireReceiver);
	}

}
