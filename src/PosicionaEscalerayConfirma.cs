/*
 * Runs one staircase piece in the building editor. On spawn, an existing staircase reloads its
 * data from the shared VariablesGlobales.escaleras table, while a new one from the menu starts
 * following the mouse. During a drag in mode 1, DraggingItem moves the piece with the cursor,
 * snaps it to the nearest floor and cell, and tints its anchor sprite by whether the spot is free.
 * On release, Update either destroys it, returns it to its old cell, or charges the price, writes
 * its row and checks the block's electricity. In modes 0, 15 and 4, a creation countdown kept in
 * column 8 ticks down with game speed and fills a progress bar.
 */
using UnityEngine;

/// <summary>
/// Each instance owns one staircase; plantamascercana and casillamascercana index every read and
/// write of its row in the shared escaleras table.
/// </summary>
public class PosicionaEscalerayConfirma : MonoBehaviour {

		/// <summary>
		/// True while the piece follows the mouse. Update only runs the drag and drop code while it
		/// is set, and the countdown branch forces it false, so a piece still under construction
		/// can't be picked up.
		/// </summary>
		public bool clickedOn=true;

		//para asignar la mirilla 
		private SpriteRenderer sprite;
		/// <summary>
		/// Anchor sprite that is tinted green or red during a drag, published as
		/// VariablesGlobales.itemarrastrado, and made fully transparent once placed.
		/// </summary>
		private SpriteRenderer spriteanclaje;
		private AudioSource sonido;
		private GameObject objetosonido;
		private AudioClip audioclipsonido;
		private AudioSource sonido2;
		private GameObject objetosonido2;
		private AudioClip audioclipsonido2;

		/// <summary>
		/// Mouse positions in world units. velxmouse and velymouse hold the absolute movement since
		/// the previous drag frame and are compared against 0.08 to detect a resting cursor.
		/// </summary>
		private float posxmouse=0,posymouse=0,oldposxmouse=0,oldposymouse=0,velxmouse,velymouse;
		private float contadorzoom=0;
		private bool zoomactivado = false;
		private float guardazoomactual;
		
		/// <summary>
		/// Accumulates drag time. During the first 0.5 seconds DraggingItem only stores the camera
		/// zoom; after that it runs the resting check.
		/// </summary>
		private float contadorinicialinactivo=0f;
		

		private Sprite spritem;
		/// <summary>
		/// Set in Awake as texture width divided by pixels per unit, times the x scale; for example
		/// 128 px at 100 ppu with scale 2 gives 2.56 units.
		/// </summary>
		private float spriteWidth;



		//variables para posicionar el ancla en funcion del tamaño del objeto  y bloque mas cercano
		private float anclajex;
		private float anclajey;
		/// <summary>
		/// Floor and cell indices of the snapped position, recomputed at the end of every
		/// DraggingItem call.
		/// </summary>
		private int casillamascercana=0;
		private int plantamascercana=0;
		/// <summary>
		/// Recomputed every drag frame; true means the current cell refuses the drop.
		/// </summary>
		private bool ocupada=false;
		

		//volver a posición inicial
		private Vector3  posicionoriginal;

		//inicialización
		private bool objetomovido;


		//para mover los items
		private GameObject botonbuy;
		
		
		
		//generacion Item variables 
		private int IdEstanteria;
		/// <summary>
		/// These MI fields are copied into the escaleras row by CreaElementoenMatriz: item to
		/// column 0, nombre 1, modelo 2, id 3, bloquesqueocupa 4, consumo 5, precio 6, dato5 7,
		/// tiempo 8, dato9 9.
		/// </summary>
		private string MIitem;
		private string MInombre;
		private string MImodelo;
		private string MIid;
		/// <summary>
		/// Parsed with int.Parse in several places, so it must always hold an integer string.
		/// </summary>
		private string MIconsumo;
		private string MIbloquesqueocupa;
		private string MIdato5;
		private string MIdato9;
		
		private int MIcategoria, MItipogenero, MIcasillas, MIcapacidad;
		
		private string MIprecio;
		private string nuevoitem;
		
		private float nroriginal,ngoriginal,nboriginal;//cambia el color del suelo del fondo del cartelito para mostrar el estado de la casilla
		
		//variables para saber en donde estaba el item antes de moverlo en caso de fallo volver sitio
		private int PLANTAoriginal,CASILLAoriginal,casillabloqueder,casillabloqueizq;
		private string tipodebloque;
		
		private string mitipodebloque=string.Empty;
		private string bloqueizq=string.Empty;
		private string bloqueder=string.Empty;
		/// <summary>
		/// Makes ActivaArrastre wait one frame after OnMouseDown before lifting the piece.
		/// </summary>
		private int contadoractivacion=0;

		/// <summary>
		/// Set by OnMouseDown and consumed by ActivaArrastre; it is the only way a placed piece
		/// becomes draggable again.
		/// </summary>
		private bool clickadomousedown=false;

		private GameObject iconomoverestanteria;
		private GameObject iconosuministroelectrico;


