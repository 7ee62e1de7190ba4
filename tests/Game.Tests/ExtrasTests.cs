/*
 * Tests for rewarded videos, the screenshot, social posting, recording, the street poster, the
 * ranking buttons, a text-mesh sample scene, the slot machine as a panel and as its own scene, and
 * the street animations. Most start a level-1 game with NivelTests.EnNivel1 and trigger features
 * through click strings run by Escena.Sigue. They then check the live money, the copy in the 1GUAR
 * save through DineroGuardado, VariablesGlobales flags and which panels are active.
 */
using System;
using System.IO;
using System.Linq;
using Soomla.Profile;
using TMPro;
using TMPro.Examples;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// J32, J34–J36, J39–J41: videos con premio, captura, redes, grabacion, carteles, ranking, ejemplo de texto.
    public class ExtrasTests
    {
        const string LC = "LevelControl:moduloscomunes.";

        /// El dinero que guarda el fichero de la partida (DINEROA + DINEROB).
        internal static float DineroGuardado(string datos)
        {
            string[] guar = File.ReadAllLines(Escena.Guardado(datos, "1GUAR"));
            return float.Parse(guar[2]) + float.Parse(guar[3]);
        }

        [Fact]
        public void ElVideoDe400PagaCadaVezYQuedaGuardado()
        {
            string datos = NivelTests.EnNivel1(); // el juego inicializa los anuncios al arrancar
            float dinero = Escena.Dinero();
            for (int video = 1; video <= 2; video++)
            {
                // Each video click pays 400 again: after the second one, the money is the start
                // plus 800, and the save must match after every play.
                Escena.Sigue(2, LC + "ReproduceVideoUnityAdsypremia400()@1");
                Assert.Equal(dinero + 400 * video, Escena.Dinero());
                Assert.Equal(Escena.Dinero(), DineroGuardado(datos));
            }
            Assert.Equal(2, VariablesGlobales.VIDEOSVISUALIZADOS);
            Escena.SinErrores();
        }

        [Fact]
        public void LaCapturaSeGuardaYSeMuestra()
        {
            string datos = NivelTests.EnNivel1();
            Escena.Sigue(60, LC + "CapturaPantallazo()@1"); // el panel se abre al segundo
            // The capture is written under the data folder that Escena.Nueva made
            // Application.dataPath.
            Assert.True(File.Exists(Path.Combine(datos, "Assets/Resources/piggycapture.png")));
            Assert.Equal(8, VariablesGlobales.mododejuego);
            Assert.Equal(VariablesGlobales.TEXT527, GameObject.Find("PanelCAPTURA/texto1").GetComponent<UnityEngine.UI.Text>().text);
            Escena.SinErrores();
        }

        [Fact]
        public void FacebookYTwitterRecibenLosTextosYLaCapturaDelJuego()
        {
            NivelTests.EnNivel1();
            // The recorded publications are cleared first, so index 0 must be the login from the
            // first click.
            SoomlaProfile.Publicado.Clear();
            Escena.Sigue(2, "PanelBUY:FacebookFunciones.FacebookLoginAndUpdateStory()@1", "PanelBUY:FacebookFunciones.TwitterUpdateStory()@1");
            Assert.Equal("Login FACEBOOK", SoomlaProfile.Publicado[0]);
            Assert.Contains(SoomlaProfile.Publicado, l => l.StartsWith("UpdateStory FACEBOOK " + VariablesGlobales.TEXT658));
            Assert.Contains(SoomlaProfile.Publicado, l => l.StartsWith("UpdateStory TWITTER") && l.Contains(VariablesGlobales.TEXT658));
            Escena.Sigue(60, LC + "CapturaPantallazo()@1"); // la captura se muestra en su panel
            Escena.Sigue(2, "PanelBUY:FacebookFunciones.FacebookUploadImage()@1");
            Assert.EndsWith("| piggycapture", SoomlaProfile.Publicado.Last()); // sube la imagen capturada
            Escena.SinErrores();
        }

        [Fact]
        public void CompartirUnVideoGrabadoPagaSuPremio()
        {
            NivelTests.EnNivel1();
            const string EP = "PanelMENU/PanelEveryplay:everyplaybotones.";
            float dinero = Escena.Dinero();
            // Recording starts on frame 1, stops on frame 15 and is shared on frame 17 of one
            // 20-frame batch; the share pays 500.
            Escena.Sigue(20, EP + "Graba()@1", EP + "DetieneGrabacion()@15", EP + "ShareVideo()@17");
            Assert.Equal(dinero + 500, Escena.Dinero());
            Assert.Equal(1, VariablesGlobales.VIDEOSEVERYPLAY);
            Escena.SinErrores();
        }

        [Fact]
        public void ElCartelLlevaElNombreYElDeLaPromocionAbreSuDireccion()
        {
            NivelTests.EnNivel1();
            // Output is captured in a StringWriter and restored in finally, so a throwing click
            // cannot leave later tests writing into it.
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
            // The level-plus button raises the selected level by one from wherever it stood.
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
            // Zero frames are played, so SpawnType and TheFont are set before the first frame
            // spawns the labels.
            Escena.Juega("Benchmark03", 0);
            Benchmark03 ejemplo = GameObject.Find("Benchmark").GetComponent<Benchmark03>();
            ejemplo.SpawnType = tipo;
            ejemplo.TheFont = new Font(); // la escena le asigna la fuente
            Escena.Sigue(1);
            // Type 0 must yield TextMeshPro labels and type 1 TextMesh labels, each reading "@",
            // one per NumberOfNPC.
            int etiquetas = tipo == 0 ? UnityEngine.Object.FindObjectsOfType<TextMeshPro>().Count(e => e.text == "@")
                                      : UnityEngine.Object.FindObjectsOfType<TextMesh>().Count(e => e.text == "@");
            Assert.Equal(ejemplo.NumberOfNPC, etiquetas);
        }

        [Fact]
        public void LaTragaperrasDelNivelPagaCadaTiradaYOfreceDoblarla()
        {
            NivelTests.EnNivel1();
            Escena.Sigue(2, LC + "ActivaModoJACKPOT()@1"); // el panel de videos y tragaperras
            Assert.True(GameObject.Find("PanelBUY").activeSelf);
            Assert.True(GameObject.Find("PanelBUY/Button3B").activeSelf); // aun ofrece la tirada sin video
            int[] premios = new int[2];
            for (int tirada = 0; tirada < 2; tirada++)
            {
                Escena.Sigue(2, LC + "ActivaModoCODEJACKPOT()@1");
                Assert.True(GameObject.Find("PanelJACKPOT").activeSelf);
                // Each reopening must restart the reels, with jackpotunidades back at -1.
                Assert.Equal(-1, VariablesGlobales.jackpotunidades); // los rodillos vuelven a empezar
                float dinero = Escena.Dinero();
                Escena.Sigue(600, "PanelJACKPOT/jackpotpalanca:jackpotpalanca.OnMouseDown()@1");
                // The leading "" makes the digits concatenate as text instead of adding up: 1, 2
                // and 5 read as 125, which must equal jackpotpremio and the money gained.
                premios[tirada] = int.Parse("" + VariablesGlobales.jackpotcentenas + VariablesGlobales.jackpotdecenas + VariablesGlobales.jackpotunidades);
                Assert.Equal(premios[tirada], VariablesGlobales.jackpotpremio); // los rodillos se han parado en el premio
                Assert.Equal(dinero + premios[tirada], Escena.Dinero());
                Assert.Equal(20, VariablesGlobales.mododejuego); // anuncios listos: el video que dobla el premio
                Assert.Equal(VariablesGlobales.TEXT534 + premios[tirada] + "$?", GameObject.Find("PanelVideoJackpot/texto1").GetComponent<UnityEngine.UI.Text>().text);
                // Only the first offer is declined. The second stays open, so the video below pays
                // premios[1] once more.
                if (tirada == 0) Escena.Sigue(2, LC + "ActivaModoJuegoenMarcha()@1"); // no lo quiere ver
            }
            float antes = Escena.Dinero();
            Escena.Sigue(2, LC + "ReproduceVideoUnityAdsypremia()@1");
            Assert.Equal(antes + premios[1], Escena.Dinero());
            Escena.SinErrores();
        }

        [Fact]
        public void LosEfectosDeLaCalleParpadeanDesplazanLetrasYLosCigarrosEchanHumo()
        {
            NivelTests.EnNivel1();
            SpriteRenderer letrero = GameObject.Find("salidaentradaparking/letreroparking").GetComponent<SpriteRenderer>();
            Color color = letrero.color;
            Escena.Sigue(60);
            Assert.NotEqual(color, letrero.color); // el letrero del parking parpadea
            UnityEngine.UI.Text rec = GameObject.Find("PanelMENU/PanelEveryplay/REC").GetComponent<UnityEngine.UI.Text>();
            // REC is sampled on each of 60 single frames, and the sorted distinct values must be
            // exactly "" and "REC".
            string[] vistos = Enumerable.Range(0, 60).Select(_ => { Escena.Sigue(1); return rec.text; }).Distinct().ToArray();
            Assert.Equal(new[] { "", "REC" }, vistos.OrderBy(t => t).ToArray()); // el REC aparece y desaparece
            GameObject[] letras = Motor.Objetos.Where(g => g.name == "letramesh(Clone)").ToArray();
            // There is one letramesh clone per character of "Shopping Tycoon", 15 in all.
            Assert.Equal("Shopping Tycoon".Length, letras.Length);
            Assert.True(letras[0].transform.position.x < GameObject.Find("displayletras/DER").transform.position.x); // ya corren a la izquierda

            // la colilla y el cigarro echan su humo, uno cada uno, que los sigue
            Escena.Sigue(60);
            Assert.Equal(2, Motor.Objetos.Count(g => g.name.StartsWith("humo")));
            // Single throws unless exactly one peste component exists.
            GameObject cigarro = GameObject.FindObjectsOfType<peste>().Single().gameObject;
            Escena.Pulsa(cigarro.name + ":peste.OnMouseDown()"); // pulsado, se quita con su humo
            Escena.Sigue(60);
            // After the click and 60 frames, the cigar and its "humo"-plus-name smoke must be
            // gone, while the other smoke remains.
            Assert.DoesNotContain(Motor.Objetos, g => g == cigarro || g.name == "humo" + cigarro.name);
            Assert.Equal(1, Motor.Objetos.Count(g => g.name.StartsWith("humo")));
            Escena.SinErrores();
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ElPremioDeLaTragaperrasDeSuEscenaSeQuedaAlVolverAlNivel(bool veElVideo)
        {
            string datos = NivelTests.EnNivel1(); // una partida en marcha
            Escena.Sigue(2, LC + "CargaEscena(Jackpot)@1");
            Assert.Equal("Jackpot", Motor.EscenaActual);
            Assert.Equal(VariablesGlobales.TEXT532, GameObject.Find("TEXTOINFERIOR").GetComponent<UnityEngine.UI.Text>().text);
            float dinero = Escena.Dinero();
            // The lever is pulled on frame 2, and the 1500 frames give the slowing reels time to
            // stop.
            Escena.Sigue(1500, "jackpotpalanca:jackpotpalanca.OnMouseDown()@2"); // los rodillos frenan poco a poco
            int premio = VariablesGlobales.jackpotpremio;
            Assert.Equal("VideoDoble", Motor.EscenaActual); // anuncios listos: ofrece doblar el premio
            Assert.Equal(VariablesGlobales.TEXT534 + premio + "$?", GameObject.Find("texto1").GetComponent<UnityEngine.UI.Text>().text);
            if (veElVideo) Escena.Sigue(2, LC + "ReproduceVideoUnityAdsypremia()@1");
            // Loading VideoDobleLoading must lead back to level1 within 120 frames.
            Escena.Sigue(120, LC + "CargaEscena(VideoDobleLoading)@1");
            Assert.Equal("level1", Motor.EscenaActual);
            // A prize of 50 adds 100 with the video and 50 without, both live and in the save.
            float esperado = dinero + premio * (veElVideo ? 2 : 1);
            Assert.Equal(esperado, Escena.Dinero());
            Assert.Equal(esperado, DineroGuardado(datos));
            Escena.SinErrores();
        }
    }
}
