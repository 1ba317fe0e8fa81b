/*
 * Checks the cat's behaviour through Cena. Each test starts the scripts, sets one of IA_gato's
 * public static flags or taps the floor, advances whole frames at 60 a second, and then checks the
 * cat's place with Em and the clip that is playing. Waits often come in pairs around a change,
 * such as 4.9 and then 0.2 seconds around the end of eating, so that the asserts test both sides
 * of it. Teste resets the static state before each test.
 */
using UnityEngine;
using Xunit;

public class GatoTestes : Teste
{
	IA_gato gato { get { return cena.gato; } }
	string Clipe { get { return gato.animation.playingClip; } }

	// On the point, within the cat's own arrival range (rminF) and the step that follows it.
	bool Em (Vector3 ponto)
	{
		var d = gato.transform.position - ponto;
		return System.Math.Abs (d.x) <= 0.12f && System.Math.Abs (d.z) <= 0.12f;
	}

	void EsperarAte (System.Func<bool> condicao)
	{
		// Advances one frame at a time until the condition holds, for at most 6000 frames (100
		// seconds). A condition that is never met ends the loop, and the next assert fails instead
		// of the test hanging.
		for (int i = 0; i < 6000 && !condicao (); i++)
			cena.Esperar (1 / 60f);
	}

