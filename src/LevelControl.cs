/*
 * Runs the main store scene each frame. Start looks up every HUD panel, button and street display
 * by hierarchy path, keeps them in fields and hides most of them, then asks moduloscomunes to load
 * the level. Update advances timers scaled by VELOCIDADJUEGO, spawns buses, metros, taxis, cars
 * and delivery vans on their own counters, fires one-shot tutorial triggers, and animates the
 * incident and money popups. It then sets panel visibility from VariablesGlobales.mododejuego.
 * Other scripts change that mode and set VariablesGlobales.actualizamenu to ask for a one-time
 * panel layout, which the matching case applies and then clears.
 */
using UnityEngine;
using System.IO;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Works with a moduloscomunes component found on the object named LevelControl and a PanelUI found
/// on Canvas. Nearly all game state it reads and writes lives in static VariablesGlobales fields,
/// so this class mostly holds scene references plus its own animation and spawn counters.
/// </summary>
public class LevelControl : MonoBehaviour {


	
	/// <summary>
	/// The two background sprites that OscureceFondo tints grey as the hours pass and AclaraFondo
	/// paints back to full brightness.
	/// </summary>
	private GameObject fondopantalla;
	private GameObject fondopantalla2;

	/// <summary>
	/// Reset by AclaraFondo. The hour comparison in OscureceFondo reads
	/// VariablesGlobales.horaantigua, not this field.
	/// </summary>
	private int horaantigua;


	/// <summary>
	/// Top-level HUD and popup panels, all found by name in Start. The mode switch in Update
	/// toggles them as a group, so a new panel must be found and hidden in Start and added to each
	/// case's list, or it will stay in whatever state the last mode left it.
	/// </summary>
	private GameObject PanelMENU; 
	private GameObject PanelDIA; 
	private GameObject PanelDINERO; 
	private GameObject PanelPUNTOSAGRADO; 
	private GameObject PanelESTADISTICA; 
	private GameObject PanelCOMPRARPLANTA; 
	private GameObject PanelDESIGN; 
	private GameObject PanelINFOSUBIDADENIVEL; //info subidad de nivel
	private GameObject PanelINFOBLACKFRIDAY; //info blackfriday
	private GameObject PanelCAPTURA; 
	private GameObject PanelPAPELERA; 
	private GameObject PanelLOGROS; 
	private GameObject PanelRANKINGS; 
	private GameObject PanelBUY; 
	private GameObject PanelCONTRATAR; 
	private GameObject PanelEMPLEADOS; 
	private GameObject PanelINFO; 
	private GameObject PanelAJUSTES; 
	private GameObject PanelBOLSADEREGALO; //BOLSADEREGALO
	private GameObject PanelPRODUCTODESBLOQUEADO;  //panel de producto desbloqueado
	private GameObject PanelJACKPOT;  //paneljackpot
	private GameObject PanelVideoJackpot;  //panelvideojackpot


	/// <summary>
	/// Money-earned popup shown for 3.7 scaled seconds. It slides down and fades, and is then moved
	/// back to posyPanelDineroGanado and hidden.
	/// </summary>
	private GameObject PanelDineroGanado; //paneldinerno ganado justo debajo del dinero total
	
	private GameObject PanelCreditos; 
	private GameObject PanelIdioma; 
	private GameObject PanelLoadingVisita; 
	private GameObject PanelRecovery; //panel recovery

	private GameObject PanelCALENDARIO; 
	private GameObject PanelINFORMES; 
	private GameObject PanelMENSAJERIA;
	private GameObject PanelMETRO;
	private GameObject PanelBUS;
	private GameObject PanelTAXIS;
	private GameObject PanelCOMPRESORVENTILACION;
	private GameObject PanelGENERADORLUZ;

	private GameObject PanelESTADISTICAACUMULADA;
	private GameObject PanelINCIDENCIAS;

    /// <summary>
    /// Image and resting local y of the money popup, read in Start while the popup is still active.
    /// Each popup run ends by restoring full alpha and this position.
    /// </summary>
    private UnityEngine.UI.Image ImagenPanelDineroGanado;
    private float posyPanelDineroGanado;
    private Text textodineroganado;
    private Text textoloadingvisita;

	/// <summary>
	/// Scaled seconds left on the money popup. It is 0 when idle, and case 0 starts a new popup
	/// only when this is exactly 0.
	/// </summary>
	private float contadordineroganado;

	/// <summary>
	/// Video button inside PanelBUY. Case 11 hides it when jackpotactivadossinvervideo is above 1
	/// and shows it otherwise.
	/// </summary>
	private GameObject PanelBUYButton3B;

	/// <summary>
	/// Badge on the achievements menu button. ActualizaIndicadordeLogros shows it while at least
	/// one achievement is marked ready.
	/// </summary>
	private GameObject IndicadorLogrosPorRecoger;

	/// <summary>
	/// Buy buttons for floors 2 to 10. ActivaPlantas shows button N only while the owned floor
	/// count is below N.
	/// </summary>
	private GameObject BotonPlanta2;
	private GameObject BotonPlanta3;
	private GameObject BotonPlanta4;
	private GameObject BotonPlanta5;
	private GameObject BotonPlanta6;
	private GameObject BotonPlanta7;
	private GameObject BotonPlanta8;
	private GameObject BotonPlanta9;
	private GameObject BotonPlanta10;

	public GameObject respawnPrefab; //prefab clienterespawn
	/// <summary>
	/// Filled by OscureceFondo, OscureceFondoInicial and AclaraFondo with every object tagged
	/// SeOscurece at the moment of the call. It is public and therefore visible in the Inspector,
	/// but each of those calls overwrites it.
	/// </summary>
	public GameObject[] objetososcuritos;

	/// <summary>
	/// Scaled seconds waited in capture mode (8) before PanelCAPTURA opens. It goes back to 0 once
	/// it passes 1.
	/// </summary>
	public float retardoabrirmenu;

	/// <summary>
	/// Captions of the three PanelBUY buttons, set once in Start from the TEXT628, TEXT629 and
	/// TEXT630 strings held in VariablesGlobales.
	/// </summary>
	private Text ButtonBUYfacebook;
	private Text ButtonBUYtwitter;
	private Text ButtonBUYvideo;


	private GameObject ButtonDesign; 

    private GameObject ButtonRanking;
	private GameObject ButtonContratar;
	private GameObject ButtonMensajes;
	private GameObject ButtonLogros;
	private GameObject ButtonVisitar;
	private GameObject ButtonAjustes;

	private GameObject PanelEveryplay;

	private GameObject ButtonALIMENTACION;
	private GameObject ButtonWC;
	private GameObject ButtonPAREDES;
	private GameObject ButtonSUELOS;
	private GameObject ButtonPUERTAS;
	private GameObject ButtonCAJAS;
	private GameObject ButtonILUMINACION;
	private GameObject ButtonORNAMENTACION;
	private GameObject ButtonVENTILACION;
	private GameObject ButtonDEPORTES;
	private GameObject ButtonPREVENCION;

	private GameObject PanelWARNING;
	private GameObject ButtonWARNING;


	/// <summary>
	/// Labels on the two recovery buttons of PanelRecovery. Settings mode (16) rewrites them with
	/// the last write time of each backup file it manages to load.
	/// </summary>
	private Text textobotonlocal1;
	private Text textobotonlocal2;

	/// <summary>
	/// First design-panel scrollbar. ScrollBarhaciaIZQ and ScrollBarhaciaDER move it in steps of
	/// 0.1 and clamp it to 0..1.
	/// </summary>
	private Scrollbar SCROLLBAR;

	private Scrollbar SCROLLBAR2;

	private GameObject ButtonTEXTIL;
	private GameObject ButtonCALZADO;
	private GameObject ButtonINFORMATICA;
	private GameObject ButtonJOYERIA;
	private GameObject ButtonCOSMETICA;
	private GameObject ButtonANIMALES;
	private GameObject ButtonBLOQUES;
	private GameObject ButtonALMACEN;

	private GameObject ButtonSALIR; 

	private GameObject ButtonMENSAJEROS;
	private GameObject ButtonMETRO;
	private GameObject ButtonBUS;
	private GameObject ButtonESTADISTICA;
	private GameObject ButtonTAXIS;

	/// <summary>
	/// Tutorial and drag hint arrows of the design panel. Start hides all of them, and modes 1 and
	/// 15 switch them on and off every frame depending on drag state and estadoINFO.
	/// </summary>
	private GameObject flechaDESIGN;
	private GameObject flechacerrarDESIGN;
	private GameObject flechacategorias;

	private GameObject buttoncerrarDESIGN;
	private GameObject menucajaaarrastrar;
	private GameObject menuestanteriaarrastrar;


	/// <summary>
	/// Save icon in PanelDIA. It is shown for 3 seconds after each autosave.
	/// </summary>
	private GameObject iconoGUARDAR; 

	/// <summary>
	/// Both counters use unscaled Time.deltaTime. The autosave every 180 seconds and the 3-second
	/// icon therefore keep running while VELOCIDADJUEGO is 0, as long as the mode is normal (0).
	/// </summary>
	private float contadorAUTOGUARDADO;
	private float contadorICONOGUARDAR;

	private Text textoREC;

	private GameObject termometro1;
	private GameObject termometro2;
	private GameObject termometro3;
	private GameObject termometro4;
	private GameObject termometro5;
	private GameObject termometro6;
	private GameObject termometro7;
	private GameObject termometro8;
	private GameObject termometro9;
	private GameObject termometro10;

	private GameObject letreroparking; 
	/// <summary>
	/// Per-spawner timers. Each one grows by deltaTime times VELOCIDADJUEGO and goes back to 0 when
	/// it passes its frequency, so a game speed of 0 freezes all spawning.
	/// </summary>
	private float contadorpedidos = 0f;
	private float contadorbus = 0f;
	private float contadormetro = 0f;
	private float contadorcoches = 0f;
	private float contadortaxis = 0f;

	/// <summary>
	/// Taxi company whose turn is next. It runs from 0 to empresasdetaxisexistentes minus 1, and
	/// the turn logic in Update moves it past companies whose taxis[i,0] is 0.
	/// </summary>
	private int empresadetaxiencurso = 0;

	/// <summary>
	/// World-space text on the bus stop board. lbus1 to lbus11 are the per-line badges, and
	/// ActualizaDisplayBus shows at most one of them at a time.
	/// </summary>
	private TextMesh MESHTEXTBUS;
	private GameObject lbus1;
	private GameObject lbus2;
	private GameObject lbus3;
	private GameObject lbus4;
	private GameObject lbus5;
	private GameObject lbus6;
	private GameObject lbus7;
	private GameObject lbus8;
	private GameObject lbus9;
	private GameObject lbus10;
	private GameObject lbus11;

	/// <summary>
	/// Metro board text and its seven line badges, handled by ActualizaDisplayMetro in the same way
	/// as the bus board.
	/// </summary>
	private TextMesh MESHTEXTMETRO;
	private GameObject lmetro1;
	private GameObject lmetro2;
	private GameObject lmetro3;
	private GameObject lmetro4;
	private GameObject lmetro5;
	private GameObject lmetro6;
	private GameObject lmetro7;


	/// <summary>
	/// Incident popup under PanelWARNING. MuestraPanelIncidencias fills it and places it at its
	/// start height; Update then slides it toward ButtonWARNING, fades it, and hides it through
	/// OcultaPanelIncidencias.
	/// </summary>
	private GameObject PanelIncidencia; 
	private Text textoincidencia; 
	private SpriteRenderer imagenincidencia; 
	private SpriteRenderer icowarning; 
	private SpriteRenderer icowarning2; 

	/// <summary>
	/// Local y of the incident popup as found in Start. It is restored each time a new incident is
	/// shown, so every popup starts its slide from the same height.
	/// </summary>
	private float posyPanelIncidencia; 
    private UnityEngine.UI.Image ImagenPanelIncidencia;

	/// <summary>
	/// Counter text on the warning button. It shows incidenciasactivas and is refreshed in Start,
	/// by ActualizaNumeroIncidencias and by MuestraPanelIncidencias.
	/// </summary>
	private Text NumerodeIncidencias;
	/// <summary>
	/// Scaled seconds toward the next 20-second pass. That pass expires incidents, recounts shelves
	/// and checks the tutorial triggers.
	/// </summary>
	private float contadorcaducidadincidencias = 0f;

	/// <summary>
	/// Unscaled seconds toward the next 0.08-second step of the warning button pulse.
	/// </summary>
	private float contadorincidencia;

	/// <summary>
	/// Grey level of the warning button pulse. It starts at 0 and climbs 0.1 per step until it is
	/// above 1, then drops 0.1 per step until it is below 0.4; subiendo holds the current
	/// direction.
	/// </summary>
	private float colorcito; 
	private bool subiendo = true; 
	public float velocidad;

	private float incrementador = 1f;
	/// <summary>
	/// Alpha of the money popup. It drops by 0.25 per scaled second and goes back to 1 when the
	/// popup ends.
	/// </summary>
	private float alfacurrent = 1f;

	/// <summary>
	/// Bus line and metro line whose turn comes next. Buses cycle 1 to 11 and metros 1 to 7; these
	/// are the row indexes read from autobuses and metros, so row 0 of each is never used here.
	/// </summary>
	private int lineadebusencurso = 1;
	private int lineademetroencurso = 1;
	/// <summary>
	/// Alpha of the incident popup. It is set to 1 when a popup is shown and drops by 0.2 per
	/// scaled second once the popup is within 6 units of the warning button.
	/// </summary>
	private float alfacurrent2 = 1f;

	private float contadors;


	private float escalax; 
	private float escalay; 
	
	
	private bool aumentascale = true; 
	
	private float desiredScale; 
	private float originalScale; 

	public float factorScale = 0.01f; 
	public float maxScale = 0.30f; 

	private GameObject PanelVelocidadJuego; 
	/// <summary>
	/// Speed selector sprites. The x2 setting has two sprites and x3 has three, and
	/// ActualizaIconosVelocidadJuego tints each group as a unit.
	/// </summary>
	private SpriteRenderer iconox0; 
	private SpriteRenderer iconox1; 
	private SpriteRenderer iconox2; 
	private SpriteRenderer iconox2b; 
	private SpriteRenderer iconox3; 
	private SpriteRenderer iconox3b; 
	private SpriteRenderer iconox3c; 

	/// <summary>
	/// Unity calls this as the application quits. It hands off to
	/// moduloscomunes.GuardarySalirdelJuego so the game is saved before exit.
	/// </summary>
	void OnApplicationQuit() {

		GameObject.Find("LevelControl").GetComponent<moduloscomunes>().GuardarySalirdelJuego();
    }




    /// <summary>
    /// Unity runs Awake before Start on this object. The current day is therefore loaded by
    /// CargaDIAencurso before Start looks up the UI and loads the level.
    /// </summary>
    void Awake()
    {
		// Seeds Unity's random generator from the clock. The int cast keeps the low 32 bits of the
		// tick count, so each launch gets a different sequence.
		Random.seed = (int)System.DateTime.Now.Ticks;

        // Starts in normal mode (0) with a menu refresh pending. The first Update therefore lays
        // out the normal HUD through case 0.
        VariablesGlobales.mododejuego = 0;
		VariablesGlobales.actualizamenu = true;

		// Loads the current day through the moduloscomunes component found on the LevelControl
		// object.
		GameObject.Find("LevelControl").GetComponent<moduloscomunes>().CargaDIAencurso();
    }


    /// <summary>
    /// Hides all eleven bus line badges. Start calls it so the board begins without a line, and
    /// ActualizaDisplayBus calls it before it shows the one current line.
    /// </summary>
    void OcultaLineasBus()
    {
		lbus1.SetActive(false);
		lbus2.SetActive(false);
		lbus3.SetActive(false);
		lbus4.SetActive(false);
		lbus5.SetActive(false);
		lbus6.SetActive(false);
		lbus7.SetActive(false);
		lbus8.SetActive(false);
		lbus9.SetActive(false);
		lbus10.SetActive(false);
		lbus11.SetActive(false);
    }


	/// <summary>
	/// Hides all seven metro line badges. It is used by Start and by ActualizaDisplayMetro before
	/// that method shows the current line.
	/// </summary>
	void OcultaLineasMetro()
	{
		lmetro1.SetActive(false);
		lmetro2.SetActive(false);
		lmetro3.SetActive(false);
		lmetro4.SetActive(false);
		lmetro5.SetActive(false);
		lmetro6.SetActive(false);
		lmetro7.SetActive(false);

	}

