/*
 * Provides shared helpers on the partial moduloscomunes component, all working on the static
 * arrays and counters of VariablesGlobales. The metro and bus purchase methods check the player's
 * level and combined money, mark the bought line, charge through RestaDinero and play a sound
 * chosen by the outcome. Daily statistics are added to a fixed-size table that shifts its oldest
 * row out once it is full. A long set of initialisers reset each world matrix to its starting
 * value (0, -1 or string.Empty), and they must run before those matrices are filled. The routing
 * functions decide whether a character can reach a target floor and block by escalators, or by
 * doors and lifts, and they write the chosen path into caminobloquesescaleras or the PERSONAJE
 * fields, which callers read after a true result.
 */
using System;
using UnityEngine.UI;
using UnityEngine;

public partial class moduloscomunes : MonoBehaviour {

    /// <summary>
    /// Tries to buy metro line numerolinea. The price grows with the number of lines already owned,
    /// the line must be unlocked by level, and the sum of DINEROA and DINEROB must cover the price.
    /// Each outcome plays its own sound. Only the success path changes game state: it raises
    /// actualizaPanelMETRO, sets metros[numerolinea, 0] to 1 and calls RestaDinero.
    /// </summary>
    public void CompraLineadeMetro(int numerolinea)
    {
        //Comprobar cuantas lineas de metro hay existentes
        int lineasexistentes = 0;
        // Counts every row whose column 0 holds 1, which is the mark this method writes on
        // purchase; a row with any other value is not counted as owned.
        for (int a = 0; a < VariablesGlobales.lineasmetromaximas; a++)
        {
            if (VariablesGlobales.metros[a,0] == 1) { lineasexistentes++; }
        }

        //Coste de cada nueva linea.
        int costolineadinero = 500 + (500 * lineasexistentes);

        // The price computed above is 500 plus 500 per owned line, so with two lines owned the
        // next one costs 500 + 1000 = 1500.
        bool numerodelineaesposible = false;
        switch (numerolinea)
        {
            case 1:
                numerodelineaesposible = true;
                break;
            case 2:
                if (VariablesGlobales.NIVEL >=2) {  numerodelineaesposible = true; }
                break;
            case 3:
                if (VariablesGlobales.NIVEL >= 4) { numerodelineaesposible = true; }
                break;
            case 4:
                if (VariablesGlobales.NIVEL >= 6) { numerodelineaesposible = true; }
                break;
            case 5:
                if (VariablesGlobales.NIVEL >= 8) { numerodelineaesposible = true; }
                break;
            case 6:
                if (VariablesGlobales.NIVEL >= 10) { numerodelineaesposible = true; }
                break;
            case 7:
                if (VariablesGlobales.NIVEL >= 12) { numerodelineaesposible = true; }
                break;
        }
        //Comprobar si la linea pedida es posible con el grado de nivel alcanzado
        if (numerodelineaesposible == false)
        {
            // Refused line: this plays the AUDIOdejaitem sound and changes nothing else. The
            // fields objetosonido, sonido and audioclipsonido are overwritten on every call, and
            // the instantiated sound object is not destroyed here.
            objetosonido = Instantiate(Resources.Load("AUDIOdejaitem")) as GameObject;
            sonido = objetosonido.GetComponent<AudioSource>();
            audioclipsonido = sonido.clip;
            sonido.volume = VariablesGlobales.VOLUMENFX;
            sonido.Play();
        }
        else
        {
            //Comprobar si tiene suficiente dinero
            float hayDinero = VariablesGlobales.DINEROA + VariablesGlobales.DINEROB;
            // Both money pools count together: with DINEROA at 900 and DINEROB at 700, the 1600
            // available covers a price of 1500. How the charge is split between the pools is left
            // to RestaDinero.
            if (hayDinero >= costolineadinero)
            {
                // Raises actualizaPanelMETRO in the same call that marks the line, so any reader
                // of the flag finds the new line already set. This method never clears the flag.
                VariablesGlobales.actualizaPanelMETRO = true;
                // The row is indexed by the line number itself, and the counting loop above
                // inspects the same rows for the value 1.
                VariablesGlobales.metros[numerolinea, 0] = 1;
                objetosonido = Instantiate(Resources.Load("AUDIOcash2")) as GameObject;
                sonido = objetosonido.GetComponent<AudioSource>();
                audioclipsonido = sonido.clip;
                sonido.volume = VariablesGlobales.VOLUMENFX;
                sonido.Play();
                RestaDinero(costolineadinero);
            }
            else
            {
                // Not enough money: this raises mensajenodinero and plays AUDIOnomoney without
                // charging or marking anything. The flag is only set here, never cleared.
                VariablesGlobales.mensajenodinero = true;
                objetosonido = Instantiate(Resources.Load("AUDIOnomoney")) as GameObject;
                sonido = objetosonido.GetComponent<AudioSource>();
                audioclipsonido = sonido.clip;
                sonido.volume = VariablesGlobales.VOLUMENFX;
                sonido.Play();
            }
        }
    }

    /// <summary>
    /// Bus-line counterpart of CompraLineadeMetro with the same flow. It reads autobuses and
    /// lineasbusmaximas, raises actualizaPanelBUS, and uses 400 instead of 500 as the price step.
    /// </summary>
    public void CompraLineadeBus(int numerolinea)
    {
        //Comprobar cuantas lineas de autobus hay existentes
        int lineasexistentes = 0;
        // Counts the rows of autobuses marked with 1 in column 0. The price then becomes 400 plus
        // 400 per owned line, so with three lines owned the next one costs 1600.
        for (int a = 0; a < VariablesGlobales.lineasbusmaximas; a++)
        {
            if (VariablesGlobales.autobuses[a, 0] == 1) { lineasexistentes++; }
        }

        //Coste de cada nueva linea.
        int costolineadinero = 400 + (400 * lineasexistentes);

        bool numerodelineaesposible = false;
        switch (numerolinea)
        {
            case 1:
                numerodelineaesposible = true;
                break;
            case 2:
                if (VariablesGlobales.NIVEL >= 2) { numerodelineaesposible = true; }
                break;
            case 3:
                if (VariablesGlobales.NIVEL >= 4) { numerodelineaesposible = true; }
                break;
            case 4:
                if (VariablesGlobales.NIVEL >= 6) { numerodelineaesposible = true; }
                break;
            case 5:
                if (VariablesGlobales.NIVEL >= 8) { numerodelineaesposible = true; }
                break;
            case 6:
                if (VariablesGlobales.NIVEL >= 10) { numerodelineaesposible = true; }
                break;
            case 7:
                if (VariablesGlobales.NIVEL >= 12) { numerodelineaesposible = true; }
                break;
            case 8:
                if (VariablesGlobales.NIVEL >= 14) { numerodelineaesposible = true; }
                break;
            case 9:
                if (VariablesGlobales.NIVEL >= 16) { numerodelineaesposible = true; }
                break;
            case 10:
                if (VariablesGlobales.NIVEL >= 18) { numerodelineaesposible = true; }
                break;
            case 11:
                if (VariablesGlobales.NIVEL >= 20) { numerodelineaesposible = true; }
                break;
        }
        //Comprobar si la linea pedida es posible con el grado de nivel alcanzado
        if (numerodelineaesposible == false)
        {
            objetosonido = Instantiate(Resources.Load("AUDIOdejaitem")) as GameObject;
            sonido = objetosonido.GetComponent<AudioSource>();
            audioclipsonido = sonido.clip;
            sonido.volume = VariablesGlobales.VOLUMENFX;
            sonido.Play();
        }
        else
        {
            //Comprobar si tiene suficiente dinero
            float hayDinero = VariablesGlobales.DINEROA + VariablesGlobales.DINEROB;
            // The float sum of both pools is compared with the integer price using >=, so an exact
            // match such as 1600 against 1600 is accepted.
            if (hayDinero >= costolineadinero)
            {
                VariablesGlobales.actualizaPanelBUS = true;
                // Marks the purchased row by its line number. RestaDinero is only called after the
                // success sound has started.
                VariablesGlobales.autobuses[numerolinea, 0] = 1;
                objetosonido = Instantiate(Resources.Load("AUDIOcash2")) as GameObject;
                sonido = objetosonido.GetComponent<AudioSource>();
                audioclipsonido = sonido.clip;
                sonido.volume = VariablesGlobales.VOLUMENFX;
                sonido.Play();
                RestaDinero(costolineadinero);
            }
            else
            {
                VariablesGlobales.mensajenodinero = true;
                objetosonido = Instantiate(Resources.Load("AUDIOnomoney")) as GameObject;
                sonido = objetosonido.GetComponent<AudioSource>();
                audioclipsonido = sonido.clip;
                sonido.volume = VariablesGlobales.VOLUMENFX;
                sonido.Play();
            }
        }
    }

