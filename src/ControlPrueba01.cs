/*
 * Moves the player with a CharacterController. Update reads the grounded state, the collision
 * flags saved from the previous Move, the Jump button and the touches. getVectorMovimiento then
 * turns the eased horizontal speed and the gravity-driven vertical speed into one displacement. A
 * static reference set in Awake lets other code call Kill to bounce the player with an optional
 * sound, and Resucitando to stop it. The getters expose the speeds, the grounded state and the raw
 * input direction.
 */
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
public class ControlPrueba01 : MonoBehaviour
{
    public CharacterController controller;
    public float velocidadActualX;
    public float velocidadActualY;
    private CollisionFlags choques;
    private bool haChocado;
    private float inputX;
    private float desplazamientoAutomaticoX;
    private bool chocando;
    public AudioClip sonidoMatar;
    /// <summary>
    /// Holds the last instance whose Awake ran, so a second player object would replace it.
    /// </summary>
    public static ControlPrueba01 controlPrueba01;

    public float velocidadAndar=11;
    public float suavizadoMovimientoHorizontal = 7;
    public float gravedad = 42f;
    public float alturaDeSalto = 6;
    public float alturaDeSaltoAlMatar = 2.5f;
    public float volumenSonidos = 0.7f;
   
    private void Awake()
    {
        controlPrueba01 = this;
    }
    // Start is called before the first frame update

    void Start()
    {
        controller = GetComponent<CharacterController>();
    }

    // Update is called once per frame
    void Update()
    {
        if (controller.isGrounded)
        {
            velocidadActualY = 0;
            
            if (Input.GetButton("Jump"))
            {
                // Launch speed for a given peak height under constant gravity: sqrt(2·42·6) ≈ 22.4
                // reaches 6 units.
                velocidadActualY = Mathf.Sqrt(2 * gravedad * alturaDeSalto);
            }
            // Reset on landing. While airborne, it becomes true after the first ceiling hit, which
            // also suspends the side-wall check until the next landing.
            haChocado = false;
        }
        else
        {
            
            // choques holds the flags from the previous frame's Move, so hits are handled one
            // frame late. Vertical speed is zeroed only on the first ceiling contact.
            if(haChocado==false&& (choques & CollisionFlags.Above) != 0)
            {
                haChocado = true;
                velocidadActualY = 0;
            }

            if (haChocado == false && (choques & CollisionFlags.Sides) != 0)
            {
                velocidadActualX = 0;
                chocando = true;
            }
            else
            {
                chocando = false;
            }
        }

        foreach (Touch t in Input.touches)
        {
            // A touch in the right quarter of the screen jumps, but only while grounded.
            if (t.position[0]>0.75f*Screen.width
                &&(t.phase==TouchPhase.Began||t.phase==TouchPhase.Stationary)
                &&controller.isGrounded)
            {
                velocidadActualY = Mathf.Sqrt(2 * gravedad * alturaDeSalto);
            }
            if (t.position[0]<0.25f*Screen.width) // Hay tocar en el cuarto izquierdo
            {
                if (t.position[1] < 0.35f*Screen.height) // Si toco la parte inferior izquierda
                {
                    if(t.phase==TouchPhase.Began||t.phase==TouchPhase.Stationary)
                    {
                        inputX = -1;
                    }
                    // Lifting the finger stops input. A touch in the Moved phase leaves inputX as
                    // it was.
                    if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)
                    {
                        inputX = 0;
                    }
                }
                else // Si toco la parte superior
                {
                    if (t.phase == TouchPhase.Began || t.phase == TouchPhase.Stationary)
                    {
                        inputX = 1;
                    }
                    if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)
                    {
                        inputX = 0;
                    }
                }
            }
            // A finger that slid out of the left quarter ends outside it; only a jump touch ends
            // in the right quarter.
            else if (t.position[0] <= 0.75f*Screen.width && (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled))
            {
                inputX = 0;
            }
        }
        Vector3 vctMov = getVectorMovimiento(inputX);
        choques = controller.Move(vctMov);
    }
    private Vector3 getVectorMovimiento(float inputX)
    {
        float velocidadDeseadaX = velocidadAndar * inputX;
        float diferenciaEntreVelocidades = velocidadDeseadaX - velocidadActualX;
        velocidadActualX += diferenciaEntreVelocidades * suavizadoMovimientoHorizontal * Time.deltaTime;
        // Gravity applies even when grounded, so the speed reset to 0 becomes slightly negative
        // and the move keeps pressing down, which keeps isGrounded true.
        velocidadActualY -= gravedad * Time.deltaTime;
        float movimientoX = velocidadActualX * Time.deltaTime + desplazamientoAutomaticoX;
        float movimientoY = Time.deltaTime*velocidadActualY + Time.deltaTime * Time.deltaTime;
        return new Vector3(movimientoX, movimientoY, 0);
    }
    public float GetVelocidadHorizontal()
    {
        return velocidadActualX;
    }
    public float GetVelocidadVertical()
    {
        return velocidadActualY;
    }
    public bool EstaEnElSuelo()
    {
        return controller.isGrounded;
    }
    /// <summary>
    /// Returns the input direction (-1, 0 or 1), not a speed.
    /// </summary>
    public float getVelocidadHorizontalDeseada()
    {
        return inputX;
    }

    public void Kill()
    {
        // Bounce speed sqrt(2·42·2.5) ≈ 14.5 reaches 2.5 units. By default the clip plays at the
        // camera's position with volume 0.7 + 0.2 = 0.9.
        velocidadActualY = Mathf.Sqrt(2 * gravedad * alturaDeSaltoAlMatar);
        if (GameStatus.gameStatus.sonidos)
        {
            AudioSource.PlayClipAtPoint(sonidoMatar, Camera.main.transform.position, (volumenSonidos+0.2f));
        }
    }
    public void Resucitando()
    {
        // Stops motion only. inputX is kept, so a held touch direction resumes movement.
        velocidadActualY = 0;
        velocidadActualX = 0;
    }
}
