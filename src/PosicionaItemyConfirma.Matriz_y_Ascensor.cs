/*
 * Keeps one placed item's data in the VariablesGlobales grids and scene objects: it registers the
 * item in the grid that matches its kind, creates employee rows, places or reuses elevator
 * objects, and hides stock graphics as a display count drops. The partial class's own fields
 * (plantamascercana, casillamascercana, IdEstanteria, MIitem, MIcasillas and the kind flags) are
 * the shared state every method reads, so they must be set before any call. Placement is meant to
 * run CompruebaqueMatrizestaVacia before CreaElementoenMatriz, because both pick the same grid in
 * the same flag order. Elevator objects are linked only by the name "ASC" plus the cell number:
 * CreasPivoteAscensor and MuevesPivoteAscensor give that name, and GameObject.Find looks it up
 * again. ActualizaFuerzaMostrarGeneroComprado first fills floor and cell through
 * ArreglaEstanteriaAlmacenInicial, then passes each tier object to DesActivaProducto.
 */
using UnityEngine;

public partial class PosicionaItemyConfirma : MonoBehaviour
{
    /// <summary>
    /// Acts only while both plantamascercana and casillamascercana are still 0. It then takes the
    /// floor from characters 7–8 and the cell from characters 10–12 of
    /// VariablesGlobales.estanteriaactual. That string must be at least 13 characters long with
    /// digits in those places, or Substring or int.Parse throws. The category comes from column 4
    /// of that estanterias entry.
    /// </summary>
    void ArreglaEstanteriaAlmacenInicial()
    {
        if ((plantamascercana == 0) && (casillamascercana == 0))
        {
            plantamascercana = int.Parse(VariablesGlobales.estanteriaactual.Substring(7, 2));
            casillamascercana = int.Parse(VariablesGlobales.estanteriaactual.Substring(10, 3));

            //guardamos el almacen y su contenido
            MIcategoria = (VariablesGlobales.estanterias[plantamascercana, casillamascercana, 4]);

            // Only category 29 caches the child objects "60" to "100" and loads IdEstanteria from
            // column 0 and MIitem from column 3. Other categories leave those fields unchanged.
            // Because the code reads FindChild(...).gameObject with no check, a missing child
            // throws here.
            if (MIcategoria == 29)
            {
                p60 = base.transform.FindChild("60").gameObject;
                p70 = base.transform.FindChild("70").gameObject;
                p80 = base.transform.FindChild("80").gameObject;
                p90 = base.transform.FindChild("90").gameObject;
                p100 = base.transform.FindChild("100").gameObject;

                IdEstanteria = (VariablesGlobales.estanterias[plantamascercana, casillamascercana, 0]);
                MIitem = (VariablesGlobales.estanterias[plantamascercana, casillamascercana, 3]);
            }
        }
    }

