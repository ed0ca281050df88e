/*
 * Plays levels through the pause menu, HUD, death and respawn, camera and level end, checking
 * timeScale, drawn labels, lives and the loaded level. menuPausa lists every label the pause menu
 * must draw; with music off, its label reads MUSIC OFF, without a colon.
 */
using UnityEngine;
using Xunit;

public class NivelTests : Juego
{
	static readonly string[] menuPausa = { "RESUME", "RESTART LEVEL", "FX: ON", "MUSIC: ON", "MAIN MENU", "QUIT" };

	[Fact]
	public void PausaConEscapeYMenuDePausa()
	{
		Jugar(1);
		// Escape pauses by setting timeScale to 0 and drawing every label in menuPausa; RESUME
		// restores 1 and clears PropiedadesNivel.inPause.
		Host.Held.Add("Escape");
		Host.Frame();
		Host.Held.Clear();
		Assert.Equal(0f, Time.timeScale);
		Assert.All(menuPausa, t => Assert.True(Dibujado(t), t));

		Pulsar("FX: ON");
		Pulsar("MUSIC: ON");
		Assert.True(Dibujado("FX: OFF") && Dibujado("MUSIC OFF"));
		Assert.Equal(0f, GameObject.Find("Musica").GetComponent<AudioSource>().volume);

		Pulsar("RESUME");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Dibujado("RESUME"));
		Assert.False(PropiedadesNivel.inPause);
	}

	[Fact]
	public void PausaConFire3OElBotonDelHUD()
	{
		Jugar(1);
		Host.Held.Add("Fire3");
		Host.Frame();
		Assert.True(Dibujado("RESUME"));
		Pulsar("RESUME");
		Host.Held.Clear();

		// The HUD pause button pauses as well, and pressing it again while paused still leaves
		// exactly one RESUME drawn.
		Pulsar("pause");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Dibujado("RESUME"));
		Pulsar("pause");
		Assert.Single(Host.Drawn, d => d.text == "RESUME");
	}

	[Fact]
	public void LaTeclaDePausaNoHaceNadaEnPausaNiSinConPausa()
	{
		Jugar(1);
		Host.Held.Add("Escape");
		// Holding Escape for three frames still shows exactly one menu. With conPausa false on the
		// reloaded level, a frame must neither draw the menu nor stop time.
		Host.Frame(3);
		Assert.Single(Host.Drawn, d => d.text == "RESUME");

		Jugar(1);
		GameObject.Find("Nivel").GetComponent<PropiedadesNivel>().conPausa = false;
		Host.Frame();
		Assert.False(Dibujado("RESUME"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void MenuDePausaReiniciaVuelveAlMenuYSale()
	{
		Jugar(2);
		// RESTART LEVEL reloads level 2 with lives back at 5, and a frame later the game runs at
		// full speed with no menu; MAIN MENU also clears the pause.
		GameStatus.gameStatus.vidas = 2;
		GameObject.Find("Nivel").GetComponent<PropiedadesNivel>().Pausa();
		Host.Frame();
		Pulsar("RESTART LEVEL");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(5, GameStatus.gameStatus.vidas);
		Host.Frame();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Dibujado("RESUME"));

		GameObject.Find("Nivel").GetComponent<PropiedadesNivel>().Pausa();
		Host.Frame();
		Pulsar("MAIN MENU");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(PropiedadesNivel.inPause);

		Cargar(1);
		GameObject.Find("Nivel").GetComponent<PropiedadesNivel>().Pausa();
		Host.Frame();
		Pulsar("QUIT");
		Assert.Equal("Salir", Application.loadedLevelName);
	}

	[Fact]
	public void HUDMuestraVidasFlechasYPausa()
	{
		GameObject jugador = Jugar(1);
		Assert.True(Dibujado("vidas05") && Dibujado("pause"));
		Assert.True(Dibujado("flechaDerecha") && Dibujado("flechaIzquierda") && Dibujado("flechaArriba"));
		// The HUD image name follows the lives: 0 to 4 lives draw vidas00 to vidas04, and vidas05
		// disappears.
		for (int vidas = 0; vidas <= 4; vidas++)
		{
			jugador.GetComponent<PlayerStatus>().vidas = vidas;
			Host.Frame();
			Assert.True(Dibujado("vidas0" + vidas));
			Assert.False(Dibujado("vidas05"));
		}
	}

	[Fact]
	public void MorirQuitaUnaVidaYVuelveAlRespawn()
	{
		GameObject jugador = Jugar(1);
		GameStatus.gameStatus.sonidos = false;
		jugador.transform.position = new Vector3(30, 0, 0);
		// Death slows time to 0.03 and costs a life at once. The player stays at x 30 for 60
		// frames and is back at the respawn, x 0, at full speed by 75.
		jugador.SendMessage("Die");
		Assert.Equal(0.03f, Time.timeScale);
		Assert.Equal(4, GameStatus.gameStatus.vidas);
		Host.Frame(60);
		Assert.Equal(30f, jugador.transform.position.x);
		Host.Frame(15);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0f, jugador.transform.position.x);
		Assert.Empty(Host.Sounds);
		Assert.True(Dibujado("vidas04"));
	}

	[Fact]
	public void SinVidasCargaGameOverYReiniciaConCincoVidas()
	{
		GameObject jugador = Jugar(3);
		jugador.GetComponent<PlayerStatus>().vidas = 1;
		// With one life left, death plays a sound and leads to the GameOver scene within 80
		// frames; its RESTART LEVEL reloads level 3 with five lives.
		jugador.SendMessage("Die");
		Assert.Single(Host.Sounds);
		Host.Frame(80);
		Assert.Equal("GameOver", Application.loadedLevelName);
		Host.Frame();
		Assert.True(Dibujado("GAME OVER"));
		Pulsar("RESTART LEVEL");
		Assert.True(Dibujado("Loading..."));
		Assert.Equal(3, Application.loadedLevel);
		Host.Frame();
		Assert.Equal(5, GameObject.Find("Player").GetComponent<PlayerStatus>().vidas);

		Application.LoadLevel("GameOver");
		Host.Frame(2);
		Pulsar("MAIN MENU");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void SoloUnRespawnDeNumeroMayorPasaASerElActivo()
	{
		GameObject jugador = Jugar(1);
		Respawn inicial = Respawn.currentRespawn;
		Respawn segundo = Objeto("R2", "Untagged", 20).AddComponent<Respawn>();
		segundo.numRespawn = 2;
		Respawn primero = Objeto("R1", "Untagged", 10).AddComponent<Respawn>();
		primero.numRespawn = 1;

		// A non-player controller doesn't activate a respawn. The player activates number 2,
		// touching number 1 afterwards keeps 2, and the next death returns the player to x 20.
		Tocar(segundo.gameObject, GameObject.Find("Musica").AddComponent<CharacterController>().gameObject);
		Assert.Same(inicial, Respawn.currentRespawn);
		Tocar(segundo.gameObject, jugador);
		Assert.Same(segundo, Respawn.currentRespawn);
		Tocar(primero.gameObject, jugador);
		Assert.Same(segundo, Respawn.currentRespawn);
		Assert.Equal(2, Respawn.numRespawnActivo);

		jugador.transform.position = new Vector3(40, 0, 0);
		jugador.SendMessage("Die");
		Host.Frame(80);
		Assert.Equal(20f, jugador.transform.position.x);
	}

	[Fact]
	public void LaCamaraSigueAlJugadorEntreSusLimites()
	{
		GameObject jugador = Jugar(1);
		Camera camara = Camera.main;
		ScrollCamara scroll = camara.GetComponent<ScrollCamara>();
		scroll.xMinima = 5;
		scroll.xMaxima = 50;
		// The camera's height is fixed at 0.5 + 10 / aspect, whatever the player's y; for an
		// aspect of 2 that is 5.5. Its x follows the player, clamped to xMinima and xMaxima.
		float alto = 0.5f + 10f / camara.aspect;

		jugador.transform.position = new Vector3(20, 3, 0);
		Host.Frame();
		Assert.True(camara.orthographic);
		Assert.Equal((20f, alto, -10f), (camara.transform.position.x, camara.transform.position.y, camara.transform.position.z));

		jugador.transform.position = new Vector3(2, 0, 0);
		Host.Frame();
		Assert.Equal(5f, camara.transform.position.x);
		jugador.transform.position = new Vector3(80, 0, 0);
		Host.Frame();
		Assert.Equal(50f, camara.transform.position.x);
	}

	[Fact]
	public void FinalDeNivelLlevaAlSiguienteOAlMenu()
	{
		GameObject jugador = Jugar(2);
		Final final = new GameObject("Final").AddComponent<Final>();
		final.proximoNivel = 3;
		// Only the player's touch ends the level: time stops and LEVEL COMPLETED appears. From
		// level 4, a next level of 5 gives MORE LEVELS SOON, and THANKS FOR PLAY returns to the
		// menu at full speed.
		Tocar(final.gameObject, GameObject.Find("Musica").AddComponent<CharacterController>().gameObject);
		Host.Frame();
		Assert.False(Dibujado("LEVEL COMPLETED"));
		Tocar(final.gameObject, jugador);
		Host.Frame();
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Dibujado("LEVEL COMPLETED"));
		Pulsar("NEXT LEVEL");
		Assert.Equal(3, Application.loadedLevel);

		Cargar(4);
		final = new GameObject("Final").AddComponent<Final>();
		final.proximoNivel = 5;
		Tocar(final.gameObject, GameObject.Find("Player"));
		Host.Frame();
		Assert.True(Dibujado("MORE LEVELS SOON"));
		Pulsar("THANKS FOR PLAY");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1f, Time.timeScale);
	}
}
