/*
 * Shows a character after a match. Lado mirrors the second character, then picks that player's
 * winning or losing sprite by character and spawns confetti or rain 15 units above it.
 */
using UnityEngine;


public class PersPostPartida : MonoBehaviour {
    public GameObject confeti;
    public GameObject lluvia;

    public SpriteRenderer renderer;

    public Sprite[] ganan;
    public Sprite[] pierden;

    private ControlEstadisticas estadisticas;

    void Awake() {
        estadisticas = ControlEstadisticas.Instance;
    }

    void Lado(int numPers) {
        if (numPers == 2) {
            transform.localScale = new Vector2(-transform.localScale.x, transform.localScale.y);
        }

        // numPers is 1-based, while GetGanador is compared as a 0-based player index.
        if (numPers - 1 != estadisticas.GetGanador()) {
            renderer.sprite = pierden[(int)GameManager.Instance.Jugadores[numPers-1]];
            Instantiate(lluvia, new Vector3(transform.position.x, transform.position.y + 15, transform.position.z), Quaternion.identity);
        }
        else {
            renderer.sprite = ganan[(int)GameManager.Instance.Jugadores[numPers-1]];
            Instantiate(confeti, new Vector3(transform.position.x, transform.position.y + 15, transform.position.z), Quaternion.identity);
        }
    }
}
