/*
 * Moves a patrolling enemy along x through its CharacterController, with the same eased walk and
 * run speeds, message-driven turns and sighting rules as EnemyAMovimiento, but without an
 * explosion state or sound. Die sets muriendo, zeroes inputX and removes the object after 0.9
 * seconds. Because Update always calls Move, the enemy keeps sliding meanwhile as its speed eases
 * to zero.
 */
using UnityEngine;

public class EnemyBMovimiento : MonoBehaviour {

	public float velocidadAndar=8.0f;
	public float velocidadCorrer=19.0f;
	public float suavizadoMovimientoHorizontal=8.0f;
	public CharacterController controller;
	/// <summary>
	/// The negative start with orientacion 0 means walking toward negative x; the turn methods
	/// always set +0.5 with orientacion 1 and -0.5 with orientacion 0.
	/// </summary>
	private float inputX=-0.5f;
	private float velocidadActualX;

	private Animator animator;
	private int orientacion;
	private bool corriendo;
	private bool parado;
	private bool visto;
	private bool muriendo;


	// Use this for initialization
	void Start () {
		controller=GetComponent<CharacterController> ();
		animator=GetComponent<Animator>();
		animator.SetInteger ("estadoAnimacion", 1);
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 movimiento=getVectorMovimiento (inputX);

		controller.Move (movimiento);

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

		// Each frame moves the speed a fraction smoothing * deltaTime of the way to the target.
		// Running right, the target is 19 * 0.5 = 9.5, so from 4 at deltaTime 0.02 the speed rises
		// by 5.5 * 0.16 = 0.88.
		velocidadActualX +=  velocidadX * suavizadoMovimientoHorizontal * Time.deltaTime;
		float xMovimiento= velocidadActualX * Time.deltaTime; 

		// Se devuelve solo la componente X, ya que el vector movimiento no incluye ningún eje más
		return new Vector3 (xMovimiento, 0, 0); 
	}

	/* El que da la vuelta a la 
	 * derecha, dejara de ser visible y a los dos segundos, se movera en la otra direccion si el player sigue sin ser visto
	 */
	void GiroDerecha (){
		// Acts only when facing negative x and not dying: it stops the enemy, sets animation 0,
		// then tries to turn after 2 seconds.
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
			// A sighting while stopped records visto but does not start running, so the pending
			// turn keeps waiting.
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
		// Turns at once, with no delay and no visto check, unlike ArrancarGiroDerecha.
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

	void Die (){
		muriendo=true;
		inputX=0; 
		animator.SetInteger("estadoAnimacion", 3);
		Invoke ("EliminarObjeto", 0.9f);
	}

	void EliminarObjeto (){
		Destroy (this.gameObject);
	}
}