		/// <summary>
		/// Remaining creation time, re-read from column 8 every countdown frame;
		/// contadorsegundodecreacion collects scaled time until a whole second has passed.
		/// </summary>
		private float CONTADORtiempodecreacion;
		private float contadorsegundodecreacion;
		private GameObject CONTADORPROGRESO;//posiciona el tempo de hacer en la planta;
		private SpriteRenderer barradeprogreso;
		private TextMesh MESHTEXT;
		private int MItiempodecreacion;
			
		private float contadordearrastre;
		
		/// <summary>
		/// Child markers whose world positions are stored in columns 10 to 13 each time the row is
		/// written.
		/// </summary>
		private GameObject ARRIBA;
		private GameObject ABAJO;
		
		private float ARRIBAX;
		private float ARRIBAY;
		private float ABAJOX;
		private float ABAJOY;

		/// <summary>
		/// True for a piece spawned from the menu. On drop, a new piece always compares its
		/// consumption with the available power, while a moved one does so only if its consumption
		/// is above 0.
		/// </summary>
		private bool ELEMENTONUEVO;//si no lo esprimero hay que hacer piuede electrica antes de colocar item
	
		/// <summary>
		/// Requires children named contadorprogreso (with UIbarradeprogresoC and a TextMesh),
		/// ABAJO, ARRIBA, anclaje, iconomoverestanteria and sprite; iconosuministroelectrico is
		/// optional and is hidden at start.
		/// </summary>
		void Awake()
		{	
			CONTADORPROGRESO=transform.FindChild ("contadorprogreso").gameObject;
			barradeprogreso=transform.FindChild ("contadorprogreso/UIbarradeprogresoC").GetComponent<SpriteRenderer> ();
			MESHTEXT=CONTADORPROGRESO.GetComponentInChildren<TextMesh>();
			// The countdown text uses the bar's sorting layer with a high order so that it draws
			// above the bar.
			MESHTEXT.GetComponent<Renderer>().sortingOrder=2555;
			MESHTEXT.GetComponent<Renderer>().sortingLayerName=barradeprogreso.sortingLayerName;
			
			ABAJO=transform.FindChild ("ABAJO").gameObject;
			ARRIBA=transform.FindChild ("ARRIBA").gameObject;

			// Pick-up sound played on every spawn.
			objetosonido=(GameObject)Instantiate(Resources.Load("AUDIOcogeitem"));
				
			sonido=objetosonido.GetComponent<AudioSource>();
			audioclipsonido=sonido.clip; 
			sonido.PlayOneShot(audioclipsonido, VariablesGlobales.VOLUMENFX);

			
			clickedOn=true;	
			
			spriteanclaje=transform.FindChild ("anclaje").GetComponentInChildren<SpriteRenderer> ();
			// Marks the global drag state; the existing-piece branch below clears it again.
			VariablesGlobales.arrastrandoitem=true;
			VariablesGlobales.itemarrastrado=spriteanclaje;
		
			
			
			iconomoverestanteria=transform.FindChild ("iconomoverestanteria").gameObject;
			Transform transformsuministro=transform.FindChild ("iconosuministroelectrico");
			if(transformsuministro!=null)
			{
				iconosuministroelectrico=transform.FindChild ("iconosuministroelectrico").gameObject;
				if(iconosuministroelectrico!=null)
				{
					iconosuministroelectrico.SetActive (false);
				}
			}

			// Seeds the previous mouse position so the first velocity in DraggingItem is measured
			// from the real cursor.
			oldposxmouse=Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
			oldposymouse=Camera.main.ScreenToWorldPoint(Input.mousePosition).y;

			spritem=transform.FindChild ("sprite").GetComponent<SpriteRenderer> ().sprite;
			spriteWidth=spritem.textureRect.width/spritem.pixelsPerUnit*transform.localScale.x;

			// Any value other than -1 is the id of a staircase already placed at
			// PlantaSeleccionada/CasillaSeleccionada, and that row is reloaded here.
			if(VariablesGlobales.indiceactualestanteria!=-1)
			{//escalera ya existente en el escenario
				ELEMENTONUEVO=false;

				MIitem=VariablesGlobales.escaleras [VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,0].ToString();
				MImodelo=VariablesGlobales.escaleras [VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,2].ToString();
				MIconsumo=VariablesGlobales.escaleras [VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,5].ToString();
				MIbloquesqueocupa=VariablesGlobales.escaleras [VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,4].ToString();
				MIprecio=VariablesGlobales.escaleras [VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,6].ToString();
				MIdato9=VariablesGlobales.escaleras [VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,9].ToString();
				// Column 7 goes into MIdato5 and column 9 into MIdato9, the same columns
				// CreaElementoenMatriz writes them back to.
				MIdato5=VariablesGlobales.escaleras [VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,7].ToString();
				MIid=VariablesGlobales.indiceactualestanteria.ToString();
				IdEstanteria=VariablesGlobales.indiceactualestanteria;
				// Reset to -1, so the next spawned piece counts as new unless another script sets
				// it again.
				VariablesGlobales.indiceactualestanteria=-1;

				plantamascercana=VariablesGlobales.PlantaSeleccionada;
				casillamascercana=VariablesGlobales.CasillaSeleccionada;

				MItiempodecreacion=VariablesGlobales.TiempodecreacionEstanteriaActual;
				CONTADORtiempodecreacion=Mathf.FloorToInt(MItiempodecreacion);

				spriteanclaje.sortingLayerName="escalerasmecanicas";
				spriteanclaje.sortingOrder=-1;
				// Alpha 0 hides the anchor of a placed piece.
				spriteanclaje.color=new Color(0,255,0,0);

				// With no time left, column 8 is zeroed and the bar is hidden, so Update's
				// countdown branch never runs for this piece.
				if(MItiempodecreacion<=0)
				{
					MItiempodecreacion=0;
					CONTADORtiempodecreacion=0;
					VariablesGlobales.escaleras[plantamascercana,casillamascercana,8]="0";
					CONTADORPROGRESO.SetActive (false);
				}

				clickedOn=false;

				VariablesGlobales.arrastrandoitem=false;
				// Column 19 holds the powered flag as "1" or "0"; the icon and incident state are
				// restored from it.
				if(int.Parse(VariablesGlobales.escaleras [VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,19])==1)
				{
					ActivaPorSuministroElectrico();
				} else
				{
					DesactivaPorNoSuministroElectrico();
				}

			} else
			{//escalera nueva que se arrastra desde el menu
				ELEMENTONUEVO=true;

				// Only the consumption is read now. The other fields are filled on the first
				// accepted drop, while IdEstanteria is still 0.
				MIconsumo=VariablesGlobales.estanteriaacolocar [3].ToString();
				Debug.Log (MIconsumo);

				contadordearrastre=0;

				objetosonido=(GameObject)Instantiate(Resources.Load("AUDIOcogeitem"));
				sonido=objetosonido.GetComponent<AudioSource>();
				audioclipsonido=sonido.clip; 
				sonido.volume = VariablesGlobales.VOLUMENFX;
				sonido.Play();

				clickedOn=true;
				VariablesGlobales.arrastrandoitem=true;
				VariablesGlobales.itemarrastrado=spriteanclaje;
			}
	
		}
		
