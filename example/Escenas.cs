// Does the host's part that Unity's scenes would: builds the objects of each level from the
// scripts it uses (no scene files, no level geometry, blank placeholder textures).
using UnityEngine;

public static class Escenas
{
	public static void Construir(object nivel)
	{
		if (nivel is int n)
		{
			if (n == 0) new GameObject("GameStatus").AddComponent<GameStatus>();
			GameObject musica = new GameObject("Musica");
			musica.AddComponent<AudioSource>();
			musica.AddComponent<ControlSonido>();
			if (n == 0) new GameObject("Menu").AddComponent<Menu01>();
			else Nivel(n);
		}
		else if ((string)nivel == "GameOver") new GameObject("GameOver").AddComponent<GameOverMenu>();
		else if ((string)nivel == "Salir") new GameObject("Salir").AddComponent<Salir>();
	}

	static void Nivel(int n)
	{
		new GameObject("Nivel").AddComponent<PropiedadesNivel>().nivel = n;

		GameObject jugador = new GameObject("Player") { tag = "Player" };
		jugador.AddComponent<Animator>();
		jugador.AddComponent<PlayerAnimation>();
		PlayerStatus estado = jugador.AddComponent<PlayerStatus>();

		new GameObject("Respawn").AddComponent<Respawn>().isInitialRespawn = true;

		GameObject camara = new GameObject("Main Camera") { tag = "MainCamera" };
		camara.AddComponent<Camera>();
		ScrollCamara scroll = camara.AddComponent<ScrollCamara>();
		scroll.objetivo = jugador;
		scroll.xMaxima = 100;

		GameHUD hud = new GameObject("HUD").AddComponent<GameHUD>();
		hud.player = estado;
		hud.pause = Textura("pause");
		hud.vidas00 = Textura("vidas00");
		hud.vidas01 = Textura("vidas01");
		hud.vidas02 = Textura("vidas02");
		hud.vidas03 = Textura("vidas03");
		hud.vidas04 = Textura("vidas04");
		hud.vidas05 = Textura("vidas05");
		hud.flechaDerecha = Textura("flechaDerecha");
		hud.flechaIzquierda = Textura("flechaIzquierda");
		hud.flechaArriba = Textura("flechaArriba");
	}

	static Texture2D Textura(string nombre)
	{
		return new Texture2D(1, 1) { name = nombre };
	}
}
