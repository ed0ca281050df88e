/*
 * Makes an orthographic side-scrolling camera whose visible width is fixed. It follows the
 * target's x, keeps the bottom edge at `primerYVisible`, and stops at `xMinima` and `xMaxima`.
 */
using UnityEngine;

public class ScrollCamara : MonoBehaviour
{
    public float distancia = -10.0f;
   
    public float anchoVisible = 20.0f;
   
    /// <summary>
    /// World y of the bottom edge of the view.
    /// </summary>
    public float primerYVisible = 0.5f;
  
    public GameObject objetivo;

    public float xMinima;
    public float xMaxima;
    private Vector3 posicionJugador;
    private Vector3 posicionInicial;
    
    void Start() {
        transform.rotation = Quaternion.Euler(0, 0, 0);
        
        // utilizamos la orto...
        SetOrtographicValues();

        // calculamos las coordenadas de la posición inicial ...

        posicionInicial.y = primerYVisible + camera.orthographicSize; 
        posicionInicial.z = distancia;
        transform.position = posicionInicial;

    }

    void LateUpdate()
    {
		// orto...
        SetOrtographicValues();

        // Camera height is the bottom edge plus half the view height, so the bottom edge stays at
        // `primerYVisible`.
        posicionJugador.y = primerYVisible + camera.orthographicSize;
        posicionJugador.z = distancia;
        posicionJugador.x = objetivo.transform.position.x;
			
        // The bounds are strict; when the target's x equals one exactly, no branch runs and the
        // camera keeps last frame's position.
        if(xMinima < posicionJugador.x & xMaxima > posicionJugador.x){
			transform.position = posicionJugador;
        }else{
		
			if(xMinima > posicionJugador.x){
				// At a bound the camera uses the y and z worked out in `Start`, with x pinned to
				// the bound.
				posicionInicial.x = xMinima;
				transform.position = posicionInicial;
			}
			
			if(xMaxima < posicionJugador.x){
				posicionInicial.x = xMaxima;
				transform.position = posicionInicial;
			}
		}
    }

    void SetOrtographicValues()
    {
        camera.orthographic = true;
        // Orthographic size is half the view height, and height is width divided by aspect; with
        // width 20 at 16:9 the size is 5.625. It is set again each frame so the width holds if the
        // aspect changes.
        camera.orthographicSize = anchoVisible * 0.5f / camera.aspect;
    }
}
