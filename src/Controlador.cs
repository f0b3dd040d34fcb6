/*
 * Base for character controllers: Start finds the match manager, and InicializaInput attaches an
 * input source to the parent when none exists above. Subclasses call base.Start first and
 * InicializaInput afterwards.
 */
using UnityEngine;

public class Controlador : MonoBehaviour
{
    protected ManagerPartida partida;
    protected InputPersonaje input;

    public virtual void Start(){
        partida = FindObjectOfType<ManagerPartida>();
    }

    void Update()
    {

    }

    protected void InicializaInput(int numJugador)
    {
        input = GetComponentInParent<InputPersonaje>();
        // With no existing InputPersonaje, arcade mode gives player 2 InputIA and player 1
        // InputArcade. Versus mode gives InputControl, tagged with the player number. A parent
        // transform is required.
        if (input == null)
        {
            if (GameManager.Instance.Arcade)
            {
                if (numJugador == 2)
                {
                    input = transform.parent.gameObject.AddComponent<InputIA>();
                }
                else
                {
                    input = transform.parent.gameObject.AddComponent<InputArcade>();
                }

            }
            else
            {
                InputControl input2 = transform.parent.gameObject.AddComponent<InputControl>();
                input2.numPersonaje = numJugador;
                input = input2;
            }
        }
    }
}
