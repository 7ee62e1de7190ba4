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
        const string LC = "LevelControl:moduloscomunes.";

        [Fact]
        public void PrimeraVezCreaCONFIGyVaAIdiomaLuegoAMain()
        {
            string datos = Escena.Nueva();
            Escena.Juega(Escenas.Primera, 260);
            Assert.Equal("Idioma", Motor.EscenaActual);
            Assert.True(File.Exists(Escena.Guardado(datos, "CONFIG")));
            Assert.Equal("Loading", VariablesGlobales.TEXT530);

            // el perfil del jugador queda en CONFIG; el siguiente arranque va al menu
            VariablesGlobales.USERNAME = "Ana";
            GameObject.Find("LevelControl").GetComponent<moduloscomunes>().GuardaPlayerConfigenFicheroCONFIG();
            Escena.Nueva(datos);
            Escena.Juega(Escenas.Primera, 260);
            Assert.Equal("Main", Motor.EscenaActual);
            Escena.SinErrores();
        }

        [Fact]
        public void ElIdiomaElegidoQuedaEnCONFIGyEnLosMenus()
        {
            string datos = Escena.Nueva();
            Escena.Juega(Escenas.Primera, 260, "LevelControl:CargaTextosIdiomas.CargarTextosporIdioma(1)@250",
                LC + "GuardaPlayerConfigenFicheroCONFIG()@251", LC + "CargaMainoProfile()@252");
            Assert.Equal("CrearProfile", Motor.EscenaActual);
            Assert.Equal("1", File.ReadAllLines(Escena.Guardado(datos, "CONFIG"))[0]);

            VariablesGlobales.USERNAME = "Ana";
            GameObject.Find("LevelControl").GetComponent<moduloscomunes>().GuardaPlayerConfigenFicheroCONFIG();
            Escena.Nueva(datos);
            Escena.Juega(Escenas.Primera, 260);
            Assert.Equal("Main", Motor.EscenaActual);
            Assert.Equal("Nueva partida", GameObject.Find("PanelMenu/ButtonNuevaPartida/Text").GetComponent<Text>().text);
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
            Escena.Sigue(30, LC + "CreaPartidaNueva(2)@1", LC + "ActivaModoJuegoenMarcha()@20");
            Escena.Sigue(30, LC + "GuardarySalirdelJuego()@1");
            Assert.Equal("Main", Motor.EscenaActual);
            Text fila = GameObject.Find("1/ButtonPARTIDA/texto1").GetComponent<Text>();
            Assert.Contains("(Normal)", fila.text);
            Assert.Equal(1, VariablesGlobales.PARTIDASGUARDADAS); // una fila por partida guardada

            Escena.Sigue(30, "1:Button.onClick()@1");
            Assert.Equal("level1", Motor.EscenaActual);
            Assert.Equal(1, VariablesGlobales.IDPARTIDA);
            Assert.Equal(2, VariablesGlobales.NiveldeDificultad);
            Assert.Equal(29, VariablesGlobales.estanterias[1, 113, 4]);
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
            Assert.True(Motor.Salido);
        }
    }
}
