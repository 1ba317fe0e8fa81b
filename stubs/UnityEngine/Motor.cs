// Stand-in for the Unity engine, which is not rebuilt: time, input, scenes, screen and saved preferences,
// as the host sets them and the game's scripts call them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode { Mouse0 = 323 }

	public enum ScreenOrientation { Unknown = 0, LandscapeLeft = 3 }

	public static class Screen
	{
		public static ScreenOrientation orientation { get; set; }
	}

	public static class Application
	{
		// The scene last asked for.
		public static string loadedLevelName { get; private set; }

		public static void LoadLevel (string name)
		{
			loadedLevelName = name;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; set; }
	}

	public static class Random
	{
		static readonly System.Random gerador = new System.Random ();

		// max is excluded.
		public static int Range (int min, int max)
		{
			return gerador.Next (min, max);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.Error.WriteLine (message);
		}
	}

	// What happened in this frame: the host fills it before the frame and clears it after.
	public static class Input
	{
		public static Vector3 mousePosition { get; set; }
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode> ();
		public static readonly HashSet<string> buttonsDown = new HashSet<string> ();

		public static bool GetKeyDown (KeyCode key)
		{
			return keysDown.Contains (key);
		}

		public static bool GetButtonDown (string buttonName)
		{
			return buttonsDown.Contains (buttonName);
		}
	}

	// Kept in a plain text file in the working directory, a key=value a line: read at the first GetInt and
	// written by Save.
	public static class PlayerPrefs
	{
		const string arquivo = "PlayerPrefs.txt";
		static Dictionary<string, int> valores;

		static Dictionary<string, int> Valores
		{
			get
			{
				if (valores == null)
				{
					valores = new Dictionary<string, int> ();
					if (File.Exists (arquivo))
						foreach (var linha in File.ReadAllLines (arquivo))
						{
							var partes = linha.Split ('=');
							valores[partes[0]] = int.Parse (partes[1]);
						}
				}
				return valores;
			}
		}

		public static int GetInt (string key, int defaultValue = 0)
		{
			int valor;
			return Valores.TryGetValue (key, out valor) ? valor : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			Valores[key] = value;
		}

		public static void Save ()
		{
			File.WriteAllLines (arquivo, Valores.Select (p => p.Key + "=" + p.Value));
		}

		public static void DeleteAll ()
		{
			valores = new Dictionary<string, int> ();
		}
	}
}
