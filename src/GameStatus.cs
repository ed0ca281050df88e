/*
 * Keeps one GameStatus across scene loads holding current level, lives and music and sound flags.
 * Awake sets the save path, claims or rejects the shared static instance and loads the saved
 * values. Guardar writes a marker string, the highest level and both flags with a BinaryWriter,
 * and Cargar reads them back in that same order.
 */
using UnityEngine;
using System.IO;

[System.Serializable]
class DatosAGuardar
{
	public int nivelMaximo;
	public bool musica;
	public bool sonidos;

	public DatosAGuardar(int nivelMax, bool music, bool sonid)
	{
		nivelMaximo = nivelMax;
		musica = music;
		sonidos = sonid;
	}
	
	public int getNivelMaximo()
	{
		return nivelMaximo;
	}
	public bool getMusica()
	{
		return musica;
	}
	public bool getSonidos()
	{
		return sonidos;
	}
}

public class GameStatus : MonoBehaviour
{
	public int nivelMaximo;
	public int nivelActual;
	public int vidas;
	public bool musica;
	public bool sonidos;
	public static GameStatus gameStatus;

	private string rutaArchivo;

	
	void Awake()
	{
		rutaArchivo = Application.persistentDataPath + "/datos.dat";

		// The first instance becomes the shared one and survives scene loads; any later one
		// destroys its object.
		if (gameStatus == null)
		{
			gameStatus = this;
			DontDestroyOnLoad(gameObject);
		}
		else if (gameStatus != this)
		{
			Destroy(gameObject);
		}

		// Cargar overwrites these with the saved values or with its defaults.
		musica = false;
		sonidos = false;
		Cargar();
	}
	
	void Start () 
	{
		nivelActual=0;
		vidas=5;
	}
	
	void Update () 
	{
	}

	public void setMusica(bool m)
	{
		musica=m;
	}
	public void setSonidos(bool s)
	{
		sonidos=s;
	}
	
	public void Guardar()
	{
		FileStream archivo = File.Create(rutaArchivo);
		BinaryWriter escritor = new BinaryWriter(archivo);
		
		DatosAGuardar datos = new DatosAGuardar(nivelMaximo, musica, sonidos);
		
		// The marker comes first so Cargar can reject a file that does not start with it.
		escritor.Write("DatosAGuardar");
		escritor.Write(datos.getNivelMaximo());
		escritor.Write(datos.getMusica());
		escritor.Write(datos.getSonidos());
		escritor.Close();
	}
	
	private void Cargar()
	{
		DatosAGuardar datos = null;
		if (File.Exists(rutaArchivo))
		{
			FileStream archivo = File.Open(rutaArchivo, FileMode.Open);
			BinaryReader lector = new BinaryReader(archivo);
			// A mismatched marker leaves datos null, so the defaults below are used.
			if (lector.ReadString() == "DatosAGuardar")
			{
				datos = new DatosAGuardar(lector.ReadInt32(), lector.ReadBoolean(), lector.ReadBoolean());
			}

			lector.Close();
		}

		if (datos != null)
		{
			nivelMaximo = datos.getNivelMaximo();
			musica = datos.getMusica();
			sonidos = datos.getSonidos();
		}
		else
		{
			// With no file or a bad marker the game starts at level 0 with music and sounds on.
			nivelMaximo = 0;
			musica = true;
			sonidos = true;
		}
	}
}