    /// <summary>
    /// Standard Celsius to Fahrenheit conversion in float arithmetic: 25 gives 25·9 = 225, then
    /// 225/5 = 45, then 45+32 = 77.
    /// </summary>
    public static float CelsiusToFahrenheit(float celsius)
    {
        return ((celsius * 9) / 5) + 32;
    }

    /// <summary>
    /// Adds one day of statistics to VariablesGlobales.estadisticas. A row counts as free when its
    /// column 0 is 0. The first free row receives the record through
    /// CopiaDatosenMatrizEstadisticas, and the method returns. When no row is free, the table acts
    /// as a sliding window: every row moves up by one, row 0 is dropped, and the new record goes
    /// into the last row.
    /// </summary>
    public static void AlmacenaEstadisticasenMatriz()
    {
        //Si estan todos los registros cargados ya se empiezan a sustituir los anteriores segun se van almacenando datos nuevos
        bool llegalimite = false;
        // The loop either returns at the first free row or runs to the end. So llegalimite is true
        // afterwards exactly when the table has at least one row and every row is full. With
        // diasacumuladosenestadisticas at 0, nothing is stored.
        for (int a = 0; a < VariablesGlobales.diasacumuladosenestadisticas; a++)
        {
            // Column 0 holds the stored day, so a zero there is read as an unused row.
            if (VariablesGlobales.estadisticas[a, 0] == 0) { CopiaDatosenMatrizEstadisticas(a); return; }
            else { llegalimite = true; }
        }//end for

        if (llegalimite == true)
        {
            // The shift runs upward from row 1, so each row is read before it is overwritten. With
            // 30 rows, rows 1 to 29 move into rows 0 to 28, and row 29 is then rewritten with the
            // new record.
            for (int a = 1; a < VariablesGlobales.diasacumuladosenestadisticas; a++)
            {
                for (int b = 0; b < VariablesGlobales.longitudmatrizestadisticas; b++)
                {
                    VariablesGlobales.estadisticas[a - 1, b] = VariablesGlobales.estadisticas[a, b];
                }
            }//fin del for
            CopiaDatosenMatrizEstadisticas(VariablesGlobales.diasacumuladosenestadisticas - 1);
        }//end if
    }

    /// <summary>
    /// Writes the current daily counters and totals into row i. Column 0 holds the day as DIA − 1,
    /// and columns 1 to 24 hold the figures in a fixed order that readers of the table must follow.
    /// Every column from 25 up to longitudmatrizestadisticas − 1 is zeroed. The caller must pass a
    /// row index below diasacumuladosenestadisticas.
    /// </summary>
    public static void CopiaDatosenMatrizEstadisticas(int i)
    {
        // Logs the row index written each time a day is stored.
        Debug.Log("indice final matriz estadisticas: " + i);
        // AlmacenaEstadisticasenMatriz treats a column 0 equal to 0 as a free row, so the value
        // stored here decides whether the next call sees this row as used.
        VariablesGlobales.estadisticas[i, 0] = VariablesGlobales.DIA - 1;
        VariablesGlobales.estadisticas[i, 1] = VariablesGlobales.BeneficiosDiarios;
        VariablesGlobales.estadisticas[i, 2] = VariablesGlobales.BeneficiosTarjetasDiarios;
        VariablesGlobales.estadisticas[i, 3] = VariablesGlobales.DINEROACUMULADO;
        VariablesGlobales.estadisticas[i, 4] = VariablesGlobales.DINEROA;
        VariablesGlobales.estadisticas[i, 5] = VariablesGlobales.DINEROB;
        VariablesGlobales.estadisticas[i, 6] = VariablesGlobales.VentasDiarias;
        VariablesGlobales.estadisticas[i, 7] = VariablesGlobales.BeneficiosDiariosLogros;
        VariablesGlobales.estadisticas[i, 8] = VariablesGlobales.PuntosPositivosDiarios;
        VariablesGlobales.estadisticas[i, 9] = VariablesGlobales.PuntosNegativosDiarios;
        VariablesGlobales.estadisticas[i, 10] = VariablesGlobales.PUNTOSDEAGRADO;
        VariablesGlobales.estadisticas[i, 11] = VariablesGlobales.NumerodeEmpleadosExistentes;
        VariablesGlobales.estadisticas[i, 12] = VariablesGlobales.GastosDiariosSalarios;
        VariablesGlobales.estadisticas[i, 13] = VariablesGlobales.GastosDiariosDecoracion;
        VariablesGlobales.estadisticas[i, 14] = VariablesGlobales.GastosDiariosMobiliario;
        VariablesGlobales.estadisticas[i, 15] = VariablesGlobales.GastosDiariosProductos;
        VariablesGlobales.estadisticas[i, 16] = VariablesGlobales.GastosDiariosLuz;
        VariablesGlobales.estadisticas[i, 17] = VariablesGlobales.GastosDiariosAgua;
        VariablesGlobales.estadisticas[i, 18] = VariablesGlobales.GastosDiariosVentilacion;
        VariablesGlobales.estadisticas[i, 19] = VariablesGlobales.BeneficiosDiariosParking;
        VariablesGlobales.estadisticas[i, 20] = VariablesGlobales.BeneficiosDiariosBus;
        VariablesGlobales.estadisticas[i, 21] = VariablesGlobales.BeneficiosDiariosMetro;
        VariablesGlobales.estadisticas[i, 22] = VariablesGlobales.BeneficiosDiariosTaxis;
        VariablesGlobales.estadisticas[i, 23] = VariablesGlobales.BeneficiosDiariosVisitas;
        VariablesGlobales.estadisticas[i, 24] = VariablesGlobales.RobosDiarios;

        // Clears the columns past the 25 written above, so a reused row carries no leftover values
        // from an earlier record.
        for (int t = 25; t < VariablesGlobales.longitudmatrizestadisticas; t++) { VariablesGlobales.estadisticas[i, t] = 0; }
    }

