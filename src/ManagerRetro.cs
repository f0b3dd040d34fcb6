/*
 * Normal rules with the Gameboy flag switched on.
 */
using UnityEngine;

public class ManagerRetro : ManagerNormal {


    override public bool Gameboy()
    {
        return true;
    }
}
