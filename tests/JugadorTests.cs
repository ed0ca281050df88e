/*
 * Checks the player's jump, touch control, facing, animation and stomps in level 1, along with
 * moving platforms and the menu character. Buttons go through Host.Held and touches through the
 * local Tocar, which holds a single touch for exactly one frame and then clears it.
 */
using UnityEngine;
using Xunit;

public class JugadorTests : Juego
{
	static void Tocar(float x, float y, TouchPhase fase)
	{
		Host.Touches = new[] { new Touch { position = new Vector2(x, y), phase = fase } };
		Host.Frame();
		Host.Touches = new Touch[0];
	}

	[Fact]
	public void SaltaALaAlturaFijadaYAterriza()
	{
		GameObject jugador = Jugar(1);
		// Jump is held for one frame only. Over the next 90 frames the peak must fall between 5.6
		// and 6, and the player must be back on the ground.
		Host.Held.Add("Jump");
		Host.Frame();
		Host.Held.Clear();
		float maximo = 0;
		for (int i = 0; i < 90; i++)
		{
			Host.Frame();
			maximo = System.Math.Max(maximo, jugador.transform.position.y);
		}
		Assert.InRange(maximo, 5.6f, 6f);
		Assert.Equal(0f, jugador.transform.position.y);
		Assert.True(ControlPrueba01.controlPrueba01.EstaEnElSuelo());
	}

	[Fact]
	public void LosToquesMuevenConVelocidadSuavizadaYSaltan()
	{
		GameObject jugador = Jugar(1);
		ControlPrueba01 control = ControlPrueba01.controlPrueba01;
		// A press at (100, 100) drives the player left, and the speed eases in: about -1.3 after
		// one frame and near -11 after 60.
		Tocar(100, 100, TouchPhase.Began);
		Assert.InRange(control.GetVelocidadHorizontal(), -1.4f, -1.2f);
		Host.Frame(60);
		Assert.InRange(control.GetVelocidadHorizontal(), -11f, -10.9f);
		Assert.True(jugador.transform.position.x < -8);

		Tocar(100, 100, TouchPhase.Ended);
		Host.Frame(60);
		Assert.InRange(control.GetVelocidadHorizontal(), -0.01f, 0f);

		// A stationary or moved touch at (100, 500) asks for +1. An Ended touch at (900, 300)
		// keeps it, while an Ended touch at (500, 500) or a Canceled one clears it to 0.
		Tocar(100, 500, TouchPhase.Stationary);
		Assert.Equal(1f, control.getVelocidadHorizontalDeseada());
		Tocar(100, 500, TouchPhase.Moved);
		Assert.Equal(1f, control.getVelocidadHorizontalDeseada());
		Tocar(900, 300, TouchPhase.Ended);
		Assert.Equal(1f, control.getVelocidadHorizontalDeseada());
		Tocar(500, 500, TouchPhase.Ended);
		Assert.Equal(0f, control.getVelocidadHorizontalDeseada());
		Tocar(100, 100, TouchPhase.Began);
		Tocar(100, 100, TouchPhase.Canceled);
		Assert.Equal(0f, control.getVelocidadHorizontalDeseada());

		// A Began touch at (900, 300) jumps; repeated while the player is airborne, it must leave
		// vertical speed under 21.5.
		Tocar(900, 300, TouchPhase.Began);
		Assert.True(jugador.transform.position.y > 0);
		Tocar(900, 300, TouchPhase.Began);
		Assert.True(control.GetVelocidadVertical() < 21.5f);
	}

	[Fact]
	public void LaAnimacionSigueLaDireccionYElEstado()
	{
		GameObject jugador = Jugar(1);
		Animator animator = jugador.GetComponent<Animator>();
		Assert.Equal(0, animator.GetInteger("estadoAnimacion"));

		// Holding left for ten frames gives state 3 and a 180° turn; a right touch restores the
		// identity rotation, and holding Jump gives state 2.
		Tocar(100, 100, TouchPhase.Stationary);
		Host.Frame(10);
		Assert.Equal(3, animator.GetInteger("estadoAnimacion"));
		Assert.Equal(Quaternion.Euler(0, 180, 0), jugador.transform.rotation);

		Tocar(100, 500, TouchPhase.Began);
		Assert.Equal(Quaternion.identity, jugador.transform.rotation);
		Host.Held.Add("Jump");
		Host.Frame(2);
		Assert.Equal(2, animator.GetInteger("estadoAnimacion"));
	}

