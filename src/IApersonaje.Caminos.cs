/*
 * Settles a character's shopping basket at the checkouts, and plans how the character reaches a
 * target slot: walking along one floor, through pairs of type-1 door entries on that floor, or
 * between floors by escalator (tipoacceso 1) or door route (tipoacceso 2). Route probes write the
 * PERSONAJE door globals, plantadestino and tipoacceso, so even a reachability test changes that
 * state. When no route exists, BuscaCaminoIntermedio sends the character to a reachable
 * intermediate block and saves the real goal in the guarda and recupera fields.
 * RedirigeaDestinoDefinitivoPosible must then run to restore that goal and resume the trip.
 */
using UnityEngine;

public partial class IApersonaje : MonoBehaviour {
	
	/// <summary>
	/// Adds each row of cestadelacompra to the money and daily profit totals. Column 0 holds the
	/// price as text and column 2 the payment type, and rows are read in order, up to 20 of them.
	/// </summary>
	private void PagaCestadelaCompra() {
		
		if (esunladron == true) {
			return;
		}
		if (dentrodecentrocomercial == false) {
			return;
		}
		
		// While saliendodeljuego or EliminaEstanteriasParaVisitar is set, the checkout counts are
		// refreshed first, because numerodecajastotales decides below whether anything is paid at
		// all.
		if (VariablesGlobales.saliendodeljuego == true || VariablesGlobales.EliminaEstanteriasParaVisitar == true) {
			RecuentoCajasLibresyOcupadas();
		}
		
		// With zero checkouts the basket is left unpaid. Example: rows priced "3" and "2" with
		// types 0 and 1 add 3 to BeneficiosDiarios, 2 to BeneficiosTarjetasDiarios and 5 through
		// SumaDinero.
		if (numerodecajastotales > 0 ) {
			for (int i=0; i < 20; i++) {					
				// A null price marks the end of the filled rows, and every row after the first
				// null one is ignored.
				if (cestadelacompra[i,0] == null) {
					return;
				}
				// float.Parse and int.Parse use the current culture and throw on text they cannot
				// read, which stops the remaining rows from being paid.
				moduloscomunes.SumaDinero(float.Parse(cestadelacompra[i,0]));	
				
				int mitipodepago = int.Parse(cestadelacompra[i,2]);
				// Type 0 goes to BeneficiosDiarios and any positive type to
				// BeneficiosTarjetasDiarios. A negative type still reaches SumaDinero but neither
				// daily total.
				if (mitipodepago == 0) {
					VariablesGlobales.BeneficiosDiarios += float.Parse(cestadelacompra[i,0]);
				}
				if (mitipodepago > 0) {
					VariablesGlobales.BeneficiosTarjetasDiarios += float.Parse(cestadelacompra[i,0]);
				}
				// In the same flag state the combined counter is rebuilt and the save on the
				// LevelControl object runs after every paid row, so the stored totals already
				// include the row just added.
				if (VariablesGlobales.saliendodeljuego == true || VariablesGlobales.EliminaEstanteriasParaVisitar == true) {
					VariablesGlobales.DINEROCONTADOR = VariablesGlobales.DINEROA + VariablesGlobales.DINEROB;
					GameObject.Find("LevelControl").GetComponent<moduloscomunes>().GuardaPlayerPrefsenFicheroGUAR();
				}	
			}
		}
	}
	
	
	/// <summary>
	/// Looks on floor tuplanta for two type-1 door entries, one reachable on foot from tubloque and
	/// one whose block reaches tubloquedestino. It returns true with both recorded in the PERSONAJE
	/// globals. Failing that it hands over to BuscaCaminoIntermedio, which may start a detour when
	/// activacaminointermedio is true.
	/// </summary>
	private bool HayCaminoenPuertasMismaPlanta(int tuplanta, int tubloque, int tubloquedestino, bool activacaminointermedio = true) {
		
		// plantadestino is overwritten with the current floor on every call, including calls that
		// only probe reachability.
		plantadestino = tuplanta;
		int plantapuertadestino = tuplanta;
		
		// Slots 0 to limiteplantas*2-1 are scanned, the same range every per-floor scan in this
		// file uses.
		for (int casi = 0; casi < VariablesGlobales.limiteplantas*2; casi++) {
			bool exister = VariablesGlobales.estanterias[tuplanta, casi, 4] != 0;
			bool espuerta = VariablesGlobales.estanterias[tuplanta, casi, 4] == 22;
			
			if (exister == true && espuerta == true) {
				int tipopuerta = VariablesGlobales.estanterias[tuplanta, casi, 5];
				// The current-floor door globals are written for each type-1 door seen, before its
				// reachability is known. After a failed search they therefore hold the last such
				// door scanned.
				if (tipopuerta == 1) {
					VariablesGlobales.PERSONAJEtipopuerta = 1;
					VariablesGlobales.PERSONAJEcasillapuertaoascensorplantaactual = casi;
					VariablesGlobales.PERSONAJEindicepuertaplantaactual = VariablesGlobales.estanterias[tuplanta, casi, 0];
					
					int bloquepuerta = moduloscomunes.DevuelveBloqueenPosicionCasilla(casi);
					// HayBloquesenRecorrido returning true is treated throughout this file as a
					// walkable stretch between two blocks on one floor.
					bool llegaapuerta = moduloscomunes.HayBloquesenRecorrido(tubloque, bloquepuerta, tuplanta);
					if (llegaapuerta == true) {
						
						// The exit door is searched on the same floor, since plantapuertadestino
						// equals tuplanta. The scan restarts at slot 0, so it can match the entry
						// door itself when that door's block already reaches tubloquedestino.
						for (int casi2 = 0; casi2 < VariablesGlobales.limiteplantas*2; casi2++) {
							bool existerdestino = VariablesGlobales.estanterias[plantapuertadestino, casi2, 4] != 0;
							bool espuertadestino = VariablesGlobales.estanterias[plantapuertadestino, casi2, 4] == 22;
							
							if (existerdestino == true && espuertadestino == true) {
								int tipopuertadestino = VariablesGlobales.estanterias[plantapuertadestino, casi2, 5];
								if (tipopuertadestino == 1) {
									int bloquepuertadestino = moduloscomunes.DevuelveBloqueenPosicionCasilla(casi2);
									bool llegaadestino = moduloscomunes.HayBloquesenRecorrido(bloquepuertadestino, tubloquedestino, plantapuertadestino);
									if (llegaadestino == true) {
										VariablesGlobales.PERSONAJEcasillapuertaoascensorplantadestino = casi2;
										VariablesGlobales.PERSONAJEindicepuertaplantadestino = VariablesGlobales.estanterias[plantapuertadestino, casi2, 0];
										return true;
									}
								}
							}
						}
					}
				}
			}
		}
		// No door pair worked. plantadestino, now equal to tuplanta, is passed as the floor whose
		// real goal gets saved if a detour starts.
		return BuscaCaminoIntermedio(tuplanta, tubloque, tubloquedestino, plantadestino, activacaminointermedio);
	}
	
	
	/// <summary>
	/// Ends an intermediate detour. It restores the door globals saved when the detour began, puts
	/// back the real destination floor, x and slot, clears the saved copies and the detour flag,
	/// and then routes toward the real goal. Returns false when no route is found from the current
	/// position.
	/// </summary>
	private bool RedirigeaDestinoDefinitivoPosible() {
		
		VariablesGlobales.PERSONAJEindicepuertaplantadestino = recuperaPERSONAJEindicepuertaplantadestino;
		VariablesGlobales.PERSONAJEtipopuerta = recuperaPERSONAJEtipopuerta;
		VariablesGlobales.PERSONAJEindicepuertaplantaactual = recuperaPERSONAJEindicepuertaplantaactual;
		VariablesGlobales.PERSONAJEcasillapuertaoascensorplantaactual = recuperaPERSONAJEcasillapuertaoascensorplantaactual;
		VariablesGlobales.PERSONAJEcasillapuertaoascensorplantadestino = recuperaPERSONAJEcasillapuertaoascensorplantadestino;
		
		plantaactual = moduloscomunes.DevuelvePlantaentuPosicionY(transform.position.y + 3.0f, VariablesGlobales.plantayinicial);
		// The saved goal must be read back here, before the guarda fields are reset to -1 below.
		plantadestino = guardaplantadestinoimposible; 
		destinox = guardadestinoximposible;
		casilladedestino = guardacasilladestino;
		
		// tubloqueantes is the real goal's block taken from its x, used on the same-floor path.
		// The different-floor path takes the block from casilladedestino instead.
		int tubloqueantes = moduloscomunes.DevuelveBloqueentuPosicion(destinox);
		int tubloque = moduloscomunes.DevuelveBloqueentuPosicion(transform.position.x);
		
		Debug.Log(IdPersonaje+" Redirigido a destino definitivo tras destino intermedio (desde planta "+plantaactual+" y tu bloque "+tubloque+" hasta planta "+plantadestino+" bloque "+tubloqueantes +" y casilla "+casilladedestino+" WC "+wc + " hambre "+hambre + " descanso "+descanso);
		
		// Clearing activadocaminointermedio lets the door search below start a new detour if the
		// real goal is still out of reach, because BuscaCaminoIntermedio refuses while the flag is
		// set.
		guardaplantadestinoimposible = -1;
		guardadestinoximposible = -1;
		guardacasilladestino = -1;
		activadocaminointermedio = false;
		
		if (plantaactual == plantadestino) {
					
			int tubloquedestino = tubloqueantes;
			
			// Same floor: a walkable stretch sends the character straight on through DecidesiRota.
			// Otherwise a door pair is tried, and if that also fails the method returns false.
			bool haybloques = moduloscomunes.HayBloquesenRecorrido(tubloque, tubloquedestino, plantaactual);
			if (haybloques == false) {
				
				bool existepuerta = HayCaminoenPuertasMismaPlanta(plantaactual, tubloque, tubloquedestino);
				if (existepuerta == true) {
					SedirigeaPuertaAccesoparairaotraplanta();
					return true;
				}
				return false;
			}
			
			DecidesiRota();	
			return true;
		}
		
		int tuplanta = plantaactual;
		int tubloque1 = moduloscomunes.DevuelveBloqueentuPosicion(transform.position.x);
		int buscaenplantadestino = plantadestino;
		int tubloquedestino1 = moduloscomunes.DevuelveBloqueenPosicionCasilla(casilladedestino);			
		// Different floors: escalators are always tried first and door routes second, unlike
		// HayCaminoenPlantasDiferentes, which sometimes reverses that order.
		bool encontradocamino = moduloscomunes.HayEscalerasMecanicasHastaDestino(tuplanta, tubloque1, buscaenplantadestino, tubloquedestino1, IdPersonaje, estado);
		
		bool encontradocaminoplantasDiferentes = false;
		if (encontradocamino == true) {
			encontradocaminoplantasDiferentes = true;
			indicecamino = 0;
			
			// The escalator route found by the helper is copied from the global array into this
			// character's own caminobloquesescaleras, and indicecamino restarts at the first step.
			for (int j = 0; j < VariablesGlobales.plantasmaximas; j++) {					
				caminobloquesescaleras[j] = VariablesGlobales.caminobloquesescaleras[j];					
			}
			tipoacceso = 1;
		} 
		else {
			
			bool encontradopuerta = moduloscomunes.HayBloquesenRecorridoDesdePuerta(tuplanta, tubloque1, buscaenplantadestino, tubloquedestino1);
			if (encontradopuerta == true) {
				encontradocaminoplantasDiferentes = true;
				tipoacceso = 2;	
			} else {
				encontradocaminoplantasDiferentes=false;
			}
		}	
			
		if (encontradocaminoplantasDiferentes == true) {
			
			if(tipoacceso == 2) {
				SedirigeaPuertaAccesoparairaotraplanta();
				return true;
			}
			// distanciaanterioraobjetivo is set to 10000 before every escalator move in this file.
			distanciaanterioraobjetivo = 10000.0f;
			SedirigeaEscaleraMecanicaAccesoparairaotraplanta(0);
			return true;
		}
		return false;
	}
	
	
	/// <summary>
	/// Searches the built floors from 1 upwards for a block at or next to tubloquedestino that is
	/// walkable from tubloque on that floor and reachable from the character's floor, then makes it
	/// a temporary goal. Returns true either when activacaminointermedio is false and such a block
	/// merely exists, or after saving the real goal, setting the detour state and issuing the move.
	/// </summary>
	private bool BuscaCaminoIntermedio(int tuplanta, int tubloque, int tubloquedestino, int buscaenplantadestino, bool activacaminointermedio) {
		
		// Only one detour at a time: while one is active the search returns false, so the saved
		// real goal cannot be overwritten by a nested detour.
		if (activadocaminointermedio == true) {
			return false;
		}
		
		Debug.Log(IdPersonaje+" busca camino intermedio entre planta "+tuplanta+" bloque "+tubloque+" a planta destino "+buscaenplantadestino+" y bloque "+tubloquedestino + " destinox " + destinox + "activado "+activacaminointermedio);
		// Each floor gets up to four walkability tests, narrowing the stretch by one block at
		// either end. Example: tubloque 5 and tubloquedestino 2 test 5 to 2, then 4 to 2, then 5
		// to 3, then 4 to 3; the last two move the goal block to 3.
		for (int i = 1; i < VariablesGlobales.NumerodePlantasConstruidas+1; i++) {
			haybloqueintermedio = moduloscomunes.HayBloquesenRecorrido(tubloque, tubloquedestino, i);
			
			// tubloqueinter changes only when the goal end is narrowed, so a success with only the
			// start narrowed keeps the original goal block.
			int tubloqueinter = tubloquedestino;
			if (haybloqueintermedio == false) {
				// When both ends are the same block, no narrowed test is tried.
				int portanto = Mathf.Abs(tubloque-tubloquedestino);
				if (portanto > 0) {
					if (tubloque > tubloquedestino) {
						haybloqueintermedio = moduloscomunes.HayBloquesenRecorrido(tubloque-1, tubloquedestino, i);
					} else {
						haybloqueintermedio = moduloscomunes.HayBloquesenRecorrido(tubloque+1, tubloquedestino, i);
					}
				}
			}
			
			if (haybloqueintermedio == false) {
				int portanto = Mathf.Abs(tubloque-tubloquedestino);
				if (portanto > 0) {
					if (tubloque > tubloquedestino) {
						haybloqueintermedio = moduloscomunes.HayBloquesenRecorrido(tubloque, tubloquedestino+1, i);
						tubloqueinter = tubloquedestino+1;
					} else {
						haybloqueintermedio = moduloscomunes.HayBloquesenRecorrido(tubloque, tubloquedestino-1, i);
						tubloqueinter = tubloquedestino-1;
					}
				}
			}
			
			if (haybloqueintermedio == false) {
				int portanto = Mathf.Abs(tubloque-tubloquedestino);
				if (portanto > 0) {
					if (tubloque > tubloquedestino) {
						haybloqueintermedio = moduloscomunes.HayBloquesenRecorrido(tubloque-1, tubloquedestino+1, i);
						tubloqueinter = tubloquedestino+1;
					} else {
						haybloqueintermedio = moduloscomunes.HayBloquesenRecorrido(tubloque+1, tubloquedestino-1, i);
						tubloqueinter = tubloquedestino-1;
					}
				}
			}
			
			// tubloquedestino is a parameter reused by later floors. A narrowed goal block
			// therefore carries over to the remaining iterations if this floor gives no route.
			if (haybloqueintermedio == true) {
				
				if (tubloqueinter != tubloquedestino) {
					tubloquedestino = tubloqueinter;
				}
				
				Debug.Log(IdPersonaje+" encuentra camino intermedio entre planta "+tuplanta+" bloque "+tubloque+" a planta destino "+i+" y bloque "+tubloquedestino);				
				// An escalator route from the character's floor and block to the chosen block on
				// floor i is tried first. A door route is tried only when that fails.
				existenescalerasmecanicasintermedias = moduloscomunes.HayEscalerasMecanicasHastaDestino(tuplanta, tubloque, i, tubloquedestino, IdPersonaje, estado);
				
				if (existenescalerasmecanicasintermedias == true) {
					
					// With activacaminointermedio false this is only a probe, and it returns
					// before any detour state is written.
					if (activacaminointermedio == false) {
						return true;
					}
					
					// The door globals are saved so that RedirigeaDestinoDefinitivoPosible can
					// restore them when the detour ends.
					recuperaPERSONAJEindicepuertaplantadestino = VariablesGlobales.PERSONAJEindicepuertaplantadestino;
					recuperaPERSONAJEtipopuerta = VariablesGlobales.PERSONAJEtipopuerta;
					recuperaPERSONAJEindicepuertaplantaactual = VariablesGlobales.PERSONAJEindicepuertaplantaactual;
					recuperaPERSONAJEcasillapuertaoascensorplantaactual = VariablesGlobales.PERSONAJEcasillapuertaoascensorplantaactual;
					recuperaPERSONAJEcasillapuertaoascensorplantadestino = VariablesGlobales.PERSONAJEcasillapuertaoascensorplantadestino;
					
					// The real goal is stored here, before plantadestino and destinox are replaced
					// below.
					guardaplantadestinoimposible = buscaenplantadestino; 
					guardadestinoximposible = destinox;
					casilladedestino = moduloscomunes.DevuelveCasillaentuPosicionX(destinox);
					guardacasilladestino = casilladedestino;
					activadocaminointermedio = true;
					
					plantadestino = i; 
					int casillainicial = moduloscomunes.DevuelveCasillaInicialentuBloque(tubloquedestino);
					int casillafinal = moduloscomunes.DevuelveCasillaFinalentuBloque(tubloquedestino);
					// Random.Range with int arguments excludes the upper bound, so casillafinal
					// itself is never picked. When both bounds are equal it returns
					// casillainicial.
					int casillaintermedia = Random.Range(casillainicial, casillafinal);
					
					destinox = moduloscomunes.DevuelvePosicionXentuCasilla(casillaintermedia);
					casilladedestino = moduloscomunes.DevuelveCasillaentuPosicionX(destinox);
					
					Debug.Log(IdPersonaje + " Escoge camino intermedio desde planta "+tuplanta+" y bloque "+tubloque+" hasta planta "+plantadestino+" y bloque "+tubloquedestino + " y destinox "+destinox+" y casilladedestino "+casilladedestino + " por escaleras mecanicas");
					
					bool quitafinal = true;
					if (quitafinal == true) {
						indicecamino = 0;
						for (int j = 0; j < VariablesGlobales.plantasmaximas; j++) {					
							caminobloquesescaleras[j] = VariablesGlobales.caminobloquesescaleras[j];					
						}
					}
					tipoacceso = 1;
					SedirigeaEscaleraMecanicaAccesoparairaotraplanta(0);
					return true;

				} 
				
				
				// No escalator route: a door route from the current block to the chosen block on
				// floor i is tried, with the same probe and save rules.
				bool primeranocapaz = moduloscomunes.HayBloquesenRecorridoDesdePuerta(tuplanta, tubloque, i, tubloquedestino);

				if (primeranocapaz == true) {
					
					if (activacaminointermedio == false) {
						return true;
					}
					
					recuperaPERSONAJEindicepuertaplantadestino = VariablesGlobales.PERSONAJEindicepuertaplantadestino;
					recuperaPERSONAJEtipopuerta = VariablesGlobales.PERSONAJEtipopuerta;
					recuperaPERSONAJEindicepuertaplantaactual = VariablesGlobales.PERSONAJEindicepuertaplantaactual;
					recuperaPERSONAJEcasillapuertaoascensorplantaactual = VariablesGlobales.PERSONAJEcasillapuertaoascensorplantaactual;
					recuperaPERSONAJEcasillapuertaoascensorplantadestino = VariablesGlobales.PERSONAJEcasillapuertaoascensorplantadestino;

					guardaplantadestinoimposible = buscaenplantadestino; 
					guardadestinoximposible = destinox;
					casilladedestino = moduloscomunes.DevuelveCasillaentuPosicionX(destinox);
					guardacasilladestino = casilladedestino;
					activadocaminointermedio = true;
					
					plantadestino = i; 
					// Unlike the escalator branch, this branch also sets plantaactual to the
					// starting floor.
					plantaactual = tuplanta;

					
					int casillainicial = moduloscomunes.DevuelveCasillaInicialentuBloque(tubloquedestino);
					int casillafinal = moduloscomunes.DevuelveCasillaFinalentuBloque(tubloquedestino);
					int casillaintermedia = Random.Range(casillainicial, casillafinal);
					
					destinox = moduloscomunes.DevuelvePosicionXentuCasilla(casillaintermedia);
					// For a door route, casilladedestino becomes the current-floor door slot held
					// in the globals after the door check, while destinox still points at the
					// intermediate slot.
					casilladedestino = VariablesGlobales.PERSONAJEcasillapuertaoascensorplantaactual;
					tipoacceso = 2;
					
					Debug.Log(IdPersonaje + " hay camino intermedio por puerta o ascensor " + tuplanta+" - "+tubloque+" - "+i+" - "+tubloquedestino + " - ");
					casillita = VariablesGlobales.PERSONAJEcasillapuertaoascensorplantaactual;
					// objetivoactual moves to the intermediate entry only when no wc, hambre or
					// descanso need is active, so a need-driven target keeps its id through the
					// detour.
					if ((wc == false) && (hambre == false) && (descanso == false) ) {
						objetivoactual = VariablesGlobales.estanterias[i, casillaintermedia, 0];
					}
					Debug.Log (IdPersonaje + " destinox " + destinox+" - estado "+estado);
					SedirigeaPuertaAccesoparairaotraplanta();
					Debug.Log (IdPersonaje + " destinox " + destinox+" - estado "+estado);
					Debug.Log(IdPersonaje + " Escoge camino intermedio desde planta "+tuplanta+" y bloque "+tubloque+" hasta planta "+plantadestino+" y bloque "+tubloquedestino + " y destinox "+destinox+" y casilladedestino "+casilladedestino + " por ascensor o puertas");
					return true;
				}
			}
			// Each floor that yields no route is logged before the next is tried. After the last
			// floor the method returns false without writing the guarda fields or the detour flag.
			Debug.Log ("no encuentra en planta "+i);
		}
		return false;
	}
	
	
	/// <summary>
	/// Takes the first floor where tubloque to tubloquedestino is walkable, saves the plantadestino
	/// field as the real goal and sets the detour flag before testing escalators. Returns true only
	/// when an escalator route leads there; door routes are not tried.
	/// </summary>
	private bool BuscaCaminoIntermedioOLD(int tuplanta, int tubloque, int tubloquedestino, bool activacaminointermedio) {
		
		if (activadocaminointermedio == true) {
			return false;
		}
		
		for (int i = 1; i < VariablesGlobales.NumerodePlantasConstruidas+1; i++) {
			bool haybloques = moduloscomunes.HayBloquesenRecorrido(tubloque, tubloquedestino, i);
			if (haybloques == true) {
				
				if (activacaminointermedio == false) {
					return true;
				}
				
				recuperaPERSONAJEindicepuertaplantadestino = VariablesGlobales.PERSONAJEindicepuertaplantadestino;
				recuperaPERSONAJEtipopuerta = VariablesGlobales.PERSONAJEtipopuerta;
				recuperaPERSONAJEindicepuertaplantaactual = VariablesGlobales.PERSONAJEindicepuertaplantaactual;
				recuperaPERSONAJEcasillapuertaoascensorplantaactual = VariablesGlobales.PERSONAJEcasillapuertaoascensorplantaactual;
				recuperaPERSONAJEcasillapuertaoascensorplantadestino = VariablesGlobales.PERSONAJEcasillapuertaoascensorplantadestino;
				
				guardaplantadestinoimposible = plantadestino;
				guardadestinoximposible = destinox;
				casilladedestino = moduloscomunes.DevuelveCasillaentuPosicionX(destinox);
				guardacasilladestino = casilladedestino;
				activadocaminointermedio = true;
				
				plantadestino = i;
				int casillainicial = moduloscomunes.DevuelveCasillaInicialentuBloque(tubloquedestino);
				int casillafinal = moduloscomunes.DevuelveCasillaFinalentuBloque(tubloquedestino);
				int casillaintermedia = Random.Range(casillainicial, casillafinal);
				
				destinox = moduloscomunes.DevuelvePosicionXentuCasilla(casillaintermedia);
				Debug.Log("guarda destino imposible "+guardadestinoximposible+" y pone destino puerta "+destinox);
				casilladedestino = moduloscomunes.DevuelveCasillaentuPosicionX(destinox);
				
				int buscaenplantadestino = plantadestino;
				bool encontradocamino = moduloscomunes.HayEscalerasMecanicasHastaDestino(tuplanta, tubloque, buscaenplantadestino, tubloquedestino, IdPersonaje, estado);
				if (encontradocamino == true) {
					indicecamino = 0;
					for (int j = 0; j < VariablesGlobales.plantasmaximas; j++) {
						caminobloquesescaleras[j] = VariablesGlobales.caminobloquesescaleras[j];
					}
					tipoacceso = 1;
					SedirigeaEscaleraMecanicaAccesoparairaotraplanta(0);
					return true;
				}
			}
		}
		return false;
	}
	
	
	/// <summary>
	/// Collects each eligible entry of category categ (column 12 equal to 0) that the character can
	/// reach, picks one at random and passes its id to EscojeObjetivoWCHAMBRE. On its own floor an
	/// entry counts as reachable by walking or a door pair; on other floors by escalator or door
	/// route. Returns 0 when none is reachable. Occupancy in column 8 is not checked here.
	/// </summary>
	private int BuscaObjetivoHAMBRE(int categ) {
		
		categoria1 = categ;
		
		if (categ == 28) {
			hambre = true;
		}
		
		ultimoobjetivo = objetivoactual;

		int sumacategorias = VariablesGlobales.NumerodeEstanteriasExistentes+1;
		int nuevacategoria = Random.Range(1, sumacategorias);
		int i = 1;
		bool encontradocamino = false;
			
		int numwclibres = 0;
		InicializaWCmatrices();
		for (int k = 1; k < VariablesGlobales.NumerodePlantasConstruidas+1; k++) {
			
			for (int casi = 0; casi < VariablesGlobales.limiteplantas*2; casi++) {	
				bool exister = VariablesGlobales.estanterias[k, casi, 4] != 0;
				bool estecategoria = VariablesGlobales.estanterias[k, casi, 4] == categoria1;
				
				if (exister == true && estecategoria == true) {
					if (VariablesGlobales.estanterias[k, casi, 12] == 0) {
						if (plantaactual == k) {
														
							// tuplanta here holds a block, taken from the character's x position,
							// and buscaenplantadestino holds the block of slot casi.
							int tuplanta = moduloscomunes.DevuelveBloqueentuPosicion(transform.position.x);
							int buscaenplantadestino = moduloscomunes.DevuelveBloqueenPosicionCasilla(casi);
							
							bool haybloques = moduloscomunes.HayBloquesenRecorrido(tuplanta, buscaenplantadestino, plantaactual);
							if (haybloques == true) {
								encontradocamino = true;
							} else {
								// The door search gets activacaminointermedio false, so it only
								// probes and never starts a detour. It still overwrites
								// plantadestino and the door globals.
								encontradocamino = HayCaminoenPuertasMismaPlanta(plantaactual, tuplanta, buscaenplantadestino, false);
							}
							if (encontradocamino == true) {
								numwclibres++;								
								int wcid = VariablesGlobales.estanterias[k, casi, 0];
								AñadeWClibreamatriz(wcid, k, casi);
							} else {
								// ninguna puerta lleva hasta este bloque
							}
						} else {
							
							int wcid = VariablesGlobales.estanterias[k, casi, 0];
							int wcplanta = VariablesGlobales.estanterias[k, casi, 1];
							int tuplanta = moduloscomunes.DevuelveBloqueentuPosicion(transform.position.x);
							int buscaenplantadestino = moduloscomunes.DevuelveBloqueenPosicionCasilla(casi);
							// The target floor comes from column 1. The route is probed with path
							// copying off, although tipoacceso is still set.
							encontradocamino = HayCaminoenPlantasDiferentes(plantaactual, tuplanta, wcplanta, buscaenplantadestino, false, false, false);
							
							if (encontradocamino == true) {
								numwclibres++;
								AñadeWClibreamatriz(wcid, k, casi);
							} else {
								// no hay camino
							}
						}
					}
				}
			}	
		}
		
		if (numwclibres == 0) {
			return 0;
		}
		
		bool yapuestocasilla = false;
		// The loop stops at the row whose index equals the random draw in 0 to numwclibres-1, so
		// every reachable entry is equally likely.
		int cualdeloslibres = Random.Range(0, numwclibres);
		for (int j=0; j < numwclibres; j++) {
			if (cualdeloslibres == j) {
				int destino = EscojeObjetivoWCHAMBRE(wclibres[j,0], true);	
				return destino;
			}
		}
		return 0;
	}
	