    void ActualizaFuerzaMostrarGeneroComprado()
    {
        // Runs first so that floor and cell point at a real estanterias entry before columns 7 and
        // 8 are read.
        ArreglaEstanteriaAlmacenInicial();

        VariablesGlobales.fuerzamostradogenerocomprado = string.Empty;

        float FueraMostrar = VariablesGlobales.estanterias[plantamascercana, casillamascercana, 7];
        float ActualMostrar = VariablesGlobales.estanterias[plantamascercana, casillamascercana, 8];
        // The percentage is column 8 times 100 divided by column 7. Example: column 7 = 10 and
        // column 8 = 3 gives 30.
        float porcent = (ActualMostrar * 100) / FueraMostrar;

        // With five slots the percentage is halved, so a full count gives 50 and maps onto the
        // five tiers p10 to p50. Example: 3 of 5 gives 60, halved to 30, so p40 and p50 get
        // hidden.
        if (FueraMostrar == 5)
        {
            porcent = porcent / 2;        //la mitad de casillas para mostrar
        }

        // The exclamation icon shows only when column 8 is below 1. Both branches check for null
        // because the icon may not be assigned.
        if (ActualMostrar < 1)
        {
            if (iconoexclamation != null)
            {
                //activamos el icono exclamaction
                iconoexclamation.SetActive(true);
            }
        }
        else
        {
            if (iconoexclamation != null)
            {
                //desactivamos el icono exclamaction
                iconoexclamation.SetActive(false);
            }
        }

        // The tiers are separate ifs, not else-ifs, so a low percentage hides every tier whose
        // threshold is above it. With 30, p40 through p100 and their variants are passed on, while
        // p10, p20 and p30 stay. The base objects p10 to p100 are passed without a null check, so
        // they must be assigned whenever tieneanimales is false. The B, C and D variants are
        // optional. Nothing here turns a tier back on.
        if (porcent < 10)
        {
            DesActivaProducto(p10, porcent);

            if (p10B != null)
            {
                DesActivaProducto(p10B, porcent);
            }
            if (p10C != null)
            {
                DesActivaProducto(p10C, porcent);
            }
            if (p10D != null)
            {
                DesActivaProducto(p10D, porcent);
            }
        }
        
        if (porcent < 20)
        {
            DesActivaProducto(p20, porcent);
            
            if (p20B != null)
            {
                DesActivaProducto(p20B, porcent);
            }
            if (p20C != null)
            {
                DesActivaProducto(p20C, porcent);
            }
            if (p20D != null)
            {
                DesActivaProducto(p20D, porcent);
            }
        }
        
        if (porcent < 30)
        {
            DesActivaProducto(p30, porcent);
            
            if (p30B != null)
            {
                DesActivaProducto(p30B, porcent);
            }
            if (p30C != null)
            {
                DesActivaProducto(p30C, porcent);
            }
            if (p30D != null)
            {
                DesActivaProducto(p30D, porcent);
            }
        }
        
        if (porcent < 40)
        {
            DesActivaProducto(p40, porcent);
            
            if (p40B != null)
            {
                DesActivaProducto(p40B, porcent);
            }
            if (p40C != null)
            {
                DesActivaProducto(p40C, porcent);
            }
            if (p40D != null)
            {
                DesActivaProducto(p40D, porcent);
            }
        }
        
        if (porcent < 50)
        {
            DesActivaProducto(p50, porcent);
            if (p50B != null)
            {
                DesActivaProducto(p50B, porcent);
            }
            if (p50C != null)
            {
                DesActivaProducto(p50C, porcent);
            }
            if (p50D != null)
            {
                DesActivaProducto(p50D, porcent);
            }
        }

        // Tiers 60 to 100 also need column 7 to be above 5, 6, 7, 8 and 9 in turn. For example, an
        // entry with column 7 = 7 can reach p60 and p70 but never p80 to p100.
        if ((FueraMostrar > 5) && porcent < 60)
        {
            DesActivaProducto(p60, porcent);
            
            if (p60B != null)
            {
                DesActivaProducto(p60B, porcent);
            }
            if (p60C != null)
            {
                DesActivaProducto(p60C, porcent);
            }
            if (p60D != null)
            {
                DesActivaProducto(p60D, porcent);
            }
        }
        if ((FueraMostrar > 6) && porcent < 70)
        {
            DesActivaProducto(p70, porcent);
            
            if (p70B != null)
            {
                DesActivaProducto(p70B, porcent);
            }
            
            if (p70C != null)
            {
                DesActivaProducto(p70C, porcent);
            }
            
            if (p70D != null)
            {
                DesActivaProducto(p70D, porcent);
            }
        }
        if ((FueraMostrar > 7) && porcent < 80)
        {
            DesActivaProducto(p80, porcent);
            
            if (p80B != null)
            {
                DesActivaProducto(p80B, porcent);
            }
            
            if (p80C != null)
            {
                DesActivaProducto(p80C, porcent);
            }
            
            if (p80D != null)
            {
                DesActivaProducto(p80D, porcent);
            }
        }
        if ((FueraMostrar > 8) && porcent < 90)
        {
            DesActivaProducto(p90, porcent);
            
            if (p90B != null)
            {
                DesActivaProducto(p90B, porcent);
            }
            
            if (p90C != null)
            {
                DesActivaProducto(p90C, porcent);
            }
            
            if (p90D != null)
            {
                DesActivaProducto(p90D, porcent);
            }
        }
        if ((FueraMostrar > 9) && porcent < 100)
        {
            DesActivaProducto(p100, porcent);
            
            if (p100B != null)
            {
                DesActivaProducto(p100B, porcent);
            }
            
            if (p100C != null)
            {
                DesActivaProducto(p100C, porcent);
            }
            
            if (p100D != null)
            {
                DesActivaProducto(p100D, porcent);
            }
        }

        // Stores the percentage after any halving, so for the five-slot case it tops out at 50.
        ultimoporcentaje = porcent;
    }

