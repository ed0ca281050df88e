using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game anew, with its datos.dat in a folder of its own, and builds the
// levels as the example does.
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

	// The menu, then that level, as a player would reach it.
	protected static GameObject Jugar(int nivel)
	{
		Cargar(0);
		Cargar(nivel);
		return GameObject.Find("Player");
	}

	protected static bool Dibujado(string texto)
	{
		return Host.Drawn.Exists(d => d.text == texto);
	}

	protected static void Pulsar(string texto)
	{
		Assert.True(Host.Click(texto), texto + " is not drawn");
	}

	// What the host's physics would send: a trigger message from another object's collider.
	protected static void Tocar(GameObject trigger, GameObject otro, string mensaje = "OnTriggerEnter")
	{
		trigger.SendMessage(mensaje, otro.GetComponent<CharacterController>());
	}

	protected static GameObject Objeto(string nombre, string tag, float x, float y = 0)
	{
		GameObject o = new GameObject(nombre) { tag = tag };
		o.transform.position = new Vector3(x, y, 0);
		o.AddComponent<CharacterController>();
		return o;
	}

	// A new start of the game reads what the last one saved.
	protected GameStatus Guardado()
	{
		Host.Reset();
		Application.persistentDataPath = carpeta;
		Host.Builder = Escenas.Construir;
		return new GameObject("GameStatus").AddComponent<GameStatus>();
	}
}