    // Use this for initialization
    void Start () {


		// GameObject.Find only returns active objects, so every panel and child is looked up here
		// before anything is hidden. A Find run after a parent's SetActive(false) would return
		// null.
		PanelWARNING = GameObject.Find("PanelWARNING");
		PanelIncidencia = GameObject.Find("PanelWARNING/PanelINCIDENCIA");
		textoincidencia = GameObject.Find("PanelWARNING/PanelINCIDENCIA/textoincidencia").GetComponent<Text>();
		imagenincidencia = GameObject.Find("PanelWARNING/PanelINCIDENCIA/imagenincidencia").GetComponent<SpriteRenderer>();

		icowarning = GameObject.Find("PanelWARNING/ButtonWARNING/icowarning").GetComponent<SpriteRenderer>();
		icowarning2 = GameObject.Find("PanelWARNING/PanelINCIDENCIA/icowarning2").GetComponent<SpriteRenderer>();


		// Records the popup's resting height and its Image while it is still active, so
		// MuestraPanelIncidencias can restore both later.
		posyPanelIncidencia = PanelIncidencia.transform.localPosition.y;
		ImagenPanelIncidencia = GameObject.Find("PanelWARNING/PanelINCIDENCIA").GetComponent<Image>();

		NumerodeIncidencias = GameObject.Find("PanelWARNING/ButtonWARNING/Panelnumeroincidencias/numeroincidencias").GetComponent<Text>();
		NumerodeIncidencias.text = VariablesGlobales.incidenciasactivas.ToString();


		// Hidden only after its text, sprites and position have been read above.
		PanelIncidencia.SetActive(false);
		ButtonWARNING = GameObject.Find("PanelWARNING/ButtonWARNING");


		desiredScale = 1.03f; 
		aumentascale = true;
		originalScale = icowarning.transform.localScale.x;


		// The board text draws with sortingOrder 2223 on the personajes layer, so it renders above
		// sprites in that layer that have a lower order. It shows --:-- until ActualizaDisplayBus
		// writes the next arrival.
		MESHTEXTBUS = GameObject.Find("AtrezzoAcera/bustop/displayhorabus").GetComponentInChildren<TextMesh>();
		MESHTEXTBUS.GetComponent<Renderer>().sortingOrder = 2223; 
		MESHTEXTBUS.GetComponent<Renderer>().sortingLayerName = "personajes"; 
		MESHTEXTBUS.text = "--:--";

		// The line badges are children of the board. They are found while visible and then hidden
		// together by OcultaLineasBus.
		lbus1 = GameObject.Find("AtrezzoAcera/bustop/displayhorabus/lineabus1");
		lbus2 = GameObject.Find("AtrezzoAcera/bustop/displayhorabus/lineabus2");
		lbus3 = GameObject.Find("AtrezzoAcera/bustop/displayhorabus/lineabus3");
		lbus4 = GameObject.Find("AtrezzoAcera/bustop/displayhorabus/lineabus4");
		lbus5 = GameObject.Find("AtrezzoAcera/bustop/displayhorabus/lineabus5");
		lbus6 = GameObject.Find("AtrezzoAcera/bustop/displayhorabus/lineabus6");
		lbus7 = GameObject.Find("AtrezzoAcera/bustop/displayhorabus/lineabus7");
		lbus8 = GameObject.Find("AtrezzoAcera/bustop/displayhorabus/lineabus8");
		lbus9 = GameObject.Find("AtrezzoAcera/bustop/displayhorabus/lineabus9");
		lbus10 = GameObject.Find("AtrezzoAcera/bustop/displayhorabus/lineabus10");
		lbus11 = GameObject.Find("AtrezzoAcera/bustop/displayhorabus/lineabus11");
		OcultaLineasBus();




		// Same setup as the bus board: sorting order, layer and placeholder text, followed by the
		// seven metro line badges.
		MESHTEXTMETRO = GameObject.Find("estaciondetren/displayhorametro").GetComponentInChildren<TextMesh>();
		MESHTEXTMETRO.GetComponent<Renderer>().sortingOrder = 2223; 
		MESHTEXTMETRO.GetComponent<Renderer>().sortingLayerName = "personajes"; 
		MESHTEXTMETRO.text = "--:--";

		lmetro1 = GameObject.Find("estaciondetren/displayhorametro/lmetro1");
		lmetro2 = GameObject.Find("estaciondetren/displayhorametro/lmetro2");
		lmetro3 = GameObject.Find("estaciondetren/displayhorametro/lmetro3");
		lmetro4 = GameObject.Find("estaciondetren/displayhorametro/lmetro4");
		lmetro5 = GameObject.Find("estaciondetren/displayhorametro/lmetro5");
		lmetro6 = GameObject.Find("estaciondetren/displayhorametro/lmetro6");
		lmetro7 = GameObject.Find("estaciondetren/displayhorametro/lmetro7");
		OcultaLineasMetro();



		// Backgrounds tinted by OscureceFondo.
		fondopantalla = GameObject.Find("background");
		fondopantalla2 = GameObject.Find("background2");
		



		// PanelDESIGN is found first but hidden much later, because the category buttons, arrows
		// and scrollbars below are looked up by paths that go through it.
		PanelDESIGN = GameObject.Find("PanelDESIGN"); 
		PanelMENU = GameObject.Find("PanelMENU"); 
		PanelDIA = GameObject.Find("PanelDIA"); 
		PanelDINERO = GameObject.Find("PanelDINERO"); 
		PanelPUNTOSAGRADO = GameObject.Find("PanelPUNTOSAGRADO"); 
		PanelESTADISTICA = GameObject.Find("PanelESTADISTICA"); 
		PanelCOMPRARPLANTA = GameObject.Find("PanelCOMPRARPLANTA"); 
		PanelINFOSUBIDADENIVEL = GameObject.Find("PanelINFOSUBIDADENIVEL"); 
		PanelINFOBLACKFRIDAY = GameObject.Find("PanelINFOBLACKFRIDAY"); 
		PanelCAPTURA = GameObject.Find("PanelCAPTURA"); 
		PanelPAPELERA = GameObject.Find("PanelPAPELERA"); 
		PanelLOGROS = GameObject.Find("PanelLOGROS"); 
		PanelRANKINGS = GameObject.Find("PanelRANKINGS"); 
		// Achievements badge, looked up under the menu's ButtonLOGROS while PanelMENU is still
		// active.
		IndicadorLogrosPorRecoger = GameObject.Find("PanelMENU/ButtonLOGROS/Indicador"); 
		PanelBUY = GameObject.Find("PanelBUY"); 
		PanelBUYButton3B = GameObject.Find("PanelBUY/Button3B"); 
		ButtonBUYfacebook = GameObject.Find("PanelBUY/Button1/Text").GetComponent<Text>();
		ButtonBUYtwitter = GameObject.Find("PanelBUY/Button2/Text").GetComponent<Text>();
		ButtonBUYvideo = GameObject.Find("PanelBUY/Button3/Text").GetComponent<Text>();
		// Button captions are copied from VariablesGlobales strings once here. Later changes to
		// those strings will not reach these labels unless something else sets them.
		ButtonBUYfacebook.text = VariablesGlobales.TEXT628;
		ButtonBUYtwitter.text = VariablesGlobales.TEXT629;
		ButtonBUYvideo.text = VariablesGlobales.TEXT630;


		PanelCONTRATAR = GameObject.Find("PanelCONTRATAR"); 
		PanelEMPLEADOS = GameObject.Find("PanelEMPLEADOS"); 
		PanelINFO = GameObject.Find("PanelINFO"); 
		PanelAJUSTES = GameObject.Find("PanelAJUSTES"); 
		PanelBOLSADEREGALO = GameObject.Find("PanelBOLSADEREGALO"); 
		PanelPRODUCTODESBLOQUEADO = GameObject.Find("PanelPRODUCTODESBLOQUEADO"); 
		PanelJACKPOT = GameObject.Find("PanelJACKPOT"); 
		PanelVideoJackpot = GameObject.Find("PanelVideoJackpot"); 
		// PanelVideoJackpot is hidden right away. The other popup panels above stay visible until
		// the large hide block after the scrollbars, because some of their children are found
		// first.
		PanelVideoJackpot.SetActive(false);



		// The money popup's text, image and resting y are read while it is active. Only then is it
		// hidden.
		PanelDineroGanado = GameObject.Find("PanelDINERO/PanelDineroGanado"); 
		textodineroganado = GameObject.Find("PanelDINERO/PanelDineroGanado/textodineroganado").GetComponent<Text>();

		ImagenPanelDineroGanado = GameObject.Find("PanelDINERO/PanelDineroGanado").GetComponent<Image>();
		posyPanelDineroGanado = PanelDineroGanado.transform.localPosition.y;

		PanelDineroGanado.SetActive(false);

		// From here on, each panel is hidden as soon as it is found, except that
		// PanelLoadingVisita's text and PanelRecovery's two labels are read first.
		PanelCreditos = GameObject.Find("PanelCreditos"); 
		PanelCreditos.SetActive(false);
		PanelIdioma = GameObject.Find("PanelIdioma"); 
		PanelIdioma.SetActive(false);
		PanelLoadingVisita = GameObject.Find("PanelLoadingVisita"); 
		textoloadingvisita = PanelLoadingVisita.GetComponentInChildren<Text>();
		PanelLoadingVisita.SetActive(false);

		// Recovery panel: its two button labels are kept for settings mode (16) to fill with
		// backup file times.
		PanelRecovery = GameObject.Find("PanelRecovery");
		textobotonlocal1 = GameObject.Find("PanelRecovery/ButtonRecovery2/Text").GetComponent<Text>();
		textobotonlocal2 = GameObject.Find("PanelRecovery/ButtonRecovery3/Text").GetComponent<Text>();
		PanelRecovery.SetActive(false);

		PanelCALENDARIO = GameObject.Find("PanelCALENDARIO"); 
		PanelCALENDARIO.SetActive(false);
		PanelINFORMES = GameObject.Find("PanelINFORMES"); 
		PanelINFORMES.SetActive(false);

		PanelMENSAJERIA = GameObject.Find("PanelMENSAJERIA"); 
		PanelMENSAJERIA.SetActive(false);

		PanelMETRO = GameObject.Find("PanelMETRO"); 
		PanelMETRO.SetActive(false);

		PanelBUS = GameObject.Find("PanelBUS"); 
		PanelBUS.SetActive(false);

		PanelTAXIS = GameObject.Find("PanelTAXIS"); 
		PanelTAXIS.SetActive(false);

		PanelINCIDENCIAS = GameObject.Find("PanelINCIDENCIAS"); 
		PanelINCIDENCIAS.SetActive(false);

		PanelCOMPRESORVENTILACION = GameObject.Find("PanelCOMPRESORVENTILACION"); 
		PanelCOMPRESORVENTILACION.SetActive(false);

		PanelGENERADORLUZ = GameObject.Find("PanelGENERADORLUZ"); 
		PanelGENERADORLUZ.SetActive(false);


		PanelESTADISTICAACUMULADA = GameObject.Find("PanelESTADISTICAACUMULADA"); 
		PanelESTADISTICAACUMULADA.SetActive(false);

		// Menu buttons for deliveries, metro, bus, statistics and taxis. They are hidden below
		// until tutorial 4 is seen, and restored in case 0.
		ButtonMENSAJEROS = GameObject.Find("PanelMENU/ButtonMENSAJERIA");
		ButtonMETRO = GameObject.Find("PanelMENU/ButtonMETRO");
		ButtonBUS = GameObject.Find("PanelMENU/ButtonBUS");
		ButtonESTADISTICA = GameObject.Find("PanelMENU/ButtonESTADISTICA");
		ButtonTAXIS = GameObject.Find("PanelMENU/ButtonTAXIS");


		// Category buttons of the design panel. The order in which they are found here is not the
		// index order used by SizeBotones.
		ButtonTEXTIL = GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonTEXTIL");
		ButtonCALZADO = GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonCALZADO");
		ButtonINFORMATICA = GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonINFORMATICA");
		ButtonJOYERIA = GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonJOYERIA");
		ButtonCOSMETICA = GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonCOSMETICA");
		ButtonANIMALES = GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonANIMALES");
		ButtonBLOQUES = GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonBLOQUES");
		ButtonALMACEN = GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonALMACEN");


		ButtonALIMENTACION = GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonALIMENTACION");
		ButtonWC = GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonWC");
		ButtonPAREDES = GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonPAREDES");
		ButtonSUELOS = GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonSUELOS");
		ButtonPUERTAS = GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonPUERTAS");
		ButtonCAJAS = GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonCAJAS");
		ButtonILUMINACION = GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonILUMINACION");
		ButtonORNAMENTACION = GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonORNAMENTACION");
		ButtonVENTILACION = GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonVENTILACION");
		ButtonDEPORTES = GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonDEPORTES");
		ButtonPREVENCION = GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonPREVENCION");


		// Design hint arrows and drag hints. They are found while their parents are active and
		// hidden just below.
		flechaDESIGN = GameObject.Find("PanelMENU/ButtonDESIGN/flechadesign");
		flechacerrarDESIGN = GameObject.Find("PanelDESIGN/ButtonEXIT");
		flechacategorias = GameObject.Find("PanelDESIGN/PanelCategorias/flechacategorias");
		menuestanteriaarrastrar = GameObject.Find("PanelDESIGN/PanelCategorias/menuestanteriaarrastrar");
		menucajaaarrastrar = GameObject.Find("PanelDESIGN/PanelCategorias/menucajaaarrastrar");
		ButtonSALIR = GameObject.Find("PanelMENU/ButtonSALIR");

		flechaDESIGN.SetActive(false);
		flechacerrarDESIGN.SetActive(false);
		flechacategorias.SetActive(false);
		menuestanteriaarrastrar.SetActive(false);
		menucajaaarrastrar.SetActive(false);


		// Selects category index 1, ButtonTEXTIL, as the initial highlight.
		SizeBotones(1);

		// Both design scrollbars start at 0. The second one's GameObject is hidden only after its
		// component has been read, for the same reason as the other lookups.
		SCROLLBAR = GameObject.Find("PanelDESIGN/Scrollbar").GetComponent<Scrollbar>();
		SCROLLBAR.value = 0f;


		SCROLLBAR2 = GameObject.Find("PanelDESIGN/Scrollbar2").GetComponent<Scrollbar>();
		SCROLLBAR2.value = 0f;
		GameObject SCROLLBAR2GO = GameObject.Find("PanelDESIGN/Scrollbar2");
		SCROLLBAR2GO.SetActive(false);


		// Save icon starts hidden. The autosave in case 0 shows it for 3 seconds.
		iconoGUARDAR = GameObject.Find("PanelDIA/iconoGUARDAR"); 
		iconoGUARDAR.SetActive(false);

		// Every child under these panels has now been found, so they are hidden. The first Update
		// then shows only what case 0 asks for.
		PanelDESIGN.SetActive(false);
		PanelESTADISTICA.SetActive(false);
		PanelCOMPRARPLANTA.SetActive (false);
		PanelCAPTURA.SetActive (false);
		PanelPAPELERA.SetActive (false);
		PanelLOGROS.SetActive (false);
		PanelRANKINGS.SetActive (false);
		IndicadorLogrosPorRecoger.SetActive (false);
		PanelBUY.SetActive (false);
		PanelCONTRATAR.SetActive (false);
		PanelEMPLEADOS.SetActive (false);
		PanelINFO.SetActive (false);
		PanelAJUSTES.SetActive (false);
		PanelBOLSADEREGALO.SetActive (false);
		PanelPRODUCTODESBLOQUEADO.SetActive (false);
		PanelJACKPOT.SetActive (false);



		// Floor buy buttons are found but not hidden here. ActivaPlantas sets their state after
		// the level loads.
		BotonPlanta2 = GameObject.Find("COMPRARPLANTA02");
			BotonPlanta3 = GameObject.Find("COMPRARPLANTA03");
			BotonPlanta4 = GameObject.Find("COMPRARPLANTA04");
			BotonPlanta5 = GameObject.Find("COMPRARPLANTA05");
			BotonPlanta6 = GameObject.Find("COMPRARPLANTA06");
			BotonPlanta7 = GameObject.Find("COMPRARPLANTA07");
			BotonPlanta8 = GameObject.Find("COMPRARPLANTA08");
			BotonPlanta9 = GameObject.Find("COMPRARPLANTA09");
			BotonPlanta10 = GameObject.Find("COMPRARPLANTA10");

		letreroparking = GameObject.Find("salidaentradaparking/letreroparking");
	

		// The calls below run after CargarNivel, so ActivaPlantas, the crowd count and the
		// next-level points work with the state as it stands after loading.
		GameObject.Find("LevelControl").GetComponent<moduloscomunes>().CargarNivel();

				// Logs the visit counter and the scheduled inspector and celebrity visit values
				// once loading is done.
				Debug.Log ("visitas: " + VariablesGlobales.VISITAS);
				Debug.Log ("Próxima visita inspector: " + VariablesGlobales.PROXIMAVISITAINSPECTOR);
				Debug.Log ("Proxima Visita Celebrity: " + VariablesGlobales.PROXIMAVISITACELEBRITY);
				Debug.Log ("Visitas Celebrity: " + VariablesGlobales.VISITASCELEBRITIES);

		GameObject.Find("Canvas").GetComponent<PanelUI>().ActivaDesactivaBlackFriday();

		// Shows or hides the floor buy buttons from the loaded floor count.
		ActivaPlantas();
		CalculaTemperaturaTermometros();

		// Computes the number of people in the scene through moduloscomunes, and then the points
		// needed for the next level through PanelUI on Canvas.
		GameObject.Find("LevelControl").GetComponent<moduloscomunes>().CalculaGenteenEscenario();

		GameObject.Find("Canvas").GetComponent<PanelUI>().CalculaPuntosProximoNivel();


		// These menu buttons are looked up after the level load; the tutorial block below may hide
		// them.
		ButtonRanking = GameObject.Find("PanelMENU/ButtonRANKINGS"); 
		ButtonContratar = GameObject.Find("PanelMENU/ButtonCONTRATAR"); 
		ButtonMensajes = GameObject.Find("PanelMENU/ButtonMENSAJES");
		ButtonLogros = GameObject.Find("PanelMENU/ButtonLOGROS");
		ButtonAjustes = GameObject.Find("PanelMENU/ButtonAJUSTES");

		PanelEveryplay = GameObject.Find("PanelMENU/PanelEveryplay");
		textoREC = GameObject.Find("PanelMENU/PanelEveryplay/REC/PREMIOREC").GetComponent<Text>();

		ButtonDesign = GameObject.Find("PanelMENU/ButtonDESIGN");



		// Speed selector sprites under PanelDIA. They are tinted by ActualizaIconosVelocidadJuego
		// at the end of Start.
		iconox0 = GameObject.Find("PanelDIA/PanelVelocidadJuego/Velocidadx0/icono").GetComponent<SpriteRenderer>();
		iconox1 = GameObject.Find("PanelDIA/PanelVelocidadJuego/Velocidadx1/icono").GetComponent<SpriteRenderer>();
		iconox2 = GameObject.Find("PanelDIA/PanelVelocidadJuego/Velocidadx2/icono").GetComponent<SpriteRenderer>();
		iconox2b = GameObject.Find("PanelDIA/PanelVelocidadJuego/Velocidadx2/icono2").GetComponent<SpriteRenderer>();
		iconox3 = GameObject.Find("PanelDIA/PanelVelocidadJuego/Velocidadx3/icono").GetComponent<SpriteRenderer>();
		iconox3b = GameObject.Find("PanelDIA/PanelVelocidadJuego/Velocidadx3/icono2").GetComponent<SpriteRenderer>();
		iconox3c = GameObject.Find("PanelDIA/PanelVelocidadJuego/Velocidadx3/icono3").GetComponent<SpriteRenderer>();



		// Before tutorial 4 is seen, the menu buttons, the recording panel, the BLOQUES and
		// ALMACEN categories and the transport and statistics buttons are hidden, and the design
		// arrow is shown. Case 0 brings them back at the next menu refresh once TUTORIAL4VISTO is
		// 1.
		if (VariablesGlobales.TUTORIAL4VISTO == 0) {
			ButtonRanking.SetActive (false);
			ButtonContratar.SetActive (false);
			ButtonMensajes.SetActive (false);
			ButtonLogros.SetActive (false);
			ButtonAjustes.SetActive (false);
			flechaDESIGN.SetActive (true);
			ButtonSALIR.SetActive (false);
			PanelEveryplay.SetActive (false);
			ButtonBLOQUES.SetActive(false);
			ButtonALMACEN.SetActive(false);
			ButtonMENSAJEROS.SetActive(false);
			ButtonMETRO.SetActive(false);
			ButtonBUS.SetActive(false);
			ButtonESTADISTICA.SetActive(false);
			ButtonTAXIS.SetActive(false);

		}

		// First run only: tutorial block 1 starts, its flag is set to 1, and the preferences file
		// is saved at once, so a restart does not replay it.
		if (VariablesGlobales.TUTORIAL1VISTO == 0) {
			GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoTutorialBLOQUE1();
			VariablesGlobales.TUTORIAL1VISTO = 1;
			GameObject.Find("LevelControl").GetComponent<moduloscomunes>().GuardaPlayerPrefsenFicheroGUAR();
		}

		// Tints the speed icons for the loaded VELOCIDADJUEGO.
		ActualizaIconosVelocidadJuego();

    }

