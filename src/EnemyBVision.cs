/*
 * Turns the Player entering or leaving this trigger into messages to this object's own components,
 * which need not handle them.
 */
using UnityEngine;

public class EnemyBVision : MonoBehaviour {

	void OnTriggerEnter(Collider other)
	{
		if (other.tag != "Player")
		{
			return;
		}

		SendMessage("Visto", SendMessageOptions.DontRequireReceiver);
	}
	void OnTriggerExit(Collider other)
	{
		if (other.tag != "Player")
		{
			return;
		}

		// The exit counts as jumped over only within one unit of x, e.g. enemy at 5 and player at
		// 5.6 sends Saltado, player at 6.2 sends Perdido.
		if (transform.position.x + 1.0f > other.transform.position.x
		   && transform.position.x - 1.0f < other.transform.position.x )
		{
			SendMessage("Saltado", SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			SendMessage("Perdido", SendMessageOptions.DontRequireReceiver);
		}
	}
}
