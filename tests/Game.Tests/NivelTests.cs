/*
 * Starts a new game in level1 and checks the clock, the speed multiplier, level-ups from points,
 * the night lighting, autosaving and save-and-exit. EnNivel1 is the shared entry point for this
 * and the other test classes. It creates a profile, starts a normal game at step 230 of the first
 * scene and switches to play at step 250. It then returns the data folder so callers can open save
 * files through Escena.Guardado.
 */
using System.Linq;
using System;
using System.IO;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// J7–J10 en level1: reloj y fin del dia, velocidad, subida de nivel, guardado y copias de seguridad.
    public class NivelTests
    {
        const string LC = "LevelControl:moduloscomunes.";

        /// Partida nueva (normal, sin tutorial) jugando en level1; devuelve la carpeta de datos.
        internal static string EnNivel1()
        {
            string datos = Escena.ConPerfil();
            Escena.Juega(Escenas.Primera, 260, LC + "CreaPartidaNueva(2)@230", LC + "ActivaModoJuegoenMarcha()@250");
            Assert.Equal("level1", Motor.EscenaActual);
            // Mode 0 is normal play, and every caller relies on starting from it.
            Assert.Equal(0, VariablesGlobales.mododejuego);
            return datos;
        }

        [Fact]
        public void ElRelojCorreYElBotonDelDineroAbreSuPanel()
        {
            EnNivel1();
            float hora = VariablesGlobales.HORA;
            Escena.Sigue(100);
            Assert.True(VariablesGlobales.HORA > hora);
            Escena.Sigue(2, LC + "ActivaModoDINERO()@1");
            Assert.Equal(2, VariablesGlobales.mododejuego);
            Assert.True(GameObject.Find("PanelDINERO").activeSelf);
            Escena.SinErrores();
        }

        /// <summary>
        /// Two lamps are placed and marked as built, and the clock is then set to three hours in
        /// turn. After 5 steps at each hour, the background's red channel is sampled and the lamps
        /// are checked: off at index 5 and on from index 6 onward. Brightness must fall strictly
        /// from one hour to the next. After the day ends and the statistics panel is closed, the
        /// background must be full again, the bus stop's colour restored and the lamps off.
        /// </summary>
        [Fact]
        public void AlAnochecerSeOscureceElFondoYLasLamparasSeEncienden()
        {
            NivelTests.EnNivel1();
            Escena.Sigue(2, LC + "ActivaModoEdicion()@1");
            DisenoTests.Coloca("CreaIluminacionenBoton.CreaMiIluminacionenBoton(1)", -5f, VariablesGlobales.plantayinicial);
            DisenoTests.Coloca("CreaIluminacionenBoton.CreaMiIluminacionenBoton(1)", 5f, VariablesGlobales.plantayinicial);
            Escena.Sigue(2, LC + "ActivaModoJuegoenMarcha()@1");
            // Column 12 is cleared for every floor-1 slot; these tests treat it as the remaining
            // construction time.
            foreach (int c in Enumerable.Range(0, 200)) VariablesGlobales.iluminacion[1, c, 12] = 0; // terminadas de construir
            GameObject[] luces = UnityEngine.Object.FindObjectsOfType<activaspritenocturno>().Where(l => l.esunalampara).Select(l => l.spriteaactivar).ToArray();
            Assert.Equal(2, luces.Length);
            SpriteRenderer fondo = GameObject.Find("background").GetComponent<SpriteRenderer>();
            SpriteRenderer parada = GameObject.Find("AtrezzoAcera/bustop").GetComponent<SpriteRenderer>();
            Color colorparada = parada.color;
            float[] brillo = new float[3];
            int[] horas = { 5, 8, 13 }; // 15:00, 18:00 y el cierre a las 23:00
            for (int i = 0; i < 3; i++)
            {
                // The +1 puts the clock just past the hour, so the check does not fall exactly on
                // the boundary.
                VariablesGlobales.HORA = horas[i] * VariablesGlobales.SEGUNDOSPORCADAHORA + 1;
                Escena.Sigue(5);
                brillo[i] = fondo.color.r;
                // Hour 5 must leave every lamp off, while hours 8 and 13 must turn all of them on.
                Assert.Equal(horas[i] >= 6, luces.All(l => l.activeSelf));
            }
            // The message lists the three samples when the order fails.
            Assert.True(brillo[0] > brillo[1] && brillo[1] > brillo[2], string.Join(" ", brillo)); // oscurece con la tarde
            Assert.True(parada.color.r < colorparada.r); // la parada del bus tambien
            VariablesGlobales.HORA = 14 * VariablesGlobales.SEGUNDOSPORCADAHORA - 1;
            Escena.Sigue(100); // a la mañana siguiente, cerrado su informe, de dia y con las lamparas apagadas
            Escena.Sigue(5, LC + "ActivaModoCerrarEstadisticaCrearPersonajesyJugar()@1");
            Assert.True(fondo.color.r >= 1f);
            Assert.Equal(colorparada.r, parada.color.r);
            Assert.DoesNotContain(luces, l => l.activeSelf);
            Escena.SinErrores();
        }

        [Fact]
        public void LaVelocidadMultiplicaElPasoDelTiempo()
        {
            EnNivel1();
            float antes = VariablesGlobales.HORA;
            Escena.Sigue(100);
            float a1 = VariablesGlobales.HORA - antes;
            // The speed change gets its own 100 steps, so the sample taken afterwards measures
            // only the new rate.
            Escena.Sigue(100, LC + "VelocidadJuego(3)@1");
            antes = VariablesGlobales.HORA;
            Escena.Sigue(100);
            Assert.Equal(3, VariablesGlobales.VELOCIDADJUEGO);
            // The same 100 steps at speed 3 must advance the clock about three times as much, for
            // example about 30 units where speed 1 gave 10.
            Assert.InRange((VariablesGlobales.HORA - antes) / a1, 2.9f, 3.1f);
        }

        [Fact]
        public void LosPuntosSubenDeNivel()
        {
            EnNivel1();
            int nivel = VariablesGlobales.NIVEL;
            // Expected to cross exactly one level threshold, so NIVEL must rise by one and no
            // more.
            moduloscomunes.SumaPuntosdeAgrado(1000);
            Escena.Sigue(200); // el marcador de puntos se revisa cada 3 s
            Assert.Equal(nivel + 1, VariablesGlobales.NIVEL);
            Assert.True(GameObject.Find("PanelINFOSUBIDADENIVEL").activeSelf);
        }

        [Fact]
        public void ElAutoguardadoYSalirEscribenLaPartidaYSusCopias()
        {
            string datos = EnNivel1();
            string guar = Escena.Guardado(datos, "1GUAR");
            File.SetLastWriteTime(guar, DateTime.Now.AddMinutes(-10)); // guardada hace diez minutos
            Escena.Sigue((int)(181 / Motor.PasoFijo)); // el autoguardado es cada 180 s de juego
            // A write time within the last minute shows the autosave rewrote the file that had
            // been backdated.
            Assert.True(File.GetLastWriteTime(guar) > DateTime.Now.AddMinutes(-1));
            Assert.True(File.Exists(guar + "SEG"));

            Escena.Sigue(2, LC + "GuardarySalirdelJuego()@1");
            // Save-and-exit leaves the second copy next to the save and returns to the Main scene.
            Assert.True(File.Exists(guar + "SEG2"));
            Assert.Equal("Main", Motor.EscenaActual);
        }
    }
}
