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
        /// Pulsa el elemento del menu de diseño y lo arrastra hasta x en la planta 1, donde lo suelta.
        internal static void Arrastra(int item, float x)
        {
            Escena.ArrastraDesdeMenu("PanelDESIGN:CreaItemenBoton.CreaMiItemenBoton(" + item + ")", x, VariablesGlobales.plantayinicial + 1f);
        }

        [Fact]
        public void ColocarUnaEstanteriaLaCobraYLaPoneEnLaMatriz()
        {
            NivelTests.EnNivel1();
            Escena.Sigue(3, LC + "ActivaModoEdicion()@1", LC + "ActivaCategoriaTextil()@2");
            Assert.Equal(1, VariablesGlobales.mododejuego);
            Assert.Equal(1, VariablesGlobales.CategoriaActual);

            float dinero = Escena.Dinero();
            int estanterias = VariablesGlobales.NumerodeEstanteriasExistentes;
            Arrastra(6, -5f); // estanteria textil de nivel 1, sobre un bloque libre de la planta 1
            Assert.Equal(estanterias + 1, VariablesGlobales.NumerodeEstanteriasExistentes);
            Assert.Equal(dinero - VariablesGlobales.estanteriaacolocar[6], Escena.Dinero());
            Assert.Contains(Enumerable.Range(80, 10), c => VariablesGlobales.estanterias[1, c, 3] == 6);

            // otra pide nivel 2: se rechaza y no se cobra
            dinero = Escena.Dinero();
            Arrastra(1, -15f);
            Assert.Equal(estanterias + 1, VariablesGlobales.NumerodeEstanteriasExistentes);
            Assert.Equal(dinero, Escena.Dinero());
            Escena.SinErrores();
        }

        [Fact]
        public void ComprarUnaPlantaLaSumaYLaGuarda()
        {
            string datos = NivelTests.EnNivel1();
            Assert.Equal(1, VariablesGlobales.NumerodePlantasTotales);
            Assert.Equal(2, VariablesGlobales.plantaacomprar);
            VariablesGlobales.mododejuego = 7; // panel de compra de planta, como lo abre su letrero
            VariablesGlobales.actualizamenu = true;
            Escena.Sigue(2);
            Assert.False(GameObject.Find("PanelCOMPRARPLANTA/ButtonOK").activeSelf); // pide nivel 2

            VariablesGlobales.NIVEL = 2;
            Escena.Sigue(2);
            Assert.True(GameObject.Find("PanelCOMPRARPLANTA/ButtonOK").activeSelf);
            float dinero = Escena.Dinero();
            Escena.Sigue(2, LC + "CompraPlanta()@1");
            Assert.Equal(2, VariablesGlobales.NumerodePlantasTotales);
            Assert.Equal(dinero - VariablesGlobales.preciodecompradeplanta, Escena.Dinero());
            Assert.Equal("1", VariablesGlobales.logros[10, 2]);
            Assert.Equal("2", System.IO.File.ReadAllLines(Escena.Guardado(datos, "1GUAR"))[14]); // plantas
            Escena.SinErrores();
        }

        [Fact]
        public void LaCamaraSeMueveYHaceZoomDentroDeSusLimites()
        {
            NivelTests.EnNivel1();
            Camera camara = Camera.main;
            Assert.False(Cursor.visible); // la mano sustituye al cursor
            Input.PonEje("Mouse ScrollWheel", -1f);
            Escena.Sigue(60);
            float alejado = camara.orthographicSize;
            Escena.Sigue(60);
            Assert.Equal(alejado, camara.orthographicSize); // tope del zoom
            Input.PonEje("Mouse ScrollWheel", 1f);
            Escena.Sigue(120);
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
            Escena.ArrastraDesdeMenu("PanelDESIGN:CreaBloqueenBoton.CreaMiBloqueenBoton(1)",
                moduloscomunes.DevuelvePosicionCentraentuBloque(6), VariablesGlobales.plantayinicialbloques);
            Assert.False(string.IsNullOrEmpty(VariablesGlobales.bloques[0, 6, 0]));
            Assert.Equal(dinero - 3000, Escena.Dinero());

            string bloque = Motor.Objetos.First(g => g.transform.parent == null && g.name.StartsWith("IDB") && g.name.EndsWith("P00C06")).name;
            Escena.Sigue(10, bloque + "/BOTONdemoler:EliminaBloqueActivaConfirmacion.OnMouseUp()@2",
                bloque + "/BOTONconfirmardemoler:EliminaBloque.OnMouseUp()@6");
            Assert.True(string.IsNullOrEmpty(VariablesGlobales.bloques[0, 6, 0]));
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
            string pared = Enumerable.Range(0, VariablesGlobales.paredessuelosporplanta).Select(c => VariablesGlobales.paredes[0, c]).First(p => !string.IsNullOrEmpty(p));
            Assert.EndsWith("005", pared); // textura 5
            Assert.Contains(pared, System.IO.File.ReadAllText(Escena.Guardado(datos, "1PARE")));
            Escena.SinErrores();
        }
    }
}