	/// <summary>
	/// Highlights one design category. Every category button that was found is first reset to scale
	/// 0.25 with all four color channels at 255; the button matching botonascalar is then set to
	/// scale 0.35 with red and green at 255 and blue at 0. Start calls it with 1.
	/// </summary>
	public void SizeBotones(int botonascalar)
	{
		float buttonscale = 0.25f;
		float buttonscale2 = 0.35f;

		// Each button is null-checked, so the method still runs if a lookup in Start failed.
		if (ButtonTEXTIL != null) {
			ButtonTEXTIL.transform.localScale = new Vector3(buttonscale, buttonscale, 1);
			ButtonTEXTIL.GetComponent<Image>().color = new Color(255, 255, 255, 255);
		}
		if (ButtonCALZADO != null) {
			ButtonCALZADO.transform.localScale = new Vector3(buttonscale, buttonscale, 1);
			ButtonCALZADO.GetComponent<Image>().color = new Color(255, 255, 255, 255);

		}
		if (ButtonINFORMATICA != null) {
			ButtonINFORMATICA.transform.localScale = new Vector3(buttonscale, buttonscale, 1);
			ButtonINFORMATICA.GetComponent<Image>().color = new Color(255, 255, 255, 255);
		}
		if (ButtonJOYERIA != null) {
			ButtonJOYERIA.transform.localScale = new Vector3(buttonscale, buttonscale, 1);
			ButtonJOYERIA.GetComponent<Image>().color = new Color(255, 255, 255, 255);
		}
		if (ButtonCOSMETICA != null) {
			ButtonCOSMETICA.transform.localScale = new Vector3(buttonscale, buttonscale, 1);
			ButtonCOSMETICA.GetComponent<Image>().color = new Color(255, 255, 255, 255);
		}
		if (ButtonANIMALES != null) {
			ButtonANIMALES.transform.localScale = new Vector3(buttonscale, buttonscale, 1);
			ButtonANIMALES.GetComponent<Image>().color = new Color(255, 255, 255, 255);
		}
		if (ButtonBLOQUES != null) {
				ButtonBLOQUES.transform.localScale = new Vector3(buttonscale, buttonscale, 1);
			ButtonBLOQUES.GetComponent<Image>().color = new Color(255, 255, 255, 255);
		}
		if (ButtonALMACEN != null) {
				ButtonALMACEN.transform.localScale = new Vector3(buttonscale, buttonscale, 1);
				ButtonALMACEN.GetComponent<Image>().color = new Color(255, 255, 255, 255);
		}

		if (ButtonALIMENTACION != null) {
			ButtonALIMENTACION.transform.localScale = new Vector3(buttonscale, buttonscale, 1);
			ButtonALIMENTACION.GetComponent<Image>().color = new Color(255, 255, 255, 255);
		}
		if (ButtonWC != null) {
			ButtonWC.transform.localScale = new Vector3(buttonscale, buttonscale, 1);
			ButtonWC.GetComponent<Image>().color = new Color(255, 255, 255, 255);
		}
		if (ButtonPAREDES != null) {
			ButtonPAREDES.transform.localScale = new Vector3(buttonscale, buttonscale, 1);
			ButtonPAREDES.GetComponent<Image>().color = new Color(255, 255, 255, 255);
		}
		if (ButtonSUELOS != null) {
			ButtonSUELOS.transform.localScale = new Vector3(buttonscale, buttonscale, 1);
			ButtonSUELOS.GetComponent<Image>().color = new Color(255, 255, 255, 255);
		}
		if (ButtonPUERTAS != null) {
			ButtonPUERTAS.transform.localScale = new Vector3(buttonscale, buttonscale, 1);
			ButtonPUERTAS.GetComponent<Image>().color = new Color(255, 255, 255, 255);
		}
		if (ButtonCAJAS != null) {
			ButtonCAJAS.transform.localScale = new Vector3(buttonscale, buttonscale, 1);
			ButtonCAJAS.GetComponent<Image>().color = new Color(255, 255, 255, 255);
		}
		if (ButtonILUMINACION != null) {
			ButtonILUMINACION.transform.localScale = new Vector3(buttonscale, buttonscale, 1);
			ButtonILUMINACION.GetComponent<Image>().color = new Color(255, 255, 255, 255);
		}
		if (ButtonORNAMENTACION != null) {
			ButtonORNAMENTACION.transform.localScale = new Vector3(buttonscale, buttonscale, 1);
			ButtonORNAMENTACION.GetComponent<Image>().color = new Color(255, 255, 255, 255);
		}
		if (ButtonVENTILACION != null) {
			ButtonVENTILACION.transform.localScale = new Vector3(buttonscale, buttonscale, 1);
			ButtonVENTILACION.GetComponent<Image>().color = new Color(255, 255, 255, 255);
		}
		if (ButtonDEPORTES != null) {
			ButtonDEPORTES.transform.localScale = new Vector3(buttonscale, buttonscale, 1);
			ButtonDEPORTES.GetComponent<Image>().color = new Color(255, 255, 255, 255);
		}
		if (ButtonPREVENCION != null) {
			ButtonPREVENCION.transform.localScale = new Vector3(buttonscale, buttonscale, 1);
			ButtonPREVENCION.GetComponent<Image>().color = new Color(255, 255, 255, 255);
		}



		// Index map: 1 TEXTIL, 2 CALZADO, 3 INFORMATICA, 4 JOYERIA, 5 ALIMENTACION, 6 WC, 7
		// PAREDES, 8 SUELOS, 9 PUERTAS, 10 CAJAS, 11 ILUMINACION, 12 ORNAMENTACION, 13 COSMETICA,
		// 14 ANIMALES, 15 BLOQUES, 16 ALMACEN, 17 VENTILACION, 18 DEPORTES, 19 PREVENCION. Any
		// other value leaves every button at the base look. For example, SizeBotones(13) enlarges
		// only ButtonCOSMETICA.
		if (botonascalar == 1) {
			if (ButtonTEXTIL != null) {
				ButtonTEXTIL.transform.localScale = new Vector3(buttonscale2, buttonscale2, 1);
				ButtonTEXTIL.GetComponent<Image>().color = new Color(255, 255, 0, 255);
			}
		}
		if (botonascalar == 2) {
			if (ButtonCALZADO != null) {
				ButtonCALZADO.transform.localScale = new Vector3(buttonscale2, buttonscale2, 1);
				ButtonCALZADO.GetComponent<Image>().color = new Color(255, 255, 0, 255);
			}
		}
		if (botonascalar == 3) {
			if (ButtonINFORMATICA != null) {
				ButtonINFORMATICA.transform.localScale = new Vector3(buttonscale2, buttonscale2, 1);
				ButtonINFORMATICA.GetComponent<Image>().color = new Color(255, 255, 0, 255);
			}
		}
		if (botonascalar == 4) {
			if (ButtonJOYERIA != null) {
				ButtonJOYERIA.transform.localScale = new Vector3(buttonscale2, buttonscale2, 1);
				ButtonJOYERIA.GetComponent<Image>().color = new Color(255, 255, 0, 255);
			}
			}
		if (botonascalar == 5) {
				if (ButtonALIMENTACION != null) {
					ButtonALIMENTACION.transform.localScale = new Vector3(buttonscale2, buttonscale2, 1);
					ButtonALIMENTACION.GetComponent<Image>().color = new Color(255, 255, 0, 255);
				}
			}
		if (botonascalar == 6) {
			if (ButtonWC != null) {
					ButtonWC.transform.localScale = new Vector3(buttonscale2, buttonscale2, 1);
					ButtonWC.GetComponent<Image>().color = new Color(255, 255, 0, 255);
				}
			}
		if (botonascalar == 7) {
			if (ButtonPAREDES != null) {
					ButtonPAREDES.transform.localScale = new Vector3(buttonscale2, buttonscale2, 1);
					ButtonPAREDES.GetComponent<Image>().color = new Color(255, 255, 0, 255);
				}
			}
		if (botonascalar == 8) {
			if (ButtonSUELOS != null) {
					ButtonSUELOS.transform.localScale = new Vector3(buttonscale2, buttonscale2, 1);
					ButtonSUELOS.GetComponent<Image>().color = new Color(255, 255, 0, 255);
				}
			}
		if (botonascalar == 9) {
			if (ButtonPUERTAS != null) {
					ButtonPUERTAS.transform.localScale = new Vector3(buttonscale2, buttonscale2, 1);
					ButtonPUERTAS.GetComponent<Image>().color = new Color(255, 255, 0, 255);
				}
			}
		if (botonascalar == 10) {
			if (ButtonCAJAS != null) {
					ButtonCAJAS.transform.localScale = new Vector3(buttonscale2, buttonscale2, 1);
					ButtonCAJAS.GetComponent<Image>().color = new Color(255, 255, 0, 255);
				}
			}
		if (botonascalar == 11) {
			if (ButtonILUMINACION != null) {
					ButtonILUMINACION.transform.localScale = new Vector3(buttonscale2, buttonscale2, 1);
					ButtonILUMINACION.GetComponent<Image>().color = new Color(255, 255, 0, 255);
				}
			}
		if (botonascalar == 12) {
			if (ButtonORNAMENTACION != null) {
					ButtonORNAMENTACION.transform.localScale = new Vector3(buttonscale2, buttonscale2, 1);
					ButtonORNAMENTACION.GetComponent<Image>().color = new Color(255, 255, 0, 255);
				}
			}
		if (botonascalar == 13) {
			if (ButtonCOSMETICA != null) {
					ButtonCOSMETICA.transform.localScale = new Vector3(buttonscale2, buttonscale2, 1);
					ButtonCOSMETICA.GetComponent<Image>().color = new Color(255, 255, 0, 255);
				}
			}
		if (botonascalar == 14) {
			if (ButtonANIMALES != null)
			{
				ButtonANIMALES.transform.localScale = new Vector3(buttonscale2, buttonscale2, 1);
					ButtonANIMALES.GetComponent<Image>().color = new Color(255, 255, 0, 255);
			}
			}
		if (botonascalar == 15) {
			if (ButtonBLOQUES != null) {
				ButtonBLOQUES.transform.localScale = new Vector3(buttonscale2, buttonscale2, 1);
					ButtonBLOQUES.GetComponent<Image>().color = new Color(255, 255, 0, 255);
				}
			}
			if (botonascalar == 16) {
				if (ButtonALMACEN != null) {
				ButtonALMACEN.transform.localScale = new Vector3(buttonscale2, buttonscale2, 1);
					ButtonALMACEN.GetComponent<Image>().color = new Color(255, 255, 0, 255);
				}
			}
		if (botonascalar == 17) {
			if (ButtonVENTILACION != null) {
					ButtonVENTILACION.transform.localScale = new Vector3(buttonscale2, buttonscale2, 1);
					ButtonVENTILACION.GetComponent<Image>().color = new Color(255, 255, 0, 255);
				}
			}
		if (botonascalar == 18) {
			if (ButtonDEPORTES != null) {
					ButtonDEPORTES.transform.localScale = new Vector3(buttonscale2, buttonscale2, 1);
					ButtonDEPORTES.GetComponent<Image>().color = new Color(255, 255, 0, 255);
				}
			}
		if (botonascalar == 19) {
			if (ButtonPREVENCION != null) {
					ButtonPREVENCION.transform.localScale = new Vector3(buttonscale2, buttonscale2, 1);
					ButtonPREVENCION.GetComponent<Image>().color = new Color(255, 255, 0, 255);
				}
			}
	}

	/// <summary>
	/// Moves the first design scrollbar a tenth of its range to the left and clamps it at 0. For
	/// example, 0.05 becomes -0.05 and is then set to 0.
	/// </summary>
	public void ScrollBarhaciaIZQ()
	{
		float barraactual = SCROLLBAR.value;
		SCROLLBAR.value = barraactual - 0.1f;
		if (SCROLLBAR.value < 0f)
			SCROLLBAR.value = 0f;
	}

	/// <summary>
	/// Moves the first scrollbar a tenth to the right and clamps it at 1. For example, 0.95 becomes
	/// 1.05 and is then set to 1.
	/// </summary>
	public void ScrollBarhaciaDER()
	{
		float barraactual = SCROLLBAR.value;
		SCROLLBAR.value = barraactual + 0.1f;
		if (SCROLLBAR.value > 1f)
			SCROLLBAR.value = 1f;
	}
	/// <summary>
	/// Same left step and clamp at 0 for the second scrollbar, which Start leaves hidden.
	/// </summary>
	public void ScrollBar2haciaIZQ()
	{
		float barraactual = SCROLLBAR2.value;
		SCROLLBAR2.value = barraactual - 0.1f;
		if (SCROLLBAR2.value < 0f)
			SCROLLBAR2.value = 0f;
	}

	/// <summary>
	/// Same right step and clamp at 1 for the second scrollbar.
	/// </summary>
	public void ScrollBar2haciaDER()
	{
		float barraactual = SCROLLBAR2.value;
		SCROLLBAR2.value = barraactual + 0.1f;
		if (SCROLLBAR2.value > 1f)
			SCROLLBAR2.value = 1f;
	}



	/// <summary>
	/// Recomputes the free parking spaces, then asks the sign's parkinkletreroplazas component to
	/// redraw. Update calls this every frame while actualizaletreroparking is true, and this method
	/// does not clear that flag.
	/// </summary>
	void ActivaLetreroPk()
	{
		moduloscomunes.CalculaPlazasdeParkingLibres();
		if (letreroparking != null)
			letreroparking.GetComponent<parkinkletreroplazas>().ActivaLetreroParking();
	}


