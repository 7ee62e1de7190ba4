// Stand-in of the game's web server, on 127.0.0.1. addscoreST.php keeps the record a player posts
// (name, city, country and every field posted); FindUserAndRecoveryDataST.php answers the stored
// record of that name, city and country as the 36 tab-separated fields in the order the game reads
// them, or nothing when there is none. What it answers is what was posted.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

public class ServidorJuego : IDisposable
{
    /// Campos de la respuesta de recuperacion, en el orden en que PanelRecovery los lee.
    public static readonly string[] CamposRecuperacion = {
        "name", "city", "country", "level", "money", "levelpoints", "dia", "nivelactual", "OBJETOS", "CONT", "ILUM", "ORNA",
        "PARE", "SUEL", "EMPL", "LOGR", "ratio", "GUAR", "AUTO", "BLOP", "BLOQ", "BOLA", "DISP", "ESCA", "ESTA", "FUEG",
        "GENE", "INCI", "MENS", "METR", "PEDI", "TAXI", "TEMP", "SILLA", "VENT", "PUERT" };

    readonly HttpListener oyente = new HttpListener();
    readonly Thread hilo;
    /// Registros guardados por nombre, ciudad y pais.
    public readonly ConcurrentDictionary<string, Dictionary<string, string>> Registros = new ConcurrentDictionary<string, Dictionary<string, string>>();

    public int Puerto { get; }

    public ServidorJuego(int puerto)
    {
        Puerto = puerto;
        oyente.Prefixes.Add("http://127.0.0.1:" + puerto + "/");
        oyente.Start();
        hilo = new Thread(Atiende) { IsBackground = true };
        hilo.Start();
    }

    public static string Clave(string nombre, string ciudad, string pais) { return nombre + "\t" + ciudad + "\t" + pais; }

    void Atiende()
    {
        while (oyente.IsListening)
        {
            HttpListenerContext c;
            try { c = oyente.GetContext(); }
            catch (Exception) { return; }
            string respuesta = Responde(c.Request);
            byte[] datos = Encoding.UTF8.GetBytes(respuesta);
            c.Response.ContentType = "text/plain; charset=utf-8";
            c.Response.OutputStream.Write(datos, 0, datos.Length);
            c.Response.Close();
        }
    }

    string Responde(HttpListenerRequest peticion)
    {
        string cuerpo = new StreamReader(peticion.InputStream, Encoding.UTF8).ReadToEnd();
        var formulario = HttpUtility.ParseQueryString(cuerpo);
        Dictionary<string, string> campos = formulario.AllKeys.Where(k => k != null).ToDictionary(k => k, k => formulario[k]);
        string clave = Clave(Campo(campos, "name"), Campo(campos, "city"), Campo(campos, "country"));
        string ruta = peticion.Url.AbsolutePath;
        Console.WriteLine("[servidor] " + ruta + " " + clave.Replace('\t', '/'));
        if (ruta.EndsWith("addscoreST.php"))
        {
            Registros[clave] = campos;
            return "OK";
        }
        if (ruta.EndsWith("FindUserAndRecoveryDataST.php"))
        {
            return Registros.TryGetValue(clave, out var registro)
                ? string.Join("\t", CamposRecuperacion.Select(c => Campo(registro, c)))
                : string.Empty;
        }
        return string.Empty;
    }

    static string Campo(Dictionary<string, string> campos, string nombre) { return campos.TryGetValue(nombre, out string v) ? v : string.Empty; }

    public void Dispose() { oyente.Stop(); oyente.Close(); }

    public static void Main(string[] args)
    {
        int puerto = args.Length > 0 ? int.Parse(args[0]) : int.Parse(Environment.GetEnvironmentVariable("GAME_SERVER_PORT") ?? "8090");
        using (new ServidorJuego(puerto))
        {
            Console.WriteLine("[servidor] escuchando en http://127.0.0.1:" + puerto + "/ (GAME_SERVER_URL=http://127.0.0.1:" + puerto + ")");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
