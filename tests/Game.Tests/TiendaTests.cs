using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// J15: llenar una estanteria de genero (por ahora, abrir su panel de compra).
    public class TiendaTests
    {
        const string LC = "LevelControl:moduloscomunes.";
        static float Dinero() { return VariablesGlobales.DINEROA + VariablesGlobales.DINEROB; }

        [Fact]
        public void PulsarUnaEstanteriaAbreLaCompraDeSuGenero()
        {
            NivelTests.EnNivel1();
            Escena.Sigue(2, LC + "ActivaModoEdicion()@1");
            DisenoTests.Arrastra(6, -5f);
            Escena.Sigue(3, LC + "ActivaModoJuegoenMarcha()@1");
            GameObject estanteria = Motor.Objetos.First(g => g.transform.parent == null && g.GetComponents<PosicionaItemyConfirma>().Length > 0
                && g.name.StartsWith("ID") && g.name.Contains("P01C08"));
            int casilla = int.Parse(estanteria.name.Substring(10, 3));
            Assert.True(VariablesGlobales.estanterias[1, casilla, 12] > 0); // recien colocada: en construccion
            VariablesGlobales.estanterias[1, casilla, 12] = 0; // pasa el tiempo de construccion
            Escena.Sigue(2);
            Input.PulsaRaton(0);
            Escena.Sigue(1, estanteria.name + ":PosicionaItemyConfirma.OnMouseDown()@1");
            Input.SueltaRaton(0);
            Escena.Sigue(5);
            Assert.Equal(3, VariablesGlobales.mododejuego); // panel de compra de genero
            Assert.Equal(1, VariablesGlobales.CategoriaActual);
            Escena.SinErrores();
        }
    }
}
