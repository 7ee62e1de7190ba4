/*
 * Runs the stock-buying panel for a shelf. In game mode 3 it shows the panel and steps through
 * brands and products that fit the current category. It shows each product's layered sprites,
 * tints and marked-up sale price, and enables the buy buttons according to free space and brand
 * level. In modes 0, 5, 7, 15, 19 and 20 it hides the panel. State flows through static fields of
 * VariablesGlobales that other code raises and Update consumes each frame. BuscarMarca picks a
 * brand through BuscaMarquita, which calls BuscarProducto. When a display flag is raised, the same
 * panel edits a display's text and colour instead.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Start must run while the panel objects are still active, because GameObject.Find only returns
/// active objects. Once Start deactivates the category panels, the display panels and, outside mode
/// 3, PanelCOMPRARGENERO, the cached fields below are the only way this script reaches those
/// objects again.
/// </summary>
public class PanelComprarGenero : MonoBehaviour
{
	/// <summary>
	/// Root of the whole purchase UI. Every SetActive call on it checks for null first, and the
	/// activado field records which state this script last gave it.
	/// </summary>
	private GameObject PanelComprarGen;

	/// <summary>
	/// Base product layer. imagenproducto2, imagenproducto3 and imagenproductoLogo are stacked with
	/// it; BuscarProducto gives each layer its own sprite and tint, and all layers share the same
	/// alpha taken from alfa.
	/// </summary>
	private GameObject imagenproducto;
	private GameObject imagenproducto2;
	private GameObject imagenproducto3;
	private GameObject imagenproductoLogo;
	/// <summary>
	/// Shows the selected brand's sprite, which BuscaMarquita loads from Resources at "&lt;brand
	/// name&gt;/&lt;brand image&gt;".
	/// </summary>
	private GameObject imagenmarca;


	/// <summary>
	/// Receives the caption TEXT500 from CargaTextos every frame. In purchase mode, Update then
	/// replaces it in the same frame with nombreproductoactual.
	/// </summary>
	private Text nombreproducto;
	private Text cantidad;
	private Text textocantidad;
	/// <summary>
	/// Shows IncrementoGeneroaComprar, the markup percentage. Its colour is switched only when the
	/// value changes, depending on whether it is below 100.
	/// </summary>
	private Text incremento;
	private Text textoincremento;
	private Text textopreciodeventa;
	/// <summary>
	/// Sale price after the markup, rounded to two decimals and followed by "$".
	/// </summary>
	private Text preciodeventa;
	private Text textobotonbuy;
	/// <summary>
	/// Base purchase price of the shown product, written with a trailing "$".
	/// </summary>
	private Text precioproducto;
	/// <summary>
	/// Units currently on the shelf (cantidadactualgeneroestanteria). textocontenidopendiente shows
	/// the units still pending and is highlighted whenever that number is above zero.
	/// </summary>
	private Text textocontenido;
	private Text textocapacidad;

	private Text textoButtonLINKYOUTUBE;

	private Text textocontenidopendiente;

	/// <summary>
	/// Markup value seen on the previous purchase-mode frame. The sale sign and the markup colour
	/// are rebuilt only when IncrementoGeneroaComprar differs from it. It starts at 0, so the first
	/// frame rebuilds them unless the markup is also 0.
	/// </summary>
	private int lastincremento;

	/// <summary>
	/// Brand arrows. Update shows them only while the shelf is empty with nothing pending, and
	/// hides each one at the matching end of the indiceprimeramarca..indiceultimamarca range.
	/// </summary>
	private GameObject ButtonLEFTmarcas;
	private GameObject ButtonRIGHTmarcas;

	/// <summary>
	/// Product arrows, driven by the first and last product rows of the current brand that
	/// BuscarProducto stores in VariablesGlobales.
	/// </summary>
	private GameObject ButtonLEFTproductos;
	private GameObject ButtonRIGHTproductos;

	/// <summary>
	/// Shown only for brand indexes 27 and 39. Its label is the part of the product name before the
	/// "***" marker.
	/// </summary>
	private GameObject ButtonLINKYOUTUBE;



	/// <summary>
	/// BotonComprar, BotonComprar5 and the two FULL buttons are made visible every purchase-mode
	/// frame and then hidden by the free-space and lock rules near the end of Update.
	/// </summary>
	private GameObject BotonComprar;
	private GameObject BotonComprar5;

	private GameObject BotonComprarFULL;
	private GameObject BotonComprarFULLALEAT;

	/// <summary>
	/// Labels of the two FULL buttons. Both show "+N", where N is the free shelf space.
	/// </summary>
	private Text BotonComprarFULLtext;
	private Text BotonComprarFULLALEATtext;


	int marcaestanteria;
	int categoriaestanteria;
	int tipodegeneroestanteria;

	/// <summary>
	/// Index into VariablesGlobales.marcas of the brand being shown. It defaults to 0, so the first
	/// BuscarMarca in Start scans from brand 0. It can become -1 after a failed search; a later
	/// right step then turns it back into 0.
	/// </summary>
	int indicemarcaestanteria;
	/// <summary>
	/// Row in VariablesGlobales.productos of the shown product. BuscarProducto also uses it as its
	/// scan cursor, so it changes inside that call as well as in Update.
	/// </summary>
	int indiceproductoestanteria;


	

	/// <summary>
	/// True when the brand's level (NivelMarcaActual) is above the player's NIVEL. BuscarProducto
	/// sets it; Update reads it to hide all buy buttons and to show the locked notice.
	/// </summary>
	bool bloqueabotoncomprar;
	private Text textobloqueado;
	private Text textobloqueado2;


	/// <summary>
	/// These two fields look up the same scene paths as Panelbloqueado and Panelbloqueado2, so they
	/// are the same objects under two names.
	/// </summary>
	private GameObject Paneltextobloqueado;
	private GameObject Paneltextobloqueado2;

	/// <summary>
	/// Product layer opacity: 0.3 for a locked brand and 1 otherwise. It is applied to every
	/// layer's colour, so locked products appear faded.
	/// </summary>
	float alfa;
	private Text textodescripcioncontenido;
	private Text textodescripcioncapacidad;
	/// <summary>
	/// Found by the same path as textopreciodeventa. CargaTextos writes TEXT18 here and then
	/// TEXT504 to the other field, so TEXT504 is the text that stays.
	/// </summary>
	private Text textodescripcionpreciodeventa;


	//////////PANELES ESTANTERIAS

	private GameObject PanelDESIGN;


	/// <summary>
	/// Category element panels. When cambiarpanelcategoria is raised, Update activates the panel
	/// for the current category and deactivates the others.
	/// </summary>
	private GameObject PanelElementosTEXTIL;
	private GameObject PanelElementosCALZADO;


	private GameObject PanelElementosWC;
	private GameObject PanelElementosALIMENTACION;



	private GameObject PanelElementosSUELO;
	private GameObject PanelElementosPARED;
	private GameObject PanelElementosPUERTAS;
	private GameObject PanelElementosCAJASREGISTRADORAS;
	private GameObject PanelElementosILUMINACION;
	private GameObject PanelElementosORNAMENTACION;

	private GameObject PanelRebajas;

	private GameObject PanelElementosJOYERIA;
	private GameObject PanelElementosINFORMATICA;

	private GameObject PanelElementosCOSMETICA;

	private GameObject PanelElementosANIMALES;
	private GameObject PanelElementosBLOQUES;
	private GameObject PanelElementosALMACEN;
	private GameObject PanelElementosVENTILACION;

	private GameObject PanelDISPLAYBLOQUE;

	private GameObject PanelDISPLAY;

	private GameObject PanelElementosDEPORTES;
	private GameObject PanelElementosPREVENCION;


	private Text ButtonCALZADO;
	private Text ButtonINFORMATICA;
	private Text ButtonELECTRODOMESTICOS;
	private Text ButtonWC;
	

	private Text ButtonPAREDES;
    private Text ButtonSUELOS;
    private Text ButtonPUERTAS;
    private Text ButtonCAJAS;

    /// <summary>
    /// Sale sign sprite. Update loads "ROTULOREBAJAS" followed by the discount number when the
    /// markup drops below 100, and clears the sprite otherwise.
    /// </summary>
    SpriteRenderer RotuloRebajas;

    /// <summary>
    /// First and last brand indexes that have at least one fitting product. Every BuscarMarca call
    /// recomputes them, and both stay -1 when no brand qualifies.
    /// </summary>
    int indiceprimeramarca;
    int indiceultimamarca;


	


	/// <summary>
	/// Colour sliders of the display editor. Their 0–1 values are turned into 0–255 integers for
	/// the readouts and for storage.
	/// </summary>
	private Scrollbar BarraSelectoraR;
	private Scrollbar BarraSelectoraG;
	private Scrollbar BarraSelectoraB;


	private Text textoR;
	private Text textoG;
	private Text textoB;

	/// <summary>
	/// Which display editor is open. Update checks esundisplaybloque first, so it wins if both are
	/// true; the purchase logic runs only while both are false.
	/// </summary>
	bool esundisplay;
	bool esundisplaybloque;

	/// <summary>
	/// Text child of the InputField DISPLAY. Update reads the child to capture what is typed, and
	/// writes the InputField itself when the editor opens.
	/// </summary>
	private Text TextoDISPLAY;

	private Text TextoDISPLAYBLOQUE;


	private InputField DISPLAY;
	private InputField DISPLAYBLOQUE;




	/// <summary>
	/// Groups hidden together by OcultaPanelesComprarGenero and shown again by
	/// MuestraPanelesComprarGenero.
	/// </summary>
	private GameObject Panelmarcas;
	private GameObject Panelproducto;
	private GameObject Panelestanteria;


	private GameObject Panelbloqueado;
	private GameObject Panelbloqueado2;



	/// <summary>
	/// Records whether this script last left PanelComprarGen active. It starts true because the
	/// panel has to be active for Start's lookups. Update calls SetActive only when the mode
	/// disagrees with it, which happens once per transition.
	/// </summary>
	private bool activado=true;

	// Start is called before the first frame update
	void Start()
	{

		// All lookups must come before the SetActive(false) calls below. GameObject.Find skips
		// inactive objects, so moving a deactivation above a lookup would leave that field null.
		PanelElementosTEXTIL = GameObject.Find("PanelElementosTEXTIL");
		PanelElementosCALZADO = GameObject.Find("PanelElementosCALZADO");


		PanelElementosSUELO = GameObject.Find("PanelElementosSUELO");
		PanelElementosPARED = GameObject.Find("PanelElementosPARED");
		PanelElementosPUERTAS = GameObject.Find("PanelElementosPUERTAS");
		PanelElementosCAJASREGISTRADORAS = GameObject.Find("PanelElementosCAJASREGISTRADORAS");
		PanelElementosORNAMENTACION = GameObject.Find("PanelElementosORNAMENTACION");
		PanelElementosILUMINACION = GameObject.Find("PanelElementosILUMINACION");


		PanelElementosWC = GameObject.Find("PanelElementosWC");
		PanelElementosALIMENTACION = GameObject.Find("PanelElementosALIMENTACION");


		PanelElementosJOYERIA = GameObject.Find("PanelElementosJOYERIA");
		PanelElementosINFORMATICA = GameObject.Find("PanelElementosINFORMATICA");

		PanelElementosCOSMETICA = GameObject.Find("PanelElementosCOSMETICA");

		PanelElementosALMACEN = GameObject.Find("PanelElementosALMACEN");
		PanelElementosANIMALES = GameObject.Find("PanelElementosANIMALES");
		PanelElementosBLOQUES = GameObject.Find("PanelElementosBLOQUES");

		PanelElementosVENTILACION = GameObject.Find("PanelElementosVENTILACION");

		PanelElementosDEPORTES = GameObject.Find("PanelElementosDEPORTES");
		PanelElementosPREVENCION = GameObject.Find("PanelElementosPREVENCION");

		// The textile panel is the initial one. Afterwards Update changes panels only when
		// cambiarpanelcategoria is raised.
		PanelElementosTEXTIL.SetActive(true);
		PanelElementosCALZADO.SetActive(false);
		PanelElementosSUELO.SetActive(false);
		PanelElementosPARED.SetActive(false);
		PanelElementosPUERTAS.SetActive(false);
		PanelElementosCAJASREGISTRADORAS.SetActive(false);
		PanelElementosORNAMENTACION.SetActive(false);
		PanelElementosILUMINACION.SetActive(false);
		PanelElementosWC.SetActive(false);
		PanelElementosALIMENTACION.SetActive(false);
		PanelElementosJOYERIA.SetActive(false);
		PanelElementosINFORMATICA.SetActive(false);
		PanelElementosCOSMETICA.SetActive(false);
		PanelElementosALMACEN.SetActive(false);
		PanelElementosANIMALES.SetActive(false);
		PanelElementosBLOQUES.SetActive(false);
		PanelElementosVENTILACION.SetActive(false);
		PanelElementosDEPORTES.SetActive(false);
		PanelElementosPREVENCION.SetActive(false);

		// Child lookups below use paths under PanelCOMPRARGENERO and then call GetComponent on the
		// result, so this hierarchy has to exist for Start to finish.
		PanelComprarGen = GameObject.Find("PanelCOMPRARGENERO");

		RotuloRebajas= GameObject.Find("PanelREBAJAS/rotulorebajas").GetComponent<SpriteRenderer>();


		imagenproducto = GameObject.Find("PanelCOMPRARGENERO/Panelproducto/imagenproducto");
		imagenproducto2 = GameObject.Find("PanelCOMPRARGENERO/Panelproducto/imagenproducto2");
		imagenproducto3 = GameObject.Find("PanelCOMPRARGENERO/Panelproducto/imagenproducto3");
		imagenproductoLogo = GameObject.Find("PanelCOMPRARGENERO/Panelproducto/imagenproductoLOGO");

		ButtonLEFTmarcas = GameObject.Find("PanelCOMPRARGENERO/Panelmarcas/ButtonLEFTmarcas");
		ButtonRIGHTmarcas = GameObject.Find("PanelCOMPRARGENERO/Panelmarcas/ButtonRIGHTmarcas");

		ButtonLEFTproductos = GameObject.Find("PanelCOMPRARGENERO/Panelproducto/ButtonLEFTproductos");
		ButtonRIGHTproductos = GameObject.Find("PanelCOMPRARGENERO/Panelproducto/ButtonRIGHTproductos");

		imagenmarca = GameObject.Find("PanelCOMPRARGENERO/Panelmarcas/imagenmarca");
		nombreproducto = GameObject.Find("PanelCOMPRARGENERO/Panelproducto/nombreproducto").GetComponent<Text>();
		precioproducto = GameObject.Find("PanelCOMPRARGENERO/Panelproducto/precioproducto").GetComponent<Text>();
		preciodeventa = GameObject.Find("PanelCOMPRARGENERO/Panelproducto/preciodeventa").GetComponent<Text>();

		BotonComprar = GameObject.Find("PanelCOMPRARGENERO/ButtonCOMPRAR");
		BotonComprar5 = GameObject.Find("PanelCOMPRARGENERO/ButtonCOMPRAR5");


		BotonComprarFULL = GameObject.Find("PanelCOMPRARGENERO/ButtonCOMPRARFULL");
		BotonComprarFULLtext = GameObject.Find("PanelCOMPRARGENERO/ButtonCOMPRARFULL/Text").GetComponent<Text>();
		BotonComprarFULLALEAT = GameObject.Find("PanelCOMPRARGENERO/ButtonCOMPRARFULLALEAT");
		BotonComprarFULLALEATtext = GameObject.Find("PanelCOMPRARGENERO/ButtonCOMPRARFULLALEAT/Text").GetComponent<Text>();

		textocontenido = GameObject.Find("PanelCOMPRARGENERO/Panelestanteria/contenido").GetComponent<Text>();

		textocontenidopendiente = GameObject.Find("PanelCOMPRARGENERO/Panelestanteria/contenidopendiente").GetComponent<Text>();



		textoincremento = GameObject.Find("PanelCOMPRARGENERO/Panelestanteria/Panelcantidadincremento/textoincremento").GetComponent<Text>();
		incremento = GameObject.Find("PanelCOMPRARGENERO/Panelestanteria/Panelcantidadincremento/cantidad").GetComponent<Text>();
		textopreciodeventa = GameObject.Find("PanelCOMPRARGENERO/Panelproducto/textoprecioventa").GetComponent<Text>();
		textocapacidad = GameObject.Find("PanelCOMPRARGENERO/Panelestanteria/capacidad").GetComponent<Text>();

		// Initial markup label and purchase quantity. In purchase mode Update overwrites both
		// every frame, the quantity with the free shelf space.
		incremento.text = "100";
		VariablesGlobales.CantidadGeneroaComprar = 1;

		textobloqueado = GameObject.Find("PanelCOMPRARGENERO/Panelbloqueado/textobloqueado").GetComponent<Text>();
		textobloqueado2 = GameObject.Find("PanelCOMPRARGENERO/Panelbloqueado2/textobloqueado2").GetComponent<Text>();


		Paneltextobloqueado = GameObject.Find("PanelCOMPRARGENERO/Panelbloqueado");
		Paneltextobloqueado2 = GameObject.Find("PanelCOMPRARGENERO/Panelbloqueado2");

		textodescripcioncontenido = GameObject.Find("PanelCOMPRARGENERO/Panelestanteria/textocontenido").GetComponent<Text>();
		textodescripcioncapacidad = GameObject.Find("PanelCOMPRARGENERO/Panelestanteria/textocapacidad").GetComponent<Text>();
		textodescripcionpreciodeventa = GameObject.Find("PanelCOMPRARGENERO/Panelproducto/textoprecioventa").GetComponent<Text>();

		ButtonLINKYOUTUBE = GameObject.Find("PanelCOMPRARGENERO/Panelproducto/ButtonLINKYOUTUBE");
		textoButtonLINKYOUTUBE = GameObject.Find("PanelCOMPRARGENERO/Panelproducto/ButtonLINKYOUTUBE/Text").GetComponent<Text>();



		TextoDISPLAYBLOQUE = GameObject.Find("PanelCOMPRARGENERO/PanelDISPLAYBLOQUE/InputField/Text").GetComponent<Text>();
		DISPLAYBLOQUE = GameObject.Find("PanelCOMPRARGENERO/PanelDISPLAYBLOQUE/InputField").GetComponent<InputField>();

		TextoDISPLAY = GameObject.Find("PanelCOMPRARGENERO/PanelDISPLAY/InputField/Text").GetComponent<Text>();
		DISPLAY = GameObject.Find("PanelCOMPRARGENERO/PanelDISPLAY/InputField").GetComponent<InputField>();

		BarraSelectoraR = GameObject.Find("PanelCOMPRARGENERO/PanelDISPLAY/ScrollbarR").GetComponent<Scrollbar>();
		BarraSelectoraG = GameObject.Find("PanelCOMPRARGENERO/PanelDISPLAY/ScrollbarG").GetComponent<Scrollbar>();
		BarraSelectoraB = GameObject.Find("PanelCOMPRARGENERO/PanelDISPLAY/ScrollbarB").GetComponent<Scrollbar>();


		// GetComponentInChildren takes the first Text under each scrollbar as its numeric readout.
		textoR = BarraSelectoraR.GetComponentInChildren<Text>();
		textoG = BarraSelectoraG.GetComponentInChildren<Text>();
		textoB = BarraSelectoraB.GetComponentInChildren<Text>();

		// The cast truncates: a slider at 0.5 gives (int)127.5 = 127, and 255 is reached only at
		// exactly 1.
		textoR.text = ((int)(BarraSelectoraR.value * 255)).ToString();
		textoG.text = ((int)(BarraSelectoraG.value * 255)).ToString();
		textoB.text = ((int)(BarraSelectoraB.value * 255)).ToString();

		// The display editors start hidden and open only when Update sees actualizapaneldisplay or
		// actualizapaneldisplaybloque.
		PanelDISPLAY = GameObject.Find("PanelCOMPRARGENERO/PanelDISPLAY");
		PanelDISPLAY.SetActive(false);


		PanelDISPLAYBLOQUE = GameObject.Find("PanelCOMPRARGENERO/PanelDISPLAYBLOQUE");
		PanelDISPLAYBLOQUE.SetActive(false);


		Panelmarcas=GameObject.Find("PanelCOMPRARGENERO/Panelmarcas");
		Panelproducto = GameObject.Find("PanelCOMPRARGENERO/Panelproducto");
		Panelestanteria = GameObject.Find("PanelCOMPRARGENERO/Panelestanteria");

		Panelbloqueado = GameObject.Find("PanelCOMPRARGENERO/Panelbloqueado");
		Panelbloqueado2 = GameObject.Find("PanelCOMPRARGENERO/Panelbloqueado2");


		// Outside mode 3 the panel starts hidden and activado goes false. Update then re-shows it
		// the first frame mode 3 is active.
		if (PanelComprarGen != null && VariablesGlobales.mododejuego!=3)
		{
			PanelComprarGen.SetActive(false);
			activado = false;
		}

		

		// These copies are not what the searches use: BuscarMarca, BuscaMarquita and
		// BuscarProducto read CategoriaActual and TipodeGeneroActual from VariablesGlobales
		// directly.
		categoriaestanteria = VariablesGlobales.CategoriaActual;
		tipodegeneroestanteria = VariablesGlobales.TipodeGeneroActual;


		// indicemarcaestanteria is still 0, so this scans every brand from the start and, because
		// buscaproducto is true, also loads that brand's first product. A result of -1 means no
		// brand has a fitting product.
		indicemarcaestanteria = BuscarMarca(indicemarcaestanteria, true);

		textocontenido.text = VariablesGlobales.cantidadactualgeneroestanteria.ToString();

		textocontenidopendiente.text = VariablesGlobales.cantidadactualgeneroestanteriapendiente.ToString();
            // Pending units above zero switch the label to the highlight colour. Update repeats
            // the same test every purchase-mode frame.
            if (VariablesGlobales.cantidadactualgeneroestanteriapendiente > 0)
            {
                textocontenidopendiente.color = new Color(200, 0, 0);
            }
            else
            {
                textocontenidopendiente.color = new Color(255, 255, 255);
            }
        

		

	}

        


		/// <summary>
		/// Copies captions from VariablesGlobales into the labels. Update calls it at the start of
		/// every frame, so a change in those strings shows on the next frame. Labels that purchase
		/// mode fills with product data are overwritten later in the same Update.
		/// </summary>
		void CargaTextos()
		{


        textodescripcioncontenido.text = VariablesGlobales.TEXT17;
        textodescripcioncapacidad.text = VariablesGlobales.TEXT16;
        textodescripcionpreciodeventa.text = VariablesGlobales.TEXT18;

        nombreproducto.text = VariablesGlobales.TEXT500;
        textoincremento.text = VariablesGlobales.TEXT503;
        textopreciodeventa.text = VariablesGlobales.TEXT504;

		


    }
    //Vuelve a buscar la primera marca
    int BuscarMarca(int indicemarcaestanteria, bool buscaproducto, bool retrocede = false)
	{

		// Clears both brand step flags before anything else. Update never resets aumentamarca or
		// disminuyemarca itself, so every brand step must pass through this method or it would
		// repeat each frame.
		VariablesGlobales.aumentamarca = false;
		VariablesGlobales.disminuyemarca = false;
        // Reset before the scan, so that both stay -1 when no brand qualifies.
        indiceprimeramarca =-1;
        indiceultimamarca = -1;

        //Buscar la primera marca del género
        for (int i = 0; i < VariablesGlobales.marcasdisponiblestotales; i++)
        {
            // First pass, over all brands, to find the navigable range. A brand qualifies when its
            // column 2 or column 6 equals the current category and some product row of that
            // category has column 8 equal to the brand index and column 3 equal to
            // tipoproductoestanteria1 or tipoproductoestanteria2. Example: category 2 and brand 5
            // with column 6 "2", plus product row 40 with column 8 "5" and a matching type, makes
            // brand 5 qualify.
            if (VariablesGlobales.marcas[i, 0] != null)
            {
                if (VariablesGlobales.marcas[i, 2] == VariablesGlobales.CategoriaActual.ToString() ||
                    VariablesGlobales.marcas[i, 6] == VariablesGlobales.CategoriaActual.ToString())
                {
                    bool encontradoproductomarca = false;


                    for (int j = 0; j < VariablesGlobales.productosdisponiblestotales; j++)
                    {
                        if (VariablesGlobales.productos[j, 0] != null)
                        {
                            if (VariablesGlobales.productos[j, 2] == VariablesGlobales.CategoriaActual.ToString())
                            {
                                if (VariablesGlobales.productos[j, 8] == i.ToString())
                                {
                                    // Called with TipodeGeneroActual before each comparison that
                                    // reads tipoproductoestanteria1 and tipoproductoestanteria2.
                                    moduloscomunes.CargaVariablesTiposdeGenero(VariablesGlobales.TipodeGeneroActual);
                                    if (VariablesGlobales.productos[j, 3] == VariablesGlobales.tipoproductoestanteria1.ToString() ||
                                        VariablesGlobales.productos[j, 3] == VariablesGlobales.tipoproductoestanteria2.ToString())
                                    {
                                        encontradoproductomarca = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }



                    // The first qualifying index is recorded once, and the last one is overwritten
                    // by each later qualifier. After the loop they bound the range the brand
                    // arrows can move in.
                    if (encontradoproductomarca)
                    {
                        if (indiceprimeramarca == -1)
                        {
                            indiceprimeramarca = i; //salvar el índice
                        }

                        indiceultimamarca = i; //salvar el índice
                    }


                }
            }
        }


        // Forward search from the requested index. BuscaMarquita returns -1 or -2 for a rejected
        // brand, and the loop skips both; the first accepted index is returned. Example: starting
        // at 3, with brands 3 and 4 rejected and brand 5 accepted, the result is 5.
        if (retrocede == false)
        {
            for (int i = indicemarcaestanteria; i < VariablesGlobales.marcasdisponiblestotales; i++)
            {
                int r = BuscaMarquita(buscaproducto, i);

                if (r < 0)
                {
                    continue;
                }
                else
                {
                    return r;
                }
            }
        }
        else
        {
            // Backward search, stopping at indiceprimeramarca. If that bound is -1 the loop
            // reaches i = -1, and BuscaMarquita's negative-index guard returns -1 before any array
            // access.
            for (int i = indicemarcaestanteria; i >= indiceprimeramarca; i--)
            {
                int r = BuscaMarquita(buscaproducto, i);


                if (r < 0)
                {
                    continue;
                }
                else
                {
                    return r;

                }

            }
        }


        // No accepted brand in the searched direction. Update's step handlers then fall back to
        // indiceultimamarca or indiceprimeramarca; Start and the reopen path store the -1 as is.
        return -1;
    }

    /// <summary>
    /// Tests one brand index with the same rule as the first pass of BuscarMarca. If the brand
    /// qualifies, it becomes current: MarcaActual, NivelMarcaActual (from column 5), the name and
    /// the image are written, the brand sprite is loaded and, when buscaproducto is true, the
    /// brand's first product is selected. Returns the index on success, -1 when the brand fails or
    /// i is negative, and -2 when it qualifies but BuscarProducto finds none of its products.
    /// </summary>
    int BuscaMarquita(bool buscaproducto, int i)
    {

        // Guards the backward search in BuscarMarca, whose loop can reach -1 when
        // indiceprimeramarca is -1.
        if (i < 0)
        {
            return -1; //se sale del bucle y se va a la izquierda
        }

        if (VariablesGlobales.marcas[i, 0] != null)
        {
            if (VariablesGlobales.marcas[i, 2] == VariablesGlobales.CategoriaActual.ToString() ||
                VariablesGlobales.marcas[i, 6] == VariablesGlobales.CategoriaActual.ToString())
            {
                bool encontradoproductomarca = false;


                for (int j = 0; j < VariablesGlobales.productosdisponiblestotales; j++)
                {
                    if (VariablesGlobales.productos[j, 0] != null)
                    {
                        if (VariablesGlobales.productos[j, 2] == VariablesGlobales.CategoriaActual.ToString())
                        {
                            if (VariablesGlobales.productos[j, 8] == i.ToString())
                            {
                                moduloscomunes.CargaVariablesTiposdeGenero(VariablesGlobales.TipodeGeneroActual);
                                if (VariablesGlobales.productos[j, 3] == VariablesGlobales.tipoproductoestanteria1.ToString() ||
                                    VariablesGlobales.productos[j, 3] == VariablesGlobales.tipoproductoestanteria2.ToString())
                                {
                                    encontradoproductomarca = true;
                                    break;
                                }
                            }
                        }
                    }
                }

                if (encontradoproductomarca)
                {
                    // These globals are written before the product check. When -2 is returned they
                    // already name this brand, so a later accepted brand in the same scan must
                    // overwrite them again.
                    VariablesGlobales.MarcaActual = i;
                    // int.Parse throws unless column 5 of the brand row holds an integer string.
                    VariablesGlobales.NivelMarcaActual = int.Parse(VariablesGlobales.marcas[i, 5]);
                    VariablesGlobales.NombreMarcaActual = VariablesGlobales.marcas[i, 0];
                    VariablesGlobales.ImagenMarcaActual = VariablesGlobales.marcas[i, 1];

                    // Resources.Load returns null when no sprite exists at that path, which leaves
                    // the brand image empty.
                    Sprite ima = Resources.Load<Sprite>(VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenMarcaActual);
                    imagenmarca.GetComponent<SpriteRenderer>().sprite = ima;

                    if (buscaproducto == true)
                    {
                        // The product search starts at row 0, and BuscarProducto clamps that up to
                        // the brand's first fitting row.
                        indiceproductoestanteria = 0;
                        int r = BuscarProducto(indiceproductoestanteria, false);

                        if (r == -1)
                        {
                            return -2; //Se sale del bucle y se va hacia la derecha
                        }

                        // A newly chosen brand always shows its first fitting product, so there is
                        // nothing to its left and the left product arrow is hidden.
                        ButtonLEFTproductos.SetActive(false);
                        if (VariablesGlobales.indiceproductosultimodisponibledeestamarca == 0)
                        {
                            ButtonRIGHTproductos.SetActive(false);
                        }
                        else
                        {
                            ButtonRIGHTproductos.SetActive(true);
                        }

                    }

                    return i;
                }


            }
        }

        return -1; //no ha encontrado ningún producto disponible, hay que seguir
    }

    /// <summary>
    /// Selects a product of the current brand and category whose column 3 equals tipodegenero1, 2
    /// or 3. It starts at indiceproducto and moves forward, or backward when retrocede is true,
    /// then loads the product's sprites, tints, price and name into VariablesGlobales and the
    /// panel. Returns the chosen row, or -1 when the brand has no fitting product. Each call clears
    /// both product step flags and recomputes the brand's first and last fitting rows.
    /// </summary>
    int BuscarProducto(int indiceproducto, bool retrocede)
	{

		VariablesGlobales.aumentaproducto = false;
		VariablesGlobales.disminuyeproducto = false;

		

        VariablesGlobales.indiceproductosprimerodisponibledeestamarca =-1;
        VariablesGlobales.indiceproductosultimodisponibledeestamarca =-1;

        // Runs before the scans that compare column 3 with tipodegenero1, tipodegenero2 and
        // tipodegenero3.
        moduloscomunes.ProductosqueEnglobanvariostiposdeproductos();

        for (int i = 0; i < VariablesGlobales.productosdisponiblestotales; i++)
        {

            if (VariablesGlobales.productos[i, 0] != null)
            {
                if (VariablesGlobales.productos[i, 2] == VariablesGlobales.CategoriaActual.ToString())
                {
                    if (VariablesGlobales.productos[i, 8] == VariablesGlobales.MarcaActual.ToString())
                    {
                        if (VariablesGlobales.productos[i, 3] == VariablesGlobales.tipodegenero1 ||
                            VariablesGlobales.productos[i, 3] == VariablesGlobales.tipodegenero2 ||
                            VariablesGlobales.productos[i, 3] == VariablesGlobales.tipodegenero3)
						{
                            // Records the brand's first and last fitting rows in
                            // VariablesGlobales. Update uses them to decide which product arrows
                            // to show.
                            if (VariablesGlobales.indiceproductosprimerodisponibledeestamarca ==-1)
                            {
                                VariablesGlobales.indiceproductosprimerodisponibledeestamarca = i;
                            }
                            VariablesGlobales.indiceproductosultimodisponibledeestamarca = i;
						}


                    }



                }



            }

        }


        // No fitting row was found; the first and last rows both stay -1.
        if (VariablesGlobales.indiceproductosprimerodisponibledeestamarca == -1)
        {
            return -1;
        }

        // Clamps the start into the fitting range. Example: with first 12 and last 20, a request
        // for 25 becomes 20, a request for 3 becomes 12, and 15 stays 15.
        if (indiceproducto > VariablesGlobales.indiceproductosultimodisponibledeestamarca)
        {
            indiceproducto = VariablesGlobales.indiceproductosultimodisponibledeestamarca;
        }
        if (indiceproducto < VariablesGlobales.indiceproductosprimerodisponibledeestamarca)
        {
            indiceproducto = VariablesGlobales.indiceproductosprimerodisponibledeestamarca;
        }

        // Stored before the scan; the scan then updates it at each non-null row it visits.
        indiceproductoestanteria = indiceproducto;

        // Set only here. Update hides both product arrows when it sees the flag and then clears
        // it.
        if (VariablesGlobales.indiceproductosprimerodisponibledeestamarca == VariablesGlobales.indiceproductosultimodisponibledeestamarca)
        {
            VariablesGlobales.Solounproducto = true;
        }


        if (retrocede == false)
        {
            // The start lies within [first, last], and row "last" passes the same test used by
            // this scan, so the forward scan returns at row "last" at the latest.
            for (int i = indiceproducto; i < VariablesGlobales.productosdisponiblestotales; i++)
            {

                if (VariablesGlobales.productos[i, 0] != null)
                {
                    // Updated at every non-null row, including rejected ones. After the return it
                    // equals the chosen row, which is why Update can compare it with the first and
                    // last rows right after the call.
                    indiceproductoestanteria = i;

                    if (VariablesGlobales.productos[i, 2] == VariablesGlobales.CategoriaActual.ToString())
                    {
                        if (VariablesGlobales.productos[i, 8] == VariablesGlobales.MarcaActual.ToString())
                        {
                            if(VariablesGlobales.productos[i, 3] == VariablesGlobales.tipodegenero1 ||
                                VariablesGlobales.productos[i, 3] == VariablesGlobales.tipodegenero2 ||
                                VariablesGlobales.productos[i, 3] == VariablesGlobales.tipodegenero3)
                                {

                                VariablesGlobales.ProductoActual = i;

                                    VariablesGlobales.ImagenProductoActual = VariablesGlobales.productos[i, 1];
                                    VariablesGlobales.ImagenProductoActual2 = VariablesGlobales.productos[i, 10];
                                    VariablesGlobales.ImagenProductoActual3 = VariablesGlobales.productos[i, 14];
                                    VariablesGlobales.ImagenProductoActualLogo = VariablesGlobales.productos[i, 9];
                                    // Column 4 is parsed as the purchase price. float.Parse
                                    // follows the current culture, so the stored text must use
                                    // that culture's decimal format.
                                    VariablesGlobales.PrecioProductoaComprar = float.Parse(VariablesGlobales.productos[i, 4]);

                                    // For brand indexes 27 and 39 the name column is split at
                                    // "***". The text before the marker becomes the shown name and
                                    // the button label, and the text after it goes to
                                    // LINKYOUTUBER. Example: "Clip***abc" gives posinicial 7, name
                                    // "Clip" and "abc". Without the marker, IndexOf gives -1,
                                    // posinicial becomes 2, and Substring(0, -1) throws.
                                    if (VariablesGlobales.MarcaActual == 27 || VariablesGlobales.MarcaActual == 39)
                                    {
                                        string nombreproductocomprartotal = VariablesGlobales.productos[i, 0];

                                        int posinicial = nombreproductocomprartotal.IndexOf("***") + 3;
                                        int posfinal = nombreproductocomprartotal.Length;
                                        VariablesGlobales.LINKYOUTUBER = nombreproductocomprartotal.Substring(posinicial, posfinal - posinicial);

                                        ButtonLINKYOUTUBE.SetActive(true);
                                        VariablesGlobales.nombreproductoactual = nombreproductocomprartotal.Substring(0, posinicial - 3);
                                        textoButtonLINKYOUTUBE.text = nombreproductocomprartotal.Substring(0, posinicial - 3); ;
                                    }
                                    else
                                    {
                                        ButtonLINKYOUTUBE.SetActive(false);
                                        VariablesGlobales.nombreproductoactual = VariablesGlobales.productos[i, 0];

                                    }

                                    // Product sprites load from the folder named after the current
                                    // brand, so NombreMarcaActual must already have been set by
                                    // BuscaMarquita.
                                    Sprite ima = Resources.Load<Sprite>(VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual);
                                    imagenproducto.GetComponent<SpriteRenderer>().sprite = ima;

                                    // The lock depends only on the brand's level compared with
                                    // NIVEL. It affects every product of that brand the same way.
                                    if (VariablesGlobales.NivelMarcaActual > VariablesGlobales.NIVEL)
                                    {
                                        bloqueabotoncomprar = true;
                                        alfa = 0.3f;
                                    }
                                    else
                                    {
                                        bloqueabotoncomprar = false;
                                        alfa = 1f;
                                    }



                                    // Columns 5–7 hold 0–255 RGB values for the base layer,
                                    // divided by 255 into Unity's 0–1 range. "128" gives about
                                    // 0.502. With alfa 0.3, a locked brand's product is drawn at
                                    // 30% opacity.
                                    float f = float.Parse(VariablesGlobales.productos[i, 5]);
                                    f = f / 255;

                                    float g = float.Parse(VariablesGlobales.productos[i, 6]);
                                    g = g / 255;

                                    float h = float.Parse(VariablesGlobales.productos[i, 7]);
                                    h = h / 255;


                                    imagenproducto.GetComponent<SpriteRenderer>().color = new Color(f, g, h, alfa);


                                    // An empty image name clears this layer's sprite so the
                                    // previous product's overlay does not remain. The layer's
                                    // colour is then left as it was. Columns 11–13 tint this
                                    // layer.
                                    if (VariablesGlobales.ImagenProductoActual2 != string.Empty)
                                    {
                                        Sprite ima2 = Resources.Load<Sprite>(VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual2);
                                        imagenproducto2.GetComponent<SpriteRenderer>().sprite = ima2;

                                        float a = float.Parse(VariablesGlobales.productos[i, 11]);
                                        a = a / 255;

                                        float b = float.Parse(VariablesGlobales.productos[i, 12]);
                                        b = b / 255;

                                        float c = float.Parse(VariablesGlobales.productos[i, 13]);
                                        c = c / 255;

                                        imagenproducto2.GetComponent<SpriteRenderer>().color = new Color(a, b, c, alfa);
                                    }
                                    else
                                    {
                                        imagenproducto2.GetComponent<SpriteRenderer>().sprite = null;
                                    }



                                    // The third layer follows the same pattern, with its image
                                    // name in column 14 and its tint in columns 15–17.
                                    if (VariablesGlobales.ImagenProductoActual3 != string.Empty)
                                    {
                                        Sprite ima3 = Resources.Load<Sprite>(VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual3);
                                        imagenproducto3.GetComponent<SpriteRenderer>().sprite = ima3;

                                        float d = float.Parse(VariablesGlobales.productos[i, 15]);
                                        d = d / 255;

                                        float e = float.Parse(VariablesGlobales.productos[i, 16]);
                                        e = e / 255;

                                        float j = float.Parse(VariablesGlobales.productos[i, 17]);
                                        j = j / 255;

                                        imagenproducto3.GetComponent<SpriteRenderer>().color = new Color(d, e, j, alfa);
                                    }
                                    else
                                    {
                                        imagenproducto3.GetComponent<SpriteRenderer>().sprite = null;
                                    }


                                    //Logos

                                    if (VariablesGlobales.ImagenProductoActualLogo != string.Empty)
                                    {
                                        // The logo image name comes from column 9. The logo gets
                                        // no per-product tint, only the shared alfa.
                                        Sprite imalogo = Resources.Load<Sprite>(VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActualLogo);
                                        imagenproductoLogo.GetComponent<SpriteRenderer>().sprite = imalogo;
                                        imagenproductoLogo.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, alfa);

                                    }
                                    else
                                    {
                                        imagenproductoLogo.GetComponent<SpriteRenderer>().sprite = null;
                                    }

                                    // Returns the selected row. indiceproductoestanteria already
                                    // equals it.
                                    return i;
                                }



                        }


                    }



                }

            }
        }
        else //retrocede
        {
            // Backward version of the same selection and loading, scanning down toward row 0. The
            // clamp keeps the start at or above row "first", which passes the test, so a match is
            // reached.
            for (int i = indiceproducto; i > -1; i--)
            {

                if (VariablesGlobales.productos[i, 0] != null)
                {
                    indiceproductoestanteria = i;

                    if (VariablesGlobales.productos[i, 2] == VariablesGlobales.CategoriaActual.ToString())
                    {
                        if (VariablesGlobales.productos[i, 8] == VariablesGlobales.MarcaActual.ToString())
                        {
                            if (VariablesGlobales.productos[i, 3] == VariablesGlobales.tipodegenero1 ||
                                VariablesGlobales.productos[i, 3] == VariablesGlobales.tipodegenero2 ||
                                VariablesGlobales.productos[i, 3] == VariablesGlobales.tipodegenero3)
                            {


                                if (VariablesGlobales.productos[i, 3] == VariablesGlobales.tipodegenero1 || VariablesGlobales.productos[i, 3] == VariablesGlobales.tipodegenero2 || VariablesGlobales.productos[i, 3] == VariablesGlobales.tipodegenero3)
                                {

                                    VariablesGlobales.ProductoActual = i;



                                    VariablesGlobales.ImagenProductoActual = VariablesGlobales.productos[i, 1];
                                    VariablesGlobales.ImagenProductoActual2 = VariablesGlobales.productos[i, 10];
                                    VariablesGlobales.ImagenProductoActual3 = VariablesGlobales.productos[i, 14];
                                    VariablesGlobales.ImagenProductoActualLogo = VariablesGlobales.productos[i, 9];
                                    VariablesGlobales.PrecioProductoaComprar = float.Parse(VariablesGlobales.productos[i, 4]);


                                    if (VariablesGlobales.MarcaActual == 27 || VariablesGlobales.MarcaActual == 39)
                                    {
                                        string nombreproductocomprartotal = VariablesGlobales.productos[i, 0];

                                        int posinicial = nombreproductocomprartotal.IndexOf("***") + 3;
                                        int posfinal = nombreproductocomprartotal.Length;
                                        VariablesGlobales.LINKYOUTUBER = nombreproductocomprartotal.Substring(posinicial, posfinal - posinicial);

                                        ButtonLINKYOUTUBE.SetActive(true);
                                        VariablesGlobales.nombreproductoactual = nombreproductocomprartotal.Substring(0, posinicial - 3);
                                        textoButtonLINKYOUTUBE.text = nombreproductocomprartotal.Substring(0, posinicial - 3); ;
                                    }
                                    else
                                    {
                                        ButtonLINKYOUTUBE.SetActive(false);
                                        VariablesGlobales.nombreproductoactual = VariablesGlobales.productos[i, 0];

                                    }






                                    Sprite ima = Resources.Load<Sprite>(VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual);
                                    imagenproducto.GetComponent<SpriteRenderer>().sprite = ima;

                                    if (VariablesGlobales.NivelMarcaActual > VariablesGlobales.NIVEL)
                                    {
                                        bloqueabotoncomprar = true;
                                        alfa = 0.3f;
                                    }
                                    else
                                    {
                                        bloqueabotoncomprar = false;
                                        alfa = 1f;
                                    }



                                    float f = float.Parse(VariablesGlobales.productos[i, 5]);
                                    f = f / 255;

                                    float g = float.Parse(VariablesGlobales.productos[i, 6]);
                                    g = g / 255;

                                    float h = float.Parse(VariablesGlobales.productos[i, 7]);
                                    h = h / 255;


                                    imagenproducto.GetComponent<SpriteRenderer>().color = new Color(f, g, h, alfa);


                                    if (VariablesGlobales.ImagenProductoActual2 != string.Empty)
                                    {
                                        Sprite ima2 = Resources.Load<Sprite>(VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual2);
                                        imagenproducto2.GetComponent<SpriteRenderer>().sprite = ima2;
                                        imagenproducto2.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, alfa);
                                    }
                                    else
                                    {
                                        imagenproducto2.GetComponent<SpriteRenderer>().sprite = null;
                                    }

                                    // This is the last assignment to the second layer in this
                                    // branch. It replaces the tint set just above with the colour
                                    // from columns 11–13 and alfa.
                                    if (VariablesGlobales.ImagenProductoActual2 != string.Empty)
                                    {
                                        Sprite ima2 = Resources.Load<Sprite>(VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual2);
                                        imagenproducto2.GetComponent<SpriteRenderer>().sprite = ima2;

                                        float a = float.Parse(VariablesGlobales.productos[i, 11]);
                                        a = a / 255;

                                        float b = float.Parse(VariablesGlobales.productos[i, 12]);
                                        b = b / 255;

                                        float c = float.Parse(VariablesGlobales.productos[i, 13]);
                                        c = c / 255;
                                        imagenproducto2.GetComponent<SpriteRenderer>().color = new Color(a, b, c, alfa);
                                    }
                                    else
                                    {
                                        imagenproducto2.GetComponent<SpriteRenderer>().sprite = null;
                                    }



                                    if (VariablesGlobales.ImagenProductoActual3 != string.Empty)
                                    {
                                        Sprite ima3 = Resources.Load<Sprite>(VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual3);
                                        imagenproducto3.GetComponent<SpriteRenderer>().sprite = ima3;

                                        float d = float.Parse(VariablesGlobales.productos[i, 15]);
                                        d = d / 255;

                                        float e = float.Parse(VariablesGlobales.productos[i, 16]);
                                        e = e / 255;

                                        float j = float.Parse(VariablesGlobales.productos[i, 17]);
                                        j = j / 255;

                                        imagenproducto3.GetComponent<SpriteRenderer>().color = new Color(d, e, j, alfa);
                                    }
                                    else
                                    {
                                        imagenproducto3.GetComponent<SpriteRenderer>().sprite = null;
                                    }


                                    //Logos

                                    if (VariablesGlobales.ImagenProductoActualLogo != string.Empty)
                                    {
                                        Sprite imalogo = Resources.Load<Sprite>(VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActualLogo);
                                        imagenproductoLogo.GetComponent<SpriteRenderer>().sprite = imalogo;
                                        imagenproductoLogo.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, alfa);

                                    }
                                    else
                                    {
                                        imagenproductoLogo.GetComponent<SpriteRenderer>().sprite = null;
                                    }

                                    return i;
                                }
                            }


                        }


                    }



                }

            }
        }


        // Reached only when the scan finds no match. Once the first pass has found a fitting row,
        // the clamp and the scan criteria ensure a match before this point.
        return -1;

	}

    /// <summary>
    /// Hides the purchase groups, the locked notices and all four buy buttons while a display
    /// editor is open. The purchase branch of Update, which would make the buttons visible again,
    /// does not run while either display flag is set.
    /// </summary>
    void OcultaPanelesComprarGenero()
    {
		Panelmarcas.SetActive(false);
		Panelproducto.SetActive(false);
		Panelestanteria.SetActive(false);

		Panelbloqueado.SetActive(false);
		Panelbloqueado2.SetActive(false);

		BotonComprar.SetActive(false); 			
		BotonComprar5.SetActive(false);			
		BotonComprarFULL.SetActive(false); 		
		BotonComprarFULLALEAT.SetActive(false);	

	}

	/// <summary>
	/// Exact inverse of OcultaPanelesComprarGenero, used when the purchase view reopens. The locked
	/// notices shown here are hidden again in the same Update unless the current brand is locked.
	/// </summary>
	void MuestraPanelesComprarGenero()
	{

		Panelmarcas.SetActive(true);
		Panelproducto.SetActive(true);
		Panelestanteria.SetActive(true);

		Panelbloqueado.SetActive(true);
		Panelbloqueado2.SetActive(true);

		BotonComprar.SetActive(true); 			
		BotonComprar5.SetActive(true);			
		BotonComprarFULL.SetActive(true); 		
		BotonComprarFULLALEAT.SetActive(true);	
	}

	// Update is called once per frame
	void Update()
	{

		// Every frame: refresh the captions, switch the category panel if requested, then show or
		// hide the whole panel according to the game mode. Display editing and the purchase logic
		// run only in mode 3.
		CargaTextos();



		// The request flag is cleared first, so the switch runs once per request. Each listed
		// category activates its own element panel and deactivates the rest; for example, 1 opens
		// TEXTIL, 26 opens WC and 29 opens ALMACEN. A category with no case, such as 3, leaves the
		// panels as they were.
		if (VariablesGlobales.cambiarpanelcategoria == true)
		{
			VariablesGlobales.cambiarpanelcategoria = false;
			switch (VariablesGlobales.CategoriaActual)
			{

				case 1:

					PanelElementosTEXTIL.SetActive(true);
					PanelElementosCALZADO.SetActive(false);
					PanelElementosSUELO.SetActive(false);
					PanelElementosPARED.SetActive(false);
					PanelElementosPUERTAS.SetActive(false);
					PanelElementosCAJASREGISTRADORAS.SetActive(false);
					PanelElementosORNAMENTACION.SetActive(false);
					PanelElementosILUMINACION.SetActive(false);

					PanelElementosWC.SetActive(false);
					PanelElementosALIMENTACION.SetActive(false);

					PanelElementosJOYERIA.SetActive(false);
					PanelElementosINFORMATICA.SetActive(false);
					PanelElementosCOSMETICA.SetActive(false);

					PanelElementosANIMALES.SetActive(false);
					PanelElementosBLOQUES.SetActive(false);
					PanelElementosALMACEN.SetActive(false);


					PanelElementosVENTILACION.SetActive(false);

					PanelElementosDEPORTES.SetActive(false);
					PanelElementosPREVENCION.SetActive(false);


					break;
				case 2:
					PanelElementosTEXTIL.SetActive(false);
					PanelElementosCALZADO.SetActive(true);
					PanelElementosSUELO.SetActive(false);
					PanelElementosPARED.SetActive(false);
					PanelElementosPUERTAS.SetActive(false);
					PanelElementosCAJASREGISTRADORAS.SetActive(false);
					PanelElementosORNAMENTACION.SetActive(false);
					PanelElementosILUMINACION.SetActive(false);

					PanelElementosWC.SetActive(false);
					PanelElementosALIMENTACION.SetActive(false);
					PanelElementosJOYERIA.SetActive(false);
					PanelElementosINFORMATICA.SetActive(false);
					PanelElementosCOSMETICA.SetActive(false);

					PanelElementosANIMALES.SetActive(false);
					PanelElementosBLOQUES.SetActive(false);
					PanelElementosALMACEN.SetActive(false);

					PanelElementosVENTILACION.SetActive(false);

					PanelElementosDEPORTES.SetActive(false);
					PanelElementosPREVENCION.SetActive(false);

					break;

				case 10:

					PanelElementosTEXTIL.SetActive(false);
					PanelElementosCALZADO.SetActive(false);
					PanelElementosSUELO.SetActive(false);
					PanelElementosPARED.SetActive(false);
					PanelElementosPUERTAS.SetActive(false);
					PanelElementosCAJASREGISTRADORAS.SetActive(false);
					PanelElementosORNAMENTACION.SetActive(false);
					PanelElementosILUMINACION.SetActive(false);
					PanelElementosWC.SetActive(false);
					PanelElementosALIMENTACION.SetActive(true);
					PanelElementosJOYERIA.SetActive(false);
					PanelElementosINFORMATICA.SetActive(false);
					PanelElementosCOSMETICA.SetActive(false);

					PanelElementosANIMALES.SetActive(false);
					PanelElementosBLOQUES.SetActive(false);
					PanelElementosALMACEN.SetActive(false);

					PanelElementosVENTILACION.SetActive(false);

					PanelElementosDEPORTES.SetActive(false);
					PanelElementosPREVENCION.SetActive(false);


					break;
				case 11:
					PanelElementosTEXTIL.SetActive(false);
					PanelElementosCALZADO.SetActive(false);
					PanelElementosSUELO.SetActive(false);
					PanelElementosPARED.SetActive(false);
					PanelElementosPUERTAS.SetActive(false);
					PanelElementosCAJASREGISTRADORAS.SetActive(false);
					PanelElementosORNAMENTACION.SetActive(false);
					PanelElementosILUMINACION.SetActive(false);

					PanelElementosWC.SetActive(false);
					PanelElementosALIMENTACION.SetActive(false);
					PanelElementosJOYERIA.SetActive(false);
					PanelElementosINFORMATICA.SetActive(true);
					PanelElementosCOSMETICA.SetActive(false);

					PanelElementosANIMALES.SetActive(false);
					PanelElementosBLOQUES.SetActive(false);
					PanelElementosALMACEN.SetActive(false);

					PanelElementosVENTILACION.SetActive(false);
					PanelElementosDEPORTES.SetActive(false);
					PanelElementosPREVENCION.SetActive(false);

					break;

				case 12:
					PanelElementosTEXTIL.SetActive(false);
					PanelElementosCALZADO.SetActive(false);
					PanelElementosSUELO.SetActive(false);
					PanelElementosPARED.SetActive(false);
					PanelElementosPUERTAS.SetActive(false);
					PanelElementosCAJASREGISTRADORAS.SetActive(false);
					PanelElementosORNAMENTACION.SetActive(false);
					PanelElementosILUMINACION.SetActive(false);

					PanelElementosWC.SetActive(false);
					PanelElementosALIMENTACION.SetActive(false);
					PanelElementosJOYERIA.SetActive(true);
					PanelElementosINFORMATICA.SetActive(false);
					PanelElementosCOSMETICA.SetActive(false);

					PanelElementosANIMALES.SetActive(false);
					PanelElementosBLOQUES.SetActive(false);
					PanelElementosALMACEN.SetActive(false);

					PanelElementosVENTILACION.SetActive(false);

					PanelElementosDEPORTES.SetActive(false);
					PanelElementosPREVENCION.SetActive(false);

					break;

				case 13:
					PanelElementosTEXTIL.SetActive(false);
					PanelElementosCALZADO.SetActive(false);
					PanelElementosSUELO.SetActive(false);
					PanelElementosPARED.SetActive(false);
					PanelElementosPUERTAS.SetActive(false);
					PanelElementosCAJASREGISTRADORAS.SetActive(false);
					PanelElementosORNAMENTACION.SetActive(false);
					PanelElementosILUMINACION.SetActive(false);
					PanelElementosWC.SetActive(false);
					PanelElementosALIMENTACION.SetActive(false);
					PanelElementosJOYERIA.SetActive(false);
					PanelElementosINFORMATICA.SetActive(false);
					PanelElementosCOSMETICA.SetActive(true);

					PanelElementosANIMALES.SetActive(false);
					PanelElementosBLOQUES.SetActive(false);
					PanelElementosALMACEN.SetActive(false);

					PanelElementosVENTILACION.SetActive(false);
					PanelElementosDEPORTES.SetActive(false);
					PanelElementosPREVENCION.SetActive(false);

					break;
				case 14:
					PanelElementosTEXTIL.SetActive(false);
					PanelElementosCALZADO.SetActive(false);
					PanelElementosSUELO.SetActive(false);
					PanelElementosPARED.SetActive(false);
					PanelElementosPUERTAS.SetActive(false);
					PanelElementosCAJASREGISTRADORAS.SetActive(false);
					PanelElementosORNAMENTACION.SetActive(false);
					PanelElementosILUMINACION.SetActive(false);

					PanelElementosWC.SetActive(false);
					PanelElementosALIMENTACION.SetActive(false);
					PanelElementosJOYERIA.SetActive(false);
					PanelElementosINFORMATICA.SetActive(false);
					PanelElementosCOSMETICA.SetActive(false);
					PanelElementosALMACEN.SetActive(false);
					PanelElementosANIMALES.SetActive(true);
					PanelElementosBLOQUES.SetActive(false);

					PanelElementosVENTILACION.SetActive(false);
					PanelElementosDEPORTES.SetActive(false);
					PanelElementosPREVENCION.SetActive(false);

					break;

				case 15:
					PanelElementosTEXTIL.SetActive(false);
					PanelElementosCALZADO.SetActive(false);
					PanelElementosSUELO.SetActive(false);
					PanelElementosPARED.SetActive(false);
					PanelElementosPUERTAS.SetActive(false);
					PanelElementosCAJASREGISTRADORAS.SetActive(false);
					PanelElementosORNAMENTACION.SetActive(false);
					PanelElementosILUMINACION.SetActive(false);

					PanelElementosWC.SetActive(false);
					PanelElementosALIMENTACION.SetActive(false);
					PanelElementosJOYERIA.SetActive(false);
					PanelElementosINFORMATICA.SetActive(false);
					PanelElementosCOSMETICA.SetActive(false);

					PanelElementosALMACEN.SetActive(false);
					PanelElementosANIMALES.SetActive(false);
					PanelElementosBLOQUES.SetActive(true);

					PanelElementosVENTILACION.SetActive(false);
					PanelElementosDEPORTES.SetActive(false);
					PanelElementosPREVENCION.SetActive(false);

					break;

				case 20:
					PanelElementosTEXTIL.SetActive(false);
					PanelElementosCALZADO.SetActive(false);
					PanelElementosSUELO.SetActive(false);
					PanelElementosPARED.SetActive(true);
					PanelElementosPUERTAS.SetActive(false);
					PanelElementosCAJASREGISTRADORAS.SetActive(false);
					PanelElementosORNAMENTACION.SetActive(false);
					PanelElementosILUMINACION.SetActive(false);

					PanelElementosWC.SetActive(false);
					PanelElementosALIMENTACION.SetActive(false);
					PanelElementosJOYERIA.SetActive(false);
					PanelElementosINFORMATICA.SetActive(false);
					PanelElementosCOSMETICA.SetActive(false);

					PanelElementosALMACEN.SetActive(false);
					PanelElementosANIMALES.SetActive(false);
					PanelElementosBLOQUES.SetActive(false);
					PanelElementosVENTILACION.SetActive(false);
					PanelElementosDEPORTES.SetActive(false);
					PanelElementosPREVENCION.SetActive(false);

					break;

				case 21:
					PanelElementosTEXTIL.SetActive(false);
					PanelElementosCALZADO.SetActive(false);
					PanelElementosSUELO.SetActive(true);
					PanelElementosPARED.SetActive(false);
					PanelElementosPUERTAS.SetActive(false);
					PanelElementosCAJASREGISTRADORAS.SetActive(false);
					PanelElementosORNAMENTACION.SetActive(false);
					PanelElementosILUMINACION.SetActive(false);

					PanelElementosWC.SetActive(false);
					PanelElementosALIMENTACION.SetActive(false);
					PanelElementosJOYERIA.SetActive(false);
					PanelElementosINFORMATICA.SetActive(false);
					PanelElementosCOSMETICA.SetActive(false);

					PanelElementosANIMALES.SetActive(false);
					PanelElementosBLOQUES.SetActive(false);
					PanelElementosALMACEN.SetActive(false);

					PanelElementosVENTILACION.SetActive(false);

					PanelElementosDEPORTES.SetActive(false);
					PanelElementosPREVENCION.SetActive(false);


					break;

				case 22:
					PanelElementosTEXTIL.SetActive(false);
					PanelElementosCALZADO.SetActive(false);
					PanelElementosSUELO.SetActive(false);
					PanelElementosPARED.SetActive(false);
					PanelElementosPUERTAS.SetActive(true);
					PanelElementosCAJASREGISTRADORAS.SetActive(false);
					PanelElementosORNAMENTACION.SetActive(false);
					PanelElementosILUMINACION.SetActive(false);

					PanelElementosWC.SetActive(false);
					PanelElementosALIMENTACION.SetActive(false);
					PanelElementosJOYERIA.SetActive(false);
					PanelElementosINFORMATICA.SetActive(false);
					PanelElementosCOSMETICA.SetActive(false);

					PanelElementosANIMALES.SetActive(false);
					PanelElementosBLOQUES.SetActive(false);
					PanelElementosALMACEN.SetActive(false);

					PanelElementosVENTILACION.SetActive(false);

					PanelElementosDEPORTES.SetActive(false);
					PanelElementosPREVENCION.SetActive(false);
					break;

				case 23:
					PanelElementosTEXTIL.SetActive(false);
					PanelElementosCALZADO.SetActive(false);
					PanelElementosSUELO.SetActive(false);
					PanelElementosPARED.SetActive(false);
					PanelElementosPUERTAS.SetActive(false);
					PanelElementosCAJASREGISTRADORAS.SetActive(true);
					PanelElementosORNAMENTACION.SetActive(false);
					PanelElementosILUMINACION.SetActive(false);

					PanelElementosWC.SetActive(false);
					PanelElementosALIMENTACION.SetActive(false);
					PanelElementosJOYERIA.SetActive(false);
					PanelElementosINFORMATICA.SetActive(false);
					PanelElementosCOSMETICA.SetActive(false);

					PanelElementosANIMALES.SetActive(false);
					PanelElementosBLOQUES.SetActive(false);
					PanelElementosALMACEN.SetActive(false);

					PanelElementosVENTILACION.SetActive(false);
					PanelElementosDEPORTES.SetActive(false);
					PanelElementosPREVENCION.SetActive(false);

					break;

				case 24:
					PanelElementosTEXTIL.SetActive(false);
					PanelElementosCALZADO.SetActive(false);
					PanelElementosSUELO.SetActive(false);
					PanelElementosPARED.SetActive(false);
					PanelElementosPUERTAS.SetActive(false);
					PanelElementosCAJASREGISTRADORAS.SetActive(false);
					PanelElementosORNAMENTACION.SetActive(false);
					PanelElementosILUMINACION.SetActive(true);

					PanelElementosWC.SetActive(false);
					PanelElementosALIMENTACION.SetActive(false);
					PanelElementosJOYERIA.SetActive(false);
					PanelElementosINFORMATICA.SetActive(false);
					PanelElementosCOSMETICA.SetActive(false);

					PanelElementosANIMALES.SetActive(false);
					PanelElementosBLOQUES.SetActive(false);
					PanelElementosALMACEN.SetActive(false);

					PanelElementosVENTILACION.SetActive(false);

					PanelElementosDEPORTES.SetActive(false);
					PanelElementosPREVENCION.SetActive(false);
					break;

				case 25:
					PanelElementosTEXTIL.SetActive(false);
					PanelElementosCALZADO.SetActive(false);
					PanelElementosSUELO.SetActive(false);
					PanelElementosPARED.SetActive(false);
					PanelElementosPUERTAS.SetActive(false);
					PanelElementosCAJASREGISTRADORAS.SetActive(false);
					PanelElementosORNAMENTACION.SetActive(true);
					PanelElementosILUMINACION.SetActive(false);

					PanelElementosWC.SetActive(false);
					PanelElementosALIMENTACION.SetActive(false);
					PanelElementosJOYERIA.SetActive(false);
					PanelElementosINFORMATICA.SetActive(false);
					PanelElementosCOSMETICA.SetActive(false);

					PanelElementosANIMALES.SetActive(false);
					PanelElementosBLOQUES.SetActive(false);
					PanelElementosALMACEN.SetActive(false);

					PanelElementosVENTILACION.SetActive(false);
					PanelElementosDEPORTES.SetActive(false);
					PanelElementosPREVENCION.SetActive(false);

					break;
				case 26:
					PanelElementosTEXTIL.SetActive(false);
					PanelElementosCALZADO.SetActive(false);
					PanelElementosSUELO.SetActive(false);
					PanelElementosPARED.SetActive(false);
					PanelElementosPUERTAS.SetActive(false);
					PanelElementosCAJASREGISTRADORAS.SetActive(false);
					PanelElementosORNAMENTACION.SetActive(false);
					PanelElementosILUMINACION.SetActive(false);

					PanelElementosWC.SetActive(true);
					PanelElementosALIMENTACION.SetActive(false);
					PanelElementosJOYERIA.SetActive(false);
					PanelElementosINFORMATICA.SetActive(false);
					PanelElementosCOSMETICA.SetActive(false);

					PanelElementosANIMALES.SetActive(false);
					PanelElementosBLOQUES.SetActive(false);
					PanelElementosALMACEN.SetActive(false);

					PanelElementosVENTILACION.SetActive(false);

					PanelElementosDEPORTES.SetActive(false);
					PanelElementosPREVENCION.SetActive(false);

					break;

				case 29:
					PanelElementosTEXTIL.SetActive(false);
					PanelElementosCALZADO.SetActive(false);
					PanelElementosSUELO.SetActive(false);
					PanelElementosPARED.SetActive(false);
					PanelElementosPUERTAS.SetActive(false);
					PanelElementosCAJASREGISTRADORAS.SetActive(false);
					PanelElementosORNAMENTACION.SetActive(false);
					PanelElementosILUMINACION.SetActive(false);

					PanelElementosWC.SetActive(false);
					PanelElementosALIMENTACION.SetActive(false);
					PanelElementosJOYERIA.SetActive(false);
					PanelElementosINFORMATICA.SetActive(false);
					PanelElementosCOSMETICA.SetActive(false);

					PanelElementosANIMALES.SetActive(false);
					PanelElementosBLOQUES.SetActive(false);
					PanelElementosALMACEN.SetActive(true);

					PanelElementosVENTILACION.SetActive(false);

					PanelElementosDEPORTES.SetActive(false);
					PanelElementosPREVENCION.SetActive(false);
					break;

				case 30:
					PanelElementosTEXTIL.SetActive(false);
					PanelElementosCALZADO.SetActive(false);
					PanelElementosSUELO.SetActive(false);
					PanelElementosPARED.SetActive(false);
					PanelElementosPUERTAS.SetActive(false);
					PanelElementosCAJASREGISTRADORAS.SetActive(false);
					PanelElementosORNAMENTACION.SetActive(false);
					PanelElementosILUMINACION.SetActive(false);

					PanelElementosWC.SetActive(false);
					PanelElementosALIMENTACION.SetActive(false);
					PanelElementosJOYERIA.SetActive(false);
					PanelElementosINFORMATICA.SetActive(false);
					PanelElementosCOSMETICA.SetActive(false);

					PanelElementosANIMALES.SetActive(false);
					PanelElementosBLOQUES.SetActive(false);
					PanelElementosALMACEN.SetActive(false);
					PanelElementosVENTILACION.SetActive(true);

					PanelElementosDEPORTES.SetActive(false);
					PanelElementosPREVENCION.SetActive(false);
					break;

				case 31:
					PanelElementosTEXTIL.SetActive(false);
					PanelElementosCALZADO.SetActive(false);
					PanelElementosSUELO.SetActive(false);
					PanelElementosPARED.SetActive(false);
					PanelElementosPUERTAS.SetActive(false);
					PanelElementosCAJASREGISTRADORAS.SetActive(false);
					PanelElementosORNAMENTACION.SetActive(false);
					PanelElementosILUMINACION.SetActive(false);

					PanelElementosWC.SetActive(false);
					PanelElementosALIMENTACION.SetActive(false);
					PanelElementosJOYERIA.SetActive(false);
					PanelElementosINFORMATICA.SetActive(false);
					PanelElementosCOSMETICA.SetActive(false);

					PanelElementosANIMALES.SetActive(false);
					PanelElementosBLOQUES.SetActive(false);
					PanelElementosALMACEN.SetActive(false);

					PanelElementosVENTILACION.SetActive(false);
					PanelElementosDEPORTES.SetActive(true);
					PanelElementosPREVENCION.SetActive(false);
					break;
				case 32:
					PanelElementosTEXTIL.SetActive(false);
					PanelElementosCALZADO.SetActive(false);
					PanelElementosSUELO.SetActive(false);
					PanelElementosPARED.SetActive(false);
					PanelElementosPUERTAS.SetActive(false);
					PanelElementosCAJASREGISTRADORAS.SetActive(false);
					PanelElementosORNAMENTACION.SetActive(false);
					PanelElementosILUMINACION.SetActive(false);

					PanelElementosWC.SetActive(false);
					PanelElementosALIMENTACION.SetActive(false);
					PanelElementosJOYERIA.SetActive(false);
					PanelElementosINFORMATICA.SetActive(false);
					PanelElementosCOSMETICA.SetActive(false);

					PanelElementosANIMALES.SetActive(false);
					PanelElementosBLOQUES.SetActive(false);
					PanelElementosALMACEN.SetActive(false);

					PanelElementosVENTILACION.SetActive(false);

					PanelElementosDEPORTES.SetActive(false);
					PanelElementosPREVENCION.SetActive(true);


					break;


			}


		}


		// Mode 0 hides the panel and leaves any display editor. The activado check means this runs
		// once per transition, not every frame.
		if (VariablesGlobales.mododejuego == 0)
		{

			if (PanelComprarGen != null && activado == true)
			{
				PanelComprarGen.SetActive(false);
				esundisplay = false;
				esundisplaybloque = false;

				activado = false;
			}

		}


		// Modes 7, 5, 15, 19 and 20 hide the panel in the same way. Any other mode apart from 3
		// leaves the panel in whatever state it was.
		if (VariablesGlobales.mododejuego == 7 || VariablesGlobales.mododejuego == 5 || VariablesGlobales.mododejuego == 15 || VariablesGlobales.mododejuego == 19 || VariablesGlobales.mododejuego == 20)
		{
			if (PanelComprarGen != null && activado == true)
			{
				PanelComprarGen.SetActive(false);
				esundisplay = false;
				esundisplaybloque = false;

				activado = false;
			}
		}

		if (VariablesGlobales.mododejuego == 3)
		{

			// Entering mode 3 shows the panel again. It is the only mode that sets activado back
			// to true.
			if (PanelComprarGen != null && activado == false)
			{
				PanelComprarGen.SetActive(true);
				activado = true;
			}

			// Opens the colour display editor once per request, since the flag is cleared at once.
			// The purchase groups are hidden, the other editor is closed, and the sliders and
			// input field are loaded from the stored colour and textodisplay.
			if (VariablesGlobales.actualizapaneldisplay == true)
			{
				VariablesGlobales.actualizapaneldisplay = false; //para que no lo vuelva a entrar

				VariablesGlobales.menudisplayactivado = true;
				esundisplay = true;
				PanelDISPLAY.SetActive(true);
				OcultaPanelesComprarGenero();

				PanelDISPLAYBLOQUE.SetActive(false);

				BarraSelectoraR.value = VariablesGlobales.colordisplayR;
				BarraSelectoraG.value = VariablesGlobales.colordisplayG;
				BarraSelectoraB.value = VariablesGlobales.colordisplayB;


				print(VariablesGlobales.textodisplay);
				DISPLAY.text = VariablesGlobales.textodisplay;
				print(DISPLAY.text);
			}


			// Opens the block display editor, following the same one-shot pattern but without
			// colour sliders.
			if (VariablesGlobales.actualizapaneldisplaybloque == true)
			{
				VariablesGlobales.actualizapaneldisplaybloque = false; //para que no lo vuelva a entrar

				VariablesGlobales.menudisplayactivado = true;
				esundisplaybloque = true;
				PanelDISPLAYBLOQUE.SetActive(true);
				OcultaPanelesComprarGenero();




				PanelDISPLAY.SetActive(false);

				DISPLAYBLOQUE.text = VariablesGlobales.textodisplay;
			}

			// While the block editor is open, the typed text is copied every frame into
			// textodisplay and, unless estanteriaactual begins with "ID", into column 8 of the
			// bloques cell selected by PlantaDisplaySeleccionado and CasillaDisplaySeleccionado.
			// Substring(0, 2) needs estanteriaactual to be at least two characters long.
			if (esundisplaybloque == true)
            {

				VariablesGlobales.textodisplay = TextoDISPLAYBLOQUE.text;

                if (VariablesGlobales.estanteriaactual.Substring(0, 2) == "ID")
				{

				
				}
                else
                { 
				
					VariablesGlobales.bloques[VariablesGlobales.PlantaDisplaySeleccionado, VariablesGlobales.CasillaDisplaySeleccionado, 8] = TextoDISPLAYBLOQUE.text;

				}
			}
            else
            {

                // While the colour editor is open, the slider values become 0–255 integers stored
                // in ornamentacion columns 13–15, and the raw floats go to colordisplayR/G/B so
                // the sliders return to the same positions when the editor reopens. Example:
                // sliders 1.0, 0.5 and 0 store 255, 127 and 0.
                if (esundisplay == true)
                {

                    int r, g, b;

                    float r1, g1, b1;

                    r1 = BarraSelectoraR.value;
                    r = (int)(r1 * 255);

                    g1 = BarraSelectoraG.value;
                    g = (int)(g1 * 255);

                    b1 = BarraSelectoraB.value;
                    b = (int)(b1 * 255);


                    textoR.text = r.ToString();
                    textoG.text = g.ToString();
                    textoB.text = b.ToString();

                    TextoDISPLAY.color = new Color(r1, g1, b1, 1);

                    VariablesGlobales.ornamentacion[VariablesGlobales.PlantaDisplaySeleccionado, VariablesGlobales.CasillaDisplaySeleccionado, 13] = r;
                    VariablesGlobales.ornamentacion[VariablesGlobales.PlantaDisplaySeleccionado, VariablesGlobales.CasillaDisplaySeleccionado, 14] = g;
                    VariablesGlobales.ornamentacion[VariablesGlobales.PlantaDisplaySeleccionado, VariablesGlobales.CasillaDisplaySeleccionado, 15] = b;

                    VariablesGlobales.colordisplayR = r1;
                    VariablesGlobales.colordisplayG = g1;
                    VariablesGlobales.colordisplayB = b1;

                    VariablesGlobales.textodisplay = TextoDISPLAY.text;

                }

                else
                {



                    // After a brand purchase the brand arrows are hidden, and BuscarMarca
                    // re-selects the current brand without reloading its product, which also
                    // refreshes the first and last brand bounds. Its result is discarded, so
                    // indicemarcaestanteria keeps its value.
                    if (VariablesGlobales.comprasteunamarca == true)
                    {

                        VariablesGlobales.comprasteunamarca = false;
                        ButtonRIGHTmarcas.SetActive(false);
                        ButtonLEFTmarcas.SetActive(false);
                        BuscarMarca(VariablesGlobales.MarcaActual, false);
                    }
                    else
                    {
                        // Changing brand is allowed only when the shelf holds nothing and nothing
                        // is pending. The arrow at either end of the qualifying range is then
                        // hidden.
                        if (VariablesGlobales.cantidadactualgeneroestanteria == 0 && VariablesGlobales.cantidadactualgeneroestanteriapendiente == 0)
                        {
                            ButtonRIGHTmarcas.SetActive(true);
                            ButtonLEFTmarcas.SetActive(true);
                        }
                        else
                        {
                            ButtonRIGHTmarcas.SetActive(false);
                            ButtonLEFTmarcas.SetActive(false);
                        }

                        if (indicemarcaestanteria == indiceultimamarca)
                        {
                            ButtonRIGHTmarcas.SetActive(false);

                        }

                        if (indicemarcaestanteria == indiceprimeramarca)
                        {
                            ButtonLEFTmarcas.SetActive(false);

                        }




                        //si quiero volver a cargar el panel (si hago clic en la caja)
                        if (VariablesGlobales.actualizapanelcomprargenero == true)
                        {
                            // Clicking the shelf reopens the purchase view. Display editing ends,
                            // the groups are shown again, and the brand search restarts at
                            // MarcaActual when a brand is set or at 0 otherwise, which also
                            // selects that brand's first product. Afterwards the arrows depend
                            // only on whether any units are stocked, ignoring pending ones.
                            esundisplay = false;
                            esundisplaybloque = false;
                            PanelDISPLAY.SetActive(false);
                            PanelDISPLAYBLOQUE.SetActive(false);




                            MuestraPanelesComprarGenero();
                            VariablesGlobales.actualizapanelcomprargenero = false;

                            if (VariablesGlobales.MarcaActual > -1)
                            {

                                indicemarcaestanteria = BuscarMarca(VariablesGlobales.MarcaActual, true);

                            }
                            else
                            {
                                indicemarcaestanteria = 0;
                                indicemarcaestanteria = BuscarMarca(indicemarcaestanteria, true);
                            }

                            if (VariablesGlobales.cantidadactualgeneroestanteria > 0)
                            {
                                ButtonRIGHTmarcas.SetActive(false);
                                ButtonLEFTmarcas.SetActive(false);
                            }
                            else
                            {
                                ButtonRIGHTmarcas.SetActive(true);
                                ButtonLEFTmarcas.SetActive(true);
                            }
                        }

                    }





                    // Brand step to the right. The index moves up by one and wraps to 0 at
                    // marcasdisponiblestotales; with 40 brands, index 39 becomes 0. BuscarMarca
                    // then scans forward from there. If nothing is found, the index falls back to
                    // indiceultimamarca and the right arrow is hidden. BuscarMarca also clears the
                    // step flag.
                    if (VariablesGlobales.aumentamarca == true)
                    {

                        indicemarcaestanteria = indicemarcaestanteria + 1;

                        if (indicemarcaestanteria == VariablesGlobales.marcasdisponiblestotales)
                        {
                            indicemarcaestanteria = 0;
                        }

                        int indicemarcaestanteria2 = BuscarMarca(indicemarcaestanteria, true);

                        if (indicemarcaestanteria2 == -1)
                        {
                            indicemarcaestanteria = indiceultimamarca;
                            ButtonRIGHTmarcas.SetActive(false);
                        }
                        else
                        {
                            indicemarcaestanteria = indicemarcaestanteria2;

                            if (indicemarcaestanteria == indiceultimamarca)
                            {
                                ButtonRIGHTmarcas.SetActive(false);

                            }
                            else
                            {
                                ButtonRIGHTmarcas.SetActive(true);
                                ButtonLEFTmarcas.SetActive(true);


                            }



                        }


                        // The left arrow appears whenever more than one brand qualifies, because
                        // moving right means there is now something to the left.
                        if (indiceultimamarca != indiceprimeramarca)
                        {
                            ButtonLEFTmarcas.SetActive(true);

                        }

                    }


                    // Brand step to the left. Going below 0 wraps to indiceultimamarca, and the
                    // backward scan stops at indiceprimeramarca; on failure the index is set to
                    // that first brand and the left arrow is hidden.
                    if (VariablesGlobales.disminuyemarca == true)
                    {
                        indicemarcaestanteria = indicemarcaestanteria - 1;

                        if (indicemarcaestanteria < 0)
                        {
                            indicemarcaestanteria = indiceultimamarca;
                        }

                        int indicemarcaestanteria2 = BuscarMarca(indicemarcaestanteria, true, true);


                        if (indicemarcaestanteria2 == -1)
                        {
                            indicemarcaestanteria = indiceprimeramarca;
                            ButtonLEFTmarcas.SetActive(false);

                        }
                        else
                        {
                            indicemarcaestanteria = indicemarcaestanteria2;

                            if (indicemarcaestanteria == indiceprimeramarca)
                            {
                                ButtonLEFTmarcas.SetActive(false);
                            }
                            else
                            {
                                ButtonRIGHTmarcas.SetActive(true);
                                ButtonLEFTmarcas.SetActive(true);

                            }

                        }

                    }



                    // Product step to the right. BuscarProducto clamps the advanced index to the
                    // brand's last row, so stepping past the end selects the last product again,
                    // and the equality test below hides the right arrow. r is -1 only when the
                    // brand has no fitting product.
                    if (VariablesGlobales.aumentaproducto == true)
                    {
                        VariablesGlobales.aumentaproducto = false;   //LIMPIA LA CASILLA DE APLICARCAMBIOS

                        indiceproductoestanteria = indiceproductoestanteria + 1;

                        int r;

                        r = BuscarProducto(indiceproductoestanteria, false);


                        if (r == -1)
                        {
                            indiceproductoestanteria = VariablesGlobales.indiceproductosultimodisponibledeestamarca;

                            ButtonRIGHTproductos.SetActive(false);


                        }
                        else if (indiceproductoestanteria == VariablesGlobales.indiceproductosultimodisponibledeestamarca)
                        {
                            ButtonRIGHTproductos.SetActive(false);


                        }
                        else
                        {
                            ButtonRIGHTproductos.SetActive(true);
                            ButtonLEFTproductos.SetActive(true);

                        }




                        if (VariablesGlobales.indiceproductosultimodisponibledeestamarca != VariablesGlobales.indiceproductosprimerodisponibledeestamarca)
                        {
                            ButtonLEFTproductos.SetActive(true);

                        }

                    }


                    // Product step to the left. An index below the brand's first row is caught
                    // before any search, so the first product stays selected. Otherwise the
                    // backward scan lands on the nearest fitting row at or below the new index.
                    if (VariablesGlobales.disminuyeproducto == true)
                    {
                        VariablesGlobales.disminuyeproducto = false;   //LIMPIA LA CASILLA DE APLICARCAMBIOS

                        indiceproductoestanteria = indiceproductoestanteria - 1;

                        if (indiceproductoestanteria < VariablesGlobales.indiceproductosprimerodisponibledeestamarca)
                        {
                            indiceproductoestanteria = VariablesGlobales.indiceproductosprimerodisponibledeestamarca;
                            ButtonLEFTproductos.SetActive(false);
                        }
                        else
                        {
                            int r = BuscarProducto(indiceproductoestanteria, true);

                            if (r == -1)
                            {
                                indiceproductoestanteria = VariablesGlobales.indiceproductosprimerodisponibledeestamarca;
                            }
                            else if (indiceproductoestanteria == VariablesGlobales.indiceproductosprimerodisponibledeestamarca)
                            {
                                ButtonLEFTproductos.SetActive(false);
                            }
                            else
                            {
                                ButtonRIGHTproductos.SetActive(true);
                                ButtonLEFTproductos.SetActive(true);




                            }
                        }


                        // Moving left always leaves something to the right when the brand has more
                        // than one fitting row.
                        if (VariablesGlobales.indiceproductosultimodisponibledeestamarca != VariablesGlobales.indiceproductosprimerodisponibledeestamarca)
                        {
                            ButtonRIGHTproductos.SetActive(true);

                        }

                    }


                    // Consumes the single-product flag set by BuscarProducto. With only one
                    // product, neither arrow makes sense.
                    if (VariablesGlobales.Solounproducto == true)
                    {
                        VariablesGlobales.Solounproducto = false;
                        ButtonRIGHTproductos.SetActive(false);
                        ButtonLEFTproductos.SetActive(false);


                    }



                    // The buy buttons are made visible first and then hidden by the rules that
                    // follow. Example: capacity 50, 45 stocked and 5 pending fills the shelf, so
                    // all four are hidden.
                    BotonComprar.SetActive(true);
                    BotonComprar5.SetActive(true);
                    BotonComprarFULL.SetActive(true);
                    BotonComprarFULLALEAT.SetActive(true);

                    if (VariablesGlobales.cantidadactualgeneroestanteria + VariablesGlobales.cantidadactualgeneroestanteriapendiente == VariablesGlobales.capacidadactualestanteria)
                    {
                        BotonComprar.SetActive(false);
                        BotonComprar5.SetActive(false);
                        BotonComprarFULL.SetActive(false);
                        BotonComprarFULLALEAT.SetActive(false);
                    }





                    // For a locked brand the notice shows TEXT2, plus TEXT3 followed by the
                    // brand's required level, unless the stocked units alone already equal the
                    // capacity.
                    if (bloqueabotoncomprar == true)
                    {

                        if (VariablesGlobales.cantidadactualgeneroestanteria != VariablesGlobales.capacidadactualestanteria)
                        {
                            Paneltextobloqueado.SetActive(true);
                            Paneltextobloqueado2.SetActive(true);

                            textobloqueado.text = VariablesGlobales.TEXT2;
                            textobloqueado2.text = VariablesGlobales.TEXT3 + " " + VariablesGlobales.NivelMarcaActual;
                        }
                        else
                        {
                            Paneltextobloqueado.SetActive(false);
                            Paneltextobloqueado2.SetActive(false);

                            textobloqueado.text = string.Empty;
                            textobloqueado2.text = string.Empty;
                        }

                    }
                    else
                    {
                        Paneltextobloqueado.SetActive(false);
                        Paneltextobloqueado2.SetActive(false);

                        textobloqueado.text = string.Empty;
                        textobloqueado2.text = string.Empty;
                    }


                    ////Coste del producto

                    if (VariablesGlobales.MarcaActual == -1)
                    {
                        // With no brand selected the markup resets to 100. Otherwise it is capped
                        // by the brand's column 4; for example, a limit of "60" turns a markup of
                        // 100 into 60. int.Parse requires that column to hold an integer string.
                        VariablesGlobales.IncrementoGeneroaComprar = 100;

                    }
                    else
                    {
                        int maxincremento = int.Parse(VariablesGlobales.marcas[VariablesGlobales.MarcaActual, 4]);


                        if (VariablesGlobales.IncrementoGeneroaComprar > maxincremento)
                        {
                            VariablesGlobales.IncrementoGeneroaComprar = maxincremento;
                        }
                    }




                    // These labels are refreshed every frame from the globals that BuscarProducto
                    // and the shelf code fill.
                    nombreproducto.text = VariablesGlobales.nombreproductoactual;
                    precioproducto.text = VariablesGlobales.PrecioProductoaComprar.ToString() + "$";
                    textocapacidad.text = VariablesGlobales.capacidadactualestanteria.ToString();


                    // The unit cost is the base price; the markup is not applied to it.
                    VariablesGlobales.CosteGeneroaComprar = VariablesGlobales.PrecioProductoaComprar;

                    incremento.text = VariablesGlobales.IncrementoGeneroaComprar.ToString();


                    //rebajas
                    if (lastincremento != VariablesGlobales.IncrementoGeneroaComprar)
                    {
                        // A markup below 100 turns the label to the alert colour and loads the
                        // sale sign named after the discount. A markup of 80 gives a discount of
                        // 20 and loads "ROTULOREBAJAS20".
                        if (VariablesGlobales.IncrementoGeneroaComprar < 100)
                        {
                            incremento.color = new Color(255, 0, 0, 255);
                            int a = 100 - VariablesGlobales.IncrementoGeneroaComprar;
                            string nombrerebajas = a.ToString();
                            RotuloRebajas.sprite = Resources.Load<Sprite>("ROTULOREBAJAS" + nombrerebajas);
                        }
                        else
                        {
                            incremento.color = new Color(255, 255, 255, 255);
                            RotuloRebajas.sprite = null;
                        }
                    }


                    // Stock and pending counts are repeated here each frame so that purchases made
                    // elsewhere appear at once.
                    textocontenido.text = VariablesGlobales.cantidadactualgeneroestanteria.ToString();
                    textocontenidopendiente.text = VariablesGlobales.cantidadactualgeneroestanteriapendiente.ToString();
                    if (VariablesGlobales.cantidadactualgeneroestanteriapendiente > 0)
                    {
                        textocontenidopendiente.color = new Color(200, 0, 0);
                    }
                    else
                    {
                        textocontenidopendiente.color = new Color(255, 255, 255);
                    }

                    // Saved after the comparison above, so the sale sign is rebuilt only on the
                    // frame the markup changes.
                    lastincremento = VariablesGlobales.IncrementoGeneroaComprar;

                    // Sale price = base price × (100 + markup) / 100. Example: a price of 10 with
                    // a markup of 50 gives 150 / 100 = 1.5 and 15, shown as "15.00$".
                    // ToString("0.00") uses the current culture's decimal separator.
                    float porcentajetotal = (100 + VariablesGlobales.IncrementoGeneroaComprar);
                    float factorincremento = porcentajetotal / 100;
                    float precioventacalculado = VariablesGlobales.PrecioProductoaComprar * factorincremento;

                    string precioventaredondeado = System.Math.Round(precioventacalculado, 2).ToString("0.00");


                    preciodeventa.text = precioventaredondeado + "$";





                    // The markup is written into column 11 of the selected shelf every frame, so
                    // the shelf always holds the markup currently shown.
                    VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 11] = VariablesGlobales.IncrementoGeneroaComprar;


                    // Free space = capacity − (stocked + pending). Example: capacity 50, 30
                    // stocked and 5 pending give 15, and both FULL labels read "+15".
                    int CantidadGeneroaComprarFULL = VariablesGlobales.capacidadactualestanteria - (VariablesGlobales.cantidadactualgeneroestanteria + VariablesGlobales.cantidadactualgeneroestanteriapendiente);


                    string numeroletrero = "+" + CantidadGeneroaComprarFULL.ToString();

                    BotonComprarFULLtext.text = numeroletrero;
                    BotonComprarFULLALEATtext.text = numeroletrero;

                    // Overwritten every frame with the free space, which replaces the value of 1
                    // set in Start.
                    VariablesGlobales.CantidadGeneroaComprar = CantidadGeneroaComprarFULL;
                    if (bloqueabotoncomprar == false)
                    {
                        // With free space below 5 the five-unit button is hidden, below 1 the
                        // single button is hidden, and at exactly 1 the FULL buttons are hidden
                        // because they would add the same single unit. Example: free space 3
                        // leaves the single and FULL buttons; free space 1 leaves only the single
                        // button.
                        if (VariablesGlobales.CantidadGeneroaComprar < 5)
                        {
                            BotonComprar5.SetActive(false);

                        }

                        if (VariablesGlobales.CantidadGeneroaComprar < 1)
                        {
                            BotonComprar.SetActive(false);

                        }

                        if (VariablesGlobales.CantidadGeneroaComprar == 1)
                        {
                            BotonComprarFULL.SetActive(false);
                            BotonComprarFULLALEAT.SetActive(false);


                        }
                    }
                    else
                    {
                        // A locked brand hides all four buy buttons, whatever the free space.
                        BotonComprar.SetActive(false);
                        BotonComprar5.SetActive(false);
                        BotonComprarFULL.SetActive(false);
                        BotonComprarFULLALEAT.SetActive(false);
                    }


                }

            }

		}

	}

}
