/*
 * Tracks checkpoints through a static current respawn point that `PlayerStatus` uses on revive. A
 * checkpoint marked initial claims that role in `Start`, and later ones take it only when the
 * player touches one with a higher number.
 */
using UnityEngine;

public class Respawn : MonoBehaviour
{
    public static Respawn currentRespawn;
    /// <summary>
    /// Static, so it keeps its value across scene loads until an initial checkpoint overwrites it.
    /// </summary>
    public static int numRespawnActivo = 0;
    public int numRespawn;
	public bool isInitialRespawn;
	
    void OnDrawGizmos()
    {
        // Editor-only icon so checkpoints are visible in the scene view.
        Gizmos.DrawIcon(transform.position, "respawn.png");
    }
	
	void Start(){
		if (isInitialRespawn){
			SetActive();
		}
	}

    private void SetActive()
    {
        currentRespawn = this;
        numRespawnActivo = numRespawn;
    }

    private void SetInactive()
    {
        currentRespawn = null;
    }

    private void OnTriggerEnter(Collider other)
    {
		if(other.tag != "Player")
		{
			return;
		}
        // Don't switch if this checkpoint is already the current one
        if (currentRespawn != this)
        {
            Vector3 position = other.transform.position;
            position.z = 0;
            other.transform.position = position;
            // Order numbers only move forward: walking back through an earlier checkpoint does not
            // move the respawn point back.
            if (numRespawn > numRespawnActivo)
            {
                currentRespawn.SetInactive();
                SetActive();
            }
        }
    }
}
