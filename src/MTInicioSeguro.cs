/*
 * Marks a patrol end with a prohibido icon, sending GiroIzquierdaSeguro so Enemy-tagged objects
 * turn left at once.
 */
using UnityEngine;

public class MTInicioSeguro : MonoBehaviour {

	void OnDrawGizmos()
	{
		Gizmos.DrawIcon(transform.position, "prohibido.png");
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.tag != "Enemy")
		{
			return;
		}
		
		other.SendMessage("GiroIzquierdaSeguro", SendMessageOptions.DontRequireReceiver);
	}
}
