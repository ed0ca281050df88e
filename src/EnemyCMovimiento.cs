/*
 * Walks an enemy along x with a CharacterController and reacts to messages from marker triggers
 * and its vision script. Update moves it each frame toward inputX times the walk or run speed,
 * eased by getVectorMovimiento, and the message handlers mostly change inputX, orientacion and the
 * animator state. GiroDerecha and GiroIzquierda halt it and turn it after 2 seconds, Visto halts
 * it and starts fireballs, Perdido resumes walking and Saltado turns at once. Die sets muriendo,
 * which blocks those handlers, then destroys the object.
 */
using UnityEngine;

public class EnemyCMovimiento : MonoBehaviour {

	Animator animator;
	public CharacterController controller;

	public float velocidadAndar = 8.0f;
	public float suavizadoMovimientoHorizontal = 8.0f;
	private float velocidadActualX;

	public float velocidadCorrer = 14.0f;

	/// <summary>
	/// Multiplier on the selected speed whose sign is the direction, so -0.5 walks left at 4 units
	/// per second with the default walk speed.
	/// </summary>
	float inputX=-0.5f;
	bool corriendo = false;

	public GameObject bolaFuegoDer;
	public GameObject bolaFuegoIzq;

	int orientacion = 0; // 0 izquierda - 1 derecha
	bool parado = false;
	bool visto = false;
	bool isShooting = false;
	bool muriendo = false;

	public AudioClip sonidoDisparando;

	public float volumenSonidos = 0.4f;

	// Use this for initialization
	void Start () {
		controller = GetComponent<CharacterController>();
		animator = GetComponent<Animator>();
		animator.SetInteger("estadoAnimacion", 1);
	}
	
	// Update is called once per frame
	void Update () {
		
		Vector3 movimientoVector = getVectorMovimiento(
			inputX);

				controller.Move(movimientoVector);
		
	}

	/// <summary>
	/// Closes the gap to the target speed by suavizado times deltaTime of it each frame: target 8 ×
	/// -0.5 = -4, current 0 and dt 0.02 give current -0.64 and a step of -0.0128 units.
	/// </summary>
	Vector3 getVectorMovimiento(float inputX)
	{
		float velocidadHorizontal;
		if (corriendo)
		{
			velocidadHorizontal = velocidadCorrer * inputX;
		}
		else
		{
			velocidadHorizontal = velocidadAndar * inputX;
		}

		float diferenciaEntreVelocidades = velocidadHorizontal - velocidadActualX;

		velocidadActualX += diferenciaEntreVelocidades * suavizadoMovimientoHorizontal * Time.deltaTime;

		float deltaX = velocidadActualX * Time.deltaTime;
		
		// Move gets no vertical component, so nothing here applies gravity.
		return new Vector3(deltaX, 0, 0);
			
	}

	/// <summary>
	/// Acts only while facing left; it halts and schedules the right turn, which itself waits while
	/// the player is seen.
	/// </summary>
	void GiroDerecha()
	{
		if (!muriendo)
		{
			if(orientacion == 0)
			{
				parado = true;
				inputX = 0;

				animator.SetInteger("estadoAnimacion", 0);

				Invoke("ArrancarGiroDerecha", 2.0f);
			}
		}
	}

	void GiroIzquierda()
	{
		if (!muriendo)
		{
			if(orientacion == 1)
			{
				parado = true;
				inputX = 0;

				animator.SetInteger("estadoAnimacion", 0);

				Invoke("ArrancarGiroIzquierda", 2.0f);
			}
		}
	}

	/// <summary>
	/// While the player is seen it retries every 3 seconds instead of turning.
	/// </summary>
	void ArrancarGiroDerecha()
	{
		if (!visto)
		{
				transform.rotation = Quaternion.Euler(0f, 0f, 0f);
				Vector3 posicion = transform.position;
				posicion.z = 0;
				transform.position = posicion;

				inputX = 0.5f;

				animator.SetInteger("estadoAnimacion", 1);

				orientacion = 1;
				parado = false;
		}
		else
		{
			Invoke("ArrancarGiroDerecha", 3.0f);
		}
		
	}
	