    /// <summary>
    /// Points an existing elevator at this item instead of creating one. Floors 0 and 1 set
    /// estaenbaja straight away, since bloques is read at row plantamascercana - 2 and would
    /// otherwise get a negative index. From floor 2 up, estaenbaja depends on column 5 of the block
    /// under the cell being "0".
    /// </summary>
    void MuevesPivoteAscensor()
    {
        bool estaenbaja = false;
        if (plantamascercana == 0 || plantamascercana == 1)
        {
            estaenbaja = true;
        }
        else
        {
            // DevuelveBloqueenPosicionCasilla turns the cell number into the block index used as
            // the second dimension of bloques.
            int MicasillonEstanteriaACorregir = moduloscomunes.DevuelveBloqueenPosicionCasilla(casillamascercana);

            if (VariablesGlobales.bloques[plantamascercana - 2, MicasillonEstanteriaACorregir, 5] == "0")
            {
                estaenbaja = true;
            }
        }

        if (estaenbaja)
        {
            VariablesGlobales.identificadorpuertaascensor = IdEstanteria;
            VariablesGlobales.casillapuertaascensor = casillamascercana;
            // The stored door floor is one below plantamascercana. Example: floor 1 gives 0.
            VariablesGlobales.plantapuertaascensor = plantamascercana - 1;

            string vp = string.Empty;

            if (this.ascensor != null)
            {
                vp = this.ascensor.name;
                // Renaming to "ASC" plus the cell lets later GameObject.Find calls in both
                // elevator methods find this object from the cell alone. The old name is kept in
                // vp just for the log.
                this.ascensor.name = "ASC" + VariablesGlobales.casillapuertaascensor;
                this.ascensor.GetComponent<ascensor>().casillaascensor = casillamascercana;
                this.ascensor.GetComponent<ascensor>().IdAscensor = IdEstanteria;
                // Records IdEstanteria in column 0 of the plantasllamadas row for the door floor.
                this.ascensor.GetComponent<ascensor>().plantasllamadas[VariablesGlobales.plantapuertaascensor, 0] = IdEstanteria;
            }
            Debug.Log("ascensor base movido de sitio de: " + vp + " a: " + (this.ascensor != null ? this.ascensor.name : string.Empty));
        }
        else
        {
            // Looks up the elevator by the "ASC" naming convention. If no object has that name,
            // this.ascensor becomes null, the globals below are still written, and no door is
            // created.
            string nomascensor = "ASC" + casillamascercana;
            this.ascensor = GameObject.Find(nomascensor);
            Debug.Log("localizado ascensor en planta baja: " + this.ascensor);

            VariablesGlobales.identificadorpuertaascensor = IdEstanteria;
            VariablesGlobales.plantapuertaascensor = plantamascercana;
            // Here plantapuertaascensor keeps plantamascercana, while plantapuertaascensornueva
            // and the new door use plantamascercana - 1.
            VariablesGlobales.plantapuertaascensornueva = plantamascercana - 1;
            Debug.Log("planta mas cercana: " + plantamascercana + " IdEstanteria: " + IdEstanteria);

            if (this.ascensor != null)
            {
                this.ascensor.GetComponent<ascensor>().CreaPuertaNuevaAscensor(plantamascercana - 1, IdEstanteria, casillamascercana);
            }
        }
    }

