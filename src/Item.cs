/*
 * Asset describing an unlockable item: its icon, name, locked and available flags, and its unlock
 * condition.
 */
using UnityEngine;
using SmartLocalization;
using Rodaja;

using Injustas;

[System.Serializable]
public class Item : ScriptableObject {
    public Sprite icon;
    public string name;
    
    public bool locked;
    public bool available;

    public UnlockCondition unlockCondition;
}
