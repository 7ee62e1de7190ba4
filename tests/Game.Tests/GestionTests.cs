using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// J23–J29: incidencias, calendario, Black Friday, estadisticas, logros, tutorial y copias locales.
    public class GestionTests
    {
        const string LC = "LevelControl:moduloscomunes.";

        [Fact]
        public void UnLogroConseguidoSeRecogeUnaVez()
        {
            NivelTests.EnNivel1();
            GameObject.Find("PanelLOGROS").SetActive(true); // el boton de logros abre el panel
            Escena.Sigue(2, LC + "ActivaLogroConseguido(7)@1");
            Assert.Equal("1", VariablesGlobales.logros[7, 2]);
            Button boton = GameObject.Find("PanelLOGROS/Contenedor/PanelLogro07/Button").GetComponent<Button>();
            Assert.True(boton.gameObject.activeSelf);
            Assert.Equal(VariablesGlobales.TEXT548, GameObject.Find("PanelLOGROS/Contenedor/PanelLogro07/Button/Text").GetComponent<Text>().text);

            float dinero = Escena.Dinero();
            Escena.Sigue(3, LC + "RecogeLogro(7)@1");
            Assert.Equal(dinero + float.Parse(VariablesGlobales.logros[7, 1]), Escena.Dinero());
            Assert.Equal("2", VariablesGlobales.logros[7, 2]);
            Assert.False(boton.interactable); // ya recogido: el boton no vuelve a pagar
            Assert.Equal(VariablesGlobales.TEXT549, GameObject.Find("PanelLOGROS/Contenedor/PanelLogro07/Button/Text").GetComponent<Text>().text);
            Escena.SinErrores();
        }

        [Fact]
        public void AlAcabarElDiaSusCuentasPasanALaEstadisticaYEmpiezaOtro()
        {
            string datos = NivelTests.EnNivel1();
            Escena.Sigue(2, LC + "ActivaModoEdicion()@1");
            DisenoTests.Coloca("CreaIluminacionenBoton.CreaMiIluminacionenBoton(1)", -5f, VariablesGlobales.plantayinicial);
            Escena.Sigue(2, LC + "ActivaModoJuegoenMarcha()@1");
            float gasto = VariablesGlobales.GastosDiariosDecoracion + VariablesGlobales.GastosDiariosMobiliario;
            Assert.True(gasto >= 40); // la luz comprada
            VariablesGlobales.HORA = 14 * VariablesGlobales.SEGUNDOSPORCADAHORA - 1;
            Escena.Sigue(100);
            Assert.Equal(2, VariablesGlobales.DIA);
            // el codigo no abre el panel del dia ("no activa estadistica"): guarda la fila y sigue jugando
            Assert.Equal(0, VariablesGlobales.mododejuego);
            Assert.Equal(1f, VariablesGlobales.estadisticas[0, 0]);
            Assert.Equal(gasto, VariablesGlobales.estadisticas[0, 13] + VariablesGlobales.estadisticas[0, 14]);
            Assert.Equal(0f, VariablesGlobales.GastosDiariosDecoracion + VariablesGlobales.GastosDiariosMobiliario);
            Assert.Equal(VariablesGlobales.estadisticas[0, 13].ToString(), System.IO.File.ReadAllLines(Escena.Guardado(datos, "1ESTA"))[13]);
            Escena.SinErrores();
        }

        [Fact]
        public void LaEstadisticaAcumuladaDibujaLosDiasDelFichero()
        {
            NivelTests.EnNivel1();
            VariablesGlobales.HORA = 14 * VariablesGlobales.SEGUNDOSPORCADAHORA - 1;
            Escena.Sigue(100); // acaba el dia 1: fila 0 de la matriz de estadisticas
            VariablesGlobales.mododejuego = 29; // su boton abre el panel y pide el informe general
            VariablesGlobales.actualizamenu = true;
            VariablesGlobales.actualizapanelestadisticas = 1; // grafica del dinero
            Escena.Sigue(3);
            int puntos = Motor.Objetos.Count(g => g.name == "puntoestadistica(Clone)");
            Assert.True(puntos >= 1);
            VariablesGlobales.actualizapanelestadisticas = 1; // al redibujar se quitan las lineas anteriores
            Escena.Sigue(3);
            Assert.Equal(puntos, Motor.Objetos.Count(g => g.name == "puntoestadistica(Clone)"));
            Escena.SinErrores();
        }

        [Fact]
        public void LasCopiasLocalesDevuelvenLaPartidaAnterior()
        {
            string datos = NivelTests.EnNivel1();
            Escena.Sigue(2, "PanelAJUSTES:PanelRecovery.RecuperarDatosLocales()@1"); // aun sin copia: no cambia nada
            Assert.Equal(1, VariablesGlobales.DIA);

            System.IO.File.SetLastWriteTime(Escena.Guardado(datos, "1GUAR"), System.DateTime.Now.AddMinutes(-10));
            VariablesGlobales.HORA = 14 * VariablesGlobales.SEGUNDOSPORCADAHORA - 1;
            Escena.Sigue(100); // el guardado del fin del dia copia la partida del dia 1 en 1GUARSEG
            Assert.Equal(2, VariablesGlobales.DIA);
            VariablesGlobales.mododejuego = 16; // ajustes, con las fechas de las copias
            VariablesGlobales.actualizamenu = true;
            Escena.Sigue(2);
            Assert.StartsWith("RECOVER COPY 1", GameObject.Find("PanelRecovery/ButtonRecovery2/Text").GetComponent<Text>().text);
            Escena.Sigue(3, "PanelAJUSTES:PanelRecovery.RecuperarDatosLocales()@1");
            Assert.Equal(1, VariablesGlobales.DIA);

            // la primera copia paso tambien a la segunda (1GUARSEG2): tras otro dia, de ella vuelve el dia 1
            VariablesGlobales.HORA = 14 * VariablesGlobales.SEGUNDOSPORCADAHORA - 1;
            Escena.Sigue(100);
            Assert.Equal(2, VariablesGlobales.DIA);
            Assert.True(System.IO.File.Exists(Escena.Guardado(datos, "1GUARSEG2")));
            Escena.Sigue(3, "PanelAJUSTES:PanelRecovery.RecuperarDatosLocales2()@1");
            Assert.Equal(1, VariablesGlobales.DIA);
            Escena.SinErrores();
        }

        [Fact]
        public void ElTutorialMuestraSusPaginasEnOrdenYNoSeRepite()
        {
            string datos = Escena.ConPerfil();
            Escena.Juega(Escenas.Primera, 240, LC + "CreaPartidaNueva(1)@230"); // facil: con tutorial
            Text texto = GameObject.Find("PanelINFO/texto").GetComponent<Text>();
            Assert.Equal(15, VariablesGlobales.mododejuego);
            Assert.Equal(VariablesGlobales.TEXT610, texto.text);
            Escena.Sigue(3, LC + "ActivaINFOSiguiente()@1");
            Assert.Equal(VariablesGlobales.TEXT631 + ". " + VariablesGlobales.TEXT633, texto.text);
            Escena.Sigue(3, LC + "ActivaINFOAnterior()@1");
            Assert.Equal(VariablesGlobales.TEXT610, texto.text);
            Assert.Equal("1", System.IO.File.ReadAllLines(Escena.Guardado(datos, "1GUAR"))[25]); // TUTORIAL1VISTO guardado

            Escena.Sigue(30, LC + "ActivaModoJuegoenMarcha()@1", LC + "GuardarySalirdelJuego()@10");
            Escena.Sigue(30, "1:Button.onClick()@1"); // continuar la partida
            Assert.Equal("level1", Motor.EscenaActual);
            Assert.False(VariablesGlobales.mododejuego == 15 && VariablesGlobales.estadoINFO == 20); // la primera pagina no vuelve
            Escena.SinErrores();
        }

        [Fact]
        public void UnaIncidenciaSeListaAbreSuArregloYCaduca()
        {
            NivelTests.EnNivel1();
            moduloscomunes.CreaIncidencia(7, -1, -1); // un cliente no encuentra caja
            Assert.Equal(1, VariablesGlobales.incidenciasactivas);
            string creada = VariablesGlobales.HORA.ToString();
            VariablesGlobales.mododejuego = 30; // el boton de avisos abre la lista
            VariablesGlobales.actualizamenu = true;
            Escena.Sigue(3);
            const string fila = "PanelINCIDENCIAS/PanelINCIDENCIASprincipal/Contenedor/itemPrefab(Clone)";
            Assert.Equal(VariablesGlobales.TEXT732, GameObject.Find(fila + "/Button/texto1").GetComponent<Text>().text);
            Escena.Sigue(2, fila + ":Button.onClick()@1");
            Assert.Equal(1, VariablesGlobales.mododejuego); // diseño, en la categoria de cajas
            Assert.Equal(23, VariablesGlobales.CategoriaActual);

            Escena.Sigue(2, LC + "ActivaModoJuegoenMarcha()@1");
            VariablesGlobales.HORA += 4 * VariablesGlobales.SEGUNDOSPORCADAHORA; // pasan las tres horas que dura
            Escena.Sigue((int)(21 / Motor.PasoFijo)); // se revisa cada 20 s
            Assert.DoesNotContain(Enumerable.Range(0, VariablesGlobales.incidencias.GetLength(0)), i => VariablesGlobales.incidencias[i, 2] == creada);
            Escena.SinErrores();
        }

        [Fact]
        public void ElViernesEsBlackFriday()
        {
            NivelTests.EnNivel1();
            VariablesGlobales.DIA = 4;
            VariablesGlobales.HORA = 14 * VariablesGlobales.SEGUNDOSPORCADAHORA - 1;
            Escena.Sigue(100); // empieza el dia 5, viernes
            Assert.Equal(5, VariablesGlobales.DIA);
            Assert.True(VariablesGlobales.BLACKFRIDAY);
            Assert.Equal(VariablesGlobales.TEXT9, VariablesGlobales.DiadelaSemana);
            Escena.Sigue(60); // ya de dia, el panel lo anuncia
            Assert.True(GameObject.Find("PanelINFOBLACKFRIDAY").activeSelf);
            Assert.Equal(VariablesGlobales.TEXT524, GameObject.Find("PanelINFOBLACKFRIDAY/texto1").GetComponent<Text>().text);
            Escena.SinErrores();
        }

        [Fact]
        public void ElInspectorLlegaSuDiaEnCocheYAlIrseDejaElInforme()
        {
            NivelTests.EnNivel1();
            VariablesGlobales.DIA = VariablesGlobales.PROXIMAVISITAINSPECTOR - 1;
            VariablesGlobales.HORA = 14 * VariablesGlobales.SEGUNDOSPORCADAHORA - 1;
            bool vino = false;
            for (int i = 0; i < 40 && VariablesGlobales.actualizamenuINFORME == -1; i++)
            {
                Escena.Sigue(100);
                vino |= Object.FindObjectsOfType<IApersonaje>().Any(p => p.esunvisitante && p.name.StartsWith("inspector"));
            }
            Assert.True(vino); // bajo de su coche
            Assert.Equal(1, VariablesGlobales.tipopersonajeeventohoy);
            Assert.NotEqual(-1, VariablesGlobales.actualizamenuINFORME); // al irse, sus notas esperan en el panel de informes
            Assert.InRange(VariablesGlobales.notalinea3, 0, 10);
            Escena.Sigue(1200); // y su coche se marcha, una sola vez al dia
            Assert.Equal(-130f, GameObject.Find("cocheinspector").transform.position.x);
            Assert.DoesNotContain(Object.FindObjectsOfType<IApersonaje>(), p => p.esunvisitante);
            Escena.SinErrores();
        }

        [Fact]
        public void UnProductoExclusivoSeDesbloqueaConElVideo()
        {
            NivelTests.EnNivel1();
            VariablesGlobales.NIVEL = 30;
            Escena.Sigue(2, LC + "ActivaDesbloqueoProductosExclusivos()@1");
            Assert.Equal(17, VariablesGlobales.mododejuego); // ofrece el video
            Advertisement.Initialize("juego");
            Escena.Sigue(3, LC + "ReproduceVideoUnityAdsypremiaProductoExclusivo()@1");
            Assert.Equal(1, VariablesGlobales.PRODUCTOSDESBLOQUEADOS);
            Assert.Equal(18, VariablesGlobales.mododejuego);
            Assert.Equal("1", VariablesGlobales.productos[VariablesGlobales.ProductoActual, 18]);
            Assert.Equal(VariablesGlobales.NombreProductoActual, GameObject.Find("PanelPRODUCTODESBLOQUEADO/textoproducto").GetComponent<Text>().text);
            Escena.SinErrores();
        }

        [Fact]
        public void ElCalendarioMuestraElProximoEventoYElInformePagaElPremio()
        {
            NivelTests.EnNivel1();
            VariablesGlobales.mododejuego = 21; // su boton abre el calendario
            VariablesGlobales.actualizamenu = true;
            VariablesGlobales.actualizamenucalendario = 1;
            Escena.Sigue(3);
            Assert.Equal(VariablesGlobales.TEXT4 + " 3\n" + VariablesGlobales.TEXT668 + ": " + VariablesGlobales.marcas[0, 0],
                VariablesGlobales.textoeventocalendario); // el miercoles viene la primera marca
            Assert.Equal(0, VariablesGlobales.tipopersonajeeventocalendario);

            // el inspector acaba su visita: informe con notas y premio
            VariablesGlobales.tipopersonajeeventohoy = 1;
            int proxima = VariablesGlobales.PROXIMAVISITAINSPECTOR;
            moduloscomunes.CalculaINFORMEINSPECTOR();
            Assert.InRange(VariablesGlobales.notalinea2, 0, 10);
            float dinero = Escena.Dinero();
            VariablesGlobales.mododejuego = 22;
            VariablesGlobales.actualizamenu = true;
            VariablesGlobales.actualizamenuINFORME = 1;
            Escena.Sigue(3);
            Assert.Equal(dinero + VariablesGlobales.premiodinero, Escena.Dinero());
            Assert.Equal(proxima + 10, VariablesGlobales.PROXIMAVISITAINSPECTOR);
            Escena.SinErrores();
        }
    }
}
