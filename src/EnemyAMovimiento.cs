/*
 * Moves a patrolling enemy along x only, through its CharacterController, easing its speed each
 * frame toward a walk or run target. Other scripts drive it by message name: vision triggers send
 * Visto, Perdido and Saltado, and the Giro, Inmolacion and Die messages turn or end it. State
 * flags decide which messages still act. muriendo blocks nearly all of them, parado keeps a
 * sighting from starting a run, and explotando halts movement outright. Timed steps go through
 * Invoke, so turns, sounds and removal happen seconds after the message that starts them.
 */
using UnityEngine;

public class EnemyAMovimiento : MonoBehaviour {

	public float velocidadAndar=8.0f;
	public float velocidadCorrer=19.0f;
	public float suavizadoMovimientoHorizontal=8.0f;
	public CharacterController controller;
	/// <summary>
	/// The enemy starts at -0.5 with orientacion left at 0, so it first walks toward negative x;
	/// every turn method sets +0.5 with orientacion 1 or -0.5 with orientacion 0.
	/// </summary>
	private float inputX=-0.5f;
	private float velocidadActualX;

	private Animator animator;
	private int orientacion;
	private bool corriendo;
	private bool parado;
	private bool visto;
	private bool explotando;
	private bool muriendo;

	public AudioClip sonidoExplotando;
	public float volumenSonidos=0.4f;

	// Use this for initialization
	void Start () {
		controller=GetComponent<CharacterController> ();
		animator=GetComponent<Animator>();
		animator.SetInteger ("estadoAnimacion", 1);
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 movimiento=getVectorMovimiento (inputX);

		// Only Inmolacion stops movement outright; after Die the speed just eases to zero, because
		// inputX is 0.
		if (!explotando) controller.Move (movimiento);

	}

	// Determina el vector de movimiento horizontal
	Vector3 getVectorMovimiento (float inputX){
		float objetivoVelocidadX;

		// Se establece ya de entrada si estamos corriendo o andando
		if (!corriendo) objetivoVelocidadX=velocidadAndar*inputX;
		else objetivoVelocidadX=velocidadCorrer*inputX; 

		// Se calcula la nueva velocidad, sumando a la actual el aumento si es positiva el objetivo (ir en sentido positivo
		// de las x) y restando si este objetivo es negativo
		float velocidadX= objetivoVelocidadX - velocidadActualX;

		// Each frame closes the gap to the target by smoothing times deltaTime. Walking left, the
		// target is 8 * -0.5 = -4, so from rest at deltaTime 0.02 the speed becomes -0.64 and the
		// step is -0.0128.
		velocidadActualX +=  velocidadX * suavizadoMovimientoHorizontal * Time.deltaTime;
		float xMovimiento= velocidadActualX * Time.deltaTime; 

		// Se devuelve solo la componente X, ya que el vector movimiento no incluye ningún eje más
		return new Vector3 (xMovimiento, 0, 0); 
	}

	/* El que da la vuelta a la 
	 * derecha, dejara de ser visible y a los dos segundos, se movera en la otra direccion si el player sigue sin ser visto
	 */
	void GiroDerecha (){
		if (!muriendo && orientacion==0){
			parado=true;
			inputX=0;
			animator.SetInteger("estadoAnimacion", 0);
			Invoke ("ArrancarGiroDerecha", 2.0f);
		}
	}

	void GiroIzquierda (){
		if (!muriendo && orientacion==1){
			parado=true;
			inputX=0;
			animator.SetInteger("estadoAnimacion", 0);
			Invoke ("ArrancarGiroIzquierda", 2.0f);
		}
	}

	void ArrancarGiroDerecha (){
		// While the player is in view the turn does not happen; it is retried every 3 seconds
		// instead.
		if (!visto){
			transform.rotation=Quaternion.Euler(0, 0, 0);
			Vector3 aux=transform.position;
			aux.z=0;
			transform.position=aux;
			inputX=0.5f;
			animator.SetInteger("estadoAnimacion", 1);
			orientacion=1;
			parado=false;
		}else Invoke ("ArrancarGiroDerecha", 3.0f);
	}
	
	void ArrancarGiroIzquierda (){
		if (!visto){
			transform.rotation=Quaternion.Euler(0, 180, 0);
			Vector3 aux=transform.position;
			aux.z=0;
			transform.position=aux;
			inputX=-0.5f;
			animator.SetInteger("estadoAnimacion", 1);
			orientacion=0;
			parado=false;
		}else Invoke ("ArrancarGiroIzquierda", 3.0f);
	}


	void Visto (){
		if (!muriendo){
			visto=true;
			if (!parado){
				corriendo=true;
				animator.SetInteger("estadoAnimacion", 2);
			}
		}
	}

	void Perdido (){
		if (!muriendo){
			visto=false;
			corriendo=false;
			if (!parado)animator.SetInteger("estadoAnimacion", 1);
		}
	}

	/// <summary>
	/// Turns at once, without the 2 second pause, because visto was just cleared.
	/// </summary>
	void Saltado (){
		if (!muriendo){
			visto=false;
			corriendo=false;
			if (orientacion==0){
				ArrancarGiroDerecha ();
			}else{
				ArrancarGiroIzquierda();
			}
		}
	}

	// El que da la vuelta a la derecha, antes de cada operacion, es sacado del area de giro izquierda
	void GiroDerechaSeguro (){
		transform.rotation=Quaternion.Euler(0, 0, 0);
		Vector3 aux=transform.position;
		aux.z=0;
		transform.position=aux;
		inputX=0.5f;
		animator.SetInteger("estadoAnimacion", 1);
		orientacion=1;
		parado=false;
	}

	void GiroIzquierdaSeguro (){
		transform.rotation=Quaternion.Euler(0, 180, 0);
		Vector3 aux=transform.position;
		aux.z=0;
		transform.position=aux;
		inputX=-0.5f;
		animator.SetInteger("estadoAnimacion", 1);
		orientacion=0;
		parado=false;
	}


	void Inmolacion (){
		if (!muriendo){
			parado=true;
			explotando=true;
			inputX=0; 
			animator.SetInteger("estadoAnimacion", 3);
			Invoke ("SuenaExplosion", 0.25f);
			Invoke ("EliminarObjeto", 1.5f);
		}
	}

	void Die (){
		muriendo=true;
		inputX=0; 
		Invoke ("SuenaExplosion", 1.25f);
		animator.SetInteger("estadoAnimacion", 4);
		Invoke ("EliminarObjeto", 2f);
	}

	void EliminarObjeto (){
		Destroy (this.gameObject);
	}

	void SuenaExplosion (){
		if (GameStatus.gameStatus.sonidos){
			// Plays at the camera position, so distance from the enemy does not lower the volume.
			AudioSource.PlayClipAtPoint (sonidoExplotando,Camera.main.transform.position, volumenSonidos);
		}
	}


}
