/*
 * Marks a patrol end with a prohibido icon, sending GiroDerechaSeguro so Enemy-tagged objects turn
 * right at once.
 */
using UnityEngine;

public class MTFinalSeguro : MonoBehaviour {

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
		
		other.SendMessage("GiroDerechaSeguro", SendMessageOptions.DontRequireReceiver);
	}
}
