// Stand-in of Unity's legacy WWW and WWWForm: a real HTTP POST (or GET). The setting
// GAME_SERVER_URL (e.g. http://127.0.0.1:8090) replaces the scheme and host of the address the
// script names, so the scripts reach the game-server stand-in on this machine. With no server,
// `error` is set as Unity would.
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> campos = new List<KeyValuePair<string, string>>();
        public void AddField(string campo, string valor) { campos.Add(new KeyValuePair<string, string>(campo, valor ?? "")); }
        public void AddField(string campo, int valor) { AddField(campo, valor.ToString()); }
    }

    public class WWW : IDisposable
    {
        static readonly HttpClient cliente = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        public string url { get; private set; }
        public string text { get; private set; } = "";
        public byte[] bytes { get; private set; } = new byte[0];
        public string error { get; private set; }
        public bool isDone { get; private set; }

        public WWW(string url) : this(url, (WWWForm)null) { }
        public WWW(string url, WWWForm form)
        {
            this.url = url;
            try
            {
                HttpResponseMessage r = form == null
                    ? cliente.GetAsync(Destino(url)).GetAwaiter().GetResult()
                    : cliente.PostAsync(Destino(url), new FormUrlEncodedContent(form.campos)).GetAwaiter().GetResult();
                bytes = r.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
                text = System.Text.Encoding.UTF8.GetString(bytes);
                if (!r.IsSuccessStatusCode) error = (int)r.StatusCode + " " + r.ReasonPhrase;
            }
            catch (Exception e) { error = e.GetBaseException().Message; }
            isDone = true;
        }

        /// La dirección con el esquema y el servidor de GAME_SERVER_URL, si está puesto.
        public static string Destino(string url)
        {
            string servidor = Environment.GetEnvironmentVariable("GAME_SERVER_URL");
            if (string.IsNullOrEmpty(servidor)) return url;
            Uri u = new Uri(url);
            return servidor.TrimEnd('/') + u.PathAndQuery;
        }

        public void Dispose() { }
    }
}
