/*
 * Component with an empty Start; it does nothing at runtime.
 */
using UnityEngine;

using UnityEngine.SceneManagement;
using Rodaja;
using Injustas;
using SmartLocalization;


public class SteamScript : MonoBehaviour {
    void Start() {
        
    }
}
