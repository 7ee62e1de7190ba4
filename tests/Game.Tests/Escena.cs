using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// Arranca el juego como el programa de inicio: motor limpio, VariablesGlobales como al abrir el juego,
    /// una carpeta de datos y las escenas de play/.
    static class Escena
    {
        static Dictionary<FieldInfo, object> inicial;

        public static string RaizRepositorio()
        {
            string d = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(d, "src", "Game.csproj"))) d = Path.GetDirectoryName(d);
            return d;
        }

        static object Copia(object v) { return v is Array a ? a.Clone() : v; }

        /// Nueva sesion del juego sobre esa carpeta de datos (o una vacia).
        public static string Nueva(string datos = null)
        {
            FieldInfo[] campos = typeof(VariablesGlobales).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(f => !f.IsLiteral && !f.IsInitOnly).ToArray();
            if (inicial == null) inicial = campos.ToDictionary(f => f, f => Copia(f.GetValue(null)));
            else foreach (FieldInfo f in campos) f.SetValue(null, Copia(inicial[f]));
            Motor.Reiniciar();
            Motor.SemillaFija = 3; // el azar del nivel (sembrado con la hora) se repite en cada prueba
            datos ??= Path.Combine(Path.GetTempPath(), "juego-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(datos);
            Application.dataPath = datos;
            Escenas.Instala();
            return datos;
        }

        /// Carga la escena y juega esos fotogramas con los clics dados ("Objeto:Componente.Metodo(args)@fotograma").
        public static void Juega(string escena, int fotogramas, params string[] clics)
        {
            Programa.Juega(escena, fotogramas, clics.Select(Programa.Clic.Lee));
        }

        /// Sigue jugando, con clics contados desde el primero de estos fotogramas.
        public static void Sigue(int fotogramas, params string[] clics)
        {
            var lista = clics.Select(Programa.Clic.Lee).ToList();
            for (int f = 1; f <= fotogramas; f++)
            {
                foreach (var c in lista.Where(c => c.Fotograma == f)) c.Ejecuta();
                Motor.Fotograma();
            }
        }

        public static float Dinero() { return VariablesGlobales.DINEROA + VariablesGlobales.DINEROB; }

        /// Los clics de un jugador nuevo: elige el idioma y escribe su perfil en CrearProfile, que le lleva a Main.
        public static string[] ClicsDelPerfil(string nombre, string ciudad = "", string pais = "")
        {
            const string perfil = "PanelProfile/";
            return new[] {
                "LevelControl:CargaTextosIdiomas.CargarTextosporIdioma(1)@250", "LevelControl:moduloscomunes.GuardaPlayerConfigenFicheroCONFIG()@251",
                "LevelControl:moduloscomunes.CargaMainoProfile()@252",
                perfil + "InputNombre:InputField.set_text(\"" + nombre + "\")@260", perfil + "InputCiudad:InputField.set_text(\"" + ciudad + "\")@260",
                perfil + "InputPais:InputField.set_text(\"" + pais + "\")@260", "PanelProfile:PanelSceneCrearProfile.GuardaProfile()@262" };
        }

        /// Un jugador con perfil, creado en la pantalla CrearProfile, en una carpeta nueva; devuelve la carpeta.
        public static string ConPerfil(string ciudad = "", string pais = "")
        {
            string datos = Nueva();
            Juega(Escenas.Primera, 265, ClicsDelPerfil("Ana", ciudad, pais));
            return Nueva(datos);
        }

        /// Con el boton pulsado sobre (x, y), con la camara alli: se pulsa el boton del menu y se suelta tras arrastrar.
        public static void ArrastraDesdeMenu(string clic, float x, float y)
        {
            Camera.main.transform.position = new Vector3(x, y + 4f, 0f);
            Sigue(1);
            Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(x, y, 0));
            Input.PulsaRaton(0);
            Sigue(40, clic + "@1");
            Input.SueltaRaton(0);
            Sigue(5);
        }

        /// Un clic del raton: se pulsa, se juegan esos fotogramas con el clic dado (o ninguno) y se suelta.
        public static void Pulsa(string clic = null, int fotogramas = 1)
        {
            Input.PulsaRaton(0);
            if (clic == null) Sigue(fotogramas); else Sigue(fotogramas, clic + "@1");
            Input.SueltaRaton(0);
        }

        public static GameObject NuevaConLevelControl()
        {
            Nueva();
            Motor.CargaEscenaAhora(Escenas.Primera);
            return GameObject.Find("LevelControl");
        }

        /// Ningun script lanzo una excepcion (se muestran con su pila).
        public static void SinErrores()
        {
            Xunit.Assert.True(Motor.Errores.Count == 0, string.Join("\n", Motor.Errores));
        }

        public static string Guardado(string datos, string fichero) { return Path.Combine(datos, "save", fichero); }
    }
}
