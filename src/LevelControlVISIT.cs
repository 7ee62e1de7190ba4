/*
 * Runs the street scene of the visit level. Awake finds UI panels and scene objects by hierarchy
 * path, sets the shared game mode to street mode (0), and has the moduloscomunes component on
 * "LevelControl" load the visited level and count the people in the scene. Each frame, Update
 * reads and writes static state in VariablesGlobales. In mode 0 it runs timers that spawn buses,
 * metros, taxis, cars and delivery vans through moduloscomunes, and it animates a short-lived
 * money-earned popup. A switch on VariablesGlobales.mododejuego then sets panel visibility once
 * per request, gated by the actualizamenu flag, which other code sets to true and each case
 * clears. Night tinting is applied by OscureceFondo, which keeps the last hour it processed in
 * VariablesGlobales.horaantigua.
 */
using UnityEngine.UI;
using UnityEngine;

public class LevelControlVISIT : MonoBehaviour
{
	 private GameObject fondopantalla;
	 private GameObject fondopantalla2;
	 private int horaantigua;
	 private float incrementador=1.0f;
	
	private GameObject PanelMENU;
	private GameObject PanelDIA;
	private GameObject PanelDINERO;
	private GameObject PanelPUNTOSAGRADO;
	private GameObject PanelESTADISTICA;
	private GameObject PanelCOMPRARPLANTA;
	private GameObject PanelDESIGN;
	private GameObject PanelINFOSUBIDADENIVEL;
	private GameObject PanelINFOBLACKFRIDAY;
	private GameObject PanelCAPTURA;
	private GameObject PanelPAPELERA;
	private GameObject PanelLOGROS;
	private GameObject PanelRANKINGS;
	private GameObject PanelBUY;
	private GameObject PanelCONTRATAR;
	private GameObject PanelEMPLEADOS;
	private GameObject PanelINFO;
	private GameObject PanelAJUSTES;
	private GameObject PanelBOLSADEREGALO;
	private GameObject PanelPRODUCTODESBLOQUEADO;
	private GameObject PanelJACKPOT;
	private GameObject PanelVideoJackpot;
	private GameObject PanelDineroGanado;
	private GameObject PanelCreditos;
	private GameObject PanelIdioma;
	private GameObject PanelLoadingVisita;
	private GameObject PanelINCIDENCIAS;
	private Image ImagenPanelDineroGanado;
	/// <summary>
	/// Local y of the money-earned popup, captured in Awake so the popup can be moved back after
	/// each downward float animation.
	/// </summary>
	private float posyPanelDineroGanado;

	private Text textodineroganado;
	private Text textoloadingvisita;
	private Text textousuario;


	/// <summary>
	/// Current alpha of the money-earned popup. It drops by 0.25 per second while the popup shows
	/// and goes back to 1 when the popup hides.
	/// </summary>
	private float alfacurrent=1.0f;
	/// <summary>
	/// Seconds left on the money-earned popup. It is set to 3.7 when the popup opens and forced to
	/// exactly 0 when it runs out. Modes 0 and 4 open a new popup only when this equals 0.0f.
	/// </summary>
	private float contadordineroganado;
	

	private GameObject PanelBUYButton3B;
	private GameObject IndicadorLogrosPorRecoger;
	private GameObject BotonPlanta2;
	private GameObject BotonPlanta3;
	private GameObject BotonPlanta4;
	private GameObject BotonPlanta5;
	private GameObject BotonPlanta6;
	private GameObject BotonPlanta7;
	private GameObject BotonPlanta8;
	private GameObject BotonPlanta9;
	private GameObject BotonPlanta10;

	public GameObject respawnPrefab;
	public GameObject[] objetososcuritos;

	/// <summary>
	/// Public, so its starting value comes from the inspector. Mode 8 adds frame time to it and
	/// opens PanelCAPTURA once it exceeds 1 second, then resets it to 0.
	/// </summary>
	public float retardoabrirmenu;
	
	
	private Text ButtonBUYfacebook;
	private Text ButtonBUYtwitter;
	private Text ButtonBUYvideo;
	private GameObject ButtonRanking;
	private GameObject ButtonContratar;
	private GameObject ButtonMensajes;
	private GameObject ButtonLogros;
	private GameObject ButtonVisitar;
	private GameObject ButtonALIMENTACION;
	private GameObject ButtonWC;
	private GameObject ButtonPAREDES;
	private GameObject ButtonSUELOS;
	private GameObject ButtonPUERTAS;
	private GameObject ButtonCAJAS;
	private GameObject ButtonILUMINACION;
	private GameObject ButtonORNAMENTACION;