	/// <summary>
	/// Sorts each eligible entry of the category into free or occupied (column 8 non-zero) and into
	/// same floor or other floor, keeping only reachable ones, and fills the global counters and
	/// the free and occupied lists. Only category 26 then leads to a choice: a random free entry if
	/// any exists, otherwise the first of up to three occupied ones that differs from the previous
	/// target, same floor before other floors.
	/// </summary>
	private int BuscaObjetivoWC(int categ) {
		
		// A category other than 26 or 28 leaves categoria1 at its previous value, and that older
		// value drives the scan below.
		if (categ == 26) {
			wc = true;
			categoria1 = 26;
		}
		if (categ == 28) {
			hambre = true;
			categoria1 = 28;
		}
		
		ultimoobjetivo = objetivoactual;

		int sumacategorias = VariablesGlobales.NumerodeEstanteriasExistentes+1;
		int nuevacategoria = Random.Range(1, sumacategorias);
		int i = 1;
		bool encontradocamino = false;
		int encontrado=0;
		int numeroencontradosenmisplantas=0;
		
		// The global counters are rebuilt from zero on every call.
		VariablesGlobales.numwclibres=0;
		VariablesGlobales.numwcocupados=0;
		VariablesGlobales.numwcentuplantalibres=0;
		
		int primerlibremiplanta= -1;
		int segundolibremiplanta= -1;
		int tercerolibremiplanta= -1;
		
		int primerlibreotraplanta= -1;
		int segundolibreotraplanta= -1;
		int tercerolibreotraplanta= -1;
		
		int primerocupadomiplanta= -1;
		int segundoocupadomiplanta= -1;
		int terceroocupadomiplanta= -1;
		
		int primerocupadootraplanta= -1;
		int segundoocupadootraplanta= -1;
		int terceroocupadootraplanta= -1;

		InicializaWCmatrices();
		
		for (int k = 1; k < VariablesGlobales.NumerodePlantasConstruidas+1; k++) {
			
			for (int casi = 0; casi < VariablesGlobales.limiteplantas*2; casi++) {	
				bool exister = VariablesGlobales.estanterias[k, casi, 4] != 0;
				bool estecategoria = VariablesGlobales.estanterias[k, casi, 4] == categoria1;
				
				if (exister == true && estecategoria == true) {
					if (VariablesGlobales.estanterias[k, casi, 12] == 0) {
						// Counters are raised as soon as an entry is seen and lowered again when
						// it proves unreachable. At the end encontrado counts only reachable
						// entries, and numeroencontradosenmisplantas only reachable ones on this
						// floor.
						encontrado++;
						int wcid = VariablesGlobales.estanterias[k, casi, 0];
						int wcplanta = VariablesGlobales.estanterias[k, casi, 1];
						int tipodepuesto = VariablesGlobales.estanterias[k, casi, 2];
						
						if (wcplanta == plantaactual) {
							numeroencontradosenmisplantas++;
						}
						
						if (VariablesGlobales.estanterias[k, casi, 8] != 0) {
							VariablesGlobales.numwcocupados++;
							if (wcplanta == plantaactual) {
								
								int tuplanta = moduloscomunes.DevuelveBloqueentuPosicion(transform.position.x);
								int buscaenplantadestino = moduloscomunes.DevuelveBloqueenPosicionCasilla(casi);
								bool haybloques = moduloscomunes.HayBloquesenRecorrido(tuplanta, buscaenplantadestino, plantaactual);
							if (haybloques == true) {
								encontradocamino = true;
							} else {
								encontradocamino = HayCaminoenPuertasMismaPlanta(plantaactual, tuplanta, buscaenplantadestino, false);
							}
							if (encontradocamino == true) {

									// Only the first three reachable occupied ids per floor group
									// are kept as fallbacks; later ones still go into the occupied
									// list.
									if (primerocupadomiplanta == -1) {
										primerocupadomiplanta = wcid;
									} else if (segundoocupadomiplanta == -1) {
										segundoocupadomiplanta = wcid;
									} else if (terceroocupadomiplanta == -1) {
										terceroocupadomiplanta = wcid;
									}
									AñadeWCocupadoamatriz(wcid, wcplanta, casi);
								} else {
									// The undo mirrors the raises above: this floor's count is
									// lowered here but not in the other-floor branch, where it was
									// never raised.
									encontrado--;
									numeroencontradosenmisplantas--;
									VariablesGlobales.numwcocupados--;
									// ninguna puerta lleva hasta este bloque
								}
							} else {
								
								int tuplanta = moduloscomunes.DevuelveBloqueentuPosicion(transform.position.x);
								int buscaenplantadestino = moduloscomunes.DevuelveBloqueenPosicionCasilla(casi);
								encontradocamino = HayCaminoenPlantasDiferentes(plantaactual, tuplanta, wcplanta, buscaenplantadestino, false, false, false);
								
								if (encontradocamino == true) {
									if (primerocupadootraplanta == -1) {
										primerocupadootraplanta = wcid;
									} else if (segundoocupadootraplanta == -1) {
										segundoocupadootraplanta = wcid;
									} else if (terceroocupadootraplanta == -1) {
										terceroocupadootraplanta = wcid;
									}
									AñadeWCocupadoamatriz(wcid, wcplanta, casi);
								} else {
									encontrado--;
									VariablesGlobales.numwcocupados--;
									
								}
							}
						} else {
							if (wcplanta == plantaactual) {
								
								VariablesGlobales.numwcentuplantalibres++;
								
								int tuplanta = moduloscomunes.DevuelveBloqueentuPosicion(transform.position.x);
								int buscaenplantadestino = moduloscomunes.DevuelveBloqueenPosicionCasilla(casi);
								bool haybloques = moduloscomunes.HayBloquesenRecorrido(tuplanta, buscaenplantadestino, plantaactual);
								if (haybloques == true) {
									encontradocamino = true;
								} else {
									encontradocamino = HayCaminoenPuertasMismaPlanta(plantaactual, tuplanta, buscaenplantadestino, false);
								}
								if (encontradocamino == true) {
									if (primerlibremiplanta == -1) {
										primerlibremiplanta = wcid;
									} else if (segundolibremiplanta == -1) {
										segundolibremiplanta = wcid;
									} else if (tercerolibremiplanta == -1) {
										tercerolibremiplanta = wcid;
									}
									
									AñadeWClibreamatriz(wcid, wcplanta, casi);
									VariablesGlobales.numwclibres++;
								} else {
									encontrado--;
									numeroencontradosenmisplantas--;
									VariablesGlobales.numwcentuplantalibres--;
								}
							} else {
								int tuplanta = moduloscomunes.DevuelveBloqueentuPosicion(transform.position.x);
								int buscaenplantadestino = moduloscomunes.DevuelveBloqueenPosicionCasilla(casi);									
								encontradocamino = HayCaminoenPlantasDiferentes(plantaactual, tuplanta, wcplanta, buscaenplantadestino, false, false, false);
								
								if (encontradocamino == true) {
									if (primerlibreotraplanta == -1) {
										primerlibreotraplanta = wcid;
									} else if (segundolibreotraplanta == -1) {
										segundolibreotraplanta = wcid;
									} else if (tercerolibreotraplanta == -1) {
										tercerolibreotraplanta = wcid;
									}
									
									AñadeWClibreamatriz(wcid, wcplanta, casi);
									VariablesGlobales.numwclibres++;
								} else {
									encontrado--;
								}
							}
						}
					}
				}
			}	
		}
		
		// Zero means no reachable entry of the category exists at all.
		if (encontrado == 0) {
			return 0;
		}
		
		if (categ == 26) {
			// Here encontrado is positive and no free entry is reachable, so at least one
			// reachable occupied entry exists and the fallback id below is never -1. Example:
			// reachable occupied ids 7, 9 and 12 on this floor with ultimoobjetivo 7 pick 9. With
			// only id 7 and ultimoobjetivo 7, id 7 is picked again.
			if (VariablesGlobales.numwclibres==0) {
					
				if (numeroencontradosenmisplantas > 0) {
					if ((primerocupadomiplanta != -1) && (primerocupadomiplanta != ultimoobjetivo)) {return EscojeObjetivoWCHAMBRE(primerocupadomiplanta, false);}
					if ((segundoocupadomiplanta != -1) && (segundoocupadomiplanta != ultimoobjetivo)) {return EscojeObjetivoWCHAMBRE(segundoocupadomiplanta, false);}
					if ((terceroocupadomiplanta != -1) && (terceroocupadomiplanta != ultimoobjetivo)) {return EscojeObjetivoWCHAMBRE(terceroocupadomiplanta, false);}
					return EscojeObjetivoWCHAMBRE(primerocupadomiplanta, false);
				} else {
					if ((primerocupadootraplanta != -1) && (primerocupadootraplanta != ultimoobjetivo)) {return EscojeObjetivoWCHAMBRE(primerocupadootraplanta, false);}
					if ((segundoocupadootraplanta != -1) && (segundoocupadootraplanta != ultimoobjetivo)) {return EscojeObjetivoWCHAMBRE(segundoocupadootraplanta, false);}
					if ((terceroocupadootraplanta != -1) && (terceroocupadootraplanta != ultimoobjetivo)) {return EscojeObjetivoWCHAMBRE(terceroocupadootraplanta, false);}
					return EscojeObjetivoWCHAMBRE(primerocupadootraplanta, false);
				}
				
			} else if (VariablesGlobales.numwclibres > 0) {
				
				// tratamiento al azar
				int cualdeloslibres = Random.Range(0, VariablesGlobales.numwclibres);
				// The draw selects the free-list row with that index; numwclibres counts exactly
				// the rows added during this call.
				for (int j=0; j < VariablesGlobales.numwclibres; j++) {
					if (cualdeloslibres == j) {
						int destino = EscojeObjetivoWCHAMBRE(wclibres[j,0], true);	
						return destino;
					}
				}
				return 0;
			}
		}
		return 0;
	}
	
	
	/// <summary>
	/// Sends the character toward slot casillita on plantadestino and returns a code. 1 means
	/// walking straight there or heading to a door during a detour or between floors, 3 means no
	/// route, 4 means heading to an escalator, and 5 means heading to a same-floor door pair
	/// outside a detour.
	/// </summary>
	private int SedirigeasuObjetivo(int casillita, bool buscaprimeropuerta = false) {
		int tubloquedestino;
			
		// ------------ ya es efectiva esta peticion
		if (plantaactual == plantadestino) {
			
			int tubloque = moduloscomunes.DevuelveBloqueentuPosicion(transform.position.x);
			tubloquedestino = moduloscomunes.DevuelveBloqueenPosicionCasilla(casillita);
			
			bool haybloques = moduloscomunes.HayBloquesenRecorrido(tubloque, tubloquedestino, plantaactual);
			if (haybloques == false) {
				
				// Detours are allowed here, so this call may start one when no door pair exists.
				// If activadocaminointermedio is then set, whether by that new detour or by one
				// already running, the move follows tipoacceso.
				bool existepuerta = HayCaminoenPuertasMismaPlanta(plantaactual, tubloque, tubloquedestino, true);
				if (existepuerta == true) {
					//orden de dirigirse a puerta de acceso						
					
					if (activadocaminointermedio == true) {
						
						if(tipoacceso == 2) {
							SedirigeaPuertaAccesoparairaotraplanta();
							return 1;
						} else {
							distanciaanterioraobjetivo = 10000.0f;	
							SedirigeaEscaleraMecanicaAccesoparairaotraplanta(0);													
							return 4;
						}
						
					} else {
						SedirigeaPuertaAccesoparairaotraplanta();
						return 5;
					}
				} 
				// si no hay escaleras mecánicas que lleven hasta el destino por la misma planta en la que estoy
				// el personaje retorna z=3
				return 3;
			} 
			
			// A walkable stretch needs no route: estado becomes 3, the walking animation plays at
			// the game-speed-scaled rate, and destinox becomes the x of casillita.
			estado=3;
			ActivaDesaparecedor();
			anim.speed = velocidadanimacion*VariablesGlobales.VELOCIDADJUEGO;
			anim.Play(animandar);
			destinox = moduloscomunes.DevuelvePosicionXentuCasilla(casillita);
			DecidesiRota();
			return 1;
		} 
		
		// tuplanta holds the character's block here. The route search is asked to copy the
		// escalator path, since the character acts on it right away.
		int tuplanta = moduloscomunes.DevuelveBloqueentuPosicion(transform.position.x);
		int buscaenplantadestino = plantadestino;
		tubloquedestino = moduloscomunes.DevuelveBloqueenPosicionCasilla(casillita);
		
		bool encontradocaminoplantasDiferentes = HayCaminoenPlantasDiferentes(plantaactual, tuplanta, buscaenplantadestino, tubloquedestino, true, buscaprimeropuerta, true);
				
		if (encontradocaminoplantasDiferentes == true) {
			if(tipoacceso == 2) {
				SedirigeaPuertaAccesoparairaotraplanta();
				return 1;
			}
			distanciaanterioraobjetivo = 10000.0f;
			SedirigeaEscaleraMecanicaAccesoparairaotraplanta(0);
			return 4;
		}
		
		return 3;
	}