    /// <summary>
    /// Zeroes the whole statistics table. Since column 0 becomes 0 in every row,
    /// AlmacenaEstadisticasenMatriz will see every row as free.
    /// </summary>
    public void InicializaMatrizEstadisticas()
    {
        for (int a = 0; a < VariablesGlobales.diasacumuladosenestadisticas; a++)
        {
            for (int t = 0; t < VariablesGlobales.longitudmatrizestadisticas; t++) { VariablesGlobales.estadisticas[a, t] = 0; }
        }
     }

    /// <summary>
    /// Fills every generator slot with -1 rather than 0. The thermometer and order matrices also
    /// start at -1, so code reading these three must treat -1 as the initial value.
    /// </summary>
    public void InicializaMatrizGeneradores()
    {
        for (int a = 0; a < VariablesGlobales.generadoresmaximos; a++)
        {
            for (int t = 0; t < VariablesGlobales.generadoreselementosdisponibles; t++) { VariablesGlobales.generadores[a, t] = -1; }
        }
    }

    /// <summary>
    /// Same -1 fill as the generators, over termometrosmaximos rows and
    /// termometroselementosdisponibles columns.
    /// </summary>
    public void InicializaMatrizTermometros()
    {
        for (int a = 0; a < VariablesGlobales.termometrosmaximos; a++)
        {
            for (int t = 0; t < VariablesGlobales.termometroselementosdisponibles; t++) { VariablesGlobales.termometros[a, t] = -1; }
        }
    }

    /// <summary>
    /// Clears every metro line row, including column 0. After this call no line counts as owned,
    /// and the next CompraLineadeMetro price falls back to 500.
    /// </summary>
    public void InicializaMatrizMetro()
    {
        for (int linea = 0; linea < VariablesGlobales.lineasmetromaximas; linea++)
        {
            //matriz = [NumerodeLinea,0]
            for (int indice = 0; indice < VariablesGlobales.longitudmatrizmetro; indice++)
            {
                VariablesGlobales.metros[linea,indice] = 0;
            }
        }
    }

    /// <summary>
    /// Clears every bus line row. Afterwards CompraLineadeBus sees no owned line and prices the
    /// next one at 400.
    /// </summary>
    public void InicializaMatrizBus()
    {
        for (int linea = 0; linea < VariablesGlobales.lineasbusmaximas; linea++)
        {
            //matriz = [NumerodeLinea,0]
            for (int indice = 0; indice < VariablesGlobales.longitudmatrizbus; indice++)
            {
                VariablesGlobales.autobuses[linea, indice] = 0;
            }
        }
    }

    public void InicializaMatrizMensajeria()
    {
        for (int a = 0; a < VariablesGlobales.empresasdemensajeriamaximas; a++)
        {
            for (int t = 0; t < VariablesGlobales.longitudmatrizmensajeria; t++) { VariablesGlobales.mensajeria[a, t] = 0; }
        }
    }

    /// <summary>
    /// Text matrices such as incidencias are reset to string.Empty rather than null. Empty string
    /// is the value the emptiness checks elsewhere in this file compare against.
    /// </summary>
    public void InicializaMatrizIncidencias()
    {
        for (int a = 0; a < VariablesGlobales.incidenciasmaximas; a++)
        {
            for (int t = 0; t < VariablesGlobales.longitudmatrizincidencias; t++) { VariablesGlobales.incidencias[a, t] = string.Empty; }
        }
    }

    public void InicializaMatrizTaxis()
    {
        for (int a = 0; a < VariablesGlobales.empresasdetaxismaximas; a++)
        {
            for (int t = 0; t < VariablesGlobales.longitudmatriztaxis; t++) { VariablesGlobales.taxis[a, t] = 0; }
        }
    }

    /// <summary>
    /// Order slots start at -1, like generators and thermometers.
    /// </summary>
    public void InicializaMatrizPedidos()
    {
        for (int a = 0; a < VariablesGlobales.pedidosmaximos; a++)
        {
            for (int t = 0; t < VariablesGlobales.longitudmatrizpedidos; t++) { VariablesGlobales.pedidos[a, t] = -1; }
        }
    }

    /// <summary>
    /// The four per-floor matrices iluminacion, ornamentacion, sillasmesas and ventilacion are each
    /// cleared over NumerodePlantasenelNivel floors and limiteplantas·2 cells per floor. In all
    /// four, the third dimension is bounded by longitudmatrizornamentacion.
    /// </summary>
    public void InicializaMatrizIluminacion()
    {
        for (int a = 0; a < VariablesGlobales.NumerodePlantasenelNivel; a++)
        {
            for (int b = 0; b < VariablesGlobales.limiteplantas * 2; b++)
            {
                for (int t = 0; t < VariablesGlobales.longitudmatrizornamentacion; t++)
                {
                    VariablesGlobales.iluminacion[a, b, t] = 0;
                }
            }
        }
    }
    public void InicializaMatrizOrnamentacion()
    {
        for (int a = 0; a < VariablesGlobales.NumerodePlantasenelNivel; a++)
        {
            for (int b = 0; b < VariablesGlobales.limiteplantas * 2; b++)
            {
                for (int t = 0; t < VariablesGlobales.longitudmatrizornamentacion; t++)
                {
                    VariablesGlobales.ornamentacion[a, b, t] = 0;
                }
            }
        }
    }

    public void InicializaMatrizOrnamentacionSillasMesas()
    {
        for (int a = 0; a < VariablesGlobales.NumerodePlantasenelNivel; a++)
        {
            for (int b = 0; b < VariablesGlobales.limiteplantas * 2; b++)
            {
                for (int t = 0; t < VariablesGlobales.longitudmatrizornamentacion; t++)
                {
                    VariablesGlobales.sillasmesas[a, b, t] = 0;
                }
            }
        }
    }

    public void InicializaMatrizVentilacion()
    {
        for (int a = 0; a < VariablesGlobales.NumerodePlantasenelNivel; a++)
        {
            for (int b = 0; b < VariablesGlobales.limiteplantas * 2; b++)
            {
                for (int t = 0; t < VariablesGlobales.longitudmatrizornamentacion; t++)
                {
                    VariablesGlobales.ventilacion[a, b, t] = 0;
                }
            }
        }
    }

    /// <summary>
    /// Resets one text entry per shelf, across estanteriasdisponiblestotales entries.
    /// </summary>
    public void InicializaMatrizContenidoEstanterias()
    {
        for (int a = 0; a < VariablesGlobales.estanteriasdisponiblestotales; a++)
        {
            VariablesGlobales.contenidoestanterias[a] = string.Empty;
        }
    }

    public void InicializaMatrizDisplays()
    {
        for (int a = 0; a < VariablesGlobales.displaysmaximos; a++)
        {
            for (int t = 0; t < VariablesGlobales.longitudmatrizdisplays; t++) { VariablesGlobales.displays[a, t] = string.Empty; }
        }
    }