		void Start () 
		{
		}
		
		
		/// <summary>
		/// Each frame, in order: shows the move icon in mode 1, handles lifting, dragging and
		/// dropping in mode 1, runs the creation countdown in modes 0, 15 and 4, then checks
		/// whether this piece is being sold.
		/// </summary>
		void Update () 
		{
			if(iconomoverestanteria!=null)
			{
				if(VariablesGlobales.mododejuego==1)
				{iconomoverestanteria.SetActive (true);}
				else
				{iconomoverestanteria.SetActive (false);}
			}
			
		
			if(VariablesGlobales.mododejuego==1)
			{
				ActivaArrastre(); 


				if(clickedOn)
				{	
						//contador para hacer que se convierta en un cursor a partir de cierericho tiempo
						contadordearrastre=contadordearrastre+Time.deltaTime;
						
						
								DraggingItem(); 
								
								if(Input.GetMouseButtonUp(0))
								{		
											VariablesGlobales.clickboton=false;
											
											// No valid cell. A lifted piece goes back to its old
											// cell; a new piece is destroyed without charge.
											if(ocupada==true)
											{//es decir no has encontrado un sitio para posicinarlo y lo destruimos
												if(objetomovido==true)
												{
													PosicionaElementoenMismoPunto();
												} else 
												{
													VariablesGlobales.arrastrandoitem=false;
													VariablesGlobales.zoomitemactivado=false;
													zoomactivado=false;
													Destroy(gameObject);										
													return; //hemos quitado el item y nos salimos
													
												}	
												
											} else 
											{	
																								
												 
												// For example, a new piece released 0.3 seconds
												// after spawning is destroyed, and nothing is
												// charged or written.
												if(contadordearrastre<0.5f&&objetomovido==false)//si el tiempo transcurrido es inferior a 0.5 borramos el elemento
												{
														VariablesGlobales.arrastrandoitem=false;
														VariablesGlobales.zoomitemactivado=false;
														zoomactivado=false;
														Destroy(gameObject);
														contadordearrastre=0;
														return; //ni ha arrastrado ni movido el item solo lo ha coguido por error y lo vuelves a dejar en el aire
														
												}
												contadordearrastre=0;
												
												// Only pieces that were never placed are charged;
												// moving a placed piece is free.
												if(objetomovido==false)
												{
												// For example, with DINEROA 300 and DINEROB 200, a
												// price of 450 is charged and added to
												// GastosDiariosDecoracion. A price of 600 plays the
												// no-money sound, raises mensajenodinero and
												// destroys the piece.
												float entrada=VariablesGlobales.DINEROA+VariablesGlobales.DINEROB;
												
												
												 
												if(entrada>=VariablesGlobales.estanteriaacolocar[6])
												{		
													moduloscomunes.RestaDinero(VariablesGlobales.estanteriaacolocar [6]);

													VariablesGlobales.GastosDiariosDecoracion=VariablesGlobales.GastosDiariosDecoracion+VariablesGlobales.estanteriaacolocar [6];
												
													objetosonido=(GameObject)Instantiate(Resources.Load("AUDIOcash2"));
													sonido=objetosonido.GetComponent<AudioSource>();
													audioclipsonido=sonido.clip; 
													sonido.volume = VariablesGlobales.VOLUMENFX;
													sonido.Play();	

																						
													
												} else 
												{
														objetosonido=(GameObject)Instantiate(Resources.Load("AUDIOnomoney"));
														sonido=objetosonido.GetComponent<AudioSource>();
														audioclipsonido=sonido.clip; 
														sonido.volume = VariablesGlobales.VOLUMENFX;
														sonido.Play();
													VariablesGlobales.mensajenodinero=true;
														VariablesGlobales.arrastrandoitem=false;
														VariablesGlobales.zoomitemactivado=false;
														zoomactivado=false;
														Destroy(gameObject);
														return;
												}
												
												} 
												
												// IdEstanteria 0 means no id has been given yet. The
												// piece takes IdActual and advances the counter, so
												// the next new piece gets the following value.
												if (IdEstanteria==0)
												{//cuando arrastras items escenario todavia no tienen id 																								
														
														IdEstanteria=VariablesGlobales.IdActual;

														VariablesGlobales.IdActual++;
														
														MIitem=VariablesGlobales.estanteriaacolocar [1].ToString();
														MImodelo=VariablesGlobales.estanteriaacolocar [2].ToString();
														MIid=IdEstanteria.ToString();
														//la posicion se pone mas adelante
														MIbloquesqueocupa=VariablesGlobales.estanteriaacolocar [4].ToString();
														MIprecio=VariablesGlobales.estanteriaacolocar [6].ToString();
														MIdato5=VariablesGlobales.estanteriaacolocar [5].ToString();
														MItiempodecreacion=VariablesGlobales.estanteriaacolocar [6];															
														MIdato9="0";
														CONTADORtiempodecreacion=Mathf.FloorToInt(MItiempodecreacion);
														
														// Column 8 is seeded here, but CreaElementoenMatriz
														// overwrites it with MItiempodecreacion right after.
														VariablesGlobales.escaleras [plantamascercana,casillamascercana,8]=VariablesGlobales.estanteriaacolocar[6].ToString();
													
												}
												
												if(MItiempodecreacion<=0)
												{MItiempodecreacion=0;}
												
												// Writes the full row at the snapped cell, with
												// column 19 set to "0" until a power check below
												// sets it.
												CreaElementoenMatriz();//rellena el elemento y el name con los datos correspondientes
												
												if(ELEMENTONUEVO==true)
												{
													
													// Power is checked per block: the cell is mapped to
													// its block's first cell, and the helpers are called
													// with the floor index plus one.
													int casilladeinicioBloque=moduloscomunes.DevuelveCasillaInicialentuBloque(casillamascercana);
													 
													int electricidad =moduloscomunes.CompruebaPotenciaElectricaDisponible(plantamascercana+1,casilladeinicioBloque);
													
													// A result of -1 skips both the power state and the
													// update, so column 19 keeps the "0" written by
													// CreaElementoenMatriz.
													if(electricidad!=-1)
													{
														
														// For example, consumption 5 with 8 available sets
														// it as powered; with 4 available the icon shows and
														// incident 23 is raised for the floor.
														if(int.Parse(MIconsumo)<=electricidad)
														{
															ActivaPorSuministroElectrico();
														
														} else
														{
															DesactivaPorNoSuministroElectrico();
															
														}
														int CASILLA=moduloscomunes.DevuelveCasillaInicialentuBloque(casillamascercana);
														moduloscomunes.ActualizaPotenciaElectricaDisponible(plantamascercana+1,CASILLA);

													}
													
												} else 
												{
													// A moved piece with zero consumption skips the
													// check entirely. Otherwise it stays powered only if
													// the available power minus its consumption is not
													// negative, and the generator in IdGeneradorActual
													// is flagged in ActualizaGenerador.
													if(int.Parse(MIconsumo)>0)
													{	
													//NO ES NUEVO , es que movemos algo con consumo							
														int casilladeinicioBloque=moduloscomunes.DevuelveCasillaInicialentuBloque(casillamascercana);
													
													int electricidad=moduloscomunes.CompruebaPotenciaElectricaDisponible(plantamascercana+1,casilladeinicioBloque);

													Debug.Log (""+electricidad);
														VariablesGlobales.ActualizaGenerador=VariablesGlobales.IdGeneradorActual;
														
														if(electricidad-int.Parse(MIconsumo)<0)
														{
														
															DesactivaPorNoSuministroElectrico();
															
														} else 
														{	
															
															ActivaPorSuministroElectrico();
															
															}
																											
														
													}
												
												}
											}
								
											// Drop sound for every accepted placement, new or
											// moved.
											objetosonido2=(GameObject)Instantiate(Resources.Load("AUDIOdejaitem"));
											sonido2=objetosonido2.GetComponent<AudioSource>();
											audioclipsonido2=sonido2.clip; 
											sonido2.PlayOneShot(audioclipsonido2,VariablesGlobales.VOLUMENFX);
											
											 
											clickedOn=false;
											VariablesGlobales.arrastrandoitem=false;
											
											// Returns the anchor from the UI layer used while
											// dragging to its placed layer, hidden.
											spriteanclaje.sortingLayerName="escalerasmecanicas";
											spriteanclaje.sortingOrder=-1;
											spriteanclaje.color=new Color(0,255,0,0);;
											
											
	
											
											VariablesGlobales.zoomitemactivado=false;
											zoomactivado=false;
	
											return;
										
								}
				
				
				
				} else 
				{
						
					
					// When not dragging, a mouse release clears the clickboton flag that
					// ActivaArrastre checks.
					if(VariablesGlobales.clickboton==true)
					{	
						if(Input.GetMouseButtonUp(0))
						{
						VariablesGlobales.clickboton=false;
						}
						
					}
				
				}
			
			}
			
			
			// Creation countdown; it only does work while time remains.
			if(VariablesGlobales.mododejuego==0||VariablesGlobales.mododejuego==15||VariablesGlobales.mododejuego==4)
			{
				 
				 //AUN EN PROGRESO
				if(CONTADORtiempodecreacion>0)
				{
						clickedOn=false;//no arrastrable
						//cada segundo de juego resta uno al tiempo de construccion que guarda la matriz
						contadorsegundodecreacion=contadorsegundodecreacion+Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;
						if(contadorsegundodecreacion>=1f)
						{
							contadorsegundodecreacion=contadorsegundodecreacion-1f;
							// Column 8 is the stored countdown and is clamped at 0; the local
							// counter is re-read from it right after.
							VariablesGlobales.escaleras [plantamascercana,casillamascercana,8]=Mathf.Max(0,int.Parse(VariablesGlobales.escaleras [plantamascercana,casillamascercana,8])-1).ToString();
						}
						CONTADORtiempodecreacion=int.Parse(VariablesGlobales.escaleras [plantamascercana,casillamascercana,8]);
						
						int tiempo=Mathf.CeilToInt(CONTADORtiempodecreacion);
						// Integer arithmetic until the multiply. For example, with a total of 20
						// and 5 left, 5*100/20 is 25, and (100-25)*0.01 gives a bar scale of 0.75.
						float localescalarx= ((100-(tiempo*100/MItiempodecreacion))*0.01f);
						
						barradeprogreso.transform.localScale=new Vector3(localescalarx,1.5f,1);
						MESHTEXT.text=tiempo.ToString();
						
						// When finished: zero the column, hide the bar, play the drop sound and
						// clear incident 5.
						if(CONTADORtiempodecreacion<=0)
						{
							CONTADORtiempodecreacion=0;
							
							VariablesGlobales.escaleras[plantamascercana,casillamascercana,8]="0";
							
							CONTADORPROGRESO.SetActive (false);
	
							
										objetosonido=(GameObject)Instantiate(Resources.Load("AUDIOdejaitem"));
										sonido=objetosonido.GetComponent<AudioSource>();
										audioclipsonido=sonido.clip; 
										sonido.volume = VariablesGlobales.VOLUMENFX;
										sonido.Play();
							moduloscomunes.EliminaIncidencia(5, -1);
							return;
						}
					
				}
				
				
			}
			
			// Selling works by setting vendeestanteria to this piece's id. The flag is reset, the
			// row cleared and the object destroyed.
			if(VariablesGlobales.vendeestanteria==IdEstanteria)
			{	
				VariablesGlobales.vendeestanteria=-1;
	
				VaciaElementoMatrizdelEscenario(plantamascercana,casillamascercana);
				Destroy(gameObject);
			
			}
			
			
			
		}
		
		
		/// <summary>
		/// Shows the no-power icon, stores "0" in column 19 and raises incident 23 for floor
		/// plantamascercana+1.
		/// </summary>
		private void DesactivaPorNoSuministroElectrico()
		{
			
			if(iconosuministroelectrico!=null)
			{
				iconosuministroelectrico.SetActive (true);
			}
			VariablesGlobales.escaleras [plantamascercana, casillamascercana,19]="0";
			
			moduloscomunes.CreaIncidencia(23, plantamascercana+1, -1);
		}
		
		
		
