/*
 * Shared scene helpers for moduloscomunes: they reload the saved floor and wall textures for the
 * current game from text files, applying them to the scene sprites and to the
 * VariablesGlobales.suelos and paredes matrices. They also build the names carried by blocks,
 * their floor and wall tiles and stairs, compute placement coordinates, spawn repair icons and
 * animals, and answer a few type and fire checks. Naming and loading are tied: PoneNombrealBloque
 * renames tiles to names such as "B03SUP02C01", and the loaders find those tiles with
 * GameObject.Find and read row, planta and casilla back from fixed character positions in the
 * name. Most methods return nothing and leave their results in VariablesGlobales fields
 * (nombrebloque, posbloque*, posbloqueparking*), so a caller must read them before the next call
 * overwrites them. The two loaders also share instance fields of the class (ficheronivel,
 * resultado, plantasuelo, casillasuelo) as scratch.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// CLASE QUE CONTIENE METODOS QUE TRABAJAN CON ELEMENTOS DE LA ESCENA O STRINGS, LA MAYORIA UTILIZADOS VARIAS ESCENAS, LUEGO SUS OBJETOS SERAN HEREDADOS POR
/// VARIOS SCRIPTS PARA SUS ESCENAS
/// </summary>
public partial class moduloscomunes : MonoBehaviour {

    /// <summary>
    /// Rebuilds the floor matrix for the current game and re-textures each saved floor tile found
    /// in the scene; the raw file text is then copied into VariablesGlobales.SUELOS.
    /// </summary>
    public void CargaTodoslosSuelos(int planta = -1)
    {
        // Called before the file is read, so it runs even when the load below fails.
        InicializaMatrizSuelos();
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString()+"SUEL";
        // The lines in VariablesGlobales.linesFromfile are applied only when CargaStringTexto
        // reports success; on failure no tile is touched.
        resultado = CargaStringTexto(ficheronivel);
        if (resultado == true) {
      
         contadorlineas = 1;
         foreach (string line in VariablesGlobales.linesFromfile)
          {
            contadorlineas++;
            // Empty lines, such as one left by a trailing newline, are skipped before any
            // Substring call.
            if (line != string.Empty)
            {
                // Each line is a tile name, one separator character and a three-digit texture
                // code, e.g. "B03SUP02C01", a separator, then "007": characters 6-7 give planta
                // "02" and the last three give index 7 into texturassuelos.
                string mslinea = line.ToString();
                plantasuelo = mslinea.Substring(6, 2);
                string mistr = mslinea.Substring(mslinea.Length - 3, 3);
                int eltexturado = int.Parse(mistr); 

                // solo carga los suelos que sean diferentes a la de inicio que ya están puestos en memoria en la imagensuelos
                if (VariablesGlobales.identificadorsuelo != mslinea.Substring(mslinea.Length - 3, 3))
                    {
                    // Drops the code and its separator (four characters), leaving the bare tile
                    // name used for the lookup.
                    mslinea = mslinea.Substring(0, mslinea.Length - 4);

                    // GameObject.Find returns only active objects, so lines for tiles that are not
                    // active in the current scene are skipped.
                    GameObject SUELOPOSICION = GameObject.Find(mslinea);
                        if (SUELOPOSICION != null)
                        {
                            // With the naming from PoneNombrealBloque, "B03SUP02C01" yields fila
                            // "03" (the casillon), planta "02" and casilla "01"; planta is read
                            // again here, but stripping only removed the tail, so it is unchanged.
                            string mifila = mslinea.Substring(1, 2);
                            plantasuelo = mslinea.Substring(6, 2);
                            casillasuelo = mslinea.Substring(9, 2);   
                                                              
                           bool CargaSuelos = false;
                            // A cargarsoloplantaparedes of -1 loads every planta; any other value
                            // loads only tiles whose planta equals it, so "02" passes when the
                            // filter is 2.
                            if (VariablesGlobales.cargarsoloplantaparedes == -1)
                            {
                                CargaSuelos = true;
                            }
                            else
                            {
                                if (int.Parse(plantasuelo) == VariablesGlobales.cargarsoloplantaparedes)
                                {
                                    CargaSuelos = true;
                                }
                            }
                            if (CargaSuelos == true)
                            {
                                /// cargamos el material
                                GameObject mate = Resources.Load(VariablesGlobales.texturassuelos[eltexturado], typeof(GameObject)) as GameObject;
                                // Copies sprite and color from the prefab named by the texture
                                // code instead of instantiating it, so the scene tile keeps its
                                // name, position and hierarchy.
                                SUELOPOSICION.GetComponent<SpriteRenderer>().sprite = mate.GetComponent<SpriteRenderer>().sprite;
                                SUELOPOSICION.GetComponent<SpriteRenderer>().color = mate.GetComponent<SpriteRenderer>().color;



                                // Flattens fila and casilla into one column per planta: with
                                // casillasparedsueloporbloque of 4, fila 03 and casilla 01 give
                                // 3*4+1 = 13.
                                int posicion = (int.Parse(mifila) * VariablesGlobales.casillasparedsueloporbloque) + int.Parse(casillasuelo);

                                // Stores the whole original line, texture code included, so the
                                // matrix keeps exactly what the file held for that tile.
                                VariablesGlobales.suelos[int.Parse(plantasuelo), posicion] = line;

                            }
                        }

                    }
            }
          }
        }

        // Runs whether or not the load succeeded, copying whatever text
        // VariablesGlobales.stringFromfile holds at this point.
        VariablesGlobales.SUELOS = VariablesGlobales.stringFromfile;

       
        
    }

    /// <summary>
    /// Same pass as CargaTodoslosSuelos for walls: it resets the wall matrix, reads the "PARE" file
    /// and re-textures each wall tile it finds. Tile names such as "B03PAP02C01" are parsed at the
    /// same character positions, and each line is recorded in VariablesGlobales.paredes.
    /// </summary>
    public void CargaTodaslasParedes(int planta = -1)
    {
        InicializaMatrizParedes();
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "PARE";
        resultado = CargaStringTexto(ficheronivel);
        if (resultado == true)
        {

            contadorlineas = 1;
            foreach (string line in VariablesGlobales.linesFromfile)
            {
                contadorlineas++;
                if (line != string.Empty)
                {
                    string mslinea = line.ToString();
                    plantasuelo = mslinea.Substring(6, 2);
                    string mistr = mslinea.Substring(mslinea.Length - 3, 3);
                    int eltexturado = int.Parse(mistr);

                    // solo carga las paredes que sean diferentes a la de inicio que ya están puestos en memoria en la imagensuelos
                    if (VariablesGlobales.identificadorsuelo != mslinea.Substring(mslinea.Length - 3, 3))
                    {
                        // Removes the separator and three-digit code, as for floors.
                        mslinea = mslinea.Substring(0, mslinea.Length - 4);

                        GameObject SUELOPOSICION = GameObject.Find(mslinea);
                        if (SUELOPOSICION != null)
                        {
                            string mifila = mslinea.Substring(1, 2);
                            plantasuelo = mslinea.Substring(6, 2);
                            casillasuelo = mslinea.Substring(9, 2);

                          
                            bool CargaSuelos = false;
                            // Same planta filter as the floor loader: -1 means every planta.
                            if (VariablesGlobales.cargarsoloplantaparedes == -1)
                            {
                                CargaSuelos = true;
                            }
                            else
                            {
                                if (int.Parse(plantasuelo) == VariablesGlobales.cargarsoloplantaparedes)
                                {
                                    CargaSuelos = true;
                                }
                            }
                            if (CargaSuelos == true)
                            {
                                // The sprite named by the texture plus "T" is set first and stays
                                // only when no prefab of the plain name loads; otherwise the
                                // prefab's sprite and color replace it just below.
                                Sprite spritesuelo = Resources.Load(VariablesGlobales.texturasparedes[eltexturado] + "T", typeof(Sprite)) as Sprite;
                                SUELOPOSICION.GetComponent<SpriteRenderer>().sprite = spritesuelo;

                                GameObject prefabSuelo = Resources.Load(VariablesGlobales.texturasparedes[eltexturado], typeof(GameObject)) as GameObject;
                                if (prefabSuelo != null)
                                {
                                    SUELOPOSICION.GetComponent<SpriteRenderer>().sprite = prefabSuelo.GetComponent<SpriteRenderer>().sprite;
                                    SUELOPOSICION.GetComponent<SpriteRenderer>().color = prefabSuelo.GetComponent<SpriteRenderer>().color;
                                }

                                // Same flattening as for floors, e.g. fila 02 and casilla 03 with
                                // 4 casillas per bloque give index 11.
                                int posicion = (int.Parse(mifila) * VariablesGlobales.casillasparedsueloporbloque) + int.Parse(casillasuelo);

                                VariablesGlobales.paredes[int.Parse(plantasuelo), posicion] = line;

                            }
                        }

                    }
                }
            }
        }

        // As with SUELOS, this is set even when the file failed to load.
        VariablesGlobales.PAREDES = VariablesGlobales.stringFromfile;



    }
   

    /// <summary>
    /// CREA UN ICONO DENTRO DE UN ELEMENTO, POR EJEMPLO, ESTROPEADO
    /// icono(solo existen en su instanciacion para los estropeos)
    /// cada icono de estropeo, tendra un tiempo que estara visible, se podra controlar y destruir o eliminar bajo pedido
    /// </summary>
    public static GameObject CreaIconoReparacion(GameObject ELEMENTOESTROPEADO, int tiempoestropeo)
    {
        // Spawns a fresh copy of the "iconoREPARACION" resource at the broken element's position;
        // it gets no parent, so it does not follow the element if that moves.
        GameObject obj = Instantiate(Resources.Load("iconoREPARACION")) as GameObject;
        obj.transform.position = ELEMENTOESTROPEADO.transform.position;
        // Schedules destruction after tiempoestropeo seconds; the returned reference lets a caller
        // remove the icon earlier.
        Destroy(obj, tiempoestropeo);
        return obj;
    }

    /// <summary>
    /// crea un animal en la estanteria solicitada en la posicion pedida y del tipo solicitado
    /// 
    /// </summary>
    public static void CreaAnimal(GameObject OBJETOESTANTERIA,float porcenti, int tipoanimal)
    {
     // The cast truncates, so 29.9 becomes 29 and matches no case: only exact multiples of ten
     // from 10 to 100 create an animal, and any other value does nothing.
     int porcentaje = (int)porcenti;
     // SEmira stays empty, so every branch loads the same resource path, NombreMarcaActual + "/" +
     // ImagenProductoActual + "O".
     string SEmira = string.Empty;
     switch (porcentaje)
     {
            case 10:
                // Branches differ only in the instance name, "A" plus the percentage, e.g. "A10"
                // here and "A30" for 30.
                GameObject ANIMP10 = Instantiate(Resources.Load(VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual+SEmira+"O")) as GameObject;
                ANIMP10.gameObject.name = "A10";
                // Hands the shelf and tipoanimal to the spawned object's MovimientoAnimales, so
                // the prefab must carry that component.
                ANIMP10.GetComponent<MovimientoAnimales>().CargaTopesyAsociayColoca(OBJETOESTANTERIA, tipoanimal);
             break;
            case 20:
                GameObject ANIMP20 = Instantiate(Resources.Load(VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual + SEmira + "O")) as GameObject;
                ANIMP20.gameObject.name = "A20";
                ANIMP20.GetComponent<MovimientoAnimales>().CargaTopesyAsociayColoca(OBJETOESTANTERIA, tipoanimal);
                break;
            case 30:
                GameObject ANIMP30 = Instantiate(Resources.Load(VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual + SEmira + "O")) as GameObject;
                ANIMP30.gameObject.name = "A30";
                ANIMP30.GetComponent<MovimientoAnimales>().CargaTopesyAsociayColoca(OBJETOESTANTERIA, tipoanimal);
                break;
            case 40:
                GameObject ANIMP40 = Instantiate(Resources.Load(VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual + SEmira + "O")) as GameObject;
                ANIMP40.gameObject.name = "A40";
                ANIMP40.GetComponent<MovimientoAnimales>().CargaTopesyAsociayColoca(OBJETOESTANTERIA, tipoanimal);
                break;
            case 50:
                GameObject ANIMP50 = Instantiate(Resources.Load(VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual + SEmira + "O")) as GameObject;
                ANIMP50.gameObject.name = "A50";
                ANIMP50.GetComponent<MovimientoAnimales>().CargaTopesyAsociayColoca(OBJETOESTANTERIA, tipoanimal);
                break;
            case 60:
                GameObject ANIMP60 = Instantiate(Resources.Load(VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual + SEmira + "O")) as GameObject;
                ANIMP60.gameObject.name = "A60";
                ANIMP60.GetComponent<MovimientoAnimales>().CargaTopesyAsociayColoca(OBJETOESTANTERIA, tipoanimal);
                break;
            case 70:
                GameObject ANIMP70 = Instantiate(Resources.Load(VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual + SEmira + "O")) as GameObject;
                ANIMP70.gameObject.name = "A70";
                ANIMP70.GetComponent<MovimientoAnimales>().CargaTopesyAsociayColoca(OBJETOESTANTERIA, tipoanimal);
                break;
            case 80:
                GameObject ANIMP80 = Instantiate(Resources.Load(VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual + SEmira + "O")) as GameObject;
                ANIMP80.gameObject.name = "A80";
                ANIMP80.GetComponent<MovimientoAnimales>().CargaTopesyAsociayColoca(OBJETOESTANTERIA, tipoanimal);
                break;
            case 90:
                GameObject ANIMP90 =Instantiate(Resources.Load(VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual + SEmira + "O")) as GameObject;
                ANIMP90.gameObject.name = "A90";
                ANIMP90.GetComponent<MovimientoAnimales>().CargaTopesyAsociayColoca(OBJETOESTANTERIA, tipoanimal);
                break;
            case 100:
                GameObject ANIMP100 = Instantiate(Resources.Load(VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual + SEmira + "O")) as GameObject;
                ANIMP100.gameObject.name = "A100";
                ANIMP100.GetComponent<MovimientoAnimales>().CargaTopesyAsociayColoca(OBJETOESTANTERIA, tipoanimal);
                break;
     }   
     
     
    }



    /// <summary>
    /// Este método posiciona un bloque en función de una planta y un casillón seleccionado, se utilizará
    /// para posicionar los bloques que forman las paredes y el suelo del almacén
    /// </summary>
    ///

    public static void PosicionaBloque(int MIPLANTA, int MICASILLON)
    {
        // Casillon 4 maps to x = 0 and each step away moves one anchobloque, e.g. casillon 6 gives
        // 2 * anchobloque and casillon 1 gives -3 * anchobloque.
        VariablesGlobales.posbloquex = (MICASILLON - 4) * VariablesGlobales.anchobloque;

        // Plantas stack upward from plantayinicialbloques by alturaporplanta each.
        VariablesGlobales.posbloquey = VariablesGlobales.plantayinicialbloques + MIPLANTA * VariablesGlobales.alturaporplanta;

        VariablesGlobales.posbloquez = 0f;
    }

    /// <summary>
    /// Parking variant: it uses the same x rule with anchobloqueparking, but y subtracts
    /// alturaporplanta per planta, so higher planta numbers sit lower, below
    /// plantayinicialbloquesparking.
    /// </summary>
    public static void PosicionaBloqueParking(int MIPLANTA, int MICASILLON)
    {
        VariablesGlobales.posbloqueparkingx = (MICASILLON - 4) * VariablesGlobales.anchobloqueparking;

        VariablesGlobales.posbloqueparkingy = VariablesGlobales.plantayinicialbloquesparking - MIPLANTA * VariablesGlobales.alturaporplanta;

        VariablesGlobales.posbloqueparkingz = 0f;
    }

    /// <summary>
    /// Writes into the posbloqueparking fields shared with the parking and entrance-door methods,
    /// so they must be read before any of those runs again. x starts at -limiteplantas and moves
    /// one unit per casilla, and y drops alturaporplanta per planta from plantayinicial.
    /// </summary>
    public static void PosicionaEstanteria(int MIPLANTA, int MICASILLA)
    {
        VariablesGlobales.posbloqueparkingx =  -VariablesGlobales.limiteplantas + MICASILLA;

        VariablesGlobales.posbloqueparkingy = VariablesGlobales.plantayinicial - MIPLANTA * VariablesGlobales.alturaporplanta;

        VariablesGlobales.posbloqueparkingz = 0f;
    }

    /// <summary>
    /// Only the casilla varies here: x follows the shelf rule and y is the fixed
    /// plantayinicialpuertasdeentrada, again stored in the posbloqueparking fields.
    /// </summary>
    public static void PosicionaPuertadeEntrada(int MICASILLA)
    {
        VariablesGlobales.posbloqueparkingx = -VariablesGlobales.limiteplantas + MICASILLA;

        VariablesGlobales.posbloqueparkingy = VariablesGlobales.plantayinicialpuertasdeentrada;

        VariablesGlobales.posbloqueparkingz = 0f;
    }


    /// <summary>
    /// Este método pone el nombre a cada bloque que aparecerá en la aplicación
    /// para poder gestionarlo de ahora en adelante
    /// </summary>
    public static void PoneNombrealBloqueParking(GameObject OBJETO, int MIID, int MIPLANTA, int MICASILLON, int sepuedencolocarestanterias)
    {
        // Pads the id to four digits after the "IDBP" prefix, e.g. 7 gives "IDBP0007"; ids must be
        // 0 to 9999 for a case to match and set the prefix.
        string idbloquestring = MIID.ToString();
        switch (idbloquestring.Length)
        {
            case 1:
                {
                    VariablesGlobales.nombrebloque = "IDBP000" + idbloquestring;
                    break;
                }
            case 2:
                {
                    VariablesGlobales.nombrebloque = "IDBP00" + idbloquestring;
                    break;
                }
            case 3:
                {
                    VariablesGlobales.nombrebloque = "IDBP0" + idbloquestring;
                    break;
                }

            case 4:
                {
                    VariablesGlobales.nombrebloque = "IDBP" + idbloquestring;
                    break;
                }

        }

        // Comienza el nombrado del suelo.
        string nombresuelo = "SUP";

        // Comprobamos la planta.
        if (MIPLANTA < 10)
        {
            // Planta is padded to two digits both in the block name and in the floor stem, e.g.
            // planta 2 gives "P02" and "SUPP02".
            VariablesGlobales.nombrebloque = VariablesGlobales.nombrebloque + "P0" + MIPLANTA.ToString();
            nombresuelo = nombresuelo + "P0" + MIPLANTA.ToString();
        }
        else
        {
            VariablesGlobales.nombrebloque = VariablesGlobales.nombrebloque + "P" + MIPLANTA.ToString();
            nombresuelo = nombresuelo + "P" + MIPLANTA.ToString();
        }

        // Comprobamos el casillon.
        if (MICASILLON < 10)
        {
            // With casillon also padded, id 7, planta 2 and casillon 3 end as "IDBP0007P02C03" in
            // VariablesGlobales.nombrebloque; OBJETO itself is not renamed here.
            VariablesGlobales.nombrebloque = VariablesGlobales.nombrebloque + "C0" + MICASILLON.ToString();
        }
        else
        {
            VariablesGlobales.nombrebloque = VariablesGlobales.nombrebloque + "C" + MICASILLON.ToString();
        }


        // empezamos nombrado de icono movimiento.
        if (sepuedencolocarestanterias == 1)
        {
            // Tile names start with "B" and the two-digit casillon, e.g. "B03"; a casillon of
            // three or more digits leaves this prefix empty.
            string icono = string.Empty;
            string confirmacioncasillon = MICASILLON.ToString();
            switch (confirmacioncasillon.Length)
            {
                case 1:
                    {
                        icono = "B0" + MICASILLON.ToString();
                        break;
                    }
                case 2:
                    {
                        icono = "B" + MICASILLON.ToString();
                        break;
                    }

            }


            // Renames the four floor children from the prefab's template names to prefix + stem +
            // column, e.g. "B03SUPP02C01"; the lookups use template paths, so they only match
            // children not yet renamed.
            GameObject sup00 = OBJETO.transform.FindChild("suelo/SUPP00C00").gameObject;
            if (sup00 != null)
            {
                sup00.name = icono + nombresuelo + "C00";
            }

            GameObject sup01 = OBJETO.transform.FindChild("suelo/SUPP00C01").gameObject;
            if (sup01 != null)
            {
                sup01.name = icono + nombresuelo + "C01";
            }

            GameObject sup02 = OBJETO.transform.FindChild("suelo/SUPP00C02").gameObject;
            if (sup02 != null)
            {
                sup02.name = icono + nombresuelo + "C02";
            }

            GameObject sup03 = OBJETO.transform.FindChild("suelo/SUPP00C03").gameObject;
            if (sup03 != null)
            {
                sup03.name = icono + nombresuelo + "C03";
            }


            // comienza nombrado pared.
            nombresuelo = "PAP";


            // Comprobamos la planta.
            if (MIPLANTA < 10)
            {
                // Wall tiles use the "PAP" stem with the same two-digit planta, giving names such
                // as "B03PAPP02C00" under "fondopared".
                nombresuelo = nombresuelo + "P0" + MIPLANTA.ToString();
            }
            else
            {
                nombresuelo = nombresuelo + "P" + MIPLANTA.ToString();
            }


            // empezamos nombrado de icono movimiento.
            icono = string.Empty;
            // Recomputes the same "B" prefix as above for the wall tiles.
            confirmacioncasillon = MICASILLON.ToString();
            switch (confirmacioncasillon.Length)
            {
                case 1:
                    {
                        icono = "B0" + MICASILLON.ToString();
                        break;
                    }
                case 2:
                    {
                        icono = "B" + MICASILLON.ToString();
                        break;
                    }

            }
            // ponemos el nombre de la pared.
            GameObject pap00 = OBJETO.transform.FindChild("fondopared/PAPP00C00").gameObject;
            if (pap00 != null)
            {
                pap00.name = icono + nombresuelo + "C00";
            }

            GameObject pap01 = OBJETO.transform.FindChild("fondopared/PAPP00C01").gameObject;
            if (pap01 != null)
            {
                pap01.name = icono + nombresuelo + "C01";
            }

            GameObject pap02 = OBJETO.transform.FindChild("fondopared/PAPP00C02").gameObject;
            if (pap02 != null)
            {
                pap02.name = icono + nombresuelo + "C02";
            }

            GameObject pap03 = OBJETO.transform.FindChild("fondopared/PAPP00C03").gameObject;
            if (pap03 != null)
            {
                pap03.name = icono + nombresuelo + "C03";
            }
        }
    }


    /// <summary>
    /// Non-parking counterpart of PoneNombrealBloqueParking, using the prefix "IDB", the floor stem
    /// "SU", the wall stem "PA" and template children SUP00C0x and PAP00C0x. Its tile names, e.g.
    /// "B03SUP02C01" and "B03PAP02C01", put fila, planta and casilla at characters 1, 6 and 9, the
    /// positions CargaTodoslosSuelos and CargaTodaslasParedes read back.
    /// </summary>
    public static void PoneNombrealBloque(GameObject OBJETO, int MIID, int MIPLANTA, int MICASILLON, int sepuedencolocarestanterias)
    {
        string idbloquestring = MIID.ToString();
        switch (idbloquestring.Length)
        {
            case 1:
                {
                    // For example, id 12 gives "IDB0012", and with planta 2 and casillon 3 the
                    // final nombrebloque is "IDB0012P02C03".
                    VariablesGlobales.nombrebloque = "IDB000" + idbloquestring;
                    break;
                }
            case 2:
                {
                    VariablesGlobales.nombrebloque = "IDB00" + idbloquestring;
                    break;
                }
            case 3:
                {
                    VariablesGlobales.nombrebloque = "IDB0" + idbloquestring;
                    break;
                }

            case 4:
                {
                    VariablesGlobales.nombrebloque = "IDB" + idbloquestring;
                    break;
                }

        }

        // Comienza el nombrado del suelo.
        string nombresuelo = "SU";

        // Comprobamos la planta.
        if (MIPLANTA < 10)
        {
            VariablesGlobales.nombrebloque = VariablesGlobales.nombrebloque + "P0" + MIPLANTA.ToString();
            nombresuelo = nombresuelo + "P0" + MIPLANTA.ToString();
        }
        else
        {
            VariablesGlobales.nombrebloque = VariablesGlobales.nombrebloque + "P" + MIPLANTA.ToString();
            nombresuelo = nombresuelo + "P" + MIPLANTA.ToString();
        }

        // Comprobamos el casillon.
        if (MICASILLON < 10)
        {
            VariablesGlobales.nombrebloque = VariablesGlobales.nombrebloque  + "C0" + MICASILLON.ToString();
        }
        else
        {
            VariablesGlobales.nombrebloque = VariablesGlobales.nombrebloque + "C" + MICASILLON.ToString();
        }

        
        // empezamos nombrado de icono movimiento.
        if (sepuedencolocarestanterias == 1)
        {
            string icono = string.Empty;
            string confirmacioncasillon = MICASILLON.ToString();
            switch (confirmacioncasillon.Length)
            {
                case 1:
                    {
                        icono = "B0" + MICASILLON.ToString();
                        break;
                    }
                case 2:
                    {
                        icono = "B" + MICASILLON.ToString();
                        break;
                    }

            }


            // Floor children become e.g. "B03SUP02C00" through "B03SUP02C03", the names the floor
            // loader later finds with GameObject.Find.
            GameObject sup00 = OBJETO.transform.FindChild("suelo/SUP00C00").gameObject;
            if (sup00 != null)
            {
                sup00.name = icono + nombresuelo + "C00";
            }

            GameObject sup01 = OBJETO.transform.FindChild("suelo/SUP00C01").gameObject;
            if (sup01 != null)
            {
                sup01.name = icono + nombresuelo + "C01";
            }

            GameObject sup02 = OBJETO.transform.FindChild("suelo/SUP00C02").gameObject;
            if (sup02 != null)
            {
                sup02.name = icono + nombresuelo + "C02";
            }

            GameObject sup03 = OBJETO.transform.FindChild("suelo/SUP00C03").gameObject;
            if (sup03 != null)
            {
                sup03.name = icono + nombresuelo + "C03";
            }


            // comienza nombrado pared.
            nombresuelo = "PA";


            // Comprobamos la planta.
            if (MIPLANTA < 10)
            {
                // Same two-digit planta as the floor stem, so walls read "PAP02" for planta 2.
                nombresuelo = nombresuelo + "P0" + MIPLANTA.ToString();
            }
            else
            {
                nombresuelo = nombresuelo + "P" + MIPLANTA.ToString();
            }


            // empezamos nombrado de icono movimiento.
            icono = string.Empty;
            confirmacioncasillon = MICASILLON.ToString();
            switch (confirmacioncasillon.Length)
            {
                case 1:
                    {
                        icono = "B0" + MICASILLON.ToString();
                        break;
                    }
                case 2:
                    {
                        icono = "B" + MICASILLON.ToString();
                        break;
                    }

            }
            // ponemos el nombre de la pared.
            GameObject pap00 = OBJETO.transform.FindChild("fondopared/PAP00C00").gameObject;
            if (pap00 != null)
            {
                pap00.name = icono + nombresuelo + "C00";
            }

            GameObject pap01 = OBJETO.transform.FindChild("fondopared/PAP00C01").gameObject;
            if (pap01 != null)
            {
                pap01.name = icono + nombresuelo + "C01";
            }

            GameObject pap02 = OBJETO.transform.FindChild("fondopared/PAP00C02").gameObject;
            if (pap02 != null)
            {
                pap02.name = icono + nombresuelo + "C02";
            }

            GameObject pap03 = OBJETO.transform.FindChild("fondopared/PAP00C03").gameObject;
            if (pap03 != null)
            {
                pap03.name = icono + nombresuelo + "C03";
            }
        }
    }

    /// <summary>
    /// Este método pone el nombre a cada bloque que aparecerá en la aplicación
    /// para poder gestionarlo de ahora en adelante
    /// </summary>
    public static void PoneNombreaEscalera(GameObject OBJETO, int MIID, int MIPLANTA, int MICASILLON)
    {
        // Builds a stair name into VariablesGlobales.nombrebloque from "IES", the four-digit id
        // and the two-digit planta and casillon, e.g. id 5, planta 1 and casillon 10 give
        // "IES0005P01C10"; no child objects are renamed.
        string idbloquestring = MIID.ToString();
        switch (idbloquestring.Length)
        {
            case 1:
                {
                    VariablesGlobales.nombrebloque = "IES000" + idbloquestring;
                    break;
                }
            case 2:
                {
                    VariablesGlobales.nombrebloque = "IES00" + idbloquestring;
                    break;
                }
            case 3:
                {
                    VariablesGlobales.nombrebloque = "IES0" + idbloquestring;
                    break;
                }

            case 4:
                {
                    VariablesGlobales.nombrebloque = "IES" + idbloquestring;
                    break;
                }

        }

        if (MIPLANTA < 10)
        {
            VariablesGlobales.nombrebloque = VariablesGlobales.nombrebloque + "P0" + MIPLANTA.ToString();
        }
        else
        {
            VariablesGlobales.nombrebloque = VariablesGlobales.nombrebloque + "P" + MIPLANTA.ToString();
        }

        if (MICASILLON < 10)
        {
            VariablesGlobales.nombrebloque = VariablesGlobales.nombrebloque + "C0" + MICASILLON.ToString();
        }
        else
        {
            VariablesGlobales.nombrebloque = VariablesGlobales.nombrebloque + "C" + MICASILLON.ToString();
        }

    }

    /// <summary>
    /// Returns true while any active object tagged "Fuego" exists; when none remain it also clears
    /// INCENDIO and EVACUACION and calls EliminaIncidencia(13, planta) for every built planta, so
    /// the check has side effects.
    /// </summary>
    public static bool CompruebaExistenciadeFuego()
    {
        bool existefuego = false;

        // FindGameObjectsWithTag returns only active objects and throws if the "Fuego" tag is not
        // defined in the project.
        GameObject[] galamitre = GameObject.FindGameObjectsWithTag("Fuego");

        // The loop breaks on its first element, so it only tests whether the array is non-empty.
        foreach (GameObject rene in galamitre)
        {
            existefuego = true;
            break;

        }

        if (existefuego == false)
        {
            VariablesGlobales.INCENDIO = false;
            VariablesGlobales.EVACUACION = false;
            // Plantas are numbered from 1, so this runs from 1 to NumerodePlantasConstruidas
            // inclusive and does nothing when that count is zero.
            for (int planta = 1; planta < VariablesGlobales.NumerodePlantasConstruidas + 1; planta++)
            {
                EliminaIncidencia(13, planta);
             }

            return false;
        }


        return true;


    }

   /// <summary>
   /// Returns true for a fixed set of tipo values: 4, 5, 23, 52 to 56, 100, 125 to 130, 151, 153,
   /// 203 and 250 to 257; any other value, e.g. 124 or 131, gives false. The checks are
   /// independent, so their order does not matter.
   /// </summary>
   public static bool CompruebaArticuloRealenEstanteria(int tipo)
    {


        if (tipo == 4)
        {
            return true;
        }

        
        if (tipo == 5)
        {
            return true;
        }

        if (tipo == 23)
        {
            return true;
        }

        if (tipo == 52)
        {
            return true;
        }

        if (tipo == 53)
        {
            return true;
        }

        if (tipo == 54)
        {
            return true;
        }

        if (tipo == 55)
        {
            return true;
        }

        if (tipo == 56)
        {
            return true;
        }

        if (tipo == 100)
        {
            return true;
        }

        // Both bounds are inclusive: 125 and 130 pass.
        if (tipo >= 125 && tipo <= 130)
        {
            return true;
        }

        if (tipo == 151)
        {
            return true;
        }

        if (tipo == 153)
        {
            return true;
        }

        if (tipo == 203)
        {
            return true;
        }

        if (tipo == 250)
        {
            return true;
        }

        if (tipo == 251)
        {
            return true;
        }

        if (tipo == 252)
        {
            return true;
        }

        if (tipo == 253)
        {
            return true;
        }

        if (tipo == 254)
        {
            return true;
        }

        if (tipo == 255)
        {
            return true;
        }
        if (tipo == 256)
        {
            return true;
        }

        if (tipo == 257)
        {
            return true;
        }

        return false;
    }

   /// <summary>
   /// Sets the two shelf product types for tipo: tipo 4 in CategoriaActual 1 fills them with 1 and
   /// 2, and every other case copies TipodeGeneroActual into the first and sets the second to -1.
   /// </summary>
   public static void CargaVariablesTiposdeGenero(int tipo)
    {
        if (tipo == 4 && VariablesGlobales.CategoriaActual == 1)
        {
            VariablesGlobales.tipoproductoestanteria1 = 1;
            VariablesGlobales.tipoproductoestanteria2 = 2;
        }
        else
        {
            VariablesGlobales.tipoproductoestanteria1 = VariablesGlobales.TipodeGeneroActual;
            VariablesGlobales.tipoproductoestanteria2 = -1;
        }
    }
}