    /// <summary>
    /// The floor and wall texture matrices use plantasmaximas rows and paredessuelosporplanta
    /// columns, and both are reset to string.Empty.
    /// </summary>
    public void InicializaMatrizSuelos()
    {
        for (int a = 0; a < VariablesGlobales.plantasmaximas; a++)
        {
            for (int t = 0; t < VariablesGlobales.paredessuelosporplanta; t++) { VariablesGlobales.suelos[a, t] = string.Empty; }
        }
    }
    public void InicializaMatrizParedes()
    {
        for (int a = 0; a < VariablesGlobales.plantasmaximas; a++)
        {
            for (int t = 0; t < VariablesGlobales.paredessuelosporplanta; t++) { VariablesGlobales.paredes[a, t] = string.Empty; }
        }
    }
    /// <summary>
    /// Paper balls and fires are also text matrices, and every slot of each is reset to
    /// string.Empty.
    /// </summary>
    public void InicializaMatrizBolasdePapel()
    {
        for (int a = 0; a < VariablesGlobales.bolasdepapelmaximas; a++)
        {
            for (int t = 0; t < VariablesGlobales.longitudmatrizbolasdepapel; t++) { VariablesGlobales.bolasdepapel[a, t] = string.Empty; }
        }
    }

    public void InicializaMatrizFuegos()
    {
        for (int a = 0; a < VariablesGlobales.fuegosmaximos; a++)
        {
            for (int t = 0; t < VariablesGlobales.longitudmatrizfuegos; t++) { VariablesGlobales.fuegos[a, t] = string.Empty; }
        }
    }

    /// <summary>
    /// The number of entrance door rows is limiteplantas·2, the same count used for the cells on a
    /// floor, rather than a count of floors.
    /// </summary>
    public void InicializaMatrizPuertasdeEntrada()
    {
        for (int a = 0; a < VariablesGlobales.limiteplantas * 2; a++)
        {
            for (int t = 0; t < VariablesGlobales.puertadeentradaelementosdisponibles; t++) { VariablesGlobales.puertadeentrada[a,t] = 0; }
        }
    }

    /// <summary>
    /// Clears the per-floor cell matrix read by RecuentoEstanteriasparaClientes, HayLuzenAscensores
    /// and HayBloquesenRecorridoDesdePuerta. For all three, a 0 in column 4 means an empty cell.
    /// </summary>
    public void InicializaMatrizEstanterias()
    {
        for (int a = 0; a < VariablesGlobales.NumerodePlantasenelNivel; a++)
        {
            for (int b = 0; b < VariablesGlobales.limiteplantas * 2; b++)
            {
                for (int t = 0; t < VariablesGlobales.longitudmatrizestanterias; t++)
                {
                    VariablesGlobales.estanterias[a, b, t] = 0;
                }
            }
        }
    }

    /// <summary>
    /// The outer loop starts at 1, so row 0 of empleados keeps whatever it held, and only rows 1 to
    /// empleadosmaximos − 1 are zeroed.
    /// </summary>
    public void InicializaMatrizEmpleados()
    {
        for (int a = 1; a < VariablesGlobales.empleadosmaximos; a++)
        {
            for (int b = 0; b < VariablesGlobales.longitudmatrizempleados; b++)
            {
                VariablesGlobales.empleados[a, b] = 0;
            }
        }
    }

    /// <summary>
    /// Parking blocks are reset for each parking floor up to plantasmaximasparking, with
    /// bloquesparkingporplanta entries per floor.
    /// </summary>
    public void InicializaBloquesParking()
    {
        for (int a = 0; a < VariablesGlobales.plantasmaximasparking; a++)
        {
            for (int b = 0; b < VariablesGlobales.bloquesparkingporplanta; b++)
            {
                for(int t = 0; t< VariablesGlobales.longitudmatrizbloquesparking; t++)
                {
                    VariablesGlobales.bloquesparking[a, b, t] = string.Empty;
                }
            }
        }
    }

    /// <summary>
    /// Clears escaleras. HayEscalerasMecanicasHastaDestino treats an empty column 0 as no escalator
    /// in that slot, so right after this call no escalator route exists.
    /// </summary>
    public void InicializaEscaleras()
    {
        for (int a = 0; a < VariablesGlobales.plantasmaximas; a++)
        {
            for (int b = 0; b < VariablesGlobales.escalerasporplanta; b++)
            {
                for (int t = 0; t < VariablesGlobales.longitudmatrizescaleras; t++)
                {
                    VariablesGlobales.escaleras[a, b, t] = string.Empty;
                }
            }
        }
    }

    /// <summary>
    /// Clears bloques. HayBloqueentuPosicion reports any block whose column 0 is empty as absent.
    /// </summary>
    public void InicializaBloques()
    {
        for (int a = 0; a < VariablesGlobales.plantasmaximas; a++)
        {
            for (int b = 0; b < VariablesGlobales.bloquesporplanta; b++)
            {
                for (int t = 0; t < VariablesGlobales.longitudmatrizbloques; t++)
                {
                    VariablesGlobales.bloques[a, b, t] = string.Empty;
                }
            }
        }
    }

    /// <summary>
    /// Sets each of the plantasmaximas path entries to -1. HayEscalerasMecanicasHastaDestino calls
    /// this at the start of every attempt and fills entries from index 0 upward, so the entries
    /// after the last step keep -1.
    /// </summary>
    public static void InicializaMatrizCaminoBloquesEscaleras()
    {
        for (int planta = 0; planta < VariablesGlobales.plantasmaximas; planta++) { VariablesGlobales.caminobloquesescaleras[planta] = -1; }
    }
    
    /// <summary>
    /// Recomputes ESTANTERIASPARACLIENTES from scratch. The count is reset to 0, then incremented
    /// for every cell on floors 1 to NumerodePlantasConstruidas whose type in column 4 is nonzero
    /// and below 8. Here estanterias is indexed by the floor number itself. A cell of type 3
    /// counts; cells of type 8 or 22 do not.
    /// </summary>
    public static void RecuentoEstanteriasparaClientes()
    {
        VariablesGlobales.ESTANTERIASPARACLIENTES = 0;
        //Recuento de estanterias existentes en el nivel. Casillas ocupadas > 0
        for (int planta = 1; planta < VariablesGlobales.NumerodePlantasConstruidas + 1; planta++)
        {
            for (int casilla = 0; casilla < VariablesGlobales.limiteplantas * 2; casilla++)
            {
                if(VariablesGlobales.estanterias[planta,casilla,4] != 0 && VariablesGlobales.estanterias[planta, casilla, 4] < 8) //solo estanterias de medio metro
                {
                    VariablesGlobales.ESTANTERIASPARACLIENTES++;
                }
            }
        }
    }
    