		/// <summary>
		/// Hides the no-power icon and stores "1" in column 19; it raises no incident.
		/// </summary>
		public void ActivaPorSuministroElectrico()
		{
			if(iconosuministroelectrico!=null)
			{
				iconosuministroelectrico.SetActive (false);
			}
			VariablesGlobales.escaleras [plantamascercana, casillamascercana,19]="1";
				
		}
		//---------------------------------------------------------------------------------------------------
	
		
		private void CalculaUbicacionCercanaElementoEscenario()
		{
			// Rounds y to the nearest floor. For example, with a floor base of 0 and height 4, y=5
			// gives ceil(7/4)-1 = 1 and y=1.9 gives ceil(3.9/4)-1 = 0. Below the base it is floor
			// 0, and above the top it is clamped to plantasmaximas-1.
			float posicionEjeY= transform.position.y;
			float posicionEjeX= transform.position.x;
			
			if(posicionEjeY<VariablesGlobales.plantayinicialbloques)
			{
				plantamascercana=0;
			} else 
			{
				float posycalculada=posicionEjeY-VariablesGlobales.plantayinicialbloques;
				plantamascercana=Mathf.CeilToInt((posycalculada+(VariablesGlobales.alturaporplanta/2)) / VariablesGlobales.alturaporplanta);
				plantamascercana=plantamascercana-1;
				if(plantamascercana>VariablesGlobales.plantasmaximas-1)
				{//no hay hueco posible el ultimo bloque
					plantamascercana=VariablesGlobales.plantasmaximas-1;
				}
			}
			
			// Left of the grid gives cell 0 and right of it gives the last cell. Inside, for
			// example with bloquesxinicial 10 and anchobloque 2, x=-6.5 gives ceil(3.5/2)-1 = 1.
			if(posicionEjeX<-VariablesGlobales.bloquesxinicial)
			{
				casillamascercana=0;
			}else if(posicionEjeX>VariablesGlobales.bloquesxinicial)
			{
				casillamascercana=VariablesGlobales.escalerasporplanta-1;
			} else 
			{
				float posxcalculada=posicionEjeX-(-VariablesGlobales.bloquesxinicial);
				
				
				casillamascercana=Mathf.CeilToInt(posxcalculada / VariablesGlobales.anchobloque);
				
				casillamascercana=casillamascercana-1;
				
				
			}
			
			
			float x=-VariablesGlobales.bloquesxinicial+(casillamascercana)* VariablesGlobales.anchobloque+VariablesGlobales.anchomediobloque;
			float y=VariablesGlobales.plantayinicialbloques+plantamascercana * VariablesGlobales.alturaporplanta;		
				
				
			// Snaps to the cell centre; the next DraggingItem call moves it back to the cursor
			// first, so the mouse only selects the cell.
			transform.position=new Vector3(x,y,0); //siempre se queda posicionado en el centro del bloque
		
		}
		
		
	        	
	
		//cuando lo arrastras hasta el punto donde lo quieres posicionar
		private void DraggingItem()
		{	
			// Counts time since the drag began, for the 0.5 second zoom delay below.
			contadorinicialinactivo=contadorinicialinactivo+Time.deltaTime;
			
			//VIGILAMOS ESPACIO DISPONIBLE
			
			string bloqueencasilaencontrada = VariablesGlobales.bloques[plantamascercana,casillamascercana,0];
			// The check uses the cell snapped at the end of the previous frame. That cell and the
			// one a floor above must both have a block in column 0 whose column 5 isn't "0", and
			// the escaleras cell must be empty.
			string bloqueencasilaencontrada2 = VariablesGlobales.bloques[plantamascercana,casillamascercana,5];
			
			string bloqueencasilaencontrada3 = VariablesGlobales.bloques[plantamascercana+1,casillamascercana,0];
			string bloqueencasilaencontrada23 = VariablesGlobales.bloques[plantamascercana+1,casillamascercana,5];
			
			string itemencontrado= VariablesGlobales.escaleras[plantamascercana,casillamascercana,0];
			
			if(bloqueencasilaencontrada!=string.Empty&&bloqueencasilaencontrada!=null&&bloqueencasilaencontrada3!=string.Empty&&bloqueencasilaencontrada3!=null)
			{
			//CONSIDERAMOS QUE SOLO EXISTE EN CASILLA LA ZERO -EN ALGUN MOMENTO HABRA QUE PENSAR EN OCUPACION MULTIPLE
					if(bloqueencasilaencontrada2!="0"&&bloqueencasilaencontrada23!="0")
					{
						if(itemencontrado!=string.Empty&&itemencontrado!=null)
						{
						ocupada=true; //NO ES TRANSITABLE
						
						} else 
						{
						ocupada=false;
						
						}
						
						
					} else 
					{
						ocupada=true;
						
					}
			} else 
				{
					
					
				ocupada=true;
				
				}
			
			
			if(ocupada==false)
			{
				// Green for a free cell, red for a refused one, both half transparent.
				spriteanclaje.color=new Color(0,255,0,0.5f);			
				
			} else 
			{
				spriteanclaje.color=new Color(255,0,0,0.5f);			
				
			}
			
			 
			
			
			
			posxmouse=Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
			posymouse=Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
			
			
			transform.position = new Vector3(posxmouse, posymouse,0f);
			
			//despues de asignar la posición
				spriteanclaje.sortingLayerName="UI";
			
			if(contadorinicialinactivo>0.5f)
			{
					if(posxmouse>oldposxmouse)
					{
						velxmouse =posxmouse-oldposxmouse;
					
					}else
					{
						velxmouse =oldposxmouse-posxmouse;
					
					}	
					if(posymouse>oldposymouse)
					{
						velymouse =posymouse-oldposymouse;
					
					}else
					{
						velymouse =oldposymouse-posymouse;
					
					}
			
					
					// Movement under 0.08 units on both axes within one frame counts as resting
					// and sets zoomactivado.
					if(velxmouse<0.08f&&velymouse<0.08f)
					{ 
						if (zoomactivado==false)
						{
							zoomactivado=true;
							
						
						}
					  
					  }
			
			}else	
			{
				// During the first half second, stores the current orthographic size in
				// VariablesGlobales.guardazoomactual.
				VariablesGlobales.guardazoomactual=Camera.main.orthographicSize;
				
				
				
			}
			
			oldposxmouse=posxmouse;
			oldposymouse=posymouse;
			 
			// Snapping last means the row indices used by Update on release match the final shown
			// position.
			CalculaUbicacionCercanaElementoEscenario();
			
		}
		

