using UnityEngine;

public class LlamaAFuncion : MonoBehaviour
{
    public MenuPrincipal escrip;
    public string funcion;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void Llama()
    {
        // funcion must exactly match a method name on MenuPrincipal.
        escrip.Invoke(funcion, 0);
    }
}