	void CalculaTemperaturaTermometros()
	{



	}


	/// <summary>
	/// Each floor buy button N is shown while NumerodePlantasTotales is below N and hidden
	/// otherwise. With 3 floors owned, buttons 2 and 3 are hidden and 4 to 10 are shown, so buttons
	/// for floors already owned disappear.
	/// </summary>
	void ActivaPlantas()
	{
		if (VariablesGlobales.NumerodePlantasTotales < 2)
		{
			if (BotonPlanta2 != null)
				BotonPlanta2.SetActive(true);
		}
		else
		{
			if (BotonPlanta2 != null)
				BotonPlanta2.SetActive(false);
		}


		if (VariablesGlobales.NumerodePlantasTotales < 3)
		{
			if (BotonPlanta3 != null)
				BotonPlanta3.SetActive(true);
		}
		else
		{
			if (BotonPlanta3 != null)
				BotonPlanta3.SetActive(false);
		}


		if (VariablesGlobales.NumerodePlantasTotales < 4)
		{
			if (BotonPlanta4 != null)
				BotonPlanta4.SetActive(true);
		}
		else
		{
			if (BotonPlanta4 != null)
				BotonPlanta4.SetActive(false);
		}


		if (VariablesGlobales.NumerodePlantasTotales < 5)
		{
			if (BotonPlanta5 != null)
				BotonPlanta5.SetActive(true);
		}
		else
		{
			if (BotonPlanta5 != null)
				BotonPlanta5.SetActive(false);
		}


		if (VariablesGlobales.NumerodePlantasTotales < 6)
		{
			if (BotonPlanta6 != null)
				BotonPlanta6.SetActive(true);
		}
		else
		{
			if (BotonPlanta6 != null)
				BotonPlanta6.SetActive(false);
		}


		if (VariablesGlobales.NumerodePlantasTotales < 7)
		{
			if (BotonPlanta7 != null)
				BotonPlanta7.SetActive(true);
		}
		else
		{
			if (BotonPlanta7 != null)
				BotonPlanta7.SetActive(false);
		}


		if (VariablesGlobales.NumerodePlantasTotales < 8)
		{
			if (BotonPlanta8 != null)
				BotonPlanta8.SetActive(true);
		}
		else
		{
			if (BotonPlanta8 != null)
				BotonPlanta8.SetActive(false);
		}


		if (VariablesGlobales.NumerodePlantasTotales < 9)
		{
			if (BotonPlanta9 != null)
				BotonPlanta9.SetActive(true);
		}
		else
		{
			if (BotonPlanta9 != null)
				BotonPlanta9.SetActive(false);
		}


		if (VariablesGlobales.NumerodePlantasTotales < 10)
		{
			if (BotonPlanta10 != null)
				BotonPlanta10.SetActive(true);
		}
		else
		{
			if (BotonPlanta10 != null)
				BotonPlanta10.SetActive(false);
		}
	}


	/// <summary>
	/// Tints the icon group of the current speed red and all the other icons white. The check
	/// covers only iconox0, and a speed outside 0 to 3 matches no case, so the colors stay as they
	/// were.
	/// </summary>
	public void ActualizaIconosVelocidadJuego()
	{


		// Case 2 tints both x2 sprites and case 3 tints all three x3 sprites, so a whole group
		// always changes together.
		if (iconox0 != null) {
			switch (VariablesGlobales.VELOCIDADJUEGO) {

				case 0:
					iconox0.color = new Color(255, 0, 0, 1); 
					iconox1.color = new Color(255, 255, 255, 1); 
					iconox2.color = new Color(255, 255, 255, 1); 
					iconox2b.color = new Color(255, 255, 255, 1); 
					iconox3.color = new Color(255, 255, 255, 1); 
					iconox3b.color = new Color(255, 255, 255, 1); 
					iconox3c.color = new Color(255, 255, 255, 1); 
					break;

				case 1:
					iconox0.color = new Color(255, 255, 255, 1); 
					iconox1.color = new Color(255, 0, 0, 1); 
					iconox2.color = new Color(255, 255, 255, 1); 
					iconox2b.color = new Color(255, 255, 255, 1); 
					iconox3.color = new Color(255, 255, 255, 1); 
					iconox3b.color = new Color(255, 255, 255, 1); 
					iconox3c.color = new Color(255, 255, 255, 1); 
					break;

				case 2:
					iconox0.color = new Color(255, 255, 255, 1); 
					iconox1.color = new Color(255, 255, 255, 1); 
					iconox2.color = new Color(255, 0, 0, 1); 
					iconox2b.color = new Color(255, 0, 0, 1); 
					iconox3.color = new Color(255, 255, 255, 1); 
					iconox3b.color = new Color(255, 255, 255, 1); 
					iconox3c.color = new Color(255, 255, 255, 1); 
					break;

				case 3:
					iconox0.color = new Color(255, 255, 255, 1); 
					iconox1.color = new Color(255, 255, 255, 1); 
					iconox2.color = new Color(255, 255, 255, 1); 
					iconox2b.color = new Color(255, 255, 255, 1); 
					iconox3.color = new Color(255, 0, 0, 1); 
					iconox3b.color = new Color(255, 0, 0, 1); 
					iconox3c.color = new Color(255, 0, 0, 1); 
					break;
			}
		}
	}


	/// <summary>
	/// Copies the next arrival text from siguientebus, hides every line badge, then shows the badge
	/// for siguientelineabus.
	/// </summary>
	public void ActualizaDisplayBus()
	{
		MESHTEXTBUS.text = VariablesGlobales.siguientebus;

		OcultaLineasBus();

		switch (VariablesGlobales.siguientelineabus)
		{

			case 1:
				lbus1.SetActive(true);
				break;

			case 2:
				lbus2.SetActive(true);
				break;

			case 3:
				lbus3.SetActive(true);
				break;

			case 4:
				lbus4.SetActive(true);
				break;

			case 5:
				lbus5.SetActive(true);
				break;

			case 6:
				lbus6.SetActive(true);
				break;

			case 7:
				lbus7.SetActive(true);
				break;

			case 8:
				lbus8.SetActive(true);
				break;

			case 9:
				lbus9.SetActive(true);
				break;
			case 10:
				lbus10.SetActive(true);
				break;
			case 11:
				lbus11.SetActive(true);
				break;

		}
	}



	/// <summary>
	/// Same as the bus board for the metro: text from siguientemetro, all seven badges hidden, then
	/// the badge for siguientelineametro shown. Values outside 1 to 7 show none.
	/// </summary>
	public void ActualizaDisplayMetro()
	{
		MESHTEXTMETRO.text = VariablesGlobales.siguientemetro;
		OcultaLineasMetro();

		switch (VariablesGlobales.siguientelineametro)
		{
			case 1:
				lmetro1.SetActive(true);
				break;

			case 2:
				lmetro2.SetActive(true);
				break;

			case 3:
				lmetro3.SetActive(true);
				break;

			case 4:
				lmetro4.SetActive(true);
				break;

			case 5:
				lmetro5.SetActive(true);
				break;

			case 6:
				lmetro6.SetActive(true);
				break;

			case 7:
				lmetro7.SetActive(true);
				break;
		}
	}




	/// <summary>
	/// Shows at most one incident that has not been displayed yet. The fields used per row are
	/// column 0 as the row's presence, column 9 as the shown flag, column 4 as the text and column
	/// 5 as the sprite path. Example: if rows 0 and 1 are marked "1" and row 2 is not, row 2 is
	/// marked and displayed, and row 3 waits for a later call.
	/// </summary>
	public void CompruebasihayIncidenciasSinMostrar()
	{
		// Only one incident popup is shown at a time. While one is up, others wait for later
		// calls, which come from the six-second pass in Update.
		if (VariablesGlobales.panelincidenciasactivo)
			return;

		for (int i = 0; i < VariablesGlobales.incidenciasmaximas; i++)
		{
			// The scan treats an empty column 0 as the end of the list, so rows after such a gap
			// are not looked at.
			if (VariablesGlobales.incidencias[i, 0] == string.Empty)
				return;

			// The row is marked before it is shown, so a later scan skips it even while the
			// incident stays active.
			if (VariablesGlobales.incidencias[i, 9] != "1")
			{
				VariablesGlobales.incidencias[i, 9] = "1";
				MuestraPanelIncidencias(VariablesGlobales.incidencias[i, 4], VariablesGlobales.incidencias[i, 5]);
				return;
			}
		}
	}




	/// <summary>
	/// Refreshes the counter on the warning button from incidenciasactivas.
	/// </summary>
	public void ActualizaNumeroIncidencias()
	{
		NumerodeIncidencias.text = VariablesGlobales.incidenciasactivas.ToString();
	}