	//hace que se mueva solo cuando no estas arrastrando cosas ni tienes click en mallas wc ni en la lupa
	private void ActivaArrastre()
		{
			if(clickadomousedown)
			{	
				// The first call after a click only counts up, so the pick-up happens a frame
				// later. If a button set clickboton in between, the click is dropped instead.
				if(contadoractivacion<1)
				{
					
					contadoractivacion=contadoractivacion+1;//para respirar y soltar los clicks
					
					
				} else 
				{ 
					//CONDICIONES PARA MOVERLO
					
					if(VariablesGlobales.clickboton==true)
					{
						clickadomousedown=false;
						
						
					} else 
					{
						 // Lifts a placed piece: saves its position and cell, and re-reads the
						 // remaining time from column 8 before the row is cleared, so the
						 // countdown can be written back on the next drop.
						 if(clickedOn==false)
						 { 
							clickadomousedown=false;
							clickedOn=true;	
							VariablesGlobales.arrastrandoitem=true;
							VariablesGlobales.itemarrastrado=spriteanclaje;
							objetomovido=true;
						
							posicionoriginal=new Vector3(transform.position.x,transform.position.y,transform.position.z);
							
							PLANTAoriginal=plantamascercana;
							CASILLAoriginal=casillamascercana;
							
							
							
							MItiempodecreacion=int.Parse(VariablesGlobales.escaleras [plantamascercana,casillamascercana,8]);
							
							
							MIcasillas=VariablesGlobales.estanterias[plantamascercana,casillamascercana,4];
							//QUITAMOS EL DATO DE LA MATRIZ DE ESCENARIO
							VaciaElementoMatrizdelEscenario(plantamascercana,casillamascercana);
							// Runs while casillamascercana still points at the old cell, because
							// snapping only happens in DraggingItem.
							RestasyRedistribuyeElectricidad(plantamascercana,casillamascercana);
							
						 }
					}
				}
			
			}	
					
			
		}
		
		
		
		
		private void RestasyRedistribuyeElectricidad(int planta,int casilla)
		{
			// Same plus-one floor convention the other power checks use.
			planta=planta+1;
			
			// The block start comes from the field casillamascercana; the parameter casilla only
			// appears in the log.
			int casilladeinicioBloque=moduloscomunes.DevuelveCasillaInicialentuBloque(casillamascercana);
			Debug.Log ("planta "+planta+" casillacentraldetubloque "+casilladeinicioBloque+" bloque "+casilla);
			
			if(int.Parse(MIconsumo)>0)
			{	
				
				
				int electricidad=moduloscomunes.CompruebaPotenciaElectricaDisponible(planta,casilladeinicioBloque);
			
				
				
				Debug.Log (electricidad+" "+MIconsumo+" generador: "+VariablesGlobales.IdGeneradorActual);
				// For example, with consumption 5 and 3 still available,
				// electricidadquedispongoahora becomes 8 and the generator id is set in
				// RedistribuyeElectricidad. With 0 or -1 available, nothing changes.
				if(electricidad!=-1)
				{
					if(electricidad>0)
					{
						//BORRAMOS LA ANTERIOR GANANCIA
						
						VariablesGlobales.electricidadquedispongoahora=int.Parse(MIconsumo)+electricidad;
						
						VariablesGlobales.RedistribuyeElectricidad=VariablesGlobales.IdGeneradorActual;
						
					}
				
				}
											
				
			}
		
		}
		
