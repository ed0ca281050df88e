/*
 * Draws the in-game overlay on each GUI pass: a pause button, a lives image chosen from
 * player.vidas and three arrow images. The arrows are labels, so they only display and take no
 * clicks. Pausing sets the shared inPause flag, stops time and adds a PauseMenu component.
 */
using UnityEngine;

public class GameHUD : MonoBehaviour {

	public PlayerStatus player;
	public Texture2D pause;
	public Texture2D vidas00;
	public Texture2D vidas01;
	public Texture2D vidas02;
	public Texture2D vidas03;
	public Texture2D vidas04;
	public Texture2D vidas05;
	public Texture2D flechaDerecha;
	public Texture2D flechaIzquierda;
	public Texture2D flechaArriba;
	public Font myFont;

	void OnGUI()
	{
		//Botón Pause
		if(GUI.Button(new Rect((Screen.width/2) - (0.07f*Screen.width), (0.01f*Screen.height), (0.14f*Screen.width), 
		                       (0.11f*Screen.height)), pause))
		{
			// The inPause check keeps repeated clicks from adding more than one PauseMenu.
			if (!PropiedadesNivel.inPause)
			{
				PropiedadesNivel.inPause=true;
				Time.timeScale = 0;
				gameObject.AddComponent("PauseMenu"); 
			}
		}

		//Vidas
		switch (player.vidas)
		{
		case 0:
			GUI.Label(new Rect((0.02f*Screen.width), (0.01f*Screen.height), (0.3f*Screen.width), 
		                   (0.15f*Screen.height)), vidas00);
			break;
		case 1:
			GUI.Label(new Rect((0.02f*Screen.width), (0.01f*Screen.height), (0.3f*Screen.width), 
			                   (0.15f*Screen.height)), vidas01);
			break;
		case 2:
			GUI.Label(new Rect((0.02f*Screen.width), (0.01f*Screen.height), (0.3f*Screen.width), 
			                   (0.15f*Screen.height)), vidas02);
			break;
		case 3:
			GUI.Label(new Rect((0.02f*Screen.width), (0.01f*Screen.height), (0.3f*Screen.width), 
			                   (0.15f*Screen.height)), vidas03);
			break;
		case 4:
			GUI.Label(new Rect((0.02f*Screen.width), (0.01f*Screen.height), (0.3f*Screen.width), 
			                   (0.15f*Screen.height)), vidas04);
			break;
		case 5:
			GUI.Label(new Rect((0.02f*Screen.width), (0.01f*Screen.height), (0.3f*Screen.width), 
			                   (0.15f*Screen.height)), vidas05);
			break;
		}


		//Controles
		GUI.Label(new Rect((0.05f*Screen.width), (0.4f*Screen.height), (0.1f*Screen.width), 
		                   (0.2f*Screen.height)), flechaDerecha);
		
		GUI.Label(new Rect((0.05f*Screen.width), (0.7f*Screen.height), (0.1f*Screen.width), 
		                   (0.2f*Screen.height)), flechaIzquierda);
		
		GUI.Label(new Rect((0.88f*Screen.width), (0.4f*Screen.height), (0.1f*Screen.width), 
		                   (0.4f*Screen.height)), flechaArriba);
	}
}
