using UnityEngine;
using UnityEngine.UI;

public class HighlightText : MonoBehaviour
{
    public UnityEngine.UI.Graphic[] graficos;
	public Color colorHighlighted;
	public float altura=5;
    public float time = .5f;
    private Color colorOriginal;
	private Text texto;
	private Vector3 startPosition;	
	private bool highlit;

	// Use this for initialization
	void Start ()
	{
		texto = GetComponent<Text> ();
		// The Text's starting colour is what every graphic in graficos returns to.
		colorOriginal = texto.color;
		startPosition = transform.position;
	}

	// Update is called once per frame
	void Update () 
	{
		if (highlit)
		{
            for(int i=0;i<graficos.Length;i++)
            {
                graficos[i].color = colorHighlighted;
            }
		}
		else
		{
            for (int i = 0; i < graficos.Length; i++)
            {
                graficos[i].color = colorOriginal;
            }
        }

		// Highlight state comes from position, so any offset from startPosition counts. Colours
		// are set before this, so they lag one frame.
		if (transform.position != startPosition)
		{
			highlit = true;
		}
		else
		{
			highlit = false;
		}
		
	}

	public void Highlighted(){
        Debug.Log("highlit");
		// Slides altura units right of the start; offHighlighted stops the slide and snaps straight back.
		iTween.MoveTo (gameObject, iTween.Hash ("time", time, "easetype", iTween.EaseType.easeOutCirc, "position", startPosition+Vector3.right*altura));
	}

	public void offHighlighted(){
		iTween.Stop (gameObject);
		transform.position = startPosition;		
	}
}