		//cuacdo aun esta pendiente de posicionar en una casilla a la espera y no la ha encontrado
		private void PosicionaElementoenMismoPunto()
		{
			
			

			// Puts the piece back where it was lifted and rewrites its row with the saved fields,
			// including the remaining creation time.
			transform.position  = new Vector3(posicionoriginal.x,posicionoriginal.y,posicionoriginal.z);
			
			casillamascercana=CASILLAoriginal;
			plantamascercana=PLANTAoriginal;
			
			CreaElementoenMatriz();//rellena el elemento y el name con los datos correspondientes
			
			// Rechecks power as a moved piece does; zero consumption leaves column 19 at "0".
			if(int.Parse(MIconsumo)>0)
			{
				int casilladeinicioBloque=moduloscomunes.DevuelveCasillaInicialentuBloque(casillamascercana);
				int electricidad=moduloscomunes.CompruebaPotenciaElectricaDisponible(plantamascercana+1,casilladeinicioBloque);
				VariablesGlobales.ActualizaGenerador=VariablesGlobales.IdGeneradorActual;
				if(electricidad-int.Parse(MIconsumo)<0)
				{
					DesactivaPorNoSuministroElectrico();
				} else 
				{
					ActivaPorSuministroElectrico();
				}
			}
		}
		
