using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game anew, with its datos.dat in a folder of its own.
public abstract class Juego : IDisposable
{
	protected readonly string carpeta = Directory.CreateTempSubdirectory().FullName;

	protected Juego()
	{
		Host.Reset();
		Application.persistentDataPath = carpeta;
		PropiedadesNivel.inPause = false;
		Respawn.numRespawnActivo = 0;
		Host.Builder = Escenas.Construir;
	}

	public void Dispose()
	{
		Host.Reset();
		Directory.Delete(carpeta, true);
	}

	protected static void Cargar(int nivel)
	{
		Application.LoadLevel(nivel);
		Host.Frame(2);
	}

	protected static bool Dibujado(string texto)
	{
		return Host.Drawn.Exists(d => d.text == texto);
	}
}
