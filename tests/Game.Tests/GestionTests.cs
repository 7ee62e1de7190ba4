/*
 * Drives a running level1 game through its management features and checks global state, UI text
 * and save files after each step. Every test except the tutorial one starts with
 * NivelTests.EnNivel1, which creates a new game and returns the data folder. Each test then
 * advances the game with Escena.Sigue and reads VariablesGlobales and scene objects found by path.
 * A day end is forced by setting HORA one unit before the fourteenth hour and running a block of
 * steps. Day-end saves, statistics rows, visits and Black Friday all use that same step, and every
 * test finishes with Escena.SinErrores.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// J23–J29: incidencias, calendario, Black Friday, estadisticas, logros, tutorial y copias locales.
    public class GestionTests
    {
        /// <summary>
        /// Prefix for calls on the moduloscomunes component of the LevelControl object; the method
        /// text and the @ step are appended to it to build each call string.
        /// </summary>
        const string LC = "LevelControl:moduloscomunes.";

        /// <summary>
        /// Achievement 7 moves through column 2 of logros: activating it sets "1", and collecting
        /// it pays the amount stored as text in column 1 and sets "2". The button then stays
        /// visible but non-interactable with TEXT549, so the same reward cannot be collected twice.
        /// </summary>
        [Fact]
        public void UnLogroConseguidoSeRecogeUnaVez()
        {
            NivelTests.EnNivel1();
            // GameObject.Find skips inactive objects, so the panel is switched on first; every
            // path searched below lies under it.
            GameObject.Find("PanelLOGROS").SetActive(true); // el boton de logros abre el panel
            Escena.Sigue(2, LC + "ActivaLogroConseguido(7)@1");
            Assert.Equal("1", VariablesGlobales.logros[7, 2]);
            Button boton = GameObject.Find("PanelLOGROS/Contenedor/PanelLogro07/Button").GetComponent<Button>();
            Assert.True(boton.gameObject.activeSelf);
            Assert.Equal(VariablesGlobales.TEXT548, GameObject.Find("PanelLOGROS/Contenedor/PanelLogro07/Button/Text").GetComponent<Text>().text);

            // Money is read right before collecting so that the difference equals exactly the
            // reward parsed from the logros string.
            float dinero = Escena.Dinero();
            Escena.Sigue(3, LC + "RecogeLogro(7)@1");
            Assert.Equal(dinero + float.Parse(VariablesGlobales.logros[7, 1]), Escena.Dinero());
            Assert.Equal("2", VariablesGlobales.logros[7, 2]);
            Assert.False(boton.interactable); // ya recogido: el boton no vuelve a pagar
            Assert.Equal(VariablesGlobales.TEXT549, GameObject.Find("PanelLOGROS/Contenedor/PanelLogro07/Button/Text").GetComponent<Text>().text);
            Escena.SinErrores();
        }

        /// <summary>
        /// One light is bought so the day has a nonzero decoration-plus-furniture expense, and then
        /// the day is ended. The expense must move into statistics row 0, the two daily counters
        /// must go back to zero, and the 1GUAR and 1ESTA files must be rewritten with the new
        /// values.
        /// </summary>
        [Fact]
        public void AlAcabarElDiaSusCuentasPasanALaEstadisticaYEmpiezaOtro()
        {
            string datos = NivelTests.EnNivel1();
            Escena.Sigue(2, LC + "ActivaModoEdicion()@1");
            // The light is placed at x -5 on the starting floor; its purchase feeds the two daily
            // expense counters that are summed two statements below.
            DisenoTests.Coloca("CreaIluminacionenBoton.CreaMiIluminacionenBoton(1)", -5f, VariablesGlobales.plantayinicial);
            Escena.Sigue(2, LC + "ActivaModoJuegoenMarcha()@1");
            float gasto = VariablesGlobales.GastosDiariosDecoracion + VariablesGlobales.GastosDiariosMobiliario;
            Assert.True(gasto >= 40); // la luz comprada
            // One unit before hour 14 of the game clock; the next 100 steps cross it and trigger
            // the change of day.
            VariablesGlobales.HORA = 14 * VariablesGlobales.SEGUNDOSPORCADAHORA - 1;
            Escena.Sigue(100);
            Assert.Equal(2, VariablesGlobales.DIA);
            // Entry 9 of the 1GUAR file holds the day, so reading "2" shows that the save ran
            // after DIA had advanced.
            Assert.Equal("2", System.IO.File.ReadAllLines(Escena.Guardado(datos, "1GUAR"))[9]); // guardado con el dia nuevo
            Assert.True(VariablesGlobales.estadisticas[0, 12] > 0); // salarios del dia
            // el codigo no abre el panel del dia ("no activa estadistica"): guarda la fila y sigue jugando
            Assert.Equal(0, VariablesGlobales.mododejuego);
            // Column 0 of row 0 records the day that just ended, which is 1 here.
            Assert.Equal(1f, VariablesGlobales.estadisticas[0, 0]);
            // Only the sum of columns 13 and 14 is compared with the sum read before the day end,
            // so the split between the two may differ but the total must be carried over.
            Assert.Equal(gasto, VariablesGlobales.estadisticas[0, 13] + VariablesGlobales.estadisticas[0, 14]);
            Assert.Equal(0f, VariablesGlobales.GastosDiariosDecoracion + VariablesGlobales.GastosDiariosMobiliario);
            // Entry 13 of the 1ESTA file must equal column 13 of row 0 in its ToString form, so
            // the file and the matrix agree as text.
            Assert.Equal(VariablesGlobales.estadisticas[0, 13].ToString(), System.IO.File.ReadAllLines(Escena.Guardado(datos, "1ESTA"))[13]);
            Escena.SinErrores();
        }

        /// <summary>
        /// Two forced day ends give two statistics rows, and the accumulated panel must draw at
        /// least two point clones. Redrawing with ActualizaPanelEstadisticas(1) must leave the
        /// count unchanged, which shows the old points are removed before new ones are drawn. Mode
        /// 3 opens the report of the last finished day, and the arrow buttons then step between day
        /// 2 and day 1.
        /// </summary>
        [Fact]
        public void LaEstadisticaAcumuladaDibujaLosDiasYSusBotonesRecorrenCadaDia()
        {
            NivelTests.EnNivel1();
            for (int dia = 1; dia <= 2; dia++)
            {
                VariablesGlobales.HORA = 14 * VariablesGlobales.SEGUNDOSPORCADAHORA - 1;
                Escena.Sigue(100); // acaba el dia: una fila de la matriz de estadisticas
            }
            Escena.Sigue(3, LC + "ActivaModoESTADISTICAACUMULADA()@1"); // se abre con la grafica del dinero
            Assert.True(GameObject.Find("PanelESTADISTICAACUMULADA").activeSelf);
            // Points are counted by clone name, because Unity adds the (Clone) suffix to
            // instantiated prefabs.
            int puntos = Motor.Objetos.Count(g => g.name == "puntoestadistica(Clone)");
            Assert.True(puntos >= 2);
            Escena.Sigue(3, LC + "ActualizaPanelEstadisticas(1)@1"); // al redibujar se quitan las lineas anteriores
            // Equality rather than at-least: if the redraw kept the old points, the count would
            // double.
            Assert.Equal(puntos, Motor.Objetos.Count(g => g.name == "puntoestadistica(Clone)"));

            const string detalle = "PanelESTADISTICAACUMULADA/PanelDetallado/";
            Escena.Sigue(3, LC + "ActualizaPanelEstadisticas(3)@1"); // informe del ultimo dia acabado
            Assert.Equal(VariablesGlobales.TEXT4 + ": 2", GameObject.Find(detalle + "textoestedia").GetComponent<Text>().text);
            // On the newest day the right arrow is hidden, so browsing cannot go past the last
            // row.
            Assert.False(GameObject.Find(detalle + "ButtonDERest").activeSelf);
            Escena.Sigue(3, LC + "DisminuyeDiaEstadistica()@1");
            Assert.Equal(VariablesGlobales.TEXT4 + ": 1", GameObject.Find(detalle + "textoestedia").GetComponent<Text>().text);
            // On day 1 the left arrow is hidden, so browsing cannot go below the first row.
            Assert.False(GameObject.Find(detalle + "ButtonIZQest").activeSelf);
            Escena.Sigue(3, LC + "AumentaDiaEstadistica()@1");
            Assert.Equal(VariablesGlobales.TEXT4 + ": 2", GameObject.Find(detalle + "textoestedia").GetComponent<Text>().text);
            Escena.SinErrores();
        }

        /// <summary>
        /// Checks both local backup slots. Recovering before any copy exists leaves day 1 in place.
        /// After a day end, recovering slot 1 brings DIA back to 1. A further day end creates
        /// 1GUARSEG2, and the second recover button restores day 1 from it.
        /// </summary>
        [Fact]
        public void LasCopiasLocalesDevuelvenLaPartidaAnterior()
        {
            string datos = NivelTests.EnNivel1();
            Escena.Sigue(2, "PanelAJUSTES:PanelRecovery.RecuperarDatosLocales()@1"); // aun sin copia: no cambia nada
            Assert.Equal(1, VariablesGlobales.DIA);

            // The save file is backdated ten minutes, the same setup the autosave test uses before
            // it expects a SEG copy.
            System.IO.File.SetLastWriteTime(Escena.Guardado(datos, "1GUAR"), System.DateTime.Now.AddMinutes(-10));
            VariablesGlobales.HORA = 14 * VariablesGlobales.SEGUNDOSPORCADAHORA - 1;
            Escena.Sigue(100); // el guardado del fin del dia copia la partida del dia 1 en 1GUARSEG
            Assert.Equal(2, VariablesGlobales.DIA);
            Escena.Sigue(2, LC + "ActivaModoAJUSTES()@1"); // ajustes, con las fechas de las copias
            // Opening the settings fills in the recovery labels, and once a copy exists the
            // ButtonRecovery2 label must start with the copy-1 text.
            Assert.StartsWith("RECOVER COPY 1", GameObject.Find("PanelRecovery/ButtonRecovery2/Text").GetComponent<Text>().text);
            Escena.Sigue(3, "PanelAJUSTES:PanelRecovery.RecuperarDatosLocales()@1");
            // DIA back at 1 shows that the restore replaced the live game state and not only the
            // file on disk.
            Assert.Equal(1, VariablesGlobales.DIA);

            // la primera copia paso tambien a la segunda (1GUARSEG2): tras otro dia, de ella vuelve el dia 1
            VariablesGlobales.HORA = 14 * VariablesGlobales.SEGUNDOSPORCADAHORA - 1;
            Escena.Sigue(100);
            Assert.Equal(2, VariablesGlobales.DIA);
            // The second slot must exist after this day end before its own recover button is
            // pressed.
            Assert.True(System.IO.File.Exists(Escena.Guardado(datos, "1GUARSEG2")));
            Escena.Sigue(3, "PanelAJUSTES:PanelRecovery.RecuperarDatosLocales2()@1");
            Assert.Equal(1, VariablesGlobales.DIA);
            Escena.SinErrores();
        }

        /// <summary>
        /// Difficulty 1 starts the tutorial in mode 15 with page TEXT610. The next button shows
        /// TEXT631 and TEXT633 joined by ". ", and the previous button goes back to the first page.
        /// Entry 25 of 1GUAR is saved as "1" once that page has been seen. After save-and-exit and
        /// continuing, the first page must not come back.
        /// </summary>
        [Fact]
        public void ElTutorialMuestraSusPaginasEnOrdenYNoSeRepite()
        {
            string datos = Escena.ConPerfil();
            // The new-game call is placed at step 230 of the 240 steps run in the first scene.
            Escena.Juega(Escenas.Primera, 240, LC + "CreaPartidaNueva(1)@230"); // facil: con tutorial
            Text texto = GameObject.Find("PanelINFO/texto").GetComponent<Text>();
            Assert.Equal(15, VariablesGlobales.mododejuego);
            Assert.Equal(VariablesGlobales.TEXT610, texto.text);
            Escena.Sigue(3, LC + "ActivaINFOSiguiente()@1");
            Assert.Equal(VariablesGlobales.TEXT631 + ". " + VariablesGlobales.TEXT633, texto.text);
            Escena.Sigue(3, LC + "ActivaINFOAnterior()@1");
            Assert.Equal(VariablesGlobales.TEXT610, texto.text);
            Assert.Equal("1", System.IO.File.ReadAllLines(Escena.Guardado(datos, "1GUAR"))[25]); // TUTORIAL1VISTO guardado

            // The game returns to play and then saves and exits at step 10, so the tutorial flag
            // is on disk before the game is continued.
            Escena.Sigue(30, LC + "ActivaModoJuegoenMarcha()@1", LC + "GuardarySalirdelJuego()@10");
            Escena.Sigue(30, "1:Button.onClick()@1"); // continuar la partida
            Assert.Equal("level1", Motor.EscenaActual);
            // The two conditions are checked as a pair, so mode 15 with another estadoINFO, or a
            // different mode, still passes.
            Assert.False(VariablesGlobales.mododejuego == 15 && VariablesGlobales.estadoINFO == 20); // la primera pagina no vuelve
            Escena.SinErrores();
        }

        /// <summary>
        /// Eight incidences are created and then removed, so the type-7 incidence sits behind empty
        /// rows and the list must still find it. Its warning is still visible after 100 steps and
        /// hidden after 1000 more. The list row shows TEXT732, and its button opens design mode on
        /// category 23. Four hours later, after the periodic check has run, no row may keep the
        /// recorded creation hour.
        /// </summary>
        [Fact]
        public void UnaIncidenciaSeListaAbreSuArregloYCaduca()
        {
            NivelTests.EnNivel1();
            int[] arregladas = { 5, 6, 8, 9, 10, 11, 14, 16 };
            foreach (int tipo in arregladas) moduloscomunes.CreaIncidencia(tipo, -1, -1);
            moduloscomunes.CreaIncidencia(7, -1, -1); // un cliente no encuentra caja
            foreach (int tipo in arregladas) moduloscomunes.EliminaIncidencia(tipo, -1); // deja huecos delante
            // Only the type-7 incidence is still counted as active.
            Assert.Equal(1, VariablesGlobales.incidenciasactivas);
            // The creation hour is kept as text, because column 2 of incidencias is compared as a
            // string when expiry is checked at the end.
            string creada = VariablesGlobales.HORA.ToString();
            GameObject aviso = GameObject.Find("PanelWARNING/PanelINCIDENCIA"); // el aviso baja despacio hasta su boton y se oculta
            Escena.Sigue(100);
            Assert.True(aviso.activeSelf);
            Escena.Sigue(1000);
            Assert.False(aviso.activeSelf);
            Escena.Sigue(3, LC + "ActivaModoINCIDENCIAS()@1"); // el boton de avisos abre la lista
            const string fila = "PanelINCIDENCIAS/PanelINCIDENCIASprincipal/Contenedor/itemPrefab(Clone)";
            Assert.Equal(VariablesGlobales.TEXT732, GameObject.Find(fila + "/Button/texto1").GetComponent<Text>().text);
            Escena.Sigue(2, fila + ":Button.onClick()@1");
            Assert.Equal(1, VariablesGlobales.mododejuego); // diseño, en la categoria de cajas
            Assert.Equal(23, VariablesGlobales.CategoriaActual);

            Escena.Sigue(2, LC + "ActivaModoJuegoenMarcha()@1");
            VariablesGlobales.HORA += 4 * VariablesGlobales.SEGUNDOSPORCADAHORA; // pasan las tres horas que dura
            // 21 seconds divided by the fixed step gives enough steps to pass one 20-second check;
            // with a 0.02 s step, for example, that is 1050 steps, and the cast truncates any
            // remainder.
            Escena.Sigue((int)(21 / Motor.PasoFijo)); // se revisa cada 20 s
            // No row may still hold the creation hour, which shows the incidence was removed and
            // not just hidden.
            Assert.DoesNotContain(Enumerable.Range(0, VariablesGlobales.incidencias.GetLength(0)), i => VariablesGlobales.incidencias[i, 2] == creada);
            Escena.SinErrores();
        }

        /// <summary>
        /// DIA is set to 4 and the day is ended, so day 5 begins. The game must set BLACKFRIDAY,
        /// set the weekday text to TEXT9 and, once it is daytime, show the info panel with TEXT524.
        /// </summary>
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

        /// <summary>
        /// With tipo 1 the test waits for the inspector on PROXIMAVISITAINSPECTOR; with tipo 0 it
        /// waits for the brand investor on day 3. It reaches that day by ending the previous one,
        /// and must see a visitor character arrive. At the next day end it expects the report
        /// panel, the prize payment and the new schedule. Reopening the report must not pay a
        /// second time.
        /// </summary>
        [Theory]
        [InlineData(1)] // el inspector
        [InlineData(0)] // el inversor de la marca, el miercoles
        public void LaVisitaLlegaSuDiaYAlAcabarElDiaSuInformePagaElPremio(int tipo)
        {
            NivelTests.EnNivel1();
            // The target day is the inspector's scheduled day for tipo 1, or day 3 for the brand
            // visit.
            int dia = tipo == 1 ? VariablesGlobales.PROXIMAVISITAINSPECTOR : 3;
            int proxima = VariablesGlobales.PROXIMAVISITAINSPECTOR, visitas = VariablesGlobales.VISITAS;
            // The game starts one day earlier so that the forced day end lands on the visit day.
            VariablesGlobales.DIA = dia - 1;
            VariablesGlobales.HORA = 14 * VariablesGlobales.SEGUNDOSPORCADAHORA - 1;
            Escena.Sigue(100);
            Assert.Equal(tipo, VariablesGlobales.tipopersonajeeventohoy);
            bool vino = false;
            // The loop runs at most 40 blocks of 100 steps and stops as soon as
            // actualizamenuINFORME leaves -1.
            for (int i = 0; i < 40 && VariablesGlobales.actualizamenuINFORME == -1; i++)
            {
                Escena.Sigue(100);
                // With |= the flag stays true once any visitor has been seen, because the visitor
                // may already have left by the last block.
                vino |= Object.FindObjectsOfType<IApersonaje>().Any(p => p.esunvisitante);
            }
            Assert.True(vino); // bajo de su coche y se fue

            VariablesGlobales.HORA = 14 * VariablesGlobales.SEGUNDOSPORCADAHORA - 1;
            while (VariablesGlobales.DIA == dia) Escena.Sigue(1);
            float dinero = Escena.Dinero();
            Escena.Sigue(3); // al acabar el dia se abre su informe y paga el premio
            Assert.Equal(5, VariablesGlobales.mododejuego);
            Assert.True(GameObject.Find("PanelINFORMES").activeSelf);
            Assert.True(VariablesGlobales.premiodinero > 0);
            Assert.Equal(dinero + VariablesGlobales.premiodinero, Escena.Dinero());
            // The inspector's visit moves the next inspection ten days ahead, while the brand
            // visit raises VISITAS instead.
            if (tipo == 1) Assert.Equal(proxima + 10, VariablesGlobales.PROXIMAVISITAINSPECTOR);
            else Assert.Equal(visitas + 1, VariablesGlobales.VISITAS); // la proxima vez viene otra marca

            Escena.Sigue(2, LC + "ActivaModoCerrarEstadisticaCrearPersonajesyJugar()@1");
            Assert.Equal(0, VariablesGlobales.mododejuego);
            dinero = Escena.Dinero();
            Escena.Sigue(3, LC + "ActivaModoINFORMES()@1"); // su boton lo vuelve a mostrar, sin pagar otra vez
            Assert.True(GameObject.Find("PanelINFORMES").activeSelf);
            // Money is unchanged after reopening, so the prize is paid once per report.
            Assert.Equal(dinero, Escena.Dinero());
            Escena.SinErrores();
        }

        /// <summary>
        /// With NIVEL 30 each round offers the video in mode 17, plays it and unlocks one more
        /// exclusive product. PRODUCTOSDESBLOQUEADOS must equal the round number, and column 18 of
        /// the current product must hold that number as text. Mode 18 must show the product's name.
        /// </summary>
        [Fact]
        public void CadaVideoDesbloqueaElSiguienteProductoExclusivo()
        {
            NivelTests.EnNivel1();
            VariablesGlobales.NIVEL = 30;
            for (int orden = 1; orden <= 2; orden++)
            {
                Escena.Sigue(2, LC + "ActivaDesbloqueoProductosExclusivos()@1");
                Assert.Equal(17, VariablesGlobales.mododejuego); // ofrece el video
                Escena.Sigue(3, LC + "ReproduceVideoUnityAdsypremiaProductoExclusivo()@1");
                Assert.Equal(orden, VariablesGlobales.PRODUCTOSDESBLOQUEADOS);
                Assert.Equal(18, VariablesGlobales.mododejuego);
                Assert.Equal(orden.ToString(), VariablesGlobales.productos[VariablesGlobales.ProductoActual, 18]);
                Assert.Equal(VariablesGlobales.NombreProductoActual, GameObject.Find("PanelPRODUCTODESBLOQUEADO/textoproducto").GetComponent<Text>().text);
                // Returning to play lets the next round open the offer from normal mode.
                Escena.Sigue(2, LC + "ActivaModoJuegoenMarcha()@1");
            }
            Escena.SinErrores();
        }

        /// <summary>
        /// On day 1 the next event is the first brand, marcas[0,0], on day 3, with event type 0.
        /// With DIA set to 4 the next event becomes the inspector on day 6, with type 1.
        /// </summary>
        [Fact]
        public void ElCalendarioMuestraElProximoEvento()
        {
            NivelTests.EnNivel1();
            Escena.Sigue(3, LC + "ActivaModoCALENDARIO()@1");
            Assert.True(GameObject.Find("PanelCALENDARIO").activeSelf);
            Assert.Equal(VariablesGlobales.TEXT4 + " 3\n" + VariablesGlobales.TEXT668 + ": " + VariablesGlobales.marcas[0, 0],
                VariablesGlobales.textoeventocalendario); // el miercoles viene la primera marca
            Assert.Equal(0, VariablesGlobales.tipopersonajeeventocalendario);

            Escena.Sigue(2, LC + "ActivaModoJuegoenMarcha()@1");
            VariablesGlobales.DIA = 4; // una partida del jueves
            Escena.Sigue(3, LC + "ActivaModoCALENDARIO()@1");
            Assert.Equal(VariablesGlobales.TEXT4 + " 6\n" + VariablesGlobales.TEXT689, VariablesGlobales.textoeventocalendario); // el inspector
            Assert.Equal(1, VariablesGlobales.tipopersonajeeventocalendario);
            Escena.SinErrores();
        }
    }
}
