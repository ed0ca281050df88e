/*
 * Mirror of the right-moving fireball: it eases toward a leftward speed through a
 * CharacterController. On touching a Player-tagged collider it sends a Die message, moves 0.2
 * units further left with z set to -5, and removes itself shortly after.
 */
using UnityEngine;

public class BolaFuegoIzq : MonoBehaviour
{
    public CharacterController controller;
    private float inputX = -1;
    private float velocidadActualX;
    public float velocidad = 8f;
    public float suavizadoMovimientoHorizontal = 8f;
    // Start is called before the first frame update
    void Start()
    {
        controller = GetComponent<CharacterController>();
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 vctMov = getVectorMovimiento(inputX);
        controller.Move(vctMov);
    }
    private Vector3 getVectorMovimiento(float inputX)
    {
        float velocidadDeseadaX = velocidad * inputX;
        float diferenciaEntreVelocidades = velocidadDeseadaX - velocidadActualX;
        // With a target of -8 and smoothing of 8 at 60 fps, the first frame goes from 0 to about
        // -1.07, then approaches -8.
        velocidadActualX += diferenciaEntreVelocidades * suavizadoMovimientoHorizontal * Time.deltaTime;
        float movimientoX = velocidadActualX * Time.deltaTime;
        return new Vector3(movimientoX, 0, 0);
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            other.SendMessage("Die", SendMessageOptions.DontRequireReceiver);
            // Removal waits 0.2 seconds, so the position change below takes effect first.
            Destroy(this.gameObject, 0.2f);
            Vector3 posRelativa = this.transform.position;
            posRelativa.x -= 0.2f;
            posRelativa.z = -5;
            this.transform.position = posRelativa;
        }
    }
}
