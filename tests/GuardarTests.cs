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
		Host.Reset();
		Application.persistentDataPath = carpeta;

		GameStatus nuevo = new GameObject("GameStatus").AddComponent<GameStatus>();

		Assert.Same(nuevo, GameStatus.gameStatus);
		Assert.Equal(3, nuevo.nivelMaximo);
		Assert.False(nuevo.musica);
		Assert.True(nuevo.sonidos);
	}
}
