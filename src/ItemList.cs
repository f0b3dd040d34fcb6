/*
 * Serializable asset that stores a list of Item assets.
 */
using UnityEngine;

using System.Collections.Generic;
using SmartLocalization;
using Rodaja;
using Injustas;

[System.Serializable]
public class ItemList : ScriptableObject {
    [SerializeField]
    public List<Item> itemList;
}
