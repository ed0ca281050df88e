/*
 * Reads the movement component's speeds and ground state each frame and turns them into facing and
 * an animator state. Facing flips by a 180-degree yaw, and the animator gets the integer
 * `estadoAnimacion`.
 */
using UnityEngine;

[RequireComponent(typeof(ControlPrueba01))]
public class PlayerAnimation : MonoBehaviour
{
	private ControlPrueba01 movimiento;
	private Animator animator;
	
	private void Awake()
	{
		this.animator = GetComponent<Animator>();
		this.movimiento = GetComponent<ControlPrueba01>();
	}
	
	void Start()
	{
	}

	void Update()
	{
		this.UpdateRotation();
        this.UpdateAnimation();
	}
	
	
	private void UpdateRotation()
	{
		// With zero desired speed neither branch runs, so the character keeps its last facing.
		if(this.movimiento.getVelocidadHorizontalDeseada() > 0)
		{
			transform.rotation = Quaternion.Euler(0, 0, 0);
		}
		else if(this.movimiento.getVelocidadHorizontalDeseada() < 0)
		{
			transform.rotation = Quaternion.Euler(0, 180, 0);
		}
	}
	
	private void UpdateAnimation()
	{
		float absoluteHorizontalSpeed = Mathf.Abs(this.movimiento.GetVelocidadHorizontal());
		
		if(this.movimiento.EstaEnElSuelo())
		{
			// On the ground, a speed of at least 30% of `velocidadAndar` picks state 3, anything
			// slower picks 0; in the air the state is always 2.
			if(absoluteHorizontalSpeed >= 0.3f*this.movimiento.velocidadAndar)
			{
				this.animator.SetInteger("estadoAnimacion", 3);	
				
			}
			else
			{
				this.animator.SetInteger("estadoAnimacion", 0);
			}
		}
		else
		{
			this.animator.SetInteger("estadoAnimacion", 2);
		}
	}
}
