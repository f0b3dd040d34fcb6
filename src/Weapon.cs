/*
 * Item asset extended with a bardAvailable flag, a sprite and a prefab.
 */
using UnityEngine;
using SmartLocalization;
using Rodaja;
using Injustas;

[System.Serializable]
public class Weapon : Item
{
    public bool bardAvailable;
    public Sprite sprite;
    public GameObject prefab;
}
