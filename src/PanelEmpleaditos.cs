/*
 * Shows and refreshes an employee detail panel while VariablesGlobales.mododejuego is 13, reading
 * the selected employee's row from the shared VariablesGlobales.empleados table. Start looks up
 * every label, button and indicator sprite by its hierarchy path once. Update fills them on the
 * first frame of mode 13, and again whenever other code sets
 * VariablesGlobales.actualizapanelempleados. Each refresh sets texts and the portrait, then calls
 * the four Actualiza methods. These read efficacy and agility for the current function, price the
 * next upgrade, light rows of seven indicators, and write tiredness and function back into the
 * table.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Xml.Serialization;
using TMPro;

public class PanelEmpleaditos : MonoBehaviour
{
    /// <summary>
    /// True once the panel has been filled during the current stay in mode 13. Update clears it
    /// when the mode changes, so the next entry into mode 13 refreshes again.
    /// </summary>
    bool activado;
    GameObject PanelEMPLEADOS;
    GameObject PanelProducto;
    GameObject BotonEficacia;
    GameObject BotonAgilidad;
    GameObject BotonBajarPlanta;
    GameObject BotonSubirPlanta;
    GameObject BotonDespedir;

    /// <summary>
    /// Labels found once in Start; most of their texts are rewritten from the VariablesGlobales
    /// TEXT strings on every refresh.
    /// </summary>
    Text nombreproducto;
    Text textotitulo;
    Text textoeficacia;
    Text textoagilidad;
    Text textocansancio;
    Text textofuncion;
    Text textofuncion2;
    Text textoubicacion;
    Text textodescansar;
    Text textodespedir;


    Text textobotonmejorareficacia;
    Text textobotonmejoraragilidad;
    Text precioeficacia;
    Text precioagilidad;
    GameObject imagenproducto;

    /// <summary>
    /// Seven indicator sprites per row (efficacy, then agility, then tiredness). Level n shows
    /// botonUIa on the first n sprites and botonUIb on the rest.
    /// </summary>
    SpriteRenderer EN1;
    SpriteRenderer EN2;
    SpriteRenderer EN3;
    SpriteRenderer EN4;
    SpriteRenderer EN5;
    SpriteRenderer EN6;
    SpriteRenderer EN7;
    SpriteRenderer AN1;
    SpriteRenderer AN2;
    SpriteRenderer AN3;
    SpriteRenderer AN4;
    SpriteRenderer AN5;
    SpriteRenderer AN6;
    SpriteRenderer AN7;
    SpriteRenderer CN1;
    SpriteRenderer CN2;
    SpriteRenderer CN3;
    SpriteRenderer CN4;
    SpriteRenderer CN5;
    SpriteRenderer CN6;
    SpriteRenderer CN7;

    /// <summary>
    /// Efficacy and agility levels for the current function, read fresh by ActualizaEficacia and
    /// ActualizaAgilidad. If FuncionEmpleado is outside 0 to 5, the previous value is kept.
    /// </summary>
    int mieficacia; int miagilidad;





    
    // Use this for initialization
    void Start()
    {
                
        // GameObject.Find returns only active objects, so PanelEMPLEADOS and every child named
        // below must be active when Start runs. Otherwise the GetComponent calls fail on a null
        // result.
        PanelEMPLEADOS = GameObject.Find("PanelEMPLEADOS");
        BotonEficacia = GameObject.Find("PanelEMPLEADOS/Panelempleado/PanelEficacia/BotonEFICACIA");
        BotonAgilidad = GameObject.Find("PanelEMPLEADOS/Panelempleado/PanelAgilidad/BotonAGILIDAD");
        BotonBajarPlanta = GameObject.Find("PanelEMPLEADOS/Panelproducto/BotonLEFTplanta");
        BotonSubirPlanta = GameObject.Find("PanelEMPLEADOS/Panelproducto/BotonRIGHTplanta");
        BotonDespedir = GameObject.Find("PanelEMPLEADOS/BotonDESPEDIR");

        // The title is set here only, so a later change to TEXT580 is not shown until the scene
        // reloads.
        textotitulo = GameObject.Find("PanelEMPLEADOS/TITULO").GetComponent<Text>(); textotitulo.text = VariablesGlobales.TEXT580;
        textodespedir = GameObject.Find("PanelEMPLEADOS/BotonDESPEDIR/Text").GetComponent<Text>();
        textoeficacia = GameObject.Find("PanelEMPLEADOS/Panelempleado/PanelEficacia/textoeficacia").GetComponent<Text>();
        textoagilidad = GameObject.Find("PanelEMPLEADOS/Panelempleado/PanelAgilidad/textoagilidad").GetComponent<Text>();
        textocansancio = GameObject.Find("PanelEMPLEADOS/Panelproducto/PanelCansancio/textocansancio").GetComponent<Text>();
        textofuncion = GameObject.Find("PanelEMPLEADOS/Panelempleado/PanelFuncion/textofuncion").GetComponent<Text>();
        textoubicacion = GameObject.Find("PanelEMPLEADOS/Panelproducto/ubicacion").GetComponent<Text>();
        textofuncion2 = GameObject.Find("PanelEMPLEADOS/Panelempleado/PanelFuncion/Panelfuncion2/textofuncion2").GetComponent<Text>();
        textodescansar = GameObject.Find("PanelEMPLEADOS/Panelproducto/PanelCansancio/BotonCANSANCIO/Text").GetComponent<Text>();

        textobotonmejorareficacia = GameObject.Find("PanelEMPLEADOS/Panelempleado/PanelEficacia/BotonEFICACIA/Text").GetComponent<Text>();
        precioeficacia = GameObject.Find("PanelEMPLEADOS/Panelempleado/PanelEficacia/BotonEFICACIA/Precio").GetComponent<Text>();
        textobotonmejoraragilidad = GameObject.Find("PanelEMPLEADOS/Panelempleado/PanelAgilidad/BotonAGILIDAD/Text").GetComponent<Text>();
        precioagilidad = GameObject.Find("PanelEMPLEADOS/Panelempleado/PanelAgilidad/BotonAGILIDAD/Precio").GetComponent<Text>();

        // The three rows reuse the child names N1 to N7, so the parent panel in each path decides
        // which row a sprite belongs to.
        EN1 = GameObject.Find("PanelEMPLEADOS/Panelempleado/PanelEficacia/N1").GetComponent<SpriteRenderer>();
        EN2 = GameObject.Find("PanelEMPLEADOS/Panelempleado/PanelEficacia/N2").GetComponent<SpriteRenderer>();
        EN3 = GameObject.Find("PanelEMPLEADOS/Panelempleado/PanelEficacia/N3").GetComponent<SpriteRenderer>();
        EN4 = GameObject.Find("PanelEMPLEADOS/Panelempleado/PanelEficacia/N4").GetComponent<SpriteRenderer>();
        EN5 = GameObject.Find("PanelEMPLEADOS/Panelempleado/PanelEficacia/N5").GetComponent<SpriteRenderer>();
        EN6 = GameObject.Find("PanelEMPLEADOS/Panelempleado/PanelEficacia/N6").GetComponent<SpriteRenderer>();
        EN7 = GameObject.Find("PanelEMPLEADOS/Panelempleado/PanelEficacia/N7").GetComponent<SpriteRenderer>();

        AN1 = GameObject.Find("PanelEMPLEADOS/Panelempleado/PanelAgilidad/N1").GetComponent<SpriteRenderer>();
        AN2 = GameObject.Find("PanelEMPLEADOS/Panelempleado/PanelAgilidad/N2").GetComponent<SpriteRenderer>();
        AN3 = GameObject.Find("PanelEMPLEADOS/Panelempleado/PanelAgilidad/N3").GetComponent<SpriteRenderer>();
        AN4 = GameObject.Find("PanelEMPLEADOS/Panelempleado/PanelAgilidad/N4").GetComponent<SpriteRenderer>();
        AN5 = GameObject.Find("PanelEMPLEADOS/Panelempleado/PanelAgilidad/N5").GetComponent<SpriteRenderer>();
        AN6 = GameObject.Find("PanelEMPLEADOS/Panelempleado/PanelAgilidad/N6").GetComponent<SpriteRenderer>();
        AN7 = GameObject.Find("PanelEMPLEADOS/Panelempleado/PanelAgilidad/N7").GetComponent<SpriteRenderer>();

        CN1 = GameObject.Find("PanelEMPLEADOS/Panelproducto/PanelCansancio/N1").GetComponent<SpriteRenderer>();
        CN2 = GameObject.Find("PanelEMPLEADOS/Panelproducto/PanelCansancio/N2").GetComponent<SpriteRenderer>();
        CN3 = GameObject.Find("PanelEMPLEADOS/Panelproducto/PanelCansancio/N3").GetComponent<SpriteRenderer>();
        CN4 = GameObject.Find("PanelEMPLEADOS/Panelproducto/PanelCansancio/N4").GetComponent<SpriteRenderer>();
        CN5 = GameObject.Find("PanelEMPLEADOS/Panelproducto/PanelCansancio/N5").GetComponent<SpriteRenderer>();
        CN6 = GameObject.Find("PanelEMPLEADOS/Panelproducto/PanelCansancio/N6").GetComponent<SpriteRenderer>();
        CN7 = GameObject.Find("PanelEMPLEADOS/Panelproducto/PanelCansancio/N7").GetComponent<SpriteRenderer>();
        
        
        

        


    }

    // Update is called once per frame
    void Update()
    {
        
        // Mode 13 is the only mode in which the panel is filled; no other value triggers a refresh
        // here.
        if (VariablesGlobales.mododejuego == 13)
        {
            // The refresh runs on the first frame of mode 13, or on a frame where another script
            // has raised actualizapanelempleados. It does not run on every frame.
            if (!activado || VariablesGlobales.actualizapanelempleados)
            {
                // The flag is cleared before the refresh, so one request from other code produces
                // exactly one refresh.
                VariablesGlobales.actualizapanelempleados = false;
                activado = true;
                PanelEMPLEADOS.SetActive(true);
                // The lookup happens after SetActive(true), so the panel is active when
                // GameObject.Find searches it.
                imagenproducto = GameObject.Find("PanelEMPLEADOS/Panelproducto/imagenproducto");

                // GetComponentInChildren also checks imagenproducto itself before its children.
                SpriteRenderer miimagendeproducto = imagenproducto.GetComponentInChildren<SpriteRenderer>();
                // A sprite already stored in ImagenEmpleadoActual takes priority. Otherwise the
                // portrait is loaded from Resources using the path that moduloscomunes picks from
                // column 1 of the employee's row.
                if (VariablesGlobales.ImagenEmpleadoActual != null)
                {
                    miimagendeproducto.sprite = VariablesGlobales.ImagenEmpleadoActual;
                }
                else
                {
                    Debug.Log("IdEmpleadoactual: " + VariablesGlobales.IdEmpleadoActual);
                    Debug.Log(VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 1]);
                    string urlempleado = moduloscomunes.EscogeImagenEmpleadoSegunTipo(VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 1]);
                    Debug.Log(urlempleado);
                    // Resources.Load returns null when no sprite exists at that path, and the
                    // portrait is then left empty.
                    miimagendeproducto.sprite = Resources.Load<Sprite>(urlempleado);
                    Debug.Log(miimagendeproducto.sprite);
                }
                Debug.Log("IdEmpleadoactual: " + VariablesGlobales.IdEmpleadoActual);
                Debug.Log("planta: " + VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 2]);
                Debug.Log("funcion: " + VariablesGlobales.FuncionEmpleado);
                Debug.Log("funcion matriz: " + VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 3]);
                Debug.Log("precio indemnización por despido: " + VariablesGlobales.PrecioDespidoEmpleado);
                
                
                

                
                
                // With a PrecioDespidoEmpleado of 250, the button reads TEXT699 followed by "
                // (250$)".
                textodespedir.text = VariablesGlobales.TEXT699 + " ("+ VariablesGlobales.PrecioDespidoEmpleado + "$)";  
                textoagilidad.text = VariablesGlobales.TEXT581;
                textoeficacia.text = VariablesGlobales.TEXT579;
                textocansancio.text = VariablesGlobales.TEXT582;
                textofuncion.text = VariablesGlobales.TEXT583;

                // Column 2 holds the employee's floor. For floor 2 the label reads TEXT584, ": ",
                // TEXT585, then " 2".
                textoubicacion.text = VariablesGlobales.TEXT584 + ": " + VariablesGlobales.TEXT585 +" " + VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 2];
                // Both branches call SetActive(false), so the floor-down button ends up hidden
                // whatever the floor.
                if(VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 2] > 1)
                {BotonBajarPlanta.SetActive(false);}
                else{BotonBajarPlanta.SetActive(false);}

                // This compares the total floor count with the employee's floor. As above, both
                // branches hide the floor-up button.
                if (VariablesGlobales.NumerodePlantasTotales > VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 2])
                { BotonSubirPlanta.SetActive(false); }
                else { BotonSubirPlanta.SetActive(false); }

                textodescansar.text = VariablesGlobales.TEXT587;
                textobotonmejorareficacia.text = VariablesGlobales.TEXT586;
                textobotonmejoraragilidad.text = VariablesGlobales.TEXT586;
                                
                // ActualizaFuncion runs after the two stat methods. They therefore read
                // FuncionEmpleado before ActualizaFuncion can reset a value of 3 to 0.
                ActualizaEficacia();
                ActualizaAgilidad();
                ActualizaCansancio();
                ActualizaFuncion();

            }
            else
            {
               

            }
        }
        else
        {
            // Leaving mode 13 only clears the flag. The panel is not deactivated here.
            activado = false;
        }
    }

    /// <summary>
    /// Picks the efficacy column for the current function: 0 uses column 4, 1 uses 11, 2 uses 13, 3
    /// uses 15, 4 uses 17 and 5 uses 21. It then prices and draws the row.
    /// </summary>
    void ActualizaEficacia()
    {
        switch (VariablesGlobales.FuncionEmpleado)
        {
            case 0:
                mieficacia = VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 4];
                break;
            case 1:
                mieficacia = VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 11];
                break;
            case 2:
                mieficacia = VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 13];
                break;
            case 3:
                mieficacia = VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 15];
                break;
            case 4:
                mieficacia = VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 17];
                break;
            case 5:
                mieficacia = VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 21];
                break;

        }

        // Each efficacy level costs 100 more than the last. Level 2 gives (2+1)*100 = 300, shown
        // as "300$".
        int actualmente = (mieficacia + 1) * 100;
        // The price is stored globally, presumably for whatever code handles the upgrade button.
        VariablesGlobales.costeeficaciaempleadoactual = actualmente;
        precioeficacia.text = actualmente.ToString()+"$";

        string imagena = "botonUIa"; string imagenb = "botonUIb";

        if (mieficacia >= 1) { EN1.sprite = Resources.Load<Sprite>(imagena);  }
        else { EN1.sprite = Resources.Load<Sprite>(imagenb); }
        if (mieficacia >= 2) { EN2.sprite = Resources.Load<Sprite>(imagena); }
        else { EN2.sprite = Resources.Load<Sprite>(imagenb); }
        if (mieficacia >= 3) { EN3.sprite = Resources.Load<Sprite>(imagena); }
        else { EN3.sprite = Resources.Load<Sprite>(imagenb); }
        if (mieficacia >= 4) { EN4.sprite = Resources.Load<Sprite>(imagena); }
        else { EN4.sprite = Resources.Load<Sprite>(imagenb); }
        if (mieficacia >= 5) { EN5.sprite = Resources.Load<Sprite>(imagena); }
        else { EN5.sprite = Resources.Load<Sprite>(imagenb); }
        if (mieficacia >= 6) { EN6.sprite = Resources.Load<Sprite>(imagena); }
        else { EN6.sprite = Resources.Load<Sprite>(imagenb); }
        // At level 7 or above the row is full and the upgrade button is hidden. Below 7 the button
        // is shown again, so it reappears when another employee is selected.
        if (mieficacia >= 7) 
        { EN7.sprite = Resources.Load<Sprite>(imagena); BotonEficacia.SetActive(false); }
        else { EN7.sprite = Resources.Load<Sprite>(imagenb);   BotonEficacia.SetActive(true);}

              
        
    }

    /// <summary>
    /// Same scheme as ActualizaEficacia, using columns 5, 12, 14, 16, 18 and 22 for functions 0 to
    /// 5.
    /// </summary>
    void ActualizaAgilidad()
    {
        switch (VariablesGlobales.FuncionEmpleado)
        {
            case 0:
                miagilidad = VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 5];
                break;
            case 1:
                miagilidad = VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 12];
                break;
            case 2:
                miagilidad = VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 14];
                break;
            case 3:
                miagilidad = VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 16];
                break;
            case 4:
                miagilidad = VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 18];
                break;
            case 5:
                miagilidad = VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 22];
                break;

        }

        // Agility steps are 150 each. Level 0 costs 150, and level 3 costs (3+1)*150 = 600, shown
        // as "600$".
        int actualmente = (miagilidad + 1) * 150;
        VariablesGlobales.costeagilidadempleadoactual = actualmente;
        precioagilidad.text = actualmente.ToString() + "$";
        string imagena = "botonUIa"; string imagenb = "botonUIb";

        if (miagilidad >= 1) { AN1.sprite = Resources.Load<Sprite>(imagena); }
        else { AN1.sprite = Resources.Load<Sprite>(imagenb); }
        if (miagilidad >= 2) { AN2.sprite = Resources.Load<Sprite>(imagena); }
        else { AN2.sprite = Resources.Load<Sprite>(imagenb); }
        if (miagilidad >= 3) { AN3.sprite = Resources.Load<Sprite>(imagena); }
        else { AN3.sprite = Resources.Load<Sprite>(imagenb); }
        if (miagilidad >= 4) { AN4.sprite = Resources.Load<Sprite>(imagena); }
        else { AN4.sprite = Resources.Load<Sprite>(imagenb); }
        if (miagilidad >= 5) { AN5.sprite = Resources.Load<Sprite>(imagena); }
        else { AN5.sprite = Resources.Load<Sprite>(imagenb); }
        if (miagilidad >= 6) { AN6.sprite = Resources.Load<Sprite>(imagena); }
        else { AN6.sprite = Resources.Load<Sprite>(imagenb); }
        // Hides the agility upgrade button once all seven indicators are lit.
        if (miagilidad >= 7)
        { AN7.sprite = Resources.Load<Sprite>(imagena); BotonAgilidad.SetActive(false); }
        else { AN7.sprite = Resources.Load<Sprite>(imagenb); BotonAgilidad.SetActive(true);}


        
    }

    /// <summary>
    /// Derives tiredness from the day the employee last rested, stores it in the table, and lights
    /// one indicator per point.
    /// </summary>
    void ActualizaCansancio()
    {
        int DiaultimoDescanso = VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 7];
        // Column 7 holds the last rest day, and column 6 receives DIA minus that day minus 1. With
        // DIA 10 and a rest on day 6, the result is 3. The value is written back on every refresh.
        VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 6] = VariablesGlobales.DIA - DiaultimoDescanso -1;
        int Cansancio = VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 6];

        string imagena = "botonUIa"; string imagenb = "botonUIb";
        // A tiredness of 0 or below lights no indicators, and 7 or more lights all seven. There is
        // no upper clamp on the stored value.
        if (Cansancio >= 1) { CN1.sprite = Resources.Load<Sprite>(imagena); }
        else { CN1.sprite = Resources.Load<Sprite>(imagenb); }
        if (Cansancio >= 2) { CN2.sprite = Resources.Load<Sprite>(imagena); }
        else { CN2.sprite = Resources.Load<Sprite>(imagenb); }
        if (Cansancio >= 3) { CN3.sprite = Resources.Load<Sprite>(imagena); }
        else { CN3.sprite = Resources.Load<Sprite>(imagenb); }
        if (Cansancio >= 4) { CN4.sprite = Resources.Load<Sprite>(imagena); }
        else { CN4.sprite = Resources.Load<Sprite>(imagenb); }
        if (Cansancio >= 5) { CN5.sprite = Resources.Load<Sprite>(imagena); }
        else { CN5.sprite = Resources.Load<Sprite>(imagenb); }
        if (Cansancio >= 6) { CN6.sprite = Resources.Load<Sprite>(imagena); }
        else { CN6.sprite = Resources.Load<Sprite>(imagenb); }
        if (Cansancio >= 7) { CN7.sprite = Resources.Load<Sprite>(imagena); }
        else { CN7.sprite = Resources.Load<Sprite>(imagenb); }


       
    }


    /// <summary>
    /// Enforces the floor rule for function 3, saves the function in column 3, and shows its name.
    /// </summary>
    void ActualizaFuncion()
    {
        // Function 3 is allowed only on floor 1. On any other floor the shared FuncionEmpleado
        // itself is reset to 0, not just the displayed text.
        if(VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 2] != 1 && VariablesGlobales.FuncionEmpleado ==3)
        {VariablesGlobales.FuncionEmpleado = 0;}

        // Column 3 always ends up matching FuncionEmpleado after a refresh, including the reset
        // value.
        VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 3] = VariablesGlobales.FuncionEmpleado;
        // Each function from 0 to 5 maps to its own TEXT string. Any other value leaves
        // textofuncion2 showing its previous text.
        switch (VariablesGlobales.FuncionEmpleado)
        {
            case 0: textofuncion2.text = VariablesGlobales.TEXT576;
                break;
            case 1: textofuncion2.text = VariablesGlobales.TEXT577;
                break;
            case 2: textofuncion2.text = VariablesGlobales.TEXT578;
                break;
            case 3: textofuncion2.text = VariablesGlobales.TEXT588;
                break;
            case 4: textofuncion2.text = VariablesGlobales.TEXT698;
                break;
            case 5: textofuncion2.text = VariablesGlobales.TEXT767;
                break;


        }
    }
}