	private GameObject PanelUPDATEVERSION;
	private bool comprobacionversionhecha;

	/// <summary>
	/// Spawn timers. Each one accumulates Time.deltaTime scaled by
	/// VariablesGlobales.VELOCIDADJUEGO, so the spawn rate follows the game speed rather than
	/// wall-clock time.
	/// </summary>
	float contadorpedidos;
	float contadorbus;
	float contadormetro;
	float contadorcoches;
	float contadortaxis;
	/// <summary>
	/// Bus line checked at the next bus interval. It cycles through 1..11, one line per interval.
	/// </summary>
	int lineadebusencurso=1;
	/// <summary>
	/// Metro line checked at the next metro interval. It cycles through 1..7.
	/// </summary>
	int lineademetroencurso=1;
	/// <summary>
	/// Taxi company index checked at the next taxi interval. It is zero-based and wraps at
	/// VariablesGlobales.empresasdetaxisexistentes.
	/// </summary>
	int empresadetaxiencurso=0;

	GameObject letreroparking;

	void Awake ()
	{
		// Setting mode 0 together with actualizamenu=true makes the first Update run the
		// street-mode layout in case 0 of the switch.
		VariablesGlobales.mododejuego = 0;
		
		VariablesGlobales.actualizamenu = true;
		fondopantalla = GameObject.Find ("background");
		fondopantalla2 = GameObject.Find ("background2");
		PanelMENU=GameObject.Find("PanelMENU");
		PanelDIA=GameObject.Find("PanelDIA");
		PanelDINERO=GameObject.Find("PanelDINERO");
		PanelPUNTOSAGRADO=GameObject.Find("PanelPUNTOSAGRADO");
		// GameObject.Find only returns active objects. These lookups and the stored y position
		// must therefore happen before the popup and loading panels are deactivated below, or they
		// would come back null.
		PanelDineroGanado=GameObject.Find("PanelDINERO/PanelDineroGanado");
		textodineroganado=GameObject.Find("PanelDINERO/PanelDineroGanado/textodineroganado").GetComponent<Text>();
		ImagenPanelDineroGanado=GameObject.Find("PanelDINERO/PanelDineroGanado").GetComponent<Image>();
		posyPanelDineroGanado=PanelDineroGanado.transform.localPosition.y;
		PanelDineroGanado.SetActive(false);
		PanelLoadingVisita=GameObject.Find("PanelLoadingVisita");
		textoloadingvisita=PanelLoadingVisita.GetComponentInChildren<Text>();
		PanelLoadingVisita.SetActive(false);
		textousuario=GameObject.Find("PanelPUNTOSAGRADO/PanelUSUARIO/textousuario").GetComponent<Text>();
		letreroparking=GameObject.Find("salidaentradaparking/letreroparking");

		// The level is loaded before the people count is calculated. The second call works on
		// whatever the first one puts in the scene.
		GameObject.Find("LevelControl").GetComponent<moduloscomunes>().CargarNivelVISIT();
	
		GameObject.Find("LevelControl").GetComponent<moduloscomunes>().CalculaGenteenEscenario();
		// Looked up after the loading calls, so this path must still be active at that point for
		// Find to return it. Update dereferences it on its first frame.
		PanelUPDATEVERSION=GameObject.Find("PanelDINERO/PanelUpdateVersion");

	}

	/// <summary>
	/// Recomputes the free parking places, then asks the parking sign to refresh itself. If the
	/// sign was not found in Awake, only the recount runs.
	/// </summary>
	void ActivaLetreroPk()
	{
		// This check clears nothing. VariablesGlobales.actualizaletreroparking stays as it is
		// here, so Update calls this method on every frame while that flag is true.
		moduloscomunes.CalculaPlazasdeParkingLibres();
		if(letreroparking!=null)
		{
			letreroparking.GetComponent<parkinkletreroplazas>().ActivaLetreroParking();
		}
		
	}

