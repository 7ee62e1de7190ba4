using System;
using System.IO;
using System.Linq;
using Soomla.Profile;
using TMPro;
using TMPro.Examples;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

namespace Game.Tests
{
    /// J32, J34–J36, J39–J41: videos con premio, captura, redes, grabacion, carteles, ranking, ejemplo de texto.
    public class ExtrasTests
    {
        const string LC = "LevelControl:moduloscomunes.";

        [Fact]
        public void ElVideoDe400SoloPagaConAnunciosListos()
        {
            NivelTests.EnNivel1();
            float dinero = Escena.Dinero();
            Escena.Sigue(2, LC + "ReproduceVideoUnityAdsypremia400()@1");
            Assert.Equal(dinero, Escena.Dinero()); // en PC los anuncios no se inicializan: "no preparados"

            Advertisement.Initialize("juego");
            Escena.Sigue(2, LC + "ReproduceVideoUnityAdsypremia400()@1");
            Assert.Equal(dinero + 400, Escena.Dinero());
            Assert.Equal(1, VariablesGlobales.VIDEOSVISUALIZADOS);
            Assert.Equal(1, Advertisement.Mostrados);

            VariablesGlobales.jackpotpremio = 125; // el video del premio de la tragaperras lo paga otra vez
            Escena.Sigue(2, LC + "ReproduceVideoUnityAdsypremia()@1");
            Assert.Equal(dinero + 400 + 125, Escena.Dinero());
            Escena.Sigue(2, LC + "ReproduceVideoUnityAdsypremiaProductoExclusivo()@1");
            Assert.Equal(1, VariablesGlobales.PRODUCTOSDESBLOQUEADOS);
            Assert.Equal(18, VariablesGlobales.mododejuego); // panel del producto desbloqueado
            Assert.Equal(3, VariablesGlobales.VIDEOSVISUALIZADOS);
            Escena.SinErrores();
        }

        [Fact]
        public void LaCapturaSeGuardaYSeMuestra()
        {
            string datos = NivelTests.EnNivel1();
            Escena.Sigue(60, LC + "CapturaPantallazo()@1"); // el panel se abre al segundo
            Assert.True(File.Exists(Path.Combine(datos, "Assets/Resources/piggycapture.png")));
            Assert.Equal(8, VariablesGlobales.mododejuego);
            Assert.Equal(VariablesGlobales.TEXT527, GameObject.Find("PanelCAPTURA/texto1").GetComponent<UnityEngine.UI.Text>().text);
            Escena.SinErrores();
        }

        [Fact]
        public void FacebookYTwitterRecibenLosTextosDelJuego()
        {
            NivelTests.EnNivel1();
            SoomlaProfile.Publicado.Clear();
            Escena.Sigue(2, "PanelBUY:FacebookFunciones.FacebookLoginAndUpdateStory()@1", "PanelBUY:FacebookFunciones.TwitterUpdateStory()@1",
                "PanelBUY:FacebookFunciones.FacebookLogout()@2");
            Assert.Equal("Login FACEBOOK", SoomlaProfile.Publicado[0]);
            Assert.Contains(SoomlaProfile.Publicado, l => l.StartsWith("UpdateStory FACEBOOK " + VariablesGlobales.TEXT658));
            Assert.Contains(SoomlaProfile.Publicado, l => l.StartsWith("UpdateStory TWITTER") && l.Contains(VariablesGlobales.TEXT658));
            Assert.False(SoomlaProfile.IsLoggedIn(Provider.FACEBOOK));
            Escena.SinErrores();
        }

        [Fact]
        public void CompartirUnVideoGrabadoPagaSuPremio()
        {
            NivelTests.EnNivel1();
            const string EP = "PanelMENU/PanelEveryplay:everyplaybotones.";
            float dinero = Escena.Dinero();
            Escena.Sigue(20, EP + "Graba()@1", EP + "DetieneGrabacion()@15", EP + "ShareVideo()@17");
            Assert.Equal(dinero + 500, Escena.Dinero());
            Assert.Equal(1, VariablesGlobales.VIDEOSEVERYPLAY);
            Escena.SinErrores();
        }

