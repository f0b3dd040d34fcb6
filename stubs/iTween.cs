// Small working replacement for the iTween tweening library: each call adds a tween component that
// moves or scales its object over the given time (linear, whatever the ease type), then sends the
// "oncomplete" message; a punch comes back to where it started. Only the calls the scripts make.
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutCirc, easeInOutCirc, easeInOutExpo }

    enum Tipo { Mover, Escalar, SacudirPosicion, SacudirEscala }

    Tipo tipo;
    Vector3 desde, hasta;
    float duracion, transcurrido;
    string alTerminar;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable tabla = new Hashtable();
        // An odd trailing argument is silently dropped here, whereas iTween.Hash reports an error
        // for an odd argument count and returns null.
        for (int i = 0; i + 1 < args.Length; i += 2) tabla[args[i]] = args[i + 1];
        return tabla;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Inicia(target, Tipo.Mover, target.transform.position, (Vector3)args["position"], args); }
    public static void MoveBy(GameObject target, Hashtable args) { Inicia(target, Tipo.Mover, target.transform.position, target.transform.position + (Vector3)args["amount"], args); }
    public static void ScaleTo(GameObject target, Vector3 scale, float time) { Inicia(target, Tipo.Escalar, target.transform.localScale, scale, Hash("time", time)); }
    public static void ScaleFrom(GameObject target, Vector3 scale, float time)
    {
        Vector3 final = target.transform.localScale;
        target.transform.localScale = scale;
        Inicia(target, Tipo.Escalar, scale, final, Hash("time", time));
    }
    public static void ScaleBy(GameObject target, Hashtable args)
    {
        Vector3 factor = args["amount"] is Vector3 v ? v : Vector3.one * System.Convert.ToSingle(args["amount"]);
        Inicia(target, Tipo.Escalar, target.transform.localScale, Vector3.Scale(target.transform.localScale, factor), args);
    }
    public static void PunchPosition(GameObject target, Hashtable args) { Inicia(target, Tipo.SacudirPosicion, target.transform.position, (Vector3)args["amount"], args); }
    public static void PunchScale(GameObject target, Hashtable args) { Inicia(target, Tipo.SacudirEscala, target.transform.localScale, (Vector3)args["amount"], args); }

    /// <summary>Ends every tween on the object where it stands, without its "oncomplete".</summary>
    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
        {
            tween.enabled = false;
            Destroy(tween);
        }
    }

    static void Inicia(GameObject target, Tipo tipo, Vector3 desde, Vector3 hasta, Hashtable args)
    {
        // A new tween of the same kind replaces the running one.
        foreach (iTween viejo in target.GetComponents<iTween>().Where(t => t.tipo == tipo && t.enabled))
        {
            if (viejo.tipo >= Tipo.SacudirPosicion) viejo.Aplica(0);
            viejo.enabled = false;
            Destroy(viejo);
        }
        iTween tween = target.AddComponent<iTween>();
        tween.tipo = tipo;
        tween.desde = desde;
        tween.hasta = hasta;
        tween.duracion = args.ContainsKey("time") ? System.Convert.ToSingle(args["time"]) : 1;
        tween.alTerminar = args["oncomplete"] as string;
        if (tween.duracion <= 0) tween.Termina();
    }

    void Update()
    {
        transcurrido += Time.deltaTime;
        if (transcurrido >= duracion) Termina();
        else Aplica(transcurrido / duracion);
    }

    void Termina()
    {
        Aplica(1);
        enabled = false;
        Destroy(this);
        if (alTerminar != null) SendMessage(alTerminar);
    }

    void Aplica(float t)
    {
        float sacudida = Mathf.Sin(t * 4 * Mathf.PI) * (1 - t);
        switch (tipo)
        {
            case Tipo.Mover: transform.position = desde + (hasta - desde) * t; break;
            case Tipo.Escalar: transform.localScale = desde + (hasta - desde) * t; break;
            case Tipo.SacudirPosicion: transform.position = desde + hasta * sacudida; break;
            case Tipo.SacudirEscala: transform.localScale = desde + hasta * sacudida; break;
        }
    }
}
