/*
 * Gives this sprite a random weapon image once, at Start, taken from the shared weapon list.
 */
using System.Collections.Generic;
using UnityEngine;

public class ArmaDelBardo : MonoBehaviour {
    SpriteRenderer myRenderer;

	// Use this for initialization
	void Start () {
        myRenderer = GetComponent<SpriteRenderer>();
        Cambia();
    }

    void Cambia()
    {
        WeaponList listaArmas = GestorArmas.Instance.listaArmas;
        List<Weapon> temp = listaArmas.weaponList.FindAll(x => x.locked == false && x.bardAvailable == true);
        // Only unlocked, bard-available weapons are candidates, and the integer Random.Range never
        // returns its upper bound.
        Sprite nueva = temp[Random.Range(0, temp.Count)].sprite;
        myRenderer.sprite = nueva;
    }

}
