/*
 * Serializable asset holding two Weapon lists, weaponList and olympic.
 */
using UnityEngine;

using System.Collections.Generic;
using SmartLocalization;
using Rodaja;
using Injustas;

[System.Serializable]
public class WeaponList : ScriptableObject
{

    [SerializeField]
    public List<Weapon> weaponList;
    
    [SerializeField]
    public List<Weapon> olympic;

}