	// todo ello de 0 a 2 para buscar camino inicialmente, bifurcar a otros destinos
	private bool HayCaminoenPlantasDiferentes(int tuplanta, int tubloque, int buscaenplantadestino, int tubloquedestino, bool llenaarraycamino, bool buscaprimeropuerta = false, bool activacaminointermedio = true) {
		
		// Returns true when a door route or an escalator route links tubloque on floor tuplanta to
		// tubloquedestino on buscaenplantadestino, setting tipoacceso to 2 or 1. Only escalator
		// routes copy the path, and only when llenaarraycamino is true.
		Debug.Log(IdPersonaje + " hay camino en plantas diferentes - array:"+llenaarraycamino);
		
		// Random.Range(0, 4) yields 0 to 3, so one call in four tries door routes first even when
		// buscaprimeropuerta is false. The other calls try escalators first.
		int azar = Random.Range(0, 4);
		if (azar == 0) {
			buscaprimeropuerta = true;
		}
		
		if (buscaprimeropuerta == true) {
			
			bool encontradoporpuerta = moduloscomunes.HayBloquesenRecorridoDesdePuerta(tuplanta, tubloque, buscaenplantadestino, tubloquedestino);
			if (encontradoporpuerta == true) {
				tipoacceso = 2;
				return true;
			}
			bool encontradoporescala = moduloscomunes.HayEscalerasMecanicasHastaDestino(tuplanta, tubloque, buscaenplantadestino, tubloquedestino, IdPersonaje, estado);
			if (encontradoporescala == true) {
				if (llenaarraycamino == true) {
					indicecamino = 0;
					for (int j = 0; j < VariablesGlobales.plantasmaximas; j++) {					
						caminobloquesescaleras[j] = VariablesGlobales.caminobloquesescaleras[j];					
					}
				}
				tipoacceso = 1;
				return true;
			}			
		} else {
		
			bool encontradoporescala = moduloscomunes.HayEscalerasMecanicasHastaDestino(tuplanta, tubloque, buscaenplantadestino, tubloquedestino, IdPersonaje, estado);
			if (encontradoporescala == true) {
				if (llenaarraycamino == true) {
					indicecamino = 0;
					for (int j = 0; j < VariablesGlobales.plantasmaximas; j++) {					
						caminobloquesescaleras[j] = VariablesGlobales.caminobloquesescaleras[j];					
					}
				}
				tipoacceso = 1;
				return true;
			}
			
			bool encontradoporpuerta = moduloscomunes.HayBloquesenRecorridoDesdePuerta(tuplanta, tubloque, buscaenplantadestino, tubloquedestino);
			if (encontradoporpuerta == true) {
				tipoacceso = 2;
				return true;
			}
								
		}
		// Neither route type reaches the goal, and tipoacceso keeps whatever value it had before.
		return false;
	}


}
