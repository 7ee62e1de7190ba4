/*
 * Drives a multi-page information panel. Whenever the shared step number
 * VariablesGlobales.estadoINFO changes while VariablesGlobales.mododejuego is 15, Update builds
 * the matching page: it sets the body text from VariablesGlobales strings, loads the picture from
 * Resources or clears it, and shows or hides the panel buttons and six menu overlay objects. Start
 * caches every child object by its path under PanelINFO, and Update relies on those references.
 * The panel never writes estadoINFO itself. It only stores the next and previous step numbers in
 * VariablesGlobales.estadoINFOsiguiente and estadoINFOanterior, so paging depends on other code
 * writing estadoINFO. Within a step group, a page leaves any object it does not mention as the
 * page before it left it.
 */
using UnityEngine;
using UnityEngine.UI;

using TMPro;

public class PanelINFO : MonoBehaviour
{
    /// <summary>
    /// Body text of the current page. It is a legacy UI Text found at PanelINFO/texto, and almost
    /// every case in Update rewrites it.
    /// </summary>
    private Text texto;

    /// <summary>
    /// Plain close button. The single-page steps show it, and the check at the end of Update forces
    /// it on every frame while estado is below 20.
    /// </summary>
    private GameObject BotonCERRAR;
    /// <summary>
    /// Alternate close button. Step 61 is the only step that shows it; steps 0, 60, 70 and 80 hide
    /// it, as do steps 91 and 111 to 124.
    /// </summary>
    private GameObject BotonCERRARcontratar;
    private GameObject BotonCERRARcomprar;
    /// <summary>
    /// Next and previous buttons. Each page shows or hides them depending on whether a next or
    /// previous step exists in its group.
    /// </summary>
    private GameObject BotonSIGUIENTE;
    private GameObject BotonANTERIOR;
    /// <summary>
    /// Alternate close button shown only on step 91. Start hides it, and steps 0, 30, 60, 70, 80,
    /// 90 and 111 to 124 hide it again.
    /// </summary>
    private GameObject ButtonEXITDESIGN;

    /// <summary>
    /// Step number of the page currently built. Update compares it with
    /// VariablesGlobales.estadoINFO each frame, so a page is built once per change rather than
    /// every frame.
    /// </summary>
    private int estado;
    /// <summary>
    /// Picture of the page. It is a SpriteRenderer, not a UI Image; pages that show a menu overlay
    /// set its sprite to null so the picture disappears.
    /// </summary>
    private SpriteRenderer miimagen;


    /// <summary>
    /// Six overlay objects, one per explained menu. A page that explains a menu shows its overlay,
    /// and the pages on either side of it hide that overlay again.
    /// </summary>
    private GameObject MenuMoveryzoompantalla;
     private GameObject menucolocarestanteria;
    private GameObject menucolocarestanteriayanular;
     private GameObject menumoverestanteria;
     private GameObject menuvenderestanteria;
    private GameObject menucolocarempleado;

    // Use this for initialization
    private void Start()
    {

     



        // GameObject.Find only returns active objects, so every lookup must run while its child is
        // still active. That is why each object is found before it is hidden, and why the
        // references are kept in fields instead of being looked up again. A missing or already
        // inactive path makes Find return null, and the SetActive call on it then throws.
        BotonCERRAR = GameObject.Find("PanelINFO/ButtonEXIT");
        BotonCERRARcontratar = GameObject.Find("PanelINFO/ButtonEXITCONTRATAR");
        BotonCERRARcomprar = GameObject.Find("PanelINFO/ButtonEXITCOMPRAR");
        
        
        // Next and previous are found here but only the previous button is hidden below. The next
        // button therefore starts visible, matching the first page set on the text below.
        BotonSIGUIENTE = GameObject.Find("PanelINFO/ButtonSIGUIENTE");
        BotonANTERIOR = GameObject.Find("PanelINFO/ButtonANTERIOR");

        ButtonEXITDESIGN = GameObject.Find("PanelINFO/ButtonEXITDESIGN");



        // All three close variants and ButtonEXITDESIGN start hidden. Outside mode 15 the plain
        // close button is still re-shown by the estado check at the end of Update, because estado
        // starts at -1.
        BotonCERRAR.SetActive(false);
        BotonCERRARcontratar.SetActive(false);
        BotonCERRARcomprar.SetActive(false);
        ButtonEXITDESIGN.SetActive(false);

        // The initial text TEXT610 is the same one steps 0 and 20 show, so the panel opens on that
        // page before any step has been applied.
        texto = GameObject.Find("PanelINFO/texto").GetComponent<Text>();
        texto.text = VariablesGlobales.TEXT610;

        // Steps that call Resources.Load assign its result straight to this renderer. If no sprite
        // exists under that name in a Resources folder, Load returns null and the picture is
        // simply blank.
        miimagen = GameObject.Find("PanelINFO/Image").GetComponent<SpriteRenderer>();




        estado = VariablesGlobales.estadoINFO;

        BotonANTERIOR.SetActive(false);
        // -1 matches no case. The first frame in mode 15 therefore differs from estadoINFO and
        // builds its page even when estadoINFO is already 0; only an estadoINFO of -1 would be
        // skipped.
        estado = -1;



                // The six overlays follow the same order as the buttons: find while active, then
                // hide, each one before the next lookup.
                MenuMoveryzoompantalla = GameObject.Find("PanelINFO/menumoveryzoompantalla");
        MenuMoveryzoompantalla.SetActive(false);
         menucolocarestanteria = GameObject.Find("PanelINFO/menucolocarestanteria");
        menucolocarestanteria.SetActive(false);
         menucolocarestanteriayanular = GameObject.Find("PanelINFO/menucolocarestanteriayanular");
        menucolocarestanteriayanular.SetActive(false);
         menumoverestanteria = GameObject.Find("PanelINFO/menumoverestanteria");
        menumoverestanteria.SetActive(false);
         menuvenderestanteria = GameObject.Find("PanelINFO/menuvenderestanteria");
        menuvenderestanteria.SetActive(false);
        menucolocarempleado = GameObject.Find("PanelINFO/menucolocarempleado");
        menucolocarempleado.SetActive(false);


    }

