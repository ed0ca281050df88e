/*
 * Drives enemies A, B and C, their fireballs, the turn markers and deadly props in level 1, and
 * checks animator state, movement and lives. Tests build an enemy with Enemigo, send it trigger
 * messages through Marcar or Tocar, advance time with Host.Frame, and read estadoAnimacion through
 * Estado and a one-frame x step through Paso.
 */
using UnityEngine;
using Xunit;

public class EnemigosTests : Juego
{
	GameObject jugador;

	public EnemigosTests() { jugador = Jugar(1); }

	/// <summary>
	/// Objeto already tags the object Enemy and gives it a CharacterController; the final frame
	/// lets the new components run once before the test acts.
	/// </summary>
	static GameObject Enemigo<TMovimiento, TVision>(float x) where TMovimiento : Component where TVision : Component
	{
		GameObject enemigo = Objeto("Enemy", "Enemy", x);
		enemigo.AddComponent<Animator>();
		enemigo.AddComponent<TMovimiento>();
		enemigo.AddComponent<TVision>();
		Host.Frame();
		return enemigo;
	}

	static int Estado(GameObject enemigo) { return enemigo.GetComponent<Animator>().GetInteger("estadoAnimacion"); }

	/// <summary>
	/// Every call advances the game by one frame; multiplied by 60, the step reads as units per
	/// second, so a step of -4/60 becomes -4.
	/// </summary>
	static float Paso(GameObject o)
	{
		float x = o.transform.position.x;
		Host.Frame();
		return o.transform.position.x - x;
	}

	/// <summary>
	/// The marker is the trigger, and the enemy's CharacterController is what enters it.
	/// </summary>
	static void Marcar<T>(GameObject enemigo) where T : Component
	{
		Tocar(new GameObject(typeof(T).Name).AddComponent<T>().gameObject, enemigo);
	}

	[Fact]
	public void EnemigoAPatrullaGiraCorreYGiraSiLoSaltan()
	{
		GameObject a = Enemigo<EnemyAMovimiento, EnemyAVision>(10);
		Host.Frame(60);
		Assert.InRange(Paso(a) * 60, -4.01f, -3.9f);
		Assert.Equal(1, Estado(a));

		Marcar<MTFinal>(a);
		Host.Frame(60);
		Assert.Equal(0, Estado(a));
		Assert.InRange(Paso(a), -0.001f, 0f);
		Host.Frame(60);
		Assert.Equal(1, Estado(a));
		Assert.Equal(Quaternion.identity, a.transform.rotation);

		// A sighting 5 units ahead gives state 2 and a charge of about 9.45 units per second;
		// losing sight turns the enemy within the call itself.
		jugador.transform.position = new Vector3(a.transform.position.x + 5, 0, 0);
		Tocar(a, jugador);
		Host.Frame(60);
		Assert.Equal(2, Estado(a));
		Assert.InRange(Paso(a) * 60, 9.4f, 9.5f);

		jugador.transform.position = a.transform.position;
		Tocar(a, jugador, "OnTriggerExit");
		Assert.Equal(Quaternion.Euler(0, 180, 0), a.transform.rotation);
		Host.Frame(60);
		Assert.InRange(Paso(a) * 60, -4.01f, -3.9f);
	}

	[Fact]
	public void EnemigoAExplotaAlInstanteYMuereDeslizandose()
	{
		GameObject a = Enemigo<EnemyAMovimiento, EnemyAVision>(10);
		GameObject area = new GameObject("Area");
		area.transform.parent = a.transform;
		area.AddComponent<EnemyAIxplosionArea>();
		Host.Frame(30);
		Tocar(area, new GameObject("Roca").AddComponent<CharacterController>().gameObject);
		Assert.Equal(1, Estado(a));
		Tocar(area, jugador);
		Assert.Equal(3, Estado(a));
		Assert.Equal(0f, Paso(a));
		// Counting from the touch, one sound comes within 15 frames, and the enemy lasts 89 frames
		// and is gone on the 90th.
		Host.Frame(14);
		Assert.Single(Host.Sounds);
		Host.Frame(74);
		Assert.NotNull(GameObject.Find("Enemy"));
		Host.Frame();
		Assert.Null(GameObject.Find("Enemy"));

		GameStatus.gameStatus.sonidos = false;
		GameObject b = Enemigo<EnemyAMovimiento, EnemyAVision>(10);
		Host.Frame(30);
		// After Die, neither the player nor a marker changes state 4; the body slides left and is
		// gone on the 120th frame, silently, because sounds are off.
		b.SendMessage("Die");
		Tocar(b, jugador);
		Marcar<MTFinal>(b);
		Assert.Equal(4, Estado(b));
		Assert.True(Paso(b) < -0.03f);
		Host.Frame(118);
		Assert.NotNull(GameObject.Find("Enemy"));
		Host.Frame();
		Assert.Null(GameObject.Find("Enemy"));
		Assert.Single(Host.Sounds);
	}

