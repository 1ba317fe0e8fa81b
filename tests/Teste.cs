/*
 * Gives every test a new Cena and, in the constructor that xUnit runs once per test, puts the
 * static state of the scripts and the engine classes back to its defaults. Its test classes then
 * check the two scene-change scripts and Idioma's texts and saved choices.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share static state: the tests run one at a time, each from a fresh state.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class Teste
{
	protected readonly Cena cena = new Cena ();

	protected Teste ()
	{
		// Every public static field in the scripts' assembly goes back to its default: false or
		// zero for value types and null otherwise. This way flags and texts set by one test do not
		// reach the next.
		foreach (var tipo in typeof (IA_gato).Assembly.GetTypes ())
			foreach (var campo in tipo.GetFields (BindingFlags.Public | BindingFlags.Static))
				campo.SetValue (null, campo.FieldType.IsValueType ? Activator.CreateInstance (campo.FieldType) : null);
		// DeleteAll leaves the preferences empty but not null, so PlayerPrefs.txt is not read
		// again for the rest of the run.
		PlayerPrefs.DeleteAll ();
		Input.keysDown.Clear ();
		Input.buttonsDown.Clear ();
		// With the orientation Unknown and no scene name, the scene tests see only what the
		// scripts themselves set.
		Screen.orientation = ScreenOrientation.Unknown;
		Application.LoadLevel (null);
	}
}

public class CenasTestes : Teste
{
	[Fact]
	public void LoadingGato_poe_a_tela_deitada_e_pede_Inicio ()
	{
		cena.loading.SendMessage ("Start");
		Assert.Equal (ScreenOrientation.LandscapeLeft, Screen.orientation);
		cena.loading.SendMessage ("Update");
		Assert.Equal ("Inicio", Application.loadedLevelName);
	}

	[Fact]
	public void LoadSwing_pede_Jogo ()
	{
		cena.swing.SendMessage ("Update");
		Assert.Equal ("Jogo", Application.loadedLevelName);
	}
}

public class IdiomaTestes : Teste
{
	[Fact]
	public void Idioma_salvo_da_os_textos_e_Update_salva_as_escolhas ()
	{
		Nome_Usuario.NomeUsuario = "Mia";
		SistemaNick.Login = "gato1";
		// A saved "ingles" of 1 before Start leads to the English texts asserted below.
		PlayerPrefs.SetInt ("ingles", 1);
		cena.Iniciar ();
		cena.Esperar (1 / 60f);
		Assert.Equal ("Exit?", Idioma.sair);
		Assert.StartsWith ("Hello Mia,", Idioma.bemvindo);
		Assert.Equal ("already exists: gato1", Idioma.RGjaexiste);

		Idioma.ingles = false;
		Idioma.brasil = true;
		Idioma.espanha = true;
		cena.Esperar (1 / 60f);
		Assert.Equal ("Salir?", Idioma.sair);
		Assert.Equal ("Ya existe: gato1", Idioma.RGjaexiste);
		// Update saved the three choices as 0 or 1.
		Assert.Equal (new[] { 0, 1, 1 }, new[] { PlayerPrefs.GetInt ("ingles"), PlayerPrefs.GetInt ("brasil"), PlayerPrefs.GetInt ("espanha") });
	}

	[Fact]
	public void Sem_nada_salvo_os_textos_sao_em_portugues ()
	{
		// With nothing saved, the texts are in Portuguese.
		cena.Iniciar ();
		cena.Esperar (1 / 60f);
		Assert.Equal ("Quer mesmo Sair? :'(", Idioma.sair);
		Assert.StartsWith ("Ola jogador", Idioma.bemvindoNovato);
	}
}
