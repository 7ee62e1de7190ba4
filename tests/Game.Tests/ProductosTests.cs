using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ProductosTests
    {
        [Fact]
        public void LosProductosExclusivosSeDesbloqueanEnOrden()
        {
            GameObject levelControl = Escena.NuevaConLevelControl();
            Motor.Fotograma(); // Start de CreaProductosDisponibles: marcas y productos
            VariablesGlobales.NIVEL = 1;
            moduloscomunes modulos = levelControl.GetComponent<moduloscomunes>();
            for (int orden = 1; orden <= 3; orden++)
            {
                VariablesGlobales.PRODUCTOSDESBLOQUEADOS = orden - 1;
                VariablesGlobales.mododejuego = 0;
                modulos.ActivaDesbloqueoProductosExclusivos();
                Assert.Equal(17, VariablesGlobales.mododejuego);
                Assert.Equal(orden.ToString(), VariablesGlobales.productos[VariablesGlobales.ProductoActual, 18]);
                Assert.Equal(VariablesGlobales.productos[VariablesGlobales.ProductoActual, 0], VariablesGlobales.NombreProductoActual);
            }
        }

        [Fact]
        public void CadaMarcaTieneProductosDeSusCategorias()
        {
            Escena.NuevaConLevelControl();
            Motor.Fotograma();
            for (int marca = 0; marca < VariablesGlobales.marcasdisponiblestotales; marca++)
            {
                bool tiene = false;
                for (int i = 0; i < VariablesGlobales.productosdisponiblestotales && VariablesGlobales.productos[i, 0] != null; i++)
                    tiene |= VariablesGlobales.productos[i, 8] == marca.ToString() && VariablesGlobales.productos[i, 2] == VariablesGlobales.marcas[marca, 2];
                Assert.True(tiene, VariablesGlobales.marcas[marca, 0]);
            }
        }
    }
}