	[Fact]
	public void EnemigoBAplazaElGiroMientrasVeAlJugadorYMuere()
	{
		GameObject b = Enemigo<EnemyBMovimiento, EnemyBVision>(10);
		Marcar<MTInicio>(b);
		Assert.Equal(1, Estado(b));
		Marcar<MTFinal>(b);
		jugador.transform.position = new Vector3(15, 0, 0);
		Tocar(b, jugador);
		Assert.Equal(0, Estado(b));
		// While the player stays in view, enemy B waits in state 0 without moving; only the exit
		// lets it walk on.
		Host.Frame(120 + 150);
		Assert.Equal(0, Estado(b));
		Assert.Equal(0f, Paso(b), 3);

		Tocar(b, jugador, "OnTriggerExit");
		Host.Frame(30);
		Assert.Equal(1, Estado(b));
		Assert.True(Paso(b) > 0);
		Tocar(b, jugador);
		Host.Frame(60);
		Assert.Equal(2, Estado(b));
		Assert.InRange(Paso(b) * 60, 9.4f, 9.5f);

		b.SendMessage("Die");
		Assert.Equal(3, Estado(b));
		Host.Frame(54);
		Assert.Null(GameObject.Find("Enemy"));
	}

	[Fact]
	public void EnemigoCParaYDisparaCadaDosSegundosMientrasVeAlJugador()
	{
		GameObject c = Enemigo<EnemyCMovimiento, EnemyCVision>(10);
		EnemyCMovimiento movimiento = c.GetComponent<EnemyCMovimiento>();
		// The prefab waits at (-50, 5), yet the clone appears at the enemy's x - 1 and a height of
		// 2.
		movimiento.bolaFuegoIzq = Objeto("BolaIzq", "Untagged", -50, 5);
		movimiento.bolaFuegoIzq.AddComponent<BolaFuegoIzq>();
		Host.Frame(60);
		Tocar(c, jugador);
		Assert.Equal(2, Estado(c));
		Host.Frame(60);
		GameObject bola = GameObject.Find("BolaIzq(Clone)");
		Assert.Equal(c.transform.position.x - 1, bola.transform.position.x, 1);
		Assert.Equal(2f, bola.transform.position.y);
		Assert.True(Paso(c) > -0.01f);
		Assert.True(Paso(bola) < 0);
		// Two sounds but one clone 180 frames after the sighting: the first ball is gone and a
		// second has been fired. The == check relies on a destroyed object comparing equal to
		// null, because the variable still holds it.
		Host.Frame(118);
		Assert.True(bola == null);
		Assert.Equal(2, Host.Sounds.Count);
		Assert.Single(Host.Objects, o => o.name == "BolaIzq(Clone)");

		jugador.transform.position = new Vector3(30, 0, 0);
		Tocar(c, jugador, "OnTriggerExit");
		Host.Frame(240);
		Assert.Equal(2, Host.Sounds.Count);
		Assert.Equal(1, Estado(c));
		Assert.InRange(Paso(c) * 60, -4.01f, -3.9f);

		c.SendMessage("Die");
		Assert.Equal(3, Estado(c));
		Host.Frame(97);
		Assert.Null(GameObject.Find("Enemy"));
	}

	[Fact]
	public void LasBolasDeFuegoVuelanYMatanAlJugador()
	{
		GameObject der = Objeto("BolaDer", "Untagged", 10, 2);
		der.AddComponent<BolaFuegoDer>();
		GameObject izq = Objeto("BolaIzq", "Untagged", 10, 2);
		izq.AddComponent<BolaFuegoIzq>();
		Host.Frame(60);
		Assert.InRange(Paso(der) * 60, 7.9f, 8f);
		Assert.InRange(Paso(izq) * 60, -8f, -7.9f);

		// Ball against ball costs no life. The player's touch takes one and moves the ball to z =
		// -5, and 80 frames later only that ball is gone.
		Tocar(der, izq);
		Host.Frame(20);
		Assert.Equal(5, GameStatus.gameStatus.vidas);
		Tocar(izq, jugador);
		Assert.Equal(4, GameStatus.gameStatus.vidas);
		Assert.Equal(-5f, izq.transform.position.z);
		Host.Frame(70 + 10);
		Assert.Null(GameObject.Find("BolaIzq"));
		Assert.NotNull(GameObject.Find("BolaDer"));
	}

	[Fact]
	public void LasMarcasDeGiroSoloAvisanAEnemigos()
	{
		GameObject a = Enemigo<EnemyAMovimiento, EnemyAVision>(10);
		// Untagged, the enemy ignores the marker; tagged again, each marker in turn changes its
		// state or facing.
		a.tag = "Untagged";
		Marcar<MTInicioSeguro>(a);
		Assert.Equal(Quaternion.identity, a.transform.rotation);
		a.tag = "Enemy";
		Marcar<MTFinalSeguro>(a);
		Assert.True(Paso(a) > 0);
		Marcar<MTInicio>(a);
		Assert.Equal(0, Estado(a));
		Marcar<MTInicioSeguro>(a);
		Assert.Equal(Quaternion.Euler(0, 180, 0), a.transform.rotation);
		Assert.Equal(1, Estado(a));
		Marcar<MTFinal>(a);
		Assert.Equal(0, Estado(a));
	}

	[Fact]
	public void LosPeligrosMatanSoloAlJugador()
	{
		GameObject pincho = new GameObject("Pinchos");
		pincho.AddComponent<ElementoQueMata>();
		Tocar(pincho, Enemigo<EnemyBMovimiento, EnemyBVision>(10));
		Assert.Equal(5, GameStatus.gameStatus.vidas);
		Tocar(pincho, jugador);
		Assert.Equal(4, GameStatus.gameStatus.vidas);
	}
}
