/*
 * On Player contact freezes time and adds FinalNivel1 while proximoNivel is at most TotalNiveles,
 * otherwise FinalNivel2.
 */
using UnityEngine;

public class Final : MonoBehaviour {

	public int proximoNivel;
	public int TotalNiveles = 4;

	void OnTriggerEnter(Collider other)
	{
		if (other.tag != "Player")
		{
			return;
		}

		Time.timeScale = 0;
		if (proximoNivel < TotalNiveles + 1)
		{
			gameObject.AddComponent("FinalNivel1");
		}
		else
		{
			gameObject.AddComponent("FinalNivel2");
		}
	}
}
