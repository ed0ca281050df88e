/*
 * Checks that GameStatus writes datos.dat and that a fresh start built by Guardado reads it back.
 * Without a usable file the defaults apply, a single GameStatus survives level loads, and a newly
 * reached level is recorded.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class GuardarTests : Juego
{
	[Fact]
	public void GuardaYCargaDatos()
	{
		GameStatus status = new GameObject("GameStatus").AddComponent<GameStatus>();
		status.nivelMaximo = 3;
		status.musica = false;
		status.sonidos = true;
		status.Guardar();

		GameStatus nuevo = Guardado();

		Assert.Same(nuevo, GameStatus.gameStatus);
		Assert.Equal(3, nuevo.nivelMaximo);
		Assert.False(nuevo.musica);
		Assert.True(nuevo.sonidos);
	}

	[Fact]
	public void SinArchivoOArchivoAjenoDaLosValoresPorDefecto()
	{
		GameStatus sinArchivo = new GameObject("GameStatus").AddComponent<GameStatus>();
		Assert.Equal((0, true, true), (sinArchivo.nivelMaximo, sinArchivo.musica, sinArchivo.sonidos));

		// The file has another leading string and non-default values; getting (0, true, true) back
		// shows it was not taken as saved data.
		using (BinaryWriter escritor = new BinaryWriter(File.Create(Path.Combine(carpeta, "datos.dat"))))
		{
			escritor.Write("OtrosDatos");
			escritor.Write(4);
			escritor.Write(false);
			escritor.Write(false);
		}
		GameStatus ajeno = Guardado();
		Assert.Equal((0, true, true), (ajeno.nivelMaximo, ajeno.musica, ajeno.sonidos));
	}

	[Fact]
	public void UnSoloGameStatusViveEntreNiveles()
	{
		Cargar(0);
		GameStatus primero = GameStatus.gameStatus;
		primero.sonidos = false;
		Cargar(1);
		Cargar(0);

		Assert.Same(primero, GameStatus.gameStatus);
		Assert.Single(Host.Objects, o => o.GetComponent<GameStatus>() != null);
		Assert.False(GameStatus.gameStatus.sonidos);
	}

	[Fact]
	public void EmpezarUnNivelLoGuardaSiSuperaElMaximo()
	{
		// Reaching level 2 raises the saved maximum from 0 at once; replaying level 1 leaves the
		// maximum at 2.
		Jugar(2);
		Assert.Equal(2, GameStatus.gameStatus.nivelActual);
		Assert.Equal(2, Guardado().nivelMaximo);

		Jugar(1);
		Assert.Equal(1, GameStatus.gameStatus.nivelActual);
		Assert.Equal(2, GameStatus.gameStatus.nivelMaximo);
	}
}