    /// <summary>
    /// Decides whether a character on floor tuplanta, block tubloque, can reach block
    /// tubloquedestino on floor buscaenplantadestino by escalators, one floor at a time. For each
    /// floor crossed, it takes the first usable escalator that can be reached on foot from the
    /// current block, scanning in an order chosen at random. It records that block in
    /// caminobloquesescaleras and carries on from the same block on the next floor. A final walk
    /// check on the destination floor decides the result. A failed attempt is repeated, up to four
    /// attempts in all. IdPersonaje and estado only appear in the log.
    /// </summary>
    public static bool HayEscalerasMecanicasHastaDestino(int tuplanta, int tubloque, int buscaenplantadestino, int tubloquedestino, int IdPersonaje, int estado)
    {
        /*
        Funcion que busca los bloques que hay hasta llegar a la plantadestino (buscaenplanta) y el bloquedestino (bloquedestino).
        Actua buscando escalera mecanica en la base e ir subiendo o bajando.
        Guarda los destinos en la matriz caminobloquesescaleras[planta]=destino
        -Escaleras bloqueadas "0"
        -Escaleras con aglomeracion > 0
        -Escaleras con obstaculos (fuego, excremento, goma) en este momento no se controla.
        - 26-10-17: se controla las escaleras averiadas que se cementran si el jugador lo permite con el boton rojo
        */

        int intentos = 0;
        // Each pass through the loop is one full attempt. It ends either by returning or by
        // continue after a failure, and intentos counts the retries.
        while (true)
        {
            Debug.Log(IdPersonaje + "-estado: " + estado + " --INTENTOS: " + intentos + " Busca escaleras mecanicas desde planta " + tuplanta + " y bloque " + tubloque + " hasta plantadestino " + buscaenplantadestino + " y bloque destino " + tubloquedestino);

            // The path is cleared at the start of every attempt, so a partial path from a failed
            // attempt never carries into the next one.
            InicializaMatrizCaminoBloquesEscaleras();

            // bloqueencurso holds the block where the character stands on the floor being crossed.
            // Once an escalator is chosen, it becomes that escalator's block, because the code
            // takes the ride to end at the same block position one floor away.
            int bloqueencurso = tubloque;
            bool hayconexion;
            int plantaenproceso, plantaenprocesobajada, plantaenprocesosubida;
            // contador is the next free index in caminobloquesescaleras, with one entry per floor
            // crossed, in travel order.
            int contador = 0;

            // Only a strictly higher destination takes the upward branch. An equal floor falls
            // through to the downward branch, whose loop then runs zero times, leaving only the
            // final same-floor walk check.
            if (buscaenplantadestino > tuplanta)
            {
                // plantabucleescalerabase is the zero-based row of the floor being left, running
                // from tuplanta − 1 up to buscaenplantadestino − 2. Going from floor 1 to floor 3,
                // it takes rows 0 and 1 and records two escalator blocks.
                for (int plantabucleescalerabase = tuplanta - 1; plantabucleescalerabase < buscaenplantadestino - 1; plantabucleescalerabase++) //no reiniciar su valor en cada iteracion
                {
                    hayconexion = false;
                    //busca en que bloque hay escalerabase con que conectarse
                    int orden = UnityEngine.Random.Range(0, 2); //0: busqueda cara a los bloques -> 1: busqueda dorso a los bloques. Asi se controla que cojan unas u otras preferentemente

                    // When orden is 0 the escalator slots are scanned from the first, when it is 1
                    // from the last. The first usable slot found wins, so the random choice
                    // decides which escalator is preferred when several qualify, and a retry may
                    // pick a different one.
                    if (orden == 0)
                    {
                        for (int bloquedestino = 0; bloquedestino < VariablesGlobales.escalerasporplanta; bloquedestino++)
                        {
                            // Going up, the escalator is read from the row of the current floor,
                            // the lower of the two floors it joins. The walk to it is checked on
                            // floor plantaenprocesosubida, which is the one-based number of that
                            // same floor.
                            plantaenprocesobajada = plantabucleescalerabase;
                            plantaenprocesosubida = plantabucleescalerabase + 1;

                            if (VariablesGlobales.escaleras[plantaenprocesobajada, bloquedestino, 0] != string.Empty) //existe escalera del bloque
                            {
                                // Column 8 must hold integer text, since int.Parse throws on
                                // anything else. The escalator is usable only when that value is 0
                                // or less and column 19 is not "0".
                                int estadunidireccion = int.Parse(VariablesGlobales.escaleras[plantaenprocesobajada, bloquedestino, 8]);
                                //Indices 3 y 4 no valen pues son para indicar si estan bloqueadas en el sentido la planta de partida/destino.
                                //19-04-18: llamamos a la funcion hay bloque que controla si la escalera esta operativa (comprueba indice 19)
                                //reconfirmamos el dato por q no esta la opcion de contemplar escaleras invadidas
                                if (estadunidireccion <= 0 && VariablesGlobales.escaleras[plantaenprocesobajada, bloquedestino, 19] != "0")
                                {
                                    // HayBloquesenRecorrido confirms that the character can walk
                                    // from bloqueencurso to this escalator's block on the current
                                    // floor. The break ends the scan at the first block that
                                    // passes.
                                    hayconexion = HayBloquesenRecorrido(bloqueencurso, bloquedestino, plantaenprocesosubida);
                                    if (hayconexion == true)
                                    {
                                        bloqueencurso = bloquedestino;
                                        VariablesGlobales.caminobloquesescaleras[contador] = bloquedestino;
                                        contador++;
                                        break;
                                    }
                                }//end if indices 3 y 4
                            }

                        }//fin for loopbloques
                    }
                    else
                    {
                        // Same checks as the ascending scan, but walking the slots from
                        // escalerasporplanta − 1 down to 0.
                        for (int bloquedestino = VariablesGlobales.escalerasporplanta - 1; bloquedestino > -1; bloquedestino--)
                        {
                            plantaenprocesobajada = plantabucleescalerabase;
                            plantaenprocesosubida = plantabucleescalerabase + 1;

                            if (VariablesGlobales.escaleras[plantaenprocesobajada, bloquedestino, 0] != string.Empty) //existe escalera del bloque
                            {
                                int estadunidireccion = int.Parse(VariablesGlobales.escaleras[plantaenprocesobajada, bloquedestino, 8]);
                                //Indices 3 y 4 no valen pues son para indicar si estan bloqueadas en el sentido la planta de partida/destino.
                                //19-04-18: llamamos a la funcion hay bloque que controla si la escalera esta operativa (comprueba indice 19)
                                //reconfirmamos el dato por q no esta la opcion de contemplar escaleras invadidas
                                if (estadunidireccion <= 0 && VariablesGlobales.escaleras[plantaenprocesobajada, bloquedestino, 19] != "0")
                                {
                                    hayconexion = HayBloquesenRecorrido(bloqueencurso, bloquedestino, plantaenprocesosubida);
                                    if (hayconexion == true)
                                    {
                                        bloqueencurso = bloquedestino;
                                        VariablesGlobales.caminobloquesescaleras[contador] = bloquedestino;
                                        contador++;
                                        break;
                                    }
                                }//end if indices 3 y 4
                            }

                        }//fin for loopbloques
                    }
                    

                    // If no slot on this floor qualifies, the remaining floors are skipped and
                    // control jumps to the retry check with hayconexion false.
                    if (hayconexion == false) { Debug.Log("Busca escaleras: no conexion en planta"); goto reintento; } //si no se encuentra conexion en la planta (bloque)
                }

                //Ultimo bloque: puente entre lo buscado y escalera base de la planta destino. Fundamental que esten conectados
                hayconexion = HayBloquesenRecorrido(bloqueencurso, tubloquedestino, buscaenplantadestino);

                // hayconexion now holds the final walk check on the destination floor, from the
                // last escalator's block to tubloquedestino. Once every floor has an escalator,
                // this check alone decides success.
                Debug.Log("Busca escaleras: " + hayconexion + " Busca escaleras mecanicas desde planta " + tuplanta + " y bloque " + tubloque + " hasta plantadestino " + buscaenplantadestino + " y bloque destino " + tubloquedestino);

            }//end if subida

            else
            {
                // Going down, the row runs from tuplanta − 1 down to buscaenplantadestino, one
                // step per floor crossed. From floor 3 to floor 1 it takes rows 2 and 1.
                for (int plantabucleescalerabase = tuplanta - 1; plantabucleescalerabase > buscaenplantadestino - 1; plantabucleescalerabase--) //no reiniciar su valor en cada iteracion
                {
                    hayconexion = false;
                    //busca en que bloque hay escalerabase con que conectarse
                    int orden = UnityEngine.Random.Range(0, 2); //0: busqueda cara a los bloques -> 1: busqueda dorso a los bloques. Asi se controla que cojan unas u otras preferentemente

                    if (orden == 0)
                    {
                        for (int bloquedestino = 0; bloquedestino < VariablesGlobales.escalerasporplanta; bloquedestino++)
                        {
                            // The escalator is read from row plantabucleescalerabase − 1, the
                            // floor below, which again is the lower of the two floors joined. The
                            // walk is checked on plantaenprocesosubida, the one-based number of
                            // the floor being left. For row 2, that means escaleras row 1 and a
                            // walk on floor 3.
                            plantaenproceso = plantabucleescalerabase - 1;
                            plantaenprocesosubida = plantabucleescalerabase + 1;

                            if (VariablesGlobales.escaleras[plantaenproceso, bloquedestino, 0] != string.Empty) //existe escalera del bloque
                            {
                                // Same column 8 and column 19 tests as in the upward search, and
                                // the same need for integer text in column 8.
                                int estadunidireccion = int.Parse(VariablesGlobales.escaleras[plantaenproceso, bloquedestino, 8]);
                                //Indices 3 y 4 no valen pues son para indicar si estan bloqueadas en el sentido la planta de partida/destino.
                                //19-04-18: llamamos a la funcion hay bloque que controla si la escalera esta operativa (comprueba indice 19)
                                //reconfirmamos el dato por q no esta la opcion de contemplar escaleras invadidas
                                if (estadunidireccion <= 0 && VariablesGlobales.escaleras[plantaenproceso, bloquedestino, 19] != "0")
                                {
                                    hayconexion = HayBloquesenRecorrido(bloqueencurso, bloquedestino, plantaenprocesosubida);
                                    if (hayconexion == true)
                                    {
                                        bloqueencurso = bloquedestino;
                                        VariablesGlobales.caminobloquesescaleras[contador] = bloquedestino;
                                        // Logs the recorded step before contador advances, so the
                                        // logged index is the entry just written.
                                        Debug.Log("camino de bajada indice: " + contador + " por bloque: " + bloquedestino + " en plantaencursoabuscarcamino: " + plantaenprocesosubida);
                                        contador++;
                                        break;
                                    }
                                }//end if indices 3 y 4
                            }
                        }//fin for loopbloques
                    }
                    else
                    {
                        // Descending scan for the downward search; the first usable escalator
                        // found still wins.
                        for (int bloquedestino = VariablesGlobales.escalerasporplanta - 1; bloquedestino > -1; bloquedestino--)
                        {
                            plantaenproceso = plantabucleescalerabase - 1;
                            plantaenprocesosubida = plantabucleescalerabase + 1;

                            if (VariablesGlobales.escaleras[plantaenproceso, bloquedestino, 0] != string.Empty) //existe escalera del bloque
                            {
                                int estadunidireccion = int.Parse(VariablesGlobales.escaleras[plantaenproceso, bloquedestino, 8]);
                                //Indices 3 y 4 no valen pues son para indicar si estan bloqueadas en el sentido la planta de partida/destino.
                                //19-04-18: llamamos a la funcion hay bloque que controla si la escalera esta operativa (comprueba indice 19)
                                //reconfirmamos el dato por q no esta la opcion de contemplar escaleras invadidas
                                if (estadunidireccion <= 0 && VariablesGlobales.escaleras[plantaenproceso, bloquedestino, 19] != "0")
                                {
                                    hayconexion = HayBloquesenRecorrido(bloqueencurso, bloquedestino, plantaenprocesosubida);
                                    if (hayconexion == true)
                                    {
                                        bloqueencurso = bloquedestino;
                                        VariablesGlobales.caminobloquesescaleras[contador] = bloquedestino;
                                        Debug.Log("camino de bajada indice: " + contador + " por bloque: " + bloquedestino + " en plantaencursoabuscarcamino: " + plantaenprocesosubida);
                                        contador++;
                                        break;
                                    }
                                }//end if indices 3 y 4
                            }
                        }//fin for loopbloques
                    }

                    // A floor with no usable escalator aborts this attempt, just as in the upward
                    // search.
                    if (hayconexion == false) { Debug.Log("Busca escaleras: " + hayconexion); goto reintento; } //si no se encuentra conexion en la planta (bloque)
                }

                //Ultimo bloque: puente entre lo buscado y escalera base de la planta destino. Fundamental que esten conectados
                hayconexion = HayBloquesenRecorrido(bloqueencurso, tubloquedestino, buscaenplantadestino);

            }//end bajada

            // Both branches reach this label, either from a floor without a usable escalator or
            // after the final walk check. If hayconexion is false and intentos is below 3, the
            // loop runs again, giving one first attempt and up to three retries. Otherwise the
            // current result is returned.
            reintento:
            //Si no se encuentra conexion se repite la busqueda aleatoria hasta 3 veces
            if (hayconexion == false && intentos < 3)
            {
                intentos++;
                continue;
            }
            else { return hayconexion; }
        }
    } //end funcion escaleras mecanicas



