// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, ScriptableObject, Transform): plain C# objects that Motor runs. Not Unity itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string nombre;
        public HideFlags hideFlags;
        [NonSerialized] internal bool destruido;

        public virtual string name { get { return nombre; } set { nombre = value; } }

        static bool EsNulo(Object o) { return ReferenceEquals(o, null) || o.destruido; }
        public static bool operator ==(Object a, Object b) { return EsNulo(a) || EsNulo(b) ? EsNulo(a) && EsNulo(b) : ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object u ? this == u : o == null && destruido; }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return name; }

        public static T Instantiate<T>(T original) where T : Object { return Motor.Clona(original, null, Quaternion.identity); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return Motor.Clona(original, position, rotation); }
        public static void Destroy(Object obj) { Motor.Destruye(obj); }
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.transform.root.gameObject.persistente = true;
        }
        public static T FindObjectOfType<T>() where T : Object { return Motor.Vivos<T>().FirstOrDefault(); }
        public static T[] FindObjectsOfType<T>() where T : Object { return Motor.Vivos<T>().ToArray(); }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        [NonSerialized] internal List<Component> componentes = new List<Component>();
        [NonSerialized] internal bool vivo = true, persistente;
        [NonSerialized] readonly Transform t;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            t = new Transform();
            t.go = this;
            componentes.Add(t);
            Motor.objetos.Add(this);
        }

        public Transform transform { get { return t; } }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type tipo)
        {
            Component c = (Component)Activator.CreateInstance(tipo, true);
            c.go = this;
            componentes.Add(c);
            Motor.Nuevo(c);
            return c;
        }
        public T GetComponent<T>() { return componentes.OfType<T>().FirstOrDefault(); }
        public T[] GetComponents<T>() { return componentes.OfType<T>().ToArray(); }
        public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>() { return Arbol().SelectMany(g => g.componentes.OfType<T>()).ToArray(); }
        public T GetComponentInParent<T>()
        {
            for (Transform p = t; p != null; p = p.parent)
            {
                T c = p.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default(T);
        }
        internal IEnumerable<GameObject> Arbol()
        {
            yield return this;
            foreach (Transform hijo in t.hijos.ToList())
                foreach (GameObject g in hijo.gameObject.Arbol()) yield return g;
        }
        public bool CompareTag(string tag) { return this.tag == tag; }
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component c in componentes.ToList()) Motor.Llama(c, methodName, value);
        }
        public void BroadcastMessage(string methodName, object value = null)
        {
            foreach (GameObject g in Arbol().ToList()) g.SendMessage(methodName, value);
        }
        public static GameObject Find(string name) { return Motor.objetos.FirstOrDefault(g => g.vivo && g.name == name); }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject go;
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public override string name { get { return go.name; } set { go.name = value; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }
        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
        public T GetComponentInParent<T>() { return go.GetComponentInParent<T>(); }
        public bool CompareTag(string tag) { return go.CompareTag(tag); }
        public void SendMessage(string methodName, object value = null) { go.SendMessage(methodName, value); }
        public void BroadcastMessage(string methodName, object value = null) { go.BroadcastMessage(methodName, value); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool despierto, iniciado;

        public void Invoke(string methodName, float time) { Motor.Programa(this, methodName, time, -1); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { Motor.Programa(this, methodName, time, repeatRate); }
        public void CancelInvoke() { Motor.invocaciones.RemoveAll(i => i.dueño == this); }
        public bool IsInvoking() { return Motor.invocaciones.Any(i => i.dueño == this); }
        public bool IsInvoking(string methodName) { return Motor.invocaciones.Any(i => i.dueño == this && i.metodo == methodName); }
        public Coroutine StartCoroutine(IEnumerator routine) { return Motor.IniciaCorrutina(this, routine); }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)Activator.CreateInstance(typeof(T), true); }
    }

    public class Transform : Component, IEnumerable
    {
        Vector3 posicionLocal;
        Quaternion rotacionLocal = Quaternion.identity;
        Vector3 escalaLocal = Vector3.one;
        [NonSerialized] Transform padre;
        [NonSerialized] internal List<Transform> hijos = new List<Transform>();

        public Vector3 localPosition { get { return posicionLocal; } set { posicionLocal = value; } }
        public Vector3 localScale { get { return escalaLocal; } set { escalaLocal = value; } }
        public Transform parent { get { return padre; } set { SetParent(value); } }
        public Transform root { get { return padre == null ? this : padre.root; } }
        public int childCount { get { return hijos.Count; } }

        public Vector3 position
        {
            get { return padre == null ? posicionLocal : padre.TransformPoint(posicionLocal); }
            set { posicionLocal = padre == null ? value : padre.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return padre == null ? rotacionLocal : padre.rotation * rotacionLocal; }
            set { rotacionLocal = padre == null ? value : Quaternion.Inverse(padre.rotation) * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

        public Vector3 TransformPoint(Vector3 punto)
        {
            Vector3 v = posicionLocal + rotacionLocal * Vector3.Scale(escalaLocal, punto);
            return padre == null ? v : padre.TransformPoint(v);
        }
        public Vector3 InverseTransformPoint(Vector3 punto)
        {
            Vector3 v = Quaternion.Inverse(rotacionLocal) * ((padre == null ? punto : padre.InverseTransformPoint(punto)) - posicionLocal);
            return new Vector3(Divide(v.x, escalaLocal.x), Divide(v.y, escalaLocal.y), Divide(v.z, escalaLocal.z));
        }
        static float Divide(float a, float b) { return b == 0 ? 0 : a / b; }

        public void SetParent(Transform p, bool worldPositionStays = true)
        {
            Vector3 pos = position;
            Quaternion rot = rotation;
            if (padre != null) padre.hijos.Remove(this);
            padre = p;
            if (p != null) p.hijos.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
            }
        }
        public Transform GetChild(int index) { return hijos[index]; }
        public void SetSiblingIndex(int index)
        {
            if (padre == null) return;
            padre.hijos.Remove(this);
            padre.hijos.Insert(index, this);
        }
        public void Rotate(Vector3 axis, float angle) { rotacionLocal = rotacionLocal * Quaternion.AngleAxis(angle, axis); }
        public IEnumerator GetEnumerator() { return hijos.ToList().GetEnumerator(); }
    }
}
