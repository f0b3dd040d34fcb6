/*
 * Draws two immediate-mode GUI boxes, one per player, each in its configured pixel rect. Each
 * shows the score stored in PlayerPrefs under "Puntos1" or "Puntos2", and a missing key shows 0.
 */
using UnityEngine;

public class GUIPuntos : MonoBehaviour
{
	public int P1Izquierda;
	public int P1Arriba;
	public int P1Ancho;
	public int P1Alto;

	public int P2Izquierda;
	public int P2Arriba;
	public int P2Ancho;
	public int P2Alto;

	private void OnGUI()
	{
		GUI.Box(new Rect(P1Izquierda,P1Arriba,P1Ancho,P1Alto), "Jugador 1\n\n"+PlayerPrefs.GetInt("Puntos1"));
		GUI.Box(new Rect(P2Izquierda,P2Arriba,P2Ancho,P2Alto), "Jugador 2\n\n"+PlayerPrefs.GetInt("Puntos2"));
	}
}
