/*
 * Plays against a local ServidorJuego listening on a free loopback port, passed to the game
 * through the GAME_SERVER_URL environment variable. The constructor picks the port, starts the
 * server and sets the variable; Dispose clears the variable and disposes the server, so each test
 * gets a fresh one. Tests upload records after a finished day and restore them into a new data
 * folder, and they also check that restoring with no record changes nothing.
 */
using System;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// J30, J31, J37 contra el servidor del juego en un puerto libre de 127.0.0.1.
    public class ServidorTests : IDisposable
    {
        const string LC = "LevelControl:moduloscomunes.";
        readonly ServidorJuego servidor;

        public ServidorTests()
        {
            // Port 0 lets the operating system choose a free port, and the listener is stopped
            // right away so the server can bind that port.
            TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
            libre.Start();
            int puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();
            servidor = new ServidorJuego(puerto);
            Environment.SetEnvironmentVariable("GAME_SERVER_URL", "http://127.0.0.1:" + puerto);
        }

        public void Dispose()
        {
            // The variable is cleared before disposing, so later tests do not see this server's
            // URL.
            Environment.SetEnvironmentVariable("GAME_SERVER_URL", null);
            servidor.Dispose();
        }

        /// Jugador Ana de Madrid (Spain) con una partida nueva en level1.
        static string Partida()
        {
            string datos = Escena.ConPerfil("Madrid", "Spain");
            Escena.Juega(Escenas.Primera, 260, LC + "CreaPartidaNueva(2)@230", LC + "ActivaModoJuegoenMarcha()@250");
            Assert.Equal("level1", Motor.EscenaActual);
            return datos;
        }

        static void AbreAjustes()
        {
            Escena.Sigue(2, LC + "ActivaModoAJUSTES()@1");
        }

        static void AcabaElDia()
        {
            VariablesGlobales.HORA = 14 * VariablesGlobales.SEGUNDOSPORCADAHORA - 1;
            Escena.Sigue(100);
        }

        [Fact]
        public void LosRecordsSubenAlServidor()
        {
            Partida();
            AcabaElDia();
            Escena.Sigue(2, LC + "ActualizaRecordsWeb()@1");
            // Records are keyed by player name, city and country, the same values the profile in
            // Partida uses.
            var registro = servidor.Registros[ServidorJuego.Clave("Ana", "Madrid", "Spain")];
            Assert.Equal("6f0287d0428cb105cb05dc4613adece0", registro["hash"]); // MD5 de "AnaMadridYOUR_SECRET_KEY"
            // The day is stored as text, and it is "2" because the day was ended before the
            // upload.
            Assert.Equal("2", registro["dia"]);
            // The uploaded GUAR value must be identical to the game's current save string.
            Assert.Equal(VariablesGlobales.GUAR, registro["GUAR"]);
            Escena.SinErrores();
        }

        [Fact]
        public void RecuperarDeLaWebDevuelveElCentroYVisitarloVuelveAlPropio()
        {
            Partida();
            AcabaElDia();
            Escena.Sigue(2, LC + "ActualizaRecordsWeb()@1");

            // A second call creates a new data folder for the same player, so local state is back
            // at day 1 while the server still holds day 2.
            Partida(); // otra carpeta de datos, el mismo jugador
            Assert.Equal(1, VariablesGlobales.DIA);
            AbreAjustes();
            Escena.Sigue(5, "PanelAJUSTES:PanelRecovery.RecuperarDatosWeb()@1");
            Assert.Equal("Ana", VariablesGlobales.VISITname);
            Assert.Equal(2, VariablesGlobales.DIA);

            // Visiting loads level1VISIT, and returning at step 50 must bring back level1 with the
            // player's own USERNAME.
            Escena.Sigue(5, LC + "VisitaUsuario(1)@1");
            Assert.Equal("level1VISIT", Motor.EscenaActual);
            Escena.Sigue(60, LC + "RegresaDeVisitaUsuario()@50");
            Assert.Equal("level1", Motor.EscenaActual);
            Assert.Equal("Ana", VariablesGlobales.USERNAME);
            Escena.SinErrores();
        }

        [Fact]
        public void SinRegistroNoCambiaNada()
        {
            Partida();
            AbreAjustes();
            Escena.Sigue(5, "PanelAJUSTES:PanelRecovery.RecuperarDatosWeb()@1");
            // With no uploaded record, the restore leaves DIA and VISITname untouched.
            Assert.Equal(1, VariablesGlobales.DIA);
            Assert.True(string.IsNullOrEmpty(VariablesGlobales.VISITname));
            Escena.SinErrores();
        }
    }
}
