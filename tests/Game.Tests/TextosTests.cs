/*
 * Checks the language loader. For each language, every TEXTn field that any source under src reads
 * must be non-empty, and passing -1 must fall back to the language saved in the config file.
 * TextosLeidos finds those fields with a regular expression over all source files, and Texto reads
 * each static field by reflection.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class TextosTests
    {
        /// <summary>
        /// Returns the distinct TEXTn names written as VariablesGlobales.TEXTn anywhere in src; the
        /// \b rejects names that are followed by more word characters.
        /// </summary>
        static string[] TextosLeidos()
        {
            return Directory.GetFiles(Path.Combine(Escena.RaizRepositorio(), "src"), "*.cs", SearchOption.AllDirectories)
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), @"VariablesGlobales\.(TEXT\d+)\b").Select(m => m.Groups[1].Value))
                .Distinct().ToArray();
        }

        /// <summary>
        /// GetField finds only public fields; if it returns null, GetValue throws.
        /// </summary>
        static string Texto(string campo) { return (string)typeof(VariablesGlobales).GetField(campo).GetValue(null); }

        [Theory]
        [InlineData(0, "Monday")]
        [InlineData(1, "Lunes")]
        [InlineData(2, "Dilluns")]
        public void ElegirIdiomaRellenaTodosLosTextosLeidos(int idioma, string lunes)
        {
            GameObject levelControl = Escena.NuevaConLevelControl();
            // The flag is reset first, so the assert can show that the loader set it to true
            // again.
            VariablesGlobales.actualizaidiomamenus = false;
            levelControl.GetComponent<CargaTextosIdiomas>().CargarTextosporIdioma(idioma);
            Assert.Equal(idioma, VariablesGlobales.IDIOMA);
            Assert.Equal(lunes, VariablesGlobales.TEXT5);
            Assert.True(VariablesGlobales.actualizaidiomamenus && VariablesGlobales.actualizaidiomalogros && VariablesGlobales.IDIOMACAMBIADO);
            Assert.All(TextosLeidos(), campo => Assert.False(string.IsNullOrEmpty(Texto(campo)), campo));
        }

        [Fact]
        public void MenosUnoUsaElIdiomaGuardadoEnCONFIG()
        {
            GameObject levelControl = Escena.NuevaConLevelControl();
            levelControl.GetComponent<CargaTextosIdiomas>().CargarTextosporIdioma(2);
            levelControl.GetComponent<moduloscomunes>().GuardaPlayerConfigenFicheroCONFIG();
            // IDIOMA is zeroed, so only the saved config can bring back language 2 when -1 is
            // passed.
            VariablesGlobales.IDIOMA = 0;
            levelControl.GetComponent<moduloscomunes>().CargarPlayerConfigGenerales();
            levelControl.GetComponent<CargaTextosIdiomas>().CargarTextosporIdioma(-1);
            Assert.Equal(2, VariablesGlobales.IDIOMA);
            Assert.Equal("Dilluns", VariablesGlobales.TEXT5);
        }
    }
}
