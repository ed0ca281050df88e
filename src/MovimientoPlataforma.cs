/*
 * Moves a platform each frame in one of two modes. In the default mode it travels along x and y
 * and reverses each axis once it has gone `MaxRecorridoPingPong` units from where that axis last
 * turned. In the `Circular` mode it orbits a fixed centre in the z plane and stays upright. While
 * the player's collider stays in its trigger the player is parented to the platform, so it is
 * carried along, and it is unparented on exit.
 */
using System;
using UnityEngine;

public class MovimientoPlataforma : MonoBehaviour
{
	/// <summary>
	/// Horizontal speed in units per second; its sign is rewritten every frame from `SentidoH`, so
	/// only its magnitude matters.
	/// </summary>
	public float VelocidadH = 0.05f;
	public DireccionH SentidoH = DireccionH.Derecha;
	public float VelocidadV;
	public DireccionV SentidoV;
	/// <summary>
	/// Distance each axis travels before turning; the value -1 turns off turning, so the platform
	/// keeps moving one way.
	/// </summary>
	public float MaxRecorridoPingPong = 5.0f;
	public bool Circular = false;
	public float RadioCircular = 1.0f;
	/// <summary>
	/// Orbit speed; only its magnitude is used, and `SentidoCircular` sets the sign.
	/// </summary>
	public float VelocidadCircular = 120.0f; // grados por segundo
	public DireccionH SentidoCircular = DireccionH.Derecha;
	
	private Transform PlatformTransform;
	private float WalkedDistanceH;
	private float WalkedDistanceV;
	/// <summary>
	/// Axis position where the platform last turned; the travelled distance is measured from here.
	/// </summary>
	private float ReferencePingPongHPosition;
	private float ReferencePingPongVPosition;
	private Vector3 InitialPlatformPosition;

	private void Start()
	{
		this.PlatformTransform = this.transform;
		this.InitialPlatformPosition = this.PlatformTransform.position;

		// The first leg is measured from the starting position.
		this.ReferencePingPongHPosition = this.PlatformTransform.position.x;
		this.ReferencePingPongVPosition = this.PlatformTransform.position.y;
	}
	
	private void Update()
	{
		if(Circular==false){
			//Desplaz. Horizontal
			this.WalkedDistanceH = Math.Abs(this.PlatformTransform.position.x - this.ReferencePingPongHPosition);
			
			// Example: limit 5, start x 0 moving right; once x reaches 5 or more the direction
			// becomes left and the reference becomes that x, so the platform returns to about 0.
			// The check runs before the move, so a leg can overshoot by up to one frame's step.
			if(this.MaxRecorridoPingPong != -1.0f
				&& this.WalkedDistanceH >= this.MaxRecorridoPingPong)
			{
				if(this.SentidoH == DireccionH.Derecha)
				{
					this.SentidoH = DireccionH.Izquierda;
				}
				else
				{
					this.SentidoH = DireccionH.Derecha;
				}
					
				this.ReferencePingPongHPosition = this.PlatformTransform.position.x;
			}
			
			//Desplaz. Vertical
			this.WalkedDistanceV = Math.Abs(this.PlatformTransform.position.y - this.ReferencePingPongVPosition);
			
			if(this.MaxRecorridoPingPong != -1.0f
				&& this.WalkedDistanceV >= this.MaxRecorridoPingPong)
			{
				
				if(this.SentidoV == DireccionV.Abajo)
				{
					this.SentidoV = DireccionV.Arriba;
				}
				else
				{
					this.SentidoV = DireccionV.Abajo;
				}
				
				this.ReferencePingPongVPosition = this.PlatformTransform.position.y;
			}
			if(this.SentidoH == DireccionH.Izquierda)
			{
				// The speed's sign is forced from the direction on every frame, so a negative
				// value typed in the inspector cannot fight the direction.
				this.VelocidadH = Math.Abs(this.VelocidadH) * -1;
			}
			else
			{
				this.VelocidadH = Math.Abs(this.VelocidadH);
			}
			
			if(this.SentidoV == DireccionV.Abajo)
			{
				this.VelocidadV = Math.Abs(this.VelocidadV) * -1;
			}
			else
			{
				this.VelocidadV = Math.Abs(this.VelocidadV);
			}
			// `Translate` moves in local space by default; scaling by frame time makes the speeds
			// per second.
			this.PlatformTransform.Translate(new Vector3(this.VelocidadH, this.VelocidadV, 0) * Time.deltaTime);
		}else{
			// `Derecha` negates the angle, so each direction maps to one fixed turning sense about
			// the z axis.
			int forzadorSentido = 1;
			if(this.SentidoCircular==DireccionH.Derecha){
				forzadorSentido = -1;
			}
			// The centre lies `RadioCircular` to the left of the start point, so the platform
			// begins on the circle's right side.
			this.PlatformTransform.RotateAround(new Vector3(this.InitialPlatformPosition.x-this.RadioCircular, this.InitialPlatformPosition.y, 0f), new Vector3(0f, 0f, 1f), Math.Abs(this.VelocidadCircular)*forzadorSentido*Time.deltaTime);
			// `RotateAround` also spins the platform; looking at a point very far along z from the
			// centre resets its facing to almost straight ahead, which keeps it from tilting.
			this.PlatformTransform.LookAt(new Vector3(this.InitialPlatformPosition.x-this.RadioCircular, this.InitialPlatformPosition.y, 100000000f));
		}
	}
	
	private void OnTriggerStay(Collider other)
	{
		if(other.tag != "Player")
		{
			return;
		}
		
		// Parenting makes the player inherit the platform's movement each frame while standing on
		// it.
		other.transform.parent = this.transform;
	}

	private void OnTriggerExit(Collider other)
	{
		if(other.tag != "Player")
		{
			return;
		}
		
		// Detaching on exit stops the platform from carrying the player once they leave.
		other.transform.parent = null;
	}
}

public enum DireccionH
{
	Izquierda,
	Derecha
}
public enum DireccionV
{
	Arriba,
	Abajo
}
