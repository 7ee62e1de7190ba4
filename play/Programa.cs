// The start program: plays the Unity player's part. Loads the first scene (or --scene), runs
// --frames frames, follows the scene loads the scripts make, and delivers --click actions.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Programa
{
    /// Un clic: "Objeto/Ruta:Componente.Metodo(args)@fotograma"
    public class Clic
    {
        /// <summary>
        /// Only Lee fills these fields. Objeto is a path passed to GameObject.Find, Componente is a
        /// type name passed to GetComponent(string), and Fotograma is the frame on which Juega runs
        /// the click.
        /// </summary>
        public string Objeto, Componente, Metodo;
        public string[] Argumentos;
        public int Fotograma;

        public static Clic Lee(string texto)
        {
            int arroba = texto.LastIndexOf('@');
            // A click with no '@' gets frame 0. Juega counts frames from 1, so such a click is
            // never run.
            int fotograma = arroba < 0 ? 0 : int.Parse(texto.Substring(arroba + 1));
            string accion = arroba < 0 ? texto : texto.Substring(0, arroba);
            int dosPuntos = accion.LastIndexOf(':');
            string llamada = accion.Substring(dosPuntos + 1);
            int parentesis = llamada.IndexOf('(');
            string nombre = parentesis < 0 ? llamada : llamada.Substring(0, parentesis);
            string args = parentesis < 0 ? "" : llamada.Substring(parentesis + 1, llamada.LastIndexOf(')') - parentesis - 1);
            int punto = nombre.LastIndexOf('.');
            return new Clic
            {
                Objeto = accion.Substring(0, dosPuntos), Componente = nombre.Substring(0, punto), Metodo = nombre.Substring(punto + 1),
                Argumentos = args.Length == 0 ? new string[0] : args.Split(',').Select(a => a.Trim().Trim('"')).ToArray(),
                Fotograma = fotograma
            };
        }

        /// Llama al manejador del componente de ese objeto, como el boton o el objeto pulsado.
        public object Ejecuta()
        {
            // An object path that Find does not match makes this line throw before the component
            // check is reached.
            Component c = GameObject.Find(Objeto).GetComponent(Componente);
            if (c == null) throw new ArgumentException("No existe el componente " + Componente);
            // A Button is driven through its onClick event, so the listeners registered on it run
            // instead of a method found by reflection.
            if (c is UnityEngine.UI.Button boton && Metodo == "onClick")
            {
                Debug.Log("[clic] " + Objeto + ":Button.onClick()");
                boton.onClick.Invoke();
                return null;
            }
            // Takes the first method, public or not, that has the right name and argument count.
            // Overloads with the same count are not told apart, and First throws
            // InvalidOperationException when nothing matches.
            MethodInfo m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .First(x => x.Name == Metodo && x.GetParameters().Length == Argumentos.Length);
            // Each text argument is converted to its parameter's type with the invariant culture,
            // so "1.5" parses the same under any locale. A type that Convert cannot produce throws
            // here.
            object[] valores = m.GetParameters().Select((p, i) => Convert.ChangeType(Argumentos[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
            Debug.Log("[clic] " + Objeto + ":" + Componente + "." + Metodo + "(" + string.Join(",", Argumentos) + ")");
            // Exceptions raised inside the handler are unwrapped, added to Motor.Errores and
            // printed, so the run goes on. Failures in parsing or lookup above this line are not
            // caught.
            try { return m.Invoke(m.IsStatic ? null : c, valores); }
            catch (TargetInvocationException e) { Motor.Errores.Add(e.InnerException); Console.Error.WriteLine(e.InnerException); return null; }
        }
    }

    /// Arranca en una escena y juega esos fotogramas con sus clics.
    public static void Juega(string escena, int fotogramas, IEnumerable<Clic> clics)
    {
        // Installs the scene builder and prefab hooks, which must be in place before the first
        // scene load.
        Escenas.Instala();
        Motor.CargaEscenaAhora(escena);
        List<Clic> pendientes = clics.ToList();
        for (int f = 1; f <= fotogramas && !Motor.Salido; f++)
        {
            // The clicks for frame f run before Motor.Fotograma advances that frame. Several
            // clicks on the same frame run in the order they were given.
            foreach (Clic c in pendientes.Where(c => c.Fotograma == f).ToList()) c.Ejecuta();
            Motor.Fotograma();
        }
    }

    /// <summary>
    /// Reads each flag together with the next argument. Any unknown argument prints the usage line
    /// and returns 2. A flag given last, with no value after it, throws IndexOutOfRangeException
    /// from args[++i].
    /// </summary>
    public static int Main(string[] args)
    {
        string escena = Escenas.Primera;
        int fotogramas = 600;
        List<Clic> clics = new List<Clic>();
        for (int i = 0; i < args.Length; i++)
        {
            switch (args[i])
            {
                case "--scene": escena = args[++i]; break;
                case "--frames": fotogramas = int.Parse(args[++i]); break;
                case "--data": Application.dataPath = args[++i]; break;
                case "--click": clics.Add(Clic.Lee(args[++i])); break;
                default:
                    Console.Error.WriteLine("uso: play [--scene NOMBRE] [--frames N] [--data CARPETA] [--click \"Objeto/Ruta:Componente.Metodo(args)@fotograma\"]...");
                    return 2;
            }
        }
        Juega(escena, fotogramas, clics);
        // Prints the scene active at the end, which may differ from the starting one after scene
        // loads, together with the frame count and the number of errors recorded.
        Console.WriteLine("[fin] escena " + Motor.EscenaActual + ", fotograma " + Time.frameCount + ", errores " + Motor.Errores.Count);
        return 0;
    }
}
