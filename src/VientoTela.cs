using UnityEngine;

/// <summary>
/// Start and Update are empty; the component has no behaviour.
/// </summary>
public class VientoTela : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