    // Update is called once per frame
    void Update()
    {


        // Change detection. For example, when estadoINFO goes from 4 to 5, estado still holds 4,
        // so case 5 runs once. On the next frame both hold 5 and nothing is rebuilt until
        // estadoINFO changes again.
        if (VariablesGlobales.mododejuego == 15 && estado != VariablesGlobales.estadoINFO)   // ESTAMOS EN VERSION TUTORIAL!!!!
        {
            // Copied before the switch so the page is marked as built. A step number with no
            // matching case is still stored here but leaves the panel unchanged, since the switch
            // has no default.
            estado = VariablesGlobales.estadoINFO;

            switch (estado)
            {
                // Step 0 hides every overlay and the three extra close buttons, so the 0–13
                // sequence starts from a known state whatever page was shown before.
                case 0:

                    menucolocarempleado.SetActive(false);
                    menuvenderestanteria.SetActive(false);
                    menumoverestanteria.SetActive(false);
                    menucolocarestanteriayanular.SetActive(false);
                    menucolocarestanteria.SetActive(false);
                    MenuMoveryzoompantalla.SetActive(false);


                    BotonCERRARcontratar.SetActive(false);
                    BotonCERRARcomprar.SetActive(false);
                    ButtonEXITDESIGN.SetActive(false);

                    // The sprite name and text match step 20, so steps 0 and 20 present the same
                    // opening page.
                    miimagen.sprite = Resources.Load<Sprite>("Princesa0010");
                    texto.text = VariablesGlobales.TEXT610;

                    BotonSIGUIENTE.SetActive(true);
                    // Only the next link is recorded. Step 0 is the first page, so the previous
                    // button is hidden and estadoINFOanterior keeps whatever value it already had.
                    VariablesGlobales.estadoINFOsiguiente = 1;
                    BotonANTERIOR.SetActive(false);
                    BotonCERRAR.SetActive(false);

                    break;


                // Step 1 hides the overlay that step 2 shows, so going back from 2 to 1 removes
                // it. The next button stays as step 0 left it.
                case 1:

                    menucolocarestanteria.SetActive(false);
                    miimagen.sprite = Resources.Load<Sprite>("info1");
                    texto.text = VariablesGlobales.TEXT611;
                    BotonANTERIOR.SetActive(false);

                    VariablesGlobales.estadoINFOsiguiente = 2;
                    break;


                case 2:
                    // Step 2 shows the shelf-placing overlay and hides the one step 3 shows, so
                    // the page is clean whether it is reached from 1 or back from 3.
                    menucolocarestanteria.SetActive(true);
                    miimagen.sprite = Resources.Load<Sprite>("info2");
                    texto.text = VariablesGlobales.TEXT612;
                    BotonANTERIOR.SetActive(true);
                    menucolocarestanteriayanular.SetActive(false);

                    VariablesGlobales.estadoINFOsiguiente = 3;
                    VariablesGlobales.estadoINFOanterior = 1;
                    break;



                // Step 3 swaps the two shelf overlays; the picture is cleared because the overlay
                // takes its place.
                case 3:
                    menucolocarestanteria.SetActive(false);
                    menucolocarestanteriayanular.SetActive(true);
                    miimagen.sprite = null;
                    texto.text = VariablesGlobales.TEXT613;
                    VariablesGlobales.estadoINFOsiguiente = 4;
                    VariablesGlobales.estadoINFOanterior = 2;
                    break;

                case 4:
                    // Step 4 hides the overlay left on by step 3. Its text joins two strings with
                    // ". ", as several later pages do.
                    menucolocarestanteriayanular.SetActive(false);
                    miimagen.sprite = Resources.Load<Sprite>("info4");
                    texto.text = VariablesGlobales.TEXT614 + ". " + VariablesGlobales.TEXT615;
                    VariablesGlobales.estadoINFOsiguiente = 5;
                    VariablesGlobales.estadoINFOanterior = 3;

                    break;



                // Step 5 changes only the picture, the text and the two links, and touches no
                // overlay or button.
                case 5:

                    miimagen.sprite = Resources.Load<Sprite>("info5");
                    texto.text = VariablesGlobales.TEXT616;
                    VariablesGlobales.estadoINFOsiguiente = 6;
                    VariablesGlobales.estadoINFOanterior = 4;
                    break;



                case 6:
                    // Step 6 hides the move overlay that step 7 shows, so going back from 7 to 6
                    // removes it.
                    menumoverestanteria.SetActive(false);
                    miimagen.sprite = Resources.Load<Sprite>("info6");
                    texto.text = VariablesGlobales.TEXT617;
                    VariablesGlobales.estadoINFOsiguiente = 7;
                    VariablesGlobales.estadoINFOanterior = 5;

                    break;


                case 7:
                    // Step 7 shows the move overlay and hides the sell overlay that step 8 shows,
                    // so both directions leave a single overlay visible.
                    menumoverestanteria.SetActive(true);
                    menuvenderestanteria.SetActive(false);
                    miimagen.sprite = null;
                    texto.text = VariablesGlobales.TEXT618;

                    VariablesGlobales.estadoINFOsiguiente = 8;
                    VariablesGlobales.estadoINFOanterior = 6;

                    break;


                case 8:
                    // Step 8 also hides the hiring overlay that step 9 shows, for the same
                    // back-navigation reason.
                    menucolocarempleado.SetActive(false);
                    menumoverestanteria.SetActive(false);
                    menuvenderestanteria.SetActive(true);
                    miimagen.sprite = null;
                    texto.text = VariablesGlobales.TEXT619;
                    VariablesGlobales.estadoINFOsiguiente = 9;
                    VariablesGlobales.estadoINFOanterior = 7;

                    break;


                case 9:

                    // Step 9 swaps the sell overlay for the hiring overlay; the same text pair
                    // reappears on step 60.
                    menuvenderestanteria.SetActive(false);
                    menucolocarempleado.SetActive(true);
                    miimagen.sprite = null;
                    texto.text = VariablesGlobales.TEXT620 + ". " + VariablesGlobales.TEXT621;
                    VariablesGlobales.estadoINFOsiguiente = 10;
                    VariablesGlobales.estadoINFOanterior = 8;

                    break;


                case 10:
                    // Step 10 hides the hiring overlay from step 9 and shows the TEXT622/TEXT623
                    // page that step 61 also uses.
                    menucolocarempleado.SetActive(false);
                    miimagen.sprite = Resources.Load<Sprite>("info10");
                    texto.text = VariablesGlobales.TEXT622 + ". " + VariablesGlobales.TEXT623;
                    VariablesGlobales.estadoINFOsiguiente = 11;
                    VariablesGlobales.estadoINFOanterior = 9;

                    break;


                case 11:
                    // Step 11 hides the screen move and zoom overlay, which step 12 shows, so
                    // going back from 12 leaves it off.
                    MenuMoveryzoompantalla.SetActive(false);
                    miimagen.sprite = Resources.Load<Sprite>("info12");
                    texto.text = VariablesGlobales.TEXT627;

                    VariablesGlobales.estadoINFOsiguiente = 12;
                    VariablesGlobales.estadoINFOanterior = 10;

                    break;

                case 12:
                    // Step 12 shows the screen move and zoom overlay with the same text as step
                    // 21. It hides the close button here, but the estado check after the switch
                    // turns it back on in the same frame.
                    MenuMoveryzoompantalla.SetActive(true);
                    miimagen.sprite = null;
                    texto.text = VariablesGlobales.TEXT631 + ". " + VariablesGlobales.TEXT633;
                    BotonCERRAR.SetActive(false);
                    BotonSIGUIENTE.SetActive(true);

                    VariablesGlobales.estadoINFOsiguiente = 13;
                    VariablesGlobales.estadoINFOanterior = 11;

                    break;



                // Step 13 is the last page of the 0–13 chain and hides the overlay shown by step
                // 12.
                case 13:
                    MenuMoveryzoompantalla.SetActive(false);
                    miimagen.sprite = Resources.Load<Sprite>("info11");
                    texto.text = VariablesGlobales.TEXT624 + ". " + VariablesGlobales.TEXT625;

                    // Close replaces next on the final page.
                    BotonCERRAR.SetActive(true);
                    BotonSIGUIENTE.SetActive(false);

                    // The next link points back to 13 itself. Requesting it again changes nothing,
                    // because estado already equals 13.
                    VariablesGlobales.estadoINFOsiguiente = 13;
                    VariablesGlobales.estadoINFOanterior = 12;

                    break;











//********************************************************************************************************************************************************************
                // FASE TUTORIAL 1  ***********************************

                
                case 20:// APARECE INFOAL INICIO DE TUTORIAL1

                    // Step 20 rebuilds the opening page of step 0 and logs to the console. Unlike
                    // step 0, it does not hide the overlays or the extra close buttons.
                    Debug.Log("panelinfo activa tutorial1");
                    miimagen.sprite = Resources.Load<Sprite>("Princesa0010");
                    texto.text = VariablesGlobales.TEXT610;
                    BotonSIGUIENTE.SetActive(true);
                    VariablesGlobales.estadoINFOsiguiente = 21;
                    BotonANTERIOR.SetActive(false);
                    BotonCERRAR.SetActive(false);
                    break;


                case 21:// MENU MOVERPANTALLA EXPLICADO (POR EL SCRIPT PRINCESAIA)

                    // Step 21 shows the same overlay and text as step 12 but sets only the next
                    // link, so estadoINFOanterior keeps its earlier value.
                    MenuMoveryzoompantalla.SetActive(true);
                    miimagen.sprite = null;
                    texto.text = VariablesGlobales.TEXT631 + ". " + VariablesGlobales.TEXT633;
                    BotonANTERIOR.SetActive(false);
                    BotonCERRAR.SetActive(false);
                    BotonSIGUIENTE.SetActive(true);

                    VariablesGlobales.estadoINFOsiguiente = 22;
                    break;

                case 22: // MENU COLOCAR ESTANTES

                     // Step 22 hides both overlays that earlier pages could have left on.
                     MenuMoveryzoompantalla.SetActive(false);

                      menucolocarestanteria.SetActive(false);
                          miimagen.sprite = Resources.Load<Sprite>("info1");
                         texto.text = VariablesGlobales.TEXT611;
                          // Both links point at 22 itself and both arrows are hidden, so this page
                          // is left only when some other code writes a different estadoINFO.
                          VariablesGlobales.estadoINFOsiguiente = 22;
                          VariablesGlobales.estadoINFOanterior = 22;

                         BotonANTERIOR.SetActive(false);
                        BotonSIGUIENTE.SetActive(false);

                        // Raises the shared flag VariablesGlobales.actualizamenu. This script only
                        // sets it and never clears it.
                        VariablesGlobales.actualizamenu = true;



                    break;



                case 23: // ESTADO 08---PONED 3 ESTANTES PARA QUE SE PUEDA PONER OTRO NUEVO----

                   


                     // Step 23 hides the shelf overlay and all three navigation buttons without
                     // touching the links. The links keep the values the last page that set them
                     // left.
                     menucolocarestanteria.SetActive(false); 
                          miimagen.sprite = Resources.Load<Sprite>("Princesa0010");
                         texto.text = VariablesGlobales.TEXT653;
                         BotonANTERIOR.SetActive(false);
                        BotonSIGUIENTE.SetActive(false);
                        BotonCERRAR.SetActive(false);


                    break;


                case 30:  
                         // Step 30 shows the shelf-placing overlay with cancel. Its two strings
                         // are joined with ". " and a line break, so the second sentence starts on
                         // a new line.
                         menucolocarestanteriayanular.SetActive(true);
                         miimagen.sprite = null;
                          texto.text = VariablesGlobales.TEXT654 + ". \n" + VariablesGlobales.TEXT655;
                         BotonANTERIOR.SetActive(false);
                         BotonSIGUIENTE.SetActive(false);
                        ButtonEXITDESIGN.SetActive(false);
                    BotonCERRAR.SetActive(false);
                    break;





                case 40:  
                     // Step 40 hides the overlay shown by step 30 and all navigation buttons. It
                     // sets no links, so estadoINFOsiguiente and estadoINFOanterior stay as
                     // before.
                     menucolocarestanteriayanular.SetActive(false);
                     miimagen.sprite = Resources.Load<Sprite>("info5");
                     texto.text = VariablesGlobales.TEXT616;
                    BotonANTERIOR.SetActive(false);
                        BotonSIGUIENTE.SetActive(false);
                    BotonCERRAR.SetActive(false);
                    break;

                case 41:
                     // Step 41 points its previous link at 40 and its next link at itself. Only
                     // previous and close are visible, so this page ends the 20–41 group.
                     miimagen.sprite = Resources.Load<Sprite>("info6");
                     texto.text = VariablesGlobales.TEXT617;
                     VariablesGlobales.estadoINFOsiguiente = 41;
                     VariablesGlobales.estadoINFOanterior = 40;
                     BotonANTERIOR.SetActive(true);
                     BotonSIGUIENTE.SetActive(false);
                     BotonCERRAR.SetActive(true);
                    break;
//********************************************************************************************************************************************************************
                // FIN FASE TUTORIAL 1  ***********************************






//********************************************************************************************************************************************************************
// FASE TUTORIAL 2  ***********************************




                 case 50:  
                    // Step 50 hides two overlays and shows close. Step 50 sets neither the
                    // previous or next buttons nor the links, so they stay as the prior page left
                    // them.
                    MenuMoveryzoompantalla.SetActive(false);
              menucolocarestanteria.SetActive(false);
                     miimagen.sprite = Resources.Load<Sprite>("info13");
                     texto.text = VariablesGlobales.TEXT749;
                     BotonCERRAR.SetActive(true);
                    break;
//********************************************************************************************************************************************************************
// FIN FASE TUTORIAL 2  ***********************************




//********************************************************************************************************************************************************************


// MENU CONTRATAR EMPLEADO
                 case 60:


                    // Step 60 hides every other overlay and shows only the hiring overlay, so it
                    // opens cleanly from any page.
                    menuvenderestanteria.SetActive(false);
                    menumoverestanteria.SetActive(false);
                    menucolocarestanteriayanular.SetActive(false);
                    menucolocarestanteria.SetActive(false);
                    MenuMoveryzoompantalla.SetActive(false);
                    menucolocarempleado.SetActive(true);

                    miimagen.sprite = null;
                    texto.text = VariablesGlobales.TEXT620 + ". " + VariablesGlobales.TEXT621;
                    // Only the next link (61) is set; the previous button is hidden on this first
                    // page of the pair.
                    VariablesGlobales.estadoINFOsiguiente = 61;
                  

                    BotonANTERIOR.SetActive(false);
                    BotonSIGUIENTE.SetActive(true);
                    BotonCERRAR.SetActive(false);

                    // All extra close variants are hidden so that only next leads on from here.
                    BotonCERRARcontratar.SetActive(false);
                    BotonCERRARcomprar.SetActive(false);
                    ButtonEXITDESIGN.SetActive(false);
                    
                    break;







                 case 61:
                   // Step 61 hides the hiring overlay shown by step 60 and reuses the picture and
                   // text of step 10.
                   menucolocarempleado.SetActive(false);
                    miimagen.sprite = Resources.Load<Sprite>("info10");
                    texto.text = VariablesGlobales.TEXT622 + ". " + VariablesGlobales.TEXT623;
                    // Step 61 points the next link at itself and the previous link at 60, so only
                    // going back moves anywhere.
                    VariablesGlobales.estadoINFOsiguiente = 61;
                    VariablesGlobales.estadoINFOanterior = 60;


                    BotonANTERIOR.SetActive(true);
                    BotonSIGUIENTE.SetActive(false);
                    // The alternate close button appears here instead of the plain one, which this
                    // case does not touch.
                    BotonCERRARcontratar.SetActive(true);

                    break;



                // ESTADO 11---info sobre atender clientes



                 case 70:

                   // Step 70 is a single-page view. It hides five overlays and every extra close
                   // button and shows only the plain close button. It does not touch the hiring
                   // overlay, so that overlay stays as it was.
                   menuvenderestanteria.SetActive(false);
                    menumoverestanteria.SetActive(false);
                    menucolocarestanteriayanular.SetActive(false);
                    menucolocarestanteria.SetActive(false);
                    MenuMoveryzoompantalla.SetActive(false);
                    BotonCERRARcontratar.SetActive(false);

                    // The picture and text are the same as step 11. This step sets no links
                    // because there are no next or previous pages.
                    miimagen.sprite = Resources.Load<Sprite>("info12");
                    texto.text = VariablesGlobales.TEXT627;

                    BotonCERRAR.SetActive(true);

                    BotonANTERIOR.SetActive(false);
                    BotonSIGUIENTE.SetActive(false);
                    BotonCERRARcontratar.SetActive(false);
                    BotonCERRARcomprar.SetActive(false);
                    ButtonEXITDESIGN.SetActive(false);
           break;






                  case 80:
                  
                    // Step 80 follows the same single-page pattern as step 70, with its own
                    // picture and text TEXT644.
                    menuvenderestanteria.SetActive(false);
                    menumoverestanteria.SetActive(false);
                    menucolocarestanteriayanular.SetActive(false);
                    menucolocarestanteria.SetActive(false);
                    MenuMoveryzoompantalla.SetActive(false);
                    BotonCERRARcontratar.SetActive(false);

                    miimagen.sprite = Resources.Load<Sprite>("infoNECESIDADESCLIENTES");
                    texto.text = VariablesGlobales.TEXT644;

                    BotonCERRAR.SetActive(true);

                    BotonANTERIOR.SetActive(false);
                    BotonSIGUIENTE.SetActive(false);
                    BotonCERRARcontratar.SetActive(false);
                    BotonCERRARcomprar.SetActive(false);
                    ButtonEXITDESIGN.SetActive(false);

         break;


        // ESTADOS 90 y 91----sobre re-ubicar

                 case 90:
                    // Step 90 shows the move overlay with the text of step 7. It hides the sell
                    // overlay that step 91 shows, so going back from 91 removes it.
                    menumoverestanteria.SetActive(true);
                    menuvenderestanteria.SetActive(false);
                    miimagen.sprite = null;
                    texto.text = VariablesGlobales.TEXT618;

                    BotonCERRAR.SetActive(false);
                    ButtonEXITDESIGN.SetActive(false);

                    BotonANTERIOR.SetActive(false);
                    BotonSIGUIENTE.SetActive(true);

                    // Only the next link is set; the previous button is hidden because 90 opens
                    // this pair.
                    VariablesGlobales.estadoINFOsiguiente = 91;
                    break;


                case 91:
                    // Step 91 swaps the move overlay for the sell overlay, using the text of step
                    // 8.
                    menumoverestanteria.SetActive(false);
                    menuvenderestanteria.SetActive(true);
                    miimagen.sprite = null;
                    texto.text = VariablesGlobales.TEXT619;
                    // Step 91 points the next link at itself and the previous link at 90, so the
                    // pair can only be walked back.
                    VariablesGlobales.estadoINFOsiguiente = 91;
                    VariablesGlobales.estadoINFOanterior = 90;


                    BotonCERRAR.SetActive(false);
                    BotonANTERIOR.SetActive(true);
                    BotonSIGUIENTE.SetActive(false);

                    BotonCERRARcontratar.SetActive(false);
                    BotonCERRARcomprar.SetActive(false);
                    // ButtonEXITDESIGN is shown only on this page; every other case that touches
                    // it hides it.
                    ButtonEXITDESIGN.SetActive(true);


                    break;
//***********************************************
// FIN MENU CONTRATAR EMPLEADO






// MENU CONTROL GANANCIAS
         case 111:

                    // Steps 111 to 124 all follow one pattern. Each hides five overlays, the three
                    // extra close buttons and the navigation buttons, then shows only the plain
                    // close button. They differ only in the sprite name and the VariablesGlobales
                    // text.
                    menuvenderestanteria.SetActive(false);
                    menumoverestanteria.SetActive(false);
                    menucolocarestanteriayanular.SetActive(false);
                    menucolocarestanteria.SetActive(false);
                    MenuMoveryzoompantalla.SetActive(false);
                    
                    // The alternate close button is hidden both here and again below; the second
                    // call repeats the same state.
                    BotonCERRARcontratar.SetActive(false);


                    // Each page in this group loads a sprite named infoT plus two digits. Steps
                    // 111 to 123 map to infoT11 through infoT23.
                    miimagen.sprite = Resources.Load<Sprite>("infoT11");
                    texto.text = VariablesGlobales.TEXT750;

                    BotonCERRAR.SetActive(true);

                    BotonANTERIOR.SetActive(false);
                    BotonSIGUIENTE.SetActive(false);
                    BotonCERRARcontratar.SetActive(false);
                    BotonCERRARcomprar.SetActive(false);
                    ButtonEXITDESIGN.SetActive(false);
                
           break;



        case 112:

                    menuvenderestanteria.SetActive(false);
                    menumoverestanteria.SetActive(false);
                    menucolocarestanteriayanular.SetActive(false);
                    menucolocarestanteria.SetActive(false);
                    MenuMoveryzoompantalla.SetActive(false);
                    
                    BotonCERRARcontratar.SetActive(false);


                    miimagen.sprite = Resources.Load<Sprite>("infoT12");
                    // Step 112 uses TEXT751 with sprite infoT12. The text numbers run one ahead of
                    // the sprite until step 120.
                    texto.text = VariablesGlobales.TEXT751;

                    BotonCERRAR.SetActive(true);

                    BotonANTERIOR.SetActive(false);
                    BotonSIGUIENTE.SetActive(false);
                    BotonCERRARcontratar.SetActive(false);
                    BotonCERRARcomprar.SetActive(false);
                    ButtonEXITDESIGN.SetActive(false);
                
           break;




        case 113:

                    menuvenderestanteria.SetActive(false);
                    menumoverestanteria.SetActive(false);
                    menucolocarestanteriayanular.SetActive(false);
                    menucolocarestanteria.SetActive(false);
                    MenuMoveryzoompantalla.SetActive(false);
                    
                    BotonCERRARcontratar.SetActive(false);


                    miimagen.sprite = Resources.Load<Sprite>("infoT13");
                    texto.text = VariablesGlobales.TEXT752;

                    BotonCERRAR.SetActive(true);

                    BotonANTERIOR.SetActive(false);
                    BotonSIGUIENTE.SetActive(false);
                    BotonCERRARcontratar.SetActive(false);
                    BotonCERRARcomprar.SetActive(false);
                    ButtonEXITDESIGN.SetActive(false);
                
           break;

           case 114:

                    menuvenderestanteria.SetActive(false);
                    menumoverestanteria.SetActive(false);
                    menucolocarestanteriayanular.SetActive(false);
                    menucolocarestanteria.SetActive(false);
                    MenuMoveryzoompantalla.SetActive(false);
                    
                    BotonCERRARcontratar.SetActive(false);


                    miimagen.sprite = Resources.Load<Sprite>("infoT14");
                    texto.text = VariablesGlobales.TEXT753;

                    BotonCERRAR.SetActive(true);

                    BotonANTERIOR.SetActive(false);
                    BotonSIGUIENTE.SetActive(false);
                    BotonCERRARcontratar.SetActive(false);
                    BotonCERRARcomprar.SetActive(false);
                    ButtonEXITDESIGN.SetActive(false);
                
           break;

           case 115:

                    menuvenderestanteria.SetActive(false);
                    menumoverestanteria.SetActive(false);
                    menucolocarestanteriayanular.SetActive(false);
                    menucolocarestanteria.SetActive(false);
                    MenuMoveryzoompantalla.SetActive(false);
                    
                    BotonCERRARcontratar.SetActive(false);


                    miimagen.sprite = Resources.Load<Sprite>("infoT15");
                    texto.text = VariablesGlobales.TEXT754;

                    BotonCERRAR.SetActive(true);

                    BotonANTERIOR.SetActive(false);
                    BotonSIGUIENTE.SetActive(false);
                    BotonCERRARcontratar.SetActive(false);
                    BotonCERRARcomprar.SetActive(false);
                    ButtonEXITDESIGN.SetActive(false);
                
           break;

           case 116:

                    menuvenderestanteria.SetActive(false);
                    menumoverestanteria.SetActive(false);
                    menucolocarestanteriayanular.SetActive(false);
                    menucolocarestanteria.SetActive(false);
                    MenuMoveryzoompantalla.SetActive(false);
                    
                    BotonCERRARcontratar.SetActive(false);


                    miimagen.sprite = Resources.Load<Sprite>("infoT16");
                    texto.text = VariablesGlobales.TEXT755;

                    BotonCERRAR.SetActive(true);

                    BotonANTERIOR.SetActive(false);
                    BotonSIGUIENTE.SetActive(false);
                    BotonCERRARcontratar.SetActive(false);
                    BotonCERRARcomprar.SetActive(false);
                    ButtonEXITDESIGN.SetActive(false);
                
           break;

           case 117:

                    menuvenderestanteria.SetActive(false);
                    menumoverestanteria.SetActive(false);
                    menucolocarestanteriayanular.SetActive(false);
                    menucolocarestanteria.SetActive(false);
                    MenuMoveryzoompantalla.SetActive(false);
                    
                    BotonCERRARcontratar.SetActive(false);


                    miimagen.sprite = Resources.Load<Sprite>("infoT17");
                    texto.text = VariablesGlobales.TEXT756;

                    BotonCERRAR.SetActive(true);

                    BotonANTERIOR.SetActive(false);
                    BotonSIGUIENTE.SetActive(false);
                    BotonCERRARcontratar.SetActive(false);
                    BotonCERRARcomprar.SetActive(false);
                    ButtonEXITDESIGN.SetActive(false);
                
           break;




        case 118:

                    menuvenderestanteria.SetActive(false);
                    menumoverestanteria.SetActive(false);
                    menucolocarestanteriayanular.SetActive(false);
                    menucolocarestanteria.SetActive(false);
                    MenuMoveryzoompantalla.SetActive(false);
                    
                    BotonCERRARcontratar.SetActive(false);


                    miimagen.sprite = Resources.Load<Sprite>("infoT18");
                    texto.text = VariablesGlobales.TEXT757;

                    BotonCERRAR.SetActive(true);

                    BotonANTERIOR.SetActive(false);
                    BotonSIGUIENTE.SetActive(false);
                    BotonCERRARcontratar.SetActive(false);
                    BotonCERRARcomprar.SetActive(false);
                    ButtonEXITDESIGN.SetActive(false);
                
           break;


        case 119:

                    menuvenderestanteria.SetActive(false);
                    menumoverestanteria.SetActive(false);
                    menucolocarestanteriayanular.SetActive(false);
                    menucolocarestanteria.SetActive(false);
                    MenuMoveryzoompantalla.SetActive(false);
                    
                    BotonCERRARcontratar.SetActive(false);


                    miimagen.sprite = Resources.Load<Sprite>("infoT19");
                    texto.text = VariablesGlobales.TEXT758;

                    BotonCERRAR.SetActive(true);

                    BotonANTERIOR.SetActive(false);
                    BotonSIGUIENTE.SetActive(false);
                    BotonCERRARcontratar.SetActive(false);
                    BotonCERRARcomprar.SetActive(false);
                    ButtonEXITDESIGN.SetActive(false);
                
           break;


           case 120:

                    menuvenderestanteria.SetActive(false);
                    menumoverestanteria.SetActive(false);
                    menucolocarestanteriayanular.SetActive(false);
                    menucolocarestanteria.SetActive(false);
                    MenuMoveryzoompantalla.SetActive(false);
                    
                    BotonCERRARcontratar.SetActive(false);


                    miimagen.sprite = Resources.Load<Sprite>("infoT20");
                    texto.text = VariablesGlobales.TEXT759;

                    BotonCERRAR.SetActive(true);

                    BotonANTERIOR.SetActive(false);
                    BotonSIGUIENTE.SetActive(false);
                    BotonCERRARcontratar.SetActive(false);
                    BotonCERRARcomprar.SetActive(false);
                    ButtonEXITDESIGN.SetActive(false);
                
           break;


           case 121:

                    menuvenderestanteria.SetActive(false);
                    menumoverestanteria.SetActive(false);
                    menucolocarestanteriayanular.SetActive(false);
                    menucolocarestanteria.SetActive(false);
                    MenuMoveryzoompantalla.SetActive(false);
                    
                    BotonCERRARcontratar.SetActive(false);


                    miimagen.sprite = Resources.Load<Sprite>("infoT21");
                    // Step 121 breaks the text sequence. It uses TEXT763, and step 122 uses
                    // TEXT762.
                    texto.text = VariablesGlobales.TEXT763;

                    BotonCERRAR.SetActive(true);

                    BotonANTERIOR.SetActive(false);
                    BotonSIGUIENTE.SetActive(false);
                    BotonCERRARcontratar.SetActive(false);
                    BotonCERRARcomprar.SetActive(false);
                    ButtonEXITDESIGN.SetActive(false);
                
           break;


        
           case 122:

                    menuvenderestanteria.SetActive(false);
                    menumoverestanteria.SetActive(false);
                    menucolocarestanteriayanular.SetActive(false);
                    menucolocarestanteria.SetActive(false);
                    MenuMoveryzoompantalla.SetActive(false);
                    
                    BotonCERRARcontratar.SetActive(false);


                    miimagen.sprite = Resources.Load<Sprite>("infoT22");
                    texto.text = VariablesGlobales.TEXT762;

                    BotonCERRAR.SetActive(true);

                    BotonANTERIOR.SetActive(false);
                    BotonSIGUIENTE.SetActive(false);
                    BotonCERRARcontratar.SetActive(false);
                    BotonCERRARcomprar.SetActive(false);
                    ButtonEXITDESIGN.SetActive(false);
                
           break;




           case 123:

                    menuvenderestanteria.SetActive(false);
                    menumoverestanteria.SetActive(false);
                    menucolocarestanteriayanular.SetActive(false);
                    menucolocarestanteria.SetActive(false);
                    MenuMoveryzoompantalla.SetActive(false);
                    
                    BotonCERRARcontratar.SetActive(false);


                    // Step 123 uses TEXT766 with sprite infoT23.
                    miimagen.sprite = Resources.Load<Sprite>("infoT23");
                    texto.text = VariablesGlobales.TEXT766;

                    BotonCERRAR.SetActive(true);

                    BotonANTERIOR.SetActive(false);
                    BotonSIGUIENTE.SetActive(false);
                    BotonCERRARcontratar.SetActive(false);
                    BotonCERRARcomprar.SetActive(false);
                    ButtonEXITDESIGN.SetActive(false);
                
           break;



            case 124:

                    menuvenderestanteria.SetActive(false);
                    menumoverestanteria.SetActive(false);
                    menucolocarestanteriayanular.SetActive(false);
                    menucolocarestanteria.SetActive(false);
                    MenuMoveryzoompantalla.SetActive(false);
                    
                    BotonCERRARcontratar.SetActive(false);


                    // Step 124 leaves the infoT naming and reuses the info11 picture of step 13
                    // with text TEXT656.
                    miimagen.sprite = Resources.Load<Sprite>("info11");
                    texto.text = VariablesGlobales.TEXT656;

                    BotonCERRAR.SetActive(true);

                    BotonANTERIOR.SetActive(false);
                    BotonSIGUIENTE.SetActive(false);
                    BotonCERRARcontratar.SetActive(false);
                    BotonCERRARcomprar.SetActive(false);
                    ButtonEXITDESIGN.SetActive(false);
                
           break;


//************************************************
// FIN MENU CONTROL GANANCIAS




            }


        }
        // This check sits outside the mode test and runs every frame. While estado is below 20,
        // including the starting -1, the plain close button is forced visible, so on steps 0–13 it
        // stays shown even where a case hides it.
        if (estado < 20) 
        {
            BotonCERRAR.SetActive(true);
        }

    }
}
