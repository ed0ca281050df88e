// Plays Unity's part in a console: loads level 0, runs frames and prints what each screen drew.
// A typed line clicks the button with that text or number; Jump, Fire3 or Escape holds that
// input for one frame. It ends when the game quits or the input ends.
using System;
using System.Linq;
using UnityEngine;

Host.Builder = Escenas.Construir;
Application.LoadLevel(0);
Host.Frame(2);
Mostrar();
string linea;
while (!Host.QuitRequested && (linea = Console.ReadLine()) != null)
{
	linea = linea.Trim();
	var botones = Host.Drawn.Where(d => d.kind == "Button").ToList();
	if (int.TryParse(linea, out int numero) && numero >= 1 && numero <= botones.Count) linea = botones[numero - 1].text;
	if (linea == "Jump" || linea == "Fire3" || linea == "Escape")
	{
		Host.Held.Add(linea);
		Host.Frame();
		Host.Held.Clear();
	}
	else if (!Host.Click(linea)) Console.WriteLine("(no button \"" + linea + "\" on this screen)");
	Host.Frame(2);
	Mostrar();
}

static void Mostrar()
{
	Console.WriteLine("----- " + Application.loadedLevelName);
	int i = 0;
	foreach (var d in Host.Drawn)
	{
		string texto = (d.text ?? "").Replace("\n", " ");
		Console.WriteLine(d.kind == "Button" ? "  [" + ++i + "] " + texto : "  " + d.kind + ": " + texto);
	}
}
