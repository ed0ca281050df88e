/*
 * Drives a fireball to the right through a CharacterController, easing its horizontal speed toward
 * a fixed target each frame. When it enters a trigger with a Player-tagged collider, it sends that
 * object a Die message, moves itself 0.2 units further right with z set to -5, and schedules its
 * own removal.
 */
using UnityEngine;

public class BolaFuegoDer : MonoBehaviour
{
    public CharacterController controller;
    private float inputX=1;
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
        // Speed closes a fraction of the remaining gap each frame. With both values at 8 and 60
        // fps, the first frame goes from 0 to about 1.07, then approaches 8.
        velocidadActualX += diferenciaEntreVelocidades * suavizadoMovimientoHorizontal * Time.deltaTime;
        float movimientoX = velocidadActualX * Time.deltaTime;
        return new Vector3(movimientoX, 0, 0);
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag=="Player")
        {
            other.SendMessage("Die", SendMessageOptions.DontRequireReceiver);
            // Removal waits 0.2 seconds, so the position change below takes effect first.
            Destroy(this.gameObject,0.2f);
            Vector3 posRelativa = this.transform.position;
            posRelativa.x += 0.2f;
            posRelativa.z = -5;
            this.transform.position = posRelativa;
        }
    }
}