        [Fact]
        public void ElCartelLlevaElNombreYElDeLaPromocionAbreSuDireccion()
        {
            NivelTests.EnNivel1();
            Assert.Equal(VariablesGlobales.USERNAME, GameObject.Find("cartelentrada").GetComponentInChildren<TextMesh>().text);
            TextWriter salida = Console.Out;
            StringWriter registro = new StringWriter();
            Console.SetOut(registro);
            try { Escena.Sigue(2, "cartelpiggyprincess:CartelPiggyPrincess.OnMouseDown()@1"); }
            finally { Console.SetOut(salida); }
            Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=com.bratevel.piggyprincess", registro.ToString());
        }

        [Fact]
        public void LosBotonesDelRankingFijanNivelYFiltro()
        {
            NivelTests.EnNivel1();
            Escena.Sigue(2, LC + "ActivaRankingRatio()@1");
            Assert.Equal(1, VariablesGlobales.rankingseleccionado);
            int nivel = VariablesGlobales.rankingnivelseleccionado;
            Escena.Sigue(2, LC + "ActivaRankingNivelMas()@1");
            Assert.Equal(nivel + 1, VariablesGlobales.rankingnivelseleccionado);
            Assert.True(VariablesGlobales.rankingnivelmas);
            Assert.False(VariablesGlobales.rankingactivo);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void ElEjemploDeTextoCreaSusEtiquetas(int tipo)
        {
            Escena.Nueva();
            Escena.Juega("Benchmark03", 0);
            Benchmark03 ejemplo = GameObject.Find("Benchmark").GetComponent<Benchmark03>();
            ejemplo.SpawnType = tipo;
            ejemplo.TheFont = new Font(); // la escena le asigna la fuente
            Escena.Sigue(1);
            int etiquetas = tipo == 0 ? UnityEngine.Object.FindObjectsOfType<TextMeshPro>().Count(e => e.text == "@")
                                      : UnityEngine.Object.FindObjectsOfType<TextMesh>().Count(e => e.text == "@");
            Assert.Equal(ejemplo.NumberOfNPC, etiquetas);
        }

        [Fact]
        public void LaTragaperrasParaLosRodillosYPagaElPremio()
        {
            NivelTests.EnNivel1();
            VariablesGlobales.mododejuego = 19; // panel de la tragaperras, como lo abre su boton
            VariablesGlobales.actualizamenu = true;
            Escena.Sigue(2);
            float dinero = Escena.Dinero();
            Escena.Sigue(600, "PanelJACKPOT/jackpotpalanca:jackpotpalanca.OnMouseDown()@1");
            Assert.NotEqual(-1, VariablesGlobales.jackpotunidades); // los rodillos se han parado
            Assert.Equal(int.Parse("" + VariablesGlobales.jackpotcentenas + VariablesGlobales.jackpotdecenas + VariablesGlobales.jackpotunidades),
                VariablesGlobales.jackpotpremio);
            Assert.Equal(dinero + VariablesGlobales.jackpotpremio, Escena.Dinero());
            Assert.Equal(1, VariablesGlobales.jackpotactivadossinvervideo); // sin anuncios: premio sin video
            Assert.Equal(0, VariablesGlobales.mododejuego);

            VariablesGlobales.jackpotactivadossinvervideo = 2; // pasado el limite de premios sin video
            VariablesGlobales.mododejuego = 11;
            VariablesGlobales.actualizamenu = true;
            Escena.Sigue(2);
            Assert.False(GameObject.Find("PanelBUY/Button3B").activeSelf); // ya no se ofrece otra tirada sin video
            Escena.SinErrores();
        }

        [Fact]
        public void LosEfectosPequenosParpadeanSeParanYDesplazanLetras()
        {
            NivelTests.EnNivel1();
            GameObject emisor = new GameObject("emisorhumo");
            emisor.AddComponent<detieneemisor>().topecontador = 1f;
            GameObject letrero = new GameObject("letrero");
            letrero.AddComponent<letrasdisplay>();
            GameObject.Find("letrero/DER").transform.position = new Vector3(5, 0, 0);
            GameObject.Find("letrero/IZQ").transform.position = new Vector3(-5, 0, 0);
            GameObject luz = new GameObject("luz");
            SpriteRenderer sprite = luz.AddComponent<SpriteRenderer>();
            luz.AddComponent<parpadeosprite>();
            GameObject aviso = new GameObject("aviso");
            aviso.AddComponent<UnityEngine.UI.Text>().text = "REC";
            aviso.AddComponent<parpadeotexto>();
            Escena.Sigue(3);
            Color color = sprite.color;
            Escena.Sigue(60);
            Assert.False(emisor.GetComponentInChildren<ParticleEmitter>().emit);
            Assert.NotEqual(color, sprite.color); // el color oscila
            string[] vistos = Enumerable.Range(0, 60).Select(_ => { Escena.Sigue(1); return aviso.GetComponent<UnityEngine.UI.Text>().text; }).Distinct().ToArray();
            Assert.Equal(new[] { "", "REC" }, vistos.OrderBy(t => t).ToArray()); // el texto aparece y desaparece
            GameObject[] letras = Motor.Objetos.Where(g => g.name == "letramesh(Clone)").ToArray();
            Assert.Equal("Shopping Tycoon".Length, letras.Length);
            Assert.True(letras[0].transform.position.x < 5); // la primera ya avanza hacia la izquierda
            Escena.SinErrores();
        }

        [Fact]
        public void LaTragaperrasDeSuEscenaPagaYOfreceDoblarConVideo()
        {
            NivelTests.EnNivel1(); // una partida en marcha
            Advertisement.Initialize("juego");
            Escena.Sigue(2, LC + "CargaEscena(Jackpot)@1");
            Assert.Equal("Jackpot", Motor.EscenaActual);
            Assert.Equal(VariablesGlobales.TEXT532, GameObject.Find("TEXTOINFERIOR").GetComponent<UnityEngine.UI.Text>().text);
            float dinero = Escena.Dinero();
            Escena.Sigue(1500, "jackpotpalanca:jackpotpalanca.OnMouseDown()@2"); // los rodillos frenan poco a poco
            Assert.Equal("VideoDoble", Motor.EscenaActual); // anuncios listos: ofrece doblar el premio
            Assert.Equal(dinero + VariablesGlobales.jackpotpremio, Escena.Dinero());
            Assert.Equal(VariablesGlobales.TEXT534 + VariablesGlobales.jackpotpremio + "$?", GameObject.Find("texto1").GetComponent<UnityEngine.UI.Text>().text);
            Escena.SinErrores();
        }

        [Fact]
        public void ConAnunciosLaTragaperrasOfreceElVideoDelPremio()
        {
            NivelTests.EnNivel1();
            Advertisement.Initialize("juego");
            VariablesGlobales.mododejuego = 19;
            VariablesGlobales.actualizamenu = true;
            Escena.Sigue(2);
            Escena.Sigue(600, "PanelJACKPOT/jackpotpalanca:jackpotpalanca.OnMouseDown()@1");
            Assert.Equal(20, VariablesGlobales.mododejuego); // panel del video que dobla el premio
            Assert.Equal(VariablesGlobales.TEXT534 + VariablesGlobales.jackpotpremio + "$?",
                GameObject.Find("PanelVideoJackpot/texto1").GetComponent<UnityEngine.UI.Text>().text);
            float dinero = Escena.Dinero();
            Escena.Sigue(2, LC + "ReproduceVideoUnityAdsypremia()@1");
            Assert.Equal(dinero + VariablesGlobales.jackpotpremio, Escena.Dinero());
            Escena.SinErrores();
        }
    }
}
