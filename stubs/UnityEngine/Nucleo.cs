// Stand-in of Unity's runtime services: Time (fixed step), Screen, Cursor, Debug (standard output),
// PlayerPrefs (a file in the data folder), Input (a state set by the start program or a test),
// Application (data folder from a setting), Resources (blank placeholder assets), Camera,
// coroutine yield instructions and the script attributes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        /// <summary>
        /// Unity resets this value on every scene load. Here it is the same as time and keeps
        /// counting across CargaEscenaAhora.
        /// </summary>
        public static float timeSinceLevelLoad { get { return time; } }
        /// <summary>
        /// Setting this has no effect in this stub. Motor.Fotograma advances by Motor.PasoFijo and
        /// runs one FixedUpdate per frame, whatever this holds.
        /// </summary>
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }
        internal static void Avanzar(float paso)
        {
            unscaledDeltaTime = paso; deltaTime = paso * timeScale;
            time += deltaTime; unscaledTime += paso; frameCount++;
        }
        internal static void Reiniciar() { deltaTime = unscaledDeltaTime = time = unscaledTime = 0; timeScale = 1; frameCount = 0; }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1280;
        public static int height { get; private set; } = 720;
    }

    public enum CursorMode { Auto, ForceSoftware }
    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    public static class Debug
    {
        /// <summary>
        /// Always false here, where Unity gives true in the editor and in development builds.
        /// </summary>
        public static bool isDebugBuild { get { return false; } }
        public static void Log(object mensaje) { Console.WriteLine(mensaje); }
        /// <summary>
        /// The context object is ignored. Unity uses it to link the console entry to that object.
        /// </summary>
        public static void Log(object mensaje, Object contexto) { Log(mensaje); }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> valores;
        static string Fichero { get { return Path.Combine(Application.dataPath, "PlayerPrefs.txt"); } }
        static Dictionary<string, string> Valores
        {
            get
            {
                if (valores != null) return valores;
                valores = new Dictionary<string, string>();
                if (File.Exists(Fichero))
                    foreach (string l in File.ReadAllLines(Fichero))
                    {
                        int i = l.IndexOf('\t');
                        if (i > 0) valores[l.Substring(0, i)] = l.Substring(i + 1);
                    }
                return valores;
            }
        }
        internal static void Reiniciar() { valores = null; }
        static string Leer(string clave) { return Valores.TryGetValue(clave, out string v) ? v : null; }
        /// <summary>
        /// Every change rewrites the whole file at once. Unity writes only on Save or when the
        /// application quits.
        /// </summary>
        static void Poner(string clave, string valor) { Valores[clave] = valor; Save(); }
        public static void SetFloat(string clave, float v) { Poner(clave, v.ToString("R", CultureInfo.InvariantCulture)); }
        public static void Save()
        {
            Directory.CreateDirectory(Application.dataPath);
            File.WriteAllLines(Fichero, Valores.Select(p => p.Key + "\t" + p.Value));
        }
    }

    public static class Input
    {
        static readonly HashSet<int> botones = new HashSet<int>(), botonesAbajo = new HashSet<int>(), botonesArriba = new HashSet<int>();
        static readonly HashSet<KeyCode> teclas = new HashSet<KeyCode>(), teclasAbajo = new HashSet<KeyCode>(), teclasArriba = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> ejes = new Dictionary<string, float>();

        /// Posición del ratón en píxeles de pantalla (la pone el programa de inicio o una prueba).
        public static Vector3 mousePosition { get; set; }
        public static bool GetMouseButton(int b) { return botones.Contains(b); }
        public static bool GetMouseButtonDown(int b) { return botonesAbajo.Contains(b); }
        public static bool GetMouseButtonUp(int b) { return botonesArriba.Contains(b); }
        public static bool GetKey(KeyCode k) { return teclas.Contains(k); }
        public static bool GetKeyDown(KeyCode k) { return teclasAbajo.Contains(k); }
        public static bool GetKeyUp(KeyCode k) { return teclasArriba.Contains(k); }
        public static bool GetKey(string nombre) { return GetKey(Tecla(nombre)); }
        public static bool GetKeyDown(string nombre) { return GetKeyDown(Tecla(nombre)); }
        static KeyCode Tecla(string nombre)
        {
            switch (nombre)
            {
                case "up": return KeyCode.UpArrow;
                case "down": return KeyCode.DownArrow;
                case "left": return KeyCode.LeftArrow;
                case "right": return KeyCode.RightArrow;
                case "enter": return KeyCode.Return;
                // An unknown name gives KeyCode.None, so GetKey returns false. Unity throws
                // ArgumentException for such a name.
                default: return Enum.TryParse(nombre, true, out KeyCode k) ? k : KeyCode.None;
            }
        }
        /// <summary>
        /// An axis never set with PonEje reads 0, where Unity throws for an axis that is not set
        /// up. Values jump straight to what was set, with no smoothing.
        /// </summary>
        public static float GetAxis(string eje) { return ejes.TryGetValue(eje, out float v) ? v : 0f; }

        // Para el programa de inicio y las pruebas: lo que el jugador pulsa en el próximo fotograma.
        public static void PulsaRaton(int b) { botones.Add(b); botonesAbajo.Add(b); }
        public static void SueltaRaton(int b) { botones.Remove(b); botonesArriba.Add(b); }
        public static void PulsaTecla(KeyCode k) { teclas.Add(k); teclasAbajo.Add(k); }
        public static void SueltaTecla(KeyCode k) { teclas.Remove(k); teclasArriba.Add(k); }
        public static void PonEje(string eje, float v) { ejes[eje] = v; }
        internal static void FinDeFotograma() { botonesAbajo.Clear(); botonesArriba.Clear(); teclasAbajo.Clear(); teclasArriba.Clear(); }
        internal static void Reiniciar() { FinDeFotograma(); botones.Clear(); teclas.Clear(); ejes.Clear(); mousePosition = Vector3.zero; }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127, KeypadPlus = 270, KeypadMinus = 269,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306, RightAlt = 307, LeftAlt = 308,
        Mouse0 = 323, Mouse1, Mouse2
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, WebGLPlayer = 17 }

    public static class Application
    {
        static string datos, persistentes;
        /// Carpeta de datos: la opción --data del programa de inicio, o GAME_DATA_PATH, o ./Data.
        public static string dataPath
        {
            get { return datos ?? Path.GetFullPath(Environment.GetEnvironmentVariable("GAME_DATA_PATH") ?? "Data"); }
            // Unity's dataPath is read-only, but this stub lets it be set.
            set { datos = value == null ? null : Path.GetFullPath(value); }
        }
        public static string persistentDataPath
        {
            get { return persistentes ?? Environment.GetEnvironmentVariable("GAME_PERSISTENT_DATA_PATH") ?? dataPath; }
            set { persistentes = value; }
        }
        public static RuntimePlatform platform { get { return RuntimePlatform.WindowsPlayer; } }
        public static bool isPlaying { get { return true; } }
        public static string version { get { return "1.0"; } }
        [Obsolete("Use SceneManager.LoadScene")]
        public static void LoadLevel(string nombre) { Motor.CargarEscena(nombre); }
        public static void Quit() { Motor.Salir(); }
        /// <summary>
        /// This only prints the address, where Unity opens it.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
    }

    public static class Resources
    {
        static readonly Dictionary<(string, Type), Object> cargados = new Dictionary<(string, Type), Object>();
        internal static void Reiniciar() { cargados.Clear(); }

        /// Un recurso en blanco del tipo pedido; una plantilla de GameObject lleva el nombre del final de la ruta.
        public static Object Load(string ruta, Type tipo)
        {
            if (tipo == typeof(Object)) tipo = typeof(GameObject);
            if (cargados.TryGetValue((ruta, tipo), out Object o)) return o;
            string nombre = ruta.Substring(ruta.LastIndexOf('/') + 1);
            if (tipo == typeof(GameObject))
            {
                GameObject plantilla = new GameObject(nombre, true);
                cargados[(ruta, tipo)] = plantilla;
                Motor.PreparaPlantilla?.Invoke(plantilla, ruta);
                return plantilla;
            }
            // Unity gives null for a path with no asset. This stub never fails and makes a blank
            // object of the requested type, named after the last segment of the path.
            o = (Object)Activator.CreateInstance(tipo);
            o.name = nombre;
            return cargados[(ruta, tipo)] = o;
        }
        public static Object Load(string ruta) { return Load(ruta, typeof(GameObject)); }
        public static T Load<T>(string ruta) where T : Object { return (T)Load(ruta, typeof(T)); }
    }

    public class Camera : Behaviour
    {
        static Camera principal;
        internal static void Reiniciar() { principal = null; }
        public static Camera main
        {
            get
            {
                if (principal != null && principal.gameObject.activeInHierarchy) return principal;
                GameObject g = GameObject.FindGameObjectWithTag("MainCamera");
                // Unity's Camera.main gives null when no camera is tagged MainCamera. Here the
                // object is found or created through GameObject.Find and then tagged, so the
                // result is null only if that object has no Camera component.
                if (g == null) { g = GameObject.Find("Main Camera"); g.tag = "MainCamera"; }
                return principal = g.GetComponent<Camera>();
            }
        }
        public bool orthographic { get; set; } = true;
        public float orthographicSize { get; set; } = 5f;
        public float depth { get; set; }
        public float aspect { get { return (float)Screen.width / Screen.height; } }
        public int pixelHeight { get { return Screen.height; } }
        float Escala { get { return orthographicSize / (Screen.height / 2f); } }

        /// <summary>
        /// Always maps as an orthographic camera, even when orthographic is false.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * Escala, c.y + (p.y - Screen.height / 2f) * Escala, c.z + p.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) / Escala + Screen.width / 2f, (p.y - c.y) / Escala + Screen.height / 2f, p.z - c.z);
        }
        public Vector3 WorldToViewportPoint(Vector3 p) { Vector3 s = WorldToScreenPoint(p); return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z); }
    }

    public class YieldInstruction { }
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour dueño;
        internal readonly Stack<IEnumerator> pila = new Stack<IEnumerator>();
        internal object espera;
        internal float hasta;
        internal bool terminada;
    }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float segundos;
        public WaitForSeconds(float seconds) { segundos = seconds; }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
}