	/// <summary>
	/// Raises panelincidenciasactivo, so Update starts moving the popup and
	/// CompruebasihayIncidenciasSinMostrar holds back further ones. IMAGEN is a path under a
	/// Resources folder.
	/// </summary>
	public void MuestraPanelIncidencias(string TEXTO, string IMAGEN)
	{
		VariablesGlobales.panelincidenciasactivo = true;
		PanelIncidencia.SetActive(true);
		NumerodeIncidencias.text = VariablesGlobales.incidenciasactivas.ToString();
		textoincidencia.text = TEXTO;
		// If no sprite exists at that path, Resources.Load returns null and the image is left
		// empty.
		imagenincidencia.sprite = Resources.Load<Sprite>(IMAGEN) as Sprite;

		// Puts the popup back at its starting height and full opacity for all four graphics. This
		// undoes the slide and fade left over from the previous incident.
		PanelIncidencia.transform.localPosition = new Vector3(PanelIncidencia.transform.localPosition.x, posyPanelIncidencia, PanelIncidencia.transform.localPosition.z);
		alfacurrent2 = 1;
		ImagenPanelIncidencia.color = new Color(ImagenPanelIncidencia.color.r, ImagenPanelIncidencia.color.g, ImagenPanelIncidencia.color.b, alfacurrent2);
		textoincidencia.color = new Color(textoincidencia.color.r, textoincidencia.color.g, textoincidencia.color.b, alfacurrent2);
		imagenincidencia.color = new Color(imagenincidencia.color.r, imagenincidencia.color.g, imagenincidencia.color.b, alfacurrent2);
		icowarning2.color = new Color(icowarning2.color.r, icowarning2.color.g, icowarning2.color.b, alfacurrent2);



	}
	/// <summary>
	/// Clears the flag, hides the popup and drops its text and sprite. After this, the next
	/// six-second pass in Update can show another incident.
	/// </summary>
	public void OcultaPanelIncidencias()
	{
		VariablesGlobales.panelincidenciasactivo = false;
		PanelIncidencia.SetActive(false);
		textoincidencia.text = string.Empty;
		imagenincidencia.sprite = null;

	}



	
	// Update is called once per frame
	void Update () {


		// While any incident is active, the warning button pulses: every 0.08 real seconds its
		// grey level moves 0.1 up or down, turning when above 1 and when below 0.4. Unscaled time
		// keeps it pulsing at speed 0, and when the count reaches 0 the button keeps its last
		// grey.
		if (VariablesGlobales.incidenciasactivas > 0)
		{
			contadorincidencia += Time.deltaTime;
			if (contadorincidencia > (0.08f))
			{
				contadorincidencia = 0f;

				if (subiendo)
				{
					colorcito += 0.1f;
					if (colorcito > 1f)
					{
						subiendo = false;
						velocidad = Random.Range(0.18f, 0.15f);
					}

				}
				else
				{
					colorcito -= 0.1f;

					if (colorcito < 0.4f)
					{
						subiendo = true;
					}


				}

				ButtonWARNING.GetComponent<Image>().color = new Color(colorcito, colorcito, colorcito, 1f);
			}
		}



		// Total scaled time since the level loaded, accumulated in every mode. It stops at speed
		// 0.
		VariablesGlobales.horadesdecargadodenivel += Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;



		// Simulation from here to the end of this block runs only in normal mode (0). The money
		// popup, countdowns and panel switch further down run in every mode.
		if (VariablesGlobales.mododejuego == 0) //normal
		{

			// Every 20 scaled seconds this pass recounts shelves for customers and expires old
			// incidents, then checks the one-shot tutorial triggers.
			contadorcaducidadincidencias += Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;
			if (contadorcaducidadincidencias > 20f)
			{
				contadorcaducidadincidencias = 0f;

				moduloscomunes.RecuentoEstanteriasparaClientes();
				moduloscomunes.RevisaCaducidadIncidencias();

				// Each trigger checks the day or level plus hours passed, runs once, and sets its
				// VISTO flag to 1 so later passes skip it. Several can fire in the same pass: on
				// DIA 2 after hour 4, the blocks for 20, 19 and 16 all run here in that order if
				// none was seen yet.
				if ((VariablesGlobales.DIA == 1) && (VariablesGlobales.horaspasadas > 0))
				{
					if (VariablesGlobales.TUTORIAL24VISTO == 0)
					{
						moduloscomunes.ActivaModoTutorialBLOQUE24();
						VariablesGlobales.TUTORIAL24VISTO = 1;
					}

				}

				if ((VariablesGlobales.DIA == 1) && (VariablesGlobales.horaspasadas > 5))
				{
					if (VariablesGlobales.TUTORIAL14VISTO == 0)
					{
						GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoTutorialBLOQUE14();
						VariablesGlobales.TUTORIAL14VISTO = 1;
					}
				}
				
				if ((VariablesGlobales.DIA == 1) && (VariablesGlobales.horaspasadas > 7))
				{
					if (VariablesGlobales.TUTORIAL15VISTO == 0)
					{
						GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoTutorialBLOQUE15();
						VariablesGlobales.TUTORIAL15VISTO = 1;
					}
				}


				
				if ((VariablesGlobales.DIA == 2) && (VariablesGlobales.horaspasadas > 4))
				{
					if (VariablesGlobales.TUTORIAL20VISTO == 0)
					{
						GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoTutorialBLOQUE20();
						VariablesGlobales.TUTORIAL20VISTO = 1;
					}
				}
				

				

				
				if ((VariablesGlobales.DIA == 2) && (VariablesGlobales.horaspasadas > 2))
				{
					if (VariablesGlobales.TUTORIAL19VISTO == 0)
					{
						GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoTutorialBLOQUE19();
						VariablesGlobales.TUTORIAL19VISTO = 1;
					}
				}
					
				
				if ((VariablesGlobales.DIA == 2) && (VariablesGlobales.horaspasadas > 0))
				{
					if (VariablesGlobales.TUTORIAL16VISTO == 0)
					{
						GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoTutorialBLOQUE16();
						VariablesGlobales.TUTORIAL16VISTO = 1;
					}
				}


				// These two triggers use NIVEL instead of DIA, so they can fire on any day of
				// level 2.
				if ((VariablesGlobales.NIVEL == 2) && (VariablesGlobales.horaspasadas > 1))
				{
					if (VariablesGlobales.TUTORIAL17VISTO == 0)
					{
						GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoTutorialBLOQUE17();
						VariablesGlobales.TUTORIAL17VISTO = 1;
					}
				}

				if ((VariablesGlobales.NIVEL == 2) && (VariablesGlobales.horaspasadas > 7))
				{
					if (VariablesGlobales.TUTORIAL18VISTO == 0)
					{
						moduloscomunes.ActivaModoTutorialBLOQUE18();
						VariablesGlobales.TUTORIAL18VISTO = 1;
					}
				}
			}


            //panel incidencias
			if (VariablesGlobales.panelincidenciasactivo == true)
			{
				// The popup moves down 0.5 units per scaled second. Within 6 world units above the
				// warning button it starts fading by 0.2 alpha per scaled second, and within 2
				// units it is hidden. At speed 0 it stays where it is.
				PanelIncidencia.transform.Translate(new Vector3(0, -0.5f * Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO, 0f));


				if (PanelIncidencia.transform.position.y < (ButtonWARNING.transform.position.y + 6f))
                {
					alfacurrent2 -= Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO*.2f;
					ImagenPanelIncidencia.color = new Color(ImagenPanelIncidencia.color.r, ImagenPanelIncidencia.color.g, ImagenPanelIncidencia.color.b, alfacurrent2);
					textoincidencia.color = new Color(textoincidencia.color.r, textoincidencia.color.g, textoincidencia.color.b, alfacurrent2);
					imagenincidencia.color = new Color(imagenincidencia.color.r, imagenincidencia.color.g, imagenincidencia.color.b, alfacurrent2);
					icowarning2.color = new Color(icowarning2.color.r, icowarning2.color.g, icowarning2.color.b, alfacurrent2);
				}
				if (PanelIncidencia.transform.position.y < (ButtonWARNING.transform.position.y + 2f)) 
				{
					OcultaPanelIncidencias();
				}
			}




			// Buses, metros and taxis spawn only while horaspasadas is 9 or less. Cars and
			// deliveries below have no hour limit.
			if (VariablesGlobales.horaspasadas <= 9)
			{
				contadorbus += Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;
				// Each time the timer passes frecuenciallegadaautobus, the current line gets a
				// turn. If autobuses[line,0] is 1, a bus is created and its next arrival computed.
				if (contadorbus > VariablesGlobales.frecuenciallegadaautobus)
				{
					if (VariablesGlobales.autobuses[lineadebusencurso, 0] == 1)
					{
						bool creadobus = moduloscomunes.CreaBus(lineadebusencurso);
						moduloscomunes.CalculaSiguienteBus(lineadebusencurso);
					}
					contadorbus = 0f;

					// The turn moves on whether or not a bus came, so with a frequency of 10 and
					// eleven lines each line gets a turn every 110 scaled seconds.
					lineadebusencurso += 1;

					if (lineadebusencurso > 11)
						lineadebusencurso = 1;
				}


				contadormetro += Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO;
				// Same turn scheme for the metro over seven lines using metros[line,0] and
				// frecuenciallegadametro. At a frequency of 10, each line gets a turn every 70
				// scaled seconds.
				if (contadormetro > VariablesGlobales.frecuenciallegadametro)
				{
					if (VariablesGlobales.metros[lineademetroencurso, 0] == 1)
					{
						bool creadometro = moduloscomunes.CreaMetro(lineademetroencurso);
						moduloscomunes.CalculaSiguienteMetro(lineademetroencurso);
					}
					contadormetro = 0f;

					lineademetroencurso += 1;

					if (lineademetroencurso > 7)
						lineademetroencurso = 1;
				}



				// Taxis run only while taxiscontratados is above 0, on their own
				// frecuenciallegadataxi timer.
				if (VariablesGlobales.taxiscontratados > 0)
				{
					contadortaxis += Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO;
					if (contadortaxis > VariablesGlobales.frecuenciallegadataxi)
					{
						// A company whose taxis[i,0] is above 0 sends one taxi on its turn.
						if (VariablesGlobales.taxis[empresadetaxiencurso, 0] > 0)
						{
							bool creadotaxi = moduloscomunes.CreaTaxi(empresadetaxiencurso);
						}
						contadortaxis = 0f;
						// Moves to the next company and wraps to 0 at empresasdetaxisexistentes.
						// The loop below then keeps moving past companies with no taxis, so the
						// index left for the next turn points at a company that has some.
						empresadetaxiencurso += 1;
						if (empresadetaxiencurso == VariablesGlobales.empresasdetaxisexistentes)
							empresadetaxiencurso = 0;

						while (VariablesGlobales.taxis[empresadetaxiencurso, 0] == 0)
						{
							empresadetaxiencurso += 1;
							if (empresadetaxiencurso == VariablesGlobales.empresasdetaxisexistentes)
							{
								empresadetaxiencurso = 0;
							}
						}

					}
				}
			}



			// Refreshes the parking sign every frame while the shared flag is set; see
			// ActivaLetreroPk.
			if (VariablesGlobales.actualizaletreroparking)
				ActivaLetreroPk();


			// One car spawn attempt every frecuenciallegadacoches scaled seconds, at any hour of
			// normal mode.
			contadorcoches += Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO;
			if (contadorcoches > VariablesGlobales.frecuenciallegadacoches)
			{
				bool creadocoche = moduloscomunes.CreaCoche();
				contadorcoches = 0f;
			}



			// Every 6 scaled seconds: first try to show a pending incident, then service
			// deliveries.
			contadorpedidos += Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO;
			if (contadorpedidos > 6f)
			{

				CompruebasihayIncidenciasSinMostrar();

				contadorpedidos = 0f;

				// At most one order is handled per pass. The first slot in use (column 0 not -1)
				// whose state in column 5 is 0 gets a van; the slot is marked 1 and stored as
				// IdPedidoActual only if the van was created. The loop breaks either way, so a
				// slot whose van could not be created is retried six seconds later.
				for (int i = 0; i < VariablesGlobales.pedidosmaximos; i++)
				{
					if (VariablesGlobales.pedidos[i, 0] != -1)
					{

						if (VariablesGlobales.pedidos[i, 5] == 0)  //para pedidos, si hay una furgoneta sin usar, la creo
						{
							bool creadafurgoneta = moduloscomunes.CreaFurgonetadeMensajeria();
							if (creadafurgoneta == true)
							{
								VariablesGlobales.pedidos[i, 5] = 1;  //la marco como ocupada
								VariablesGlobales.IdPedidoActual = i;
							}	
							break;
						}

						// A slot in state 5 is deleted through EliminaPedido, and the loop breaks.
						// Slots in any other state are passed over.
						if (VariablesGlobales.pedidos[i, 5] == 5)
						{
							Debug.Log("HAY UN PEDIDO POR BORRAR QUE SE HA QUEDADO PENDIENTE y lo borro (" + i + ")");

							//borro el pedido...
							GameObject.Find("LevelControl").GetComponent<moduloscomunes>().EliminaPedido(i);

							break;
						}
					}
				}
			}
		}


		

		// One-shot flag raised after a visit to another player's mall. The visit count goes up by
		// one, and achievements 13, 15 and 27 are requested at 3, 10 and 25 visits. Past a
		// threshold, the request repeats on every later visit.
		if (VariablesGlobales.logrospendientesporvisitausuario)
		{
			VariablesGlobales.logrospendientesporvisitausuario = false;
			VariablesGlobales.CENTROSCOMERCIALESVISITADOS += 1;
			if (VariablesGlobales.CENTROSCOMERCIALESVISITADOS >= 3)
			{
				moduloscomunes.ActivaLogroConseguido(13);
			}
			if (VariablesGlobales.CENTROSCOMERCIALESVISITADOS >= 10)
			{
				moduloscomunes.ActivaLogroConseguido(15);
			}
			if (VariablesGlobales.CENTROSCOMERCIALESVISITADOS >= 25)
			{
				moduloscomunes.ActivaLogroConseguido(27);
			}
		}



		// While a visit is loading, the loading panel is kept up with text TEXT530 every frame.
		// Case 0's menu refresh is what hides it again.
		if (VariablesGlobales.VisitaActivada)
		{
			PanelLoadingVisita.SetActive(true);
			textoloadingvisita.text = VariablesGlobales.TEXT530;
		}
		
	

		// Money popup animation, running in every mode once started. At speed 1, starting from
		// 3.7, alpha falls 0.25 per second to about 0.075 while the panel moves down 1 unit per
		// second.
		if (contadordineroganado > 0f)
        {
			contadordineroganado -= Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;

			// When time runs out, the popup is hidden, alpha goes back to 1, the panel returns to
			// posyPanelDineroGanado, and muestradineroganado is cleared.
			if (contadordineroganado < 0f)
			{
				contadordineroganado = 0f; 
				VariablesGlobales.muestradineroganado = false;
				PanelDineroGanado.SetActive(false);

				alfacurrent = 1;
				ImagenPanelDineroGanado.color = new Color(ImagenPanelDineroGanado.color.r, ImagenPanelDineroGanado.color.g, ImagenPanelDineroGanado.color.b, alfacurrent);
				PanelDineroGanado.transform.localPosition = new Vector3(PanelDineroGanado.transform.localPosition.x, posyPanelDineroGanado, PanelDineroGanado.transform.localPosition.z);
			}
			else
			{
				// Fading only changes alpha. The image and text keep their own RGB.
				alfacurrent -= Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO * .25f;

				PanelDineroGanado.transform.Translate(new Vector3(0, -1f * Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO, 0f));

				ImagenPanelDineroGanado.color = new Color(ImagenPanelDineroGanado.color.r, ImagenPanelDineroGanado.color.g, ImagenPanelDineroGanado.color.b, alfacurrent);
				textodineroganado.color = new Color(textodineroganado.color.r, textodineroganado.color.g, textodineroganado.color.b, alfacurrent);


			}

        }


		// Countdown that blocks clicks on shelves. When it goes below 0, clicks on both shelves
		// and employees are allowed again.
		if (VariablesGlobales.desactivaclickadossobreestanterias)
		{
			VariablesGlobales.contadordesactivaclickadossobreestanterias -= Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;
			if (VariablesGlobales.contadordesactivaclickadossobreestanterias < 0f)
			{
				VariablesGlobales.contadordesactivaclickadossobreestanterias = 0f;
				VariablesGlobales.desactivaclickadossobreestanterias = false;

				VariablesGlobales.desactivaclickadossobreempleados = false;
			}

		}



		// Countdown clamped at 0. Its value is read elsewhere.
		if (VariablesGlobales.contadorpinchastesobreinterrogantepersonaje > 0f)
		{
			VariablesGlobales.contadorpinchastesobreinterrogantepersonaje -= Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;
			if (VariablesGlobales.contadorpinchastesobreinterrogantepersonaje < 0f)
			{
				VariablesGlobales.contadorpinchastesobreinterrogantepersonaje = 0f; 

			}

		}




		// Panel layout per mode. Most cases act only when actualizamenu is set: they turn on their
		// panel, hide the rest and clear the flag, so another script changes screens by setting
		// mododejuego and actualizamenu together. Modes 1, 12 and part of 15 also adjust panels
		// every frame. Values with no case, such as 9, 13 and 14, change nothing here.
		switch (VariablesGlobales.mododejuego)
		{

			// Initialized state: only the menu is shown, with the day, money and points panels
			// hidden.
			case -1: //INICIALIZADO
				if (VariablesGlobales.actualizamenu)
				{
					VariablesGlobales.actualizamenu = false;
					PanelESTADISTICA.SetActive(false);
					PanelMENU.SetActive(true);
					PanelDIA.SetActive(false);
					PanelDINERO.SetActive(false);
					PanelPUNTOSAGRADO.SetActive(false);
					PanelCOMPRARPLANTA.SetActive(false);

					PanelJACKPOT.SetActive (false);
					PanelVideoJackpot.SetActive (false);


					PanelCALENDARIO.SetActive(false);
					PanelINFORMES.SetActive(false);
					PanelMENSAJERIA.SetActive(false);
					PanelMETRO.SetActive(false);
					PanelBUS.SetActive(false);
					PanelTAXIS.SetActive(false);
					PanelCOMPRESORVENTILACION.SetActive(false);
					PanelGENERADORLUZ.SetActive(false);

					PanelESTADISTICAACUMULADA.SetActive(false);
					PanelINCIDENCIAS.SetActive(false);

					PanelWARNING.SetActive(false);
				}

				break;


			case 0: //normal
				

                // Autosave every 180 real seconds of normal mode through GuardarNivel, with the
                // save icon shown for 3 seconds.
                contadorAUTOGUARDADO += Time.deltaTime;
				if (contadorAUTOGUARDADO > 180f)
				{
					contadorAUTOGUARDADO = 0f;
					GameObject.Find("LevelControl").GetComponent<moduloscomunes>().GuardarNivel();
					iconoGUARDAR.SetActive(true);
					contadorICONOGUARDAR = 3f;

				}

				// The icon countdown uses unscaled time, like the autosave, and hides the icon
				// once it goes below 0.
				if (contadorICONOGUARDAR > 0f)
                {
					contadorICONOGUARDAR -= Time.deltaTime;
					if (contadorICONOGUARDAR < 0f)
					{
						contadorICONOGUARDAR = 0f;
						iconoGUARDAR.SetActive(false);

					}
				}

                // The popup starts only when contadordineroganado is exactly 0, so a popup already
                // running is not restarted. The text reads like "+ 250$" for an accumulated gain
                // of 250.
                if (VariablesGlobales.muestradineroganado)
				{
					if (contadordineroganado == 0f)
					{
						PanelDineroGanado.SetActive(true);
						textodineroganado.text = "+ " + VariablesGlobales.dineroganadoacumulado.ToString()+"$";
						contadordineroganado = 3.7f;
					}
                }


				// Normal-mode refresh: the HUD panels and warning panel are shown and every popup
				// and report panel is hidden. It then restores the buttons that Start hid during
				// the tutorial.
				if (VariablesGlobales.actualizamenu)
				{
					VariablesGlobales.actualizamenu = false;
					PanelDESIGN.SetActive (false);
					PanelMENU.SetActive(true);
					PanelDIA.SetActive(true);
					PanelDINERO.SetActive(true);
					PanelPUNTOSAGRADO.SetActive(true);
					PanelCOMPRARPLANTA.SetActive (false);
					PanelPAPELERA.SetActive (false);
					PanelINFOSUBIDADENIVEL.SetActive (false);
					// The Black Friday info panel is closed only when the event is off and the
					// panel is up. While the event is on, the panel's state is left alone.
					if ((VariablesGlobales.ActivaBlackFriday == false) && (PanelINFOBLACKFRIDAY.activeInHierarchy == true))
						PanelINFOBLACKFRIDAY.SetActive (false);
					
					PanelCAPTURA.SetActive (false);
					PanelLOGROS.SetActive (false);
					PanelRANKINGS.SetActive (false);
					PanelBUY.SetActive (false);
					PanelCONTRATAR.SetActive (false);
					PanelEMPLEADOS.SetActive (false);
					PanelINFO.SetActive (false);
					PanelAJUSTES.SetActive (false);
					PanelBOLSADEREGALO.SetActive (false);
					PanelPRODUCTODESBLOQUEADO.SetActive (false);
					PanelJACKPOT.SetActive (false);
					PanelVideoJackpot.SetActive (false);
					PanelLoadingVisita.SetActive(false);

					PanelCALENDARIO.SetActive(false);
					PanelINFORMES.SetActive(false);
					PanelMENSAJERIA.SetActive(false);
					PanelMETRO.SetActive(false);
					PanelBUS.SetActive(false);
					PanelTAXIS.SetActive(false);
					PanelCOMPRESORVENTILACION.SetActive(false);
					PanelGENERADORLUZ.SetActive(false);

					PanelESTADISTICAACUMULADA.SetActive(false);
					PanelINCIDENCIAS.SetActive(false);

					PanelWARNING.SetActive(true);


					// With tutorial 4 done, the recording panel shows 500 minus 100 per video
					// already recorded (2 videos gives 300), and the menu buttons hidden in Start
					// come back.
					if (VariablesGlobales.TUTORIAL4VISTO == 1)
					{
						if (PanelEveryplay != null)
						{
							PanelEveryplay.SetActive(true);
							int recuento = 500 - VariablesGlobales.VIDEOSEVERYPLAY * 100;
							textoREC.text = recuento.ToString();
						}
						if (ButtonRanking != null)
						{
							ButtonRanking.SetActive(true);
						}
						if (ButtonContratar != null)
						{
							ButtonContratar.SetActive(true);
						}
						if (ButtonMensajes != null)
						{
							ButtonMensajes.SetActive(true);
						}
						if (ButtonLogros != null)
						{
							ButtonLogros.SetActive(true);
						}
						if (ButtonAjustes != null)
						{
							ButtonAjustes.SetActive(true);
						}
						if (ButtonSALIR != null)
						{
							ButtonSALIR.SetActive(true);
						}
						flechaDESIGN.SetActive(false);
					}
					else
					{
						if (PanelEveryplay != null)
						{
							PanelEveryplay.SetActive(false);
						}

					}



					// Design category, transport and statistics buttons come back here once
					// tutorial 4 is seen. Before that, they keep the hidden state set in Start.
					if (VariablesGlobales.TUTORIAL4VISTO == 1)
					{
						
						if (ButtonCALZADO != null)
						{
							ButtonCALZADO.SetActive(true);
						}
						if (ButtonINFORMATICA != null)
						{
							ButtonINFORMATICA.SetActive(true);
						}
						if (ButtonJOYERIA != null)
						{
							ButtonJOYERIA.SetActive(true);
						}
						if (ButtonALIMENTACION != null)
						{
							ButtonALIMENTACION.SetActive(true);
						}
						if (ButtonWC != null)
						{
							ButtonWC.SetActive(true);
						}
						if (ButtonPAREDES != null)
						{
							ButtonPAREDES.SetActive(true);
						}
						if (ButtonSUELOS != null)
						{
							ButtonSUELOS.SetActive(true);
						}
						if (ButtonPUERTAS != null)
						{
							ButtonPUERTAS.SetActive(true);
						}
						if (ButtonCAJAS != null)
						{
							ButtonCAJAS.SetActive(true);
						}
						if (ButtonILUMINACION != null)
						{
							ButtonILUMINACION.SetActive(true);
						}
						if (ButtonORNAMENTACION != null)
						{
							ButtonORNAMENTACION.SetActive(true);
						}
						if (ButtonCOSMETICA != null)
						{
							ButtonCOSMETICA.SetActive(true);
						}
						if (ButtonANIMALES != null)
						{
							ButtonANIMALES.SetActive(true);
						}
						if (ButtonBLOQUES != null)
						{
							ButtonBLOQUES.SetActive(true);
						}
						if (ButtonALMACEN != null)
						{
							ButtonALMACEN.SetActive(true);
						}

						if (ButtonVENTILACION != null)
						{
							ButtonVENTILACION.SetActive(true);
						}

						if (ButtonMENSAJEROS != null)
						{
							ButtonMENSAJEROS.SetActive(true);
						}
						if (ButtonMETRO != null)
						{
							ButtonMETRO.SetActive(true);
						}
						if (ButtonBUS != null)
						{
							ButtonBUS.SetActive(true);
						}
						if (ButtonESTADISTICA != null)
						{
							ButtonESTADISTICA.SetActive(true);
						}
						if (ButtonTAXIS != null)
						{
							ButtonTAXIS.SetActive(true);
						}

						if (ButtonDEPORTES != null)
						{
							ButtonDEPORTES.SetActive(true);
						}
						if (ButtonPREVENCION != null)
						{
							ButtonPREVENCION.SetActive(true);
						}


					}

					// Recounts ready achievements for the menu badge on each normal-mode refresh.
					ActualizaIndicadordeLogros();
				}
				// OscureceFondo runs every frame in normal and report modes. After the first call,
				// it changes colors only when a new hour after hour 5 begins.
				OscureceFondo();
				break;

			// Design mode, every frame.
			case 1: //design

				
				
				// For one real second after cargartodaslasparedes is set, all walls and floors are
				// reloaded every frame. After that, the flag and counter reset and
				// cargarsoloplantaparedes is set to -1.
				if (VariablesGlobales.cargartodaslasparedes)
				{
					VariablesGlobales.contadorcargarparedes += Time.deltaTime;
					if (VariablesGlobales.contadorcargarparedes > 1)
					{
						VariablesGlobales.cargartodaslasparedes = false;
						VariablesGlobales.contadorcargarparedes = 0f;
						VariablesGlobales.cargarsoloplantaparedes = -1;
					}
					else
					{
						GameObject.Find("LevelControl").GetComponent<moduloscomunes>().CargaTodaslasParedes(-1);
						GameObject.Find("LevelControl").GetComponent<moduloscomunes>().CargaTodoslosSuelos(-1);
					}
				}

				// While an item is being dragged, the trash panel replaces the design panel.
				// Otherwise the design panel and its close arrow are shown and the hints are
				// hidden.
				if (VariablesGlobales.arrastrandoitem)
				{
					PanelDESIGN.SetActive(false);
					PanelPAPELERA.SetActive(true);
				}
				else
				{
						PanelDESIGN.SetActive(true);
						PanelPAPELERA.SetActive(false);
						flechacerrarDESIGN.SetActive(true);
						flechacategorias.SetActive(false);
						menucajaaarrastrar.SetActive(false);
						menuestanteriaarrastrar.SetActive(false);
				}
				// On refresh, the main menu is hidden and the achievements badge updated. The
				// warning panel is hidden every frame in this mode.
				if (VariablesGlobales.actualizamenu)
				{
					VariablesGlobales.actualizamenu = false;
					PanelMENU.SetActive(false);
					ActualizaIndicadordeLogros();
				}

				PanelWARNING.SetActive(false);
				break;

			// Money mode: on refresh, only the money panel is turned on. Other panels keep their
			// state.
			case 2: //dinero
				if (VariablesGlobales.actualizamenu)
				{
					VariablesGlobales.actualizamenu = false;
					PanelDINERO.SetActive(true);
				}
				PanelWARNING.SetActive(false);
				break;

			// Report mode hides PanelINFO every frame. On refresh it shows the money panel and
			// updates the badge.
			case 3: //informe
				PanelINFO.SetActive(false);
				if (VariablesGlobales.actualizamenu)
				{
					VariablesGlobales.actualizamenu = false;
					ActualizaIndicadordeLogros();
					PanelDINERO.SetActive(true);



				}
				OscureceFondo();
				PanelWARNING.SetActive(false);
				break;

			// Inventory mode changes no panels.
			case 4: //INVENTARIO


				break;
			// End-of-event statistics: on refresh, either the report panel opens with everything
			// else hidden, or the game goes straight back to running play.
			case 5: //CerrarEvento  estadistica
				if (VariablesGlobales.actualizamenu)
				{
					// muestrainformeevento decides between the two branches. Only the first one
					// leaves mode 5 in place.
					if (VariablesGlobales.muestrainformeevento)
					{
						VariablesGlobales.actualizamenu = false;
						PanelDESIGN.SetActive(false);
						PanelMENU.SetActive(false);
						PanelDIA.SetActive(false);
						PanelDINERO.SetActive(false);
						PanelPUNTOSAGRADO.SetActive(false);
						PanelCOMPRARPLANTA.SetActive(false);
						PanelINFOSUBIDADENIVEL.SetActive(false);
						PanelINFOBLACKFRIDAY.SetActive(false);
						PanelCAPTURA.SetActive(false); 
						PanelLOGROS.SetActive(false);
						PanelRANKINGS.SetActive(false);
						PanelBUY.SetActive(false);
						PanelCONTRATAR.SetActive(false);
						PanelEMPLEADOS.SetActive(false);
						PanelAJUSTES.SetActive(false);
						PanelINFO.SetActive(false);
						PanelBOLSADEREGALO.SetActive(false);
						PanelPRODUCTODESBLOQUEADO.SetActive(false);
						PanelJACKPOT.SetActive(false);
						PanelVideoJackpot.SetActive(false);
						PanelCALENDARIO.SetActive(false);

						PanelINFORMES.SetActive(true);
						PanelMENSAJERIA.SetActive(false);
						PanelMETRO.SetActive(false);
						PanelBUS.SetActive(false);
						PanelTAXIS.SetActive(false);
						PanelCOMPRESORVENTILACION.SetActive(false);
						PanelGENERADORLUZ.SetActive(false);

						PanelESTADISTICAACUMULADA.SetActive(false);
						PanelINCIDENCIAS.SetActive(false);

						PanelWARNING.SetActive(false);
					}
					else
					{
						
						// No event report: statistics are reset, HORA is set to 0, and play
						// resumes. The return skips the ocultamenus check for this frame.
						GameObject.Find("LevelControl").GetComponent<moduloscomunes>().InicializaVariablesEstadistica(); //estadistica
						VariablesGlobales.actualizamenu = false;
						VariablesGlobales.HORA = 0f;
						
						GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoJuegoenMarcha();
						Debug.Log("no activa estadistica");
						return;
					}


				}

				break;

			// Store statistics mode only hides the warning panel. The panels themselves are opened
			// elsewhere.
			case 6: //ESTADISTICATIENDA
				PanelWARNING.SetActive(false);
				break;

			// Floor menu: on refresh, the floor purchase panel is shown on top of whatever is
			// already up.
			case 7: //MENU PLANTAS
				if (VariablesGlobales.actualizamenu)
				{
					VariablesGlobales.actualizamenu = false;
					PanelCOMPRARPLANTA.SetActive(true);
				}
				break;

			// The wait counts scaled time, so at speed 2 the capture panel opens after about half
			// a real second. The flag stays set until then, and the wait does not advance at speed
			// 0.
			case 8: //CAPTURA
				if (VariablesGlobales.actualizamenu)	//espera 1 segundo para obrir al panell, per si te foto de nou necessitem esperar una mica
				{
                    
                    retardoabrirmenu += Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;
                    if (retardoabrirmenu > 1f)
                    {
                        retardoabrirmenu = 0f;
                        VariablesGlobales.actualizamenu = false;
                        PanelCAPTURA.SetActive(true);
                    }

				}
				break;

			// Tutorial game-over mode hides the day panel and the warning panel every frame.
			case 10: //JUEGO ACABADO TUTORIAL
				PanelDIA.SetActive(false);
				PanelWARNING.SetActive(false);
				break;

			// Jackpot mode: PanelBUY and the day, money and points panels are not touched here, so
			// they keep their current state.
			case 11: //JACKPOT
				if (VariablesGlobales.actualizamenu)
				{
					VariablesGlobales.actualizamenu = false;

					// When jackpotactivadossinvervideo is above 1, today's date is stored in
					// MM/dd/yyyy form and saved to the config file, and the video button is
					// hidden.
					if (VariablesGlobales.jackpotactivadossinvervideo > 1)
					{
						VariablesGlobales.jackpotfechasinvervideo = System.DateTime.Now.ToString("MM/dd/yyyy");
						GameObject.Find("LevelControl").GetComponent<moduloscomunes>().GuardaPlayerConfigenFicheroCONFIG();
						PanelBUYButton3B.SetActive(false);

					}
					else
					{
						PanelBUYButton3B.SetActive(true);
					}
					






					// Every other popup and report panel is hidden, including PanelJACKPOT itself.
					PanelDESIGN.SetActive(false);
					PanelMENU.SetActive(false);
					PanelCOMPRARPLANTA.SetActive(false);
					PanelINFOSUBIDADENIVEL.SetActive(false);
					PanelINFOBLACKFRIDAY.SetActive(false);
					PanelCAPTURA.SetActive(false);
					PanelLOGROS.SetActive(false);
					PanelRANKINGS.SetActive(false);
					PanelCONTRATAR.SetActive(false);
					PanelEMPLEADOS.SetActive(false);
					PanelAJUSTES.SetActive(false);
					PanelINFO.SetActive(false);
					PanelBOLSADEREGALO.SetActive(false);
					PanelPRODUCTODESBLOQUEADO.SetActive(false);
					PanelJACKPOT.SetActive(false);
					PanelVideoJackpot.SetActive(false);

					PanelCALENDARIO.SetActive(false);
					PanelINFORMES.SetActive(false);
					PanelMENSAJERIA.SetActive(false);
					PanelMETRO.SetActive(false);
					PanelBUS.SetActive(false);
					PanelTAXIS.SetActive(false);
					PanelCOMPRESORVENTILACION.SetActive(false);
					PanelGENERADORLUZ.SetActive(false);

					PanelESTADISTICAACUMULADA.SetActive(false);
					PanelINCIDENCIAS.SetActive(false);

					PanelWARNING.SetActive(false);
				}
				break;

			// Hiring mode, every frame: the trash panel replaces the hire panel while an item is
			// dragged. The menu and warning panels stay hidden.
			case 12: //CONTRATAR
				if (VariablesGlobales.arrastrandoitem)
				{
					PanelCONTRATAR.SetActive(false);
					PanelPAPELERA.SetActive(true);
				}
				else
				{
						PanelCONTRATAR.SetActive(true);
						PanelPAPELERA.SetActive(false);
				}
				PanelWARNING.SetActive(false);
				PanelMENU.SetActive(false);
				break;

			// Info mode: on refresh, PanelINFO is shown and everything else hidden. estadoINFO
			// then picks a guided design step.
			case 15: //INFO
				if (VariablesGlobales.actualizamenu)
				{
					PanelINFO.SetActive(true);
					VariablesGlobales.actualizamenu = false;
					PanelDESIGN.SetActive(false);
					PanelMENU.SetActive(false);
					PanelDIA.SetActive(false);
					PanelDINERO.SetActive(false);
					PanelPUNTOSAGRADO.SetActive(false);
					PanelCOMPRARPLANTA.SetActive(false);
					PanelINFOSUBIDADENIVEL.SetActive(false);
					PanelINFOBLACKFRIDAY.SetActive(false);
					PanelCAPTURA.SetActive(false);
					PanelLOGROS.SetActive(false);
					PanelRANKINGS.SetActive(false);
					PanelBUY.SetActive(false);
					PanelCONTRATAR.SetActive(false);
					PanelEMPLEADOS.SetActive(false);
					PanelAJUSTES.SetActive(false);
					PanelBOLSADEREGALO.SetActive(false);
					PanelPRODUCTODESBLOQUEADO.SetActive(false);
					PanelJACKPOT.SetActive(false);
					PanelVideoJackpot.SetActive(false);
					PanelPAPELERA.SetActive(false);
					PanelCALENDARIO.SetActive(false);
					PanelINFORMES.SetActive(false);
					PanelMENSAJERIA.SetActive(false);
					PanelMETRO.SetActive(false);
					PanelBUS.SetActive(false);
					PanelTAXIS.SetActive(false);
					PanelCOMPRESORVENTILACION.SetActive(false);
					PanelGENERADORLUZ.SetActive(false);

					PanelESTADISTICAACUMULADA.SetActive(false);
					PanelINCIDENCIAS.SetActive(false);

					PanelWARNING.SetActive(false);

					// estadoINFO 23 opens the design panel on the cash register category with only
					// ButtonCAJAS visible.
					if (VariablesGlobales.estadoINFO == 23)
					{
						Debug.Log("levelcontrol activa modo diseño con modo REGISTRADOR");
						GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaCategoriaCajasRegistradoras(); //(23)
						ButtonTEXTIL.SetActive(false);
						ButtonCALZADO.SetActive(false);
						ButtonINFORMATICA.SetActive(false);
						ButtonJOYERIA.SetActive(false);
						ButtonALIMENTACION.SetActive(false);
						ButtonWC.SetActive(false);
						ButtonPAREDES.SetActive(false);
						ButtonSUELOS.SetActive(false);
						ButtonPUERTAS.SetActive(false);
						ButtonCAJAS.SetActive(true);
						ButtonILUMINACION.SetActive(false);
						ButtonORNAMENTACION.SetActive(false);
						ButtonCOSMETICA.SetActive(false);
						ButtonANIMALES.SetActive(false);
						ButtonVENTILACION.SetActive(false);
						ButtonDEPORTES.SetActive(false);
						ButtonPREVENCION.SetActive(false);


					}

					// estadoINFO 30 opens the TEXTIL category with ButtonTEXTIL visible.
					// ButtonDEPORTES and ButtonPREVENCION are not in this list, so they keep their
					// previous state.
					if (VariablesGlobales.estadoINFO == 30)
					{
						Debug.Log("levelcontrol activa modo diseño con modo textil");
						GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaCategoriaTextil(); 
						ButtonTEXTIL.SetActive(true);
						ButtonCALZADO.SetActive(false);
						ButtonINFORMATICA.SetActive(false);
						ButtonJOYERIA.SetActive(false);
						ButtonALIMENTACION.SetActive(false);
						ButtonWC.SetActive(false);
						ButtonPAREDES.SetActive(false);
						ButtonSUELOS.SetActive(false);
						ButtonPUERTAS.SetActive(false);
						ButtonCAJAS.SetActive(false);
						ButtonILUMINACION.SetActive(false);
						ButtonORNAMENTACION.SetActive(false);
						ButtonCOSMETICA.SetActive(false);
						ButtonANIMALES.SetActive(false);
						ButtonVENTILACION.SetActive(false);

					}
					// estadoINFO 22 brings the main menu back over the info panel, keeping the
					// recording panel hidden before tutorial 4.
					if (VariablesGlobales.estadoINFO == 22)
					{
						PanelMENU.SetActive(true);

						if (VariablesGlobales.TUTORIAL4VISTO == 0)
						{
							if (PanelEveryplay != null)
							{
								PanelEveryplay.SetActive(false);

							}
						}
					}
				}
				// Every frame for the two guided design steps. The trash panel replaces the design
				// panel while dragging, and any other estadoINFO keeps all design panels and hints
				// hidden.
				if ((VariablesGlobales.estadoINFO == 23) || (VariablesGlobales.estadoINFO == 30))
				{
					if (VariablesGlobales.arrastrandoitem)
					{
						PanelDESIGN.SetActive(false);
						PanelPAPELERA.SetActive(true);
						flechacategorias.SetActive(false);
						menucajaaarrastrar.SetActive(false);
						menuestanteriaarrastrar.SetActive(false);
					}
					else
					{

						PanelDESIGN.SetActive(true);
						PanelPAPELERA.SetActive(false);


						// While the close arrow is up, the hints stay off. Once it is gone, the
						// category arrow shows along with the drag hint for the box (23) or the
						// shelf (30).
						if (flechacerrarDESIGN.activeInHierarchy == true)
						{
							flechacategorias.SetActive(false);
							menucajaaarrastrar.SetActive(false);
							menuestanteriaarrastrar.SetActive(false);
						}
						else
						{
							flechacategorias.SetActive(true);
							if (VariablesGlobales.estadoINFO == 23)
								menucajaaarrastrar.SetActive(true);
							if (VariablesGlobales.estadoINFO == 30)
								menuestanteriaarrastrar.SetActive(true);
						}
					}
				}
				else
				{
					PanelDESIGN.SetActive(false);
					PanelPAPELERA.SetActive(false);
					flechacategorias.SetActive(false);
					menucajaaarrastrar.SetActive(false);
					menuestanteriaarrastrar.SetActive(false);
				}

				// One-shot request from elsewhere: the close arrow is shown, the hints and the
				// info panel are hidden, and the flag is cleared.
				if (VariablesGlobales.activaflechacerrarDESING == true)
				{
					flechacerrarDESIGN.SetActive(true);
					flechacategorias.SetActive(false);
					menucajaaarrastrar.SetActive(false);
					menuestanteriaarrastrar.SetActive(false);
					VariablesGlobales.activaflechacerrarDESING = false;
					PanelINFO.SetActive(false);
				}


				break;

			// Settings mode: on refresh, the recovery button labels are filled from the backup
			// files, then only the settings panel is shown.
			case 16: //ajustes
				if (VariablesGlobales.actualizamenu)
				{
					string filePath2;
					// Backup path is Application.dataPath/save/ followed by IDPARTIDA and GUARSEG.
					// CargaStringTexto leaves the text in linesFromfileUNALINEA, which is split on
					// newlines into linesFromfile, replacing whatever that array held.
					filePath2 = Application.dataPath + "/save/" + VariablesGlobales.IDPARTIDA.ToString() + "GUARSEG";
					bool dataloaded2 = moduloscomunes.CargaStringTexto(filePath2);
					if (dataloaded2)
					{
						string todastuslineas = VariablesGlobales.linesFromfileUNALINEA;
						dataloaded2 = true;
						VariablesGlobales.linesFromfile = todastuslineas.Split(new[] { "\n"[0] });

						if (dataloaded2)
						{
							// The label shows the file's last write time as a two-digit day, a
							// two-digit month and HH:mm:ss. If a file is not loaded, its button
							// keeps its earlier text.
							FileInfo fi = new FileInfo(filePath2);
							string hora = fi.LastWriteTime.ToString("HH:mm:ss");
							string dia = fi.LastWriteTime.ToString("dd");
							string mes = fi.LastWriteTime.ToString("MM");

							textobotonlocal1.text = "RECOVER COPY 1: Day: " + dia + " Month: " + mes + " - " + hora;
						}
					}
					string filePath3;
					// Second backup, named GUARSEG2, handled the same way for the second recovery
					// button.
					filePath3 = Application.dataPath + "/save/" + VariablesGlobales.IDPARTIDA.ToString() + "GUARSEG2";
					bool dataloaded3 = moduloscomunes.CargaStringTexto(filePath3);
					if (dataloaded3)
					{
						string todastuslineas = VariablesGlobales.linesFromfileUNALINEA;
						dataloaded2 = true;
						VariablesGlobales.linesFromfile = todastuslineas.Split(new[] { "\n"[0] });

						if (dataloaded2)
						{
							FileInfo fi = new FileInfo(filePath3);
							string hora = fi.LastWriteTime.ToString("HH:mm:ss");
							string dia = fi.LastWriteTime.ToString("dd");
							string mes = fi.LastWriteTime.ToString("MM");

							textobotonlocal2.text = "RECOVER COPY 2: Day: " + dia + " Month: " + mes + " - " + hora;
						}
					}

					// The panel switch follows the file reads, so the settings panel opens already
					// labelled.
					PanelINFO.SetActive(false);
					VariablesGlobales.actualizamenu = false;
					PanelDESIGN.SetActive(false);
					PanelMENU.SetActive(false);
					PanelDIA.SetActive(false);
					PanelDINERO.SetActive(false);
					PanelPUNTOSAGRADO.SetActive(false);
					PanelCOMPRARPLANTA.SetActive(false);
					PanelINFOSUBIDADENIVEL.SetActive(false);
					PanelINFOBLACKFRIDAY.SetActive(false);
					PanelCAPTURA.SetActive(false);
					PanelLOGROS.SetActive(false);
					PanelRANKINGS.SetActive(false);
					PanelBUY.SetActive(false);
					PanelCONTRATAR.SetActive(false);
					PanelEMPLEADOS.SetActive(false);
					PanelAJUSTES.SetActive(true);
					PanelBOLSADEREGALO.SetActive(false);
					PanelPRODUCTODESBLOQUEADO.SetActive(false);
					PanelJACKPOT.SetActive(false);
					PanelVideoJackpot.SetActive(false);
					PanelCALENDARIO.SetActive(false);
					PanelINFORMES.SetActive(false);
					PanelMENSAJERIA.SetActive(false);
					PanelMETRO.SetActive(false);
					PanelBUS.SetActive(false);
					PanelTAXIS.SetActive(false);
					PanelCOMPRESORVENTILACION.SetActive(false);
					PanelGENERADORLUZ.SetActive(false);

					PanelESTADISTICAACUMULADA.SetActive(false);
					PanelINCIDENCIAS.SetActive(false);
					PanelWARNING.SetActive(false);

				}

					break;

			// Gift bag mode also raises actualizamenubolsaregalo, so the gift bag panel runs its
			// own refresh once it is shown.
			case 17: //BOLSADEREGALO
				if (VariablesGlobales.actualizamenu)
				{
					VariablesGlobales.actualizamenubolsaregalo = true;
					PanelBOLSADEREGALO.SetActive(true);
					VariablesGlobales.actualizamenu = false;
					PanelDESIGN.SetActive(false);
					PanelMENU.SetActive(false);
					PanelDIA.SetActive(false);
					PanelDINERO.SetActive(false);
					PanelPUNTOSAGRADO.SetActive(false);
					PanelCOMPRARPLANTA.SetActive(false);
					PanelINFOSUBIDADENIVEL.SetActive(false);
					PanelINFOBLACKFRIDAY.SetActive(false);
					PanelCAPTURA.SetActive(false);
					PanelLOGROS.SetActive(false);
					PanelRANKINGS.SetActive(false);
					PanelBUY.SetActive(false);
					PanelCONTRATAR.SetActive(false);
					PanelEMPLEADOS.SetActive(false);
					PanelAJUSTES.SetActive(false);
					PanelINFO.SetActive(false);
					PanelPRODUCTODESBLOQUEADO.SetActive(false);
					PanelJACKPOT.SetActive(false);
					PanelVideoJackpot.SetActive(false);
					PanelCALENDARIO.SetActive(false);
					PanelINFORMES.SetActive(false);
					PanelMENSAJERIA.SetActive(false);
					PanelMETRO.SetActive(false);
					PanelBUS.SetActive(false);
					PanelTAXIS.SetActive(false);
					PanelCOMPRESORVENTILACION.SetActive(false);
					PanelGENERADORLUZ.SetActive(false);

					PanelESTADISTICAACUMULADA.SetActive(false);
					PanelINCIDENCIAS.SetActive(false);

					PanelWARNING.SetActive(false);
				}
				break;

			// Unlocked-product popup: on refresh, shown alone, with the HUD and warning panels
			// hidden.
			case 18: //PRODUCTODESBLOQUEADO
				if (VariablesGlobales.actualizamenu)
				{
					PanelPRODUCTODESBLOQUEADO.SetActive(true);
					VariablesGlobales.actualizamenu = false;
					PanelDESIGN.SetActive(false);
					PanelMENU.SetActive(false);
					PanelDIA.SetActive(false);
					PanelDINERO.SetActive(false);
					PanelPUNTOSAGRADO.SetActive(false);
					PanelCOMPRARPLANTA.SetActive(false);
					PanelINFOSUBIDADENIVEL.SetActive(false);
					PanelINFOBLACKFRIDAY.SetActive(false);
					PanelCAPTURA.SetActive(false);
					PanelLOGROS.SetActive(false);
					PanelRANKINGS.SetActive(false);
					PanelBUY.SetActive(false);
					PanelCONTRATAR.SetActive(false);
					PanelEMPLEADOS.SetActive(false);
					PanelAJUSTES.SetActive(false);
					PanelINFO.SetActive(false);
					PanelBOLSADEREGALO.SetActive(false);
					PanelJACKPOT.SetActive(false);
					PanelVideoJackpot.SetActive(false);
					PanelCALENDARIO.SetActive(false);
					PanelINFORMES.SetActive(false);
					PanelMENSAJERIA.SetActive(false);
					PanelMETRO.SetActive(false);
					PanelBUS.SetActive(false);
					PanelTAXIS.SetActive(false);
					PanelCOMPRESORVENTILACION.SetActive(false);
					PanelGENERADORLUZ.SetActive(false);

					PanelESTADISTICAACUMULADA.SetActive(false);
					PanelINCIDENCIAS.SetActive(false);

					PanelWARNING.SetActive(false);
				}
				break;

			// Jackpot code screen: on refresh, PanelJACKPOT is shown alone and PanelBUY is hidden
			// as well.
			case 19: //codejackpot
				if (VariablesGlobales.actualizamenu)
				{
					VariablesGlobales.actualizamenu = false;
					PanelDESIGN.SetActive(false);
					PanelMENU.SetActive(false);
					PanelDIA.SetActive(false);
					PanelDINERO.SetActive(false);
					PanelPUNTOSAGRADO.SetActive(false);
					PanelCOMPRARPLANTA.SetActive(false);
					PanelINFOSUBIDADENIVEL.SetActive(false);
					PanelINFOBLACKFRIDAY.SetActive(false);
					PanelCAPTURA.SetActive(false);
					PanelLOGROS.SetActive(false);
					PanelRANKINGS.SetActive(false);
					PanelBUY.SetActive(false);
					PanelCONTRATAR.SetActive(false);
					PanelEMPLEADOS.SetActive(false);
					PanelAJUSTES.SetActive(false);
					PanelINFO.SetActive(false);
					PanelBOLSADEREGALO.SetActive(false);
					PanelPRODUCTODESBLOQUEADO.SetActive(false);
					PanelJACKPOT.SetActive(true);
					PanelVideoJackpot.SetActive(false);
					PanelCALENDARIO.SetActive(false);
					PanelINFORMES.SetActive(false);
					PanelMENSAJERIA.SetActive(false);
					PanelMETRO.SetActive(false);
					PanelBUS.SetActive(false);
					PanelTAXIS.SetActive(false);
					PanelCOMPRESORVENTILACION.SetActive(false);
					PanelGENERADORLUZ.SetActive(false);

					PanelESTADISTICAACUMULADA.SetActive(false);
					PanelINCIDENCIAS.SetActive(false);

					PanelWARNING.SetActive(false);
				}
				break;


			// Promotional video panel: on refresh, PanelVideoJackpot is shown alone.
			case 20: //PanelVideoPROMOCION
				if (VariablesGlobales.actualizamenu)
				{
					VariablesGlobales.actualizamenu = false;
					PanelDESIGN.SetActive(false);
					PanelMENU.SetActive(false);
					PanelDIA.SetActive(false);
					PanelDINERO.SetActive(false);
					PanelPUNTOSAGRADO.SetActive(false);
					PanelCOMPRARPLANTA.SetActive(false);
					PanelINFOSUBIDADENIVEL.SetActive(false);
					PanelINFOBLACKFRIDAY.SetActive(false);
					PanelCAPTURA.SetActive(false); 
					PanelLOGROS.SetActive(false);
					PanelRANKINGS.SetActive(false);
					PanelBUY.SetActive(false);
					PanelCONTRATAR.SetActive(false);
					PanelEMPLEADOS.SetActive(false);
					PanelAJUSTES.SetActive(false);
					PanelINFO.SetActive(false);
					PanelBOLSADEREGALO.SetActive(false);
					PanelPRODUCTODESBLOQUEADO.SetActive(false);
					PanelJACKPOT.SetActive(false);
					PanelVideoJackpot.SetActive(true);
					PanelCALENDARIO.SetActive(false);
					PanelINFORMES.SetActive(false);
					PanelMENSAJERIA.SetActive(false);
					PanelMETRO.SetActive(false);
					PanelBUS.SetActive(false);
					PanelTAXIS.SetActive(false);
					PanelCOMPRESORVENTILACION.SetActive(false);
					PanelGENERADORLUZ.SetActive(false);

					PanelESTADISTICAACUMULADA.SetActive(false);
					PanelINCIDENCIAS.SetActive(false);

					PanelWARNING.SetActive(false);
				}
				break;


			// Calendar is the one full-screen layout here that keeps PanelDIA visible next to its
			// own panel.
			case 21: //PanelCALENDARIO
				if (VariablesGlobales.actualizamenu)
				{
					VariablesGlobales.actualizamenu = false;
					PanelDESIGN.SetActive(false);
					PanelMENU.SetActive(false);
					PanelDIA.SetActive(true);
					PanelDINERO.SetActive(false);
					PanelPUNTOSAGRADO.SetActive(false);
					PanelCOMPRARPLANTA.SetActive(false);
					PanelINFOSUBIDADENIVEL.SetActive(false);
					PanelINFOBLACKFRIDAY.SetActive(false);
					PanelCAPTURA.SetActive(false); 
					PanelLOGROS.SetActive(false);
					PanelRANKINGS.SetActive(false);
					PanelBUY.SetActive(false);
					PanelCONTRATAR.SetActive(false);
					PanelEMPLEADOS.SetActive(false);
					PanelAJUSTES.SetActive(false);
					PanelINFO.SetActive(false);
					PanelBOLSADEREGALO.SetActive(false);
					PanelPRODUCTODESBLOQUEADO.SetActive(false);
					PanelJACKPOT.SetActive(false);
					PanelVideoJackpot.SetActive(false);
					PanelCALENDARIO.SetActive(true);
					PanelINFORMES.SetActive(false);
					PanelMENSAJERIA.SetActive(false);
					PanelMETRO.SetActive(false);
					PanelBUS.SetActive(false);
					PanelTAXIS.SetActive(false);
					PanelCOMPRESORVENTILACION.SetActive(false);
					PanelGENERADORLUZ.SetActive(false);

					PanelESTADISTICAACUMULADA.SetActive(false);
					PanelINCIDENCIAS.SetActive(false);

					PanelWARNING.SetActive(false);
				}
				break;

			// Reports panel shown alone on refresh. Case 5 reaches the same panel when an event
			// report is due.
			case 22: //PanelINFORMES
				if (VariablesGlobales.actualizamenu)
				{
					VariablesGlobales.actualizamenu = false;
					PanelDESIGN.SetActive(false);
					PanelMENU.SetActive(false);
					PanelDIA.SetActive(false);
					PanelDINERO.SetActive(false);
					PanelPUNTOSAGRADO.SetActive(false);
					PanelCOMPRARPLANTA.SetActive(false);
					PanelINFOSUBIDADENIVEL.SetActive(false);
					PanelINFOBLACKFRIDAY.SetActive(false);
					PanelCAPTURA.SetActive(false); 
					PanelLOGROS.SetActive(false);
					PanelRANKINGS.SetActive(false);
					PanelBUY.SetActive(false);
					PanelCONTRATAR.SetActive(false);
					PanelEMPLEADOS.SetActive(false);
					PanelAJUSTES.SetActive(false);
					PanelINFO.SetActive(false);
					PanelBOLSADEREGALO.SetActive(false);
					PanelPRODUCTODESBLOQUEADO.SetActive(false);
					PanelJACKPOT.SetActive(false);
					PanelVideoJackpot.SetActive(false);
					PanelCALENDARIO.SetActive(false);
					PanelINFORMES.SetActive(true);
					PanelMENSAJERIA.SetActive(false);
					PanelMETRO.SetActive(false);
					PanelBUS.SetActive(false);
					PanelTAXIS.SetActive(false);
					PanelCOMPRESORVENTILACION.SetActive(false);
					PanelGENERADORLUZ.SetActive(false);

					PanelESTADISTICAACUMULADA.SetActive(false);
					PanelINCIDENCIAS.SetActive(false);

					PanelWARNING.SetActive(false);
				}
				break;


			// Deliveries panel shown alone on refresh, with the main menu and HUD hidden.
			case 23: //PanelMENSAJERIA
				if (VariablesGlobales.actualizamenu)
				{
					VariablesGlobales.actualizamenu = false;
					PanelDESIGN.SetActive(false);
					PanelMENU.SetActive(false);
					PanelDIA.SetActive(false);
					PanelDINERO.SetActive(false);
					PanelPUNTOSAGRADO.SetActive(false);
					PanelCOMPRARPLANTA.SetActive(false);
					PanelINFOSUBIDADENIVEL.SetActive(false);
					PanelINFOBLACKFRIDAY.SetActive(false);
					PanelCAPTURA.SetActive(false); 
					PanelLOGROS.SetActive(false);
					PanelRANKINGS.SetActive(false);
					PanelBUY.SetActive(false);
					PanelCONTRATAR.SetActive(false);
					PanelEMPLEADOS.SetActive(false);
					PanelAJUSTES.SetActive(false);
					PanelINFO.SetActive(false);
					PanelBOLSADEREGALO.SetActive(false);
					PanelPRODUCTODESBLOQUEADO.SetActive(false);
					PanelJACKPOT.SetActive(false);
					PanelVideoJackpot.SetActive(false);
					PanelCALENDARIO.SetActive(false);
					PanelINFORMES.SetActive(false);
					PanelMENSAJERIA.SetActive(true);
					PanelMETRO.SetActive(false);
					PanelBUS.SetActive(false);
					PanelTAXIS.SetActive(false);
					PanelCOMPRESORVENTILACION.SetActive(false);
					PanelGENERADORLUZ.SetActive(false);

					PanelESTADISTICAACUMULADA.SetActive(false);
					PanelINCIDENCIAS.SetActive(false);

					PanelWARNING.SetActive(false);
				}
				break;
			// Metro panel shown alone on refresh.
			case 24: //PanelMETRO
				if (VariablesGlobales.actualizamenu)
				{
					VariablesGlobales.actualizamenu = false;
					PanelDESIGN.SetActive(false);
					PanelMENU.SetActive(false);
					PanelDIA.SetActive(false);
					PanelDINERO.SetActive(false);
					PanelPUNTOSAGRADO.SetActive(false);
					PanelCOMPRARPLANTA.SetActive(false);
					PanelINFOSUBIDADENIVEL.SetActive(false);
					PanelINFOBLACKFRIDAY.SetActive(false);
					PanelCAPTURA.SetActive(false); 
					PanelLOGROS.SetActive(false);
					PanelRANKINGS.SetActive(false);
					PanelBUY.SetActive(false);
					PanelCONTRATAR.SetActive(false);
					PanelEMPLEADOS.SetActive(false);
					PanelAJUSTES.SetActive(false);
					PanelINFO.SetActive(false);
					PanelBOLSADEREGALO.SetActive(false);
					PanelPRODUCTODESBLOQUEADO.SetActive(false);
					PanelJACKPOT.SetActive(false);
					PanelVideoJackpot.SetActive(false);
					PanelCALENDARIO.SetActive(false);
					PanelINFORMES.SetActive(false);
					PanelMENSAJERIA.SetActive(false);
					PanelMETRO.SetActive(true);
					PanelBUS.SetActive(false);
					PanelTAXIS.SetActive(false);
					PanelCOMPRESORVENTILACION.SetActive(false);
					PanelGENERADORLUZ.SetActive(false);

					PanelESTADISTICAACUMULADA.SetActive(false);
					PanelINCIDENCIAS.SetActive(false);

					PanelWARNING.SetActive(false);
				}
				break;

			// Bus panel shown alone on refresh.
			case 25: //PanelBUS
				if (VariablesGlobales.actualizamenu)
				{
					VariablesGlobales.actualizamenu = false;
					PanelDESIGN.SetActive(false);
					PanelMENU.SetActive(false);
					PanelDIA.SetActive(false);
					PanelDINERO.SetActive(false);
					PanelPUNTOSAGRADO.SetActive(false);
					PanelCOMPRARPLANTA.SetActive(false);
					PanelINFOSUBIDADENIVEL.SetActive(false);
					PanelINFOBLACKFRIDAY.SetActive(false);
					PanelCAPTURA.SetActive(false); 
					PanelLOGROS.SetActive(false);
					PanelRANKINGS.SetActive(false);
					PanelBUY.SetActive(false);
					PanelCONTRATAR.SetActive(false);
					PanelEMPLEADOS.SetActive(false);
					PanelAJUSTES.SetActive(false);
					PanelINFO.SetActive(false);
					PanelBOLSADEREGALO.SetActive(false);
					PanelPRODUCTODESBLOQUEADO.SetActive(false);
					PanelJACKPOT.SetActive(false);
					PanelVideoJackpot.SetActive(false);
					PanelCALENDARIO.SetActive(false);
					PanelINFORMES.SetActive(false);
					PanelMENSAJERIA.SetActive(false);
					PanelMETRO.SetActive(false);
					PanelBUS.SetActive(true);
					PanelTAXIS.SetActive(false);
					PanelCOMPRESORVENTILACION.SetActive(false);
					PanelGENERADORLUZ.SetActive(false);

					PanelESTADISTICAACUMULADA.SetActive(false);
					PanelINCIDENCIAS.SetActive(false);

					PanelWARNING.SetActive(false);
				}
				break;

			// Taxi panel shown alone on refresh.
			case 26: //PanelTAXIS
				if (VariablesGlobales.actualizamenu)
				{
					VariablesGlobales.actualizamenu = false;
					PanelDESIGN.SetActive(false);
					PanelMENU.SetActive(false);
					PanelDIA.SetActive(false);
					PanelDINERO.SetActive(false);
					PanelPUNTOSAGRADO.SetActive(false);
					PanelCOMPRARPLANTA.SetActive(false);
					PanelINFOSUBIDADENIVEL.SetActive(false);
					PanelINFOBLACKFRIDAY.SetActive(false);
					PanelCAPTURA.SetActive(false); 
					PanelLOGROS.SetActive(false);
					PanelRANKINGS.SetActive(false);
					PanelBUY.SetActive(false);
					PanelCONTRATAR.SetActive(false);
					PanelEMPLEADOS.SetActive(false);
					PanelAJUSTES.SetActive(false);
					PanelINFO.SetActive(false);
					PanelBOLSADEREGALO.SetActive(false);
					PanelPRODUCTODESBLOQUEADO.SetActive(false);
					PanelJACKPOT.SetActive(false);
					PanelVideoJackpot.SetActive(false);
					PanelCALENDARIO.SetActive(false);
					PanelINFORMES.SetActive(false);
					PanelMENSAJERIA.SetActive(false);
					PanelMETRO.SetActive(false);
					PanelBUS.SetActive(false);
					PanelTAXIS.SetActive(true);
					PanelCOMPRESORVENTILACION.SetActive(false);
					PanelGENERADORLUZ.SetActive(false);
					PanelESTADISTICAACUMULADA.SetActive(false);
					PanelINCIDENCIAS.SetActive(false);

					PanelWARNING.SetActive(false);
				}
				break;


			// Ventilation compressor panel shown alone on refresh.
			case 27: //PanelCOMPRESORVENTILACION
				if (VariablesGlobales.actualizamenu)
				{
					VariablesGlobales.actualizamenu = false;
					PanelDESIGN.SetActive(false);
					PanelMENU.SetActive(false);
					PanelDIA.SetActive(false);
					PanelDINERO.SetActive(false);
					PanelPUNTOSAGRADO.SetActive(false);
					PanelCOMPRARPLANTA.SetActive(false);
					PanelINFOSUBIDADENIVEL.SetActive(false);
					PanelINFOBLACKFRIDAY.SetActive(false);
					PanelCAPTURA.SetActive(false); 
					PanelLOGROS.SetActive(false);
					PanelRANKINGS.SetActive(false);
					PanelBUY.SetActive(false);
					PanelCONTRATAR.SetActive(false);
					PanelEMPLEADOS.SetActive(false);
					PanelAJUSTES.SetActive(false);
					PanelINFO.SetActive(false);
					PanelBOLSADEREGALO.SetActive(false);
					PanelPRODUCTODESBLOQUEADO.SetActive(false);
					PanelJACKPOT.SetActive(false);
					PanelVideoJackpot.SetActive(false);
					PanelCALENDARIO.SetActive(false);
					PanelINFORMES.SetActive(false);
					PanelMENSAJERIA.SetActive(false);
					PanelMETRO.SetActive(false);
					PanelBUS.SetActive(false);
					PanelTAXIS.SetActive(false);
					PanelCOMPRESORVENTILACION.SetActive(true);
					PanelGENERADORLUZ.SetActive(false);

					PanelESTADISTICAACUMULADA.SetActive(false);
					PanelINCIDENCIAS.SetActive(false);

					PanelWARNING.SetActive(false);
				}
				break;
			// Power generator panel shown alone on refresh.
			case 28: //PanelGENERADORLUZ
				if (VariablesGlobales.actualizamenu)
				{
					VariablesGlobales.actualizamenu = false;
					PanelDESIGN.SetActive(false);
					PanelMENU.SetActive(false);
					PanelDIA.SetActive(false);
					PanelDINERO.SetActive(false);
					PanelPUNTOSAGRADO.SetActive(false);
					PanelCOMPRARPLANTA.SetActive(false);
					PanelINFOSUBIDADENIVEL.SetActive(false);
					PanelINFOBLACKFRIDAY.SetActive(false);
					PanelCAPTURA.SetActive(false); 
					PanelLOGROS.SetActive(false);
					PanelRANKINGS.SetActive(false);
					PanelBUY.SetActive(false);
					PanelCONTRATAR.SetActive(false);
					PanelEMPLEADOS.SetActive(false);
					PanelAJUSTES.SetActive(false);
					PanelINFO.SetActive(false);
					PanelBOLSADEREGALO.SetActive(false);
					PanelPRODUCTODESBLOQUEADO.SetActive(false);
					PanelJACKPOT.SetActive(false);
					PanelVideoJackpot.SetActive(false);
					PanelCALENDARIO.SetActive(false);
					PanelINFORMES.SetActive(false);
					PanelMENSAJERIA.SetActive(false);
					PanelMETRO.SetActive(false);
					PanelBUS.SetActive(false);
					PanelTAXIS.SetActive(false);
					PanelCOMPRESORVENTILACION.SetActive(false);
					PanelGENERADORLUZ.SetActive(true);

					PanelESTADISTICAACUMULADA.SetActive(false);
					PanelINCIDENCIAS.SetActive(false);

					PanelWARNING.SetActive(false);
				}
				break;

			// Accumulated statistics panel shown alone on refresh.
			case 29: //"PanelESTADISTICAACUMULADA"
				if (VariablesGlobales.actualizamenu)
				{
					VariablesGlobales.actualizamenu = false;
					PanelDESIGN.SetActive(false);
					PanelMENU.SetActive(false);
					PanelDIA.SetActive(false);
					PanelDINERO.SetActive(false);
					PanelPUNTOSAGRADO.SetActive(false);
					PanelCOMPRARPLANTA.SetActive(false);
					PanelINFOSUBIDADENIVEL.SetActive(false);
					PanelINFOBLACKFRIDAY.SetActive(false);
					PanelCAPTURA.SetActive(false); 
					PanelLOGROS.SetActive(false);
					PanelRANKINGS.SetActive(false);
					PanelBUY.SetActive(false);
					PanelCONTRATAR.SetActive(false);
					PanelEMPLEADOS.SetActive(false);
					PanelAJUSTES.SetActive(false);
					PanelINFO.SetActive(false);
					PanelBOLSADEREGALO.SetActive(false);
					PanelPRODUCTODESBLOQUEADO.SetActive(false);
					PanelJACKPOT.SetActive(false);
					PanelVideoJackpot.SetActive(false);
					PanelCALENDARIO.SetActive(false);
					PanelINFORMES.SetActive(false);
					PanelMENSAJERIA.SetActive(false);
					PanelMETRO.SetActive(false);
					PanelBUS.SetActive(false);
					PanelTAXIS.SetActive(false);
					PanelCOMPRESORVENTILACION.SetActive(false);
					PanelGENERADORLUZ.SetActive(false);
					PanelESTADISTICAACUMULADA.SetActive(true);
					PanelINCIDENCIAS.SetActive(false);

					PanelWARNING.SetActive(false);
				}
				break;

			// Incident list panel shown alone on refresh. This is separate from the sliding
			// incident popup under PanelWARNING.
			case 30: //"PanelINCIDENCIAS"
				if (VariablesGlobales.actualizamenu)
				{
					VariablesGlobales.actualizamenu = false;
					PanelDESIGN.SetActive(false);
					PanelMENU.SetActive(false);
					PanelDIA.SetActive(false);
					PanelDINERO.SetActive(false);
					PanelPUNTOSAGRADO.SetActive(false);
					PanelCOMPRARPLANTA.SetActive(false);
					PanelINFOSUBIDADENIVEL.SetActive(false);
					PanelINFOBLACKFRIDAY.SetActive(false);
					PanelCAPTURA.SetActive(false); 
					PanelLOGROS.SetActive(false);
					PanelRANKINGS.SetActive(false);
					PanelBUY.SetActive(false);
					PanelCONTRATAR.SetActive(false);
					PanelEMPLEADOS.SetActive(false);
					PanelAJUSTES.SetActive(false);
					PanelINFO.SetActive(false);
					PanelBOLSADEREGALO.SetActive(false);
					PanelPRODUCTODESBLOQUEADO.SetActive(false);
					PanelJACKPOT.SetActive(false);
					PanelVideoJackpot.SetActive(false);
					PanelCALENDARIO.SetActive(false);
					PanelINFORMES.SetActive(false);
					PanelMENSAJERIA.SetActive(false);
					PanelMETRO.SetActive(false);
					PanelBUS.SetActive(false);
					PanelTAXIS.SetActive(false);
					PanelCOMPRESORVENTILACION.SetActive(false);
					PanelGENERADORLUZ.SetActive(false);

					PanelESTADISTICAACUMULADA.SetActive(false);
					PanelINCIDENCIAS.SetActive(true);

					PanelWARNING.SetActive(false);
				}
				break;

		}

		// Checked after the switch, so it overrides any case that turned these HUD panels on this
		// frame. It only hides them and never shows them again.
		if (VariablesGlobales.ocultamenus)
		{
			PanelMENU.SetActive(false);
			PanelDIA.SetActive(false);
			PanelDINERO.SetActive(false);
			PanelPUNTOSAGRADO.SetActive(false);
			PanelWARNING.SetActive(false);
		}

	}


