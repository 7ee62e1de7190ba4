/*
 * Exercises a running level1 game's shop, staff, transport, courier, cleaning, fire, heat and
 * electricity systems, in two classes. Each test starts with NivelTests.EnNivel1 and places items
 * through DisenoTests or menu drags. It then clears the construction counter in column 12 of the
 * placement matrices so the items work at once. The game runs in blocks of steps until the
 * expected state appears, with a cap on the number of blocks. Results are read from
 * VariablesGlobales matrices and scene objects, and each test ends with Escena.SinErrores.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// J15–J21: tienda, personal, transporte, mensajeria, basura y electricidad.
    public class TiendaTests
    {
        const string LC = "LevelControl:moduloscomunes.";

        /// <summary>
        /// A shelf is placed and its build time cleared, and clicking it opens the buy panel on
        /// textile goods. The brand arrows step to brand 2 and back, offering a different product
        /// each time. Buying five units charges five times the unit cost, and the order must be
        /// delivered into the shelf within 40 blocks. Dropping the shelf in the bin then sells it
        /// for more than half its price.
        /// </summary>
        [Fact]
        public void ComprarGeneroParaUnaEstanteriaLoCobraYLoPide()
        {
            NivelTests.EnNivel1();
            Escena.Sigue(2, LC + "ActivaModoEdicion()@1");
            // Item 6 is dropped at x -5; the shelf object is later found by the P01C08 fragment of
            // its name.
            DisenoTests.Arrastra(6, -5f);
            Escena.Sigue(3, LC + "ActivaModoJuegoenMarcha()@1");
            // Only root objects are considered, so children carrying the same component are
            // skipped; the ID prefix and the fragment select this shelf.
            GameObject estanteria = Motor.Objetos.First(g => g.transform.parent == null && g.GetComponents<PosicionaItemyConfirma>().Length > 0
                && g.name.StartsWith("ID") && g.name.Contains("P01C08"));
            // Characters 10 to 12 of the name hold the slot index in estanterias; a name with
            // "083" in those positions, for example, gives slot 83.
            int casilla = int.Parse(estanteria.name.Substring(10, 3));
            Assert.True(VariablesGlobales.estanterias[1, casilla, 12] > 0); // recien colocada: en construccion
            VariablesGlobales.estanterias[1, casilla, 12] = 0; // pasa el tiempo de construccion
            Escena.Sigue(2);
            Escena.Pulsa(estanteria.name + ":PosicionaItemyConfirma.OnMouseDown()");
            Escena.Sigue(5);
            Assert.Equal(3, VariablesGlobales.mododejuego); // panel de compra de genero
            Assert.Equal(1, VariablesGlobales.CategoriaActual);
            Assert.Equal("1", VariablesGlobales.productos[VariablesGlobales.ProductoActual, 2]); // ofrece genero textil
            Assert.True(VariablesGlobales.CosteGeneroaComprar > 0);

            // las flechas de marca ofrecen otro producto: la marca 2, y vuelta a la 1
            int primero = VariablesGlobales.ProductoActual;
            // Two increments reach brand 2 and one decrement gives brand 1. All three product
            // indices must differ, so the starting product is neither the brand 2 nor the brand 1
            // offer.
            Escena.Sigue(3, LC + "AumentaMarcaEstanteria()@1", LC + "AumentaMarcaEstanteria()@2");
            Assert.Equal(2, VariablesGlobales.MarcaActual);
            int segundo = VariablesGlobales.ProductoActual;
            Escena.Sigue(2, LC + "DisminuyeMarcaEstanteria()@1");
            Assert.Equal(1, VariablesGlobales.MarcaActual);
            Assert.Equal(3, new[] { primero, segundo, VariablesGlobales.ProductoActual }.Distinct().Count());
            Assert.Equal("1", VariablesGlobales.productos[VariablesGlobales.ProductoActual, 2]); // sigue siendo textil

            float dinero = Escena.Dinero();
            int pendiente = VariablesGlobales.cantidadactualgeneroestanteriapendiente;
            Escena.Sigue(3, LC + "CompraGenero5()@1");
            // Exact float equality holds because the charge is computed from the same
            // CosteGeneroaComprar value.
            Assert.Equal(dinero - 5 * VariablesGlobales.CosteGeneroaComprar, Escena.Dinero());
            // Bought units go to the pending count and not to the shelf until they are delivered.
            Assert.Equal(pendiente + 5, VariablesGlobales.cantidadactualgeneroestanteriapendiente); // pedido en camino

            // la furgoneta trae la caja al almacen y el reponedor la lleva a la estanteria
            int id = VariablesGlobales.estanterias[1, casilla, 0];
            Escena.Sigue(3, LC + "ActivaModoJuegoenMarcha()@1");
            // Up to 40 blocks of 100 steps, stopping as soon as column 8, the units on the shelf,
            // is positive.
            for (int i = 0; i < 40 && VariablesGlobales.estanterias[1, casilla, 8] == 0; i++) Escena.Sigue(100);
            Assert.True(VariablesGlobales.estanterias[1, casilla, 8] > 0);
            // Column 10 holds the brand of the goods on the shelf.
            Assert.Equal(1, VariablesGlobales.estanterias[1, casilla, 10]); // con genero de la marca elegida
            Assert.False(string.IsNullOrEmpty(VariablesGlobales.contenidoestanterias[id]));
            // No order row may still point at this shelf id.
            Assert.DoesNotContain(Enumerable.Range(0, VariablesGlobales.pedidosmaximos), p => VariablesGlobales.pedidos[p, 0] == id); // pedido servido

            // vendida en la papelera con su genero: la mitad de la estanteria y de lo que lleva
            Escena.Sigue(2, LC + "ActivaModoEdicion()@1");
            DisenoTests.SueltaEnLaPapelera(estanteria);
            Assert.True(GameObject.Find("PanelVENDERGENERO").activeSelf);
            // Column 9 is the shelf's price; the sale must exceed half of it because the goods on
            // the shelf add to it.
            Assert.True(VariablesGlobales.precioventaestanteria > VariablesGlobales.estanterias[1, casilla, 9] / 2);
            dinero = Escena.Dinero();
            Escena.Sigue(3, LC + "VendeGenero()@1");
            Assert.Equal(dinero + VariablesGlobales.precioventaestanteria, Escena.Dinero());
            // Column 0 back at 0 means the slot is free after the sale.
            Assert.Equal(0, VariablesGlobales.estanterias[1, casilla, 0]);
            Escena.SinErrores();
        }

        /// <summary>
        /// A checkout and a shelf holding five units of the first textile product are set up
        /// directly in the matrices as already built. The game then runs until money rises, and the
        /// shelf must have lost stock and the day's positive points must be above zero.
        /// </summary>
        [Fact]
        public void LosClientesCompranPaganYSeVan()
        {
            NivelTests.EnNivel1();
            Escena.Sigue(2, LC + "ActivaModoEdicion()@1");
            DisenoTests.Arrastra(6, -5f);
            DisenoTests.Arrastra(600, 8f); // una caja registradora
            Escena.Sigue(3, LC + "ActivaModoJuegoenMarcha()@1");
            // Slots 80 to 89 are searched for item type 6 in column 3, the range where the shelf
            // dropped at x -5 is found.
            int casilla = Enumerable.Range(80, 10).First(c => VariablesGlobales.estanterias[1, c, 3] == 6);
            // Column 4 equal to 23 identifies the checkout among all 200 slots.
            int caja = Enumerable.Range(0, 200).First(c => VariablesGlobales.estanterias[1, c, 4] == 23);
            int id = VariablesGlobales.estanterias[1, casilla, 0];
            // terminadas de construir, y la estanteria llena con 5 unidades del primer producto textil
            VariablesGlobales.estanterias[1, caja, 12] = 0;
            VariablesGlobales.estanterias[1, casilla, 12] = 0;
            VariablesGlobales.estanterias[1, casilla, 8] = 5;
            int producto = Enumerable.Range(0, VariablesGlobales.productosdisponiblestotales).First(p => VariablesGlobales.productos[p, 2] == "1");
            // The content is five 4-digit product codes joined together; product 12, for example,
            // gives "00120012001200120012".
            VariablesGlobales.contenidoestanterias[id] = string.Concat(Enumerable.Repeat(producto.ToString("0000"), 5));

            float dinero = Escena.Dinero();
            // At most 40 blocks of 100 steps, stopping at the first rise in money.
            for (int i = 0; i < 40 && Escena.Dinero() <= dinero; i++) Escena.Sigue(100);
            Assert.True(VariablesGlobales.estanterias[1, casilla, 8] < 5); // cogieron genero de la estanteria
            Assert.True(Escena.Dinero() > dinero); // y lo pagaron en caja
            Assert.True(VariablesGlobales.PuntosPositivosDiarios > 0);
            Escena.SinErrores();
        }
    }
}

namespace Game.Tests
{
    /// J17, J20, J21: basura, mensajeria y electricidad.
    public class VidaTests
    {
        const string LC = "LevelControl:moduloscomunes.";

        /// La fila del empleado en la matriz de empleados, por el numero de su nombre ("EM0005...").
        static int FilaDe(IApersonaje empleado)
        {
            // Rows 1 to 10 are searched, comparing the first six characters of the object name
            // with "EM" plus the row's column-0 number in four digits. A row with number 5, for
            // example, matches "EM0005". First throws if no row matches.
            return Enumerable.Range(1, 10).First(i => "EM" + VariablesGlobales.empleados[i, 0].ToString("0000") == empleado.name.Substring(0, 6));
        }

        /// <summary>
        /// Clicking a paper ball must add 2 to the day's positive points and destroy the ball.
        /// </summary>
        [Fact]
        public void RecogerUnaBolaDePapelDaPuntos()
        {
            NivelTests.EnNivel1();
            moduloscomunes.CreaBoladePapel(0, -5f, VariablesGlobales.plantayinicial + 1f, 1);
            GameObject bola = Motor.Objetos.First(g => g.GetComponents<boladepapel>().Length > 0);
            int puntos = VariablesGlobales.PuntosPositivosDiarios;
            Escena.Sigue(2, bola.name + ":boladepapel.OnMouseDown()@1");
            Assert.Equal(puntos + 2, VariablesGlobales.PuntosPositivosDiarios);
            // Unity's bool conversion is false for a destroyed object, so this asserts the ball is
            // gone.
            Assert.False(bola); // recogida
            Escena.SinErrores();
        }

        /// <summary>
        /// The first employee's panel is opened and its function raised until it is 2. A paper ball
        /// is then dropped 8 units to its right on the starting floor. Within 30 blocks of 30 steps
        /// the ball must be gone and no row of bolasdepapel may still hold a name.
        /// </summary>
        [Fact]
        public void UnLimpiadorRecogeLaSuciedadDeSuPlanta()
        {
            NivelTests.EnNivel1();
            IApersonaje empleado = Object.FindObjectsOfType<IApersonaje>().First(p => p.esunempleado);
            Escena.Pulsa(empleado.name + ":IApersonaje.OnMouseDown()", 2);
            Escena.Sigue(30);
            // At most six presses, stopping once funcion is 2; if it never gets there, the next
            // assert fails.
            for (int i = 0; i < 6 && empleado.funcion != 2; i++) Escena.Sigue(2, LC + "AumentaFuncionEmpleado()@1");
            Assert.Equal(2, empleado.funcion); // limpieza
            Escena.Sigue(2, LC + "ActivaModoJuegoenMarcha()@1");

            moduloscomunes.CreaBoladePapel(0, empleado.transform.position.x + 8f, VariablesGlobales.plantayinicial + 1f, 1);
            GameObject bola = Motor.Objetos.First(g => g.GetComponents<boladepapel>().Length > 0);
            // The loop ends early once bola becomes false after its destruction.
            for (int i = 0; i < 30 && bola; i++) Escena.Sigue(30);
            Assert.False(bola);
            Assert.DoesNotContain(Enumerable.Range(0, VariablesGlobales.bolasdepapel.GetLength(0)), b => !string.IsNullOrEmpty(VariablesGlobales.bolasdepapel[b, 0]));
            Escena.SinErrores();
        }

        /// Una segunda planta con bloque sobre el tramo central, los accesos dados (arrastrados a dx del centro del
        /// tramo y a su altura) y una estanteria arriba hecha y llena; devuelve su casilla.
        static int PlantaDosConEstanteriaLlena(params (string boton, float dx, System.Func<float> y)[] accesos)
        {
            // NIVEL 5 allows buying a floor. A block is then dragged over block 4's centre one
            // floor up, each access item at its offset and height, and a type-6 shelf at x-5 on
            // floor 2.
            NivelTests.EnNivel1();
            VariablesGlobales.NIVEL = 5;
            Escena.Sigue(3, LC + "CompraPlanta()@1", LC + "ActivaModoEdicion()@2");
            // x is the centre of block 4 and arriba the height of one floor; floor-2 heights are
            // the floor-1 heights plus arriba.
            float x = moduloscomunes.DevuelvePosicionCentraentuBloque(4), arriba = VariablesGlobales.alturaporplanta;
            Escena.ArrastraDesdeMenu("PanelDESIGN:CreaBloqueenBoton.CreaMiBloqueenBoton(1)", x, VariablesGlobales.plantayinicialbloques + arriba);
            // Each y is a Func because the caller builds the tuples before this method starts the
            // game that sets plantayinicial and alturaporplanta. Reading them at that point would
            // give the previous game's values.
            foreach (var (boton, dx, y) in accesos) Escena.ArrastraDesdeMenu("PanelDESIGN:" + boton, x + dx, y());
            Escena.ArrastraDesdeMenu("PanelDESIGN:CreaItemenBoton.CreaMiItemenBoton(6)", x - 5f, VariablesGlobales.plantayinicial + arriba + 1f);
            Escena.Sigue(3, LC + "ActivaModoJuegoenMarcha()@1");
            // Clears the build counter of every occupied slot on both floors, including the
            // accesses and the new shelf.
            foreach (int planta in new[] { 1, 2 })
                foreach (int c in Enumerable.Range(0, 200).Where(c => VariablesGlobales.estanterias[planta, c, 0] != 0))
                    VariablesGlobales.estanterias[planta, c, 12] = 0; // terminados de construir
            int casilla = Enumerable.Range(0, 200).First(c => VariablesGlobales.estanterias[2, c, 3] == 6);
            VariablesGlobales.estanterias[2, casilla, 8] = 5;
            // Five "0000" codes, which means five units of product 0.
            VariablesGlobales.contenidoestanterias[VariablesGlobales.estanterias[2, casilla, 0]] = string.Concat(Enumerable.Repeat("0000", 5));
            return casilla;
        }

        /// <summary>
        /// An escalator is placed at the block centre and its remaining build time in escaleras is
        /// set to 3 seconds, so the test also sees it reach "0". The loop runs until a unit leaves
        /// the floor-2 shelf, and records on the way whether any customer was in state 50.
        /// </summary>
        [Fact]
        public void LosClientesSubenPorLaEscaleraMecanicaAComprarArriba()
        {
            int casilla = PlantaDosConEstanteriaLlena(("CreaEscaleraenBoton.CreaMiEscaleraeenBoton(1)", 0f, () => VariablesGlobales.plantayinicialbloques));
            VariablesGlobales.escaleras[0, 4, 8] = "3"; // a la escalera le quedan 3 segundos de obra
            bool subio = false;
            for (int i = 0; i < 40 && VariablesGlobales.estanterias[2, casilla, 8] == 5; i++)
            {
                Escena.Sigue(200);
                subio |= Object.FindObjectsOfType<IApersonaje>().Any(p => !p.esunempleado && p.estado == 50);
            }
            Assert.Equal("0", VariablesGlobales.escaleras[0, 4, 8]);
            Assert.True(subio); // alguno iba en la escalera
            Assert.True(VariablesGlobales.estanterias[2, casilla, 8] < 5); // y compro en la planta 2
            Escena.SinErrores();
        }

        [Fact]
        public void LosClientesLlamanAlAscensorYSubenEnElAComprarArriba()
        {
            // Two lift items (551) are placed at x+5, one on each floor; the lift must reach floor
            // index 1 while customers go up to buy.
            int casilla = PlantaDosConEstanteriaLlena(("CreaItemenBoton.CreaMiItemenBoton(551)", 5f, () => VariablesGlobales.plantayinicial + 1f),
                ("CreaItemenBoton.CreaMiItemenBoton(551)", 5f, () => VariablesGlobales.plantayinicial + 1f + VariablesGlobales.alturaporplanta));
            // Single throws unless exactly one ascensor exists, so the two placed items must form
            // a single lift.
            ascensor elascensor = Object.FindObjectsOfType<ascensor>().Single();
            bool subio = false;
            for (int i = 0; i < 40 && VariablesGlobales.estanterias[2, casilla, 8] == 5; i++)
            {
                Escena.Sigue(200);
                subio |= elascensor.estoyenplanta == 1;
            }
            Assert.True(subio); // llamado, el ascensor subio a la planta 2
            Assert.True(VariablesGlobales.estanterias[2, casilla, 8] < 5);
            Escena.SinErrores();
        }

        /// <summary>
        /// A guard (item 904) is hired with a day mark that lets him work today, and a shelf and a
        /// checkout are placed. The shelf is refilled to 50 units whenever it empties. Each 20-step
        /// block keeps the highest RobosDiarios and stops when any character reaches state 56. The
        /// test passes only if RobosDiarios then falls below that peak.
        /// </summary>
        [Fact]
        public void ElVigilantePillaAlLadronYRecuperaLoRobado()
        {
            NivelTests.EnNivel1();
            Escena.Sigue(2, LC + "ActivaModoCONTRATAR()@1");
            DisenoTests.Arrastra(904, 5f); // el de uniforme de vigilante
            // After hiring, NumerodeEmpleadosExistentes is the new employee's row.
            int vigilante = VariablesGlobales.NumerodeEmpleadosExistentes;
            // Column 6 is expected elsewhere to equal DIA minus column 7 minus 1, so DIA - 1 gives
            // zero days counted.
            VariablesGlobales.empleados[vigilante, 7] = VariablesGlobales.DIA - 1; // contratado ayer: hoy ya vigila
            Escena.Sigue(2, LC + "ActivaModoEdicion()@1");
            DisenoTests.Arrastra(6, -5f);
            DisenoTests.Arrastra(600, 8f);
            Escena.Sigue(3, LC + "ActivaModoJuegoenMarcha()@1");
            foreach (int c in Enumerable.Range(0, 200).Where(c => VariablesGlobales.estanterias[1, c, 0] != 0))
                VariablesGlobales.estanterias[1, c, 12] = 0;
            int casilla = Enumerable.Range(0, 200).First(c => VariablesGlobales.estanterias[1, c, 3] == 6);

            float robado = 0;
            bool pillado = false;
            // The cap is high, 8000 blocks, because the thief appears at random.
            for (int i = 0; i < 8000 && !pillado; i++)
            {
                if (VariablesGlobales.estanterias[1, casilla, 8] == 0) // el ladron aparece al azar: la estanteria siempre tiene genero
                {
                    VariablesGlobales.estanterias[1, casilla, 8] = 50;
                    VariablesGlobales.contenidoestanterias[VariablesGlobales.estanterias[1, casilla, 0]] = string.Concat(Enumerable.Repeat("0000", 50));
                }
                Escena.Sigue(20);
                // The peak is kept because the count drops once the guard takes the goods back.
                robado = Mathf.Max(robado, VariablesGlobales.RobosDiarios);
                pillado = Object.FindObjectsOfType<IApersonaje>().Any(p => p.estado == 56);
            }
            Assert.True(pillado); // un ladron se llevo genero sin pagar y el vigilante lo alcanzo
            Assert.True(VariablesGlobales.RobosDiarios < robado); // y devolvio lo robado
            Escena.SinErrores();
        }

        /// <summary>
        /// A WC (item 650) at x -25 and a shelf are placed and marked as built. The game then runs
        /// up to 60 blocks of 200 steps until the day's water cost is above zero.
        /// </summary>
        [Fact]
        public void LosClientesUsanElWCYGastanAgua()
        {
            NivelTests.EnNivel1();
            Escena.Sigue(2, LC + "ActivaModoEdicion()@1");
            DisenoTests.Arrastra(650, -25f);
            DisenoTests.Arrastra(6, -5f);
            Escena.Sigue(2, LC + "ActivaModoJuegoenMarcha()@1");
            foreach (int c in Enumerable.Range(0, 200).Where(c => VariablesGlobales.estanterias[1, c, 0] != 0))
                VariablesGlobales.estanterias[1, c, 12] = 0; // terminados de construir
            for (int i = 0; i < 60 && VariablesGlobales.GastosDiariosAgua == 0; i++) Escena.Sigue(200);
            Assert.True(VariablesGlobales.GastosDiariosAgua > 0); // un cliente entro y tiro de la cadena
            Escena.SinErrores();
        }

        /// <summary>
        /// NIVEL 20 allows the aquarium (item 171). After it is marked as built, clicking it opens
        /// the buy panel, five units are bought and the game runs until they are delivered. There
        /// must be one MovimientoAnimales per unit in column 8, and at least one of them must move
        /// within 100 steps.
        /// </summary>
        [Fact]
        public void EnElAcuarioRepuestoNadanLosPeces()
        {
            NivelTests.EnNivel1();
            VariablesGlobales.NIVEL = 20;
            Escena.Sigue(2, LC + "ActivaModoEdicion()@1");
            DisenoTests.Arrastra(171, -5f); // acuario
            Escena.Sigue(3, LC + "ActivaModoJuegoenMarcha()@1");
            // The aquarium is picked among root objects by the tieneanimales flag.
            GameObject acuario = Motor.Objetos.First(g => g.transform.parent == null && g.GetComponents<PosicionaItemyConfirma>().Any(p => p.tieneanimales));
            int casilla = int.Parse(acuario.name.Substring(10, 3));
            VariablesGlobales.estanterias[1, casilla, 12] = 0; // ya construido
            Escena.Sigue(2);
            Escena.Pulsa(acuario.name + ":PosicionaItemyConfirma.OnMouseDown()");
            // The purchase is placed at step 3, after the panel opened by the click.
            Escena.Sigue(5, LC + "CompraGenero5()@3");
            Escena.Sigue(3, LC + "ActivaModoJuegoenMarcha()@1");
            for (int i = 0; i < 40 && VariablesGlobales.estanterias[1, casilla, 8] == 0; i++) Escena.Sigue(100);

            MovimientoAnimales[] peces = Object.FindObjectsOfType<MovimientoAnimales>();
            Assert.Equal(VariablesGlobales.estanterias[1, casilla, 8], peces.Length); // uno por unidad repuesta
            Vector3[] antes = peces.Select(p => p.transform.position).ToArray();
            Escena.Sigue(100);
            // Contains and not All: a single fish whose position changed is enough.
            Assert.Contains(Enumerable.Range(0, peces.Length), i => peces[i].transform.position != antes[i]);
            Escena.SinErrores();
        }

        /// <summary>
        /// The sprinkler is lighting item 6, placed at x -5 and marked as installed. A fire 2 units
        /// to its right sets INCENDIO. The fire must disappear within 30 blocks, spend water and
        /// leave every fuegos row empty.
        /// </summary>
        [Fact]
        public void UnRociadorApagaElFuegoQueTieneCerca()
        {
            NivelTests.EnNivel1();
            VariablesGlobales.NIVEL = 5;
            Escena.Sigue(2, LC + "ActivaModoEdicion()@1");
            DisenoTests.Coloca("CreaIluminacionenBoton.CreaMiIluminacionenBoton(6)", -5f, VariablesGlobales.plantayinicial); // rociador
            Escena.Sigue(2, LC + "ActivaModoJuegoenMarcha()@1");
            GameObject rociador = Object.FindObjectsOfType<PosicionaItemyConfirma>().First(p => p.esiluminacion).gameObject;
            // The slot comes from characters 10 to 12 of the name, as with shelves.
            VariablesGlobales.iluminacion[1, int.Parse(rociador.name.Substring(10, 3)), 12] = 0; // ya instalado
            moduloscomunes.CreaFuego(1, rociador.transform.position.x + 2f, VariablesGlobales.plantayinicial + 0.5f, 1);
            Assert.True(VariablesGlobales.INCENDIO);
            // Exactly one Fuego-tagged object exists before the sprinkler acts.
            Assert.Single(GameObject.FindGameObjectsWithTag("Fuego"));
            for (int i = 0; i < 30 && GameObject.FindGameObjectsWithTag("Fuego").Length > 0; i++) Escena.Sigue(200);
            Assert.Empty(GameObject.FindGameObjectsWithTag("Fuego")); // el rociador se activo y lo apago
            Assert.True(VariablesGlobales.GastosDiariosAgua > 0);
            Assert.DoesNotContain(Enumerable.Range(0, VariablesGlobales.fuegosmaximos), f => !string.IsNullOrEmpty(VariablesGlobales.fuegos[f, 0]));
            Escena.SinErrores();
        }

        [Fact]
        public void AlFinalDeLaNocheLosFocosDeLaAzoteaLanzanFuegosArtificiales()
        {
            NivelTests.EnNivel1();
            // 13.05 hours in, just past the hour the night test treats as the 23:00 closing.
            VariablesGlobales.HORA = 13.05f * VariablesGlobales.SEGUNDOSPORCADAHORA;
            bool cohete = false;
            // Up to 40 blocks of 50 steps, until a fuegosartificiales component exists.
            for (int i = 0; i < 40 && !cohete; i++)
            {
                Escena.Sigue(50);
                cohete = Object.FindObjectsOfType<fuegosartificiales>().Length > 0;
            }
            Assert.True(cohete);
            bool estalla = false; // el cohete sube y estalla
            for (int i = 0; i < 300 && !estalla; i++)
            {
                Escena.Sigue(1);
                // Trail objects include estela in their name, so any other fuegosartificiales
                // object is the burst.
                estalla = Motor.Objetos.Any(g => g.name.StartsWith("fuegosartificiales") && !g.name.Contains("estela"));
            }
            Assert.True(estalla);
            Escena.SinErrores();
        }

        /// <summary>
        /// Contrata1000w must cost 1500 and add exactly 1000 W to the free power reported for the
        /// first slot of block 4.
        /// </summary>
        [Fact]
        public void ElGeneradorDelTramoSeAmpliaCon1000W()
        {
            NivelTests.EnNivel1();
            // The first slot of block 4 is the place whose generator is queried before and after.
            int casilla = moduloscomunes.DevuelveCasillaInicialentuBloque(4);
            int libre = moduloscomunes.CompruebaPotenciaElectricaDisponible(1, casilla);
            Assert.True(libre > 0); // el tramo inicial tiene su generador de 2000 W
            float dinero = Escena.Dinero();
            Escena.Sigue(2, LC + "Contrata1000w()@1");
            Assert.Equal(dinero - 1500, Escena.Dinero());
            Assert.Equal(libre + 1000, moduloscomunes.CompruebaPotenciaElectricaDisponible(1, casilla));
            Escena.SinErrores();
        }

        /// <summary>
        /// Column 4 of the generator row is the power in use, which the generator panel shows as an
        /// integer. Placing a light raises it and lowers free power by the same amount, and the
        /// light gets column 19 = 1. With column 3 then set equal to the use, the next light gets
        /// column 19 = 0.
        /// </summary>
        [Fact]
        public void LasLucesGastanDelGeneradorYSinPotenciaSeQuedanApagadas()
        {
            NivelTests.EnNivel1();
            int casilla = moduloscomunes.DevuelveCasillaInicialentuBloque(4);
            int libre = moduloscomunes.CompruebaPotenciaElectricaDisponible(1, casilla);
            int generador = VariablesGlobales.IdGeneradorActual;
            float antes = VariablesGlobales.generadores[generador, 4];
            // The click string for the first dinamometro is kept so the panel can be opened again
            // later.
            string dinamo = GameObject.FindObjectsOfType<dinamometro>().First().name + ":dinamometro.OnMouseDown()";
            Text necesaria = GameObject.Find("PanelGENERADORLUZ/PanelPotencia/Panelinfo/potencianecesaria").GetComponent<Text>();
            Escena.Pulsa(dinamo, 2);
            Escena.Sigue(2); // el panel del generador muestra lo que se gasta cada vez que se abre
            // The panel text is refreshed on each opening, so it is checked again after the light
            // is added.
            Assert.Equal(((int)antes).ToString(), necesaria.text);
            Escena.Sigue(2, LC + "ActivaModoJuegoenMarcha()@1", LC + "ActivaModoEdicion()@2");
            DisenoTests.Coloca("CreaIluminacionenBoton.CreaMiIluminacionenBoton(1)", -5f, VariablesGlobales.plantayinicial);
            Escena.Sigue(30);
            int gasto = (int)VariablesGlobales.generadores[generador, 4];
            Assert.True(gasto > antes);
            // Free power falls by exactly the rise in use; use going from 300 to 340, for example,
            // cuts free power by 40.
            Assert.Equal(libre - (gasto - antes), moduloscomunes.CompruebaPotenciaElectricaDisponible(1, casilla));
            Assert.EndsWith("%", GameObject.FindObjectsOfType<dinamometro>().First().transform.Find("dinamometro/power").GetComponent<TextMesh>().text);
            Assert.Contains(Enumerable.Range(0, 200), c => VariablesGlobales.iluminacion[1, c, 0] != 0 && VariablesGlobales.iluminacion[1, c, 19] == 1);
            Escena.Sigue(10, LC + "ActivaModoJuegoenMarcha()@1");
            Escena.Pulsa(dinamo, 2);
            Escena.Sigue(2);
            Assert.Equal(gasto.ToString(), necesaria.text);
            Escena.Sigue(2, LC + "ActivaModoJuegoenMarcha()@1", LC + "ActivaModoEdicion()@2");

            // sin vatios libres la siguiente luz se pone pero sin suministro
            VariablesGlobales.generadores[generador, 3] = gasto;
            DisenoTests.Coloca("CreaIluminacionenBoton.CreaMiIluminacionenBoton(1)", 5f, VariablesGlobales.plantayinicial);
            Assert.Contains(Enumerable.Range(0, 200), c => VariablesGlobales.iluminacion[1, c, 0] != 0 && VariablesGlobales.iluminacion[1, c, 19] == 0);
            Escena.SinErrores();
        }

        /// <summary>
        /// Three lights and three vents are placed on floor 1. After 5400 steps the thermometer
        /// row's temperature in column 2 must exceed 24, and the 3D text must show it with two
        /// decimals and ºC. After 3000 more steps the compressor power in column 8 must be 100 and
        /// the temperature lower. Setting the panel's scrollbar to 0 must set column 8 to 0, show
        /// 0w and let the room heat up again.
        /// </summary>
        [Fact]
        public void LasLucesCalientanElTramoYElCompresorLoEnfria()
        {
            NivelTests.EnNivel1();
            Escena.Sigue(2, LC + "ActivaModoEdicion()@1");
            for (int i = 0; i < 3; i++) DisenoTests.Coloca("CreaIluminacionenBoton.CreaMiIluminacionenBoton(1)", -9f + i * 3, VariablesGlobales.plantayinicial);
            for (int i = 0; i < 3; i++) DisenoTests.Coloca("CreaVentilacionenBoton.CreaMiVentilacionenBoton(1)", i * 4f, VariablesGlobales.plantayinicial);
            Escena.Sigue(10, LC + "ActivaModoJuegoenMarcha()@1");
            termometro termo = Object.FindObjectsOfType<termometro>().Single();
            // The row whose column 0 is 1 is used as this floor's thermometer.
            int fila = Enumerable.Range(0, VariablesGlobales.termometrosmaximos).First(i => VariablesGlobales.termometros[i, 0] == 1);

            Escena.Pulsa(termo.name + ":termometro.OnMouseDown()", 2); // el panel del compresor, cada vez con los datos de ese momento
            Escena.Sigue(2);
            Text rejillas = GameObject.Find("PanelCOMPRESORVENTILACION/PanelDatos/rejillas/cantidad").GetComponent<Text>();
            // While the vents are still being built, the panel shows whatever count column 4 holds
            // then; later it must read x 3.
            Assert.Equal("x " + VariablesGlobales.termometros[fila, 4], rejillas.text);
            Escena.Sigue(2, LC + "ActivaModoJuegoenMarcha()@1");
            Escena.Sigue(5400); // las luces ya dan calor; las rejillas aun se construyen
            float caliente = VariablesGlobales.termometros[fila, 2];
            Assert.True(caliente > 24f);
            // F2 formatting, so 25.5, for example, must appear as "25.50 ºC".
            Assert.Equal(caliente.ToString("F2") + " ºC", termo.transform.Find("termometro/celsius").GetComponent<TextMesh>().text);
            Escena.Sigue(3000); // con las rejillas el compresor arranca al maximo y enfria
            Assert.Equal(100, VariablesGlobales.termometros[fila, 8]);
            Assert.True(VariablesGlobales.termometros[fila, 2] < caliente);

            // pulsando el termometro se abre su panel; con el compresor parado vuelve a calentarse
            Escena.Pulsa(termo.name + ":termometro.OnMouseDown()", 2);
            Escena.Sigue(2);
            Assert.Equal(27, VariablesGlobales.mododejuego);
            Assert.Equal("x 3", rejillas.text);
            Scrollbar barra = GameObject.Find("PanelCOMPRESORVENTILACION/PanelCompresor/Scrollbar").GetComponent<Scrollbar>();
            // The bar at 1 matches column 8 at 100, and moving it to 0 must bring column 8 to 0.
            Assert.Equal(1f, barra.value);
            barra.value = 0;
            Escena.Sigue(2);
            Assert.Equal(0, VariablesGlobales.termometros[fila, 8]);
            Assert.Equal("0w", GameObject.Find("PanelCOMPRESORVENTILACION/PanelDatos/rejillas/potencia").GetComponent<Text>().text);
            float fria = VariablesGlobales.termometros[fila, 2];
            Escena.Sigue(3000);
            Assert.True(VariablesGlobales.termometros[fila, 2] > fria);
            Escena.SinErrores();
        }

        /// <summary>
        /// Hiring a van costs 600 and adds one to column 0 of the current company. In the courier
        /// panel the agility and efficiency prices are positive, and buying both sets columns 2 and
        /// 1 of company 0 to 1. Moving to the next company must show a van price of 900.
        /// </summary>
        [Fact]
        public void LaMensajeriaContrataFurgonetas()
        {
            NivelTests.EnNivel1();
            int furgonetas = VariablesGlobales.mensajeria[VariablesGlobales.IdMensajeriaActual, 0];
            float dinero = Escena.Dinero();
            Escena.Sigue(2, LC + "ContrataFurgonetaMensajero()@1");
            Assert.Equal(furgonetas + 1, VariablesGlobales.mensajeria[VariablesGlobales.IdMensajeriaActual, 0]);
            Assert.Equal(dinero - 600, Escena.Dinero());

            // el panel pone el precio de la agilidad y la eficacia; se compran y se cambia de empresa
            Escena.Sigue(3, LC + "ActivaModoMensajeria()@1");
            dinero = Escena.Dinero();
            int agilidad = VariablesGlobales.costeagilidadempleadoactual, eficacia = VariablesGlobales.costeeficaciaempleadoactual;
            Assert.True(agilidad > 0 && eficacia > 0);
            Escena.Sigue(3, LC + "CompraAgilidadMensajero()@1", LC + "CompraEficaciaFurgoneta()@2");
            Assert.Equal(1, VariablesGlobales.mensajeria[0, 2]);
            Assert.Equal(1, VariablesGlobales.mensajeria[0, 1]);
            // The charge is the sum of the two prices read when the panel opened.
            Assert.Equal(dinero - agilidad - eficacia, Escena.Dinero());
            Escena.Sigue(3, LC + "AumentaEmpresadeMensajeria()@1");
            Assert.Equal(1, VariablesGlobales.IdMensajeriaActual);
            Assert.Equal("900", GameObject.Find("PanelMENSAJERIA/Panelfurgoneta/PanelComprarVehiculos/BotonCOMPRARFURGONETA/Precio").GetComponent<Text>().text);
            Escena.SinErrores();
        }

        /// <summary>
        /// Contract mode is 12. Dragging staff item 901 must add one employee character and one
        /// row, with the item number in column 1 of that row.
        /// </summary>
        [Fact]
        public void ContratarUnEmpleadoLoPoneATrabajar()
        {
            NivelTests.EnNivel1();
            Escena.Sigue(2, LC + "ActivaModoCONTRATAR()@1");
            Assert.Equal(12, VariablesGlobales.mododejuego);
            int empleados = Object.FindObjectsOfType<IApersonaje>().Count(p => p.esunempleado);
            int existentes = VariablesGlobales.NumerodeEmpleadosExistentes;
            DisenoTests.Arrastra(901, -5f);
            Assert.Equal(empleados + 1, Object.FindObjectsOfType<IApersonaje>().Count(p => p.esunempleado));
            Assert.Equal(existentes + 1, VariablesGlobales.NumerodeEmpleadosExistentes);
            Assert.Equal(901, VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 1]);
            Escena.SinErrores();
        }

        [Fact]
        public void BusMetroYCochesLleganYLosLetrerosLoMuestran()
        {
            NivelTests.EnNivel1();
            Escena.Sigue(3, LC + "ActivaModoBUS()@1", LC + "CompraLineadeBus(1)@2");
            Assert.True(GameObject.Find("PanelBUS").activeSelf);
            VariablesGlobales.NIVEL = 4; VariablesGlobales.DINEROA = 20000; // tres lineas: un metro tras otro
            Escena.Sigue(5, LC + "ActivaModoMETRO()@1", LC + "CompraLineadeMetro(1)@2", LC + "CompraLineadeMetro(2)@3", LC + "CompraLineadeMetro(3)@4");
            Assert.True(GameObject.Find("PanelMETRO").activeSelf);
            Escena.Sigue(2, LC + "ActivaModoJuegoenMarcha()@1");
            bool bus = false;
            var metros = new System.Collections.Generic.HashSet<string>();
            // abre keeps the previous value, so only a change into 1 counts as an opening, not
            // every block in which the doors are open.
            int aperturas = 0, abre = VariablesGlobales.abrepuertasdelmetro;
            // Stops early once four distinct METRO object names have been seen.
            for (int i = 0; i < 600 && metros.Count < 4; i++)
            {
                Escena.Sigue(20);
                bus |= Motor.Objetos.Any(g => g.name.StartsWith("BUS1-"));
                metros.UnionWith(Motor.Objetos.Where(g => g.name.StartsWith("METRO")).Select(g => g.name));
                if (abre != 1 && VariablesGlobales.abrepuertasdelmetro == 1) aperturas++;
                abre = VariablesGlobales.abrepuertasdelmetro;
            }
            Assert.True(bus);
            // tres metros seguidos paran, abren sus puertas y se van antes de que llegue el cuarto
            Assert.True(aperturas >= 3, "aperturas " + aperturas + " metros " + metros.Count);
            // At most one metro may still be in the scene, so the earlier trains have left.
            Assert.True(Motor.Objetos.Count(g => g.name.StartsWith("METRO")) <= 1);
            Assert.Matches(@"\d\d:\d\d", GameObject.Find("estaciondetren/displayhorametro").GetComponentInChildren<TextMesh>().text);
            Assert.Matches(@"\d\d:\d\d", GameObject.Find("AtrezzoAcera/bustop/displayhorabus").GetComponentInChildren<TextMesh>().text);

            // los coches ocupan las plazas del aparcamiento y el letrero dice las libres
            Assert.Equal(0, VariablesGlobales.plazaslibresdeparking);
            Assert.Equal("0", GameObject.Find("salidaentradaparking/letreroparking/plazaslibres").GetComponent<TextMesh>().text);
            // en pausa, quien lleva 20 s sin moverse se va y su coche paga el parking
            float parking = VariablesGlobales.BeneficiosDiariosParking;
            Escena.Sigue(1500, LC + "VelocidadJuego(0)@1");
            Assert.True(VariablesGlobales.BeneficiosDiariosParking > parking);

            // un taxi contratado llega cada rato y se va
            Escena.Sigue(3, LC + "ActivaModoTAXIS()@1", LC + "ContrataTaxi()@2");
            Assert.True(GameObject.Find("PanelTAXIS").activeSelf);
            Escena.Sigue(2, LC + "ActivaModoJuegoenMarcha()@1");
            bool taxi = false;
            for (int i = 0; i < 100 && !taxi; i++)
            {
                Escena.Sigue(100);
                taxi = Motor.Objetos.Any(g => g.name == "taxi0");
            }
            Assert.True(taxi);
            Escena.SinErrores();
        }

        /// <summary>
        /// The expected sale price is half the shelf's column-9 price plus half the column-4 price
        /// of each unit. The shelf half uses integer division, so a shelf of 101 gives 50. With a
        /// shelf of 100 and a unit price of 20, for example, 2 units give 50 + 20 = 70.
        /// </summary>
        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        public void UnaEstanteriaConGeneroSeVendePorSuMitadYLaDeCadaUnidad(int unidades)
        {
            NivelTests.EnNivel1();
            Escena.Sigue(2, LC + "ActivaModoEdicion()@1");
            DisenoTests.Arrastra(6, -5f);
            // Slots 80 to 89 cover the shelf dropped at x -5, as in the customer test.
            int casilla = Enumerable.Range(80, 10).First(c => VariablesGlobales.estanterias[1, c, 3] == 6);
            int id = VariablesGlobales.estanterias[1, casilla, 0];
            int producto = Enumerable.Range(0, VariablesGlobales.productosdisponiblestotales).First(p => VariablesGlobales.productos[p, 2] == "1");
            VariablesGlobales.estanterias[1, casilla, 12] = 0;
            VariablesGlobales.estanterias[1, casilla, 8] = unidades;
            VariablesGlobales.contenidoestanterias[id] = string.Concat(Enumerable.Repeat(producto.ToString("0000"), unidades));
            GameObject estanteria = Motor.Objetos.First(g => g.transform.parent == null && g.GetComponents<PosicionaItemyConfirma>().Length > 0
                && g.name.StartsWith("ID") && g.name.Contains("P01C08"));
            DisenoTests.SueltaEnLaPapelera(estanteria);
            Assert.True(GameObject.Find("PanelVENDERGENERO").activeSelf);
            float esperado = VariablesGlobales.estanterias[1, casilla, 9] / 2 + unidades * float.Parse(VariablesGlobales.productos[producto, 4]) / 2;
            Assert.Equal(esperado, VariablesGlobales.precioventaestanteria);
            Escena.SinErrores();
        }

        /// <summary>
        /// Whether the company has one van or five, an order must send out a camioneta object
        /// within 300 single steps of returning to play. The loop caps at 1000 steps, so a slower
        /// dispatch still ends and the assert reports its count.
        /// </summary>
        [Theory]
        [InlineData(1)]
        [InlineData(5)]
        public void UnPedidoSaleEnLaPrimeraFurgonetaLibreTengaLaEmpresaUnaOVarias(int furgonetas)
        {
            NivelTests.EnNivel1();
            VariablesGlobales.DINEROA = 20000;
            while (VariablesGlobales.mensajeria[VariablesGlobales.IdMensajeriaActual, 0] < furgonetas) Escena.Sigue(1, LC + "ContrataFurgonetaMensajero()@1");
            Escena.Sigue(2, LC + "ActivaModoEdicion()@1");
            DisenoTests.Arrastra(6, -5f);
            Escena.Sigue(3, LC + "ActivaModoJuegoenMarcha()@1");
            int casilla = Enumerable.Range(80, 10).First(c => VariablesGlobales.estanterias[1, c, 3] == 6);
            VariablesGlobales.estanterias[1, casilla, 12] = 0;
            GameObject estanteria = Motor.Objetos.First(g => g.transform.parent == null && g.GetComponents<PosicionaItemyConfirma>().Length > 0
                && g.name.StartsWith("ID") && g.name.Contains("P01C08"));
            Escena.Sigue(2);
            Escena.Pulsa(estanteria.name + ":PosicionaItemyConfirma.OnMouseDown()");
            Escena.Sigue(5);
            Escena.Sigue(3, LC + "CompraGenero5()@1", LC + "ActivaModoJuegoenMarcha()@2");
            // -1 marks an empty order row, so any other value in column 0 is the pending order.
            Assert.Contains(Enumerable.Range(0, VariablesGlobales.pedidosmaximos), p => VariablesGlobales.pedidos[p, 0] != -1);
            int fotogramas = 0;
            while (fotogramas < 1000 && !Motor.Objetos.Any(g => g.name.StartsWith("camioneta"))) { Escena.Sigue(1); fotogramas++; }
            Assert.True(fotogramas < 300, fotogramas.ToString()); // a la primera revision de los pedidos
            Escena.SinErrores();
        }

        /// <summary>
        /// Clicking the first employee opens mode 13 with IdEmpleadoActual on its row. Column 6
        /// must equal DIA minus column 7 minus 1, so day 1 with column 7 at 0, for example, gives
        /// 0. The location text ends with column 2, and the dismiss button shows TEXT699 with the
        /// dismissal price. Changing the function must update column 3, and buying efficiency
        /// charges its cost.
        /// </summary>
        [Fact]
        public void ElPanelDelEmpleadoLeCambiaLaFuncionYLeCompraEficacia()
        {
            NivelTests.EnNivel1();
            IApersonaje empleado = Object.FindObjectsOfType<IApersonaje>().First(p => p.esunempleado);
            int id = FilaDe(empleado);
            Escena.Pulsa(empleado.name + ":IApersonaje.OnMouseDown()", 2);
            Escena.Sigue(30);
            Assert.Equal(13, VariablesGlobales.mododejuego); // su panel, con su cansancio
            Assert.Equal(id, VariablesGlobales.IdEmpleadoActual);
            Assert.Equal(VariablesGlobales.DIA - VariablesGlobales.empleados[id, 7] - 1, VariablesGlobales.empleados[id, 6]);
            Text Texto(string ruta) => GameObject.Find("PanelEMPLEADOS/" + ruta).GetComponent<Text>();
            Assert.EndsWith(" " + VariablesGlobales.empleados[id, 2], Texto("Panelproducto/ubicacion").text); // su planta
            Assert.Equal(VariablesGlobales.TEXT699 + " (" + VariablesGlobales.PrecioDespidoEmpleado + "$)", Texto("BotonDESPEDIR/Text").text); // y lo que costaria despedirlo

            int funcion = empleado.funcion;
            Escena.Sigue(3, LC + "AumentaFuncionEmpleado()@1");
            Assert.NotEqual(funcion, empleado.funcion);
            Assert.Equal(empleado.funcion, VariablesGlobales.empleados[id, 3]);
            float dinero = Escena.Dinero();
            int coste = VariablesGlobales.costeeficaciaempleadoactual;
            Escena.Sigue(3, LC + "CompraEficaciaEmpleado()@1");
            Assert.Equal(dinero - coste, Escena.Dinero());
            Escena.SinErrores();
        }

        /// <summary>
        /// In contract mode the employee is pressed at its own screen point and dragged to the
        /// opposite side, 8 or -8, over 20 steps. After release it must be closer to the target
        /// than half the starting distance. Column 19 must hold the floor of its x, so 7.6 gives 7
        /// and -7.6 gives -8.
        /// </summary>
        [Fact]
        public void EnModoContratarUnEmpleadoSeArrastraAOtroSitio()
        {
            NivelTests.EnNivel1();
            IApersonaje empleado = Object.FindObjectsOfType<IApersonaje>().First(p => p.esunempleado);
            int id = FilaDe(empleado);
            Escena.Sigue(2, LC + "ActivaModoCONTRATAR()@1");
            Escena.Pulsa(); // termina el clic del boton
            Escena.Sigue(2);
            float origen = empleado.transform.position.x, destino = origen < 0 ? 8f : -8f;
            // The mouse is placed on the employee before pressing, so the drag starts from its own
            // position.
            Input.mousePosition = Camera.main.WorldToScreenPoint(empleado.transform.position);
            Input.PulsaRaton(0);
            Escena.Sigue(5, empleado.name + ":IApersonaje.OnMouseDown()@1");
            Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(destino, empleado.transform.position.y, 0));
            Escena.Sigue(20);
            Input.SueltaRaton(0);
            Escena.Sigue(2);
            Assert.True(Mathf.Abs(empleado.transform.position.x - destino) < Mathf.Abs(origen - destino) / 2); // donde se solto
            Assert.Equal(Mathf.FloorToInt(empleado.transform.position.x), VariablesGlobales.empleados[id, 19]);
            Escena.SinErrores();
        }

        /// <summary>
        /// Column 7 set eight days back means a week without rest. After 10 steps the employee's
        /// position is taken, and it must not change over 200 steps. Clicking must pay
        /// costedelacompraactual and reset column 6 to 0, and within 400 steps the employee moves
        /// again.
        /// </summary>
        [Fact]
        public void UnEmpleadoSinDescansoSeDuermeHastaQueSeLePagaElDescanso()
        {
            NivelTests.EnNivel1();
            IApersonaje empleado = Object.FindObjectsOfType<IApersonaje>().First(p => p.esunempleado);
            int id = FilaDe(empleado);
            VariablesGlobales.empleados[id, 7] = VariablesGlobales.DIA - 8; // una semana entera sin descansar
            Escena.Sigue(10);
            Vector3 dormido = empleado.transform.position;
            Escena.Sigue(200);
            Assert.Equal(dormido, empleado.transform.position); // dormido no se mueve

            float dinero = Escena.Dinero();
            Escena.Pulsa(empleado.name + ":IApersonaje.OnMouseDown()", 2);
            Assert.Equal(dinero - VariablesGlobales.costedelacompraactual, Escena.Dinero()); // se paga su descanso
            Assert.Equal(0, VariablesGlobales.empleados[id, 6]);
            Escena.Sigue(400);
            Assert.NotEqual(dormido, empleado.transform.position); // y vuelve a trabajar
            Escena.SinErrores();
        }

        [Fact]
        public void ComprarLineasDeMetroSegunNivelYDinero()
        {
            NivelTests.EnNivel1();
            Escena.Sigue(2, LC + "ActivaModoMETRO()@1"); // el plano de las lineas
            SpriteRenderer linea1 = GameObject.Find("PanelMETRO/PanelLineas/plano/linea1").GetComponent<SpriteRenderer>();
            Assert.Equal(0.3f, linea1.color.a);
            float dinero = Escena.Dinero();
            Escena.Sigue(2, LC + "CompraLineadeMetro(2)@1"); // la linea 2 pide nivel 2
            Assert.Equal(0, VariablesGlobales.metros[2, 0]);
            Assert.Equal(dinero, Escena.Dinero());
            Escena.Sigue(2, LC + "CompraLineadeMetro(1)@1");
            Assert.Equal(1, VariablesGlobales.metros[1, 0]);
            Assert.Equal(dinero - 500, Escena.Dinero());
            Assert.Equal(1f, linea1.color.a); // el plano la muestra comprada
            Escena.SinErrores();
        }
    }
}
