using System.Linq;
using TMPro;
using TMPro.Examples;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    public class Benchmark03Tests
    {
        [Fact]
        public void CreaNumberOfNPCEtiquetas()
        {
            Motor.Reiniciar();
            Benchmark03 b = new GameObject("Benchmark").AddComponent<Benchmark03>();
            b.NumberOfNPC = 5;
            Motor.Fotograma();
            TextMeshPro[] etiquetas = Object.FindObjectsOfType<TextMeshPro>();
            Assert.Equal(5, etiquetas.Length);
            Assert.All(etiquetas, e => Assert.Equal("@", e.text));
        }
    }
}