	/// <summary>
	/// Shows floor button N (N = 2..10) only while VariablesGlobales.NumerodePlantasTotales is
	/// below N. With 4 total floors, buttons 2–4 are hidden and 5–10 are shown. Null buttons are
	/// skipped.
	/// </summary>
	void ActivaPlantas()
	{
		if(VariablesGlobales.NumerodePlantasTotales<2)
		{
			if(BotonPlanta2!=null)
			{
				BotonPlanta2.SetActive(true);
			}
		}
		else
		{
			if(BotonPlanta2!=null)
			{
				BotonPlanta2.SetActive(false);
			}
		}
		if(VariablesGlobales.NumerodePlantasTotales<3)
		{
			if(BotonPlanta3!=null)
			{
				BotonPlanta3.SetActive(true);
			}
		}
		else
		{
			if(BotonPlanta3!=null)
			{
				BotonPlanta3.SetActive(false);
			}
		}
		if(VariablesGlobales.NumerodePlantasTotales<4)
		{
			if(BotonPlanta4!=null)
			{
				BotonPlanta4.SetActive(true);
			}
		}
		else
		{
			if(BotonPlanta4!=null)
			{
				BotonPlanta4.SetActive(false);
			}
		}
		if(VariablesGlobales.NumerodePlantasTotales<5)
		{
			if(BotonPlanta5!=null)
			{
				BotonPlanta5.SetActive(true);
			}
		}
		else
		{
			if(BotonPlanta5!=null)
			{
				BotonPlanta5.SetActive(false);
			}
		}
		if(VariablesGlobales.NumerodePlantasTotales<6)
		{
			if(BotonPlanta6!=null)
			{
				BotonPlanta6.SetActive(true);
			}
		}
		else
		{
			if(BotonPlanta6!=null)
			{
				BotonPlanta6.SetActive(false);
			}
		}
		if(VariablesGlobales.NumerodePlantasTotales<7)
		{
			if(BotonPlanta7!=null)
			{
				BotonPlanta7.SetActive(true);
			}
		}
		else
		{
			if(BotonPlanta7!=null)
			{
				BotonPlanta7.SetActive(false);
			}
		}
		if(VariablesGlobales.NumerodePlantasTotales<8)
		{
			if(BotonPlanta8!=null)
			{
				BotonPlanta8.SetActive(true);
			}
		}
		else
		{
			if(BotonPlanta8!=null)
			{
				BotonPlanta8.SetActive(false);
			}
		}
		if(VariablesGlobales.NumerodePlantasTotales<9)
		{
			if(BotonPlanta9!=null)
			{
				BotonPlanta9.SetActive(true);
			}
		}
		else
		{
			if(BotonPlanta9!=null)
			{
				BotonPlanta9.SetActive(false);
			}
		}
		if(VariablesGlobales.NumerodePlantasTotales<10)
		{
			if(BotonPlanta10!=null)
			{
				BotonPlanta10.SetActive(true);
			}
		}
		else
		{
			if(BotonPlanta10!=null)
			{
				BotonPlanta10.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Order per frame: a one-time version panel check, the user name label, the load timer, mode-0
	/// spawning, the money popup animation, the shelf-click cooldown, and finally the panel layout
	/// for the current mode.
	/// </summary>
	void Update ()
	{
		//ACTUALIZAMOS EL TEMA DEL PANEL INFORMATIVO DE ACTUALIZACION DE VERSION
		if(!comprobacionversionhecha)
		{
			// Runs only on the first frame. Afterwards comprobacionversionhecha stays true for the
			// lifetime of this component, so later changes to TIENESVERSIONDESFASADA are not
			// reflected.
			if(VariablesGlobales.TIENESVERSIONDESFASADA)
			{
				PanelUPDATEVERSION.SetActive(true);

			}
			else
			{
				PanelUPDATEVERSION.SetActive(false);
			}
			
			
			comprobacionversionhecha=true;
		}
		// Rewritten every frame, so any change to VISITname shows up immediately.
		textousuario.text=VariablesGlobales.VISITname;
		// Counts real (unscaled by VELOCIDADJUEGO) seconds since the level loaded.
		VariablesGlobales.horadesdecargadodenivel +=Time.deltaTime;
		//CREACION AUTOMATICA DE COSAS POR NORMAS DE JUEGO EN CURSO
		if(VariablesGlobales.mododejuego==0)
		{	
			//GENERA AUTOBUSES
			if(VariablesGlobales.horaspasadas<=9)
			{
				// Bus, metro and taxi spawning only runs while VariablesGlobales.horaspasadas is 9
				// or less. Cars and delivery orders below keep running at any hour.
				contadorbus+=Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;
				if(contadorbus>VariablesGlobales.frecuenciallegadaautobus)
				{
					
					// Column 0 of a bus line's row acts as its enabled flag (1 = runs). The line
					// index advances whether or not a bus was created, so a disabled line simply
					// uses up its slot in the rotation.
					if(VariablesGlobales.autobuses[lineadebusencurso,0]==1)
					{
						bool aux;
						// The return value is stored but not acted on. CalculaSiguienteBus runs
						// even if creation returned false.
						aux=moduloscomunes.CreaBus(lineadebusencurso);
						moduloscomunes.CalculaSiguienteBus(lineadebusencurso);
					}
					
					contadorbus=0;
					lineadebusencurso++;
					if(lineadebusencurso>11)
					{
						lineadebusencurso=1;
					}
				}
				//GENERA METROS
				contadormetro+=Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;
				if(contadormetro>VariablesGlobales.frecuenciallegadametro)
				{	
					if(VariablesGlobales.metros[lineademetroencurso,0]==1)
					{
						bool aux;
						aux=moduloscomunes.CreaMetro(lineademetroencurso);
						moduloscomunes.CalculaSiguienteMetro(lineademetroencurso);
						
					}
					
					contadormetro=0;
					lineademetroencurso++;
					if(lineademetroencurso>7)
					{
						lineademetroencurso=1;
					}
				}
				//GENERA TAXIS
				if(VariablesGlobales.taxiscontratados>0)
				{
					contadortaxis+=Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;
					if(contadortaxis>VariablesGlobales.frecuenciallegadataxi)
					{
						//ALGORITMO PARA QUE NO APAREZCA LA MISMA LINEA DE TAXI COMPLETA
						
			
						if(VariablesGlobales.taxis[empresadetaxiencurso,0]>0)
						{
							
							bool aux;
							aux=moduloscomunes.CreaTaxi(empresadetaxiencurso);
							
						}
						
						// After advancing (and wrapping at empresasdetaxisexistentes), the loop
						// below skips companies whose count is 0. For example, with 3 companies
						// and counts {2,0,1}, starting at 0 the next picks are 2, then 0. This
						// loop ends only if some company has a nonzero count.
						contadortaxis=0;
						empresadetaxiencurso++;
						if(empresadetaxiencurso==VariablesGlobales.empresasdetaxisexistentes)
						{
							empresadetaxiencurso=0;
						}
						while(VariablesGlobales.taxis[empresadetaxiencurso,0]==0)
						{
							empresadetaxiencurso++;
							if(empresadetaxiencurso==VariablesGlobales.empresasdetaxisexistentes)
							{
								empresadetaxiencurso=0;
							}
						}
					}

				}

			}
			//SI HAY QUE ACTUALIZAR EL LETRERO DE PK DE LA ENTRADA NIVEL 1 FAKE
			if(VariablesGlobales.actualizaletreroparking)
			{
				// The parking sign is refreshed whenever VariablesGlobales.actualizaletreroparking
				// is set, at any hour, as long as the mode is 0.
				ActivaLetreroPk();
			}

			//GENERA COCHES
			contadorcoches+=Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;
			if(contadorcoches>VariablesGlobales.frecuenciallegadacoches)
			{
				// The timer resets whether or not a car was actually created, so a failed attempt
				// waits a full interval before retrying.
				bool cochecreado=moduloscomunes.CreaCoche();
				contadorcoches=0f;

			}

			//GENERA PEDIDOS DE SHOPPINGS
			contadorpedidos+=Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;
			// Orders are checked every 6 scaled seconds. At most one order slot is acted on per
			// check, because both handled states break out of the loop.
			if(contadorpedidos>6)
			{
				
				
				contadorpedidos=0;
				for(int i=0;i<VariablesGlobales.pedidosmaximos;i++)
				{
					// A slot value of -1 in column 0 marks an empty slot. Column 5 holds the
					// order's stage: 0 means no delivery van yet, and 5 means the order is due for
					// removal.
					if(VariablesGlobales.pedidos[i,0]!=-1)
					{
						if(VariablesGlobales.pedidos[i,5]==0)
						{

							// If the van cannot be created, the order stays at stage 0 and is
							// retried on the next 6-second tick. On success it moves to stage 1
							// and becomes the current order.
							bool creamensajero=moduloscomunes.CreaFurgonetadeMensajeria();
							if(creamensajero==true)
							{
								VariablesGlobales.pedidos[i,5]=1;
								VariablesGlobales.IdPedidoActual=i;

							}
							break;
						}
						if(VariablesGlobales.pedidos[i,5]==5)
						{
							Debug.Log("HAY UN PEDIDO POR BORRAR QUE SE HA QUEDADO PENDIENTE y lo borro ("+i+")");
							GameObject.Find("LevelControl").GetComponent<moduloscomunes>().EliminaPedido(i);
							break;
						}
					}
				}

			}
		}
		//FIN GENERAR COCHES
		if(contadordineroganado>0)
		{
			// Popup countdown. When it goes negative it is clamped to exactly 0, which is the
			// value the mode-0 and mode-4 cases test before opening a new popup.
			contadordineroganado-=Time.deltaTime;
			if(contadordineroganado<0)
			{
				//SACAMOS PANEL DE DINERO GANADO
				contadordineroganado=0;
				// Hiding the popup restores its image alpha and original y so the next popup
				// starts from the same look and place.
				VariablesGlobales.muestradineroganado=false;
				PanelDineroGanado.SetActive(false);
				alfacurrent=1.0f;
				ImagenPanelDineroGanado.color=new Color(ImagenPanelDineroGanado.color.r,ImagenPanelDineroGanado.color.g,ImagenPanelDineroGanado.color.b,alfacurrent);
				PanelDineroGanado.transform.localPosition=new Vector3(PanelDineroGanado.transform.localPosition.x,posyPanelDineroGanado,PanelDineroGanado.transform.localPosition.z);

			}
			else
			{
				//GESTIONAMOS PANEL DE DINERO, SUBIR DESVANECER
				alfacurrent-=Time.deltaTime*0.25f;
				PanelDineroGanado.transform.Translate(new Vector3(0,-1*Time.deltaTime,0));
				ImagenPanelDineroGanado.color=new Color(ImagenPanelDineroGanado.color.r,ImagenPanelDineroGanado.color.g,ImagenPanelDineroGanado.color.b,alfacurrent);
				textodineroganado.color=new Color(textodineroganado.color.r,textodineroganado.color.g,textodineroganado.color.b,alfacurrent);
			}
		}

		// Short cooldown that blocks shelf clicks. The timer is counted down here in real time,
		// and the flag is cleared when it passes zero.
		if(VariablesGlobales.desactivaclickadossobreestanterias)
		{
			VariablesGlobales.contadordesactivaclickadossobreestanterias-=Time.deltaTime;
			if(VariablesGlobales.contadordesactivaclickadossobreestanterias<0)
			{
				
				VariablesGlobales.contadordesactivaclickadossobreestanterias=0;
				VariablesGlobales.desactivaclickadossobreestanterias=false;
				
			}
		}

		// Most cases act only when VariablesGlobales.actualizamenu is true and clear it, so their
		// panel layout runs once per request rather than every frame. Cases 1 and 12 also toggle
		// panels every frame based on item dragging.
		switch(VariablesGlobales.mododejuego)
		{
			case -1:
			if(VariablesGlobales.actualizamenu)
			{
				VariablesGlobales.actualizamenu=false;
				
				PanelESTADISTICA.SetActive(false);
				PanelMENU.SetActive(true);
				PanelDIA.SetActive(false);
				PanelDINERO.SetActive(false);
				PanelPUNTOSAGRADO.SetActive(false);
				PanelCOMPRARPLANTA.SetActive(false);
				
				
				
				PanelJACKPOT.SetActive(false);
				PanelVideoJackpot.SetActive(false);
				
			}
			 	break;
			 	//JUEGO EN CURSO, MODO CALLE
			case 0:
			// Opens the money-earned popup only when none is running, showing the accumulated
			// amount followed by "$".
			if(VariablesGlobales.muestradineroganado && contadordineroganado==0.0f)
			{
				PanelDineroGanado.SetActive(true);
				textodineroganado.text="+ "+VariablesGlobales.dineroganadoacumulado.ToString()+"$";
				contadordineroganado=3.7f;
			}

			if(VariablesGlobales.actualizamenu)
			{
				VariablesGlobales.actualizamenu=false;
				
				PanelMENU.SetActive(true);
				PanelDIA.SetActive(true);
				PanelDINERO.SetActive(true);
				PanelPUNTOSAGRADO.SetActive(true);
			}
			// Called every frame in this mode. OscureceFondo itself only acts on the first call or
			// when the hour advances.
			OscureceFondo();
			 	break;
			

			case 1:
			 	
			 	// While an item is dragged, the trash panel replaces the design panel.
			 	if(VariablesGlobales.arrastrandoitem)
				{
					PanelDESIGN.SetActive(false);
					PanelPAPELERA.SetActive(true);
				}
				else
				{
					PanelDESIGN.SetActive(true);
					PanelPAPELERA.SetActive(false);
				}
			 	
			 	if(VariablesGlobales.actualizamenu)
				{
					VariablesGlobales.actualizamenu=false;
					
					
					PanelMENU.SetActive(false);
					ActualizaIndicadordeLogros();
				}
			 	break;
			
			case 2:
			 	
			 	if(VariablesGlobales.actualizamenu)
				{
					VariablesGlobales.actualizamenu=false;
					
					PanelDINERO.SetActive(true);
				}
			 	break;

			 case 3:
			 	
			 	if(VariablesGlobales.actualizamenu)
				{
					VariablesGlobales.actualizamenu=false;
					
					PanelDINERO.SetActive(true);
					ActualizaIndicadordeLogros();
				}
				OscureceFondo();

			 	break;

			 case 4:
			 	//ESTADISTICAS
				if(VariablesGlobales.muestradineroganado && contadordineroganado==0.0f)
				{
					PanelDineroGanado.SetActive(true);
					textodineroganado.text="+ "+VariablesGlobales.dineroganadoacumulado.ToString()+"$";
					contadordineroganado=3.7f;
				}

			 	if(VariablesGlobales.actualizamenu)
				{
					VariablesGlobales.actualizamenu=false;
					
					PanelDESIGN.SetActive(false);
					PanelMENU.SetActive(false);
					PanelCAPTURA.SetActive(false);
					PanelLOGROS.SetActive(false);
					PanelRANKINGS.SetActive(false);
					PanelBUY.SetActive(false);
					PanelCONTRATAR.SetActive(false);
					PanelEMPLEADOS.SetActive(false);
					PanelINFO.SetActive(false);
					PanelAJUSTES.SetActive(false);
					PanelBOLSADEREGALO.SetActive(false);
					PanelPRODUCTODESBLOQUEADO.SetActive(false);
					PanelJACKPOT.SetActive(false);
					PanelVideoJackpot.SetActive(false);
					if(PanelINFOSUBIDADENIVEL.activeInHierarchy)
					{
						PanelINFOSUBIDADENIVEL.SetActive(false);
					}
					if(PanelINFOBLACKFRIDAY.activeInHierarchy)
					{
						PanelINFOBLACKFRIDAY.SetActive(false);
					}
					PanelESTADISTICA.SetActive(false);	
					PanelCOMPRARPLANTA.SetActive(false);
					
				}
			 	break;

			case 5:
				
			 	break;
			case 6:
			 
			 	break;
			case 7:
				//PANEL COMPRAR PLANTA
				if(VariablesGlobales.actualizamenu)
				{
					VariablesGlobales.actualizamenu=false;
					PanelCOMPRARPLANTA.SetActive(true);
				}
			 	break;

			 case 8:
			 	//PANEL VER TUTORIALES
			 	if(VariablesGlobales.actualizamenu)
				{
					// Opening the tutorial capture panel is delayed by about one second after the
					// mode change. actualizamenu stays true until the delay ends.
					retardoabrirmenu+=Time.deltaTime;
					if(retardoabrirmenu>1.0)
					{
						retardoabrirmenu=0;
						VariablesGlobales.actualizamenu=false;
						PanelCAPTURA.SetActive(true);
					}
				}
			 	break;

			

			 case 11:
			 	
			 	//MODO PEDIDOS
			 	if(VariablesGlobales.actualizamenu)
				{
					VariablesGlobales.actualizamenu=false;
					
					// When more than one jackpot has been activated without watching a video,
					// today's date is stored in "MM/dd/yyyy" form, the player config is saved to
					// file, and the PanelBUYButton3B button is hidden.
					if(VariablesGlobales.jackpotactivadossinvervideo>1)
					{
						VariablesGlobales.jackpotfechasinvervideo=System.DateTime.Now.ToString("MM/dd/yyyy");
						GameObject.Find("LevelControl").GetComponent<moduloscomunes>().GuardaPlayerConfigenFicheroCONFIG();
						PanelBUYButton3B.SetActive(false);
					}
					else
					{
						PanelBUYButton3B.SetActive(true);
					}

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
					
				}
			 	break;

			 case 12:
			 	//PANEL ARRENDAR EMPLEADOS
				if(VariablesGlobales.arrastrandoitem)
				{
					PanelCONTRATAR.SetActive(false);
					PanelPAPELERA.SetActive(true);
				}
				else
				{
					PanelCONTRATAR.SetActive(true);
					PanelPAPELERA.SetActive(false);
				}
			 	break;

			 case 15:
			 	//PANEL INFO DEL NIVEL
			 	if(VariablesGlobales.actualizamenu)
				{
					PanelINFO.SetActive(true);
					VariablesGlobales.actualizamenu=false;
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
				}
			 	break;

			 case 16:
			 	//PANEL AJUSTES
			 	if(VariablesGlobales.actualizamenu)
				{
					PanelINFO.SetActive(false);
					VariablesGlobales.actualizamenu=false;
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
				}
			 	break;

			 case 17:
			 	
			 	//PANEL BOLSA DE REGALO
			 	if(VariablesGlobales.actualizamenu)
				{
					// Raises a separate flag for the gift-bag panel to refresh its contents, in
					// addition to showing it.
					VariablesGlobales.actualizamenubolsaregalo=true;
					PanelBOLSADEREGALO.SetActive(true);
					VariablesGlobales.actualizamenu=false;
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
					
				}
			 	break;
			 case 18:
			 	//PANEL PRODUCTO DESBLOQUEADO
			 	if(VariablesGlobales.actualizamenu)
				{
					PanelPRODUCTODESBLOQUEADO.SetActive(true);
					VariablesGlobales.actualizamenu=false;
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
					
				}	
			 	break;
			case 19:
				//PANEL JACKPOT
				if(VariablesGlobales.actualizamenu)
				{
					VariablesGlobales.actualizamenu=false;
					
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
					
				}
			 	break;
			case 20:
			 	//MODO GANAR VIDEO JACKPOT
			 	if(VariablesGlobales.actualizamenu)
				{
					VariablesGlobales.actualizamenu=false;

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
					
				}
			 	break;
			
			
		
		}
	}


	/// <summary>
	/// Only runs once VariablesGlobales.TUTORIAL4VISTO is 1. Achievements are indexed from 1 to
	/// numerodelogrostotales inclusive, and column 2 equal to "1" marks one as pending collection.
	/// The indicator shows if at least one is pending.
	/// </summary>
	void ActualizaIndicadordeLogros()
	{
		if(VariablesGlobales.TUTORIAL4VISTO==1)
		{
			int totallogrospendientesderecoger=0;
			for(int i=1;i<VariablesGlobales.numerodelogrostotales+1;i++)
			{
				if(VariablesGlobales.logros[i,2]=="1")
				{
					totallogrospendientesderecoger++;
				}
			}

			if(totallogrospendientesderecoger>0)
			{
				IndicadorLogrosPorRecoger.SetActive(true);
			}
			else
			{
				IndicadorLogrosPorRecoger.SetActive(false);
			}
		}
	}
	 /// <summary>
	 /// Applies an absolute night tint when horaspasadas is above 5. The darkening value from
	 /// DevuelvePorcentajeOscurecimiento is on a 0–255 scale and is turned into a brightness: a
	 /// value of 51 gives (255-51)/255 = 0.8 for r, g and b.
	 /// </summary>
	 public void OscureceFondoInicial()
	{
		 if(VariablesGlobales.horaspasadas >5)
		 {
		 	
		 	float myInternalValue=moduloscomunes.DevuelvePorcentajeOscurecimiento();
			float exinternalV;
			exinternalV=255-myInternalValue;
			exinternalV=exinternalV/255.0f;
			
			Debug.Log("NR inicio: "+exinternalV+" horaspasadas "+VariablesGlobales.horaspasadas);
		 	
			
			fondopantalla.GetComponent<SpriteRenderer> ().color = new Color(exinternalV,exinternalV,exinternalV,255);
			fondopantalla2.GetComponent<SpriteRenderer> ().color = new Color(exinternalV,exinternalV,exinternalV,255);
			
			// Every object tagged "SeOscurece" is expected to have a SpriteRenderer. They all get
			// the same absolute tint as the backgrounds.
			objetososcuritos  = GameObject.FindGameObjectsWithTag ("SeOscurece");
			
			foreach(GameObject go  in objetososcuritos)
			{
				go.GetComponent<SpriteRenderer> ().color = new Color(exinternalV,exinternalV,exinternalV,255);
			}
			

			
		}
	}

	/// <summary>
	/// On the first call after a load that started with a nonzero horaspasadasiniciales, applies
	/// the absolute tint once, clears that value and records the current hour. After that, it
	/// darkens again only when horaspasadas is above 5 and greater than the stored hour, so each
	/// new hour is applied once.
	/// </summary>
	public void OscureceFondo ()
	{
		if(VariablesGlobales.horaspasadasiniciales!=0)
		{
			OscureceFondoInicial();
			VariablesGlobales.horaspasadasiniciales=0;
			VariablesGlobales.horaantigua=VariablesGlobales.horaspasadas;
		}
		else
		{
			if(VariablesGlobales.horaspasadas >5 && VariablesGlobales.horaspasadas >VariablesGlobales.horaantigua)
			{
				VariablesGlobales.horaantigua=VariablesGlobales.horaspasadas;
				float myInternalValue=moduloscomunes.DevuelvePorcentajeOscurecimiento();
				float exinternalV;
				exinternalV=255-myInternalValue;
				exinternalV=exinternalV/255.0f;
				
				Debug.Log("NR ingame: "+exinternalV+" horaspasadas "+VariablesGlobales.horaspasadas);
				// The backgrounds are set to an absolute brightness for the current hour. The
				// tagged objects below are instead darkened relative to their current color, so
				// their darkening accumulates with each hour step.
				fondopantalla.GetComponent<SpriteRenderer> ().color = new Color(exinternalV,exinternalV,exinternalV,255);
				fondopantalla2.GetComponent<SpriteRenderer> ().color = new Color(exinternalV,exinternalV,exinternalV,255);
				
				objetososcuritos  = GameObject.FindGameObjectsWithTag ("SeOscurece");
				
				// The 0–255 darkening value is converted to the 0–1 color scale and subtracted
				// from each channel, clamping at 0.
				myInternalValue=myInternalValue/255.0f;
				Debug.Log(myInternalValue);
				

				foreach(GameObject go  in objetososcuritos)
				{
					Color auxcolor=go.GetComponent<SpriteRenderer> ().color;
					float exRVAL;
					exRVAL=auxcolor.r-myInternalValue;
					if(exRVAL<0)
					{
						exRVAL=0;
					}
					float exGVAL;
					exGVAL=auxcolor.g-myInternalValue;
					if(exGVAL<0)
					{
						exGVAL=0;
					}
					float exBVAL;
					exBVAL=auxcolor.b-myInternalValue;
					if(exBVAL<0)
					{
						exBVAL=0;
					}
					
					// A floor of 40/255 (about 0.157) is applied only when all three channels fall
					// below it. For example, with a step of 0.1, (0.2, 0.15, 0.1) becomes (0.1,
					// 0.05, 0) and then (0.157, 0.157, 0.157). Meanwhile (0.3, 0.1, 0.1) becomes
					// (0.2, 0, 0) and is left as is.
					if(exRVAL<40/255.0f && exGVAL <40/255.0f && exBVAL <40/255.0f)
					{
						if(exRVAL <40/255.0f){ exRVAL=40/255.0f;}
						if(exGVAL <40/255.0f){ exGVAL=40/255.0f;}
						if(exBVAL <40/255.0f){ exBVAL=40/255.0f;}
					}
					auxcolor=new Color(exRVAL,exGVAL,exBVAL,auxcolor.a);
					go.GetComponent<SpriteRenderer> ().color = auxcolor;
				}
				

				
			}
		}
		
		
		
		
	}

	/// <summary>
	/// Restores the backgrounds and every "SeOscurece" object to full brightness. It also resets
	/// this component's own horaantigua and incrementador fields, not the shared
	/// VariablesGlobales.horaantigua that OscureceFondo uses.
	/// </summary>
	void AclaraFondo()
	{
		horaantigua=0;
		
		incrementador=1.0f;
		
		fondopantalla.GetComponent<SpriteRenderer> ().color = new Color(255,255,255,255);
		fondopantalla2.GetComponent<SpriteRenderer> ().color = new Color(255,255,255,255);
		objetososcuritos  = GameObject.FindGameObjectsWithTag ("SeOscurece");
		foreach(GameObject go  in objetososcuritos)
		{

			go.GetComponent<SpriteRenderer> ().color = new Color(255,255,255,255);
		}
	}




}
