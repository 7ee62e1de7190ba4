/*
 * Runs the in-game HUD every frame from the shared static state in VariablesGlobales. Awake and
 * Start find the UI objects by hierarchy path, hide the optional panels and fill the labels with
 * localized strings. Update then moves the displayed money toward the real total, rechecks the
 * four missing-item warnings every two seconds, applies level-ups and advances the shop clock.
 * Once the clock passes the end of the day, FinalizaDia charges wages, awards points and
 * achievements, resets the lighting and Black Friday sprites, and saves. Awake must finish before
 * Start, because Start writes to TextoNecesidades, which Awake looks up.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class PanelUI : MonoBehaviour {
	/// <summary>
	/// These references are filled by GameObject.Find in Awake and Start. Find only returns active
	/// objects, so each one is looked up before its panel is hidden.
	/// </summary>
	Text textodinero,textonodinero,textopuntosagrado,textonivel,textodia,textohora,textoinfoitem,textoinfoitem2;
	GameObject Panelnodinero,PanelINFOITEM;
	/// <summary>
	/// Game-speed-scaled time that the "no money" panel has been visible; it resets when it passes
	/// 2.
	/// </summary>
	float contadornodinero;
	/// <summary>
	/// Real seconds since the last points and level check, which runs every 3 seconds.
	/// </summary>
	float contador;
	/// <summary>
	/// Points needed to leave the current level. It stays 0 until CalculaPuntosProximoNivel first
	/// runs, so until then the points label reads "points/0".
	/// </summary>
	int puntosdeproximonivel;
	/// <summary>
	/// Public, but both arrays are refilled by FindGameObjectsWithTag each time AclaraFondo or
	/// ActivaDesactivaBlackFriday runs.
	/// </summary>
	public GameObject[] objetososcuritos, objetosblackfridays;
	GameObject fondopantalla,fondopantalla2;
	GameObject PanelINFOSUBIDADENIVEL,PanelINFOBLACKFRIDAY,PanelQUIERESMAS;
	Text QUIERESMAS,QUIERESMAS2;
	Text ButtonRANKINGStext,ButtonDESIGNtext,ButtonCONTRATARtext,ButtonMENSAJEStext,ButtonLOGROStext,ButtonVISITARtext,ButtonFOTOtext,ButtonAJUSTEStext,ButtonSALIRtext,ButtonMENSAJERIAtext,ButtonMETROtext,ButtonBUStext,ButtonESTADISTICAStext,ButtonTAXIStext,ButtonCONSTRUIRtext,ButtonALIMENTACIONtext;
	Text ButtonWCtext,ButtonPAREDEStext,ButtonSUELOStext,ButtonPUERTAStext,ButtonCAJAStext,ButtonILUMINACIONtext,ButtonORNAMENTACIONtext,ButtonVENTILACIONtext,ButtonDEPORTEStext,ButtonPREVENCIONtext,ButtonTEXTILtext,ButtonALMACENtext,ButtonCALZADOtext,ButtonINFORMATICAtext,ButtonJOYERIAtext,ButtonCOSMETICAtext,ButtonANIMALEStext;
	Text TextoNecesidades,TextoEventos;
	AudioSource sonido;
	GameObject objetosonido;
	AudioClip audioclipsonido;
	/// <summary>
	/// Exponential moving average of frame time, used only to compute VariablesGlobales.FPS.
	/// </summary>
	float deltaTime=0.0f;
	/// <summary>
	/// Starts at 0.5, so the first two-second item check happens about 1.5 seconds after the scene
	/// starts.
	/// </summary>
	float contador2=0.5f;
	/// <summary>
	/// Growth factor for level thresholds: each level above 1 adds 0.6 to the multiplier in
	/// CalculaPuntosProximoNivel.
	/// </summary>
	float incrementadordenivelfijo=0.6f;
	float incrementadordenivel=1.0f;
	/// <summary>
	/// True while the clock logic is showing letreroclosingSALIR, so the sign is switched on or off
	/// only when the state changes.
	/// </summary>
	bool closing;
	GameObject letreroclosing,letreroclosingSALIR;
	GameObject noitemCAJA,noitemWC,noitemCOMIDA,noitemSILLAS;
	GameObject PanelNecesidades,PanelEventos;
	/// <summary>
	/// Each "desactivado" flag becomes true once its item kind has been found, and this class never
	/// sets it back to false. itemsocultos stays true until the first full check has run after
	/// tutorial 8.
	/// </summary>
	bool noitemCAJAdesactivado,noitemWCdesactivado,noitemCOMIDAdesactivado,noitemSILLASdesactivado,panelnecesidadesdesactivado,itemsocultos;
	/// <summary>
	/// Points value seen at the last 3-second check, used to colour the points label by the
	/// direction of change.
	/// </summary>
	int contadorpuntosdeagrado;
	/// <summary>
	/// Every path looked up here must exist and be active when the scene loads. Otherwise Find
	/// returns null and the following GetComponent or SetActive call throws.
	/// </summary>
	void Awake() {
		ButtonRANKINGStext=GameObject.Find("PanelMENU/ButtonRANKINGS/Text").GetComponent<Text>();
		ButtonDESIGNtext=GameObject.Find("PanelMENU/ButtonDESIGN/Text").GetComponent<Text>();
		ButtonCONTRATARtext=GameObject.Find("PanelMENU/ButtonCONTRATAR/Text").GetComponent<Text>();
		ButtonMENSAJEStext=GameObject.Find("PanelMENU/ButtonMENSAJES/Text").GetComponent<Text>();
		ButtonLOGROStext=GameObject.Find("PanelMENU/ButtonLOGROS/Text").GetComponent<Text>();
		ButtonAJUSTEStext=GameObject.Find("PanelMENU/ButtonAJUSTES/Text").GetComponent<Text>();
		ButtonSALIRtext=GameObject.Find("PanelMENU/ButtonSALIR/Text").GetComponent<Text>();
		ButtonMENSAJERIAtext=GameObject.Find("PanelMENU/ButtonMENSAJERIA/Text").GetComponent<Text>();
		ButtonMETROtext=GameObject.Find("PanelMENU/ButtonMETRO/Text").GetComponent<Text>();
		ButtonBUStext=GameObject.Find("PanelMENU/ButtonBUS/Text").GetComponent<Text>();
		ButtonESTADISTICAStext=GameObject.Find("PanelMENU/ButtonESTADISTICA/Text").GetComponent<Text>();
		ButtonTAXIStext=GameObject.Find("PanelMENU/ButtonTAXIS/Text").GetComponent<Text>();
		ButtonCONSTRUIRtext=GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonBLOQUES/Text").GetComponent<Text>();
		ButtonTEXTILtext=GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonTEXTIL/Text").GetComponent<Text>();
		ButtonCALZADOtext=GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonCALZADO/Text").GetComponent<Text>();
		ButtonINFORMATICAtext=GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonINFORMATICA/Text").GetComponent<Text>();
		ButtonJOYERIAtext=GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonJOYERIA/Text").GetComponent<Text>();
		ButtonCOSMETICAtext=GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonCOSMETICA/Text").GetComponent<Text>();
		ButtonANIMALEStext=GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonANIMALES/Text").GetComponent<Text>();
		ButtonALMACENtext=GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonALMACEN/Text").GetComponent<Text>();
		ButtonALIMENTACIONtext=GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonALIMENTACION/Text").GetComponent<Text>();
		ButtonWCtext=GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonWC/Text").GetComponent<Text>();
		ButtonPAREDEStext=GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonPAREDES/Text").GetComponent<Text>();
		ButtonSUELOStext=GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonSUELOS/Text").GetComponent<Text>();
		ButtonPUERTAStext=GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonPUERTAS/Text").GetComponent<Text>();
		ButtonCAJAStext=GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonCAJAS/Text").GetComponent<Text>();
		ButtonILUMINACIONtext=GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonILUMINACION/Text").GetComponent<Text>();
		ButtonORNAMENTACIONtext=GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonORNAMENTACION/Text").GetComponent<Text>();
		ButtonVENTILACIONtext=GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonVENTILACION/Text").GetComponent<Text>();
		ButtonDEPORTEStext=GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonDEPORTES/Text").GetComponent<Text>();
		ButtonPREVENCIONtext=GameObject.Find("PanelDESIGN/PanelCategoriasNew/Contenedor/ButtonPREVENCION/Text").GetComponent<Text>();
		noitemCAJA=GameObject.Find("PanelDIA/noitemCAJA");
		noitemWC=GameObject.Find("PanelDIA/noitemWC");
		noitemCOMIDA=GameObject.Find("PanelDIA/noitemCOMIDA");
		noitemSILLAS=GameObject.Find("PanelDIA/noitemSILLAS");
		// Forces the first two-second check in Update to run the full pass, which can reveal the
		// warnings and the needs panel.
		itemsocultos=true;
		noitemCAJA.SetActive(false);
		noitemWC.SetActive(false);
		noitemCOMIDA.SetActive(false);
		noitemSILLAS.SetActive(false);
		PanelNecesidades=GameObject.Find("PanelDIA/Panelnecesidades");
		TextoNecesidades=GameObject.Find("PanelDIA/Panelnecesidades/textonecesidades").GetComponent<Text>();
		PanelEventos=GameObject.Find("PanelDIA/PanelEventos");
		TextoEventos=GameObject.Find("PanelDIA/PanelEventos/ButtonCALENDARIO/textoeventos").GetComponent<Text>();
		PanelNecesidades.SetActive(false);
		PanelEventos.SetActive(false);
	}//FIN DE AWAKE
	/// <summary>
	/// Start runs after every Awake, so objects that Awake has already hidden are not searched for
	/// again here.
	/// </summary>
	void Start () {
		//textos
		TextoNecesidades.text=VariablesGlobales.TEXT644;
		PanelQUIERESMAS=GameObject.Find("PanelDINERO/PanelBotonBUY/ButtonBUY");
		QUIERESMAS=GameObject.Find("PanelDINERO/PanelBotonBUY/ButtonBUY/textomasdinero").GetComponent<Text>();
		QUIERESMAS.text=VariablesGlobales.TEXT537;
		QUIERESMAS2=GameObject.Find("PanelDINERO/PanelBotonBUY/ButtonBUY/textomiraanuncio").GetComponent<Text>();
		QUIERESMAS2.text=VariablesGlobales.TEXT630;
		textodinero=GameObject.Find("textodinero").GetComponent<Text>();
		textonodinero=GameObject.Find("PanelDINERO/Panelnodinero/textonodinero").GetComponent<Text>();
		Panelnodinero=GameObject.Find("PanelDINERO/Panelnodinero");
		Panelnodinero.SetActive(false);
		PanelINFOITEM=GameObject.Find("PanelINFOITEM");
		textoinfoitem=GameObject.Find("PanelINFOITEM/textoinfoitem").GetComponent<Text>();
		textoinfoitem2=GameObject.Find("PanelINFOITEM/textoinfoitem2").GetComponent<Text>();
		PanelINFOITEM.SetActive(false);
		textonodinero.text=VariablesGlobales.TEXT505;
		textopuntosagrado=GameObject.Find("PanelPUNTOSAGRADO/textopuntosagrado").GetComponent<Text>();
		textonivel=GameObject.Find("PanelPUNTOSAGRADO/Panellevel/textonivel").GetComponent<Text>();
		textodia = GameObject.Find("PanelDIA/Paneldia/textodia").GetComponent<Text>();
		textohora=GameObject.Find("PanelDIA/textohora").GetComponent<Text>();
		fondopantalla=GameObject.Find("background");
		fondopantalla2=GameObject.Find("background2");
		PanelINFOSUBIDADENIVEL=GameObject.Find("PanelINFOSUBIDADENIVEL");
		PanelINFOBLACKFRIDAY=GameObject.Find("PanelINFOBLACKFRIDAY");
		letreroclosing=GameObject.Find("PanelDIA/letreroclosing");
		letreroclosing.SetActive(false);
		letreroclosingSALIR=GameObject.Find("PanelDIA/letreroclosingSALIR");
		letreroclosingSALIR.SetActive(false);
		// Hidden only after its child texts have been found, because Find cannot reach children of
		// an inactive object.
		PanelQUIERESMAS.SetActive(false);
		// Sets the menu labels once. Update calls the same routine again whenever
		// actualizaidiomamenus is set.
		ActualizaTextosMenu();
			moduloscomunes.CalculaNumerodePlantasDisponibles();
			// Seeds the comparison value so that the first 3-second check does not colour the
			// points label.
			contadorpuntosdeagrado=VariablesGlobales.PUNTOSDEAGRADO;
	}//FIN DEL START
    /// <summary>
    /// Copies the localized strings onto each menu and design-category label. The
    /// actualizaidiomamenus flag is not cleared here, so while it stays true the labels are
    /// rewritten every frame.
    /// </summary>
    void ActualizaTextosMenu() {
		ButtonRANKINGStext.text=VariablesGlobales.TEXT529;
		ButtonDESIGNtext.text=VariablesGlobales.TEXT539;
		ButtonCONTRATARtext.text=VariablesGlobales.TEXT540;
		ButtonMENSAJEStext.text=VariablesGlobales.TEXT626;
		ButtonLOGROStext.text=VariablesGlobales.TEXT547;
		ButtonAJUSTEStext.text=VariablesGlobales.TEXT543;
		ButtonSALIRtext.text=VariablesGlobales.TEXT544;
		ButtonMENSAJERIAtext.text=VariablesGlobales.TEXT685;
		ButtonMETROtext.text=VariablesGlobales.TEXT704;
		ButtonBUStext.text=VariablesGlobales.TEXT705;
		ButtonESTADISTICAStext.text=VariablesGlobales.TEXT724;
		ButtonTAXIStext.text=VariablesGlobales.TEXT726;
		ButtonCONSTRUIRtext.text=VariablesGlobales.TEXT706;
		ButtonTEXTILtext.text=VariablesGlobales.TEXT707;
		ButtonCALZADOtext.text=VariablesGlobales.TEXT708;
		ButtonINFORMATICAtext.text=VariablesGlobales.TEXT709;
		ButtonJOYERIAtext.text=VariablesGlobales.TEXT711;
		ButtonCOSMETICAtext.text=VariablesGlobales.TEXT710;
		ButtonANIMALEStext.text=VariablesGlobales.TEXT712;
		ButtonALMACENtext.text=VariablesGlobales.TEXT713;
		ButtonALIMENTACIONtext.text=VariablesGlobales.TEXT714;
		ButtonWCtext.text=VariablesGlobales.TEXT715;
		ButtonPAREDEStext.text=VariablesGlobales.TEXT716;
		ButtonSUELOStext.text=VariablesGlobales.TEXT717;
		ButtonPUERTAStext.text=VariablesGlobales.TEXT718;
		ButtonCAJAStext.text=VariablesGlobales.TEXT719;
		ButtonILUMINACIONtext.text=VariablesGlobales.TEXT720;
		ButtonORNAMENTACIONtext.text=VariablesGlobales.TEXT721;
		ButtonVENTILACIONtext.text=VariablesGlobales.TEXT722;
		ButtonDEPORTEStext.text=VariablesGlobales.TEXT723;
		ButtonPREVENCIONtext.text=VariablesGlobales.TEXT725;
    }
	void Update () {
		// Shows the exit sign on every frame while the flag is set. The clock branch further down
		// can still hide it in the same frame when closing was set.
		if(VariablesGlobales.saliendodeljuego) {
			letreroclosingSALIR.SetActive(true);
		}
		if(VariablesGlobales.actualizaidiomamenus) {
			ActualizaTextosMenu();
		}
		//Cada 2 segundos
		contador2+=Time.deltaTime;
		// Throttles the item-count queries to one pass every two seconds of real time.
		if(contador2>2.0f) {
			contador2=0.0f;
			// First pass, taken only once tutorial 8 has been seen. Each of the four item kinds is
			// counted. A kind with zero items shows its warning, brings up the needs panel instead
			// of the events panel, and marks that panel as not cleared. If the tutorial has not
			// been seen, itemsocultos stays true and this pass is tried again two seconds later.
			if(itemsocultos) {
				if(VariablesGlobales.TUTORIAL8VISTO==1) {
				int n=moduloscomunes.CalculaNumeroCajasRegistradoras();
				if(n>0) {
					noitemCAJA.SetActive(false);
					noitemCAJAdesactivado=true;
				}else{
					noitemCAJA.SetActive(true);
					PanelNecesidades.SetActive(true);
					PanelEventos.SetActive(false);
					panelnecesidadesdesactivado=false;
				}
				int n1=moduloscomunes.CalculaNumeroWC();
				if(n1>0) {
					noitemWC.SetActive(false);
					noitemWCdesactivado=true;
				}else{
					noitemWC.SetActive(true);
					PanelNecesidades.SetActive(true);
					PanelEventos.SetActive(false);
					panelnecesidadesdesactivado=false;
				}
				int n2=moduloscomunes.CalculaNumeroCOMIDA();
				if(n2>0) {
					noitemCOMIDA.SetActive(false);
					noitemCOMIDAdesactivado=true;
				}else{
					noitemCOMIDA.SetActive(true);
					PanelNecesidades.SetActive(true);
					PanelEventos.SetActive(false);
					panelnecesidadesdesactivado=false;
				}
				int n3=moduloscomunes.CalculaNumeroSILLAS();
				if(n3>0) {
					noitemSILLAS.SetActive(false);
					noitemSILLASdesactivado=true;
				}else{
					noitemSILLAS.SetActive(true);
					PanelNecesidades.SetActive(true);
					PanelEventos.SetActive(false);
					panelnecesidadesdesactivado=false;
				}
				// After this, only the else branch runs.
				itemsocultos=false;
				}
			}else{
				// Later passes recount only the kinds that have not been found yet. Once a kind is
				// found, its warning stays hidden even if its count later drops to zero.
				if(!noitemCAJAdesactivado) {
				int n=moduloscomunes.CalculaNumeroCajasRegistradoras();
				if(n>0) {
					noitemCAJA.SetActive(false);
					noitemCAJAdesactivado=true;
				}
				}
				if(!noitemWCdesactivado) {
				int n1=moduloscomunes.CalculaNumeroWC();
				if(n1>0) {
					noitemWC.SetActive(false);
					noitemWCdesactivado=true;
				}
				}
				if(!noitemCOMIDAdesactivado) {
				int n2=moduloscomunes.CalculaNumeroCOMIDA();
				if(n2>0) {
					noitemCOMIDA.SetActive(false);
					noitemCOMIDAdesactivado=true;
				}
				}
				if(!noitemSILLASdesactivado) {
				int n3=moduloscomunes.CalculaNumeroSILLAS();
				if(n3>0) {
					noitemSILLAS.SetActive(false);
					noitemSILLASdesactivado=true;
				}
				}
				// Runs while the needs panel has not been cleared. This includes the case where
				// the first pass found all four kinds, because the flag defaults to false. The
				// panel is swapped for the events panel once all four counts are nonzero.
				if(!panelnecesidadesdesactivado) {
					//mira a ver si hoy hay evento
					moduloscomunes.Compruebasihoyhayevento();
					moduloscomunes.ActualizaCalendarioEvento();
					TextoEventos.text=VariablesGlobales.siguienteevento;
				    //fin de evento
				    int comprueba1=moduloscomunes.CalculaNumeroCajasRegistradoras();
					int comprueba2=moduloscomunes.CalculaNumeroWC();
					int comprueba3=moduloscomunes.CalculaNumeroCOMIDA();
					int comprueba4=moduloscomunes.CalculaNumeroSILLAS();
					if(comprueba1!=0 && comprueba2!=0 && comprueba3!=0 && comprueba4!=0) {
						PanelNecesidades.SetActive(false);
						moduloscomunes.ActualizaCalendarioEvento();
						TextoEventos.text=VariablesGlobales.siguienteevento;
						PanelEventos.SetActive(true);
						panelnecesidadesdesactivado=true;
					}
				}
			}
		}
		// Shown every frame while the flag is on and the mode is 0. Nothing in this class hides
		// it.
		if(VariablesGlobales.ActivaBlackFriday) {
			//activa la plantilla
			if(VariablesGlobales.mododejuego==0)
				PanelINFOBLACKFRIDAY.SetActive(true);
		}
		// Total points are rebuilt every frame from their two parts.
		VariablesGlobales.PUNTOSDEAGRADO=VariablesGlobales.PUNTOSDEAGRADOA+VariablesGlobales.PUNTOSDEAGRADOB;
		// The label shows DINEROCONTADOR, a display counter that steps toward DINERO, rounded to
		// two decimals.
		textodinero.text=Math.Round(VariablesGlobales.DINEROCONTADOR,2).ToString()+"$";
		VariablesGlobales.DINERO=VariablesGlobales.DINEROA+VariablesGlobales.DINEROB;
		// Negative means the display is below the real money (income); positive means it is above
		// (spending). For example, a display of 100 with real money of 150 gives -50.
		float razondinero = VariablesGlobales.DINEROCONTADOR-VariablesGlobales.DINERO;
		// Records a gain only when it exceeds 9 and no gain is already pending. In the example
		// above, dineroganadoacumulado becomes 50.
		if (razondinero < -9 && !VariablesGlobales.muestradineroganado) {
			VariablesGlobales.muestradineroganado=true;
			VariablesGlobales.dineroganadoacumulado=(float)Math.Abs(Math.Round(razondinero,2));
		}
		// The counter climbs by a step per frame sized by the gap: 24 above 5000, 12 above 2000,
		// otherwise 2. A gap of 3000 adds 12 per frame, shown in green.
		if(razondinero < -1) {
			float analizaresto=VariablesGlobales.DINERO-VariablesGlobales.DINEROCONTADOR;
			if(analizaresto>5000) {
				VariablesGlobales.DINEROCONTADOR+=24;
			}else if(analizaresto>2000) {
				VariablesGlobales.DINEROCONTADOR+=12;
			}else {
				VariablesGlobales.DINEROCONTADOR+=2;
			}
			textodinero.color=new Color(0.0f,0.9f,0.0f);
		}else if(razondinero>1) {
			if(razondinero>500) {
				VariablesGlobales.DINEROCONTADOR-=12;
			}else if(razondinero>200){
				VariablesGlobales.DINEROCONTADOR-=8;
			}else {
				VariablesGlobales.DINEROCONTADOR-=2;
			}
			textodinero.color=new Color(0.9f,0.0f,0.0f);
		}else {
			textodinero.color=new Color(0.2f,0.2f,0.2f);
			VariablesGlobales.DINEROCONTADOR=VariablesGlobales.DINERO;
		}

		//Mensaje de no dinero
		if(VariablesGlobales.mensajenodinero) {
			Panelnodinero.SetActive(true);
			// Scaled by game speed, so at speed 2 the panel stays for about one real second.
			contadornodinero+=Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;
			if(contadornodinero>2.0f) {
				Panelnodinero.SetActive(false);
				VariablesGlobales.mensajenodinero=false;
				contadornodinero=0.0f;
			}
		}
		//INFORMACIÓN DE ITEMS EN ESTANTERÍAS
		if(VariablesGlobales.mododejuego==1 || VariablesGlobales.mododejuego==12) {//arrastrando item
			if(VariablesGlobales.arrastrandoitem) {
				if(VariablesGlobales.muestradescripcionestanteria) {
					VariablesGlobales.muestradescripcionestanteria=false;
					if(VariablesGlobales.descripcionestanteria!=string.Empty || VariablesGlobales.modeloestanteria!=string.Empty){
						PanelINFOITEM.SetActive(true);
						textoinfoitem.text=VariablesGlobales.descripcionestanteria;
						textoinfoitem2.text=VariablesGlobales.modeloestanteria;
					}
				}
			}else {
				//oculta descripión
				PanelINFOITEM.SetActive(false);
			}
		}else{//o bien no esta en el modo juego
			PanelINFOITEM.SetActive(false);
		}
		//solo contabiliza en el juego
		if(VariablesGlobales.mododejuego==0 || VariablesGlobales.mododejuego==3 || VariablesGlobales.mododejuego==4) {
			contador+=Time.deltaTime;
			// Every 3 seconds the label turns green if the points rose since the last check, or
			// red if they fell. If they are equal it keeps its colour.
			if(contador>3) {
				if(contadorpuntosdeagrado<VariablesGlobales.PUNTOSDEAGRADO) {
					textopuntosagrado.color=new Color(0f,255f,0f,255f);
				}
				if(contadorpuntosdeagrado>VariablesGlobales.PUNTOSDEAGRADO) {
					textopuntosagrado.color=new Color(255f,0f,0f,255f);
				}
				contadorpuntosdeagrado=VariablesGlobales.PUNTOSDEAGRADO;
				contador=0.0f;
				// When JOBVERSION is false, CONFIG4 holds the level last reached through the
				// level-up path. A zero CONFIG4 is seeded from NIVEL. If NIVEL gets more than 2
				// above it, for example CONFIG4 5 and NIVEL 8, NIVEL is set back to 5 and the
				// threshold is recomputed.
				if(VariablesGlobales.JOBVERSION==false) {
				//control de nivel pirateado!!
				if(VariablesGlobales.CONFIG4==0.0f) {
					VariablesGlobales.CONFIG4=VariablesGlobales.NIVEL;
				}else{
					float calcula=VariablesGlobales.NIVEL - VariablesGlobales.CONFIG4;
					if(calcula>2) {
						Debug.Log("detectado pirateo de niveles en: "+VariablesGlobales.NIVEL);
						VariablesGlobales.NIVEL=Mathf.CeilToInt(VariablesGlobales.CONFIG4);
						CalculaPuntosProximoNivel();
					}
				}
				//fin de control
				}
				// Compares against the cached threshold, recomputes it for the current level, and
				// levels up only if the points are still above it. Because the cached value starts
				// at 0, the first check just computes the threshold. At most one level is gained
				// per check. Level 1 needs over 50 points; the next threshold is 2*50*1.6=160.
				if(VariablesGlobales.PUNTOSDEAGRADO>puntosdeproximonivel && (VariablesGlobales.NIVEL<VariablesGlobales.NIVELMAXIMO)) {
					CalculaPuntosProximoNivel();
					if(VariablesGlobales.PUNTOSDEAGRADO>puntosdeproximonivel) {
						VariablesGlobales.subistedenivel=true;
						VariablesGlobales.NIVEL++;
						moduloscomunes.CalculaNumerodePlantasDisponibles();
						// Keeps CONFIG4 equal to NIVEL after a legitimate level-up, so the level
						// check above does not roll it back.
						VariablesGlobales.CONFIG4=VariablesGlobales.NIVEL;
						// Specific levels pass fixed achievement ids to ActivaLogroConseguido.
						if(VariablesGlobales.NIVEL==2) {
							moduloscomunes.ActivaLogroConseguido(7);
						}
						if(VariablesGlobales.NIVEL==4) {
							moduloscomunes.ActivaLogroConseguido(9);
						}
						if(VariablesGlobales.NIVEL==6) {
							moduloscomunes.ActivaLogroConseguido(11);
						}
						if(VariablesGlobales.NIVEL==10) {
							moduloscomunes.ActivaLogroConseguido(13);
						}
						if(VariablesGlobales.NIVEL==15) {
							moduloscomunes.ActivaLogroConseguido(15);
						}
						if(VariablesGlobales.NIVEL==18) {
							moduloscomunes.ActivaLogroConseguido(16);
						}
						if(VariablesGlobales.NIVEL==20) {
							moduloscomunes.ActivaLogroConseguido(20);
						}
						if(VariablesGlobales.NIVEL==25) {
							moduloscomunes.ActivaLogroConseguido(23);
						}
						if(VariablesGlobales.NIVEL==30) {
							moduloscomunes.ActivaLogroConseguido(27);
						}
						// Recomputes the threshold for the new level, so the points label shows
						// the next target.
						CalculaPuntosProximoNivel();
						//ACTIVA EL NIVEL DE JUEGO CELEBRAR
						if(VariablesGlobales.mododejuego!=0 && VariablesGlobales.mododejuego!=4) {
							GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoJuegoenMarcha();
						}
						PanelINFOSUBIDADENIVEL.SetActive(true);
					}
				}
			}
			//CALCULA TIEMPO
			textodia.text=VariablesGlobales.TEXT4+": "+VariablesGlobales.DIA.ToString()+" - "+VariablesGlobales.inicialessemana;
			// HORA accumulates game-scaled seconds. In mode 4 it is added a second time after
			// horaantigua is read, so the clock runs twice as fast.
			VariablesGlobales.HORA+=Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;
			int horaantigua= Mathf.CeilToInt(VariablesGlobales.HORA);
			int num1=VariablesGlobales.SEGUNDOSPORCADAHORA;
			if(VariablesGlobales.mododejuego==4) {
				VariablesGlobales.HORA+=Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;
			}
			// Reduces to hora = 10 + horaspasadas, where horaspasadas = ceil(HORA/num1) - 1.
			// Tracing with num1 = 6 and HORA = 13.2: horaantigua = 14 and hora = 9 + 3 = 12. Then
			// minutos = 14 - 3 = 11, horaspasadas = 2, minutos = 11 - 2*5 = 1, and 1*(60/6) = 10,
			// giving "12:10".
			int hora=9+Mathf.CeilToInt(VariablesGlobales.HORA/num1);
			int minutos=horaantigua-(Mathf.CeilToInt(VariablesGlobales.HORA/num1));
			int horaspasadas=(horaantigua-minutos-1);
			VariablesGlobales.horaspasadas=horaspasadas;
			minutos=minutos-(horaspasadas*(num1-1));
			if(minutos==num1) {
				minutos=0;
			}else {
				// 60/num1 is integer division, so each step of minutos is a whole number of
				// displayed minutes.
				minutos=minutos*(60/num1);
			}
			// Pads single-digit minutes so that 10:0 displays as 10:00.
			if(minutos<10) {
				textohora.text=hora.ToString()+":0"+minutos.ToString();
			}else {
				textohora.text=hora.ToString()+":"+minutos.ToString();
			}

			// From ten hours passed (displayed hour 20) the time turns red, the exit sign is shown
			// once, and the menu is asked to refresh.
			if(horaspasadas>9) {
				if(!closing) {
					closing=true;
					letreroclosingSALIR.SetActive(true);
				}
				textohora.color=new Color(255f,0f,0f,255f);
				VariablesGlobales.actualizamenu=true;
			}else {
				if(closing) {
					closing=false;
					letreroclosingSALIR.SetActive(false);
				}
				textohora.color=new Color(0f,0f,0f,255f);
			}
			if(horaspasadas>10 && closing) {
				closing=false;
				letreroclosingSALIR.SetActive(false);
			}
			//FINALIZA EL DÍA
			if(horaspasadas>13) {
				FinalizaDia();
			}
			//CALCULO DEL NIVEL DE FPS
			deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
			VariablesGlobales.FPS=Mathf.CeilToInt(1.0f/deltaTime);
			textonivel.text=VariablesGlobales.TEXT1+": "+VariablesGlobales.NIVEL.ToString();
			textopuntosagrado.text=VariablesGlobales.PUNTOSDEAGRADO.ToString()+"/"+puntosdeproximonivel.ToString();
		}//FIN DE DEPENDENCIA DE MODOJUEGO
	}//FIN DE UPDATE
	/// <summary>
	/// The multiplier is 1 + (level - 1) * 0.6 and the threshold is ceil(level * 50 * multiplier).
	/// Level 3 gives 1 + 2*0.6 = 2.2 and 3*50*2.2 = 330.
	/// </summary>
	public void CalculaPuntosProximoNivel() {
		incrementadordenivel=1+(VariablesGlobales.NIVEL-1)*incrementadordenivelfijo;
		puntosdeproximonivel=Mathf.CeilToInt(VariablesGlobales.NIVEL*50*incrementadordenivel);
	}//fin de CalculaPuntosProximoNivel
	/// <summary>
	/// Called from Update once the clock passes the end of the day. It rolls every piece of day
	/// state forward, and its saves come after the values they store have been changed.
	/// </summary>
	void FinalizaDia() {
		//gallo
			objetosonido=Instantiate(Resources.Load("AUDIOgallo")) as GameObject;
			sonido=objetosonido.GetComponent<AudioSource>();
			audioclipsonido=sonido.clip;
			sonido.volume=VariablesGlobales.VOLUMENFX;
			sonido.Play();
			// Saves the current weekday before the day counter advances and CalculaDiadelaSemana
			// replaces it.
			VariablesGlobales.inicialesdiaanterior=VariablesGlobales.DiadelaSemana;
		VariablesGlobales.DIA++;
		// On a run at the highest unlocked difficulty (1 or 2), ending a day past day 3 unlocks
		// the next difficulty and saves the player config. At most one step is unlocked per day
		// end.
		switch(VariablesGlobales.NIVELDIFICULTADDESBLOQUEADO) {
		case 1:
			if(VariablesGlobales.DIA>3 && VariablesGlobales.NiveldeDificultad==1) {
				VariablesGlobales.NIVELDIFICULTADDESBLOQUEADO=2;
				GameObject.Find("LevelControl").GetComponent<moduloscomunes>().GuardaPlayerConfigenFicheroCONFIG();
			}
			break;
		case 2:
			if(VariablesGlobales.DIA>3 && VariablesGlobales.NiveldeDificultad==2) {
				VariablesGlobales.NIVELDIFICULTADDESBLOQUEADO=3;
				GameObject.Find("LevelControl").GetComponent<moduloscomunes>().GuardaPlayerConfigenFicheroCONFIG();
			}
			break;
		}
			// DIA has already been incremented, so the divisor is the number of finished days.
			// After day 4, DIA is 5 and 200 sales give 50 per day.
			float ratioventas=(float)VariablesGlobales.VentasTotales / ((float)VariablesGlobales.DIA -1.0f);
			VariablesGlobales.RatioVentasDiarias=ratioventas;
			// The clock restarts at zero before the weekday and next-Friday values are recomputed
			// on LevelControl.
			VariablesGlobales.HORA=0.0f;
			GameObject.Find("LevelControl").GetComponent<moduloscomunes>().CalculaDiadelaSemana();
			GameObject.Find("LevelControl").GetComponent<moduloscomunes>().CalculaDiaProximoViernes();
			// Lighting is reset, and Black Friday visibility is reapplied after the calendar
			// values above have been updated.
			AclaraFondo();
			ActivaDesactivaBlackFriday();
			//GASTOS DÍA
			//número de empleados
			if(VariablesGlobales.NumerodeEmpleadosExistentes>0) {
				for (int queempleado=1;queempleado<(VariablesGlobales.NumerodeEmpleadosExistentes+1);queempleado++) {
					int tipoempleado=VariablesGlobales.empleados[queempleado,3];
					switch(tipoempleado) {
					case 0:
						VariablesGlobales.GastosDiariosSalarios+=12;
						break;
					case 1:
						VariablesGlobales.GastosDiariosSalarios+=15;
						break;
					case 2:
						VariablesGlobales.GastosDiariosSalarios+=10;
						break;
					case 3:
						VariablesGlobales.GastosDiariosSalarios+=12;
						break;
					case 4:
						VariablesGlobales.GastosDiariosSalarios+=20;
						break;
					}
				}
			}
			//cajeros
			if(VariablesGlobales.cajasregistradorasenescenario>0) {
				VariablesGlobales.GastosDiariosSalarios+=VariablesGlobales.cajasregistradorasenescenario*15;
			}
			//se lo restamos
			moduloscomunes.RestaDinero(VariablesGlobales.GastosDiariosSalarios);
			//PUNTOS DE AGRADO A PARTIR DE AHORA NEGATIVOS PUEDEN SER
			float operapuntos=(VariablesGlobales.PuntosPositivosDiarios-VariablesGlobales.PuntosNegativosDiarios);
			if(operapuntos>100.0f) {
				VariablesGlobales.PUNTOSDEAGRADOA+=(int)operapuntos/10;
			}
			// Mode 5 is outside the modes that advance the clock, which stops the day-end
			// condition from firing again.
			VariablesGlobales.mododejuego=5;
			VariablesGlobales.actualizamenu=true;
			//MUESTRA INFORME DE EVENTO
			if(VariablesGlobales.eventoencurso!=string.Empty ) {
				VariablesGlobales.muestrainformeevento=true;
				moduloscomunes.CalculaPrimerLunes();
				VariablesGlobales.actualizamenuINFORME=VariablesGlobales.diasemana;
			}else {
				VariablesGlobales.muestrainformeevento=false;
				//mira a ver si hoy hay evento
				moduloscomunes.Compruebasihoyhayevento();
				moduloscomunes.ActualizaCalendarioEvento();
				TextoEventos.text=VariablesGlobales.siguienteevento;
				//fin de evento
			}
			//CALCULA GASTO LUZ
			moduloscomunes.CalculaGastoLuz();
			moduloscomunes.CalculaGastoVentilacion();
			//PASO DE VISITANTES ES BENEFICIO CASH
			VariablesGlobales.BeneficiosDiariosVisitas+=VariablesGlobales.premiodinero;
			//LOGROS
			if(VariablesGlobales.DINEROACUMULADO>2000) {moduloscomunes.ActivaLogroConseguido(1);}
			if(VariablesGlobales.DINEROACUMULADO>5000) {moduloscomunes.ActivaLogroConseguido(2);}
			if(VariablesGlobales.DINEROACUMULADO>10000) {moduloscomunes.ActivaLogroConseguido(3);}
			if(VariablesGlobales.DINEROACUMULADO>15000) {moduloscomunes.ActivaLogroConseguido(4);}
			if(VariablesGlobales.DINEROACUMULADO>25000) {moduloscomunes.ActivaLogroConseguido(5);}
			if(VariablesGlobales.DINEROACUMULADO>35000) {moduloscomunes.ActivaLogroConseguido(6);}
			if(VariablesGlobales.DINEROACUMULADO>50000) {moduloscomunes.ActivaLogroConseguido(18);}
			if(VariablesGlobales.DINEROACUMULADO>70000) {moduloscomunes.ActivaLogroConseguido(19);}
			if(VariablesGlobales.DINEROACUMULADO>100000) {moduloscomunes.ActivaLogroConseguido(25);}
			if(VariablesGlobales.DINEROACUMULADO>150000) {moduloscomunes.ActivaLogroConseguido(26);}
			if(VariablesGlobales.DINEROACUMULADO>250000) {moduloscomunes.ActivaLogroConseguido(29);}
			if(VariablesGlobales.DINEROACUMULADO>500000) {moduloscomunes.ActivaLogroConseguido(30);}
			//RESUELVE ESTADISTICAS
			moduloscomunes.AlmacenaEstadisticasenMatriz();//move los resultados actuales
			GameObject.Find("LevelControl").GetComponent<moduloscomunes>().EliminaPedidosCaducados();
			//GUARDA EL DÍA
			GameObject.Find("LevelControl").GetComponent<moduloscomunes>().GuardarNivel();
	}//fin de FinalizaDia
	//
	//BLACK FRIDAY
	public void ActivaDesactivaBlackFriday() {
		// Finds every object tagged BLACKFRIDAY on each call. They become opaque when BLACKFRIDAY
		// is true and zero-alpha otherwise. ActivaBlackFriday is set only in the true branch and
		// is not cleared here.
		if(VariablesGlobales.BLACKFRIDAY==true) {
			objetosblackfridays = GameObject.FindGameObjectsWithTag("BLACKFRIDAY");
			foreach (GameObject objetoblackfriday in objetosblackfridays) {
				objetoblackfriday.GetComponent<SpriteRenderer>().color=new Color(255f,255f,255f,255f);
			}
			VariablesGlobales.ActivaBlackFriday=true;
		}else {
			objetosblackfridays = GameObject.FindGameObjectsWithTag("BLACKFRIDAY");
			foreach (GameObject objetoblackfriday in objetosblackfridays) {
				objetoblackfriday.GetComponent<SpriteRenderer>().color=new Color(255f,255f,255f,0f);
			}
		}
	}//FIN DE BLACK FRIDAY
	//
	private void AclaraFondo() {
		VariablesGlobales.horaantigua=0;
		VariablesGlobales.horaspasadas=0;
		fondopantalla.GetComponent<SpriteRenderer>().color=new Color(255f,255f,255f,255f);
		fondopantalla2.GetComponent<SpriteRenderer>().color=new Color(255f,255f,255f,255f);
			objetososcuritos = GameObject.FindGameObjectsWithTag("SeOscurece");
			foreach (GameObject objetooscuro in objetososcuritos) {
				objetooscuro.GetComponent<SpriteRenderer>().color=new Color(255f,255f,255f,255f);
			}
	}
}//FIN DE CLASE
