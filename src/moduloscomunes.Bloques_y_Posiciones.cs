/*
 * Builds and places the building's blocks, parking blocks, escalators and starting objects, and
 * converts between block, cell, floor and world positions. Each Crea method instantiates a prefab
 * from Resources and has a naming helper set VariablesGlobales.nombrebloque. It then stores type,
 * name, ID, size, price and other attributes as strings in a per-floor, per-block global table.
 * Finally a positioning helper fills global pos fields that become the object's transform
 * position. HayBloquesenRecorrido and DestruyeFocodePlantaInferior read these tables back, while
 * the Devuelve helpers are plain arithmetic on VariablesGlobales sizes and offsets, 1-based by
 * floor for the building Y helpers and 0-based for the tables and parking.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public partial class moduloscomunes : MonoBehaviour
{

    /// <summary>
    /// Returns true when every block from origin to destination on the given floor, both ends
    /// included, has a type in column 0 and column 5 (the shelf flag CreaBloque writes) other than
    /// "0". Any gap or "0" flag gives false. plantaactual comes in 1-based.
    /// </summary>
    static public bool HayBloquesenRecorrido(int tubloque, int tubloquedestino, int plantaactual)
    {
        // destino no existe
        if (tubloquedestino < 0)
            return false;
        // Destination indices below 0 or above bloquesporplanta give false before the table is
        // read.
        if (tubloquedestino > VariablesGlobales.bloquesporplanta)
            return false;
        // The bloques table is 0-based by floor, so floor 1 from the caller reads row 0.
        plantaactual = plantaactual - 1;
        // si no existe alguno de los dos, no hay bloques en medio seguro
        if ((VariablesGlobales.bloques[plantaactual, tubloque, 0] == string.Empty) || (VariablesGlobales.bloques[plantaactual, tubloque, 5] == "0"))
            return false;
        // Both endpoints are checked before any loop, so a missing origin or destination exits at
        // once.
        if ((VariablesGlobales.bloques[plantaactual, tubloquedestino, 0] == string.Empty) || (VariablesGlobales.bloques[plantaactual, tubloquedestino, 5] == "0"))
            return false;

        if (plantaactual < 0)
        {
            plantaactual = 0;
            Debug.Log("ERROR por plantaactual<0");
        }

        // la bandera se pone ya que no hay bloques a recorrer
        if (tubloque == tubloquedestino)
            return true;
        // si el origen es mayor recorremos de derecha a izquierda:

        if (tubloque > tubloquedestino)
        {
            // de derecha a izquierda, desde el inicio hasta el destino-1, para ver que existen bloques desde ahi hasta el origen
            for (int incrementodecasilla = tubloque; incrementodecasilla > (tubloquedestino - 1); incrementodecasilla--)
            {
                // Walks down from origin to destination inclusive. For example, origin 5 and
                // destination 2 checks blocks 5, 4, 3, 2 and stops at the first empty type or "0"
                // flag.
                if (VariablesGlobales.bloques[plantaactual, incrementodecasilla, 0] == string.Empty)
                    return false;

                if (VariablesGlobales.bloques[plantaactual, incrementodecasilla, 5] == "0")
                    return false;

            }
            // Reached only when every block in the range passed both checks.
            return true;
        }

        else
        {
            // de derecha a izquierad desde el destino hasta el origen para ver que existen bloques desde origen hasta destino
            for (int incrementodecasilla = tubloquedestino; incrementodecasilla > tubloque - 1; incrementodecasilla--)
            {
                // Same walk when the destination is to the right: destination 6 and origin 3
                // checks 6, 5, 4, 3. The loop runs from high index to low whichever side the
                // origin is on.
                if (VariablesGlobales.bloques[plantaactual, incrementodecasilla, 0] == string.Empty)
                    return false;
                if (VariablesGlobales.bloques[plantaactual, incrementodecasilla, 5] == "0")
                    return false;
            }
            return true;

        }
    }


    /// <summary>
    /// Creates one parking block at a 0-based parking floor and block index. It updates the
    /// parking-floor record and achievements, loads the prefab for the type/model pair, fills
    /// bloquesparking columns 0 to 8, positions the object and recounts free parking spaces. The
    /// caller supplies the ID; IdActual is neither read nor advanced here.
    /// </summary>
    static public void CreaBloqueParking(string tipodebloque, string modelodebloque, int MIPLANTA, int MICASILLON, int ID, int sepuedencolocarestanterias, int bloquesqueocupa, int precio, int apoyo)
    {

        // logros
        if (MIPLANTA + 1 > VariablesGlobales.NumerodePlantasParkingConstruidas)
        {
            // Achievements 35 to 38 fire only when the raised record equals exactly 2, 3, 5 or 7.
            // Building floor index 2 when the record is 1 sets it to 3 and requests only 36.
            VariablesGlobales.NumerodePlantasParkingConstruidas = MIPLANTA + 1;
            if (VariablesGlobales.NumerodePlantasParkingConstruidas == 2)
                moduloscomunes.ActivaLogroConseguido(35);
            if (VariablesGlobales.NumerodePlantasParkingConstruidas == 3)
                moduloscomunes.ActivaLogroConseguido(36);
            if (VariablesGlobales.NumerodePlantasParkingConstruidas == 5)
                moduloscomunes.ActivaLogroConseguido(37);
            if (VariablesGlobales.NumerodePlantasParkingConstruidas == 7)
                moduloscomunes.ActivaLogroConseguido(38);
        }

        // Only model "0" with type "00", "01", "10" or "11" maps to a prefab path; any other pair
        // leaves the path empty.
        string nombremodeloencarpeta = string.Empty;
        switch (modelodebloque)
        {
            case "0":
                switch (tipodebloque)
                {
                    case "00":
                        nombremodeloencarpeta = "BLOQUES/MODULOP0000";
                        break;
                    case "01":
                        nombremodeloencarpeta = "BLOQUES/MODULOP0001";
                        break;
                    case "10":
                        nombremodeloencarpeta = "BLOQUES/MODULOP0010";
                        break;
                    case "11":
                        nombremodeloencarpeta = "BLOQUES/MODULOP0011";
                        break;
                }
                break;
        }


        GameObject bloque = Instantiate(Resources.Load(nombremodeloencarpeta)) as GameObject;
        // esta tabla tiene lo de arriba...
        VariablesGlobales.bloquesparking[MIPLANTA, MICASILLON, 0] = tipodebloque;

        // The helper leaves the generated name in VariablesGlobales.nombrebloque, which the next
        // two writes copy into the object's name and column 1. This is why it must run before
        // them.
        PoneNombrealBloqueParking(bloque, ID, MIPLANTA, MICASILLON, sepuedencolocarestanterias);
        bloque.name = VariablesGlobales.nombrebloque;
        // esta tabla tiene el nombre... esto es importante para cachear el bloque
        VariablesGlobales.bloquesparking[MIPLANTA, MICASILLON, 1] = VariablesGlobales.nombrebloque;
        // Remaining attributes are kept as strings, so readers of the table must parse them back.
        // Column 8 "00" is the default with no exhaust pipes.
        VariablesGlobales.bloquesparking[MIPLANTA, MICASILLON, 2] = modelodebloque;
        VariablesGlobales.bloquesparking[MIPLANTA, MICASILLON, 3] = ID.ToString();
        VariablesGlobales.bloquesparking[MIPLANTA, MICASILLON, 4] = bloquesqueocupa.ToString();
        VariablesGlobales.bloquesparking[MIPLANTA, MICASILLON, 5] = sepuedencolocarestanterias.ToString();
        VariablesGlobales.bloquesparking[MIPLANTA, MICASILLON, 6] = precio.ToString();
        VariablesGlobales.bloquesparking[MIPLANTA, MICASILLON, 7] = apoyo.ToString();
        // indica que no tiene tubos de escape por defecto.
        VariablesGlobales.bloquesparking[MIPLANTA, MICASILLON, 8] = "00";
        // PosicionaBloqueParking fills the shared posbloqueparkingx/y/z for this floor and block,
        // and they are read on the very next line.
        PosicionaBloqueParking(MIPLANTA, MICASILLON);
        bloque.transform.position = new Vector3(VariablesGlobales.posbloqueparkingx, VariablesGlobales.posbloqueparkingy, VariablesGlobales.posbloqueparkingz);

        // The recount runs after the new block is fully recorded, so it includes this block's
        // entry.
        moduloscomunes.CalculaPlazasdeParkingLibres();
        // flag de carga de carteles de parking
        VariablesGlobales.actualizaletreroparking = true;


    }


    /// <summary>
    /// Finds the first generator entry at this floor and block and saves its column 3 in
    /// potenciageneradorantiguo. It then wipes that entry by setting columns 0 to
    /// generadoreselementosdisponibles-1 to -1. With no match, potenciageneradorantiguo keeps its
    /// previous value.
    /// </summary>
    static public void CambiaDinamometroGeneradorElectricoalColocarBloque(int MIPLANTA, int MICASILLON)
    {
        // The generator table stores 1-based floors, so the 0-based floor index is raised by one
        // before comparing.
        MIPLANTA++;
        Debug.Log(MIPLANTA + " c " + MICASILLON);
        for (int i = 0; i < VariablesGlobales.generadoresmaximos; i++)
        {
            if ((VariablesGlobales.generadores[i, 0] == MIPLANTA) && (VariablesGlobales.generadores[i, 1] == MICASILLON))
            {
                VariablesGlobales.potenciageneradorantiguo = VariablesGlobales.generadores[i, 3]; //  son las unidades de potencia producidas

                Debug.Log("coge energia antigua: " + VariablesGlobales.potenciageneradorantiguo + " planta " + MIPLANTA + " casillon " + MICASILLON);

                // tiene que existir... destruimos la entrada de la tabla...
                for (int a = 0; a < VariablesGlobales.generadoreselementosdisponibles; a++)
                    VariablesGlobales.generadores[i, a] = -1;
                // Stops at the first match, so at most one entry is cleared per call.
                break;
            }




        }

    }

    /// <summary>
    /// Moves every thermometer at this floor and block onto the block to its right by rewriting
    /// column 1 to block+1; column 0 keeps the floor. There is no break, so all matches move.
    /// </summary>
    static public void CambiaTermometroCompresoralColocarBloque(int MIPLANTA, int MICASILLON)
    {
        // Same 1-based floor conversion as the generator table.
        MIPLANTA++;
        Debug.Log(MIPLANTA + " c " + MICASILLON);
        for (int i = 0; i < VariablesGlobales.termometrosmaximos; i++)
        {
            if ((VariablesGlobales.termometros[i, 0] == MIPLANTA) && (VariablesGlobales.termometros[i, 1] == MICASILLON))
            {
                // lo movemos hacia la derecha, posicion 0 (x),  posicion 1 (y)
                VariablesGlobales.termometros[i, 1] = MICASILLON + 1;
                Debug.Log("termometro movido al bloque de su derecha. De bloque " + MICASILLON.ToString() + " a bloque " + (MICASILLON + 1));
            }




        }



    }

    /// <summary>
    /// Creates an escalator at a 0-based floor and block in the escaleras table. Columns are 0 type
    /// string, 1 object name, 3 ID, 4 blocks occupied, 5 power use, 6 price and 8 the current
    /// TiempodecreacionEstanteriaActual; columns 2 and 7 are not written here.
    /// </summary>
    static public void CreaEscaleraMecanica(string tipo, int MIPLANTA, int MICASILLON, int ID, int consumoelectrico, int bloquesqueocupa, int precio)
    {
        GameObject escalera = null;
        // int.Parse throws FormatException for a non-integer string. Column 0 keeps the original
        // string, not the parsed number.
        int tipo2 = int.Parse(tipo);

        // Only 1 and 2 select a prefab, each a different one from the PUERTAS folder.
        switch (tipo2)
        {
            case 1:
                escalera = Instantiate(Resources.Load("PUERTAS/escaleramecanica")) as GameObject;
                break;
            case 2:
                escalera = Instantiate(Resources.Load("PUERTAS/escaleramecanicaizq")) as GameObject;
                break;
        }

        VariablesGlobales.escaleras[MIPLANTA, MICASILLON, 0] = tipo;

        PoneNombreaEscalera(escalera, ID, MIPLANTA, MICASILLON);
        escalera.name = VariablesGlobales.nombrebloque;
        // esta tabla tiene el nombre... esto es importante para cachear el bloque
        VariablesGlobales.escaleras[MIPLANTA, MICASILLON, 1] = VariablesGlobales.nombrebloque;

        VariablesGlobales.escaleras[MIPLANTA, MICASILLON, 3] = ID.ToString();
        VariablesGlobales.escaleras[MIPLANTA, MICASILLON, 4] = bloquesqueocupa.ToString();
        VariablesGlobales.escaleras[MIPLANTA, MICASILLON, 5] = consumoelectrico.ToString();
        VariablesGlobales.escaleras[MIPLANTA, MICASILLON, 6] = precio.ToString();
        // esta columna es la de tiempo... el tipo de escaleras se indica en la casilla 0
        VariablesGlobales.escaleras[MIPLANTA, MICASILLON, 8] = VariablesGlobales.TiempodecreacionEstanteriaActual.ToString();
        // Escalators sit on the ordinary block grid, so PosicionaBloque fills posbloquex/y/z, the
        // same globals CreaBloque reads.
        PosicionaBloque(MIPLANTA, MICASILLON);

        escalera.transform.position = new Vector3(VariablesGlobales.posbloquex, VariablesGlobales.posbloquey, VariablesGlobales.posbloquez);



    }


    /// <summary>
    /// Creates a building block at a 0-based floor and block index, filling bloques columns 0 to 7
    /// the same way CreaBloqueParking fills its table. It then removes the "foco" child of the
    /// block directly below and raises cargartodaslasparedes.
    /// </summary>
    static public void CreaBloque(string tipodebloque, string modelodebloque, int MIPLANTA, int MICASILLON, int ID, int sepuedencolocarestanterias, int bloquesqueocupa, int precio, int apoyo)
    {
        // logros
        if (MIPLANTA + 1 > VariablesGlobales.NumerodePlantasConstruidas)
        {
            // Thresholds use >=, so each time the record rises every achievement at or below the
            // new count is requested again. For example, reaching 6 floors calls 10, 12 and 17.
            VariablesGlobales.NumerodePlantasConstruidas = MIPLANTA + 1;
            if (VariablesGlobales.NumerodePlantasConstruidas >= 2)
                moduloscomunes.ActivaLogroConseguido(10);
            if (VariablesGlobales.NumerodePlantasConstruidas >= 4)
                moduloscomunes.ActivaLogroConseguido(12);
            if (VariablesGlobales.NumerodePlantasConstruidas >= 6)
                moduloscomunes.ActivaLogroConseguido(17);
            if (VariablesGlobales.NumerodePlantasConstruidas >= 8)
                moduloscomunes.ActivaLogroConseguido(21);
            if (VariablesGlobales.NumerodePlantasConstruidas >= 10)
                moduloscomunes.ActivaLogroConseguido(24);
            if (VariablesGlobales.NumerodePlantasConstruidas >= 12)
                moduloscomunes.ActivaLogroConseguido(31);
            if (VariablesGlobales.NumerodePlantasConstruidas >= 14)
                moduloscomunes.ActivaLogroConseguido(32);
            if (VariablesGlobales.NumerodePlantasConstruidas >= 16)
                moduloscomunes.ActivaLogroConseguido(33);
            if (VariablesGlobales.NumerodePlantasConstruidas >= 18)
                moduloscomunes.ActivaLogroConseguido(34);
        }

        // Model "0" has four types, while models "1" to "4" map only type "00". Any other pair
        // leaves the path empty.
        string nombremodeloencarpeta = string.Empty;
        switch (modelodebloque)
        {
            case "0":
                switch (tipodebloque)
                {
                    case "00":
                        nombremodeloencarpeta = "BLOQUES/MODULO0000";
                        break;
                    case "01":
                        nombremodeloencarpeta = "BLOQUES/MODULO0001";
                        break;
                    case "10":
                        nombremodeloencarpeta = "BLOQUES/MODULO0010";
                        break;
                    case "11":
                        nombremodeloencarpeta = "BLOQUES/MODULO0011";
                        break;
                }
                break;
            case "1":
                switch (tipodebloque)
                {
                    case "00":
                        nombremodeloencarpeta = "BLOQUES/MODULOB0000";
                        break;
                }
                break;
            case "2":
                switch (tipodebloque)
                {
                    case "00":
                        nombremodeloencarpeta = "BLOQUES/MODULOBI0000";
                        break;
                }
                break;
            case "3":
                switch (tipodebloque)
                {
                    case "00":
                        nombremodeloencarpeta = "BLOQUES/MODULOBD0000";
                        break;
                }
                break;
            case "4":
                switch (tipodebloque)
                {
                    case "00":
                        nombremodeloencarpeta = "BLOQUES/MODULOB0002";
                        break;
                }
                break;


        }

        // Resources.Load takes the path relative to a Resources folder, and Instantiate clones the
        // loaded prefab into the scene.
        GameObject bloque = Instantiate(Resources.Load(nombremodeloencarpeta)) as GameObject;
        // esta tabla tiene lo de arriba...
        VariablesGlobales.bloques[MIPLANTA, MICASILLON, 0] = tipodebloque;

        // Naming must run before VariablesGlobales.nombrebloque is read. Column 1 keeps that name
        // so DestruyeFocodePlantaInferior can later find this object with GameObject.Find.
        PoneNombrealBloque(bloque, ID, MIPLANTA, MICASILLON, sepuedencolocarestanterias);
        bloque.name = VariablesGlobales.nombrebloque;
        // esta tabla tiene el nombre... esto es importante para cachear el bloque
        VariablesGlobales.bloques[MIPLANTA, MICASILLON, 1] = VariablesGlobales.nombrebloque;
        VariablesGlobales.bloques[MIPLANTA, MICASILLON, 2] = modelodebloque;
        VariablesGlobales.bloques[MIPLANTA, MICASILLON, 3] = ID.ToString();
        VariablesGlobales.bloques[MIPLANTA, MICASILLON, 4] = bloquesqueocupa.ToString();
        // Column 5 is the shelf flag; HayBloquesenRecorrido treats "0" here as breaking a path.
        VariablesGlobales.bloques[MIPLANTA, MICASILLON, 5] = sepuedencolocarestanterias.ToString();
        VariablesGlobales.bloques[MIPLANTA, MICASILLON, 6] = precio.ToString();
        VariablesGlobales.bloques[MIPLANTA, MICASILLON, 7] = apoyo.ToString();

        // Reads the globals PosicionaBloque just set, so no other positioning call may come in
        // between.
        PosicionaBloque(MIPLANTA, MICASILLON);
        bloque.transform.position = new Vector3(VariablesGlobales.posbloquex, VariablesGlobales.posbloquey, VariablesGlobales.posbloquez);

        // destruimos foco de planta inferior superior a este nivel
        moduloscomunes.DestruyeFocodePlantaInferior(MIPLANTA, MICASILLON);
        // The flag is only raised here and left for other code; this method does not clear it.
        VariablesGlobales.cargartodaslasparedes = true;
    }

    /// <summary>
    /// Removes the child named "foco" from the block on the floor below at the same block index,
    /// found by the object name in column 1 of the bloques table. Floor 0 or an empty type below
    /// means there is nothing to remove.
    /// </summary>
    static public void DestruyeFocodePlantaInferior(int MIPLANTA, int MICASILLON)
    {
        // no existe existe planta inferior
        if (MIPLANTA == 0)
            return;
        // http://docs.unity3d.com/ScriptReference/Transform.Find.html

        if (VariablesGlobales.bloques[MIPLANTA - 1, MICASILLON, 0] != string.Empty)
        {
            // CreaBloque set column 1 to the GameObject's name, which is why the lookup goes by
            // name.
            string miobjetopuntero = VariablesGlobales.bloques[MIPLANTA - 1, MICASILLON, 1];
            GameObject basedebloque = GameObject.Find(miobjetopuntero).gameObject;
            if (basedebloque != null)
            {
                // Transform.Find returns null when no child has that name; the second lookup only
                // runs after this check succeeds.
                Transform paretehija = basedebloque.transform.Find("foco");
                if (paretehija != null)
                {
                    GameObject hijoasobrescribir = basedebloque.transform.FindChild("foco").gameObject;
                    if (hijoasobrescribir != null)
                    {
                        Destroy(hijoasobrescribir);
                    }
                }

            }

        }

    }

    /// <summary>
    /// Integer division maps a floor/wall cell to its block. With casillasparedsueloporbloque 10,
    /// cells 0 to 9 give 0 and cell 25 gives 2.
    /// </summary>
    static public int DevuelveBloqueenPosicionCasillaSueloPared(int casilla)
    {
        int bloque = casilla / VariablesGlobales.casillasparedsueloporbloque;
        return bloque;
    }

    /// <summary>
    /// Same integer division on the cell grid with casillasporbloque; the reverse of
    /// DevuelveCasillaInicialentuBloque and DevuelveCasillaFinalentuBloque.
    /// </summary>
    static public int DevuelveBloqueenPosicionCasilla(int casilla)
    {
        // 0 sería el primer bloque
        int bloque = casilla / VariablesGlobales.casillasporbloque;
        return bloque;
    }

    /// <summary>
    /// Floors are 1-based: floor 1 sits at plantayinicial and each floor above adds
    /// alturaporplanta, so floor 3 is two heights up.
    /// </summary>
    static public float DevuelvePosicionYsueloentuPlanta(int MIPLANTA)
    {
        float posy = VariablesGlobales.plantayinicial + (MIPLANTA - 1) * VariablesGlobales.alturaporplanta;
        return posy;
    }

    /// <summary>
    /// Same 1-based formula, starting from plantayinicialornamentacion.
    /// </summary>
    static public float DevuelvePosicionYsueloentuPlantaSprinkler(int MIPLANTA)
    {
        float posy = VariablesGlobales.plantayinicialornamentacion + (MIPLANTA - 1) * VariablesGlobales.alturaporplanta;
        return posy;
    }

    /// <summary>
    /// Same 1-based formula, starting from plantayinicialiluminacion.
    /// </summary>
    static public float DevuelvePosicionYtechoiluminacionentuPlanta(int MIPLANTA)
    {
        float posy = VariablesGlobales.plantayinicialiluminacion + (MIPLANTA - 1) * VariablesGlobales.alturaporplanta;
        return posy;
    }

    /// <summary>
    /// Parking floors are 0-based and go downward. Floor 0 is at plantayinicialbloquesparking and
    /// floor 2 is two heights below it.
    /// </summary>
    static public float DevuelvePosicionYentuBloqueParking(int MIPLANTA)
    {
        float posy = VariablesGlobales.plantayinicialbloquesparking - ((MIPLANTA) * VariablesGlobales.alturaporplanta);
        return posy;
    }


    /// <summary>
    /// The row's left edge at -bloquesxinicialparking, plus whole block widths, plus half a block
    /// gives the X of the parking block's center.
    /// </summary>
    static public float DevuelvePosicionCentralentuBloqueParking(int tubloque)
    {
        float posy = -VariablesGlobales.bloquesxinicialparking + tubloque * VariablesGlobales.anchobloqueparking + VariablesGlobales.anchomediobloqueparking;

        return posy;
    }

    /// <summary>
    /// Block k's center is -bloquesxinicial + k*anchobloque + anchomediobloque.
    /// DevuelvePosicionInicialentuBloque below drops the half width and so gives the left edge.
    /// </summary>
    static public float DevuelvePosicionCentraentuBloque(int tubloque)
    {
        float posicioncentral = -VariablesGlobales.bloquesxinicial + tubloque * VariablesGlobales.anchobloque + VariablesGlobales.anchomediobloque;
        return posicioncentral;
    }

    static public float DevuelvePosicionInicialentuBloque(int tubloque)
    {
        float posicioninicial = -VariablesGlobales.bloquesxinicial + tubloque * VariablesGlobales.anchobloque;
        return posicioninicial;
    }

    /// <summary>
    /// First cell of block k is casillasporbloque*k. With 5 cells per block, block 2 starts at cell
    /// 10.
    /// </summary>
    static public int DevuelveCasillaInicialentuBloque(int tubloque)
    {
        // devuelve la casilla inicial de un bloque
        int casillacentral = VariablesGlobales.casillasporbloque * tubloque;
        return casillacentral;
    }

    /// <summary>
    /// One before the next block's first cell, so the range is inclusive at both ends. With 5 cells
    /// per block, block 2 ends at cell 14.
    /// </summary>
    static public int DevuelveCasillaFinalentuBloque(int tubloque)
    {
        // devuelve la casilla final de un bloque
        int casillacentral = VariablesGlobales.casillasporbloque * (tubloque + 1) - 1;
        return casillacentral;
    }

    /// <summary>
    /// Shifts a cell index by limiteplantas to get an X coordinate; DevuelveCasillaentuPosicionX
    /// goes the other way.
    /// </summary>
    static public int DevuelvePosicionXentuCasilla(int casilla)
    {
        int posx = casilla - VariablesGlobales.limiteplantas;
        return posx;
    }

    /// <summary>
    /// Ceiling of the distance from paredessuelosxinicial measured in wall widths. With width 2, a
    /// point 3 past the start gives 2, and exactly 4 past also gives 2.
    /// </summary>
    static public int DevuelveCasillaParedSueloentuPosicionX(float puntox)
    {
        float cant = puntox - VariablesGlobales.paredessuelosxinicial;
        return (Mathf.CeilToInt(cant / VariablesGlobales.anchoparedessuelos));



    }

    /// <summary>
    /// Cell c covers X from just above c-limiteplantas up to c+1-limiteplantas. With limiteplantas
    /// 100, X 0.5 and 1.0 both give cell 100, while X 0 gives 99.
    /// </summary>
    static public int DevuelveCasillaentuPosicionX(float tuposx)
    {
        // el minimo es 0...
        int casilla = Mathf.CeilToInt(tuposx + VariablesGlobales.limiteplantas) - 1;

        return casilla;
    }

    /// <summary>
    /// Converts Y to a 1-based floor counted from posydereferencia, and anything below the
    /// reference is floor 1. Above it, half a floor is added before the ceiling so positions round
    /// to the nearest floor base. With alturaporplanta 4, offsets up to 2 give floor 1 and offsets
    /// above 2 up to 6 give floor 2, matching floor n's base at n-1 heights in
    /// DevuelvePosicionYsueloentuPlanta.
    /// </summary>
    static public int DevuelvePlantaentuPosicionY(float tuposy, float posydereferencia)
    {
        int planta = 0;
        // sumamos la mitad de una planta para saber si realmente esta cerca del final de la misma
        if (tuposy < posydereferencia)
        {
            planta = 1;
        }
        else
        {
            float restaposicion = tuposy - posydereferencia;
            planta = Mathf.CeilToInt((restaposicion + VariablesGlobales.alturaporplanta / 2f) / VariablesGlobales.alturaporplanta);
        }

        return planta;
    }


    /// <summary>
    /// Maps X to a block index, with the center block bloquesporplanta/2 at X 0; the division is
    /// integer, so 9 gives 4. X beyond ±bloquesxinicial returns -1. Both sign branches end in
    /// center + floor((x + anchomediobloque)/anchobloque).
    /// </summary>
    static public int DevuelveBloqueentuPosicion(float posx)
    {

        // probablemente no hay bloque en esa posicion x
        if (posx < -VariablesGlobales.bloquesxinicial)
            return (-1);
        if (posx > VariablesGlobales.bloquesxinicial)
            return (-1);
        // no sabemos si el bloque es mayor o menor que el inicio, asumimos inicio al ser positivo
        if (posx > 0f)
        {
            // vemos si estamos en el primer bloque
            if (posx < VariablesGlobales.anchomediobloque)
            {
                // Positive X within half a block of 0 stays in the center block.
                int numerobloque2 = Mathf.FloorToInt((float)(VariablesGlobales.bloquesporplanta / 2));
                return numerobloque2;
            }
            int numerobloque = Mathf.FloorToInt((float)(VariablesGlobales.bloquesporplanta / 2));
            // realmente el bloque lo obtenemos porque la posicion x esta invertida. Por tanto, calculamos la distancia inversa
            int distanciaabs = Mathf.FloorToInt((posx + VariablesGlobales.anchomediobloque) / VariablesGlobales.anchobloque);
            // With anchobloque 10 and anchomediobloque 5, X 5 gives center+1, X 14.9 still gives
            // +1, and X 15 gives +2.
            return (numerobloque + distanciaabs);
        }
        else
        {
            // negativos
            // estamos en el bloque central
            if (posx > -VariablesGlobales.anchomediobloque)
            {
                // Negative X closer to 0 than half a block is the center block.
                int numerobloque = Mathf.FloorToInt((float)(VariablesGlobales.bloquesporplanta / 2));
                return numerobloque;
            }


            int numerobloque2 = Mathf.FloorToInt((float)(VariablesGlobales.bloquesporplanta / 2));
            // realmente el bloque lo obtenemos porque la posicion x esta invertida
            int distancianeg = Mathf.FloorToInt((posx + VariablesGlobales.anchomediobloque) / VariablesGlobales.anchobloque);
            // FloorToInt rounds toward negative infinity, so offsets turn negative once X passes
            // -half. With width 10 and half 5, X -5 gives center, X -6 gives center-1 and X -15.1
            // gives center-2.
            return (numerobloque2 + distancianeg);
        }


    }

    /// <summary>
    /// Seeds the first two employees in rows 1 and 2 of the empleados table; row 0 of empleados is
    /// not touched. Each row index is also NumerodeEmpleadosExistentes and IdPersonajeActual at
    /// that moment. Each row gets the next IdActual in column 0, the current DIA in column 7 and 5
    /// in column 8. CreaEmpleado is called only after all 25 columns of the row are filled.
    /// </summary>
    public void CreaTrabajadoresIniciales()

    {
        // 1 es el chico chimpance
        VariablesGlobales.mensajeria[0, 0] = 1;

        VariablesGlobales.NumerodeEmpleadosExistentes = 1;
        VariablesGlobales.IdPersonajeActual = VariablesGlobales.NumerodeEmpleadosExistentes;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 0] = VariablesGlobales.IdActual;
        VariablesGlobales.IdActual++;
        // Column 1 holds 902 for this employee and 903 for the second; column 3 is the floor, 1
        // here.
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 1] = 902;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 2] = 1;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 3] = 1;  // PLANTANUMERO 1
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 4] = 0;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 5] = 0;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 6] = 0;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 7] = VariablesGlobales.DIA;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 8] = 5;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 9] = 0;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 10] = 0;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 11] = 3;  //BLOQUE ZONA INFERIROR IZQUIERDO
        // posicion inicial de bloque 1
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 12] = 3;  //BLOQUE ZONA INFERIROR 
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 13] = 0;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 14] = 0;
        // indica el tipo de rol para los trabajos. 0 cualquiera, 1 es estanterias
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 15] = 0;
        // cada bloque que pasa, llega a casa por debajo de 7. No mueve el empleado.
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 16] = 0;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 17] = 0;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 18] = 0;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 19] = 0;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 20] = 0;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 21] = 0;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 22] = 0;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 23] = 0;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 24] = 0;

        // el 0 es indicativo de que no tiene ningun traje
        CreaEmpleado(1, 0f, false);

        // The second employee starts on floor 4, with 3 in columns 17 and 18 rather than 11 and
        // 12. CreaEmpleado gets 5f instead of 0f as its second argument.
        VariablesGlobales.NumerodeEmpleadosExistentes = 2;
        VariablesGlobales.IdPersonajeActual = VariablesGlobales.NumerodeEmpleadosExistentes;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 0] = VariablesGlobales.IdActual;
        VariablesGlobales.IdActual++;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 1] = 903;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 2] = 1;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 3] = 4;  // PLANTANUMERO 4
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 4] = 0;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 5] = 0;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 6] = 0;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 7] = VariablesGlobales.DIA;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 8] = 5;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 9] = 0;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 10] = 0;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 11] = 0;  //BLOQUE ZONA INFERIROR IZQUIERDO
        // posicion inicial de bloque 1
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 12] = 0;  //BLOQUE ZONA INFERIROR 
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 13] = 0;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 14] = 0;
        // indica el tipo de rol para los trabajos. 0 cualquiera, 1 es estanterias
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 15] = 0;
        // cada bloque que pasa, llega a casa por debajo de 7. No mueve el empleado.
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 16] = 0;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 17] = 3;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 18] = 3;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 19] = 0;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 20] = 0;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 21] = 0;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 22] = 0;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 23] = 0;
        VariablesGlobales.empleados[VariablesGlobales.NumerodeEmpleadosExistentes, 24] = 0;


        // el 0 es indicativo de que no tiene ningun traje
        CreaEmpleado(2, 5f, false);

    }
    /// <summary>
    /// Places the starting warehouse shelf. It instantiates the prefab into the shared bloque1
    /// field, loads the same values into estanteriaacolocar and the selection globals, and records
    /// the shelf in the estanterias table on floor 1 from cell 113. Then it moves the shelf to a
    /// fixed point and loads its graphics.
    /// </summary>
    public void CreaEstanteriaAlmacen()
    {

        VariablesGlobales.indiceactualestanteria = -1;


        bloque1 = Instantiate(Resources.Load("ESTANTERIASALMACEN/ESCTALM001")) as GameObject;

        // estanteriaacolocar mirrors the selection globals set below: item 80, category 29, goods
        // type 1, 5 cells, capacity 10, price 100.
        VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
        VariablesGlobales.estanteriaacolocar[1] = 80;
        VariablesGlobales.estanteriaacolocar[2] = 29;
        VariablesGlobales.estanteriaacolocar[3] = 1;
        VariablesGlobales.estanteriaacolocar[4] = 5;
        VariablesGlobales.estanteriaacolocar[5] = 10;
        VariablesGlobales.estanteriaacolocar[6] = 100;
        VariablesGlobales.estanteriaacolocar[7] = 1;
        VariablesGlobales.estanteriaacolocar[8] = 0;
        VariablesGlobales.estanteriaacolocar[9] = 0;
        VariablesGlobales.estanteriaacolocar[10] = 0;
        VariablesGlobales.estanteriaacolocar[11] = 0;
        VariablesGlobales.PlantaSeleccionada = 1;
        VariablesGlobales.CasillaSeleccionada = 113;
        VariablesGlobales.ItemActualSeleccionado = 80;
        VariablesGlobales.CategoriaActual = 29;
        VariablesGlobales.TipodeGeneroActual = 1;
        VariablesGlobales.CasillasActualSeleccionado = 5;
        VariablesGlobales.PrecioEstanteriaActualSeleccionado = 100;
        // capacidad es la que se trabaja en la app
        VariablesGlobales.CapacidadEstanteriaActualSeleccionado = 10;
        VariablesGlobales.IncrementoGeneroaComprar = 100;
        VariablesGlobales.MarcaActual = 0;
        VariablesGlobales.ContenidoEstanteriaActualSeleccionado = 0;
        VariablesGlobales.TiempodecreacionEstanteriaActual = 0;
        VariablesGlobales.NivelMaximoEstanteriaActual = 0;
        VariablesGlobales.Dato9 = 0;
        VariablesGlobales.Dato10 = 0;
        VariablesGlobales.Dato11 = 0;
        // primera planta... tener en cuenta el offset
        int lineaactualfacturas = 1;
        int columnaactualsolar = 113;
        // Every cell and the main record use this IdActual, which is only incremented after the
        // last table write below.
        PoneNombrealObjeto(bloque1, VariablesGlobales.IdActual, lineaactualfacturas, columnaactualsolar);
        // en este ejemplo hay cinco casillas. En cada casilla tenemos que meter la referencia al bloque que la ocupa...
        // CASILLAS QUE HACE LA ESTANTERIA //
        for (int incrementodecasilla = 0; incrementodecasilla < 5; incrementodecasilla++)
        {
            // Each of the 5 cells, 113 to 117, stores the shelf ID, its row, its own cell index
            // and item 80, so any occupied cell points back to the shelf.
            VariablesGlobales.estanterias[lineaactualfacturas, columnaactualsolar + incrementodecasilla, 0] = VariablesGlobales.IdActual;
            VariablesGlobales.estanterias[lineaactualfacturas, columnaactualsolar + incrementodecasilla, 1] = lineaactualfacturas;
            VariablesGlobales.estanterias[lineaactualfacturas, columnaactualsolar + incrementodecasilla, 2] = columnaactualsolar + incrementodecasilla;
            VariablesGlobales.estanterias[lineaactualfacturas, columnaactualsolar + incrementodecasilla, 3] = 80;
        }

        // CASILLAS PRINCIPAL DE LA ESTANTERIA //

        VariablesGlobales.estanterias[lineaactualfacturas, columnaactualsolar, 0] = VariablesGlobales.IdActual;
        // Cell 113 then gets the full record, rewriting columns 0 to 3 with the same values and
        // adding columns 4 to 24.
        VariablesGlobales.estanterias[lineaactualfacturas, columnaactualsolar, 1] = lineaactualfacturas;
        VariablesGlobales.estanterias[lineaactualfacturas, columnaactualsolar, 2] = columnaactualsolar;
        VariablesGlobales.estanterias[lineaactualfacturas, columnaactualsolar, 3] = 80;
        VariablesGlobales.estanterias[lineaactualfacturas, columnaactualsolar, 4] = 29;
        VariablesGlobales.estanterias[lineaactualfacturas, columnaactualsolar, 5] = 1;
        VariablesGlobales.estanterias[lineaactualfacturas, columnaactualsolar, 6] = 5;
        VariablesGlobales.estanterias[lineaactualfacturas, columnaactualsolar, 7] = 10;
        // marca ninguna
        VariablesGlobales.estanterias[lineaactualfacturas, columnaactualsolar, 8] = 0;
        VariablesGlobales.estanterias[lineaactualfacturas, columnaactualsolar, 9] = 100;
        //  contenido de la estanteria cuando termina de crearse es 0
        VariablesGlobales.estanterias[lineaactualfacturas, columnaactualsolar, 10] = 0;
        VariablesGlobales.estanterias[lineaactualfacturas, columnaactualsolar, 11] = 100;
        // resto de objetos en 0
        VariablesGlobales.estanterias[lineaactualfacturas, columnaactualsolar, 12] = 0;
        VariablesGlobales.estanterias[lineaactualfacturas, columnaactualsolar, 13] = 0;
        VariablesGlobales.estanterias[lineaactualfacturas, columnaactualsolar, 14] = 0;
        VariablesGlobales.estanterias[lineaactualfacturas, columnaactualsolar, 15] = 0;
        VariablesGlobales.estanterias[lineaactualfacturas, columnaactualsolar, 16] = 0;
        VariablesGlobales.estanterias[lineaactualfacturas, columnaactualsolar, 17] = 0;
        VariablesGlobales.estanterias[lineaactualfacturas, columnaactualsolar, 18] = 0;
        VariablesGlobales.estanterias[lineaactualfacturas, columnaactualsolar, 19] = 1;
        VariablesGlobales.estanterias[lineaactualfacturas, columnaactualsolar, 20] = 0;
        VariablesGlobales.estanterias[lineaactualfacturas, columnaactualsolar, 21] = 0;
        VariablesGlobales.estanterias[lineaactualfacturas, columnaactualsolar, 22] = 0;
        VariablesGlobales.estanterias[lineaactualfacturas, columnaactualsolar, 23] = 0;
        VariablesGlobales.estanterias[lineaactualfacturas, columnaactualsolar, 24] = 0;
        // incrementamos el identificador de referenca a objeto
        VariablesGlobales.IdActual++;

        // A fixed world position, not one computed by the position helpers.
        bloque1.transform.position = new Vector3(25.4f, -85.5f, 0);
        // Capacity is set to 10 again so it holds this shelf's value when
        // CargaElementosGraficosEstanteria and DesactivaTodoslosProductos run.
        VariablesGlobales.CapacidadEstanteriaActualSeleccionado = 10;
        CargaElementosGraficosEstanteria(bloque1);
        DesactivaTodoslosProductos();
    }
    /// <summary>
    /// Builds parking block 4 on parking floor 0 directly, with type "11", model "0" and the
    /// MODULOP0011 prefab. It occupies 1 block, with shelf flag 1, price 500, support 0 and no
    /// exhaust. Unlike CreaBloqueParking it takes and advances IdActual itself, and it does not
    /// update achievements, recount free spaces or raise actualizaletreroparking.
    /// </summary>
    public void CreaBloqueInicialParking()
    {


        bloque1 = Instantiate(Resources.Load("BLOQUES/MODULOP0011")) as GameObject;
        PoneNombrealBloqueParking(bloque1, VariablesGlobales.IdActual, 0, 4, 1);
        bloque1.name = VariablesGlobales.nombrebloque;
        VariablesGlobales.bloquesparking[0, 4, 0] = "11";
        VariablesGlobales.bloquesparking[0, 4, 1] = VariablesGlobales.nombrebloque;
        VariablesGlobales.bloquesparking[0, 4, 2] = "0";
        VariablesGlobales.bloquesparking[0, 4, 3] = VariablesGlobales.IdActual.ToString();
        VariablesGlobales.bloquesparking[0, 4, 4] = "1";
        VariablesGlobales.bloquesparking[0, 4, 5] = "1";
        VariablesGlobales.bloquesparking[0, 4, 6] = "500";
        // tipo de apoyo
        VariablesGlobales.bloquesparking[0, 4, 7] = "0";
        // indica que no tiene tubos de escape por defecto.
        VariablesGlobales.bloquesparking[0, 4, 8] = "00";
        // Incremented only after column 3 stored the ID, so the next object gets a new one.
        VariablesGlobales.IdActual++;
        // Same positioning step as CreaBloqueParking; the globals it fills are read on the next
        // line.
        PosicionaBloqueParking(0, 4);
        bloque1.transform.position = new Vector3(VariablesGlobales.posbloqueparkingx, VariablesGlobales.posbloqueparkingy, VariablesGlobales.posbloqueparkingz);
    }
}