    /// <summary>
    /// Makes the same decision as MuevesPivoteAscensor. Here, though, column 5 being "0", empty or
    /// null all set estaenbaja. When it is set, a new object is made from the "ascensor" resource
    /// instead of reusing this.ascensor.
    /// </summary>
    void CreasPivoteAscensor()
    {
        Debug.Log(plantamascercana + " " + casillamascercana + " " + IdEstanteria);

        bool estaenbaja = false;
        if (plantamascercana == 0 || plantamascercana == 1)
        {
            estaenbaja = true;
        }
        else
        {
            int MicasillonEstanteriaACorregir = moduloscomunes.DevuelveBloqueenPosicionCasilla(casillamascercana);

            Debug.Log("plantamasbaja en la planta " + plantamascercana + " " + casillamascercana + " " + IdEstanteria +
                " micasillon " + MicasillonEstanteriaACorregir);

            if (VariablesGlobales.bloques[plantamascercana - 2, MicasillonEstanteriaACorregir, 5] == "0" ||
                VariablesGlobales.bloques[plantamascercana - 2, MicasillonEstanteriaACorregir, 5] == string.Empty ||
                VariablesGlobales.bloques[plantamascercana - 2, MicasillonEstanteriaACorregir, 5] == null)
            {
                estaenbaja = true;

                Debug.Log("ascensor con plantamasbaja en la planta " + plantamascercana + " " + casillamascercana + " " + IdEstanteria +
                    " micasillon " + MicasillonEstanteriaACorregir);
            }
        }

        if (estaenbaja)
        {
            VariablesGlobales.identificadorpuertaascensor = IdEstanteria;
            VariablesGlobales.casillapuertaascensor = casillamascercana;
            VariablesGlobales.plantapuertaascensor = plantamascercana - 1;

            // The elevator is placed at this item's position with no rotation, then given the
            // "ASC" plus cell name that the else branch and MuevesPivoteAscensor search for.
            this.ascensor = GameObject.Instantiate(Resources.Load("ascensor"), base.gameObject.transform.position, Quaternion.identity) as GameObject;

            this.ascensor.name = "ASC" + VariablesGlobales.casillapuertaascensor;

            Debug.Log("ascensor creado: " + this.ascensor.name + " en planta " + plantamascercana);
        }
        else
        {
            string nomascensor = "ASC" + casillamascercana;
            // If no elevator already carries this cell's name, this.ascensor is left null and only
            // the globals change.
            this.ascensor = GameObject.Find(nomascensor);

            Debug.Log("localizado ascensor en planta baja: " + this.ascensor);

            VariablesGlobales.identificadorpuertaascensor = IdEstanteria;
            VariablesGlobales.plantapuertaascensor = plantamascercana;
            VariablesGlobales.plantapuertaascensornueva = plantamascercana - 1;

            if (this.ascensor != null)
            {
                this.ascensor.GetComponent<ascensor>().CreaPuertaNuevaAscensor(plantamascercana - 1, IdEstanteria, casillamascercana);
            }
        }
    }

