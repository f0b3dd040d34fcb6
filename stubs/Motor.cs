// Stand-in for the Unity engine's player loop: lifecycle messages, SendMessage, Invoke, coroutines,
// Instantiate and Destroy, scene loading and a plain 2D physics step. The host (example/) registers
// the scenes and layers, and calls Fotograma once a frame. Not Unity itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Motor
    {
        internal class Invocacion { public MonoBehaviour dueño; public string metodo; public float cuando, repeticion; }

        internal static List<GameObject> objetos = new List<GameObject>();
        internal static List<Invocacion> invocaciones = new List<Invocacion>();
        static List<Coroutine> corrutinas = new List<Coroutine>();
        static List<Object> porDestruir = new List<Object>();
        static List<Component> porDespertar = new List<Component>();
        static List<KeyValuePair<string, Action>> escenas = new List<KeyValuePair<string, Action>>();
        static List<string> capas = new List<string>();
        static Dictionary<KeyValuePair<Type, string>, MethodInfo[]> metodos = new Dictionary<KeyValuePair<Type, string>, MethodInfo[]>();
        static bool cargando;
        static int escenaPendiente = -1;
        static float acumulado;
        internal static AsyncOperation asincrona;
        internal static SceneManagement.Scene activa;
        internal static bool salir;

        /// <summary>Each script exception logged, as Unity's console would show it.</summary>
        public static readonly List<string> Errores = new List<string>();

        /// <summary>True once Application.Quit has been called.</summary>
        public static bool Terminado { get { return salir; } }

        /// <summary>Declares a scene by name; the order of the calls is the build order.</summary>
        public static void RegistraEscena(string nombre, Action construye) { escenas.Add(new KeyValuePair<string, Action>(nombre, construye)); }

        /// <summary>Declares the layer names, index 0 first.</summary>
        public static void Capas(params string[] nombres) { capas = nombres.ToList(); }

        /// <summary>Marks a hierarchy as a prefab or asset: not live, never updated nor found.</summary>
        public static GameObject Prefab(GameObject raiz)
        {
            foreach (GameObject g in raiz.Arbol()) { g.vivo = false; objetos.Remove(g); }
            return raiz;
        }

        /// <summary>Drops every object, timer, scene and setting, as a fresh start of the player.</summary>
        public static void Reinicia()
        {
            foreach (GameObject g in objetos.ToList()) DestruyeAhora(g);
            objetos.Clear(); invocaciones.Clear(); corrutinas.Clear(); porDestruir.Clear(); porDespertar.Clear(); Errores.Clear();
            escenas.Clear(); capas.Clear(); Resources.Limpia(); Input.Limpia();
            escenaPendiente = -1; asincrona = null; salir = false; acumulado = 0;
            Time.Reinicia();
        }

        internal static int Capa(string nombre) { return capas.IndexOf(nombre); }
        internal static int IndiceDe(string nombre) { return escenas.FindIndex(e => e.Key == nombre); }
        internal static void PideEscena(int indice) { escenaPendiente = indice; }

        internal static IEnumerable<T> Vivos<T>()
        {
            return objetos.Where(g => g.vivo).ToList().SelectMany(g => g.componentes.OfType<T>());
        }

        static List<MonoBehaviour> Comportamientos()
        {
            return Vivos<MonoBehaviour>().ToList();
        }

        /// <summary>
        /// Runs one frame of Time.deltaTime (1/60 s at timeScale 1); the host's events of that frame
        /// (a click, a contact) come after the Start calls.
        /// </summary>
        public static void Fotograma(Action eventos = null)
        {
            Time.Avanza();
            foreach (MonoBehaviour mb in Comportamientos())
            {
                if (mb.destruido || !mb.enabled || mb.iniciado) continue;
                mb.iniciado = true;
                Llama(mb, "Start");
            }
            if (eventos != null) eventos();
            acumulado += Time.deltaTime;
            Time.PasoFijo(true);
            while (acumulado >= Time.fixedDeltaTime * 0.999f)
            {
                acumulado -= Time.fixedDeltaTime;
                Cada("FixedUpdate");
                Fisica();
            }
            Time.PasoFijo(false);
            Cada("Update");
            foreach (Invocacion i in invocaciones.ToList())
            {
                if (i.cuando > Time.time || !invocaciones.Contains(i)) continue;
                if (i.repeticion < 0) invocaciones.Remove(i);
                else i.cuando += i.repeticion;
                if (!i.dueño.destruido) Llama(i.dueño, i.metodo);
            }
            foreach (Coroutine c in corrutinas.ToList()) if (c.Lista()) Avanza(c);
            GUI.cajas.Clear();
            // OnGUI runs once per frame here, while Unity calls it several times a frame, once for
            // each GUI event such as layout and repaint.
            Cada("OnGUI");
            Input.FinDeFotograma();
            ProcesaDestrucciones();
            if (asincrona != null && asincrona.allowSceneActivation)
            {
                escenaPendiente = asincrona.indice;
                asincrona = null;
            }
            if (escenaPendiente >= 0) CargaEscena();
        }

        static void Cada(string mensaje)
        {
            foreach (MonoBehaviour mb in Comportamientos())
                if (!mb.destruido && mb.enabled && mb.iniciado) Llama(mb, mensaje);
        }

        /// <summary>
        /// Moves each live body by its own damped velocity only: nothing in this step applies
        /// gravity or resolves collisions, which Unity's 2D physics does for a dynamic body.
        /// </summary>
        static void Fisica()
        {
            float dt = Time.fixedDeltaTime;
            foreach (Rigidbody2D rb in Vivos<Rigidbody2D>().ToList())
            {
                rb.velocity = rb.velocity * (1 / (1 + dt * rb.drag));
                rb.angularVelocity /= 1 + dt * rb.angularDrag;
                rb.transform.position += (Vector3)(rb.velocity * dt);
                rb.transform.rotation = Quaternion.AngleAxis(rb.angularVelocity * dt, Vector3.forward) * rb.transform.rotation;
            }
            foreach (HingeJoint2D j in Vivos<HingeJoint2D>().ToList()) j.Sujeta();
        }

        static void CargaEscena()
        {
            int indice = escenaPendiente;
            escenaPendiente = -1;
            foreach (GameObject g in objetos.Where(g => g.transform.parent == null && !g.persistente).ToList()) DestruyeAhora(g);
            invocaciones.RemoveAll(i => i.dueño.destruido);
            activa = new SceneManagement.Scene(escenas[indice].Key, indice);
            Construye(escenas[indice].Value);
            ProcesaDestrucciones();
            foreach (MonoBehaviour mb in Comportamientos()) Llama(mb, "OnLevelWasLoaded", indice);
            SceneManagement.SceneManager.AvisaCarga(activa);
        }

        /// <summary>
        /// Makes objects as a scene file loads them: their fields are set first, and their Awake and
        /// OnEnable run once the action is done, in the order they were made (not in prefabs).
        /// </summary>
        public static void Construye(Action accion)
        {
            cargando = true;
            porDespertar.Clear();
            accion();
            cargando = false;
            foreach (Component c in porDespertar.ToList()) if (c.go.vivo) Despierta(c);
            porDespertar.Clear();
        }

        internal static void Nuevo(Component c)
        {
            if (cargando) porDespertar.Add(c);
            else if (c.go.vivo) Despierta(c);
        }

        static void Despierta(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null || mb.despierto || mb.destruido) return;
            mb.despierto = true;
            Llama(mb, "Awake");
            if (mb.enabled && !mb.destruido) Llama(mb, "OnEnable");
        }

        /// <summary>
        /// Calls the method of that name, of any visibility, found first up the class chain; with one
        /// parameter it gets the value. Returns false when there is no such method.
        /// </summary>
        public static bool Llama(object objeto, string nombre, object valor = null)
        {
            MethodInfo[] candidatos = Metodos(objeto.GetType(), nombre);
            if (candidatos.Length == 0) return false;
            MethodInfo m = candidatos.FirstOrDefault(c => c.GetParameters().Length == (valor == null ? 0 : 1)) ?? candidatos[0];
            ParameterInfo[] parametros = m.GetParameters();
            if (parametros.Length == 1 && valor is IConvertible && !parametros[0].ParameterType.IsInstanceOfType(valor))
                valor = Convert.ChangeType(valor, parametros[0].ParameterType, System.Globalization.CultureInfo.InvariantCulture);
            object resultado;
            try
            {
                resultado = m.Invoke(objeto, parametros.Length == 0 ? null : new[] { valor });
            }
            catch (TargetInvocationException e)
            {
                // As Unity, a script's exception is logged and the frame goes on.
                Errores.Add(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + m.DeclaringType.Name + "." + nombre + ")");
                Console.WriteLine(Errores[Errores.Count - 1]);
                return true;
            }
            if (resultado is IEnumerator rutina && objeto is MonoBehaviour mb) IniciaCorrutina(mb, rutina);
            return true;
        }

        static MethodInfo[] Metodos(Type tipo, string nombre)
        {
            KeyValuePair<Type, string> clave = new KeyValuePair<Type, string>(tipo, nombre);
            if (!metodos.TryGetValue(clave, out MethodInfo[] encontrados))
            {
                encontrados = new MethodInfo[0];
                for (Type t = tipo; t != null && encontrados.Length == 0; t = t.BaseType)
                    encontrados = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(m => m.Name == nombre && m.GetParameters().Length <= 1).ToArray();
                metodos[clave] = encontrados;
            }
            return encontrados;
        }

        internal static void Programa(MonoBehaviour dueño, string metodo, float tiempo, float repeticion)
        {
            invocaciones.Add(new Invocacion { dueño = dueño, metodo = metodo, cuando = Time.time + tiempo, repeticion = repeticion });
        }

        internal static Coroutine IniciaCorrutina(MonoBehaviour dueño, IEnumerator rutina)
        {
            Coroutine c = new Coroutine(dueño, rutina);
            Avanza(c);
            if (!c.terminada) corrutinas.Add(c);
            return c;
        }

        static void Avanza(Coroutine c)
        {
            if (c.dueño.destruido || !c.rutina.MoveNext())
            {
                c.terminada = true;
                corrutinas.Remove(c);
                return;
            }
            c.Espera(c.rutina.Current);
        }

        internal static T Clona<T>(T original, Vector3? posicion, Quaternion rotacion) where T : Object
        {
            GameObject fuente = original as GameObject ?? ((Component)(Object)original).gameObject;
            Dictionary<Object, Object> mapa = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copia = ClonaArbol(fuente, null, mapa);
            copia.name = fuente.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> par in mapa.ToList())
                if (par.Key is Component c) CopiaCampos(c, (Component)par.Value, mapa);
            if (posicion.HasValue)
            {
                copia.transform.position = posicion.Value;
                copia.transform.rotation = rotacion;
            }
            foreach (GameObject g in copia.Arbol().ToList())
                foreach (Component c in g.componentes.ToList()) Nuevo(c);
            return (T)mapa[original];
        }

        static GameObject ClonaArbol(GameObject fuente, Transform padre, Dictionary<Object, Object> mapa)
        {
            GameObject copia = new GameObject(fuente.name) { tag = fuente.tag, layer = fuente.layer };
            mapa[fuente] = copia;
            mapa[fuente.transform] = copia.transform;
            copia.transform.SetParent(padre, false);
            foreach (Component c in fuente.componentes.Skip(1))
            {
                Component nuevo = (Component)Activator.CreateInstance(c.GetType(), true);
                nuevo.go = copia;
                copia.componentes.Add(nuevo);
                mapa[c] = nuevo;
            }
            foreach (Transform hijo in fuente.transform.hijos) ClonaArbol(hijo.gameObject, copia.transform, mapa);
            return copia;
        }

        // As Unity, copies the serialized fields: public or [SerializeField] ones of the game's classes,
        // and the state of the engine's own parts.
        static void CopiaCampos(Component fuente, Component copia, Dictionary<Object, Object> mapa)
        {
            // Readonly instance fields are copied as well, though Unity does not serialize them,
            // so a clone here keeps a readonly value that the original set at runtime, where in
            // Unity it would keep its initializer's value.
            for (Type t = fuente.GetType(); t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsDefined(typeof(NonSerializedAttribute)) && (f.IsPublic || f.IsDefined(typeof(SerializeField)) || t.Assembly == typeof(Motor).Assembly))
                        f.SetValue(copia, Remapea(f.GetValue(fuente), mapa));
        }

        static object Remapea(object valor, Dictionary<Object, Object> mapa)
        {
            if (valor is Object o) return mapa.TryGetValue(o, out Object nuevo) ? nuevo : o;
            if (valor is Array a)
            {
                Array copia = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) copia.SetValue(Remapea(a.GetValue(i), mapa), i);
                return copia;
            }
            if (valor is IList lista && valor.GetType().IsGenericType)
            {
                IList copia = (IList)Activator.CreateInstance(valor.GetType());
                foreach (object e in lista) copia.Add(Remapea(e, mapa));
                return copia;
            }
            // Any other reference, such as a Dictionary or an object of a plain class, ends up
            // shared by the original and the clone, whereas Unity copies a [Serializable] class by
            // value and, since it does not serialize a Dictionary, leaves the clone with the one
            // its own initializer made.
            return valor;
        }

        internal static void Destruye(Object obj)
        {
            if (!ReferenceEquals(obj, null) && !porDestruir.Contains(obj)) porDestruir.Add(obj);
        }

        static void ProcesaDestrucciones()
        {
            while (porDestruir.Count > 0)
            {
                Object o = porDestruir[0];
                porDestruir.RemoveAt(0);
                if (o is GameObject g) DestruyeAhora(g);
                else if (o is Component c && !c.destruido) QuitaComponente(c);
                else o.destruido = true;
            }
        }

        static void DestruyeAhora(GameObject g)
        {
            if (g.destruido) return;
            foreach (Transform hijo in g.transform) DestruyeAhora(hijo.gameObject);
            foreach (Component c in g.componentes.ToList()) QuitaComponente(c);
            g.destruido = true;
            g.vivo = false;
            objetos.Remove(g);
            g.transform.SetParent(null, false);
        }

        static void QuitaComponente(Component c)
        {
            c.destruido = true;
            c.go.componentes.Remove(c);
            invocaciones.RemoveAll(i => i.dueño == c);
            if (c is MonoBehaviour mb && mb.despierto) Llama(mb, "OnDestroy");
        }
    }
}
