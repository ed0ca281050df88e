/*
 * Runs the main menu scene and presses its labelled buttons. It checks what is drawn, the level
 * loaded, the music volume read by Volumen, and what Guardado finds saved afterwards.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Juego
{
	static float Volumen() { return GameObject.Find("Musica").GetComponent<AudioSource>().volume; }

	[Fact]
	public void ArrancaEnElMenuConLaMusica()
	{
		Cargar(0);
		Assert.True(Dibujado("FAR TEMPLE") && Dibujado("NEW GAME") && Dibujado("QUIT") && Dibujado("a game by..."));
		Assert.True(Dibujado("FX: ON") && Dibujado("Music: ON"));
		Assert.Equal(0.75f, Volumen());
	}

	[Fact]
	public void LaMusicaSigueLoGuardadoAunqueGameStatusLlegueDespues()
	{
		// Saves music off and restarts, then adds GameStatus only after ControlSonido exists, so
		// the volume must follow the saved value despite that order.
		new GameObject("GameStatus").AddComponent<GameStatus>().musica = false;
		GameStatus.gameStatus.Guardar();
		Host.Reset();
		Application.persistentDataPath = carpeta;
		GameObject musica = new GameObject("Musica");
		musica.AddComponent<AudioSource>();
		musica.AddComponent<ControlSonido>();
		new GameObject("GameStatus").AddComponent<GameStatus>();
		Host.Frame();
		Assert.Equal(0f, Volumen());
	}

	[Fact]
	public void NuevaPartidaMuestraCargandoYCargaElNivel1()
	{
		Cargar(0);
		// NEW GAME shows Loading... and sets level 1 in the same call; the player exists after one
		// frame.
		Pulsar("NEW GAME");
		Assert.True(Dibujado("Loading..."));
		Assert.Equal(1, Application.loadedLevel);
		Host.Frame();
		Assert.NotNull(GameObject.Find("Player"));
	}

	[Fact]
	public void ContinuarSoloMuestraLosNivelesAlcanzados()
	{
		Cargar(0);
		// CONTINUE is hidden while the maximum is 0; each reload of the menu lists LEVEL 1 up to
		// the current maximum.
		Assert.False(Dibujado("CONTINUE"));

		GameStatus.gameStatus.nivelMaximo = 3;
		Cargar(0);
		Pulsar("CONTINUE");
		Assert.True(Dibujado("LEVEL 1") && Dibujado("LEVEL 2") && Dibujado("LEVEL 3") && Dibujado("MAIN MENU"));
		Assert.False(Dibujado("LEVEL 4"));
		Pulsar("MAIN MENU");
		Assert.True(Dibujado("NEW GAME"));

		GameStatus.gameStatus.nivelMaximo = 2;
		Cargar(0);
		Pulsar("CONTINUE");
		Assert.False(Dibujado("LEVEL 3"));
		Pulsar("LEVEL 2");
		Assert.Equal(2, Application.loadedLevel);

		GameStatus.gameStatus.nivelMaximo = 4;
		Cargar(0);
		Pulsar("CONTINUE");
		Pulsar("LEVEL 4");
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void SonidoYMusicaCambianYSeGuardanAlSalir()
	{
		Cargar(0);
		// Each toggle flips its label. Music off sets the volume to 0 and back on to 0.75, and
		// QUIT saves FX off and music on.
		Pulsar("FX: ON");
		Pulsar("Music: ON");
		Assert.True(Dibujado("FX: OFF") && Dibujado("Music: OFF"));
		Assert.Equal(0f, Volumen());
		Pulsar("Music: OFF");
		Assert.Equal(0.75f, Volumen());
		Pulsar("QUIT");

		GameStatus guardado = Guardado();
		Assert.False(guardado.sonidos);
		Assert.True(guardado.musica);
	}

	[Fact]
	public void CreditosYVuelta()
	{
		Cargar(0);
		Pulsar("a game by...");
		Assert.True(Dibujado("A game by\n Selvanor Elrotec") && Dibujado("Music by\n Hector Valrolia"));
		Pulsar("back to Menu");
		Assert.True(Dibujado("NEW GAME"));
	}

	[Fact]
	public void SaludoOcultoTrasOnceClics()
	{
		Cargar(0);
		// Ten clicks on the unlabelled button don't show the greeting; the eleventh does.
		for (int i = 0; i < 10; i++) Pulsar("");
		Assert.False(Dibujado("HOLA SELVANOR!"));
		Pulsar("");
		Assert.True(Dibujado("HOLA SELVANOR!"));
	}

	[Fact]
	public void SalirGuardaMuestraLaDespedidaYTermina()
	{
		Cargar(0);
		Pulsar("FX: ON");
		// QUIT loads the Salir scene, but the quit request waits for EXIT.
		Pulsar("QUIT");
		Host.Frame();
		Assert.Equal("Salir", Application.loadedLevelName);
		Assert.True(Dibujado("Please, support the developer,"));
		Assert.False(Host.QuitRequested);
		Pulsar("EXIT");
		Assert.True(Host.QuitRequested);
		Assert.False(Guardado().sonidos);
	}
}