	void ArrancarGiroIzquierda()
	{
		if (!visto)
		{
				transform.rotation = Quaternion.Euler(0f, 180f, 0f);
				Vector3 posicion = transform.position;
				posicion.z = 0;
				transform.position = posicion;

				inputX = -0.5f;

				animator.SetInteger("estadoAnimacion", 1);

				orientacion = 0;
				parado = false;
		}
		else
		{
			Invoke("ArrancarGiroIzquierda", 3.0f);
		}
		
	}

	/// <summary>
	/// Halts and schedules the first shot one second later; PrimerDisparo then reschedules itself
	/// every 2 seconds.
	/// </summary>
	void Visto()
	{
		if (!muriendo)
		{
			visto = true;

			parado = true;
			inputX = 0;

			animator.SetInteger("estadoAnimacion", 2);

			Invoke("PrimerDisparo", 1.0f);
		}
	}

	void Perdido()
	{
		if (!muriendo)
		{
			visto = false;

			corriendo = false;
			animator.SetInteger("estadoAnimacion", 1);

			parado=false;
			if(orientacion == 0)
			{
				inputX = -0.5f;
			}
			else
			{
				inputX = 0.5f;
			}
		}
	}

	/// <summary>
	/// Turns to the opposite side at once, skipping the 2-second pause; the turn's seen check
	/// passes because visto was just cleared.
	/// </summary>
	void Saltado()
	{
		if (!muriendo)
		{
			visto = false;

			corriendo = false;

			if (orientacion == 0)
			{
				ArrancarGiroDerecha();
			}
			else
			{
				ArrancarGiroIzquierda();
			}
		}
	}

	/// <summary>
	/// Turns right immediately, with no death, vision or pause check.
	/// </summary>
	void GiroDerechaSeguro()
	{
				transform.rotation = Quaternion.Euler(0f, 0f, 0f);
				Vector3 posicion = transform.position;
				posicion.z = 0;
				transform.position = posicion;

				inputX = 0.5f;

				animator.SetInteger("estadoAnimacion", 1);

				orientacion = 1;
				parado = false;	
	}
	
	void GiroIzquierdaSeguro()
	{
				transform.rotation = Quaternion.Euler(0f, 180f, 0f);
				Vector3 posicion = transform.position;
				posicion.z = 0;
				transform.position = posicion;

				inputX = -0.5f;

				animator.SetInteger("estadoAnimacion", 1);

				orientacion = 0;
				parado = false;
		
	}


	/// <summary>
	/// isShooting stops an extra call, such as one from a repeated Visto, from firing inside the
	/// 2-second window.
	/// </summary>
	void PrimerDisparo()
	{
		if (!muriendo && visto && !isShooting)
		{
			isShooting = true;
			
			Vector3 posicionDisparo = transform.position;

			// Plays at the main camera's position, not the enemy's, and only when the sounds
			// option is on.
			if (GameStatus.gameStatus.sonidos)
			{
				AudioSource.PlayClipAtPoint(sonidoDisparando, Camera.main.transform.position, volumenSonidos);
			}
			if (orientacion == 0)
			{
				// Spawns 1 unit ahead and 2 up: at (10, 0, 0) facing left the fireball appears at
				// (9, 2, 0) and is destroyed after 2 seconds.
				posicionDisparo.x = posicionDisparo.x - 1.0f;
				posicionDisparo.y = posicionDisparo.y + 2.0f;
				
				Object fireBall = Instantiate(bolaFuegoIzq, posicionDisparo, transform.rotation);
				
				Destroy(fireBall, 2.0f);
			}
			else
			{
				posicionDisparo.x = posicionDisparo.x + 1.0f;
				posicionDisparo.y = posicionDisparo.y + 2.0f;
				
				Object fireBall = Instantiate(bolaFuegoDer, posicionDisparo, transform.rotation);
				
				Destroy(fireBall, 2.0f);
			}

			Invoke("setIsShooting", 2.0f);
			Invoke("PrimerDisparo", 2.0f);

		}
	}

	void setIsShooting()
	{
		isShooting = false;
	}

	/// <summary>
	/// Zero inputX lets the eased speed decay during the 1.6-second death animation before removal.
	/// </summary>
	void Die()
	{
		muriendo = true;
		inputX = 0.0f;

		animator.SetInteger("estadoAnimacion", 3);
		
		Invoke("EliminarObjeto", 1.6f);
		
	}
	
	void EliminarObjeto()
	{
		Destroy(gameObject);
	}
}
