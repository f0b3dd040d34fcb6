using UnityEngine;

/// <summary>
/// Relays highlight on and off to the assigned HighlightText; Hltxt must be set.
/// </summary>
public class AnimaAOtro : MonoBehaviour {

    public HighlightText Hltxt;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void Highlight()
    {
        Hltxt.Highlighted();
    }

    public void offHighlight()
    {
        Hltxt.offHighlighted();
    }
}