    /// <summary>
    /// Checks every floor from the lower to the higher of tuplanta and buscaenplantadestino, both
    /// included, at cell casillaascensor. It returns false as soon as one of them holds an item of
    /// type 22 with column 5 equal to 2 and column 19 equal to 0. Every other case, including empty
    /// cells, returns true. Going from floor 2 to floor 5, it checks floors 2, 3, 4 and 5.
    /// </summary>
    public static bool HayLuzenAscensores(int casillaascensor, int tuplanta, int buscaenplantadestino)
    {
        /*
        //Funcion para buscar luz en los ascensores
        Devuelve TRUE si hay luz en la casilla de referencia
        */
        for (int t = Math.Min(tuplanta, buscaenplantadestino); t < Math.Max(tuplanta, buscaenplantadestino) + 1; t++)
        {
            //Ascensores indicados por el indice 4 (tipo) = 22
            //Busca luz en indice 5(tipo puerta / ascensor) = 2 (ascensor); indice 19 (luz) = 0
            if (VariablesGlobales.estanterias[t, casillaascensor, 4] != 0)
            {
                if (VariablesGlobales.estanterias[t, casillaascensor, 4] == 22)
                {
                    int tipodepuerta = VariablesGlobales.estanterias[t, casillaascensor, 5];
                    if (tipodepuerta == 2)
                    {
                        // A single dark lift on any floor of the span makes the whole ride
                        // unusable.
                        if (VariablesGlobales.estanterias[t, casillaascensor, 19] == 0) { return false; }
                    }
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Decides whether a character can go from block tubloque on floor tuplanta to block
    /// tubloquedestino on floor buscaenplantadestino through a door or a lift. If so, it fills the
    /// PERSONAJE fields with the entry type (1 for a door, 2 for a lift) and with the cell and
    /// column 0 index of the entry on both floors. A first pass counts the usable entries on the
    /// current floor, a random number picks one, and a second pass repeats the checks from that
    /// point to write the final choice. The PERSONAJE fields may be partly written even when it
    /// returns false.
    /// </summary>
    public static bool HayBloquesenRecorridoDesdePuerta(int tuplanta, int tubloque, int buscaenplantadestino, int tubloquedestino)
    {
        //Busqueda de bloques desde el bloque del jugador hasta la puerta de la planta actual:
        //Si hay: se cuenta opcion
        /*Si opciones >0
         * se escoge al azar
         * Se busca la planta destino
         * Se busca un bloque por el que acceder
         */

        int opciones = 0;

        // First pass: every type-22 cell on the current floor is examined. A column 5 equal to 1
        // is a door, and any other value is handled as a lift.
        for (int c = 0; c < VariablesGlobales.limiteplantas * 2; c++)//empieza en 0: incluye la esquina
        {
            //Busca puertas o ascensores
            //Busca luz en indice 5(tipo puerta / ascensor) = 2 (ascensor); indice 19 (luz) = 0

            if (VariablesGlobales.estanterias[tuplanta, c, 4] != 0)
            {
                if (VariablesGlobales.estanterias[tuplanta, c, 4] == 22)
                {
                    int tipodepuerta = VariablesGlobales.estanterias[tuplanta, c, 5];

                    if (tipodepuerta == 1)//si es puerta de platanta
                    {
                        //En VariablesGlobales le cargo los datos del primer destino: puerta en planta actual, en este caso: planta L
                        VariablesGlobales.PERSONAJEtipopuerta = 1;
                        // These fields are written for each candidate while counting, so after
                        // this pass they hold the last candidate examined. The second pass
                        // overwrites them for the chosen entry.
                        VariablesGlobales.PERSONAJEcasillapuertaoascensorplantaactual = c;
                        VariablesGlobales.PERSONAJEindicepuertaplantaactual = VariablesGlobales.estanterias[tuplanta, c, 0];
                        Debug.Log("encuentra puerta en planta actual: " + tuplanta + " id: " + VariablesGlobales.PERSONAJEindicepuertaplantaactual + " en casilla " + c);

                        int bloquepuertaescanner = DevuelveBloqueenPosicionCasilla(c);
                        // A door counts only if the character can walk to its block on the current
                        // floor.
                        bool bloquesrecorrido = HayBloquesenRecorrido(tubloque, bloquepuertaescanner, tuplanta);
                        if (bloquesrecorrido == true)
                        {
                            bool haypuerta = false;
                            // Any door on the destination floor that connects on foot to
                            // tubloquedestino makes this source door one option. Several such
                            // doors still add only one option, and because this scan does not
                            // stop, the destination fields keep the last one found.
                            for (int p = 0; p < VariablesGlobales.limiteplantas * 2; p++)
                            {
                                if (VariablesGlobales.estanterias[buscaenplantadestino, p, 4] != 0)
                                {
                                    if (VariablesGlobales.estanterias[buscaenplantadestino, p, 4] == 22)
                                    {
                                        int tipopuerta = VariablesGlobales.estanterias[buscaenplantadestino, p, 5];
                                        if (tipopuerta == 1)//si es puerta de platanta
                                        {
                                            int bloqueplantadestino = DevuelveBloqueenPosicionCasilla(p);
                                            bool bloquesrecorridoplantadestino = HayBloquesenRecorrido(bloqueplantadestino, tubloquedestino, buscaenplantadestino);
                                            if (bloquesrecorridoplantadestino == true)
                                            {
                                                haypuerta = true;
                                                VariablesGlobales.PERSONAJEcasillapuertaoascensorplantadestino = p;
                                                VariablesGlobales.PERSONAJEindicepuertaplantadestino = VariablesGlobales.estanterias[buscaenplantadestino, p, 0];
                                                Debug.Log("casilla puerta planta: " + buscaenplantadestino + " : " + p + "(id: " + VariablesGlobales.PERSONAJEindicepuertaplantadestino);

                                            }
                                        }
                                    }
                                }
                            }

                            if (haypuerta == true) { opciones++; }
                        }
                    }
                    else //es ascensor de planta
                    {
                        //En VariablesGlobales le cargo los datos del primer destino: ascensor en planta actual, en este caso: planta L
                        VariablesGlobales.PERSONAJEtipopuerta = 2;
                        VariablesGlobales.PERSONAJEcasillapuertaoascensorplantaactual = c;
                        VariablesGlobales.PERSONAJEindicepuertaplantaactual = VariablesGlobales.estanterias[tuplanta, c, 0];

                        int bloquepuertaescanner = DevuelveBloqueenPosicionCasilla(c);
                        // Same walk check as for doors, from tubloque to the lift's block on the
                        // current floor.
                        bool bloquesrecorrido = HayBloquesenRecorrido(tubloque, bloquepuertaescanner, tuplanta);
                        if (bloquesrecorrido == true)
                        {
                            for (int p = 0; p < VariablesGlobales.limiteplantas * 2; p++)
                            {
                                if (VariablesGlobales.estanterias[buscaenplantadestino, p, 4] != 0)
                                {
                                    if (VariablesGlobales.estanterias[buscaenplantadestino, p, 4] == 22)
                                    {
                                        int tipopuerta = VariablesGlobales.estanterias[buscaenplantadestino, p, 5];
                                        if (tipopuerta == 2)//si es ascensor de platanta
                                        {
                                            // A lift only pairs with a lift in the same cell on
                                            // the destination floor. It also needs light on every
                                            // floor of the span between the two, which
                                            // HayLuzenAscensores checks.
                                            if (c == p) //es el ascensor posicionado en la misma casilla
                                            {
                                                int bloqueplantadestino = DevuelveBloqueenPosicionCasilla(p);
                                                bool bloquesrecorridoplantadestino = HayBloquesenRecorrido(bloqueplantadestino, tubloquedestino, buscaenplantadestino);
                                                if (bloquesrecorridoplantadestino == true)
                                                {
                                                    //14-05-18 indicar si esta encendido el ascensor del piso actual y del de destino
                                                    bool hayluz = HayLuzenAscensores(c, tuplanta, buscaenplantadestino);
                                                    if (hayluz == true)
                                                    {
                                                        VariablesGlobales.PERSONAJEcasillapuertaoascensorplantadestino = p;
                                                        VariablesGlobales.PERSONAJEindicepuertaplantadestino = VariablesGlobales.estanterias[buscaenplantadestino, p, 0];

                                                        // Each lift adds at most one option, and the break
                                                        // ends the destination scan.
                                                        opciones++;
                                                        break;
                                                    }
                                                    

                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }

        }

        // With no option the method returns false without any random pick.
        if (opciones == 0) { return false; }

        // beta is a random rank from 1 to opciones, counted over the type-22 cells met in the scan
        // below.
        int beta = UnityEngine.Random.Range(1, opciones + 1);
        int alfa = 1;
        // alfa counts the type-22 cells skipped before the chosen rank is reached. Once beta
        // equals alfa, alfa stops growing, so every later type-22 cell is also tested until one
        // passes. With entries at cells 3, 10 and 15 and beta 2, cell 3 is skipped, then cell 10
        // and then cell 15 are tested.
        for (int t = 0; t < VariablesGlobales.limiteplantas * 2; t++)//empieza en 0: incluye la esquina
        {
            //Busca puertas o ascensores
            //Busca luz en indice 5(tipo puerta / ascensor) = 2 (ascensor); indice 19 (luz) = 0

            if (VariablesGlobales.estanterias[tuplanta, t, 4] != 0)
            {
                if (VariablesGlobales.estanterias[tuplanta, t, 4] == 22)
                {
                    if (beta == alfa)
                    {
                        // Same checks as in the first pass, but the first destination that passes
                        // ends the method with true.
                        int tipodepuerta = VariablesGlobales.estanterias[tuplanta, t, 5];

                        if (tipodepuerta == 1)//si es puerta de platanta
                        {
                            //En VariablesGlobales le cargo los datos del primer destino: puerta en planta actual, en este caso: planta L
                            VariablesGlobales.PERSONAJEtipopuerta = 1;
                            VariablesGlobales.PERSONAJEcasillapuertaoascensorplantaactual = t;
                            VariablesGlobales.PERSONAJEindicepuertaplantaactual = VariablesGlobales.estanterias[tuplanta, t, 0];

                            int bloquepuertaescanner = DevuelveBloqueenPosicionCasilla(t);
                            bool bloquesrecorrido = HayBloquesenRecorrido(tubloque, bloquepuertaescanner, tuplanta);
                            if (bloquesrecorrido == true)
                            {
                                for (int p = 0; p < VariablesGlobales.limiteplantas * 2; p++)
                                {
                                    if (VariablesGlobales.estanterias[buscaenplantadestino, p, 4] != 0)
                                    {
                                        if (VariablesGlobales.estanterias[buscaenplantadestino, p, 4] == 22)
                                        {
                                            int tipopuerta = VariablesGlobales.estanterias[buscaenplantadestino, p, 5];
                                            if (tipopuerta == 1)//si es puerta de platanta
                                            {
                                                int bloqueplantadestino = DevuelveBloqueenPosicionCasilla(p);
                                                bool bloquesrecorridoplantadestino = HayBloquesenRecorrido(bloqueplantadestino, tubloquedestino, buscaenplantadestino);
                                                if (bloquesrecorridoplantadestino == true)
                                                {
                                                    VariablesGlobales.PERSONAJEcasillapuertaoascensorplantadestino = p;
                                                    VariablesGlobales.PERSONAJEindicepuertaplantadestino = VariablesGlobales.estanterias[buscaenplantadestino, p, 0];
                                                    // Unlike the counting pass, this keeps the first
                                                    // connecting destination door, not the last.
                                                    return true;

                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else //es ascensor de planta
                        {
                            //En VariablesGlobales le cargo los datos del primer destino: ascensor en planta actual, en este caso: planta L
                            VariablesGlobales.PERSONAJEtipopuerta = 2;
                            VariablesGlobales.PERSONAJEcasillapuertaoascensorplantaactual = t;
                            VariablesGlobales.PERSONAJEindicepuertaplantaactual = VariablesGlobales.estanterias[tuplanta, t, 0];

                            int bloquepuertaescanner = DevuelveBloqueenPosicionCasilla(t);
                            bool bloquesrecorrido = HayBloquesenRecorrido(tubloque, bloquepuertaescanner, tuplanta);
                            if (bloquesrecorrido == true)
                            {
                                for (int p = 0; p < VariablesGlobales.limiteplantas * 2; p++)
                                {
                                    if (VariablesGlobales.estanterias[buscaenplantadestino, p, 4] != 0)
                                    {
                                        if (VariablesGlobales.estanterias[buscaenplantadestino, p, 4] == 22)
                                        {
                                            int tipopuerta = VariablesGlobales.estanterias[buscaenplantadestino, p, 5];
                                            if (tipopuerta == 2)//si es ascensor de platanta
                                            {
                                                if (t == p) //es el ascensor posicionado en la misma casilla
                                                {
                                                    int bloqueplantadestino = DevuelveBloqueenPosicionCasilla(p);
                                                    bool bloquesrecorridoplantadestino = HayBloquesenRecorrido(bloqueplantadestino, tubloquedestino, buscaenplantadestino);
                                                    if (bloquesrecorridoplantadestino == true)
                                                    {
                                                        //14-05-18 indicar si esta encendido el ascensor del piso actual y del de destino
                                                        bool hayluz = HayLuzenAscensores(t, tuplanta, buscaenplantadestino);
                                                        if (hayluz == true)
                                                        {
                                                            VariablesGlobales.PERSONAJEcasillapuertaoascensorplantadestino = p;
                                                            VariablesGlobales.PERSONAJEindicepuertaplantadestino = VariablesGlobales.estanterias[buscaenplantadestino, p, 0];

                                                            // Lift chosen: the entries on both floors are
                                                            // written and true is returned.
                                                            return true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                    else
                    {
                        // Only type-22 cells advance alfa, so empty cells and other item types do
                        // not affect the rank.
                        alfa++;
                    }
                }
            }

        }//end for escaneo 

        // Reached only when no type-22 cell from the chosen rank onward passes its checks.
        return false;
    }//fin coordenadas puertas

    /// <summary>
    /// Reports whether block tubloque exists on floor plantaactual. The floor is one-based and must
    /// lie in 1 to NumerodePlantasConstruidas, and the block must lie in 0 to bloquesporplanta − 1;
    /// anything outside these ranges gives false. A block is present when its column 0 is not empty
    /// and its column 5 is not "0".
    /// </summary>
    public static bool HayBloqueentuPosicion(int tubloque, int plantaactual)
    {
        if (plantaactual <= 0) { return false; }
        if (plantaactual > VariablesGlobales.NumerodePlantasConstruidas) { return false; }
        if (tubloque < 0) { return false; }
        if (tubloque >= VariablesGlobales.bloquesporplanta) { return false; }
        
        // bloques is stored with zero-based floors, so floor 1 reads row 0. This decrement must
        // come after the range checks, which use the one-based value.
        plantaactual--;
        if (VariablesGlobales.bloques[plantaactual, tubloque, 0] == string.Empty) { return false; }
        if (VariablesGlobales.bloques[plantaactual, tubloque, 5] == "0") { return false; }
        return true;
    }
}
