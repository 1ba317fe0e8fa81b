// The start: does the engine's part for the game's scripts and runs them from typed commands, one a line
// (see README).
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

var cena = new Cena ();
var inv = CultureInfo.InvariantCulture;
// Prints each scene object's place, read by reflection from the cat's public instance field of
// that name. Each name must be such a field holding a GameObject, or GetField gives null and the
// line throws.
foreach (var nome in new[] { "comidaRacao", "comidaAgua", "cama", "arranhador", "inicio", "bolinha" })
	Console.WriteLine (nome + " " + ((GameObject)typeof (IA_gato).GetField (nome).GetValue (cena.gato)).transform.position);

// The scene scripts run in this order. The loading script's Start sets the screen orientation and
// its Update asks for a scene, then the swing script's Update asks for another. Each printed name
// is the last scene asked for.
cena.loading.SendMessage ("Start");
Console.WriteLine ("orientacao " + Screen.orientation);
cena.loading.SendMessage ("Update");
Console.WriteLine ("cena pedida " + Application.loadedLevelName);
cena.swing.SendMessage ("Update");
Console.WriteLine ("cena pedida " + Application.loadedLevelName);
cena.Iniciar ();

string linha;
while ((linha = Console.ReadLine ()) != null)
{
	// RemoveEmptyEntries lets repeated spaces pass, so "toque  3 4" still splits into three parts.
	// Numbers are read in the invariant culture, with a dot as the decimal sign.
	var partes = linha.Split (' ', StringSplitOptions.RemoveEmptyEntries);
	float x, y;
	if (partes.Length == 3 && partes[0] == "toque" && float.TryParse (partes[1], NumberStyles.Float, inv, out x) && float.TryParse (partes[2], NumberStyles.Float, inv, out y))
		cena.Toque (x, y);
	else if (linha.Trim () == "cutucar")
		cena.Cutucar ();
	else if (partes.Length == 2 && partes[0] == "esperar" && float.TryParse (partes[1], NumberStyles.Float, inv, out x))
	{
		cena.Esperar (x);
		Console.WriteLine ("gato em " + cena.gato.transform.position + ", rumo " + cena.gato.transform.rotation.eulerAngles.y.ToString ("F1", inv) + ", clipe " + cena.gato.animation.playingClip);
	}
	else
	{
		// Class.field=value sets a public static field of the game's scripts; Class.field prints it.
		var igual = linha.IndexOf ('=');
		// With no '=', the whole line is the name and the field's value is printed. For example,
		// "IA_gato.comer=true" gives type IA_gato, field comer and the text "true".
		var nome = (igual < 0 ? linha : linha.Substring (0, igual)).Trim ();
		var ponto = nome.IndexOf ('.');
		var campo = ponto < 0 ? null : typeof (IA_gato).Assembly.GetType (nome.Substring (0, ponto))?.GetField (nome.Substring (ponto + 1), BindingFlags.Public | BindingFlags.Static);
		if (campo == null)
			Console.WriteLine ("comando desconhecido: " + linha);
		else if (igual < 0)
			Console.WriteLine (Convert.ToString (campo.GetValue (null), inv));
		else
		{
			// ChangeType turns the text into the field's type. Text that is not in that type's
			// format is reported as invalid and leaves the field unchanged.
			try { campo.SetValue (null, Convert.ChangeType (linha.Substring (igual + 1).Trim (), campo.FieldType, inv)); }
			catch (FormatException) { Console.WriteLine ("valor invalido: " + linha); }
		}
	}
}
// Unity saves the preferences when a game quits.
PlayerPrefs.Save ();