    /// <summary>
    /// Claims the first free row of VariablesGlobales.empleados, meaning the first row whose column
    /// 0 is 0. The search starts at row 1, so row 0 is never used. If rows 1 to empleadosmaximos -
    /// 1 are all taken, nothing is written and IdPersonajeActual is left as it was.
    /// </summary>
    void CreaEmpleadoenMatriz(int tipoempleado)
    {
        for (int i = 1; i < VariablesGlobales.empleadosmaximos; i++)
        {
            if (VariablesGlobales.empleados[i, 0] == 0)
            {
                Debug.Log("Creaempleado en indice matriz " + i + " num. empleados: " + VariablesGlobales.NumerodeEmpleadosExistentes + " ID " + IdEstanteria);
                // Exposes the new row's index to other code through the global.
                VariablesGlobales.IdPersonajeActual = i;
                // Column 0 is the test for whether a row is taken, so IdEstanteria must be nonzero
                // or this row will look free on the next call.
                VariablesGlobales.empleados[i, 0] = IdEstanteria;
                VariablesGlobales.empleados[i, 1] = tipoempleado;	//tipoempleado
                VariablesGlobales.empleados[i, 2] = plantamascercana;
                VariablesGlobales.empleados[i, 3] = 0;    //si se está moviendo hay un 1
                VariablesGlobales.empleados[i, 4] = 0; //se estará moviendo hasta alcanzar el destino 1
                VariablesGlobales.empleados[i, 5] = 0;
                VariablesGlobales.empleados[i, 6] = 0;
                VariablesGlobales.empleados[i, 7] = VariablesGlobales.DIA;
                VariablesGlobales.empleados[i, 8] = MIprecio;
                VariablesGlobales.empleados[i, 9] = 0;
                VariablesGlobales.empleados[i, 10] = 0;
                VariablesGlobales.empleados[i, 11] = 0;
                VariablesGlobales.empleados[i, 12] = 0;
                VariablesGlobales.empleados[i, 13] = 0;
                VariablesGlobales.empleados[i, 14] = 0;
                VariablesGlobales.empleados[i, 15] = 0;
                VariablesGlobales.empleados[i, 16] = 0;
                VariablesGlobales.empleados[i, 17] = 0; //orden a desempeñar si es segurata 1 tumbado, 2 sentado, 3 de pie
                VariablesGlobales.empleados[i, 18] = 0;
                // Column 19 rounds the x position up. Example: 3.2 gives 4 and -3.2 gives -3.
                VariablesGlobales.empleados[i, 19] = Mathf.CeilToInt(base.transform.position.x);
                VariablesGlobales.empleados[i, 20] = 0;
                VariablesGlobales.empleados[i, 21] = 0;
                VariablesGlobales.empleados[i, 22] = 0;
                VariablesGlobales.empleados[i, 23] = 0;
                VariablesGlobales.empleados[i, 24] = 0;
                // Stops after one row, so each call creates at most one employee.
                break;
            }
        }
    }

