/*
 * Sets up a new game's starting layout and reads back the saved day. A fixed entrance door is
 * written into the shared puertadeentrada table, one row per grid cell it covers, and its sprite
 * is spawned and placed from the parking-position globals. EscogePuertadeEntrada later picks a
 * random eligible door from that table and turns it into a cell index. Crea3BloquesIniciales
 * spawns three floor blocks into columns 3 to 5 of row 0 of the bloques table. The door and each
 * block take the current VariablesGlobales.IdActual as their id, which is then incremented, so
 * creation order decides ids.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using System.IO.Compression;

public partial class moduloscomunes : MonoBehaviour
{

    /// <summary>
    /// Fills the placement buffer and the "current selection" globals with fixed values, then hands
    /// the same literals to CreaPuertaEntrada by position. Parameter order differs from the local
    /// names: tipogenero (22) arrives as micategoria, casillas (3) as tipogenero, miunidades (10)
    /// as casillasqueocupa, micategoria (1) as capacidad and micapacidad (200) as consumo.
    /// </summary>
    public void CreaPuertaEntradaInicial()
    {
        int micasillita = 69;
        int miplanta = 1;
        int miitem = 499;
        int micategoria = 1;
        int tipogenero = 22;
        int casillas = 3;
        int miunidades = 10;
        int miprecio = 0;
        int micapacidad = 200;
        VariablesGlobales.indiceactualestanteria = -1;
        VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
        VariablesGlobales.estanteriaacolocar[1] = miitem;
        VariablesGlobales.estanteriaacolocar[2] = tipogenero;
        VariablesGlobales.estanteriaacolocar[3] = casillas;
        VariablesGlobales.estanteriaacolocar[4] = miunidades;
        VariablesGlobales.estanteriaacolocar[5] = micapacidad;
        VariablesGlobales.estanteriaacolocar[6] = miprecio;
        VariablesGlobales.estanteriaacolocar[7] = 1;
        VariablesGlobales.estanteriaacolocar[8] = 0;
        VariablesGlobales.estanteriaacolocar[9] = 0;
        VariablesGlobales.estanteriaacolocar[10] = 0;
        VariablesGlobales.estanteriaacolocar[11] = 0;
        // Marks cells 69 through 78 (ten units) with the door's id, floor, own index and item.
        // CreaPuertaEntrada rewrites these same four columns over the same range, because it
        // receives miunidades as its cell count.
        for (int i = micasillita; i < micasillita + miunidades; i++)
        {
            VariablesGlobales.puertadeentrada[i, 0] = VariablesGlobales.IdActual;
            VariablesGlobales.puertadeentrada[i, 1] = miplanta;
            VariablesGlobales.puertadeentrada[i, 2] = i;
            VariablesGlobales.puertadeentrada[i, 3] = miitem;
        }
        VariablesGlobales.PlantaSeleccionada = miplanta;
        VariablesGlobales.CasillaSeleccionada = micasillita;
        VariablesGlobales.ItemActualSeleccionado = miitem;
        VariablesGlobales.CategoriaActual = tipogenero;
        VariablesGlobales.TipodeGeneroActual = casillas;
        VariablesGlobales.CasillasActualSeleccionado = miunidades;
        VariablesGlobales.PrecioEstanteriaActualSeleccionado = miprecio;
        VariablesGlobales.CapacidadEstanteriaActualSeleccionado = micapacidad;
        VariablesGlobales.ContenidoEstanteriaActualSeleccionado = 1;
        VariablesGlobales.TiempodecreacionEstanteriaActual = 0;
        VariablesGlobales.NivelMaximoEstanteriaActual = 1;
        VariablesGlobales.Dato9 = 0;
        VariablesGlobales.Dato10 = 0;
        VariablesGlobales.Dato11 = 0;
        VariablesGlobales.IncrementoGeneroaComprar = 100;
        VariablesGlobales.MarcaActual = -1;
        

        CreaPuertaEntrada(micasillita, VariablesGlobales.IdActual, miitem, tipogenero, casillas, miunidades, micategoria, miprecio, micapacidad, VariablesGlobales.TiempodecreacionEstanteriaActual);
       
        // The increment comes after the call, so the door keeps the id it was passed and the next
        // object gets a fresh one.
        VariablesGlobales.IdActual++;

    }

    /// <summary>
    /// Picks one eligible door uniformly at random in two passes: the first counts rows with a
    /// nonzero id, column 12 equal to 0 and column 19 equal to 1, and the second walks the rows
    /// again to the chosen one. Only rows 0 to limiteplantas*2 - 1 are scanned, so a door at row 69
    /// is found only when limiteplantas*2 exceeds 69.
    /// </summary>
    public static int EscogePuertadeEntrada()
    {
        int veces = 0;
        for (int i = 0; i < VariablesGlobales.limiteplantas * 2; i++)
        {
            if (VariablesGlobales.puertadeentrada[i, 0] != 0 && VariablesGlobales.puertadeentrada[i, 12] == 0  && VariablesGlobales.puertadeentrada[i, 19] == 1)
            {
                veces++;
            }
        }
        if (veces > 0)
        {
            // The integer overload of Random.Range excludes its upper bound, so this yields 1 to
            // veces inclusive, matching the 1-based counter below.
            int escogido = UnityEngine.Random.Range(1, veces + 1);
            int contador = 1;
            for (int i = 0; i < VariablesGlobales.limiteplantas * 2; i++)
            {
                if (VariablesGlobales.puertadeentrada[i, 0] != 0 && VariablesGlobales.puertadeentrada[i, 12] == 0 && VariablesGlobales.puertadeentrada[i, 19] == 1)
                {
                    if (escogido == contador)
                    {
                        // Offsets from the door's first cell by a third of its cell count, using
                        // integer division. For example, cell 69 with 10 cells gives 69 + 3 = 72,
                        // minus limiteplantas.
                        int micasillita = VariablesGlobales.puertadeentrada[i, 2] + VariablesGlobales.puertadeentrada[i, 6] / 3 - VariablesGlobales.limiteplantas;
                        VariablesGlobales.puertadeentradaescogida = VariablesGlobales.puertadeentrada[i, 0];
                        return micasillita;
                    }
                    contador++;
                }
            }
            
        }
        // With no eligible door, the chosen-door global is set to -1 and -99 is returned, so
        // callers must check for that value.
        VariablesGlobales.puertadeentradaescogida = -1;
        Debug.Log("error puertas");
        return -99;
    }

    public void CreaPuertaEntrada(int micasillita, int miid, int miitem, int micategoria, int tipogenero, int casillasqueocupa, int capacidad, int precio, int consumo, int tiempodecreacion)
    {
     
        
        // The prefab path comes from the items table indexed by miitem, and the object is spawned
        // at the origin before being moved below.
        GameObject caja = Instantiate(Resources.Load(VariablesGlobales.items[miitem]), Vector3.zero, Quaternion.identity) as GameObject;
        PoneNombreaPuertaEntrada(caja, miid, 1, micasillita);
        int miplanta = 1;
        VariablesGlobales.puertadeentrada[micasillita, 0] = miid;
        VariablesGlobales.puertadeentrada[micasillita, 1] = miplanta;
        VariablesGlobales.puertadeentrada[micasillita, 2] = micasillita;
        VariablesGlobales.puertadeentrada[micasillita, 3] = miitem;
        VariablesGlobales.puertadeentrada[micasillita, 4] = micategoria;
        VariablesGlobales.puertadeentrada[micasillita, 5] = tipogenero;
        VariablesGlobales.puertadeentrada[micasillita, 6] = casillasqueocupa;
        VariablesGlobales.puertadeentrada[micasillita, 7] = consumo;
        VariablesGlobales.puertadeentrada[micasillita, 8] = consumo;
        VariablesGlobales.puertadeentrada[micasillita, 9] = precio;
        VariablesGlobales.puertadeentrada[micasillita, 10] = 0;
        VariablesGlobales.puertadeentrada[micasillita, 11] = 0;
        // Rows with a nonzero value here are skipped by EscogePuertadeEntrada, as are rows where
        // column 19 is not 1.
        VariablesGlobales.puertadeentrada[micasillita, 12] = tiempodecreacion;
        VariablesGlobales.puertadeentrada[micasillita, 13] = 0;
        VariablesGlobales.puertadeentrada[micasillita, 14] = 0;
        VariablesGlobales.puertadeentrada[micasillita, 15] = 0;
        VariablesGlobales.puertadeentrada[micasillita, 16] = 0;
        VariablesGlobales.puertadeentrada[micasillita, 17] = 0;
        VariablesGlobales.puertadeentrada[micasillita, 18] = 0;
        VariablesGlobales.puertadeentrada[micasillita, 19] = 1;
        VariablesGlobales.puertadeentrada[micasillita, 20] = 0;
        VariablesGlobales.puertadeentrada[micasillita, 21] = 0;
        VariablesGlobales.puertadeentrada[micasillita, 22] = 0;
        VariablesGlobales.puertadeentrada[micasillita, 23] = 0;
        VariablesGlobales.puertadeentrada[micasillita, 24] = 0;
        // Only columns 0 to 3 are written for the covered cells. Column 19 is set to 1 on the
        // first row alone, so the other rows match EscogePuertadeEntrada only if they already held
        // that value.
        for (int k = micasillita; k < micasillita + casillasqueocupa; k++)
        {

            VariablesGlobales.puertadeentrada[k, 0] = miid;
            VariablesGlobales.puertadeentrada[k, 1] = miplanta;
            VariablesGlobales.puertadeentrada[k, 2] = k;
            VariablesGlobales.puertadeentrada[k, 3] = miitem;
        }
        Sprite mysprite = caja.GetComponent<SpriteRenderer>().sprite;
        // Converts the sprite's pixel size to world units. For example, 256 pixels at 100 pixels
        // per unit and a scale of 1 gives 2.56.
        float anchoX = mysprite.textureRect.width / mysprite.pixelsPerUnit * caja.transform.localScale.x;
        float altoY = mysprite.textureRect.height / mysprite.pixelsPerUnit * caja.transform.localScale.y;
        // This call comes before the parking-position globals are read on the next line.
        PosicionaPuertadeEntrada(micasillita);

        // Adding half the width and height shifts the object's position by half its size on each
        // axis from the parking point.
        caja.transform.position = new Vector3(VariablesGlobales.posbloqueparkingx + (anchoX / 2), VariablesGlobales.posbloqueparkingy + (altoY / 2), VariablesGlobales.posbloqueparkingz);


    }

    public void Crea3BloquesIniciales()
    {


        int LINEADELSUELO = 1;
        // Makes sure at least one floor counts as built, without lowering a higher value already
        // stored.
        if (LINEADELSUELO > VariablesGlobales.NumerodePlantasConstruidas) { VariablesGlobales.NumerodePlantasConstruidas = LINEADELSUELO; Debug.Log("3 PLANTAS INICIALES - PLANTA MÁS ALTA CONSTRUIDA: " + VariablesGlobales.NumerodePlantasConstruidas); }


        bloque1 = Instantiate(Resources.Load("BLOQUES/MODULO0010")) as GameObject;
        PoneNombrealBloque(bloque1, VariablesGlobales.IdActual, 0, 3, 1);
        // The name comes back through the nombrebloque global set by PoneNombrealBloque, so that
        // call must come first.
        bloque1.name = VariablesGlobales.nombrebloque;
        // The stored code matches the last two digits of the prefab path, MODULO0010. Fields 2 to
        // 7 are strings, with the id converted by ToString.
        VariablesGlobales.bloques[0, 3, 0] = "10";
        VariablesGlobales.bloques[0, 3, 1] = VariablesGlobales.nombrebloque;
        VariablesGlobales.bloques[0, 3, 2] = "0";
        VariablesGlobales.bloques[0, 3, 3] = VariablesGlobales.IdActual.ToString();
        VariablesGlobales.bloques[0, 3, 4] = "1";
        VariablesGlobales.bloques[0, 3, 5] = "1";
        VariablesGlobales.bloques[0, 3, 6] = "500";
        VariablesGlobales.bloques[0, 3, 7] = "0";
        VariablesGlobales.IdActual++;

        // PosicionaBloque is called for row 0 and column 3 before the posbloque globals are read
        // for placement.
        PosicionaBloque(0, 3);
        bloque1.transform.position = new Vector3(VariablesGlobales.posbloquex, VariablesGlobales.posbloquey, VariablesGlobales.posbloquez);

        bloque2 = Instantiate(Resources.Load("BLOQUES/MODULO0000")) as GameObject;
        PoneNombrealBloque(bloque2, VariablesGlobales.IdActual, 0, 4, 1);
        bloque2.name = VariablesGlobales.nombrebloque;
        VariablesGlobales.bloques[0, 4, 0] = "00";
        VariablesGlobales.bloques[0, 4, 1] = VariablesGlobales.nombrebloque;
        VariablesGlobales.bloques[0, 4, 2] = "0";
        VariablesGlobales.bloques[0, 4, 3] = VariablesGlobales.IdActual.ToString();
        VariablesGlobales.bloques[0, 4, 4] = "1";
        VariablesGlobales.bloques[0, 4, 5] = "1";
        VariablesGlobales.bloques[0, 4, 6] = "500";
        VariablesGlobales.bloques[0, 4, 7] = "0";
        VariablesGlobales.IdActual++;

        PosicionaBloque(0, 4);
        bloque2.transform.position = new Vector3(VariablesGlobales.posbloquex, VariablesGlobales.posbloquey, VariablesGlobales.posbloquez);

        bloque3 = Instantiate(Resources.Load("BLOQUES/MODULO0001")) as GameObject;
        PoneNombrealBloque(bloque3, VariablesGlobales.IdActual, 0, 5, 1);
        bloque3.name = VariablesGlobales.nombrebloque;
        VariablesGlobales.bloques[0, 5, 0] = "01";
        VariablesGlobales.bloques[0, 5, 1] = VariablesGlobales.nombrebloque;
        VariablesGlobales.bloques[0, 5, 2] = "0";
        VariablesGlobales.bloques[0, 5, 3] = VariablesGlobales.IdActual.ToString();
        VariablesGlobales.bloques[0, 5, 4] = "1";
        VariablesGlobales.bloques[0, 5, 5] = "1";
        VariablesGlobales.bloques[0, 5, 6] = "500";
        VariablesGlobales.bloques[0, 5, 7] = "0";
        VariablesGlobales.IdActual++;

        PosicionaBloque(0, 5);
        bloque3.transform.position = new Vector3(VariablesGlobales.posbloquex, VariablesGlobales.posbloquey, VariablesGlobales.posbloquez);

    }

  

    /// <summary>
    /// Loads the save text named from the game id plus "GUAR" through CargaStringTexto, and only on
    /// success sets VariablesGlobales.DIA from the loaded lines.
    /// </summary>
    public void CargaDIAencurso()
    {
        resultado = true;
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "GUAR";
       
        resultado = CargaStringTexto(ficheronivel);
        
        if (resultado)
        {
            int item = -1;
            foreach (string line in VariablesGlobales.linesFromfile)
            {
                // item stays -1, so every pass reads line index 9, parses it as a float and rounds
                // it to int with Convert.ToInt32, which rounds halves to even: "12.6" gives 13 and
                // "2.5" gives 2. Each pass stores the same value.
                int miretraso = System.Convert.ToInt32((float.Parse(VariablesGlobales.linesFromfile[item + 10])));
                VariablesGlobales.DIA = miretraso;


            }

        }
    }
}
