/*
 * Sends Inmolacion up the hierarchy when a Player-tagged collider enters.
 */
using UnityEngine;

public class EnemyAIxplosionArea : MonoBehaviour {

	void OnTriggerEnter (Collider other){
		if (other.tag!="Player") return;
		SendMessageUpwards ("Inmolacion", SendMessageOptions.DontRequireReceiver);
	}
}
