using UnityEngine;

public class NoCursor : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Hides the cursor for the whole session; nothing here shows it again.
        Cursor.visible = false;
    
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