	[Fact]
	public void PisarUnEnemigoLoMataYRebota()
	{
		GameObject jugador = Jugar(1);
		ControlPrueba01 control = jugador.GetComponent<ControlPrueba01>();
		GameObject enemigo = Objeto("EnemyB", "Enemy", 10);
		enemigo.AddComponent<Animator>();
		enemigo.AddComponent<EnemyBMovimiento>();
		GameObject zona = new GameObject("Zona");
		zona.transform.parent = enemigo.transform;
		zona.AddComponent<ZonaMuerteEnemigos>().jugador = control;
		Host.Frame();

		// Rising into the zone (velocity 5) leaves the enemy walking. Falling (-5) kills it and
		// bounces the player at sqrt(2 × 42 × 2.5) = sqrt(210) ≈ 14.49, with one sound at volume
		// 0.9.
		control.velocidadActualY = 5;
		Tocar(zona, jugador);
		Assert.Equal(1, enemigo.GetComponent<Animator>().GetInteger("estadoAnimacion"));

		control.velocidadActualY = -5;
		Tocar(zona, jugador);
		Assert.Equal(3, enemigo.GetComponent<Animator>().GetInteger("estadoAnimacion"));
		Assert.Equal(Mathf.Sqrt(2 * 42 * 2.5f), control.GetVelocidadVertical());
		Assert.Single(Host.Sounds);
		Assert.Equal(0.9f, Host.Sounds[0].volume, 5);

		GameStatus.gameStatus.sonidos = false;
		control.Kill();
		Assert.Single(Host.Sounds);
	}

	[Fact]
	public void LasPlataformasVanYVuelvenYLlevanAlJugador()
	{
		GameObject jugador = Jugar(1);
		MovimientoPlataforma h = Objeto("H", "Untagged", 10, 2).AddComponent<MovimientoPlataforma>();
		h.VelocidadH = 6;
		h.MaxRecorridoPingPong = 3;
		MovimientoPlataforma v = Objeto("V", "Untagged", 10, 2).AddComponent<MovimientoPlataforma>();
		v.VelocidadH = 0;
		v.VelocidadV = 6;
		v.MaxRecorridoPingPong = 3;
		MovimientoPlataforma cero = Objeto("Cero", "Untagged", -1, -1).AddComponent<MovimientoPlataforma>();
		cero.VelocidadH = 6;
		cero.VelocidadV = 6;
		cero.MaxRecorridoPingPong = 3;
		// At 6 units per second and a range of 3, H and V move about 2 units in 20 frames, only
		// about 2.5 by 35, and are heading back by 65.
		Host.Frame(20);
		Assert.InRange(h.transform.position.x, 11.9f, 12.1f);
		Assert.InRange(v.transform.position.y, 3.9f, 4.1f);
		Host.Frame(15);
		Assert.InRange(h.transform.position.x, 12.3f, 12.7f);
		Assert.InRange(v.transform.position.y, 4.3f, 4.7f);
		Host.Frame(30);
		Assert.InRange(h.transform.position.x, 10.2f, 10.7f);
		Assert.InRange(v.transform.position.y, 2.2f, 2.7f);
		Assert.InRange(cero.transform.position.x, -0.8f, -0.3f);
		Assert.InRange(cero.transform.position.y, -0.8f, -0.3f);

		// Inside the trigger, the player moves with H by the same x in the next frame; leaving it
		// clears the player's parent.
		jugador.transform.position = h.transform.position;
		Tocar(h.gameObject, jugador, "OnTriggerStay");
		float antes = jugador.transform.position.x;
		float plataforma = h.transform.position.x;
		Host.Frame();
		Assert.Equal(h.transform.position.x - plataforma, jugador.transform.position.x - antes, 3);
		Tocar(h.gameObject, jugador, "OnTriggerExit");
		Assert.Null(jugador.transform.parent);
	}

	[Fact]
	public void LaPlataformaCircularGiraAlrededorDeSuCentro()
	{
		MovimientoPlataforma c = Objeto("C", "Untagged", 10, 5).AddComponent<MovimientoPlataforma>();
		c.Circular = true;
		// After 45 frames C sits at (9, 4), one unit left of and below its start; with timeScale 0
		// it stays there for 10 frames.
		Host.Frame(45);
		Assert.InRange(c.transform.position.x, 8.99f, 9.01f);
		Assert.InRange(c.transform.position.y, 3.99f, 4.01f);
		Time.timeScale = 0;
		Host.Frame(10);
		Assert.InRange(c.transform.position.x, 8.99f, 9.01f);
	}

	[Fact]
	public void ElPersonajeDelMenuAnda()
	{
		GameObject personaje = new GameObject("Personaje");
		personaje.AddComponent<Animator>();
		personaje.AddComponent<MovimientoMenu>();
		Host.Frame();
		Assert.Equal(1, personaje.GetComponent<Animator>().GetInteger("estadoAnimacion"));
	}
}
