/*
 * Sets up the achievement table and handles the button actions for choosing and paying for taxi
 * companies, courier companies, employees and generator power. All state lives in static fields of
 * VariablesGlobales. InicializaLogros writes each achievement's prize and obtained flag, then
 * calls InicializaTextosLogros to write its label. The button handlers change selection indexes,
 * counters and upgrade levels, and none of them redraws UI itself: each raises a flag or id
 * (actualizaPanelTAXIS, actualizaPanelMENSAJERIA, actualizapanelempleados, actualizaempleado,
 * actualizaPanelGenerador) for other code to read. Purchases share one pattern: sum DINEROA and
 * DINEROB, compare the sum with a price, then either call RestaDinero and bump a counter or set
 * mensajenodinero and play a no-money sound.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class moduloscomunes : MonoBehaviour
{
    /// <summary>
    /// Fills rows 1 to 40 of the logros table: column 1 gets the prize as a string and column 2 is
    /// reset to "0". numerodelogrostotales doubles as the row cursor, so its final value is
    /// whatever the last block writes. Calling this again resets every obtained flag in rows 1 to
    /// 40 back to "0". Row 0 is never written.
    /// </summary>
    public static void InicializaLogros()
    {
        VariablesGlobales.numerodelogrostotales = 1;
        // Each row keeps its label in column 0 (written by InicializaTextosLogros), the prize in
        // column 1 and the obtained flag in column 2, all as strings, so any reader has to parse
        // the numbers.
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "500"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 2;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "750"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 3;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "1250"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 4;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "1500"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 5;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "1800"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 6;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "3000"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 7;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "1250"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido


        VariablesGlobales.numerodelogrostotales = 8;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "1000"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 9;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "1500"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 10;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "1500"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 11;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "2000"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 12;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "2000"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        // The cursor jumps out of order from here on: rows 20, 14, 23, 13, 17, 18, 19, 15, 21, 22
        // and 16 come in that sequence, so a new achievement needs its own unused row number, not
        // just the next position in the list.
        VariablesGlobales.numerodelogrostotales = 20;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "6000"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 14;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "2000"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 23;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "7500"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 13;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "2500"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 17;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "2500"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 18;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "4000"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 19;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "5000"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 15;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "4500"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 21;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "5000"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 22;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "5000"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 16;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "5000"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 24;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "6000"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 25;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "6000"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 26;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "7500"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 27;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "10000"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 28;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "15000"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 29;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "12000"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 30;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "15000"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 31;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "7000"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 32;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "8000"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 33;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "9000"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 34;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "10000"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 35;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "1000"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 36;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "3000"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 37;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "5000"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 38;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "10000"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        VariablesGlobales.numerodelogrostotales = 39;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "500"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido

        // numerodelogrostotales ends at 40 only because this block is last; if blocks are added or
        // reordered, the final block must still carry the highest row number or the total left
        // behind will be smaller.
        VariablesGlobales.numerodelogrostotales = 40;
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 1] = "500"; //Premio
        VariablesGlobales.logros[VariablesGlobales.numerodelogrostotales, 2] = "0"; //Obtenido


        // Labels are written after the numbers. InicializaTextosLogros touches only column 0, so
        // it can also be called on its own to rebuild labels from the current TEXT fields without
        // resetting prizes or flags.
        InicializaTextosLogros();

    }

    /// <summary>
    /// Writes column 0 for rows 1 to 40 by explicit row number rather than through the cursor. Rows
    /// built from TEXT691 join it with an amount, written with thousands commas and a dollar sign,
    /// and TEXT648 in parentheses: row 3 becomes TEXT691 + " 10,000$ (" + TEXT648 + ")". Rows 31 to
    /// 34 append a number to TEXT760, rows 35 to 38 append one to TEXT761, and the rest copy a
    /// single TEXT field. The TEXT values are read at call time, so the labels show whatever those
    /// fields hold then.
    /// </summary>
    public static void InicializaTextosLogros()
    {
        VariablesGlobales.logros[1, 0] = VariablesGlobales.TEXT691 + " 2,000$ (" + VariablesGlobales.TEXT648 + ")";
        VariablesGlobales.logros[2, 0] = VariablesGlobales.TEXT691 + " 5,000$ (" + VariablesGlobales.TEXT648 + ")";
        VariablesGlobales.logros[3, 0] = VariablesGlobales.TEXT691 + " 10,000$ (" + VariablesGlobales.TEXT648 + ")";
        VariablesGlobales.logros[4, 0] = VariablesGlobales.TEXT691 + " 15,000$ (" + VariablesGlobales.TEXT648 + ")";
        VariablesGlobales.logros[5, 0] = VariablesGlobales.TEXT691 + " 25,000$ (" + VariablesGlobales.TEXT648 + ")";
        VariablesGlobales.logros[6, 0] = VariablesGlobales.TEXT691 + " 35,000$ (" + VariablesGlobales.TEXT648 + ")";
        VariablesGlobales.logros[7, 0] = VariablesGlobales.TEXT556;
        VariablesGlobales.logros[8, 0] = VariablesGlobales.TEXT557;
        VariablesGlobales.logros[9, 0] = VariablesGlobales.TEXT558;
        VariablesGlobales.logros[10, 0] = VariablesGlobales.TEXT559;
        VariablesGlobales.logros[11, 0] = VariablesGlobales.TEXT560;
        VariablesGlobales.logros[12, 0] = VariablesGlobales.TEXT561;
        // Rows here are keyed by number to match the out-of-order blocks in InicializaLogros: row
        // 20 takes TEXT562 here just as it took prize 6000 there.
        VariablesGlobales.logros[20, 0] = VariablesGlobales.TEXT562;
        VariablesGlobales.logros[14, 0] = VariablesGlobales.TEXT563;
        VariablesGlobales.logros[23, 0] = VariablesGlobales.TEXT564;
        VariablesGlobales.logros[13, 0] = VariablesGlobales.TEXT565;
        VariablesGlobales.logros[17, 0] = VariablesGlobales.TEXT566;
        // Rows 18 and 19 use the TEXT691 amount pattern, while the rows around them copy single
        // TEXT fields.
        VariablesGlobales.logros[18, 0] = VariablesGlobales.TEXT691 + " 50,000$ (" + VariablesGlobales.TEXT648 + ")";
        VariablesGlobales.logros[19, 0] = VariablesGlobales.TEXT691 + " 70,000$ (" + VariablesGlobales.TEXT648 + ")";
        VariablesGlobales.logros[15, 0] = VariablesGlobales.TEXT569;
        VariablesGlobales.logros[21, 0] = VariablesGlobales.TEXT570;
        VariablesGlobales.logros[22, 0] = VariablesGlobales.TEXT571;
        VariablesGlobales.logros[16, 0] = VariablesGlobales.TEXT572;
        VariablesGlobales.logros[24, 0] = VariablesGlobales.TEXT573;
        VariablesGlobales.logros[25, 0] = VariablesGlobales.TEXT691 + " 100,000$ (" + VariablesGlobales.TEXT648 + ")";
        VariablesGlobales.logros[26, 0] = VariablesGlobales.TEXT691 + " 150,000$ (" + VariablesGlobales.TEXT648 + ")";
        VariablesGlobales.logros[27, 0] = VariablesGlobales.TEXT649;
        VariablesGlobales.logros[28, 0] = VariablesGlobales.TEXT650;
        VariablesGlobales.logros[29, 0] = VariablesGlobales.TEXT691 + " 250,000$ (" + VariablesGlobales.TEXT648 + ")";
        VariablesGlobales.logros[30, 0] = VariablesGlobales.TEXT691 + " 500,000$ (" + VariablesGlobales.TEXT648 + ")";
        // The number is appended after a space, so row 31 reads TEXT760 followed by " 12".
        VariablesGlobales.logros[31, 0] = VariablesGlobales.TEXT760 + " 12";
        VariablesGlobales.logros[32, 0] = VariablesGlobales.TEXT760 + " 14";
        VariablesGlobales.logros[33, 0] = VariablesGlobales.TEXT760 + " 16";
        VariablesGlobales.logros[34, 0] = VariablesGlobales.TEXT760 + " 18";
        VariablesGlobales.logros[35, 0] = VariablesGlobales.TEXT761 + " 2";
        VariablesGlobales.logros[36, 0] = VariablesGlobales.TEXT761 + " 3";
        VariablesGlobales.logros[37, 0] = VariablesGlobales.TEXT761 + " 5";
        VariablesGlobales.logros[38, 0] = VariablesGlobales.TEXT761 + " 7";
        VariablesGlobales.logros[39, 0] = VariablesGlobales.TEXT764;
        VariablesGlobales.logros[40, 0] = VariablesGlobales.TEXT765;

    }



    /// <summary>
    /// Moves the selected taxi company forward, stopping at the last valid index,
    /// empresasdetaxisexistentes - 1. With 3 companies, IdTaxisActual goes 0, 1, 2 and then stays
    /// at 2. ContrataTaxi and CompraEficaciaTaxi act on whichever company this index selects.
    /// </summary>
    public void AumentaEmpresadeTaxis()
    {
        // The panel refresh flag is raised even when the index is already at the limit and does
        // not change.
        VariablesGlobales.actualizaPanelTAXIS = true;
        if (VariablesGlobales.IdTaxisActual < (VariablesGlobales.empresasdetaxisexistentes - 1))
        {
            VariablesGlobales.IdTaxisActual += 1;

            // The click sound plays only when the index actually moves. It is made by
            // instantiating the Resources prefab AUDIOcogeitem and playing its AudioSource at the
            // effects volume VOLUMENFX. The fields objetosonido, sonido and audioclipsonido are
            // overwritten by each sound call in this file.
            objetosonido = Instantiate(Resources.Load("AUDIOcogeitem")) as GameObject;
            sonido = objetosonido.GetComponent<AudioSource>();
            audioclipsonido = sonido.clip;
            sonido.volume = VariablesGlobales.VOLUMENFX;
            sonido.Play();

        }
    }

    /// <summary>
    /// Mirror of AumentaEmpresadeTaxis: steps back but never below 0, and still raises the refresh
    /// flag at the lower bound.
    /// </summary>
    public void DisminuyeEmpresadeTaxis()
    {
        VariablesGlobales.actualizaPanelTAXIS = true;
        if (VariablesGlobales.IdTaxisActual > 0)
        {
            VariablesGlobales.IdTaxisActual -= 1;

            objetosonido = Instantiate(Resources.Load("AUDIOcogeitem")) as GameObject;
            sonido = objetosonido.GetComponent<AudioSource>();
            audioclipsonido = sonido.clip;
            sonido.volume = VariablesGlobales.VOLUMENFX;
            sonido.Play();

        }
    }


    /// <summary>
    /// Same bounded stepping as the taxi version, over courier companies 0 to
    /// empresasdemensajeriaexistentes - 1. The selected index drives ContrataFurgonetaMensajero,
    /// CompraAgilidadMensajero and CompraEficaciaFurgoneta.
    /// </summary>
    public void AumentaEmpresadeMensajeria()
    {
        VariablesGlobales.actualizaPanelMENSAJERIA = true;
        if (VariablesGlobales.IdMensajeriaActual < (VariablesGlobales.empresasdemensajeriaexistentes - 1))
        {
            VariablesGlobales.IdMensajeriaActual += 1;

            objetosonido = Instantiate(Resources.Load("AUDIOcogeitem")) as GameObject;
            sonido = objetosonido.GetComponent<AudioSource>();
            audioclipsonido = sonido.clip;
            sonido.volume = VariablesGlobales.VOLUMENFX;
            sonido.Play();

        }
    }

    /// <summary>
    /// Steps the courier selection back, stopping at 0; the refresh flag is set whether or not the
    /// index moves.
    /// </summary>
    public void DisminuyeEmpresadeMensajeria()
    {
        VariablesGlobales.actualizaPanelMENSAJERIA = true;
        if (VariablesGlobales.IdMensajeriaActual > 0)
        {
            VariablesGlobales.IdMensajeriaActual -= 1;

            objetosonido = Instantiate(Resources.Load("AUDIOcogeitem")) as GameObject;
            sonido = objetosonido.GetComponent<AudioSource>();
            audioclipsonido = sonido.clip;
            sonido.volume = VariablesGlobales.VOLUMENFX;
            sonido.Play();

        }
    }

    /// <summary>
    /// Raises column 2 of the selected employee's row in empleados by one, with no upper limit
    /// checked here, and copies the new value into cambiadeplantaaempleado for other code to read.
    /// Column 2 also decides how many functions AumentaFuncionEmpleado and DisminuyeFuncionEmpleado
    /// cycle through: four when it equals 1, three otherwise.
    /// </summary>
    public void AumentaPlantaEmpleado()
    {
        // The refresh target comes from IdPersonajeActual, while the row edited below is chosen by
        // IdEmpleadoActual, a separate field.
        VariablesGlobales.actualizaempleado = VariablesGlobales.IdPersonajeActual;
        VariablesGlobales.actualizapanelempleados = true;
        int valoractual = VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 2];
        VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 2] = valoractual + 1;
        VariablesGlobales.cambiadeplantaaempleado = VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 2];
        
        // Unlike the company selectors, this sound plays on every call, because nothing here can
        // refuse the change.
        objetosonido = Instantiate(Resources.Load("AUDIOcogeitem")) as GameObject;
        sonido = objetosonido.GetComponent<AudioSource>();
        audioclipsonido = sonido.clip;
        sonido.volume = VariablesGlobales.VOLUMENFX;
        sonido.Play();
    }

    /// <summary>
    /// Lowers column 2 of the selected employee by one. No check here limits the value, so repeated
    /// presses keep lowering it. The result is copied to cambiadeplantaaempleado, as in
    /// AumentaPlantaEmpleado.
    /// </summary>
    public void DisminuyePlantaEmpleado()
    {
        VariablesGlobales.actualizaempleado = VariablesGlobales.IdPersonajeActual;
        VariablesGlobales.actualizapanelempleados = true;
        int valoractual = VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 2];
        VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 2] = valoractual - 1;
        VariablesGlobales.cambiadeplantaaempleado = VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 2];
         
        objetosonido = Instantiate(Resources.Load("AUDIOcogeitem")) as GameObject;
        sonido = objetosonido.GetComponent<AudioSource>();
        audioclipsonido = sonido.clip;
        sonido.volume = VariablesGlobales.VOLUMENFX;
        sonido.Play();
    }

    /// <summary>
    /// Advances FuncionEmpleado in a cycle. When the employee's column 2 is 1, the cycle is 0, 1,
    /// 2, 3 and back to 0: 3 becomes 4, which is over 3, so it resets. Otherwise the cycle is 0, 1,
    /// 2 and back to 0, because reaching 3 resets at once. The test reads column 2 at call time, so
    /// the current value there picks the cycle length.
    /// </summary>
    public void AumentaFuncionEmpleado()
    {
        
        VariablesGlobales.actualizapanelempleados = true;
        VariablesGlobales.FuncionEmpleado += 1;
        if (VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 2] != 1)
        {
            if (VariablesGlobales.FuncionEmpleado == 3)
            {
                VariablesGlobales.FuncionEmpleado = 0;
            }
        }
        else
        {
            if (VariablesGlobales.FuncionEmpleado > 3)
            {
                VariablesGlobales.FuncionEmpleado = 0;
            }
        }

        VariablesGlobales.actualizaempleado = VariablesGlobales.IdPersonajeActual;

        objetosonido = Instantiate(Resources.Load("AUDIOcogeitem")) as GameObject;
        sonido = objetosonido.GetComponent<AudioSource>();
        audioclipsonido = sonido.clip;
        sonido.volume = VariablesGlobales.VOLUMENFX;
        sonido.Play();

    }

    /// <summary>
    /// Steps FuncionEmpleado back, wrapping below 0 to the top of the current cycle: 3 when the
    /// employee's column 2 equals 1, else 2. For example, with column 2 at 2, a value of 0 goes to
    /// -1 and then to 2.
    /// </summary>
    public void DisminuyeFuncionEmpleado()
    {
        VariablesGlobales.actualizapanelempleados = true;
        VariablesGlobales.FuncionEmpleado -= 1;
        if (VariablesGlobales.FuncionEmpleado < 0)
        {
            if (VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 2] != 1)
            {
                VariablesGlobales.FuncionEmpleado = 2;
            }
            else
            {
                VariablesGlobales.FuncionEmpleado = 3;
            }
        }
        VariablesGlobales.actualizaempleado = VariablesGlobales.IdPersonajeActual;

        objetosonido = Instantiate(Resources.Load("AUDIOcogeitem")) as GameObject;
        sonido = objetosonido.GetComponent<AudioSource>();
        audioclipsonido = sonido.clip;
        sonido.volume = VariablesGlobales.VOLUMENFX;
        sonido.Play();


    }

    /// <summary>
    /// Hires one taxi from the selected company. The price is 600 plus 300 per company index, so
    /// company 0 costs 600 and company 2 costs 1200. Available money is DINEROA plus DINEROB as a
    /// float, and RestaDinero is called only after that check passes. No cap on taxis per company
    /// is checked, unlike the courier vans.
    /// </summary>
    public void ContrataTaxi()
    {

        float DINERODISPONIBLE = VariablesGlobales.DINEROA + VariablesGlobales.DINEROB;

        int precioactual = 600 + (VariablesGlobales.IdTaxisActual * 300);

        if (DINERODISPONIBLE >= precioactual)
        {
            RestaDinero(precioactual);
            // Column 0 of taxis counts the taxis hired from this company; column 1 is the one
            // raised by CompraEficaciaTaxi.
            VariablesGlobales.taxis[VariablesGlobales.IdTaxisActual, 0] = VariablesGlobales.taxis[VariablesGlobales.IdTaxisActual, 0] + 1;
            VariablesGlobales.actualizaPanelTAXIS = true;

            // taxiscontratados is incremented before the frequency is computed, so the divisor is
            // never zero while empresasdetaxisexistentes is positive. The frequency value falls as
            // more taxis are hired: if SEGUNDOSPORCADAHORA were 60 with 3 companies, the second
            // hire gives 600 / (2 * 3) = 100.
            VariablesGlobales.taxiscontratados += 1;
            VariablesGlobales.frecuenciallegadataxi = (10 * VariablesGlobales.SEGUNDOSPORCADAHORA) / (VariablesGlobales.taxiscontratados * VariablesGlobales.empresasdetaxisexistentes);

            Debug.Log("taxis contratados: " + VariablesGlobales.taxiscontratados + " - Frecuencia: " + VariablesGlobales.frecuenciallegadataxi);
            objetosonido = Instantiate(Resources.Load("AUDIOcash2")) as GameObject;
            sonido = objetosonido.GetComponent<AudioSource>();
            audioclipsonido = sonido.clip;
            sonido.volume = VariablesGlobales.VOLUMENFX;
            sonido.Play();
        }
        else
        {

            // On failure nothing is charged or changed, and mensajenodinero is raised for other
            // code to read. The no-money sound is played without applying VOLUMENFX, so it keeps
            // the prefab's own volume.
            VariablesGlobales.mensajenodinero = true;
            objetosonido = Instantiate(Resources.Load("AUDIOnomoney")) as GameObject;
            sonido = objetosonido.GetComponent<AudioSource>();
            audioclipsonido = sonido.clip;
            sonido.Play();
        }
    }

    /// <summary>
    /// Adds 1000f to column 3 of generadores for the selected generator at a flat price of 1500.
    /// The price does not depend on which generator IdGeneradorActual selects.
    /// </summary>
    public void Contrata1000w()
    {

        float DINERODISPONIBLE = VariablesGlobales.DINEROA + VariablesGlobales.DINEROB;

        int precioactual = 1500;

        if (DINERODISPONIBLE >= precioactual)
        {
            RestaDinero(precioactual);
            VariablesGlobales.generadores[VariablesGlobales.IdGeneradorActual, 3] = VariablesGlobales.generadores[VariablesGlobales.IdGeneradorActual, 3] + 1000f;
            // The generator panel refresh is requested by storing the generator index, not by
            // setting a boolean flag as the taxi and courier panels do.
            VariablesGlobales.actualizaPanelGenerador = VariablesGlobales.IdGeneradorActual;

            objetosonido = Instantiate(Resources.Load("AUDIOcash2")) as GameObject;
            sonido = objetosonido.GetComponent<AudioSource>();
            audioclipsonido = sonido.clip;
            sonido.volume = VariablesGlobales.VOLUMENFX;
            sonido.Play();
            // After a successful purchase, EliminaIncidencia is called with 21 and -1;
            // ContrataFurgonetaMensajero ends its successful path with the same call.
            EliminaIncidencia(21, -1);
        }
        else
        {

            VariablesGlobales.mensajenodinero = true;
            objetosonido = Instantiate(Resources.Load("AUDIOnomoney")) as GameObject;
            sonido = objetosonido.GetComponent<AudioSource>();
            audioclipsonido = sonido.clip;
            sonido.Play();
        }
    }

    /// <summary>
    /// Adds one van to the selected courier company at 600 plus 300 per company index, so index 1
    /// costs 900. Money is checked first, then the per-company cap maximofurgonetaspormensajeria.
    /// </summary>
    public void ContrataFurgonetaMensajero()
    {

        float DINERODISPONIBLE = VariablesGlobales.DINEROA + VariablesGlobales.DINEROB;

        int precioactual = 600 + (VariablesGlobales.IdMensajeriaActual * 300);

        if (DINERODISPONIBLE >= precioactual)
        {
            // When the company is already at the cap, the method does nothing at all: no charge,
            // no sound, no message and no panel flag. The no-money path runs only when money is
            // short, whatever the cap.
            if (VariablesGlobales.mensajeria[VariablesGlobales.IdMensajeriaActual, 0] < VariablesGlobales.maximofurgonetaspormensajeria)
            {
                RestaDinero(precioactual);
                VariablesGlobales.mensajeria[VariablesGlobales.IdMensajeriaActual, 0] = VariablesGlobales.mensajeria[VariablesGlobales.IdMensajeriaActual, 0] + 1;
                VariablesGlobales.actualizaPanelMENSAJERIA = true;

                objetosonido = Instantiate(Resources.Load("AUDIOcash2")) as GameObject;
                sonido = objetosonido.GetComponent<AudioSource>();
                audioclipsonido = sonido.clip;
                sonido.volume = VariablesGlobales.VOLUMENFX;
                sonido.Play();

                EliminaIncidencia(21, -1);
            }
        }
        else
        {

            VariablesGlobales.mensajenodinero = true;
            objetosonido = Instantiate(Resources.Load("AUDIOnomoney")) as GameObject;
            sonido = objetosonido.GetComponent<AudioSource>();
            audioclipsonido = sonido.clip;
            sonido.Play();
        }
    }

    /// <summary>
    /// Raises column 2 of mensajeria for the selected courier company by one, at the price in
    /// costeagilidadempleadoactual, which is set elsewhere and read here as it stands. No level cap
    /// is checked.
    /// </summary>
    public void CompraAgilidadMensajero()
    {

        float DINERODISPONIBLE = VariablesGlobales.DINEROA + VariablesGlobales.DINEROB;

        if (DINERODISPONIBLE >= VariablesGlobales.costeagilidadempleadoactual)
        {
            RestaDinero(VariablesGlobales.costeagilidadempleadoactual);
            VariablesGlobales.mensajeria[VariablesGlobales.IdMensajeriaActual, 2] = VariablesGlobales.mensajeria[VariablesGlobales.IdMensajeriaActual, 2] + 1;
            VariablesGlobales.actualizaPanelMENSAJERIA = true;

            objetosonido = Instantiate(Resources.Load("AUDIOcash2")) as GameObject;
            sonido = objetosonido.GetComponent<AudioSource>();
            audioclipsonido = sonido.clip;
            sonido.volume = VariablesGlobales.VOLUMENFX;
            sonido.Play();

        }
        else
        {

            VariablesGlobales.mensajenodinero = true;
            objetosonido = Instantiate(Resources.Load("AUDIOnomoney")) as GameObject;
            sonido = objetosonido.GetComponent<AudioSource>();
            audioclipsonido = sonido.clip;
            sonido.Play();
        }
    }

    /// <summary>
    /// Raises column 1 of taxis for the selected company by one. The price comes from
    /// costeeficaciaempleadoactual, the same field that CompraEficaciaFurgoneta and
    /// CompraEficaciaEmpleado charge, so whatever last set that field decides the cost of all
    /// three.
    /// </summary>
    public void CompraEficaciaTaxi()
    {

        float DINERODISPONIBLE = VariablesGlobales.DINEROA + VariablesGlobales.DINEROB;

        if (DINERODISPONIBLE >= VariablesGlobales.costeeficaciaempleadoactual)
        {
            RestaDinero(VariablesGlobales.costeeficaciaempleadoactual);
            VariablesGlobales.taxis[VariablesGlobales.IdTaxisActual, 1] = VariablesGlobales.taxis[VariablesGlobales.IdTaxisActual, 1] + 1;
            VariablesGlobales.actualizaPanelTAXIS = true;

            objetosonido = Instantiate(Resources.Load("AUDIOcash2")) as GameObject;
            sonido = objetosonido.GetComponent<AudioSource>();
            audioclipsonido = sonido.clip;
            sonido.volume = VariablesGlobales.VOLUMENFX;
            sonido.Play();

        }
        else
        {

            VariablesGlobales.mensajenodinero = true;
            objetosonido = Instantiate(Resources.Load("AUDIOnomoney")) as GameObject;
            sonido = objetosonido.GetComponent<AudioSource>();
            audioclipsonido = sonido.clip;
            sonido.Play();
        }
    }

    /// <summary>
    /// Same purchase as CompraEficaciaTaxi, but it raises column 1 of mensajeria for the selected
    /// courier company.
    /// </summary>
    public void CompraEficaciaFurgoneta()
    {

        float DINERODISPONIBLE = VariablesGlobales.DINEROA + VariablesGlobales.DINEROB;

        if (DINERODISPONIBLE >= VariablesGlobales.costeeficaciaempleadoactual)
        {
            RestaDinero(VariablesGlobales.costeeficaciaempleadoactual);
            VariablesGlobales.mensajeria[VariablesGlobales.IdMensajeriaActual, 1] = VariablesGlobales.mensajeria[VariablesGlobales.IdMensajeriaActual, 1] + 1;
            VariablesGlobales.actualizaPanelMENSAJERIA = true;

            objetosonido = Instantiate(Resources.Load("AUDIOcash2")) as GameObject;
            sonido = objetosonido.GetComponent<AudioSource>();
            audioclipsonido = sonido.clip;
            sonido.volume = VariablesGlobales.VOLUMENFX;
            sonido.Play();

        }
        else
        {

            VariablesGlobales.mensajenodinero = true;
            objetosonido = Instantiate(Resources.Load("AUDIOnomoney")) as GameObject;
            sonido = objetosonido.GetComponent<AudioSource>();
            audioclipsonido = sonido.clip;
            sonido.Play();
        }
    }

    /// <summary>
    /// Charges costeeficaciaempleadoactual, then raises one column of the selected employee's row,
    /// chosen by FuncionEmpleado: 0 raises column 4, 1 raises 11, 2 raises 13, 3 raises 15 and 4
    /// raises 17. RestaDinero runs before the switch, so the charge is taken before the column is
    /// chosen.
    /// </summary>
    public void CompraEficaciaEmpleado()
    {

        float DINERODISPONIBLE = VariablesGlobales.DINEROA + VariablesGlobales.DINEROB;

        if (DINERODISPONIBLE >= VariablesGlobales.costeeficaciaempleadoactual)
        {
            RestaDinero(VariablesGlobales.costeeficaciaempleadoactual);
            switch (VariablesGlobales.FuncionEmpleado)
            {
                case 0:
                    VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 4] = VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 4] + 1;
                    break;
                case 1:
                    VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 11] = VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 11] + 1;
                    break;
                case 2:
                    VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 13] = VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 13] + 1;
                    break;
                case 3:
                    VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 15] = VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 15] + 1;
                    break;
                case 4:
                    VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 17] = VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 17] + 1;
                    break;
            }

            // The employee refresh signals are raised only after a successful purchase; the
            // no-money branch leaves them unset.
            VariablesGlobales.actualizapanelempleados = true;
            VariablesGlobales.actualizaempleado = VariablesGlobales.IdPersonajeActual;

            objetosonido = Instantiate(Resources.Load("AUDIOcash2")) as GameObject;
            sonido = objetosonido.GetComponent<AudioSource>();
            audioclipsonido = sonido.clip;
            sonido.volume = VariablesGlobales.VOLUMENFX;
            sonido.Play();

        }
        else
        {

            VariablesGlobales.mensajenodinero = true;
            objetosonido = Instantiate(Resources.Load("AUDIOnomoney")) as GameObject;
            sonido = objetosonido.GetComponent<AudioSource>();
            audioclipsonido = sonido.clip;
            sonido.Play();
        }
    }
}