		private void CreaElementoenMatriz()
		{
			// PoneNombreaEscalera is expected to fill VariablesGlobales.nombrebloque, which is
			// read on the next line, so this call must come first.
			moduloscomunes.PoneNombreaEscalera(gameObject,IdEstanteria,plantamascercana,casillamascercana);
			
			name=VariablesGlobales.nombrebloque;
		
			MInombre=VariablesGlobales.nombrebloque;
			
			// World positions of the ABAJO and ARRIBA markers, stored as strings in columns 10 to
			// 13.
			ARRIBAX=ARRIBA.transform.position.x;
			ARRIBAY=ARRIBA.transform.position.y;
			ABAJOX=ABAJO.transform.position.x;
			ABAJOY=ABAJO.transform.position.y;
			
			VariablesGlobales.escaleras [plantamascercana,casillamascercana,0]=MIitem;
			VariablesGlobales.escaleras [plantamascercana,casillamascercana,1]=MInombre;
			VariablesGlobales.escaleras [plantamascercana,casillamascercana,2]=MImodelo;
			VariablesGlobales.escaleras [plantamascercana,casillamascercana,3]=MIid;
			VariablesGlobales.escaleras [plantamascercana,casillamascercana,4]=MIbloquesqueocupa;
			VariablesGlobales.escaleras [plantamascercana,casillamascercana,5]=MIconsumo;
			VariablesGlobales.escaleras [plantamascercana,casillamascercana,6]=MIprecio;
			VariablesGlobales.escaleras [plantamascercana,casillamascercana,7]=MIdato5;
			VariablesGlobales.escaleras [plantamascercana,casillamascercana,8]=MItiempodecreacion.ToString();
			VariablesGlobales.escaleras [plantamascercana,casillamascercana,9]=MIdato9;
			VariablesGlobales.escaleras [plantamascercana,casillamascercana,10]=ABAJOX.ToString();
			VariablesGlobales.escaleras [plantamascercana,casillamascercana,11]=ABAJOY.ToString();
			VariablesGlobales.escaleras [plantamascercana,casillamascercana,12]=ARRIBAX.ToString();
			VariablesGlobales.escaleras [plantamascercana,casillamascercana,13]=ARRIBAY.ToString();
			
			// Columns 14 to 18 get "--", and column 19 starts at "0" until the caller runs a power
			// check.
			VariablesGlobales.escaleras [plantamascercana,casillamascercana,14]="--";
			VariablesGlobales.escaleras [plantamascercana,casillamascercana,15]="--";
			VariablesGlobales.escaleras [plantamascercana,casillamascercana,16]="--";
			VariablesGlobales.escaleras [plantamascercana,casillamascercana,17]="--";
			VariablesGlobales.escaleras [plantamascercana,casillamascercana,18]="--";
			VariablesGlobales.escaleras [plantamascercana,casillamascercana,19]="0";
			
			
			
		
		}
		
