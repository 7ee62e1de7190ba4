/*
 * Drives the game from start-up through the language and profile screens, the main menu, new and
 * continued games, days spent with the game closed and scene changes, then checks the current
 * scene, the saved files and the global state. The tests set up a player in a known place through
 * Escena.Nueva, Escena.ConPerfil, EnMain or NivelTests.EnNivel1, run it with Escena.Juega or
 * Escena.Sigue, and pass calls written as a target, a colon, a member call, "@" and a number. The
 * tests read and write state in VariablesGlobales directly between steps, and most end with
 * Escena.SinErrores.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// J1–J6: arranque, idioma, menu principal, partida nueva, continuar y cambios de escena.
    public class ArranqueTests
    {
        /// <summary>
        /// Prefix of the calls the tests send to LevelControl with moduloscomunes; each use appends
        /// a method, its arguments and "@" with a number.
        /// </summary>
        const string LC = "LevelControl:moduloscomunes.";

        [Theory]
        [InlineData("Ana", "Madrid", "Spain")]
        [InlineData("Bernat", "Girona", "Catalonia")]
        public void UnJugadorNuevoEligeIdiomaEscribeSuPerfilYLlegaAMain(string nombre, string ciudad, string pais)
        {
            string datos = Escena.Nueva();
            Escena.Juega(Escenas.Primera, 265, Escena.ClicsDelPerfil(nombre, ciudad, pais)); // Idioma, CrearProfile y su OK
            Assert.Equal("Main", Motor.EscenaActual);
            string[] config = File.ReadAllLines(Escena.Guardado(datos, "CONFIG"));
            // CONFIG is read by line: index 0 must hold 1, and indexes 3 to 5 the name, city and
            // country typed into the profile.
            Assert.Equal(new[] { "1", nombre, ciudad, pais }, new[] { config[0], config[3], config[4], config[5] });
            Assert.Equal("Nueva partida", GameObject.Find("PanelMenu/ButtonNuevaPartida/Text").GetComponent<Text>().text);

            // el siguiente arranque va directo al menu, y en el nivel el cartel de la entrada lleva su nombre
            Escena.Nueva(datos);
            Escena.Juega(Escenas.Primera, 230, LC + "CreaPartidaNueva(2)@220");
            Assert.Equal("level1", Motor.EscenaActual);
            Assert.Equal(nombre, GameObject.Find("cartelentrada").GetComponentInChildren<TextMesh>().text);
            Escena.SinErrores();
        }

        [Fact]
        public void SinNombreSeQuedaEnLaPantallaDelPerfil()
        {
            Escena.Nueva();
            // An empty name must leave the player on CrearProfile with USERNAME still empty.
            Escena.Juega(Escenas.Primera, 270, Escena.ClicsDelPerfil(""));
            Assert.Equal("CrearProfile", Motor.EscenaActual);
            Assert.Equal(string.Empty, VariablesGlobales.USERNAME);
            Escena.SinErrores();
        }

        /// Un jugador con perfil en el menu principal.
        static string EnMain()
        {
            string datos = Escena.ConPerfil();
            Escena.Juega(Escenas.Primera, 260);
            Assert.Equal("Main", Motor.EscenaActual);
            return datos;
        }

        [Fact]
        public void PartidaNuevaFacilGuardaYMontaElCentro()
        {
            string datos = EnMain();
            Assert.False(GameObject.Find("PanelNuevaPartida/ButtonMedio").activeSelf); // dificultades aun bloqueadas
            Assert.False(GameObject.Find("PanelNuevaPartida/ButtonDificil").activeSelf);
            Escena.Sigue(30, LC + "CreaPartidaNueva(1)@1");
            Assert.Equal("level1", Motor.EscenaActual);
            string[] guar = File.ReadAllLines(Escena.Guardado(datos, "1GUAR"));
            Assert.Equal("1", guar[63]); // dificultad
            Assert.Equal(29, VariablesGlobales.estanterias[1, 113, 4]); // estanteria del almacen
            Assert.Equal(2, Object.FindObjectsOfType<IApersonaje>().Count(p => p.esunempleado));
            Assert.True(VariablesGlobales.DINEROA + VariablesGlobales.DINEROB > 0);
            Escena.SinErrores();
        }

        [Fact]
        public void ElMenuListaLasPartidasYContinuarCargaLaElegida()
        {
            string datos = EnMain();
            // The game is switched to running mode before the next call saves and leaves, so the
            // saved row reflects a game that was played.
            Escena.Sigue(30, LC + "CreaPartidaNueva(2)@1", LC + "ActivaModoJuegoenMarcha()@20");
            Escena.Sigue(30, LC + "GuardarySalirdelJuego()@1");
            Assert.Equal("Main", Motor.EscenaActual);
            Text fila = GameObject.Find("1/ButtonPARTIDA/texto1").GetComponent<Text>();
            Assert.Contains("(Normal)", fila.text);
            Assert.Equal(1, VariablesGlobales.PARTIDASGUARDADAS); // una fila por partida guardada

            // The button on the object named 1 is the row read above; clicking it must reopen that
            // game with its id, difficulty and shelf data.
            Escena.Sigue(30, "1:Button.onClick()@1");
            Assert.Equal("level1", Motor.EscenaActual);
            Assert.Equal(1, VariablesGlobales.IDPARTIDA);
            Assert.Equal(2, VariablesGlobales.NiveldeDificultad);
            Assert.Equal(29, VariablesGlobales.estanterias[1, 113, 4]);

            // una partida nueva tras jugar otra empieza sin el dinero acumulado de aquella
            VariablesGlobales.DINEROACUMULADO = 3000;
            Escena.Sigue(30, LC + "GuardarySalirdelJuego()@1");
            Escena.Sigue(30, LC + "CreaPartidaNueva(1)@1");
            Assert.Equal(2, VariablesGlobales.IDPARTIDA);
            Assert.Equal(0, VariablesGlobales.DINEROACUMULADO);
            Escena.SinErrores();
        }

        /// Pone una caja registradora en x y espera a que quede construida.
        static void ConstruyeCaja(float x)
        {
            int cajas = VariablesGlobales.cajasregistradorasenescenario;
            Escena.Sigue(2, LC + "ActivaModoEdicion()@1");
            DisenoTests.Arrastra(600, x);
            Escena.Sigue(3, LC + "ActivaModoJuegoenMarcha()@1", LC + "VelocidadJuego(3)@2"); // tarda 400 s de juego
            // Waits up to 80 rounds of 100 steps for the register count to rise; the assertion
            // after the loop fails if it never does.
            for (int i = 0; i < 80 && VariablesGlobales.cajasregistradorasenescenario == cajas; i++) Escena.Sigue(100);
            Assert.Equal(cajas + 1, VariablesGlobales.cajasregistradorasenescenario);
        }

        /// Acaba el dia y devuelve lo que se pago en salarios.
        static float SalariosDelDia()
        {
            // Puts the clock one unit before hour 14 so the next 100 steps close the day; column
            // 12 of row DIA - 2 is taken as the salaries of that day.
            VariablesGlobales.HORA = 14 * VariablesGlobales.SEGUNDOSPORCADAHORA - 1;
            Escena.Sigue(100);
            return VariablesGlobales.estadisticas[VariablesGlobales.DIA - 2, 12];
        }

        [Fact]
        public void ReabrirLaPartidaDesdeSuFilaCuentaCadaCajaUnaVez()
        {
            NivelTests.EnNivel1();
            ConstruyeCaja(8f);
            float salarios = SalariosDelDia();
            // Reopening twice from the row must still count a single register, so the same
            // register is not added again on each load.
            for (int vez = 0; vez < 2; vez++)
            {
                Escena.Sigue(60, LC + "GuardarySalirdelJuego()@1", "1:Button.onClick()@30");
                Assert.Equal(1, VariablesGlobales.cajasregistradorasenescenario);
            }
            Assert.Equal(salarios, SalariosDelDia()); // 15 por la unica caja, como antes de salir

            ConstruyeCaja(12f);
            Escena.Sigue(60, LC + "GuardarySalirdelJuego()@1", "1:Button.onClick()@30");
            Assert.Equal(2, VariablesGlobales.cajasregistradorasenescenario);
            // The second register adds another 15 to the salaries.
            Assert.Equal(salarios + 15, SalariosDelDia());
            Escena.SinErrores();
        }

        /// Arranca otra vez el juego sobre la partida, como si se jugo por ultima vez hace esos dias, y la continua.
        static void VuelveTrasDias(string datos, int dias)
        {
            string config = Escena.Guardado(datos, "CONFIG");
            string[] lineas = File.ReadAllLines(config);
            System.DateTime ultimo = System.DateTime.Now.AddDays(-dias);
            lineas[6] = ultimo.Month.ToString();
            lineas[7] = ultimo.Day.ToString();
            File.WriteAllLines(config, lineas);
            Escena.Nueva(datos);
            Escena.Juega(Escenas.Primera, 230, "1:Button.onClick()@210");
            Assert.Equal("level1", Motor.EscenaActual);
        }

        [Fact]
        public void LoQueSeConsumeConElJuegoCerradoSeCuentaUnaVezPorDia()
        {
            string datos = NivelTests.EnNivel1();
            Escena.Sigue(2, LC + "ActivaModoEdicion()@1");
            DisenoTests.Arrastra(6, -5f);
            // Finds the cell among 80 to 89 whose column 3 holds 6, taken as the shelf just
            // dragged; First throws if the drag placed none.
            int casilla = Enumerable.Range(80, 10).First(c => VariablesGlobales.estanterias[1, c, 3] == 6);
            int id = VariablesGlobales.estanterias[1, casilla, 0];
            VariablesGlobales.contenidoestanterias[id] = "00070007000700070007"; // 5 unidades, como las guarda la partida
            Escena.Sigue(30, LC + "ActivaModoJuegoenMarcha()@1", LC + "GuardarySalirdelJuego()@2");

            VuelveTrasDias(datos, 2);
            // Two days away take two "0007" blocks off the five, leaving three units, and column 8
            // shows 3.
            Assert.Equal(3, VariablesGlobales.estanterias[1, casilla, 8]);
            Assert.Equal("000700070007", VariablesGlobales.contenidoestanterias[id]);
            Escena.Sigue(60, LC + "GuardarySalirdelJuego()@1", "1:Button.onClick()@30"); // otra vez en la misma sesion
            Assert.Equal(3, VariablesGlobales.estanterias[1, casilla, 8]);
            Escena.Sigue(30, LC + "GuardarySalirdelJuego()@1");
            VuelveTrasDias(datos, 1);
            // One more day away takes one more block: three units become two.
            Assert.Equal(2, VariablesGlobales.estanterias[1, casilla, 8]);
            Assert.Equal("00070007", VariablesGlobales.contenidoestanterias[id]);
            Escena.SinErrores();
        }

        [Fact]
        public void CargaEscenaYSalirLlevanDondeDicen()
        {
            EnMain();
            Escena.Sigue(5, LC + "CargaEscena(VideoDobleLoading)@1");
            Assert.Equal("VideoDobleLoading", Motor.EscenaActual);
            Escena.Sigue(80); // CargaLevel1 espera un segundo y carga level1
            Assert.Equal("level1", Motor.EscenaActual);
            Escena.Sigue(2, LC + "SalirdelJuego()@1");
            // The last call must end the game, which the test reads from Motor.Salido.
            Assert.True(Motor.Salido);
        }
    }
}
