// Stand-in of the Soomla Profile SDK (Facebook/Twitter sign-in and sharing). Login logs the
// player in locally and nothing is posted: each call is written to standard output and kept in
// SoomlaProfile.Publicado.
using System.Collections.Generic;
using UnityEngine;

namespace Soomla
{
}

namespace Soomla.Profile
{
    public enum Provider { FACEBOOK, GOOGLE, TWITTER }

    public static class SoomlaProfile
    {
        static readonly HashSet<Provider> conectados = new HashSet<Provider>();
        /// Lo que el juego ha compartido, una línea por llamada.
        public static readonly List<string> Publicado = new List<string>();

        static void Anota(string linea) { Publicado.Add(linea); Debug.Log("[Soomla] " + linea); }
        public static void Login(Provider p) { conectados.Add(p); Anota("Login " + p); }
        public static void Logout(Provider p) { conectados.Remove(p); Anota("Logout " + p); }
        public static bool IsLoggedIn(Provider p) { return conectados.Contains(p); }
        public static void Like(Provider p, string pagina) { Anota("Like " + p + " " + pagina); }
        public static void UpdateStory(Provider p, string mensaje, string nombre, string titulo, string descripcion,
                                       string enlace, string imagen, string accion)
        {
            Anota("UpdateStory " + p + " " + string.Join(" | ", mensaje, nombre, titulo, descripcion, enlace, imagen));
        }
        public static void UploadImage(Provider p, string mensaje, string nombre, Texture2D imagen, string ruta)
        {
            Anota("UploadImage " + p + " " + mensaje + " | " + nombre + " | " + (imagen == null ? "null" : imagen.name));
        }
        public static void UploadCurrentScreenShot(MonoBehaviour quien, Provider p, string titulo, string mensaje, string fichero)
        {
            Anota("UploadCurrentScreenShot " + p + " " + titulo + " | " + mensaje);
        }
    }
}