		public static void VaciaElementoMatrizdelEscenario(int planta,int elemento)
		{
			
			// Clears all twenty columns of a cell. An empty column 0 is what DraggingItem treats
			// as a free cell.
			VariablesGlobales.escaleras [planta,elemento,0]=string.Empty;//item
			VariablesGlobales.escaleras [planta,elemento,1]=string.Empty;//nombre
			VariablesGlobales.escaleras [planta,elemento,2]=string.Empty ;//codigo del modelo
			VariablesGlobales.escaleras [planta,elemento,3]=string.Empty;//id
			VariablesGlobales.escaleras [planta,elemento,4]=string.Empty;//bloques que ocupa
			VariablesGlobales.escaleras [planta,elemento,5]=string.Empty;//consumo
			VariablesGlobales.escaleras [planta,elemento,6]=string.Empty;//precio
			VariablesGlobales.escaleras [planta,elemento,7]=string.Empty;
			VariablesGlobales.escaleras [planta,elemento,8]=string.Empty;
			VariablesGlobales.escaleras [planta,elemento,9]=string.Empty;
			VariablesGlobales.escaleras [planta,elemento,10]=string.Empty;
			VariablesGlobales.escaleras [planta,elemento,11]=string.Empty;
			VariablesGlobales.escaleras [planta,elemento,12]=string.Empty;
			VariablesGlobales.escaleras [planta,elemento,13]=string.Empty;
			VariablesGlobales.escaleras [planta,elemento,14]=string.Empty;
			VariablesGlobales.escaleras [planta,elemento,15]=string.Empty;
			VariablesGlobales.escaleras [planta,elemento,16]=string.Empty;
			VariablesGlobales.escaleras [planta,elemento,17]=string.Empty;
			VariablesGlobales.escaleras [planta,elemento,18]=string.Empty;			
			VariablesGlobales.escaleras [planta,elemento,19]=string.Empty;		
			
		}
		
		
		void OnMouseDown()
		{	
		
			// Arms a lift only in modes 1 and 4, only while the piece isn't already being dragged,
			// and only when contadordesactivaclickadossobreestanterias is exactly 0.
			// ActivaArrastre runs only in mode 1, so a click in mode 4 waits until mode 1.
			if(VariablesGlobales.mododejuego==1||VariablesGlobales.mododejuego==4)
			{
			if(clickedOn==false)
				{
					if(VariablesGlobales.contadordesactivaclickadossobreestanterias==0f)
					{
						clickadomousedown=true;
						contadoractivacion=0;
					}
				
				
				}
			
			}
		}
	}