	/// <summary>
	/// Counts achievements whose column 2 is "1" and shows the badge when the count is above 0.
	/// Before tutorial 4 it leaves the badge as Start left it, which is hidden.
	/// </summary>
	void ActualizaIndicadordeLogros()
	{
		if (VariablesGlobales.TUTORIAL4VISTO == 1)
		{
			int recuento = 0;

			// Rows 1 to numerodelogrostotales inclusive are read. Row 0 is not part of the count.
			for (int i = 1; i < (VariablesGlobales.numerodelogrostotales + 1); i++)
			{
				if (VariablesGlobales.logros[i, 2] == "1")
					recuento++;
			}

			if (recuento > 0)
				IndicadorLogrosPorRecoger.SetActive(true);
			else
				IndicadorLogrosPorRecoger.SetActive(false);
		}
	}





/// <summary>
/// Full darkening for a freshly loaded level. After hour 5, (255 - incremento) / 255 becomes the
/// grey of both backgrounds and of every SeOscurece object; before hour 6 nothing changes.
/// </summary>
public void OscureceFondoInicial()
	{
		if (VariablesGlobales.horaspasadas > 5)
		{
			float incremento = moduloscomunes.DevuelvePorcentajeOscurecimiento();

			// Example: an incremento of 51 gives (255 - 51) / 255 = 0.8, so every tinted sprite
			// draws at 80 percent brightness.
			float bp = 255f - incremento;
			bp /= 255f;
			fondopantalla.GetComponent<SpriteRenderer>().color = new Color(bp, bp, bp, 255f);
			fondopantalla2.GetComponent<SpriteRenderer>().color = new Color(bp, bp, bp, 255f);

			objetososcuritos = GameObject.FindGameObjectsWithTag("SeOscurece");

			foreach (GameObject objetososcuro in objetososcuritos)
			{
				objetososcuro.GetComponent<SpriteRenderer>().color = new Color(bp, bp, bp, 255f);
			}

		}

	}

