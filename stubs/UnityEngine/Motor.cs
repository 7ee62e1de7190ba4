// Stand-in of the Unity player's loop: not part of Unity's API. It keeps the objects of the
// scene, runs the frames (Awake, Start, Update, coroutines, Invoke, LateUpdate, Destroy) and
// switches scenes at the end of a frame. The start program (play/) and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Motor
    {
        static readonly List<GameObject> objetos = new List<GameObject>();
        static readonly Dictionary<string, List<GameObject>> porNombre = new Dictionary<string, List<GameObject>>();
        static readonly List<Coroutine> corrutinas = new List<Coroutine>();
        static readonly List<Programado> programados = new List<Programado>();
        static readonly List<(Object obj, float cuando)> porDestruir = new List<(Object, float)>();
        static readonly Dictionary<(Type, string), MethodInfo> metodos = new Dictionary<(Type, string), MethodInfo>();
        static string escenaPendiente;

        /// Duración de un fotograma en segundos de juego (antes de Time.timeScale).
        public static float PasoFijo = 0.02f;
        /// Nombre de la escena cargada.
        public static string EscenaActual { get; private set; } = "";
        /// Crea los objetos con scripts de la escena que se carga (lo pone el programa de inicio).
        public static Action<string> ConstructorEscena;
        /// Añade a una plantilla de Resources.Load los scripts que lleva el prefab (lo pone el programa de inicio).
        public static Action<GameObject, string> PreparaPlantilla;
        /// Verdadero tras Application.Quit.
        public static bool Salido { get; internal set; }
        /// Si tiene valor, la semilla que toma Random.seed en vez de la que pide el script (los scripts
        /// siembran con la hora; asi una prueba repite lo que pasa al azar).
        public static int? SemillaFija;
        /// Excepciones que lanzaron los scripts (Unity las registra y sigue).
        public static readonly List<Exception> Errores = new List<Exception>();

        internal class Programado { public MonoBehaviour m; public string metodo; public float cuando, repetir; }

        public static IEnumerable<GameObject> Objetos { get { return objetos.Where(g => !g.destruido); } }

        /// Deja el motor como al arrancar el reproductor.
        public static void Reiniciar()
        {
            foreach (GameObject g in objetos.ToArray()) if (g.transform.parent == null) DestruirYa(g);
            objetos.Clear(); porNombre.Clear(); corrutinas.Clear(); programados.Clear(); porDestruir.Clear();
            escenaPendiente = null; EscenaActual = ""; Salido = false; Errores.Clear();
            Time.Reiniciar(); Random.Reiniciar(); Input.Reiniciar(); Advertisements.Advertisement.Reiniciar(); Resources.Reiniciar(); PlayerPrefs.Reiniciar(); Camera.Reiniciar();
        }

        internal static void Registrar(GameObject g)
        {
            objetos.Add(g);
            Indexar(g, g.name);
        }
        static void Indexar(GameObject g, string nombre)
        {
            if (!porNombre.TryGetValue(nombre, out var lista)) porNombre[nombre] = lista = new List<GameObject>();
            lista.Add(g);
        }
        internal static void Renombrar(GameObject g, string antes, string ahora)
        {
            if (porNombre.TryGetValue(antes, out var lista) && lista.Remove(g)) Indexar(g, ahora);
        }

        static bool CoincideRuta(GameObject g, string[] partes, bool anclada)
        {
            Transform t = g.transform;
            for (int i = partes.Length - 1; i >= 0; i--)
            {
                if (t == null || t.gameObject.name != partes[i]) return false;
                t = t.parent;
            }
            return !anclada || t == null;
        }

        /// GameObject.Find: el objeto de esa ruta, activo o no; si no existe se crea con sus padres.
        internal static GameObject Encontrar(string ruta)
        {
            if (string.IsNullOrEmpty(ruta)) return null;
            bool anclada = ruta.StartsWith("/");
            string[] partes = ruta.Trim('/').Split('/');
            if (porNombre.TryGetValue(partes[partes.Length - 1], out var lista))
            {
                GameObject hallado = null;
                foreach (GameObject g in lista)
                {
                    if (g.destruido || !CoincideRuta(g, partes, anclada)) continue;
                    // Unity's GameObject.Find skips inactive objects, but this stub prefers an
                    // active match and still returns an inactive one.
                    if (g.activeInHierarchy) return g;
                    if (hallado == null) hallado = g;
                }
                if (hallado != null) return hallado;
            }
            // Where Unity's GameObject.Find gives null for a path that matches nothing, this stub
            // creates the object. For a nested path it first finds or creates the missing parents,
            // one level at a time.
            if (partes.Length == 1) return new GameObject(partes[0]);
            GameObject padre = Encontrar((anclada ? "/" : "") + string.Join("/", partes, 0, partes.Length - 1));
            return Hijo(padre.transform, partes[partes.Length - 1], true);
        }

        /// Transform.Find: el hijo de esa ruta; si no existe se crea.
        internal static GameObject Hijo(Transform t, string ruta, bool crear)
        {
            foreach (string parte in ruta.Split('/'))
            {
                if (parte.Length == 0) continue;
                Transform h = t.hijos.FirstOrDefault(x => !x.destruido && x.gameObject.name == parte);
                if (h == null)
                {
                    // Unity's Transform.Find gives null for a missing child, but this stub gives
                    // null only when crear is false. Otherwise it creates each missing level of
                    // the path.
                    if (!crear) return null;
                    GameObject nuevo = new GameObject(parte, t.gameObject.esPlantilla);
                    nuevo.transform.SetParent(t, false);
                    h = nuevo.transform;
                }
                t = h;
            }
            return t.gameObject;
        }

        internal static Type TipoPorNombre(string nombre)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = a.GetTypes().FirstOrDefault(x => x.Name == nombre && typeof(Component).IsAssignableFrom(x));
                if (t != null) return t;
            }
            return null;
        }

        static MethodInfo Metodo(Type tipo, string nombre)
        {
            if (metodos.TryGetValue((tipo, nombre), out MethodInfo m)) return m;
            for (Type t = tipo; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                     .Where(x => x.Name == nombre && x.GetParameters().Length <= 1 && !x.IsGenericMethod)
                     .OrderBy(x => x.GetParameters().Length).FirstOrDefault();
            return metodos[(tipo, nombre)] = m;
        }

        /// Llama a un mensaje de Unity (Awake, Update, OnMouseDown, …) o a un método por su nombre.
        public static object Llamar(MonoBehaviour m, string metodo, object valor)
        {
            MethodInfo mi = Metodo(m.GetType(), metodo);
            if (mi == null) return null;
            try
            {
                object r = mi.Invoke(m, mi.GetParameters().Length == 1 ? new[] { valor } : null);
                if (r is IEnumerator e && metodo != "StartCoroutine" && mi.ReturnType == typeof(IEnumerator) && EsMensaje(metodo))
                    IniciarCorrutina(m, e);
                return r;
            }
            catch (TargetInvocationException ex) { Registra(ex.InnerException); return null; }
        }
        static bool EsMensaje(string metodo) { return metodo == "Start" || metodo.StartsWith("On"); }

        internal static void Registra(Exception ex)
        {
            Errores.Add(ex);
            Console.Error.WriteLine(ex.GetType().Name + ": " + ex.Message + "\n" + ex.StackTrace);
        }

        internal static void AlAnadirComponente(Component c)
        {
            if (c is MonoBehaviour m && c.gameObject.activeInHierarchy) Despertar(m);
        }
        static void Despertar(MonoBehaviour m)
        {
            if (!m.despierto) { m.despierto = true; Llamar(m, "Awake", null); }
            if (m.enabled && !m.destruido) Llamar(m, "OnEnable", null);
        }
        internal static void AlActivar(GameObject g)
        {
            if (!g.activeInHierarchy) return;
            foreach (MonoBehaviour m in g.GetComponents<MonoBehaviour>()) Despertar(m);
            foreach (Transform h in g.transform.hijos.ToArray()) AlActivar(h.gameObject);
        }
        internal static void AlDesactivar(GameObject g)
        {
            foreach (MonoBehaviour m in g.GetComponents<MonoBehaviour>())
                if (m.enabled && m.despierto) Llamar(m, "OnDisable", null);
            foreach (Transform h in g.transform.hijos.ToArray()) if (h.gameObject.activo) AlDesactivar(h.gameObject);
        }

        // Corrutinas
        internal static Coroutine IniciarCorrutina(MonoBehaviour m, IEnumerator rutina)
        {
            Coroutine c = new Coroutine { dueño = m };
            if (rutina == null) { c.terminada = true; return c; }
            c.pila.Push(rutina);
            Avanzar(c);
            if (!c.terminada) corrutinas.Add(c);
            return c;
        }
        internal static void PararCorrutinas(MonoBehaviour m, object cual)
        {
            foreach (Coroutine c in corrutinas)
                if (c.dueño == m && (cual == null || c.pila.Contains(cual) || (cual is string s && c.pila.Last().GetType().Name.Contains("<" + s + ">"))))
                    c.terminada = true;
        }
        static bool Lista(Coroutine c)
        {
            switch (c.espera)
            {
                case null: return true;
                case WaitForSeconds w: return Time.time >= c.hasta;
                case WWW w: return w.isDone;
                case Coroutine otra: return otra.terminada;
                default: return true;
            }
        }
        static void Avanzar(Coroutine c)
        {
            while (c.pila.Count > 0)
            {
                IEnumerator e = c.pila.Peek();
                bool sigue;
                try { sigue = e.MoveNext(); }
                catch (Exception ex) { Registra(ex); c.terminada = true; return; }
                if (!sigue) { c.pila.Pop(); continue; }
                object y = e.Current;
                if (y is IEnumerator anidada) { c.pila.Push(anidada); continue; }
                c.espera = y;
                if (y is WaitForSeconds w) c.hasta = Time.time + w.segundos;
                return;
            }
            c.terminada = true;
        }
        static void PasoCorrutinas()
        {
            foreach (Coroutine c in corrutinas.ToArray())
            {
                if (c.terminada) continue;
                if (c.dueño.destruido || !c.dueño.gameObject.activeInHierarchy) { c.terminada = true; continue; }
                if (Lista(c)) Avanzar(c);
            }
            corrutinas.RemoveAll(c => c.terminada);
        }

        // Invoke / InvokeRepeating
        internal static void Programar(MonoBehaviour m, string metodo, float t, float repetir)
        {
            programados.Add(new Programado { m = m, metodo = metodo, cuando = Time.time + t, repetir = repetir });
        }
        internal static void Cancelar(MonoBehaviour m, string metodo) { programados.RemoveAll(p => p.m == m && (metodo == null || p.metodo == metodo)); }
        internal static bool EstaProgramado(MonoBehaviour m, string metodo) { return programados.Any(p => p.m == m && (metodo == null || p.metodo == metodo)); }
        static void PasoProgramados()
        {
            foreach (Programado p in programados.ToArray())
            {
                if (p.m.destruido) { programados.Remove(p); continue; }
                if (Time.time < p.cuando || !p.m.gameObject.activeInHierarchy) continue;
                if (p.repetir > 0) p.cuando += p.repetir; else programados.Remove(p);
                Llamar(p.m, p.metodo, null);
            }
        }

        // Destroy
        internal static void Destruir(Object o, float t)
        {
            if (ReferenceEquals(o, null)) return;
            porDestruir.Add((o, Time.time + t));
        }
        internal static void DestruirYa(Object o)
        {
            if (ReferenceEquals(o, null) || o.destruido) return;
            if (o is GameObject g)
            {
                foreach (Transform h in g.transform.hijos.ToArray()) DestruirYa(h.gameObject);
                foreach (MonoBehaviour m in g.GetComponents<MonoBehaviour>()) Quitar(m);
                g.destruido = true;
                foreach (Component c in g.componentes) c.destruido = true;
                if (g.transform.parent != null) g.transform.parent.hijos.Remove(g.transform);
                if (porNombre.TryGetValue(g.name, out var lista)) lista.Remove(g);
            }
            else if (o is Component c)
            {
                if (c is Transform) { DestruirYa(c.gameObject); return; }
                if (c is MonoBehaviour m) Quitar(m);
                c.destruido = true;
                c.gameObject?.componentes.Remove(c);
            }
            else o.destruido = true;
        }
        static void Quitar(MonoBehaviour m)
        {
            if (m.gameObject.activeInHierarchy && m.enabled && m.despierto) Llamar(m, "OnDisable", null);
            if (m.despierto) Llamar(m, "OnDestroy", null);
            m.destruido = true;
            programados.RemoveAll(p => p.m == m);
        }

        // Escenas
        internal static void CargarEscena(string nombre) { escenaPendiente = nombre; }

        /// Carga una escena ya (al empezar, o al final de un fotograma si un script la pidió).
        public static void CargaEscenaAhora(string nombre)
        {
            escenaPendiente = null;
            foreach (GameObject g in objetos.ToArray())
                if (!g.destruido && g.transform.parent == null && !g.persistente) DestruirYa(g);
            objetos.RemoveAll(g => g.destruido);
            EscenaActual = nombre;
            Console.WriteLine("[escena] " + nombre);
            ConstructorEscena?.Invoke(nombre);
        }

        /// Un fotograma: Start, FixedUpdate, Update, corrutinas, Invoke, LateUpdate, destrucciones y cambio de escena.
        public static void Fotograma()
        {
            Time.Avanzar(PasoFijo);
            MonoBehaviour[] activos = objetos.Where(g => g.activeInHierarchy)
                .SelectMany(g => g.componentes.OfType<MonoBehaviour>()).ToArray();
            foreach (MonoBehaviour m in activos)
            {
                if (m.destruido || !m.enabled || !m.gameObject.activeInHierarchy || !m.despierto) continue;
                if (!m.iniciado) { m.iniciado = true; Llamar(m, "Start", null); }
            }
            // un paso fijo por fotograma (el paso de fisica coincide con el del fotograma)
            foreach (MonoBehaviour m in activos)
                if (!m.destruido && m.enabled && m.iniciado && m.gameObject.activeInHierarchy) Llamar(m, "FixedUpdate", null);
            foreach (MonoBehaviour m in activos)
                if (!m.destruido && m.enabled && m.iniciado && m.gameObject.activeInHierarchy) Llamar(m, "Update", null);
            PasoProgramados();
            PasoCorrutinas();
            foreach (MonoBehaviour m in activos)
                if (!m.destruido && m.enabled && m.iniciado && m.gameObject.activeInHierarchy) Llamar(m, "LateUpdate", null);
            Input.FinDeFotograma();
            foreach (var d in porDestruir.ToArray())
                if (d.cuando <= Time.time) { porDestruir.Remove(d); DestruirYa(d.obj); }
            objetos.RemoveAll(g => g.destruido);
            if (escenaPendiente != null) CargaEscenaAhora(escenaPendiente);
        }

        /// Application.Quit: avisa a los scripts con OnApplicationQuit.
        internal static void Salir()
        {
            if (Salido) return;
            Salido = true;
            foreach (MonoBehaviour m in objetos.Where(g => !g.destruido).SelectMany(g => g.GetComponents<MonoBehaviour>()).ToArray())
                Llamar(m, "OnApplicationQuit", null);
        }
    }
}
