/*
 * In Awake, adds to this object the match manager for GameManager's game mode: Caracoles, Retro,
 * or ManagerNormal for any other mode.
 */
using UnityEngine;

public class SelectorManager : MonoBehaviour {

	void Awake()
	{
        switch (GameManager.Instance.modoDeJuego)
        {
            case Injustas.ModoDeJuego.Caracoles:
                gameObject.AddComponent<ManagerCaracoles>();
                break;
            case Injustas.ModoDeJuego.Retro:
                gameObject.AddComponent<ManagerRetro>();
                break;
            default:
                gameObject.AddComponent<ManagerNormal>();
                break;
        }
	}
}
