using System;
using System.IO;
using UnityEngine;

namespace Game.Tests
{
    /// Deja el motor limpio, con una carpeta de datos vacia y el objeto LevelControl de la primera escena.
    static class Escena
    {
        public static string RaizRepositorio()
        {
            string d = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(d, "src", "Game.csproj"))) d = Path.GetDirectoryName(d);
            return d;
        }

        public static GameObject NuevaConLevelControl()
        {
            Motor.Reiniciar();
            string datos = Path.Combine(Path.GetTempPath(), "juego-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(datos);
            Application.dataPath = datos;
            GameObject levelControl = GameObject.Find("LevelControl");
            levelControl.GetComponent<moduloscomunes>();
            levelControl.GetComponent<CargaTextosIdiomas>();
            levelControl.GetComponent<CreaProductosDisponibles>();
            return levelControl;
        }
    }
}
