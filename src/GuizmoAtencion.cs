/*
 * Draws the atencion.png icon at this object's position as an editor gizmo.
 */
using UnityEngine;

public class GuizmoAtencion : MonoBehaviour {

	void OnDrawGizmos()
	{
		Gizmos.DrawIcon(transform.position, "atencion.png");
	}
}
