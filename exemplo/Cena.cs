// The engine's part for the game's scripts: builds the scene in code and runs it frame by frame, as Unity
// would.
using UnityEngine;

public class Cena
{
	public readonly LoadingGato loading = new LoadingGato ();
	public readonly LoadSwing swing = new LoadSwing ();
	public readonly Idioma idioma = new Idioma ();
	// The cat stands at the origin, its scene objects a couple of units away on the floor.
	public readonly IA_gato gato = new IA_gato {
		comidaRacao = Objeto (2, 0),
		comidaAgua = Objeto (-2, 0),
		cama = Objeto (0, 2),
		arranhador = Objeto (0, -2),
		inicio = Objeto (1.5f, 1.5f),
		bolinha = Objeto (-1.5f, -1.5f)
	};

	static GameObject Objeto (float x, float z)
	{
		var objeto = new GameObject ();
		objeto.transform.position = new Vector3 (x, 0, z);
		return objeto;
	}

	public void Iniciar ()
	{
		idioma.SendMessage ("Start");
		gato.SendMessage ("Start");
	}

	// A tap on the floor at a screen point: as the floor's script does, it sets clicouplano, and Mouse0 is
	// down at that point for the next frame.
	public void Toque (float x, float y)
	{
		IA_gato.clicouplano = true;
		Input.mousePosition = new Vector3 (x, y, 0);
		Input.keysDown.Add (KeyCode.Mouse0);
	}

	// A tap on the cat: Fire1 is down for the next frame, and the cat gets OnMouseOver, as Unity sends it.
	public void Cutucar ()
	{
		Input.buttonsDown.Add ("Fire1");
		gato.SendMessage ("OnMouseOver");
	}

	// Frames at 60 a second, Idioma's and the cat's Update each frame.
	public void Esperar (float segundos)
	{
		Time.deltaTime = 1 / 60f;
		for (int i = (int)System.Math.Round (segundos * 60); i > 0; i--)
		{
			idioma.SendMessage ("Update");
			gato.SendMessage ("Update");
			Input.keysDown.Clear ();
			Input.buttonsDown.Clear ();
		}
	}
}
