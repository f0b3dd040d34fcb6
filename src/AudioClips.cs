using UnityEngine;

/// <summary>
/// Sound clips stored on one object; caida holds several fall sounds.
/// </summary>
public class AudioClips : MonoBehaviour
{

    public AudioClip[] caida;

    public AudioClip beso;
    public AudioClip palazo;

    public AudioClip publicoBeso;
    public AudioClip publicoPalazo;
    public AudioClip publicoSuelo;


    public AudioClip arbitro;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