	[Fact]
	public void Anda_ate_o_toque ()
	{
		var ponto = new Vector3 (3, 0, 4);
		gato.transform.position = new Vector3 (1, 0, 1);
		cena.Iniciar ();
		cena.Esperar (1);
		Assert.True (Em (new Vector3 (1, 0, 1)));
		cena.Toque (3, 4);
		cena.Esperar (1 / 60f);
		// Screen point (3, 4) lies above floor point (3, 0, 4). From (1, 0, 1) the way there is
		// (2, 0, 3), so the heading is atan2(2, 3), about 33.69 degrees.
		Assert.InRange (gato.transform.rotation.eulerAngles.y, 33.6f, 33.7f);
		Assert.Equal ("A_run", Clipe);
		EsperarAte (() => Clipe != "A_run");
		Assert.Equal ("A_walk", Clipe);
		// The run gives way to a walk when the cat is 0.45 to 0.5 units from the tapped point.
		Assert.InRange ((ponto - gato.transform.position).magnitude, 0.45f, 0.5f);
		cena.Esperar (5);
		// Precision 3 means the remaining distance rounds to zero at three decimals.
		Assert.Equal (0, (ponto - gato.transform.position).magnitude, 3);
		Assert.Contains (Clipe, new[] { "A_idle", "B_idle", "C_idle" });
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void Come_ou_bebe_e_volta_a_sentar (bool beber)
	{
		cena.Iniciar ();
		IA_gato.comer = !beber;
		IA_gato.beber = beber;
		cena.Esperar (1);
		Assert.Equal ("A_walk", Clipe);
		EsperarAte (() => IA_gato.comendo);
		Assert.True (Em ((beber ? gato.comidaAgua : gato.comidaRacao).transform.position));
		cena.Esperar (4.9f);
		Assert.Equal ("A_eat", Clipe);
		cena.Esperar (0.2f);
		Assert.Equal ("A_walk", Clipe);
		EsperarAte (() => IA_gato.sentado);
		Assert.True (Em (gato.inicio.transform.position));
		cena.Esperar (1);
		Assert.Equal ("B_idle", Clipe);
	}

	[Fact]
	public void Deita_na_cama_e_dorme ()
	{
		cena.Iniciar ();
		IA_gato.deitar = true;
		cena.Esperar (1);
		Assert.Equal ("A_walk", Clipe);
		EsperarAte (() => IA_gato.deitado);
		Assert.True (Em (gato.cama.transform.position));
		cena.Esperar (2.9f);
		Assert.Equal ("C_idle", Clipe);
		cena.Esperar (0.2f);
		Assert.Equal ("C_Sleep", Clipe);
	}

	[Fact]
	public void Arranha_e_chamado_para_de_arranhar ()
	{
		cena.Iniciar ();
		IA_gato.arranhar = true;
		cena.Esperar (1);
		Assert.Equal ("A_walk", Clipe);
		EsperarAte (() => IA_gato.chamou);
		Assert.True (Em (gato.arranhador.transform.position));
		cena.Esperar (1);
		Assert.Equal ("A_nail_pole_start", Clipe);
		cena.Esperar (0.5f);
		Assert.Equal ("A_nail_pole_idle", Clipe);
		IA_gato.chamando = true;
		// Two frames after being called, the cat is already leaving the pole.
		cena.Esperar (2 / 60f);
		Assert.Equal ("A_nail_pole_end", Clipe);
		cena.Esperar (0.5f);
		Assert.False (IA_gato.chamou || IA_gato.chamando);
		cena.Esperar (1);
		Assert.True (Em (gato.arranhador.transform.position));

		// Called alone, it goes to inicio the same way.
		IA_gato.chamando = true;
		EsperarAte (() => IA_gato.chamou);
		Assert.True (Em (gato.inicio.transform.position));
		cena.Esperar (1 / 60f);
		Assert.Equal ("A_nail_pole_start", Clipe);
	}

	[Fact]
	public void Brinca_com_a_bolinha ()
	{
		cena.Iniciar ();
		IA_gato.brincarB = true;
		cena.Esperar (1);
		Assert.Equal ("A_run", Clipe);
		cena.Esperar (4);
		Assert.True (Em (gato.bolinha.transform.position));
		Assert.Equal ("A_jump_all", Clipe);

		// The ball is moved one unit past its place from Cena and held. The cat walks to it and
		// clears segurando when it takes the ball.
		gato.bolinha.transform.position = new Vector3 (-1.5f, 0, -2.5f);
		Bolinha.segurando = true;
		cena.Esperar (1);
		Assert.Equal ("A_walk", Clipe);
		EsperarAte (() => !Bolinha.segurando);
		Assert.True (Em (gato.bolinha.transform.position));
		cena.Esperar (0.9f);
		Assert.Equal ("A_play", Clipe);
		// The ball is let go between 0.9 and 1.1 seconds after the cat takes it.
		Assert.False (Bolinha.soltarbola);
		cena.Esperar (0.2f);
		Assert.True (Bolinha.soltarbola);
	}

	[Fact]
	public void Lava_a_pata_e_limpa_a_orelha_ate_o_tempo_acabar ()
	{
		cena.Iniciar ();
		IA_gato.clicoupata = true;
		cena.Esperar (1.6f);
		Assert.Equal ("B_wash", Clipe);
		cena.Esperar (0.2f);
		Assert.False (IA_gato.clicoupata);
		IA_gato.clicoupataorelha = true;
		cena.Esperar (1);
		Assert.Equal ("B_picks", Clipe);
		cena.Esperar (4.5f);
		Assert.False (IA_gato.clicoupataorelha);
		Assert.Equal ("B_idle", Clipe);
	}

	[Fact]
	public void Cutucado_parado_reage_e_volta_ao_descanso ()
	{
		cena.Iniciar ();
		cena.Esperar (0.5f);
		cena.Cutucar ();
		cena.Esperar (1.5f);
		// A tap at rest may give either of these clips, and 0.3 seconds later the cat is back to
		// B_idle.
		Assert.Contains (Clipe, new[] { "A_play", "B_picks" });
		cena.Esperar (0.3f);
		Assert.Equal ("B_idle", Clipe);
	}

	[Fact]
	public void Gato_sentado_ignora_toques ()
	{
		cena.Iniciar ();
		// While sitting, the cat ignores the tap and stays exactly at its starting zero position.
		IA_gato.sentado = true;
		cena.Toque (3, 4);
		cena.Esperar (1);
		Assert.Equal (0, gato.transform.position.magnitude);
	}

	[Fact]
	public void Alvo_alem_de_rmaxF_nao_e_buscado ()
	{
		cena.Iniciar ();
		// At forty units away, the bowl is beyond rmaxF, so asking the cat to eat leaves it where
		// it is.
		gato.comidaRacao.transform.position = new Vector3 (40, 0, 0);
		IA_gato.comer = true;
		cena.Esperar (1);
		Assert.Equal (0, gato.transform.position.magnitude);
	}
}