    /// <summary>
    /// Scans cells casillamascercana to casillamascercana + MIcasillas - 1 in the one grid picked
    /// by the flags. The flags are checked in this order: iluminacion, ornamentacion (sillasmesas
    /// or ornamentacion), ventilacion, puertadeentrada, otherwise estanterias. The scan returns
    /// false at the first nonzero id in column 0. Example: start 4 with MIcasillas 3 checks cells
    /// 4, 5 and 6. The span must fit inside the grid's second dimension. puertadeentrada has no
    /// floor dimension, so it is checked by cell only.
    /// </summary>
    bool CompruebaqueMatrizestaVacia()
    {
        //comprobar si toda la matriz está vacia
        for (int j = casillamascercana; j < casillamascercana + MIcasillas; j++)
        {
            if (esiluminacion)
            {
                if (VariablesGlobales.iluminacion[plantamascercana, j, 0] != 0)
                {
                    return false;
                }
            }
            else if (esornamentacion)
            {
                if (essillaomesa)
                {
                    if (VariablesGlobales.sillasmesas[plantamascercana, j, 0] != 0)
                    {
                        return false;
                    }
                }
                else
                {
                    if (VariablesGlobales.ornamentacion[plantamascercana, j, 0] != 0)
                    {
                        return false;
                    }
                }
            }
            else if (esventilacion)
            {
                if (VariablesGlobales.ventilacion[plantamascercana, j, 0] != 0)
                {
                    return false;
                }
            }
            else if (esunapuertadeentrada)
            {
                if (VariablesGlobales.puertadeentrada[j, 0] != 0)
                {
                    return false;
                }
            }
            else
            {
                if (VariablesGlobales.estanterias[plantamascercana, j, 0] != 0)
                {
                    return false;
                }
            }
        }

        // When MIcasillas is below 1 the loop never runs and would report the cells as empty. This
        // check makes zero-width items always fail.
        if (MIcasillas < 1)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Uses the same flag order as CompruebaqueMatrizestaVacia, so it writes to the grid that was
    /// just checked. Each cell gets the id, the floor, its own cell index and the item in columns
    /// 0–3. The scene creation call sits inside the loop and always gets the starting cell
    /// casillamascercana, so an item spanning 3 cells makes that call three times with the same
    /// arguments.
    /// </summary>
    void CreaElementoenMatriz()
    {
        for (int i = casillamascercana; i < casillamascercana + MIcasillas; i++)
        {
            if (esiluminacion)
            {
                VariablesGlobales.iluminacion[plantamascercana, i, 0] = IdEstanteria;
                VariablesGlobales.iluminacion[plantamascercana, i, 1] = plantamascercana;
                VariablesGlobales.iluminacion[plantamascercana, i, 2] = i;
                VariablesGlobales.iluminacion[plantamascercana, i, 3] = MIitem;

                //crea iluminacion
                CreaElementoIluminacionMatrizdelEscenario(plantamascercana, casillamascercana, IdEstanteria, MIitem, MIcategoria, MItipogenero, MIcasillas, MIcapacidad,
                    MIcontenidoactual, MIprecio, MIMarcaActual, MIincrementoporcentaje, MItiempodecreacion, MInivelactual, MInivelmaximo, MIdato9,
                    MIdato10, MIdato11);
            }
            else if (esornamentacion)
            {
                if (essillaomesa)
                {
                    VariablesGlobales.sillasmesas[plantamascercana, i, 0] = IdEstanteria;
                    VariablesGlobales.sillasmesas[plantamascercana, i, 1] = plantamascercana;
                    VariablesGlobales.sillasmesas[plantamascercana, i, 2] = i;
                    VariablesGlobales.sillasmesas[plantamascercana, i, 3] = MIitem;

                    //crea ornamentacion
                    CreaElementoOrnamentacionMatrizdelEscenario(plantamascercana, casillamascercana, IdEstanteria, MIitem, MIcategoria, MItipogenero, MIcasillas,
                        MIcapacidad, MIcontenidoactual, MIprecio, MIMarcaActual, MIincrementoporcentaje, MItiempodecreacion, MInivelactual, MInivelmaximo, MIdato15);
                }
                else
                {
                    VariablesGlobales.ornamentacion[plantamascercana, i, 0] = IdEstanteria;
                    VariablesGlobales.ornamentacion[plantamascercana, i, 1] = plantamascercana;
                    VariablesGlobales.ornamentacion[plantamascercana, i, 2] = i;
                    VariablesGlobales.ornamentacion[plantamascercana, i, 3] = MIitem;

                    //crea ornamentacion
                    CreaElementoOrnamentacionMatrizdelEscenario(plantamascercana, casillamascercana, IdEstanteria, MIitem, MIcategoria, MItipogenero, MIcasillas,
                        MIcapacidad, MIcontenidoactual, MIprecio, MIMarcaActual, MIincrementoporcentaje, MItiempodecreacion, MInivelactual, MInivelmaximo, MIdato15);

                    //crea display?
                    if (esundisplay || esundisplayfijo)
                    {
                        // Only non-chair ornamentacion items with a display flag register TEXTO in
                        // the display grid. Like the creation call, this happens once per covered
                        // cell.
                        CreaElementoDisplayenMatrizDisplays(TEXTO, plantamascercana, casillamascercana, IdEstanteria);
                    }
                }
            }
            else if (esventilacion)
            {
                VariablesGlobales.ventilacion[plantamascercana, i, 0] = IdEstanteria;
                VariablesGlobales.ventilacion[plantamascercana, i, 1] = plantamascercana;
                VariablesGlobales.ventilacion[plantamascercana, i, 2] = i;
                VariablesGlobales.ventilacion[plantamascercana, i, 3] = MIitem;

                //crea ventilacion
                CreaElementoVentilacionMatrizdelEscenario(plantamascercana, casillamascercana, IdEstanteria, MIitem, MIcategoria, MItipogenero, MIcasillas, MIcapacidad,
                    MIcontenidoactual, MIprecio, MIMarcaActual, MIincrementoporcentaje, MItiempodecreacion, MInivelactual, MInivelmaximo);

            }
            else if (esunapuertadeentrada)
            {
                VariablesGlobales.puertadeentrada[i, 0] = IdEstanteria;
                VariablesGlobales.puertadeentrada[i, 1] = plantamascercana;
                VariablesGlobales.puertadeentrada[i, 2] = i;
                VariablesGlobales.puertadeentrada[i, 3] = MIitem;

                //crea puerta de acceso
                CreaElementoPuertadeEntradaMatrizdelEscenario(plantamascercana, casillamascercana, IdEstanteria, MIitem, MIcategoria, MItipogenero, MIcasillas,
                            MIcapacidad, MIcontenidoactual, MIprecio, MIMarcaActual, MIincrementoporcentaje, MItiempodecreacion, MInivelactual, MInivelmaximo);

            }
            else
            {
                // The estanterias branch is the only one that also clears incidents by category.
                VariablesGlobales.estanterias[plantamascercana, i, 0] = IdEstanteria;
                VariablesGlobales.estanterias[plantamascercana, i, 1] = plantamascercana;
                VariablesGlobales.estanterias[plantamascercana, i, 2] = i;
                VariablesGlobales.estanterias[plantamascercana, i, 3] = MIitem;
                
                //crea estanterias
                CreaElementoMatrizdelEscenario(plantamascercana, casillamascercana, IdEstanteria, MIitem, MIcategoria, MItipogenero, MIcasillas, MIcapacidad,
                                                                      MIcontenidoactual, MIprecio, MIMarcaActual, MIincrementoporcentaje, MItiempodecreacion, MInivelactual, MInivelmaximo, MIdato9,
                                                                      MIdato10, MIdato11);

                //si ha puesto caja registradora retiramos incidencia
                if (MIcategoria == 28)		//caja registradora
                {
                    // Each category check is its own if and runs once per covered cell. The bar
                    // (26) passes plantamascercana, while the other categories pass -1.
                    moduloscomunes.EliminaIncidencia(9, -1); 
                }

                //si ha puesto el colgador eliminamos incidencia
                if (MIcategoria == 29)
                {
                    moduloscomunes.EliminaIncidencia(6, -1);
                }

                //si ha puesto bar eliminamos incidencia
                if (MIcategoria == 26)
                {
                    moduloscomunes.EliminaIncidencia(16, plantamascercana);
                }

                //si ha puesto taquilla eliminamos incidencia
                if (MIcategoria == 30)
                {
                    moduloscomunes.EliminaIncidencia(25, -1);
                }
            }
        }
    }

    /// <summary>
    /// Undoes a move: it puts the object back at posicionoriginal and the anchor sprite at the same
    /// x and y with z forced to 0. It then writes the item into its original cells again.
    /// </summary>
    void PosicionaElementoenMismoPunto()
    {
        //volvemos a posicionar
        transform.position = new Vector3(posicionoriginal.x, posicionoriginal.y, posicionoriginal.z);
        spriteanclaje.transform.position = new Vector3(transform.position.x, transform.position.y, 0);
        // Cell and floor must be restored before CreaElementoenMatriz runs, because that method
        // reads these fields. Doing it in the other order would write the item at whatever cell
        // and floor the fields held.
        casillamascercana = CASILLAoriginal;
        plantamascercana = PLANTAoriginal;

        CreaElementoenMatriz();
    }

    /// <summary>
    /// Works in one of two modes. When tieneanimales is true, objeto is ignored and a child named
    /// "A" plus a number is destroyed based on the percentage. Otherwise objeto itself is hidden.
    /// </summary>
    void DesActivaProducto(GameObject objeto, float porcenti)
    {
        if (tieneanimales)
        {
            // The cast truncates, and only the exact values 0, 10, ..., 90 match a case, so
            // something like 35 or 45.5 destroys nothing. Example: 30 destroys A40. The caller
            // passes the same percentage for every tier, so one update targets only that one
            // child. Higher children go only if an earlier update landed exactly on their value.
            int micase = (int)porcenti;
            switch (micase)
            {
                case 0:
                    // The live child is looked up by name first. If it is already gone, the cached
                    // field is used.
                    Transform t0 = base.gameObject.transform.FindChild("A10");
                    if (t0 != null)
                    {
                        A10 = base.gameObject.transform.FindChild("A10").gameObject;
                    }
                    if (A10 != null)
                    {
                        Destroy(A10);
                    }
                    break;
                case 10:
                    Transform t10 = base.gameObject.transform.FindChild("A20");
                    if (t10 != null)
                    {
                        A20 = base.gameObject.transform.FindChild("A20").gameObject;
                    }
                    if (A20 != null)
                    {
                        Destroy(A20);
                    }
                    break;
                case 20:
                    Transform t20 = base.gameObject.transform.FindChild("A30");
                    if (t20 != null)
                    {
                        A30 = base.gameObject.transform.FindChild("A30").gameObject;
                    }
                    if (A30 != null)
                    {
                        Destroy(A30);
                    }
                    break;
                case 30:
                    Transform t30 = base.gameObject.transform.FindChild("A40");
                    if (t30 != null)
                    {
                        A40 = base.gameObject.transform.FindChild("A40").gameObject;
                    }
                    if (A40 != null)
                    {
                        Destroy(A40);
                    }
                    break;
                case 40:
                    Transform t40 = base.gameObject.transform.FindChild("A50");
                    if (t40 != null)
                    {
                        A50 = base.gameObject.transform.FindChild("A50").gameObject;
                    }
                    if (A50 != null)
                    {
                        Destroy(A50);
                    }
                    break;
                case 50:
                    Transform t50 = base.gameObject.transform.FindChild("A60");
                    if (t50 != null)
                    {
                        A60 = base.gameObject.transform.FindChild("A60").gameObject;
                    }
                    if (A60 != null)
                    {
                        Destroy(A60);
                    }
                    break;
                case 60:
                    Transform t60 = base.gameObject.transform.FindChild("A70");
                    if (t60 != null)
                    {
                        A70 = base.gameObject.transform.FindChild("A70").gameObject;
                    }
                    if (A70 != null)
                    {
                        Destroy(A70);
                    }
                    break;
                case 70:
                    Transform t70 = base.gameObject.transform.FindChild("A80");
                    if (t70 != null)
                    {
                        A80 = base.gameObject.transform.FindChild("A80").gameObject;
                    }
                    if (A80 != null)
                    {
                        Destroy(A80);
                    }
                    break;
                case 80:
                    Transform t80 = base.gameObject.transform.FindChild("A90");
                    if (t80 != null)
                    {
                        A90 = base.gameObject.transform.FindChild("A90").gameObject;
                    }
                    if (A90 != null)
                    {
                        Destroy(A90);
                    }
                    break;
                case 90:
                    Transform t90 = base.gameObject.transform.FindChild("A100");
                    if (t90 != null)
                    {
                        A100 = base.gameObject.transform.FindChild("A100").gameObject;
                    }
                    if (A100 != null)
                    {
                        Destroy(A100);
                    }
                    break;
            }
        }
        else
        {
            // Only active objects are handled, so hiding the same tier again changes nothing.
            if (objeto.activeInHierarchy)
            {
                int item = VariablesGlobales.estanterias[plantamascercana, casillamascercana, 3];

                //comprobamos si es una pieza de ropa de tipo colgador el que suelta producto
                bool es_tipo_colgador = muestragenerotipocolgador;
                // When muestragenerotipocolgador is true, actualizapiezaderopa is set and
                // PRODUCTOSprite cleared, so the sprite is set to null before the object is
                // deactivated. When it is false, actualizapiezaderopa keeps its earlier value, and
                // if that is true the current PRODUCTOSprite is applied. Either way objeto must
                // have a SpriteRenderer when that line runs.
                if (es_tipo_colgador)
                {
                    //entramos solo una vez para obtener la apariencia inicial del producto
                    actualizapiezaderopa = true;
                    PRODUCTOSprite = null;
                }
                if (actualizapiezaderopa)
                {
                    objeto.GetComponent<SpriteRenderer>().sprite = PRODUCTOSprite;
                }

                objeto.SetActive(false);
            }
        }
    }
}
