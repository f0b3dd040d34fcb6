/*
 * Serializable asset that stores a list of sprites in its cascos field.
 */
using UnityEngine;
using System.Collections.Generic;
using SmartLocalization;
using System;

[System.Serializable]
public class ListaCascos : ScriptableObject {
    [SerializeField]
    public List<Sprite> cascos;
}
