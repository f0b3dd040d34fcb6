/*
 * A helmet sits on a character's head until a broom knocks it off. While Seguir is true, it copies
 * the head's position and takes the rotation of a great-grandparent. Once control is active,
 * contact with helmets or players spawns a hit effect and notifies the torso. A broom hit launches
 * the helmet, reports the head hit and requests a new helmet. Chickens are forwarded to the torso.
 */
using UnityEngine;

public class Casco : MonoBehaviour {
    public Transform Cabeza;
    private GameObject particulas;
    public GameObject Torso;
    public GameObject porrazo;
    int NumJug = 1;
    private ManagerPartida partida;
    bool Seguir = true;
    void SetNumJugador(int Numero)
    {
        NumJug = Numero;
        gameObject.layer = LayerMask.NameToLayer("Personaje" + NumJug.ToString());
    }
    void Start()
    {
        partida = FindObjectOfType<ManagerPartida>();
        if (NumJug == 2)
        {
            transform.localScale = new Vector2(-1, 1);
        }
    }
    void Update()
    {
        if (Seguir)
        {
            transform.position = Cabeza.transform.position;
            transform.rotation = Cabeza.transform.rotation;
            // This eulerAngles assignment replaces the rotation copied just above.
            transform.eulerAngles = Cabeza.transform.parent.parent.parent.transform.eulerAngles;
        }
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if ((Seguir)&&(partida.control))
        {
            if ((other.CompareTag("Cascos"))||(other.CompareTag("Player")))
            {
                particulas = Instantiate(porrazo, transform.position, Quaternion.identity);
                particulas.transform.parent = transform;
                Torso.SendMessage("Porrazo", other);
            }
            if (other.CompareTag("Escoba"))
            {
                GetComponent<Rigidbody2D>().WakeUp();
                GetComponent<Rigidbody2D>().gravityScale = 1;
                // Turning Seguir off stops the following and blocks all later triggers.
                Seguir = false;
                // Flies away from the broom's root, with speed 10 and spin 100 signed by the x
                // gap, plus 15 upward. A broom on the left sends it right.
                GetComponent<Rigidbody2D>().velocity = new Vector2(Mathf.Sign(transform.root.transform.position.x - other.transform.root.transform.position.x) * 10, 15);
                GetComponent<Rigidbody2D>().angularVelocity = Mathf.Sign(transform.root.transform.position.x - other.transform.root.transform.position.x) * 100;
                if (NumJug==2)
                {
                    partida.RecibeGolpeEnCabeza(1);
                }
                else
                {
                    partida.RecibeGolpeEnCabeza(0);
                }
                Torso.SendMessage("GolpeConEscoba", other);
                // ReiniciarCasco gets the zero-based index, so player 2 passes 1.
                partida.ReiniciarCasco(NumJug-1);
            }
            if (other.CompareTag("Gallinas"))
            {
                Torso.SendMessage("GolpeConGallina", other);
            }
        }
    }
}
