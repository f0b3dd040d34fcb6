/*
 * Shows the helmet sprite that ManagerPartida assigns to this player, indexed by numJug minus one.
 * SetNumJugador also sets the Personaje layer.
 */
using UnityEngine;

public class CascoVisible : MonoBehaviour {
    int numJug=1;
    public SpriteRenderer[] renderers;
    void SetNumJugador(int numero)
    {
        numJug = numero;
        gameObject.layer = LayerMask.NameToLayer("Personaje" + numJug.ToString());
    }
    // Use this for initialization
    void Start () {
        GetComponent<SpriteRenderer>().sprite = FindObjectOfType<ManagerPartida>().Casco(numJug-1);
	}

}
