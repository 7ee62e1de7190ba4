/*
 * xUnit tests that drive the design mode through simulated frames, mouse drags and scripted
 * clicks, then check the money, the VariablesGlobales matrices and the save files. Each test
 * starts a level-1 game with NivelTests.EnNivel1, whose returned folder is where Escena.Guardado
 * looks for the save directory. Clicks are "Object:Component.Method(args)@frame" strings that
 * Escena.Sigue runs on that frame of its batch. The helpers wrap Escena.ArrastraDesdeMenu for
 * placing items and build a pick-up-and-drop gesture for the trash bin. All tests share static
 * game state, which is why the assembly turns off xUnit parallelization.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// J11–J14, J38: modo diseño, construir, demoler, comprar planta, camara.
    public class DisenoTests
    {
        const string LC = "LevelControl:moduloscomunes.";

        /// Pulsa el elemento del menu de diseño y lo arrastra hasta x en la planta 1, donde lo suelta.
        internal static void Arrastra(int item, float x)
        {
            // The item number becomes the argument of CreaMiItemenBoton, and the drop point is one
            // unit above plantayinicial at the given x.
            Escena.ArrastraDesdeMenu("PanelDESIGN:CreaItemenBoton.CreaMiItemenBoton(" + item + ")", x, VariablesGlobales.plantayinicial + 1f);
        }

        /// Arrastra ese boton del menu de diseño hasta (x, y): se coloca y se cobra su precio.
        internal static void Coloca(string boton, float x, float y)
        {
            // Money is sampled before the drag because the check compares against it after the 46
            // frames (1 + 40 + 5) that ArrastraDesdeMenu plays.
            float dinero = Escena.Dinero();
            Escena.ArrastraDesdeMenu("PanelDESIGN:" + boton, x, y);
            // The expected charge is read from estanteriaacolocar[6] only after the drag, so it is
            // whatever that slot holds once placement ran. Every item placed through this helper
            // is checked against that same slot, whatever its button.
            Assert.Equal(dinero - VariablesGlobales.estanteriaacolocar[6], Escena.Dinero());
        }

        /// Los registros de un fichero de la partida, de tantas lineas cada uno.
        static string[][] Registros(string datos, string fichero, int longitud)
        {
            // Chunk splits the lines into consecutive groups of longitud lines. With 10 lines and
            // a length of 4, the records have 4, 4 and 2 lines, so a short last group is kept.
            return File.ReadAllLines(Escena.Guardado(datos, fichero)).Chunk(longitud).ToArray();
        }

        /// En modo diseño se coge el objeto y se arrastra a la papelera, abajo en el centro de la pantalla.
        internal static void SueltaEnLaPapelera(GameObject objeto)
        {
            Escena.Pulsa(); // termina el clic del boton pulsado antes
            Escena.Sigue(2);
            // The cursor is put on the object's own screen position so that the press lands on it
            // rather than on the menu.
            Input.mousePosition = Camera.main.WorldToScreenPoint(objeto.transform.position);
            Input.PulsaRaton(0);
            Escena.Sigue(5, objeto.name + ":PosicionaItemyConfirma.OnMouseDown()@1");
            // Screen.width / 2 is integer division, so on an 801-pixel screen the cursor goes to x
            // 400. It sits 50 pixels up from the bottom edge, since Unity screen space starts at
            // the bottom-left.
            Input.mousePosition = new Vector3(Screen.width / 2, 50, 0);
            Escena.Sigue(10);
            // The release comes only after ten frames over the bin, and two more frames let the
            // drop take effect before the caller checks the sale panel.
            Input.SueltaRaton(0);
            Escena.Sigue(2);
        }

        [Fact]
        public void ColocarUnaEstanteriaLaCobraYLaPoneEnLaMatriz()
        {
            string datos = NivelTests.EnNivel1();
            // The two clicks fall on frames 1 and 2 of one batch, so edit mode is already active
            // when the textile category is chosen.
            Escena.Sigue(3, LC + "ActivaModoEdicion()@1", LC + "ActivaCategoriaTextil()@2");
            Assert.Equal(1, VariablesGlobales.mododejuego);
            Assert.Equal(1, VariablesGlobales.CategoriaActual);

            float dinero = Escena.Dinero();
            int estanterias = VariablesGlobales.NumerodeEstanteriasExistentes;
            Arrastra(6, -5f); // estanteria textil de nivel 1, sobre un bloque libre de la planta 1
            Assert.Equal(estanterias + 1, VariablesGlobales.NumerodeEstanteriasExistentes);
            Assert.Equal(dinero - VariablesGlobales.estanteriaacolocar[6], Escena.Dinero());
            // The shelf is searched for among floor-1 cells 80 to 89 by item type 6 in field 3.
            // First throws, failing the test, if none holds it.
            int casilla = Enumerable.Range(80, 10).First(c => VariablesGlobales.estanterias[1, c, 3] == 6);
            Escena.Sigue(2, LC + "GuardarNivel()@1");
            // One record must start with the shelf's field 0 and have "6" as its fourth line, so
            // the record's field order matches the matrix.
            Assert.Contains(Registros(datos, "1", VariablesGlobales.longitudmatrizestanterias),
                r => r[0] == VariablesGlobales.estanterias[1, casilla, 0].ToString() && r[3] == "6");

            // se rechazan sin cobrar: otra que pide nivel 2, otra en el sitio ocupado y otra sin dinero
            dinero = Escena.Dinero();
            // Item 1 needs level 2 and is refused on a free spot. The next drop reuses -5, the
            // cell that is already taken.
            Arrastra(1, -15f);
            Arrastra(6, -5f);
            Assert.Equal(estanterias + 1, VariablesGlobales.NumerodeEstanteriasExistentes);
            Assert.Equal(dinero, Escena.Dinero());
            // With the halves at 0 and 10, the total is 10. The third drop on a free spot is
            // refused for lack of money, and the total stays exactly 10.
            VariablesGlobales.DINEROA = 0; VariablesGlobales.DINEROB = 10;
            Arrastra(6, -15f);
            Assert.Equal(estanterias + 1, VariablesGlobales.NumerodeEstanteriasExistentes);
            Assert.Equal(10, Escena.Dinero());
            Escena.SinErrores();
        }

        [Fact]
        public void UnaLuzSeGuardaYSoltadaEnLaPapeleraSeVendePorLaMitad()
        {
            string datos = NivelTests.EnNivel1();
            Escena.Sigue(3, LC + "ActivaModoEdicion()@1", LC + "ActivaCategoriaIluminacion()@2");
            Coloca("CreaIluminacionenBoton.CreaMiIluminacionenBoton(1)", -5f, VariablesGlobales.plantayinicial);
            GameObject luz = Motor.Objetos.First(g => g.transform.parent == null && g.GetComponents<PosicionaItemyConfirma>().Any(p => p.esiluminacion));
            // The id is the four characters from index 2 of the name, and the cell is the three
            // from index 10. The name needs at least 13 characters, or Substring throws.
            int id = int.Parse(luz.name.Substring(2, 4)), casilla = int.Parse(luz.name.Substring(10, 3));
            Assert.Equal(id, VariablesGlobales.iluminacion[1, casilla, 0]);
            Escena.Sigue(2, LC + "GuardarNivel()@1");
            Assert.Equal(id.ToString(), File.ReadLines(Escena.Guardado(datos, "1ILUM")).First());

            SueltaEnLaPapelera(luz);
            Assert.True(GameObject.Find("PanelVENDEROBJETOS").activeSelf);
            float dinero = Escena.Dinero();
            Escena.Sigue(3, LC + "VendeGenero()@1");
            Assert.Equal(dinero + 20, Escena.Dinero()); // la mitad de los 40 que costo
            // Assert.False on a GameObject uses Unity's bool conversion, which turns false once
            // the object is destroyed.
            Assert.False(luz);
            Assert.Equal(0, VariablesGlobales.iluminacion[1, casilla, 0]);
            Escena.SinErrores();
        }

        [Fact]
        public void AparcamientoBloqueArribaYEscaleraSeCobranYSeGuardan()
        {
            string datos = NivelTests.EnNivel1();
            // With NIVEL at 2, the frame-1 CompraPlanta click adds the upper floor that the stair
            // needs. Edit mode follows on frame 2.
            VariablesGlobales.NIVEL = 2;
            Escena.Sigue(3, LC + "CompraPlanta()@1", LC + "ActivaModoEdicion()@2");
            float x = moduloscomunes.DevuelvePosicionCentraentuBloque(4); // el tramo central, con su bloque de aparcamiento
            // The parking block goes one parking-block width right of the central stretch, at the
            // parking rows' height.
            Coloca("CreaBloqueenBoton.CreaMiBloqueenBoton(5)", x + VariablesGlobales.anchobloqueparking, VariablesGlobales.plantayinicialbloquesparking);

            // la escalera pide bloque en su planta y en la de encima: sin el de arriba no se pone ni se cobra
            float dinero = Escena.Dinero();
            Escena.ArrastraDesdeMenu("PanelDESIGN:CreaEscaleraenBoton.CreaMiEscaleraeenBoton(1)", x, VariablesGlobales.plantayinicialbloques);
            Assert.Equal(dinero, Escena.Dinero());
            // Same x, one alturaporplanta higher: the block on the floor above that the stair
            // requires.
            Coloca("CreaBloqueenBoton.CreaMiBloqueenBoton(1)", x, VariablesGlobales.plantayinicialbloques + VariablesGlobales.alturaporplanta);
            Coloca("CreaEscaleraenBoton.CreaMiEscaleraeenBoton(1)", x, VariablesGlobales.plantayinicialbloques);

            Escena.Sigue(2, LC + "GuardarNivel()@1");
            // Field 1 of each entry must appear as a whole line of its save file. The upper block
            // is looked up at floor index 1, stretch 4.
            Assert.Contains(VariablesGlobales.bloquesparking[0, 5, 1], File.ReadAllLines(Escena.Guardado(datos, "1BLOP")));
            Assert.Contains(VariablesGlobales.bloques[1, 4, 1], File.ReadAllLines(Escena.Guardado(datos, "1BLOQ")));
            Assert.Equal(VariablesGlobales.escaleras[0, 4, 1], File.ReadAllLines(Escena.Guardado(datos, "1ESCA"))[1]);
            Escena.SinErrores();
        }

        [Fact]
        public void SueloOrnamentoYVentilacionSeCobranYSeGuardan()
        {
            string datos = NivelTests.EnNivel1();
            Escena.Sigue(2, LC + "ActivaModoEdicion()@1");
            float x = -5f, y = VariablesGlobales.plantayinicial;
            Coloca("CreaSueloenBoton.CreaMiSueloenBoton(2)", x, y);
            Coloca("CreaOrnamentacionenBoton.CreaMiOrnamentacionenBoton(1)", x, y);
            // IdActual minus one, read right after placing, is taken as the ornament's id; the
            // vent's id is read the same way.
            int ornamento = VariablesGlobales.IdActual - 1;
            Coloca("CreaVentilacionenBoton.CreaMiVentilacionenBoton(1)", x, y);
            int ventilacion = VariablesGlobales.IdActual - 1;

            Escena.Sigue(2, LC + "GuardarNivel()@1");
            Assert.Contains(File.ReadAllLines(Escena.Guardado(datos, "1SUEL")), s => s.EndsWith("002")); // textura 2
            Assert.Equal(ornamento.ToString(), File.ReadLines(Escena.Guardado(datos, "1ORNA")).First());
            Assert.Equal(ventilacion.ToString(), File.ReadLines(Escena.Guardado(datos, "1VENT")).First());
            Escena.SinErrores();
        }

        /// <summary>
        /// Each row gives the ActivaCategoria suffix, the CategoriaActual it must set and the
        /// PanelElementos suffix it must show.
        /// </summary>
        [Theory]
        [InlineData("Calzado", 2, "CALZADO")]
        [InlineData("Informatica", 11, "INFORMATICA")]
        [InlineData("Joyeria", 12, "JOYERIA")]
        [InlineData("Cosmetica", 13, "COSMETICA")]
        [InlineData("Animales", 14, "ANIMALES")]
        [InlineData("Paredes", 20, "PARED")]
        [InlineData("Suelos", 21, "SUELO")]
        [InlineData("Ventilacion", 30, "VENTILACION")]
        [InlineData("Deportes", 31, "DEPORTES")]
        public void CadaCategoriaDelMenuDeDisenoMuestraSusElementos(string categoria, int numero, string panel)
        {
            NivelTests.EnNivel1();
            // Starting in textile makes the later check meaningful: switching category must hide
            // PanelElementosTEXTIL.
            Escena.Sigue(3, LC + "ActivaModoEdicion()@1", LC + "ActivaCategoriaTextil()@2");
            Escena.Sigue(3, LC + "ActivaCategoria" + categoria + "()@1");
            Assert.Equal(numero, VariablesGlobales.CategoriaActual);
            Assert.True(GameObject.Find("PanelElementos" + panel).activeSelf);
            Assert.False(GameObject.Find("PanelElementosTEXTIL").activeSelf);
            Escena.SinErrores();
        }

        [Fact]
        public void ComprarUnaPlantaLaSumaYLaGuardaYElPanelOfreceLaSiguiente()
        {
            string datos = NivelTests.EnNivel1();
            Assert.Equal(1, VariablesGlobales.NumerodePlantasTotales);
            Escena.Sigue(2, LC + "ActivaModoCOMPRARPLANTA()@1");
            Assert.True(GameObject.Find("PanelCOMPRARPLANTA").activeSelf);
            Assert.Equal(2, VariablesGlobales.plantaacomprar);
            Assert.False(GameObject.Find("PanelCOMPRARPLANTA/ButtonOK").activeSelf); // pide nivel 2

            VariablesGlobales.NIVEL = 4;
            VariablesGlobales.DINEROA = 20000;
            // Two bare frames are played with no click, so the OK button must appear from the new
            // level and money alone.
            Escena.Sigue(2);
            Assert.True(GameObject.Find("PanelCOMPRARPLANTA/ButtonOK").activeSelf);
            float dinero = Escena.Dinero();
            Escena.Sigue(2, LC + "CompraPlanta()@1");
            Assert.Equal(2, VariablesGlobales.NumerodePlantasTotales);
            Assert.Equal(dinero - 5000, Escena.Dinero());
            Assert.Equal("1", VariablesGlobales.logros[10, 2]);
            Assert.Equal("2", System.IO.File.ReadAllLines(Escena.Guardado(datos, "1GUAR"))[14]); // plantas

            // abierto otra vez, ofrece la planta 3 a su precio
            Escena.Sigue(3, LC + "ActivaModoJuegoenMarcha()@1", LC + "ActivaModoCOMPRARPLANTA()@2");
            Assert.Equal(VariablesGlobales.TEXT20 + " 3", GameObject.Find("PanelCOMPRARPLANTA/Panelcomprarplanta/textocomprarplanta").GetComponent<UnityEngine.UI.Text>().text);
            dinero = Escena.Dinero();
            Escena.Sigue(2, LC + "CompraPlanta()@1");
            Assert.Equal(3, VariablesGlobales.NumerodePlantasTotales);
            Assert.Equal(dinero - 10000, Escena.Dinero());
            Escena.SinErrores();
        }

        [Fact]
        public void LaCamaraSeMueveYHaceZoomDentroDeSusLimites()
        {
            NivelTests.EnNivel1();
            Camera camara = Camera.main;
            Assert.False(Cursor.visible); // la mano sustituye al cursor
            // Sixty frames of scrolling out reach the limit, so the size sampled then must not
            // change over another 60 frames.
            Input.PonEje("Mouse ScrollWheel", -1f);
            Escena.Sigue(60);
            float alejado = camara.orthographicSize;
            Escena.Sigue(60);
            Assert.Equal(alejado, camara.orthographicSize); // tope del zoom
            Input.PonEje("Mouse ScrollWheel", 1f);
            Escena.Sigue(120);
            // The axis is reset to 0 so that later frames stop zooming; by then the size must
            // equal MinToClamp.
            Input.PonEje("Mouse ScrollWheel", 0f);
            Assert.Equal(camara.GetComponent<CameraZoom>().MinToClamp, camara.orthographicSize);
            Assert.True(alejado > camara.orthographicSize);

            float x = camara.transform.position.x;
            Input.PulsaTecla(KeyCode.RightArrow);
            Escena.Sigue(30);
            Input.SueltaTecla(KeyCode.RightArrow);
            Assert.True(camara.transform.position.x > x);
            Escena.SinErrores();
        }

        [Fact]
        public void ConstruirUnBloqueYDemolerlo()
        {
            NivelTests.EnNivel1();
            Escena.Sigue(2, LC + "ActivaModoEdicion()@1");
            float dinero = Escena.Dinero();
            // A type-1 block at the centre of stretch 6 fills bloques[0, 6] and costs 3000.
            Escena.ArrastraDesdeMenu("PanelDESIGN:CreaBloqueenBoton.CreaMiBloqueenBoton(1)",
                moduloscomunes.DevuelvePosicionCentraentuBloque(6), VariablesGlobales.plantayinicialbloques);
            Assert.False(string.IsNullOrEmpty(VariablesGlobales.bloques[0, 6, 0]));
            Assert.Equal(dinero - 3000, Escena.Dinero());

            string bloque = Motor.Objetos.First(g => g.transform.parent == null && g.name.StartsWith("IDB") && g.name.EndsWith("P00C06")).name;
            // int.Parse followed by ToString drops leading zeros, so name characters "0012"
            // compare as "12".
            Assert.Equal(int.Parse(bloque.Substring(3, 4)).ToString(), VariablesGlobales.bloques[0, 6, 3]); // la matriz guarda el id del bloque creado
            Assert.Equal("500", VariablesGlobales.bloques[0, 5, 6]); // el vecino rehecho conserva su precio
            // Within ten frames, the demolish button is released on frame 2 and the confirm button
            // on frame 6; both are children of the block.
            Escena.Sigue(10, bloque + "/BOTONdemoler:EliminaBloqueActivaConfirmacion.OnMouseUp()@2",
                bloque + "/BOTONconfirmardemoler:EliminaBloque.OnMouseUp()@6");
            Assert.True(string.IsNullOrEmpty(VariablesGlobales.bloques[0, 6, 0]));
            ParticleEmitter polvo = GameObject.Find("Derrumbe(Clone)").GetComponentInChildren<ParticleEmitter>();
            Assert.True(polvo.emit);
            // The collapse emitter is on right after demolition and must be off within 200 frames.
            Escena.Sigue(200);
            Assert.False(polvo.emit); // el polvo del derrumbe deja de salir
            Escena.SinErrores();
        }

        [Fact]
        public void TexturarUnaParedLaCobraYLaGuarda()
        {
            string datos = NivelTests.EnNivel1();
            Escena.Sigue(2, LC + "ActivaModoEdicion()@1");
            float dinero = Escena.Dinero();
            Escena.ArrastraDesdeMenu("PanelDESIGN:CreaParedenBoton.CreaMiParedenBoton(5)",
                moduloscomunes.DevuelvePosicionCentraentuBloque(4), VariablesGlobales.paredesyinicial + 2f);
            Escena.SinErrores();
            Assert.Equal(dinero - VariablesGlobales.estanteriaacolocar[6], Escena.Dinero());
            // The first non-empty wall among floor 0's entries is taken. First throws if the drag
            // left them all empty.
            string pared = Enumerable.Range(0, VariablesGlobales.paredessuelosporplanta).Select(c => VariablesGlobales.paredes[0, c]).First(p => !string.IsNullOrEmpty(p));
            Assert.EndsWith("005", pared); // textura 5
            // No GuardarNivel click is issued here, so the wall string must already be in 1PARE
            // once placement has run.
            Assert.Contains(pared, System.IO.File.ReadAllText(Escena.Guardado(datos, "1PARE")));
            Escena.SinErrores();
        }
    }
}
