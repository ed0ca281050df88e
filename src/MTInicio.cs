/*
 * Marks a patrol end with a Stop icon and tells Enemy-tagged colliders entering it to turn left.
 */
using UnityEngine;

public class MTInicio : MonoBehaviour {
	void OnDrawGizmos()
	{
		Gizmos.DrawIcon(transform.position, "Stop.png");
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.tag != "Enemy")
		{
			return;
		}

		other.SendMessage("GiroIzquierda", SendMessageOptions.DontRequireReceiver);
	}
}
