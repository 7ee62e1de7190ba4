/*
 * Runs fires, incident records, clock text, bus and metro timetables and vehicle spawns through
 * tables and counters in VariablesGlobales. CreaFuego stores each fire in a free row of the fuegos
 * table and writes that row number into the fire object's name. EliminaFuegoIndice and
 * EliminaFuego read the number back to clear the row and fade the object out. Incidents live in
 * rows of the incidencias table: CreaIncidencia fills a row unless the same type and floor already
 * exist, RevisaCaducidadIncidencias drops rows whose due day and hour have passed, and
 * EliminaIncidencia clears rows and keeps incidenciasactivas and the LevelControl panel in step.
 * DamelaHora turns game seconds into clock text for the next bus and metro times.
 */
using UnityEngine;
using UnityEngine.UI;

	public partial class moduloscomunes: MonoBehaviour{
			
				/// <summary>
				/// Spawns a fire at (posx, posy) and records it with its floor in the first free
				/// fuegos row. It then marks the fire's floor cell, turns on evacuation and adds to
				/// the lighting counters.
				/// </summary>
				public static void CreaFuego(int tipo, float posx, float posy, int planta){
					
					GameObject objeto = null;
					// Only types 1 and 2 have a prefab here.
					switch(tipo){
					case 1:
						objeto = Instantiate(Resources.Load("Fire1")) as GameObject;
						break;
					case 2:
						objeto = Instantiate(Resources.Load("Flame")) as GameObject;
						break;
					}
					
					GameObject columnalumbre = null;
					GameObject columnahumo = null;
					GameObject alambresalida = null;
						// Both prefabs must have children named InnerCore, OuterCore and Smoke,
						// because their renderers are reached through these lookups.
						columnalumbre = (GameObject)objeto.transform.FindChild("InnerCore").gameObject;
						columnahumo = (GameObject)objeto.transform.FindChild("OuterCore").gameObject;
						alambresalida = (GameObject)objeto.transform.FindChild("Smoke").gameObject;
					
					/* reordena los fuegos */
						columnalumbre.GetComponent<ParticleRenderer>().GetComponent<Renderer>().sortingLayerName = "ornamentacion";
					// In the same sorting layer, a higher order draws on top. So the inner core
					// (120) covers the outer core (119), which covers the smoke (118).
					columnalumbre.GetComponent<ParticleRenderer>().GetComponent<Renderer>().sortingOrder = 120;
						columnahumo.GetComponent<ParticleRenderer>().GetComponent<Renderer>().sortingLayerName = "ornamentacion";
					columnahumo.GetComponent<ParticleRenderer>().GetComponent<Renderer>().sortingOrder = 119;
						alambresalida.GetComponent<ParticleRenderer>().GetComponent<Renderer>().sortingLayerName = "ornamentacion";
					alambresalida.GetComponent<ParticleRenderer>().GetComponent<Renderer>().sortingOrder = 118;
					// The z value is fixed at 0; only x and y come from the caller.
					objeto.transform.position = new Vector3( posx , posy , 0.00f );	
			
					// A row counts as free when its column 0 is empty. The loop stops at the first
					// free row, so a fire takes the lowest free index. If no row is free, the
					// object keeps its prefab name and is not recorded.
					for(int i=0;i<VariablesGlobales.fuegosmaximos;i++){
						if(VariablesGlobales.fuegos[i,0]==string.Empty){
							VariablesGlobales.fuegos[i,0] = tipo.ToString();
							VariablesGlobales.fuegos[i,1] = posx.ToString();
							VariablesGlobales.fuegos[i,2] = posy.ToString();
							VariablesGlobales.fuegos[i,3] = planta.ToString();
							// Columns from 4 to the end are cleared so that data left by an
							// earlier fire in this row is not reused.
							for(int j=4;j<VariablesGlobales.longitudmatrizfuegos;j++){
								VariablesGlobales.fuegos[i,j]=string.Empty;
							}
							string txt = string.Empty;
							// Pads the row index to three digits: 7 becomes "007" and 42 becomes
							// "042". Values from 100 upward are used as they are.
							if(i > 99){
								txt = i.ToString();
							}else if(i > 9){
								txt = "0" + i.ToString();
							}else{
								txt = "00" + i.ToString();
							}
							// Example: row 7 with type 2 gives "FUEG007T2". Characters 4 to 6 hold
							// the row number that EliminaFuego parses, and the first seven
							// characters are what EliminaFuegoIndice matches.
							objeto.name = "FUEG" + txt + "T" + tipo.ToString();
							Debug.Log("CREA FUEGO: " + objeto.name + "indice: " + txt );
							break;
						}
					}
					
					// The x position is turned into a cell index so the fire can be marked by
					// floor and cell.
					int casilla = DevuelveCasillaentuPosicionX(posx);
					ActivaIncendio(planta, casilla);
					// Sets the global evacuation flag on every new fire, whether or not a table
					// row was found.
					VariablesGlobales.EVACUACION=true;
					// Runs once per fire, so each new fire adds 2 again.
					RetrasaDiasdeEstropeoLuces();
					
				}
				
				/// <summary>
				/// Adds 2 to entry 17 of each lighting slot whose entry 0 is non-zero, on every
				/// built floor. Each floor is scanned over limiteplantas*2 slots.
				/// </summary>
				public static void RetrasaDiasdeEstropeoLuces(){
					for(int i=0;i<VariablesGlobales.NumerodePlantasConstruidas;i++){
							for(int j=0;j<VariablesGlobales.limiteplantas*2;j++){
								if(VariablesGlobales.iluminacion[i,j,0]!=0){
										VariablesGlobales.iluminacion[i,j,17]=VariablesGlobales.iluminacion[i,j,17] + 2;
								}
							}
					}
				}
				
				
				
				
				/// <summary>
				/// Removes the fire stored in row id. It finds the matching scene object by name,
				/// clears the row, removes the floor's fire incident (type 13) and destroys the
				/// object after a delay.
				/// </summary>
				public static void EliminaFuegoIndice(int id){
					
					string txt = string.Empty;
					if(id > 99){
						txt = id.ToString();
					}else if(id > 9){
						txt = "0" + id.ToString();
					}else{
						txt = "00" + id.ToString();
					}
					// Builds the seven-character prefix, for example "FUEG007" for id 7, that
					// CreaFuego put at the start of the object name.
					string mira = "FUEG" + txt  ;
					GameObject objeto = null;
					GameObject[] fuegosactivos = GameObject.FindGameObjectsWithTag("Fuego");
					foreach(GameObject fuego in fuegosactivos){
						// Names of 8 characters or fewer are skipped. A name from CreaFuego such
						// as "FUEG007T2" has 9 characters, so it passes.
						if(fuego.name.Length > 8){
							// The first seven characters hold "FUEG" and the padded index. Because
							// mira is also seven characters, Contains here only succeeds on an
							// exact match. The first tagged object that matches wins.
							string quenombre= fuego.name.Substring(0, 7);
	        				if(quenombre.Contains(mira)){
								objeto = fuego;
								break;
							}
						}
					}
					// The incident removal, clearing and emitter stop happen only when the row is
					// still occupied. An empty row skips them, but a found object is still
					// destroyed below.
					if(VariablesGlobales.fuegos[id,0]!=string.Empty){
						// Column 3 holds the floor as text, so it is parsed back to remove the
						// type-13 incident on that same floor.
						EliminaIncidencia(13, int.Parse(VariablesGlobales.fuegos[id,3]));
						VariablesGlobales.fuegos[id,0] = string.Empty;
						VariablesGlobales.fuegos[id,1] = string.Empty;
						VariablesGlobales.fuegos[id,2] = string.Empty;
						VariablesGlobales.fuegos[id,3] = string.Empty;
						// Only columns 0 to 4 are cleared. Column 0 becoming empty is what marks
						// the row as free for CreaFuego.
						VariablesGlobales.fuegos[id,4] = string.Empty;
						
						if(objeto!=null){
							ParticleEmitter[] emisores = objeto.GetComponentsInChildren<ParticleEmitter>();
							// es para evitar que se siga viendo salir humo sin fuego
							foreach(ParticleEmitter emisora in emisores){
								emisora.emit = false;
							}
						}
					}
					
					
					if(objeto!=null){
						// The 8-second delay lets particles already in the air finish after
						// emission stops, instead of the fire vanishing at once.
						Destroy(objeto,8f);
						Debug.Log("DESTRUYE FUEGO: "+objeto.name + "indice: " + id );
					}
					
				}
				
				// FUNCION PARA BORRAR FUEGO, ESTA YA ES LA ENTIDAD DEL FUEGO QUE ES SELECCIONADO
				public static void EliminaFuego(GameObject objeto){
					
					Debug.Log(objeto.name);
					string matriz = string.Empty;
					// Removes a fire the player picked. The row number is read from characters 4
					// to 6 of the name, so "FUEG007T2" gives "007" and row 7. Unlike
					// EliminaFuegoIndice, this does not remove the type-13 incident.
					if(objeto.name.Length > 8){
						// eliminar el fuego de la matriz
						matriz = objeto.name.Substring(4,3);
						Debug.Log("error aqui: "+matriz);
						if(matriz!=string.Empty){
							// int.Parse accepts the leading zeros, so "007" becomes 7.
							int i = int.Parse(matriz);
							if(VariablesGlobales.fuegos[i,0]!=string.Empty){
								VariablesGlobales.fuegos[i,0] = string.Empty;
								VariablesGlobales.fuegos[i,1] = string.Empty;
								VariablesGlobales.fuegos[i,2] = string.Empty;
								VariablesGlobales.fuegos[i,3] = string.Empty;
								VariablesGlobales.fuegos[i,4] = string.Empty;
							}
						}
					}
					
					// The emitters are stopped even when the name did not hold a row number, so
					// any fire object passed in fades out.
					ParticleEmitter[] emisores = objeto.GetComponentsInChildren<ParticleEmitter>();
					// es para evitar que se siga viendo salir humo sin fuego, así el fuego dura 5 y luego 8 el humo
					foreach(ParticleEmitter emisora in emisores){
						emisora.emit = false;
					}
					// The object is destroyed 8 seconds later, after the remaining particles have
					// died out.
					Destroy(objeto,8f);
					Debug.Log("DESTRUYE FUEGO: "+objeto.name + "indice: " + matriz );
				}
				
				// FUNCIONES COMUNES RELOJ
				public static string DamelaHora (float HORA){
					int SEGUNDOS = VariablesGlobales.SEGUNDOSPORCADAHORA;
					
					// The hour shown is 9 plus the number of started hour blocks of SEGUNDOS
					// seconds. With SEGUNDOS = 30, HORA 31 and HORA 45 both give ceil = 2 and hour
					// 11.
					int horadeldia = 9 + (Mathf.CeilToInt(HORA / (float)SEGUNDOS));
				
					int tiempoabsoluto = Mathf.CeilToInt(HORA);
					// Steps 162–164 reduce to ceil(HORA) − (ceil(HORA/S) − 1)·S − 1, the whole
					// seconds elapsed inside the current block, from 0 to S−1. Example with S =
					// 30: HORA 45 gives 45 − 30 − 1 = 14, and HORA 31 gives 0.
					int tiempo = tiempoabsoluto - Mathf.CeilToInt(HORA / (float)SEGUNDOS);
					int resto = tiempoabsoluto - tiempo - 1;
					tiempo = tiempo - (resto * (SEGUNDOS - 1)); // descuenta los segundos de las horas completas
					if(tiempo == SEGUNDOS){
						tiempo = 0;
					}else{
						// Scales block seconds to minutes using integer division of 60 by S. With
						// S = 30 the factor is 2, so 14 becomes 28 and HORA 45 shows "11:28".
						tiempo = tiempo * (60/SEGUNDOS);
					}
					
					// Minutes under 10 get a leading zero, so HORA 31 with S = 30 shows "11:00".
					// The hour is never padded.
					if(tiempo < 10){
						return (horadeldia) + ":0" + (tiempo);
					}else{
						return (horadeldia) + ":" + (tiempo);
					}
				}
				
				
				/// <summary>
				/// Finds the next bus line with column 0 equal to 1 after lineadebusencurso and the
				/// time it arrives. Both are stored as formatted text and a line number in
				/// siguientebus and siguientelineabus.
				/// </summary>
				public static void CalculaSiguienteBus(int lineadebusencurso){
					
					string actual = DamelaHora(VariablesGlobales.HORA);

					// The first candidate is one bus interval after the current time.
					float tiemposiguiente = VariablesGlobales.HORA + VariablesGlobales.frecuenciallegadaautobus;
					float fraccion = (tiemposiguiente / VariablesGlobales.SEGUNDOSPORCADAHORA);
					
					// If the candidate goes past ten hour blocks, it restarts at one interval from
					// zero and drops the overshoot.
					if(fraccion > 10){
						tiemposiguiente = 0 + VariablesGlobales.frecuenciallegadaautobus;
					}
					
					bool estacombinado=false;
					// The loop only ends when some line from 1 to 11 has column 0 equal to 1.
					while(!estacombinado){
					
					lineadebusencurso=lineadebusencurso + 1;
					// Line numbers run from 1 to 11. Passing 11 wraps back to 1, so index 0 of the
					// table is never checked.
					if(lineadebusencurso>11)lineadebusencurso=1;
					
					if(VariablesGlobales.autobuses[lineadebusencurso,0]==1){
					
					estacombinado=true;
					}else{
						
						// Each skipped line costs one more interval, so the time reflects how many
						// lines were passed over.
						tiemposiguiente = tiemposiguiente + VariablesGlobales.frecuenciallegadaautobus;
						fraccion = (tiemposiguiente / VariablesGlobales.SEGUNDOSPORCADAHORA);
						
						
						// Inside the loop the wrap subtracts ten blocks and keeps the overshoot,
						// unlike the reset before the loop.
						if(fraccion > 10){
							tiemposiguiente -= (10 * VariablesGlobales.SEGUNDOSPORCADAHORA);
						}
						
					
					
					}	
					
					}
					
					
					// estamos en la siguiente a el mínimo +8 segundos que son lo que tarda en bajar
					tiemposiguiente = tiemposiguiente + 8.0f;
					
					
					VariablesGlobales.siguientebus = DamelaHora(tiemposiguiente);
					VariablesGlobales.siguientelineabus = lineadebusencurso;
					
					
				}
				
				public static void CalculaSiguienteMetro(int lineaencurso){
					
					string actual = DamelaHora(VariablesGlobales.HORA);

					float tiemposiguiente = VariablesGlobales.HORA + VariablesGlobales.frecuenciallegadametro;
					float fraccion = (tiemposiguiente / VariablesGlobales.SEGUNDOSPORCADAHORA);
					
					if(fraccion > 10){
						tiemposiguiente = 0 + VariablesGlobales.frecuenciallegadametro;
					}
					
					
					bool estacombinado=false;
					while(!estacombinado){
					
					lineaencurso=lineaencurso + 1;
					// Metro line numbers run from 1 to 7. Passing 7 wraps to 1, so index 0 is
					// never checked.
					if(lineaencurso>7)lineaencurso=1;
					
					if(VariablesGlobales.metros[lineaencurso,0]==1){
					estacombinado=true;
					}else{
						
						tiemposiguiente = tiemposiguiente + VariablesGlobales.frecuenciallegadametro;
						fraccion = (tiemposiguiente / VariablesGlobales.SEGUNDOSPORCADAHORA);
						
						
						if(fraccion > 10){
							tiemposiguiente -= (10 * VariablesGlobales.SEGUNDOSPORCADAHORA);
						}
						
					
					
					}	
					
					}
					
					// estamos en la siguiente a el mínimo +10 segundos que son lo que tarda en bajar
					tiemposiguiente = tiemposiguiente + 10.00f;
					
					// The formatted time and line number are written to siguientemetro and
					// siguientelineametro.
					VariablesGlobales.siguientemetro = DamelaHora(tiemposiguiente);
					VariablesGlobales.siguientelineametro = lineaencurso;

				}
				
				// -------- INCIDENCIAS ----------
				public static bool ExisteIncidencia(int TIPO, int PLANTA){
					
						// Type and floor are compared as text against columns 0 and 3. A floor of
						// −1 therefore only matches rows stored with −1.
						for(int i=0;i<VariablesGlobales.incidenciasmaximas;i++){
							
							if(VariablesGlobales.incidencias[i,0]!=string.Empty && VariablesGlobales.incidencias[i,0]==TIPO.ToString() && VariablesGlobales.incidencias[i,3]==PLANTA.ToString()){
								return true;
							}
						}
					return false;
				}
				
				/// <summary>
				/// Removes every incident whose due point has passed. The due point is day column 6
				/// and hour column 7, and "passed" means a later day, or the same day with a later
				/// HORA. While a visit is active, EliminaIncidencia returns at once, so nothing is
				/// removed.
				/// </summary>
				public static void RevisaCaducidadIncidencias(){
						int activas = 0;
						for(int i=0;i<VariablesGlobales.incidenciasmaximas;i++){
							if(VariablesGlobales.incidencias[i,0]!=string.Empty){
								int dia = int.Parse(VariablesGlobales.incidencias[i,6]);
								float hora = float.Parse(VariablesGlobales.incidencias[i,7]);
				
								// Example with S = 30: type 5 created on day 3 at HORA 40 is due
								// at day 3, HORA 130. Type 1 created at the same moment is due at
								// day 4, HORA 40.
								if(VariablesGlobales.DIA>dia){
									// The row's own type and floor are passed. CreaIncidencia
									// blocks duplicate type-and-floor pairs, so a positive floor
									// finds this row.
									EliminaIncidencia(int.Parse(VariablesGlobales.incidencias[i,0]), int.Parse(VariablesGlobales.incidencias[i,3]));
								}else{
									if(VariablesGlobales.DIA==dia){
										if(VariablesGlobales.HORA>hora){
											EliminaIncidencia(int.Parse(VariablesGlobales.incidencias[i,0]), int.Parse(VariablesGlobales.incidencias[i,3]));
										}
									}
								}
								// Counts every occupied row visited, whether or not it was
								// removed. The scan stops once the count reaches
								// incidenciasactivas, so rows further on are only checked if that
								// counter is large enough.
								activas ++;
								if(activas>=VariablesGlobales.incidenciasactivas){
									return;
								}
							}
						}
				}
				
				/// <summary>
				/// Clears the first row matching TIPO, or TIPO and PLANTA, then lowers the active
				/// count and refreshes the counter on the LevelControl object.
				/// </summary>
				public static void EliminaIncidencia(int TIPO, int PLANTA){
					
					// While a visit is active, incidents are never removed. CreaIncidencia never
					// creates them either.
					if(VariablesGlobales.VisitaActivada){	
						return;
					}
					
					// The panel is hidden when the type last shown matches, whatever the floor.
					if(VariablesGlobales.TipoIncidenciaMostrada==TIPO){
						GameObject.Find("LevelControl").GetComponent<LevelControl>().OcultaPanelIncidencias();
					}
					
					for(int i=0;i<VariablesGlobales.incidenciasmaximas;i++){
						if(VariablesGlobales.incidencias[i,0]!=string.Empty){
							// With −1, the first row of that type on any floor is the one removed.
							if(PLANTA==-1){
								// la planta -1 indica que no concretamos donde
								if(VariablesGlobales.incidencias[i,0]==TIPO.ToString()){
									// Every column is emptied, including the shown flag in column
									// 9, so the row is fully free for reuse.
									for(int j=0;j<VariablesGlobales.longitudmatrizincidencias;j++){
										VariablesGlobales.incidencias[i,j] = string.Empty;
									}
									VariablesGlobales.incidenciasactivas--;
									// The count is kept from going below zero, even if it was
									// already at zero.
									if(VariablesGlobales.incidenciasactivas < 0)VariablesGlobales.incidenciasactivas=0;
									GameObject.Find("LevelControl").GetComponent<LevelControl>().ActualizaNumeroIncidencias();
									// Returns after one match, so only one row is removed per
									// call.
									return;
								}
								
							}else{
								if(VariablesGlobales.incidencias[i,0]==TIPO.ToString() && VariablesGlobales.incidencias[i,3]==PLANTA.ToString()){
									for(int j=0;j<VariablesGlobales.longitudmatrizincidencias;j++){
										VariablesGlobales.incidencias[i,j] = string.Empty;
									}
									VariablesGlobales.incidenciasactivas--;
									if(VariablesGlobales.incidenciasactivas < 0)VariablesGlobales.incidenciasactivas=0;
									GameObject.Find("LevelControl").GetComponent<LevelControl>().ActualizaNumeroIncidencias();
									return;
								}
							}
						}
					}
				}
				
				
				
				/// <summary>
				/// Plays the effect sound at the global effects volume on a new instance of the
				/// audio prefab. CreaIncidencia uses it when it can show a new incident at once.
				/// </summary>
				static void EmitePitido(){
					GameObject prefabaudio = (GameObject)Instantiate(Resources.Load("AUDIOdejaitem")) as GameObject;
						
					AudioSource fuente=prefabaudio.GetComponent<AudioSource>();
					AudioClip clip=fuente.clip;
					fuente.volume = VariablesGlobales.VOLUMENFX;
					fuente.Play();
				}
				
				/// <summary>
				/// Adds an incident of type TIPO on floor PLANTA, with an optional cell that
				/// defaults to −1. It fills text, icon name and due point per type, then either
				/// shows it at once or leaves it counted as pending.
				/// </summary>
				public static void CreaIncidencia(int TIPO, int PLANTA, int CASILLA=-1){
					
					// Nothing is recorded while a visit is active.
					if(VariablesGlobales.VisitaActivada){	
						return;
					}
					
					// The displayed type is updated even when the incident already exists.
					// EliminaIncidencia compares against this value to decide whether to hide the
					// panel.
					VariablesGlobales.TipoIncidenciaMostrada = TIPO;

					bool yaexiste = ExisteIncidencia(TIPO, PLANTA);
					
					
					if(!yaexiste){
						// The active count rises before a free row is searched for.
						VariablesGlobales.incidenciasactivas++;
						
						for(int i=0;i<VariablesGlobales.incidenciasmaximas;i++){
							if(VariablesGlobales.incidencias[i,0]==string.Empty){
									
									// string[incidencias] indice 0 tipo 1 dia 2 hora 3 planta 4 TEXT 5 NOMBREBUBBLE 6 DIABAJAFORZOSO 7 hora baja forzoso 8 (si posible) casilla , 9 no permite todo el rato siempre mostrar incidencias nuevas para no molestar
									
									VariablesGlobales.incidencias[i,0] = TIPO.ToString();			// indice 0
									VariablesGlobales.incidencias[i,1] = VariablesGlobales.DIA.ToString();			// indice 1
									VariablesGlobales.incidencias[i,2] = VariablesGlobales.HORA.ToString();			// indice 2
									VariablesGlobales.incidencias[i,3] = PLANTA.ToString();							// indice 3
									VariablesGlobales.incidencias[i,8] = CASILLA.ToString();						// indice 8
									// Column 9 starts at "0" and becomes "1" below only if the
									// panel was free to show the incident now.
									VariablesGlobales.incidencias[i,9] = "0";										// indice 9
									
									switch(TIPO){
										case 1:
											VariablesGlobales.incidencias[i,4] = VariablesGlobales.TEXT727 + " - " + VariablesGlobales.TEXT585 + " " + PLANTA; // indice 4
											VariablesGlobales.incidencias[i,5] = "bocadilloCALORT"; // indice 5
											// Types 1, 2, 3, 4, 9, 10, 11, 12, 14, 16, 20, 23 and
											// 25 fall due at the same HORA on the next day. Only
											// the listed type numbers fill columns 4 to 7.
											VariablesGlobales.incidencias[i,6] = (VariablesGlobales.DIA + 1).ToString(); // indice 6
											VariablesGlobales.incidencias[i,7] = VariablesGlobales.HORA.ToString(); // indice 7
											
											// Types 1, 3, 23 and 24 each start their tutorial
											// block the first time they occur. The flag set to 1
											// stops it from running again.
											if(VariablesGlobales.TUTORIAL12VISTO == 0){
												ActivaModoTutorialBLOQUE12();
												VariablesGlobales.TUTORIAL12VISTO = 1;
											}
											
											break;
											
										case 2:
											
											VariablesGlobales.incidencias[i,4] = VariablesGlobales.TEXT728 + " - " + VariablesGlobales.TEXT585 + " " + PLANTA;
											VariablesGlobales.incidencias[i,5] = "bocadilloFRIOT";
											VariablesGlobales.incidencias[i,6] = (VariablesGlobales.DIA + 1).ToString(); // indice 6
											VariablesGlobales.incidencias[i,7] = VariablesGlobales.HORA.ToString(); // indice 7
											break;
											
										case 3:
											
											VariablesGlobales.incidencias[i,4] = VariablesGlobales.TEXT729 + " - " + VariablesGlobales.TEXT585 + " " + PLANTA;
											VariablesGlobales.incidencias[i,5] = "bocadilloNOLUZT";
											VariablesGlobales.incidencias[i,6] = (VariablesGlobales.DIA + 1).ToString(); // indice 6
											VariablesGlobales.incidencias[i,7] = VariablesGlobales.HORA.ToString(); // indice 7
											
											if(VariablesGlobales.TUTORIAL11VISTO == 0){
												ActivaModoTutorialBLOQUE11();
												VariablesGlobales.TUTORIAL11VISTO = 1;
											}
											
											break;
										
										case 4:
											
											VariablesGlobales.incidencias[i,4] = VariablesGlobales.TEXT730 + " - " + VariablesGlobales.TEXT585 + " " + PLANTA;
											VariablesGlobales.incidencias[i,5] = "bocadilloSUCIEDADT";
											VariablesGlobales.incidencias[i,6] = (VariablesGlobales.DIA + 1).ToString(); // indice 6
											VariablesGlobales.incidencias[i,7] = VariablesGlobales.HORA.ToString(); // indice 7
											break;
										
										case 5:
											
											VariablesGlobales.incidencias[i,4] = VariablesGlobales.TEXT660;
											VariablesGlobales.incidencias[i,5] = "bocadilloescalerasT";
											VariablesGlobales.incidencias[i,6] = VariablesGlobales.DIA.ToString(); // indice 6
											// Types 5, 6, 7, 8, 13, 21 and 22 fall due three game
											// hours after creation, on the same day.
											VariablesGlobales.incidencias[i,7] = (VariablesGlobales.HORA + (3 * VariablesGlobales.SEGUNDOSPORCADAHORA)).ToString(); // indice 7
											break;
										
										case 6:
											
											VariablesGlobales.incidencias[i,4] = VariablesGlobales.TEXT731;
											VariablesGlobales.incidencias[i,5] = "bocadilloNOALMACENT";
											VariablesGlobales.incidencias[i,6] = VariablesGlobales.DIA.ToString(); // indice 6
											VariablesGlobales.incidencias[i,7] = (VariablesGlobales.HORA + (3 * VariablesGlobales.SEGUNDOSPORCADAHORA)).ToString(); // indice 7
											break;
										
										case 7:
											
											VariablesGlobales.incidencias[i,4] = VariablesGlobales.TEXT732;
											VariablesGlobales.incidencias[i,5] = "bocadilloNOCAJAT";
											VariablesGlobales.incidencias[i,6] = VariablesGlobales.DIA.ToString(); // indice 6
											VariablesGlobales.incidencias[i,7] = (VariablesGlobales.HORA + (3 * VariablesGlobales.SEGUNDOSPORCADAHORA)).ToString(); // indice 7
											break;
										
										case 8:
											
											VariablesGlobales.incidencias[i,4] = VariablesGlobales.TEXT733;
											VariablesGlobales.incidencias[i,5] = "bocadilloNOEXTINTORT";
											VariablesGlobales.incidencias[i,6] = VariablesGlobales.DIA.ToString(); // indice 6
											VariablesGlobales.incidencias[i,7] = (VariablesGlobales.HORA + (3 * VariablesGlobales.SEGUNDOSPORCADAHORA)).ToString(); // indice 7
											break;
										
										case 9:
											
											VariablesGlobales.incidencias[i,4] = VariablesGlobales.TEXT734;
											VariablesGlobales.incidencias[i,5] = "bocadilloNOHAMBRET";
											VariablesGlobales.incidencias[i,6] = (VariablesGlobales.DIA + 1).ToString(); // indice 6
											VariablesGlobales.incidencias[i,7] = VariablesGlobales.HORA.ToString(); // indice 7
											break;
										
										case 10:
											
											VariablesGlobales.incidencias[i,4] = VariablesGlobales.TEXT735;
											VariablesGlobales.incidencias[i,5] = "bocadilloNOTARJETAST";
											VariablesGlobales.incidencias[i,6] = (VariablesGlobales.DIA + 1).ToString(); // indice 6
											VariablesGlobales.incidencias[i,7] = VariablesGlobales.HORA.ToString(); // indice 7
											break;
											
										case 11:
											
											VariablesGlobales.incidencias[i,4] = VariablesGlobales.TEXT736;
											VariablesGlobales.incidencias[i,5] = "bocadilloNOTARJETAS2T";
											VariablesGlobales.incidencias[i,6] = (VariablesGlobales.DIA + 1).ToString(); // indice 6
											VariablesGlobales.incidencias[i,7] = VariablesGlobales.HORA.ToString(); // indice 7
											break;
											
										case 12:
											
											VariablesGlobales.incidencias[i,4] = VariablesGlobales.TEXT737;
											VariablesGlobales.incidencias[i,5] = "bocadilloNOWCT";
											VariablesGlobales.incidencias[i,6] = (VariablesGlobales.DIA + 1).ToString(); // indice 6
											VariablesGlobales.incidencias[i,7] = VariablesGlobales.HORA.ToString(); // indice 7
											break;
										
										case 13:
											
											VariablesGlobales.incidencias[i,4] = VariablesGlobales.TEXT746 + " - " + VariablesGlobales.TEXT585 + " " + PLANTA;
											VariablesGlobales.incidencias[i,5] = "bocadilloFUEGOT";
											// The fire incident uses the same three-hour due
											// point. EliminaFuegoIndice also removes it by type 13
											// and the fire's floor.
											VariablesGlobales.incidencias[i,6] = VariablesGlobales.DIA.ToString(); // indice 6
											VariablesGlobales.incidencias[i,7] = (VariablesGlobales.HORA + (3 * VariablesGlobales.SEGUNDOSPORCADAHORA)).ToString(); // indice 7
											break;
											
										case 14:
											
											VariablesGlobales.incidencias[i,4] = VariablesGlobales.TEXT738 + " - " + VariablesGlobales.TEXT585 + " " + PLANTA;
											VariablesGlobales.incidencias[i,5] = "bocadilloenfadoT";
											VariablesGlobales.incidencias[i,6] = (VariablesGlobales.DIA + 1).ToString(); // indice 6
											VariablesGlobales.incidencias[i,7] = VariablesGlobales.HORA.ToString(); // indice 7
											break;
											
										case 16:
											VariablesGlobales.incidencias[i,4] = VariablesGlobales.TEXT739 + " - " + VariablesGlobales.TEXT585 + " " + PLANTA;
											VariablesGlobales.incidencias[i,5] = "bocadilloenfadoT";
											VariablesGlobales.incidencias[i,6] = (VariablesGlobales.DIA + 1).ToString(); // indice 6
											VariablesGlobales.incidencias[i,7] = VariablesGlobales.HORA.ToString(); // indice 7
											break;
											
										case 20:
											
											VariablesGlobales.incidencias[i,4] = VariablesGlobales.TEXT740;
											VariablesGlobales.incidencias[i,5] = "parkingiconoT";
											VariablesGlobales.incidencias[i,6] = (VariablesGlobales.DIA + 1).ToString(); // indice 6
											VariablesGlobales.incidencias[i,7] = VariablesGlobales.HORA.ToString(); // indice 7
											break;
										
										case 21:
											
											VariablesGlobales.incidencias[i,4] = VariablesGlobales.TEXT741;
											VariablesGlobales.incidencias[i,5] = "camioneta1";
											VariablesGlobales.incidencias[i,6] = VariablesGlobales.DIA.ToString(); // indice 6
											VariablesGlobales.incidencias[i,7] = (VariablesGlobales.HORA + (3 * VariablesGlobales.SEGUNDOSPORCADAHORA)).ToString(); // indice 7
											break;
										
										case 22:
											
											VariablesGlobales.incidencias[i,4] = VariablesGlobales.TEXT742 + " - " + VariablesGlobales.TEXT585 + " " + PLANTA;
											VariablesGlobales.incidencias[i,5] = "empleadochico3";
											VariablesGlobales.incidencias[i,6] = (VariablesGlobales.DIA).ToString(); // indice 6
											VariablesGlobales.incidencias[i,7] = (VariablesGlobales.HORA + (3 * VariablesGlobales.SEGUNDOSPORCADAHORA)).ToString(); // indice 7
											break;
										
										case 23:
											
											VariablesGlobales.incidencias[i,4] = VariablesGlobales.TEXT743 + " - " + VariablesGlobales.TEXT585 + " " + PLANTA;
											VariablesGlobales.incidencias[i,5] = "bocadilloNOPOWERT";
											VariablesGlobales.incidencias[i,6] = (VariablesGlobales.DIA + 1).ToString(); // indice 6
											VariablesGlobales.incidencias[i,7] = VariablesGlobales.HORA.ToString(); // indice 7
											
											if(VariablesGlobales.TUTORIAL23VISTO == 0){
												ActivaModoTutorialBLOQUE23();
												VariablesGlobales.TUTORIAL23VISTO = 1;
											}
											
											break;
										
										case 24:
											
											VariablesGlobales.incidencias[i,4] = VariablesGlobales.TEXT747 + " - " + VariablesGlobales.TEXT585 + " " + PLANTA;
											VariablesGlobales.incidencias[i,5] = "iconoREPARACIONT";
											VariablesGlobales.incidencias[i,6] = (VariablesGlobales.DIA).ToString(); // indice 6
											// Type 24 falls due only 2 seconds of HORA after
											// creation.
											VariablesGlobales.incidencias[i,7] = (VariablesGlobales.HORA + 2f).ToString(); // indice 7
											
											if(VariablesGlobales.TUTORIAL21VISTO == 0){
												ActivaModoTutorialBLOQUE21();
												VariablesGlobales.TUTORIAL21VISTO = 1;
											}
											
											break;
										
										case 25:
											
											VariablesGlobales.incidencias[i,4] = VariablesGlobales.TEXT748 + " - " + VariablesGlobales.TEXT585 + " " + PLANTA;
											VariablesGlobales.incidencias[i,5] = "bocadilloNOSILLAT";
											VariablesGlobales.incidencias[i,6] = (VariablesGlobales.DIA + 1).ToString(); // indice 6
											VariablesGlobales.incidencias[i,7] = VariablesGlobales.HORA.ToString(); // indice 7
											break;
										
									}
									
									// When no panel is open, the incident beeps, is marked as
									// shown in column 9 and opens the panel with its text and
									// icon. Otherwise only the counter is refreshed and it stays
									// pending.
									if(!VariablesGlobales.panelincidenciasactivo){
										EmitePitido();
										VariablesGlobales.incidencias[i,9]="1";
										GameObject.Find("LevelControl").GetComponent<LevelControl>().MuestraPanelIncidencias(VariablesGlobales.incidencias[i,4],VariablesGlobales.incidencias[i,5]);
									}else{
										Debug.Log("incidencia creada pendiente de mostrarse: "+VariablesGlobales.incidencias[i,4]);
										GameObject.Find("LevelControl").GetComponent<LevelControl>().ActualizaNumeroIncidencias();
									}
									break;
							}
						}
					}
				}
				
				
				public static bool CreaBus(int numerolinea){
					
					// The line number is stored before Instantiate, so code run while the bus
					// object is created already sees this line.
					VariablesGlobales.IdLineaBusActual=numerolinea;
					
					
					GameObject objeto = (GameObject)Instantiate(Resources.Load("coches/bus1")) as GameObject;
					// The arrival sound gets its own audio object, played at the effects volume.
					GameObject prefabaudio = (GameObject)Instantiate(Resources.Load("AUDIObusllega")) as GameObject;
					
					
					AudioSource fuente=prefabaudio.GetComponent<AudioSource>();
					AudioClip clip=fuente.clip;
					fuente.volume = VariablesGlobales.VOLUMENFX;
					fuente.Play();
					

					// Always reports success.
					return true;
				}
				
				public static bool CreaCoche(){
	
					// Creates a parked-car object from its prefab and always returns true.
					GameObject objeto = (GameObject)Instantiate(Resources.Load("coches/cocheparking1")) as GameObject;
	
					return true;
				}
				
				/// <summary>
				/// Spawns the taxi prefab chosen by index 0 to 3 and records the index in
				/// IdTaxisActual. It raises the on-screen taxi count and always returns true.
				/// </summary>
				public static bool CreaTaxi(int i){
					
					int contratados = VariablesGlobales.taxiscontratados;
					
					VariablesGlobales.IdTaxisActual=i;
					
					GameObject objeto = null;
					// Any index outside 0 to 3 creates no object, but the count is still raised.
					switch(i){
					case 0:
						objeto = (GameObject)Instantiate(Resources.Load("coches/taxiBCN")) as GameObject;
						break;
					case 1:
						objeto = (GameObject)Instantiate(Resources.Load("coches/taxiNY")) as GameObject;
						break;
					case 2:
						objeto = (GameObject)Instantiate(Resources.Load("coches/taxiLONDON")) as GameObject;
						break;
					case 3:
						objeto = (GameObject)Instantiate(Resources.Load("coches/taxiGER")) as GameObject;
						break;
					}
					
					VariablesGlobales.taxisenpantalla++;
					

					return true;
				}
				
				/// <summary>
				/// Spawns one delivery van for a contracted company, chosen at random. The chance
				/// is weighted by how many of its vans are not yet on screen. It returns false when
				/// nothing may be spawned.
				/// </summary>
				public static bool CreaFurgonetadeMensajeria(){
					
					int totalencontrato=0;
					for(int j=0;j<VariablesGlobales.empresasdemensajeriamaximas;j++){
						// Column 0 of each company row holds its contracted vans, and column 3
						// holds those on screen.
						totalencontrato+=VariablesGlobales.mensajeria[j,0];
					}
					if(totalencontrato==0){
						// With no contract at all, it raises incident 21 with no floor and no
						// cell, and fails.
						CreaIncidencia(21, -1, -1);
						return false;
					}
					
					int encurso = 0;
					for(int i=0;i<VariablesGlobales.empresasdemensajeriamaximas;i++){
						// Counts vans already on screen across companies that have a contract.
						if(VariablesGlobales.mensajeria[i,0]!=0 && VariablesGlobales.mensajeria[i,3]>0){
							// en pantalla
							encurso = encurso + VariablesGlobales.mensajeria[i,3];
						}
					}
					
					// ¡¡comprueba que no estén en pantalla ya todas las contratadas!!
					if(encurso>=totalencontrato)return false;
					// ¡¡comprueba que no estén en pantalla ya todas las plazas disponibles!!
					if(encurso>=VariablesGlobales.plazasdeparkingparafurgonetas)return false;
					
					
					int totalsinprocesar = 0;
					
					for(int i=0;i<VariablesGlobales.empresasdemensajeriamaximas;i++){
						if(VariablesGlobales.mensajeria[i,0]!=0){
							int drs = VariablesGlobales.mensajeria[i,0] - VariablesGlobales.mensajeria[i,3]; // CONTRATADAS MENOS EN PANTALLA
							totalsinprocesar+=drs;
						}	
					}
					
					// Stops when every contracted van is already on screen.
					if(totalsinprocesar==0)return false;
					
					// Draws a number from 1 to totalsinprocesar inclusive, because the upper bound
					// of Random.Range for integers is exclusive.
					int azar=UnityEngine.Random.Range(1, totalsinprocesar+1);
					
					int passtep = 1;
					for(int i=0;i<VariablesGlobales.empresasdemensajeriamaximas;i++){
							
							if(VariablesGlobales.mensajeria[i,0]!=0){
								
								int drs = VariablesGlobales.mensajeria[i,0] - VariablesGlobales.mensajeria[i,3];
							
								if(drs>0){
									// Each company with remaining vans owns a run of drs numbers
									// starting at passtep. Example: remaining counts 2, 0, 3 give
									// a total of 5. Company 0 takes draws 1–2 (draw < 3), company
									// 1 is skipped, and company 2 takes draws 3–5 (draw < 6).
									if(azar<passtep+drs){
										// es la que toca
										
										GameObject objeto =null;
										
										// The company index is stored before its van prefab is
										// created. Only indices 0 to 3 have a prefab.
										VariablesGlobales.IdMensajeriaActual=i;
					
										switch(i){
											case 0:
												objeto = (GameObject)Instantiate(Resources.Load("coches/camioneta4")) as GameObject;
												break;
											case 1:
												objeto = (GameObject)Instantiate(Resources.Load("coches/camioneta2")) as GameObject;
												break;
											case 2:
												objeto = (GameObject)Instantiate(Resources.Load("coches/camioneta")) as GameObject;
												break;
											case 3:
												objeto = (GameObject)Instantiate(Resources.Load("coches/camioneta3")) as GameObject;
												break;
										}
										
										// Raises the company's on-screen count and the global van
										// count. Both are raised even when the index has no
										// prefab.
										VariablesGlobales.mensajeria[i,3] = VariablesGlobales.mensajeria[i,3]+1;
										VariablesGlobales.furgonetasenpantalla++;
										return true;
										
									}else{
										passtep+=drs;
									}
								}
							}
					}
					return false;
				}
				
				
			
		}