	/// <summary>
	/// Keeps the scene's darkness in step with the hour. Case 0 and case 3 call it every frame, but
	/// it only changes colors on the first call after a load and then once per new hour.
	/// </summary>
	public void OscureceFondo()
	{
		
		// The first call after a load applies the absolute tint through OscureceFondoInicial and
		// records the current hour. Clearing horaspasadasiniciales sends every later call to the
		// hourly branch.
		if (VariablesGlobales.horaspasadasiniciales != 0)
		{
			OscureceFondoInicial();//primera vez
			
			VariablesGlobales.horaspasadasiniciales = 0;
			VariablesGlobales.horaantigua = VariablesGlobales.horaspasadas;
		}
        else
		{
			// After that, the tint changes only when horaspasadas rises past horaantigua and is
			// above 5, so at most once per in-game hour.
			if ((VariablesGlobales.horaspasadas > 5)&&(VariablesGlobales.horaspasadas > VariablesGlobales.horaantigua))
            {
				VariablesGlobales.horaantigua = VariablesGlobales.horaspasadas;

				float incremento = moduloscomunes.DevuelvePorcentajeOscurecimiento();

				float bp = 255f - incremento;
				bp /= 255f;
				fondopantalla.GetComponent<SpriteRenderer>().color = new Color(bp, bp, bp, 255f);
				fondopantalla2.GetComponent<SpriteRenderer>().color = new Color(bp, bp, bp, 255f);
				objetososcuritos = GameObject.FindGameObjectsWithTag("SeOscurece");

				// Backgrounds get the absolute grey, while each tagged object is darkened by
				// incremento/255 from its current color. The darkening of tagged objects therefore
				// adds up hour after hour.
				incremento /= 255f;
				Color ZZ;

				foreach (GameObject objetososcuro in objetososcuritos)
				{
					ZZ = objetososcuro.GetComponent<SpriteRenderer>().color;
					float rr = ZZ.r-incremento;
					if (rr < 0f) rr = 0f;
					float gg = ZZ.g-incremento;
					if (gg < 0f) gg = 0f;
					float bb = ZZ.b-incremento;
					if (bb < 0f) bb = 0f;

					// Floor: only when all three channels end below 40/255 are they raised to
					// 40/255, so one bright channel lets the others reach 0. Example: a 0.3 grey
					// with incremento 51 drops to 0.1 on every channel, which is under 0.157, so
					// each is set to 0.157.
					if ((rr < 40f / 255f) && (gg < 40f / 255f) && (bb < 40f / 255f))
					{
						if (rr < 40f / 255f) rr = 40f / 255f;
						if (gg < 40f / 255f) gg = 40f / 255f;
						if (bb < 40f / 255f) bb = 40f / 255f;

					}
					ZZ = new Color(rr, gg, bb, ZZ.a);
					objetososcuro.GetComponent<SpriteRenderer>().color = ZZ;
				}

			}
		}
	}

	/// <summary>
	/// Undoes the darkening by setting both backgrounds and every tagged object to 255 on all
	/// channels, and resets horaantigua and incrementador on this component.
	/// </summary>
	void AclaraFondo()
	{
		horaantigua = 0;
		incrementador = 1; 

		fondopantalla.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 255f);
		fondopantalla2.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 255f);

		objetososcuritos = GameObject.FindGameObjectsWithTag("SeOscurece");

		foreach (GameObject objetososcuro in objetososcuritos)
		{
			objetososcuro.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 255f);

		}
	}
}
