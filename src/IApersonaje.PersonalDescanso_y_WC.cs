/*
 * Chooses a rest chair for this character, hands toilet, food and chair targets over to the
 * movement states, and sets the character's shopping categories. BuscaObjetivoDESCANSO scans
 * VariablesGlobales.sillasmesas on every built floor. It collects reachable free chairs and
 * reachable occupied chairs into the sillalibres and sillaocupados tables, each with a copy of the
 * door or lift route globals. It then picks one chair at random and passes its id to
 * EscojeObjetivoDESCANSO. That method sets the destination and either sends the character straight
 * there or towards a door or escalator, returning a code that SedirigeaDESCANSO turns into a
 * state, a speech bubble and an animation. The WC tables and EscojeObjetivoWCHAMBRE follow the
 * same record-then-choose pattern over VariablesGlobales.estanterias.
 */
using UnityEngine;
public partial class IApersonaje : MonoBehaviour {


	/// <summary>
	/// Returns 0 when no matching chair can be reached, otherwise the code from
	/// EscojeObjetivoDESCANSO (1 or 2 direct, 3 no path, 4 escalator, 5 door). The sillalibres and
	/// sillaocupados tables, numsillaslibres and numsillasocupados hold this scan's results after
	/// the call.
	/// </summary>
	int BuscaObjetivoDESCANSO(int categ){

		// Category 30 marks the rest need and becomes the category the scan below matches against,
		// so categoria1 is overwritten for later calls too.
		if (categ == 30) {

			descanso = true;
			categoria1 = 30;

		}

		// Remembers the current target before the scan, because EscojeObjetivoDESCANSO overwrites
		// objetivoactual with the chosen chair.
		ultimoobjetivo = objetivoactual;
		int cotacategorias = VariablesGlobales.NumerodeEstanteriasExistentes + 1;
		int posicionencategorias = UnityEngine.Random.Range(1, cotacategorias);

		int ah = 1;
		bool encontrado = false;
		int posibleobjetivos = 0;
		int posibleobjetivosplantaactual = 0;

		// These counters are fields, so they are reset here; otherwise each call would add to the
		// previous call's totals.
		numsillaslibres = 0;
		numsillasocupados = 0;
		numsillasentuplantalibres = 0;


		//La lista de sillas libres anti-repeticion y sillas ocupadas seran para recursos
		int optimocandplantalibre1 = -1;
		int optimocandplantalibre2 = -1;
		int optimocandplantalibre3 = -1;
		int optimocandplantalibre4 = -1;
		int optimocandplantalibre5 = -1;
		int optimocandplantalibre6 = -1;

		// Candidate ids kept for the occupied case. Slots 1-3 take the first three reachable
		// chairs on the character's own floor and slots 4-6 the first three on other floors. A
		// value of -1 means the slot is still empty.
		int optimocandplantaocupado1 = -1;
		int optimocandplantaocupado2 = -1;
		int optimocandplantaocupado3 = -1;
		int optimocandplantaocupado4 = -1;
		int optimocandplantaocupado5 = -1;
		int optimocandplantaocupado6 = -1;

		// Every chair slot must be set back to -1 before the Añade calls below, because they fill
		// the first slot whose id is -1.
		InicializaSILLAmatrices();

	
		bool hay = false;

		// Floors are numbered from 1 up to and including NumerodePlantasConstruidas, and each
		// floor has limiteplantas*2 slots, numbered from 0.
		for (int p = 1; p < VariablesGlobales.NumerodePlantasConstruidas + 1; p++)
		{
			for (int j = 0; j < VariablesGlobales.limiteplantas * 2; j++)
			{
				// A slot is a candidate only when column 4 is non-zero and equals categoria1 and
				// column 12 is 0. Column 0 gives the chair id and column 1 its floor.
				if (VariablesGlobales.sillasmesas [p, j, 4] != 0 && VariablesGlobales.sillasmesas [p, j, 4] == categoria1 && VariablesGlobales.sillasmesas [p, j, 12] == 0) {

					posibleobjetivos++;
					int esteidproducto = VariablesGlobales.sillasmesas [p, j, 0];
					int estaplantaproducto = VariablesGlobales.sillasmesas [p, j, 1];


					// Counted before reachability is known. It is undone below if no path exists,
					// so in the end it counts only reachable chairs on this floor.
					if (estaplantaproducto == plantaactual) {

						posibleobjetivosplantaactual++;

					}


					// A non-zero column 8 sends the chair to the occupied group. Anything else is
					// treated as free.
					if (VariablesGlobales.sillasmesas [p, j, 8] != 0) {

						numsillasocupados = numsillasocupados + 1;


						if (estaplantaproducto == plantaactual) {

							int indplantaactual = moduloscomunes.DevuelveBloqueentuPosicion (transform.position.x);
							int indplantaobjetivo = moduloscomunes.DevuelveBloqueenPosicionCasilla(j);

							// A true result from HayBloquesenRecorrido means a direct walk.
							// Otherwise the door route within the same floor decides.
							bool nohayninguna = moduloscomunes.HayBloquesenRecorrido (indplantaactual, indplantaobjetivo, plantaactual);

							if (nohayninguna == true) {

								hay = true;

							} else {

								hay = HayCaminoenPuertasMismaPlanta (plantaactual, indplantaactual, indplantaobjetivo, false);

							}


							// Only the first three reachable chairs on this floor get slots 1-3.
							// Later ones are still recorded in sillaocupados.
							if (hay == true) {

								if (optimocandplantaocupado1 == -1) {

									optimocandplantaocupado1 = esteidproducto;

								} else if (optimocandplantaocupado2 == -1) {

									optimocandplantaocupado2 = esteidproducto;

								} else if (optimocandplantaocupado3 == -1) {

									optimocandplantaocupado3 = esteidproducto;

								} 



								// The Añade call copies the PERSONAJE* route globals as they stand
								// now, so it must stay right after this chair's own path check.
								AñadeSILLAocupadoamatriz (esteidproducto, estaplantaproducto, j);

							} else {

								// An unreachable chair is taken back out of every counter it
								// entered. For example, with two same-floor occupied chairs where
								// one is blocked, posibleobjetivos and
								// posibleobjetivosplantaactual both end at 1.
								posibleobjetivos = posibleobjetivos - 1;
								posibleobjetivosplantaactual = posibleobjetivosplantaactual - 1;
								numsillasocupados = numsillasocupados - 1;

							}

						} else {

							// A chair on another floor needs a route between floors, which is
							// checked from the block under the character's x position to the block
							// of slot j.
							hay = HayCaminoenPlantasDiferentes (plantaactual, moduloscomunes.DevuelveBloqueentuPosicion (transform.position.x), estaplantaproducto, moduloscomunes.DevuelveBloqueenPosicionCasilla(j), false, false, false);

							if (hay == true) {

								if (optimocandplantaocupado4 == -1) {

									optimocandplantaocupado4 = esteidproducto;

								} else if (optimocandplantaocupado5 == -1) {

									optimocandplantaocupado5 = esteidproducto;

								} else if (optimocandplantaocupado6 == -1) {

									optimocandplantaocupado6 = esteidproducto;

								} 



								AñadeSILLAocupadoamatriz (esteidproducto, estaplantaproducto, j);

							} else {

								// posibleobjetivosplantaactual is not touched here because it was
								// never incremented for a chair on another floor.
								posibleobjetivos = posibleobjetivos - 1;
								numsillasocupados = numsillasocupados - 1;

							}

						}

					} else { //EstaLibre



						// Free chairs follow the same reachability rules as occupied ones. The
						// difference is that numsillaslibres grows only when a path exists.
						if (estaplantaproducto == plantaactual) {

							numsillasentuplantalibres = numsillasentuplantalibres + 1;

							int indplantaactual = moduloscomunes.DevuelveBloqueentuPosicion (transform.position.x);
							int indplantaobjetivo = moduloscomunes.DevuelveBloqueenPosicionCasilla(j);

							bool nohayninguna = moduloscomunes.HayBloquesenRecorrido (indplantaactual, indplantaobjetivo, plantaactual);

							if (nohayninguna == true) {

								hay = true;

							} else {

								hay = HayCaminoenPuertasMismaPlanta (plantaactual, indplantaactual, indplantaobjetivo, false);

							}


							if (hay == true) {

								if (optimocandplantalibre1 == -1) {

									optimocandplantalibre1 = esteidproducto;

								} else if (optimocandplantalibre2 == -1) {

									optimocandplantalibre2 = esteidproducto;

								} else if (optimocandplantalibre3 == -1) {

									optimocandplantalibre3 = esteidproducto;

								}


								AñadeSILLAlibreamatriz (esteidproducto, estaplantaproducto, j);
								// numsillaslibres equals the number of filled rows in sillalibres.
								// The random pick further down relies on this.
								numsillaslibres = numsillaslibres + 1;

							} else {

								posibleobjetivos = posibleobjetivos - 1;
								posibleobjetivosplantaactual = posibleobjetivosplantaactual - 1;
								numsillasentuplantalibres = numsillasentuplantalibres - 1;

							}

						} else {

							hay = HayCaminoenPlantasDiferentes (plantaactual, moduloscomunes.DevuelveBloqueentuPosicion (transform.position.x), estaplantaproducto, moduloscomunes.DevuelveBloqueenPosicionCasilla(j), false, false, false);

							if (hay == true) {

								if (optimocandplantalibre4 == -1) {

									optimocandplantalibre4 = esteidproducto;

								} else if (optimocandplantalibre5 == -1) {

									optimocandplantalibre5 = esteidproducto;

								} else if (optimocandplantalibre6 == -1) {

									optimocandplantalibre6 = esteidproducto;

								} 


								AñadeSILLAlibreamatriz (esteidproducto, estaplantaproducto, j);
								numsillaslibres = numsillaslibres + 1;

							} else {

								posibleobjetivos = posibleobjetivos - 1;

							}

						}

					}




				}


			}


		}




		// Nothing matching and reachable: SedirigeaDESCANSO treats 0 as "no chair".
		if (posibleobjetivos == 0)
		{



			return 0;
		}


		// For any other category the tables are still filled, but the method falls through and
		// returns 0 at the end.
		if (categ == 30) {


			// Occupied chairs are used only when no reachable chair is free.
			if (numsillaslibres == 0) {



				if (posibleobjetivosplantaactual > 0) {

					// With three or more on this floor, one of slots 1-3 is drawn (Range(0,3)
					// gives 0, 1 or 2). If the drawn slot is -1, the code falls through to the
					// ordered fallback below.
					if (posibleobjetivosplantaactual > 2) {

						int random = UnityEngine.Random.Range (0, 3);

						if (random == 0 && optimocandplantaocupado1 != -1) {
							return EscojeObjetivoDESCANSO (optimocandplantaocupado1, false);

						}

						if (random == 1 && optimocandplantaocupado2 != -1) {
							return EscojeObjetivoDESCANSO (optimocandplantaocupado2, false);

						}

						if (random == 2 && optimocandplantaocupado3 != -1) {
							return EscojeObjetivoDESCANSO (optimocandplantaocupado3, false);

						}


					} else if (posibleobjetivosplantaactual == 2) {

						// With exactly two, Range(0,2) gives 0 or 1, so slot 1 or slot 2 is chosen
						// with equal odds.
						int random = UnityEngine.Random.Range (0, 2);

						if (random == 0 && optimocandplantaocupado1 != -1) {
							return EscojeObjetivoDESCANSO (optimocandplantaocupado1, false);

						}

						if (random == 1 && optimocandplantaocupado2 != -1) {
							return EscojeObjetivoDESCANSO (optimocandplantaocupado2, false);

						}


					}



					// Fallback: the first filled slot in order 1, 2, 3.
					if (optimocandplantaocupado1 != -1) {
						return EscojeObjetivoDESCANSO (optimocandplantaocupado1, false);

					} else if (optimocandplantaocupado2 != -1) {
						return EscojeObjetivoDESCANSO (optimocandplantaocupado2, false);

					} else if (optimocandplantaocupado3 != -1) {
						return EscojeObjetivoDESCANSO (optimocandplantaocupado3, false);

					} else {
						return EscojeObjetivoDESCANSO (optimocandplantaocupado1, false);
					}


				} else { //posibleobjetivosplantaactual==0


					// No reachable chair on this floor, so the same draw is made over slots 4-6.
					// It uses posibleobjetivos, which here counts only reachable chairs on other
					// floors.
					if (posibleobjetivos > 2) {

						int random = UnityEngine.Random.Range (0, 3);

						if (random == 0 && optimocandplantaocupado4 != -1) {
							return EscojeObjetivoDESCANSO (optimocandplantaocupado4, false);

						}

						if (random == 1 && optimocandplantaocupado5 != -1) {
							return EscojeObjetivoDESCANSO (optimocandplantaocupado5, false);

						}

						if (random == 2 && optimocandplantaocupado6 != -1) {
							return EscojeObjetivoDESCANSO (optimocandplantaocupado6, false);

						}


					} else if (posibleobjetivos == 2) {

						int random = UnityEngine.Random.Range (0, 2);

						if (random == 0 && optimocandplantaocupado4 != -1) {
							return EscojeObjetivoDESCANSO (optimocandplantaocupado4, false);

						}

						if (random == 1 && optimocandplantaocupado5 != -1) {
							return EscojeObjetivoDESCANSO (optimocandplantaocupado5, false);

						}


					}



					if (optimocandplantaocupado4 != -1) {
						return EscojeObjetivoDESCANSO (optimocandplantaocupado4, false);

					} else if (optimocandplantaocupado5 != -1) {
						return EscojeObjetivoDESCANSO (optimocandplantaocupado5, false);

					} else if (optimocandplantaocupado6 != -1) {
						return EscojeObjetivoDESCANSO (optimocandplantaocupado6, false);

					} else {
						return EscojeObjetivoDESCANSO (optimocandplantaocupado4, false);
					}



				}



			} else if (numsillaslibres > 0) {


				// Free chairs are drawn uniformly from every recorded row, on any floor. With
				// numsillaslibres = 3, Range(0,3) yields 0, 1 or 2. A 1, for example, selects
				// sillalibres[1,0], the second free chair recorded.
				int random = UnityEngine.Random.Range(0, numsillaslibres); 

				for (int j = 0; j < numsillaslibres; j++)
				{


					if (j == random) {
						return EscojeObjetivoDESCANSO (sillalibres[j, 0], true);

					}


				}

				// Reached only if the loop finds no index equal to random, which cannot happen
				// while random is below numsillaslibres.
				return 0;

			}
				
		}


		// Reached for categories other than 30.
		return 0;

	}


	/// <summary>
	/// Marks every WC slot as empty by putting -1 in the id column. Only column 0 is cleared, and
	/// the other columns are overwritten when a slot is filled.
	/// </summary>
	private void InicializaWCmatrices(){


		for (int i = 0; i < VariablesGlobales.maximoWCs ; i++){

			wclibres [i, 0] = -1;
			wcocupados [i, 0] = -1;

		}



	}


	/// <summary>
	/// Clears the chair tables the same way. The bound is VariablesGlobales.maximoWCs, so that
	/// value also limits how many chairs can be recorded per scan.
	/// </summary>
	private void InicializaSILLAmatrices(){


		for (int i = 0; i < VariablesGlobales.maximoWCs ; i++){

			sillalibres [i, 0] = -1;
			sillaocupados [i, 0] = -1;

		}



	}



	/// <summary>
	/// Appends a free WC in the first slot whose id is -1. If every slot up to maximoWCs is taken,
	/// the WC is silently not recorded.
	/// </summary>
	private void AñadeWClibreamatriz(int idwc, int plantadelwc, int casilladelwc){


		for (int i = 0; i < VariablesGlobales.maximoWCs; i++) {


			if (wclibres[i, 0] == -1) {


				wclibres [i, 0] = idwc;
				wclibres [i, 1] = plantadelwc;

				// Columns 2-6 store the current door or lift route globals. EscojeObjetivoWCHAMBRE
				// writes them back to the same globals, in the same order, before sending the
				// character through a door.
				wclibres [i, 2] = VariablesGlobales.PERSONAJEindicepuertaplantadestino;
				wclibres [i, 3] = VariablesGlobales.PERSONAJEtipopuerta;
				wclibres [i, 4] = VariablesGlobales.PERSONAJEindicepuertaplantaactual;
				wclibres [i, 5] = VariablesGlobales.PERSONAJEcasillapuertaoascensorplantaactual;
				wclibres [i, 6] = VariablesGlobales.PERSONAJEcasillapuertaoascensorplantadestino;
				wclibres [i, 7] = casilladelwc;

				return;
			} 


		}



	}


	/// <summary>
	/// Same layout as the WC tables: 0 id, 1 floor, 2-6 route globals, 7 slot index of the chair.
	/// </summary>
	private void AñadeSILLAlibreamatriz(int idwc, int plantadelwc, int casilladelwc){


		for (int i = 0; i < VariablesGlobales.maximoWCs; i++) {


			if (sillalibres[i, 0] == -1) {


				sillalibres [i, 0] = idwc;
				sillalibres [i, 1] = plantadelwc;

				sillalibres [i, 2] = VariablesGlobales.PERSONAJEindicepuertaplantadestino;
				sillalibres [i, 3] = VariablesGlobales.PERSONAJEtipopuerta;
				sillalibres [i, 4] = VariablesGlobales.PERSONAJEindicepuertaplantaactual;
				sillalibres [i, 5] = VariablesGlobales.PERSONAJEcasillapuertaoascensorplantaactual;
				sillalibres [i, 6] = VariablesGlobales.PERSONAJEcasillapuertaoascensorplantadestino;
				sillalibres [i, 7] = casilladelwc;

				return;
			} 


		}



	}

	/// <summary>
	/// Appends an occupied WC in the first empty slot. The column layout matches
	/// AñadeWClibreamatriz.
	/// </summary>
	private void AñadeWCocupadoamatriz(int idwc, int plantadelwc, int casilladelwc){


		for (int i = 0; i < VariablesGlobales.maximoWCs; i++) {


			if (wcocupados[i, 0] == -1) {


				wcocupados [i, 0] = idwc;
				wcocupados [i, 1] = plantadelwc;

				wcocupados [i, 2] = VariablesGlobales.PERSONAJEindicepuertaplantadestino;
				wcocupados [i, 3] = VariablesGlobales.PERSONAJEtipopuerta;
				wcocupados [i, 4] = VariablesGlobales.PERSONAJEindicepuertaplantaactual;
				wcocupados [i, 5] = VariablesGlobales.PERSONAJEcasillapuertaoascensorplantaactual;
				wcocupados [i, 6] = VariablesGlobales.PERSONAJEcasillapuertaoascensorplantadestino;
				wcocupados [i, 7] = casilladelwc;

				return;
			} 


		}



	}


	/// <summary>
	/// Appends an occupied chair in the first empty slot. It does nothing once all maximoWCs slots
	/// are used.
	/// </summary>
	private void AñadeSILLAocupadoamatriz(int idwc, int plantadelwc, int casilladelwc){


		for (int i = 0; i < VariablesGlobales.maximoWCs; i++) {


			if (sillaocupados[i, 0] == -1) {


				sillaocupados [i, 0] = idwc;
				sillaocupados [i, 1] = plantadelwc;

				sillaocupados [i, 2] = VariablesGlobales.PERSONAJEindicepuertaplantadestino;
				sillaocupados [i, 3] = VariablesGlobales.PERSONAJEtipopuerta;
				sillaocupados [i, 4] = VariablesGlobales.PERSONAJEindicepuertaplantaactual;
				sillaocupados [i, 5] = VariablesGlobales.PERSONAJEcasillapuertaoascensorplantaactual;
				sillaocupados [i, 6] = VariablesGlobales.PERSONAJEcasillapuertaoascensorplantadestino;
				sillaocupados [i, 7] = casilladelwc;

				return;
			} 


		}



	}




	/// <summary>
	/// Shifts destinox from the object's left cell towards its middle by half of
	/// casillasqueocupaest, then calls DecidesiRota. It must run after destinox and
	/// casillasqueocupaest are set for the new target.
	/// </summary>
	void AjustaCoordenadaXaPuertaWC(){


		// All four branches add the same amount, so the result does not depend on the side or
		// sign. For example, destinox -3 with a width of 4 becomes -1.
		if (transform.position.x > destinox ) {

			if (destinox < 0) {

				destinox = destinox + (casillasqueocupaest / 2); 

			} else {

				destinox = destinox + (casillasqueocupaest / 2); 

			}

		} else {

			if (destinox >= 0) {

				destinox = destinox + (casillasqueocupaest / 2); 

			} else {

				destinox = destinox + (casillasqueocupaest / 2); 

			}

		}


		// For product id 670 only, the target moves a further 1.5 units towards negative x.
		if (idproducto == 670) {
			destinox = destinox - 1.5f;
		}



		DecidesiRota ();

	}




	/// <summary>
	/// Takes a WC or food id picked elsewhere and sets it as the destination. It returns 1 (free,
	/// moving directly or by door), 2 (occupied, door on another floor), 3 (no path), 4 (escalator)
	/// or 5 (door without an intermediate path). Direct walks within the same floor return 1 here,
	/// even for an occupied WC. If the id is not in the table, the need is dropped and a new search
	/// decides the result.
	/// </summary>
	private int EscojeObjetivoWCHAMBRE(int idwc, bool queestelibre){



		if (queestelibre == true) {


			// Looks up the row recorded for this id during the last scan, so the tables must not
			// have been cleared since then.
			for (int j = 0; j < VariablesGlobales.maximoWCs; j++) {

				if (idwc == wclibres [j, 0]) {

					int plantaencontrado = wclibres [j, 1];
					int casilladelwcobjetivo = wclibres [j, 7];

					// The target's floor, width, cell, index and product id are read from
					// VariablesGlobales.estanterias at the recorded floor and slot.
					plantadestino = VariablesGlobales.estanterias [plantaencontrado, casilladelwcobjetivo, 1];
					casillasqueocupaest = VariablesGlobales.estanterias [plantaencontrado, casilladelwcobjetivo, 6];
					casillita = VariablesGlobales.estanterias [plantaencontrado, casilladelwcobjetivo, 2];
					// The cell is turned into a world x by subtracting limiteplantas. For example,
					// cell 25 with limiteplantas 20 gives destinox 5.
					destinox =  (float)casillita - (float)VariablesGlobales.limiteplantas;

					int numordenbaseidproductoobjetivo = VariablesGlobales.estanterias [plantaencontrado, casilladelwcobjetivo, 0];
					int idproductoobjetivo = VariablesGlobales.estanterias [plantaencontrado, casilladelwcobjetivo, 3];

					indicepuertawc = VariablesGlobales.estanterias [plantaencontrado, casilladelwcobjetivo, 0];
					idproducto = VariablesGlobales.estanterias [plantaencontrado, casilladelwcobjetivo, 3];

					objetivoactual = VariablesGlobales.estanterias [plantaencontrado, casilladelwcobjetivo, 0];


					if (plantaencontrado == plantaactual) {



						int indplantaactual = moduloscomunes.DevuelveBloqueentuPosicion (transform.position.x); //plantaactual
						int indplantaobjetivo = moduloscomunes.DevuelveBloqueenPosicionCasilla(casilladelwcobjetivo);

						bool nohayninguna = moduloscomunes.HayBloquesenRecorrido (indplantaactual, indplantaobjetivo, plantaactual);

						// With no blocking walls, the character walks straight there in state 3.
						if (nohayninguna == true) {
							estado = 3;
							ActivaDesaparecedor ();
							DecidesiRota ();
							AjustaCoordenadaXaPuertaWC ();
							return 1;
						} else {
							bool hay = HayCaminoenPuertasMismaPlanta (plantaactual, indplantaactual, indplantaobjetivo, true);


							if (hay == true) {

								if (activadocaminointermedio == true) {

									// tipoacceso and activadocaminointermedio are read right after
									// HayCaminoenPuertasMismaPlanta. With tipoacceso 2, the door
									// route saved for this WC is restored into the globals before
									// heading for the door.
									if (tipoacceso == 2) {

										//------------------
										VariablesGlobales.PERSONAJEindicepuertaplantadestino = wclibres[j, 2];
										VariablesGlobales.PERSONAJEtipopuerta = wclibres[j, 3];
										VariablesGlobales.PERSONAJEindicepuertaplantaactual = wclibres[j, 4];
										VariablesGlobales.PERSONAJEcasillapuertaoascensorplantaactual = wclibres[j, 5];
										VariablesGlobales.PERSONAJEcasillapuertaoascensorplantadestino = wclibres[j, 6];
										//------------------
										SedirigeaPuertaAccesoparairaotraplanta ();
										return 1;


									} else {


										// Resets the distance with a large value before heading to
										// the escalator.
										distanciaanterioraobjetivo = 10000;

										SedirigeaEscaleraMecanicaAccesoparairaotraplanta (0);

										return 4;
									}


								} else {

									// A path exists but there is no intermediate route flag, so
									// the character goes to the access door and 5 is returned.
									SedirigeaPuertaAccesoparairaotraplanta ();
									return 5;
								}


							} else {
								// 3 means the WC is known but cannot be reached from here.
								return 3;
							}

						}





					} else {

						// For another floor, the door branch returns 1 and the escalator branch
						// returns 4.
						bool hay = HayCaminoenPlantasDiferentes (plantaactual, moduloscomunes.DevuelveBloqueentuPosicion (transform.position.x), plantaencontrado, moduloscomunes.DevuelveBloqueenPosicionCasilla(casilladelwcobjetivo), true, false, true);

						if (hay == true) {

							if (tipoacceso == 2) {

								//------------------
								VariablesGlobales.PERSONAJEindicepuertaplantadestino = wclibres[j, 2];
								VariablesGlobales.PERSONAJEtipopuerta = wclibres[j, 3];
								VariablesGlobales.PERSONAJEindicepuertaplantaactual = wclibres[j, 4];
								VariablesGlobales.PERSONAJEcasillapuertaoascensorplantaactual = wclibres[j, 5];
								VariablesGlobales.PERSONAJEcasillapuertaoascensorplantadestino = wclibres[j, 6];
								//------------------
								SedirigeaPuertaAccesoparairaotraplanta ();
								return 1;


								}else {
									
									distanciaanterioraobjetivo = 10000;

									SedirigeaEscaleraMecanicaAccesoparairaotraplanta (0);

									return 4;
								}
								


						} else {
							return 3;
						}

					}


				}
			}

		} else {

			// The occupied table is searched the same way. Same-floor direct walks return 2
			// instead of 1.
			for (int i = 0; i < VariablesGlobales.maximoWCs; i++) {



				if (wcocupados[i, 0] == idwc) {

					int plantaencontrado = wcocupados [i, 1];
					int casilladelwcobjetivo = wcocupados [i, 7];
					int numordenbaseidproductoobjetivo = VariablesGlobales.estanterias [plantaencontrado, casilladelwcobjetivo, 0];
					casillita = VariablesGlobales.estanterias [plantaencontrado, casilladelwcobjetivo, 2];
					plantadestino = VariablesGlobales.estanterias [plantaencontrado, casilladelwcobjetivo, 1];
					int idproductoobjetivo = VariablesGlobales.estanterias [plantaencontrado, casilladelwcobjetivo, 3];
					casillasqueocupaest = VariablesGlobales.estanterias [plantaencontrado, casilladelwcobjetivo, 6];

					indicepuertawc = VariablesGlobales.estanterias [plantaencontrado, casilladelwcobjetivo, 0];
					idproducto = VariablesGlobales.estanterias [plantaencontrado, casilladelwcobjetivo, 3];

					objetivoactual = VariablesGlobales.estanterias [plantaencontrado, casilladelwcobjetivo, 0];

					destinox = (float)casillita - (float)VariablesGlobales.limiteplantas;


					if (plantaencontrado == plantaactual) {


						int indplantaactual = moduloscomunes.DevuelveBloqueentuPosicion (transform.position.x); //plantaactual
						int indplantaobjetivo = moduloscomunes.DevuelveBloqueenPosicionCasilla(casilladelwcobjetivo);

						bool nohayninguna = moduloscomunes.HayBloquesenRecorrido (indplantaactual, indplantaobjetivo, plantaactual);

						if (nohayninguna == true) {

							estado = 3;
							ActivaDesaparecedor ();
							AjustaCoordenadaXaPuertaWC ();
							DecidesiRota ();
							return 2;
						} else {

							bool hay = HayCaminoenPuertasMismaPlanta (plantaactual, indplantaactual, indplantaobjetivo, true);

							if (hay == true) {

								if (activadocaminointermedio == true) {

									if (tipoacceso == 2) {

										//------------------
										VariablesGlobales.PERSONAJEindicepuertaplantadestino = wcocupados[i, 2];
										VariablesGlobales.PERSONAJEtipopuerta = wcocupados[i, 3];
										VariablesGlobales.PERSONAJEindicepuertaplantaactual = wcocupados[i, 4];
										VariablesGlobales.PERSONAJEcasillapuertaoascensorplantaactual = wcocupados[i, 5];
										VariablesGlobales.PERSONAJEcasillapuertaoascensorplantadestino = wcocupados[i, 6];
										//------------------
										SedirigeaPuertaAccesoparairaotraplanta ();
										return 1;


									} else {
										
										distanciaanterioraobjetivo = 10000;

										SedirigeaEscaleraMecanicaAccesoparairaotraplanta (0);

										return 4;
									}



								} else {
									
									SedirigeaPuertaAccesoparairaotraplanta ();
									return 5;
								}


							} else {
								return 3;
							}

						}




					} else {

						int id = plantaactual;
						int indplantaactual = moduloscomunes.DevuelveBloqueentuPosicion (transform.position.x);
						int indplantaobjetivo = plantaencontrado;

						int indpuertadestino = moduloscomunes.DevuelveBloqueenPosicionCasilla (casilladelwcobjetivo);

						bool hay = HayCaminoenPlantasDiferentes (plantaactual, moduloscomunes.DevuelveBloqueentuPosicion (transform.position.x), plantaencontrado, moduloscomunes.DevuelveBloqueenPosicionCasilla(casilladelwcobjetivo), true, false, true);

						if (hay == true) {

							if (tipoacceso == 2) {

								//------------------

								VariablesGlobales.PERSONAJEindicepuertaplantadestino = wcocupados[i, 2];
								VariablesGlobales.PERSONAJEtipopuerta = wcocupados[i, 3];
								VariablesGlobales.PERSONAJEindicepuertaplantaactual = wcocupados[i, 4];
								VariablesGlobales.PERSONAJEcasillapuertaoascensorplantaactual = wcocupados[i, 5];
								VariablesGlobales.PERSONAJEcasillapuertaoascensorplantadestino = wcocupados[i, 6];
								//------------------
								SedirigeaPuertaAccesoparairaotraplanta ();
								// For an occupied WC on another floor, the door branch returns 2,
								// unlike the free case.
								return 2;

								} else {
									
									distanciaanterioraobjetivo = 10000;

									SedirigeaEscaleraMecanicaAccesoparairaotraplanta (0);

									return 4;
								}
								


						} else {
							return 3;
						}

					}



				}




			}





		}




		// Reached when the id is in neither table. The toilet and hunger needs are both marked as
		// covered, the target is cleared, and a general search is run.
		wc = false;
		cubiertoWC = true;

		hambre = false;
		cubiertohambre = true;


		objetivoactual = 0;
		objetivoencontrado = 0;
		estado = 3;
		ActivaDesaparecedor ();
		anim.speed = velocidadanimacion * VariablesGlobales.VELOCIDADJUEGO;
		anim.Play (animandar);
		// The result of BuscasObjetivo becomes this method's return value, so callers may receive
		// codes beyond 1-5.
		objetivoencontrado = BuscasObjetivo (false, false, false);
		return objetivoencontrado;

	}




	/// <summary>
	/// Works like EscojeObjetivoWCHAMBRE but reads VariablesGlobales.sillasmesas and the chair
	/// tables. It is called only from BuscaObjetivoDESCANSO with an id taken from those tables. Its
	/// return codes feed SedirigeaDESCANSO.
	/// </summary>
	private int EscojeObjetivoDESCANSO(int idwc, bool queestelibre){



		if (queestelibre == true) {


			for (int j = 0; j < VariablesGlobales.maximoWCs; j++) {

				if (idwc == sillalibres [j, 0]) {

					int plantaencontrado = sillalibres [j, 1];
					int casilladelwcobjetivo = sillalibres [j, 7];

					plantadestino = VariablesGlobales.sillasmesas [plantaencontrado, casilladelwcobjetivo, 1];
					casillita = VariablesGlobales.sillasmesas [plantaencontrado, casilladelwcobjetivo, 2];
					casillasqueocupaest = VariablesGlobales.sillasmesas [plantaencontrado, casilladelwcobjetivo, 6];
					// Example: cell 18 with limiteplantas 20 gives destinox -2, and
					// AjustaCoordenadaXaPuertaWC then moves it by half the chair's width.
					destinox = (float)casillita - (float)VariablesGlobales.limiteplantas; 





					int numordenbaseidproductoobjetivo = VariablesGlobales.sillasmesas [plantaencontrado, casilladelwcobjetivo, 0];
					int idproductoobjetivo = VariablesGlobales.sillasmesas [plantaencontrado, casilladelwcobjetivo, 3];

					indicepuertawc = VariablesGlobales.sillasmesas [plantaencontrado, casilladelwcobjetivo, 0];
					idproducto = VariablesGlobales.sillasmesas [plantaencontrado, casilladelwcobjetivo, 3];

					objetivoactual = VariablesGlobales.sillasmesas [plantaencontrado, casilladelwcobjetivo, 0];


					if (plantaencontrado == plantaactual) {




						int indplantaactual = moduloscomunes.DevuelveBloqueentuPosicion (transform.position.x); //plantaactual
						int indplantaobjetivo = moduloscomunes.DevuelveBloqueenPosicionCasilla(casilladelwcobjetivo);

						bool nohayninguna = moduloscomunes.HayBloquesenRecorrido (indplantaactual, indplantaobjetivo, plantaactual);

						// Here the x adjustment runs before the state change, so DecidesiRota sees
						// the adjusted destinox.
						if (nohayninguna == true) {


							AjustaCoordenadaXaPuertaWC ();
							estado = 3;
							ActivaDesaparecedor ();
							DecidesiRota ();
							return 1;
						} else {

							bool hay = HayCaminoenPuertasMismaPlanta (plantaactual, indplantaactual, indplantaobjetivo, true);

							if (hay == true) {

								if (activadocaminointermedio == true) {


									if (tipoacceso == 2) {

										//------------------

										VariablesGlobales.PERSONAJEindicepuertaplantadestino = sillalibres[j, 2];
										VariablesGlobales.PERSONAJEtipopuerta = sillalibres[j, 3];
										VariablesGlobales.PERSONAJEindicepuertaplantaactual = sillalibres[j, 4];
										VariablesGlobales.PERSONAJEcasillapuertaoascensorplantaactual = sillalibres[j, 5];
										VariablesGlobales.PERSONAJEcasillapuertaoascensorplantadestino = sillalibres[j, 6];

										//------------------
										SedirigeaPuertaAccesoparairaotraplanta ();
										return 1;


									}else {

										
										distanciaanterioraobjetivo = 10000;

										SedirigeaEscaleraMecanicaAccesoparairaotraplanta (0);

										return 4;
									}



								} else {
									
									SedirigeaPuertaAccesoparairaotraplanta ();
									return 5;
								}


							} else {
								return 3;
							}

						}





					} else {

						// A free chair on another floor returns 1 by door or 4 by escalator, and 3
						// when no route exists.
						bool hay = HayCaminoenPlantasDiferentes (plantaactual, moduloscomunes.DevuelveBloqueentuPosicion (transform.position.x), plantaencontrado, moduloscomunes.DevuelveBloqueenPosicionCasilla(casilladelwcobjetivo), true, false, true);

						if (hay == true) {

							if (tipoacceso == 2) {

								//------------------
								VariablesGlobales.PERSONAJEindicepuertaplantadestino = sillalibres[j, 2];
								VariablesGlobales.PERSONAJEtipopuerta = sillalibres[j, 3];
								VariablesGlobales.PERSONAJEindicepuertaplantaactual = sillalibres[j, 4];
								VariablesGlobales.PERSONAJEcasillapuertaoascensorplantaactual = sillalibres[j, 5];
								VariablesGlobales.PERSONAJEcasillapuertaoascensorplantadestino = sillalibres[j, 6];
								//------------------
								SedirigeaPuertaAccesoparairaotraplanta ();
								return 1;
								}else {
									
									distanciaanterioraobjetivo = 10000;

									SedirigeaEscaleraMecanicaAccesoparairaotraplanta (0);

									return 4;
								}



						} else {
							return 3;
						}

					}


				}
			}

		} else {

			for (int i = 0; i < VariablesGlobales.maximoWCs; i++) {



				// The occupied case uses the same columns. Same-floor direct or door routes return
				// 2.
				if (sillaocupados[i, 0] == idwc) {

					int plantaencontrado = sillaocupados [i, 1];
					int casilladelwcobjetivo = sillaocupados [i, 7];
					int numordenbaseidproductoobjetivo = VariablesGlobales.sillasmesas [plantaencontrado, casilladelwcobjetivo, 0];
					casillita = VariablesGlobales.sillasmesas [plantaencontrado, casilladelwcobjetivo, 2];
					plantadestino = VariablesGlobales.sillasmesas [plantaencontrado, casilladelwcobjetivo, 1];
					int idproductoobjetivo = VariablesGlobales.sillasmesas [plantaencontrado, casilladelwcobjetivo, 3];
					casillasqueocupaest = VariablesGlobales.sillasmesas [plantaencontrado, casilladelwcobjetivo, 6];

					indicepuertawc = VariablesGlobales.sillasmesas [plantaencontrado, casilladelwcobjetivo, 0];
					idproducto = VariablesGlobales.sillasmesas [plantaencontrado, casilladelwcobjetivo, 3];

					objetivoactual = VariablesGlobales.sillasmesas [plantaencontrado, casilladelwcobjetivo, 0];

					destinox = (float)casillita - (float)VariablesGlobales.limiteplantas;


					if (plantaencontrado == plantaactual) {


						int indplantaactual = moduloscomunes.DevuelveBloqueentuPosicion (transform.position.x); //plantaactual
						int indplantaobjetivo = moduloscomunes.DevuelveBloqueenPosicionCasilla(casilladelwcobjetivo);

						bool nohayninguna = moduloscomunes.HayBloquesenRecorrido (indplantaactual, indplantaobjetivo, plantaactual);

						if (nohayninguna == true) {

							AjustaCoordenadaXaPuertaWC ();
							estado = 3;
							ActivaDesaparecedor ();
							DecidesiRota ();
							return 2;
						} else {

							bool hay = HayCaminoenPuertasMismaPlanta (plantaactual, indplantaactual, indplantaobjetivo, true);

							if (hay == true) {

								if (activadocaminointermedio == true) {

									if (tipoacceso == 2) {

										//------------------
										VariablesGlobales.PERSONAJEindicepuertaplantadestino = sillaocupados[i, 2];
										VariablesGlobales.PERSONAJEtipopuerta = sillaocupados[i, 3];
										VariablesGlobales.PERSONAJEindicepuertaplantaactual = sillaocupados[i, 4];
										VariablesGlobales.PERSONAJEcasillapuertaoascensorplantaactual = sillaocupados[i, 5];
										VariablesGlobales.PERSONAJEcasillapuertaoascensorplantadestino = sillaocupados[i, 6];
										//------------------
										SedirigeaPuertaAccesoparairaotraplanta ();
										return 2;



									}else {

										distanciaanterioraobjetivo = 10000;

										SedirigeaEscaleraMecanicaAccesoparairaotraplanta (0);

										return 4;
									}



								} else {
									
									SedirigeaPuertaAccesoparairaotraplanta ();
									return 5;
								}


							} else {
								return 3;
							}

						}




					} else {

						int id = plantaactual;
						int indplantaactual = moduloscomunes.DevuelveBloqueentuPosicion (transform.position.x);
						int indplantaobjetivo = plantaencontrado;
						int indpuertadestino = moduloscomunes.DevuelveBloqueenPosicionCasilla (casilladelwcobjetivo);

						// For an occupied chair on another floor, the route is chosen here instead
						// of in HayCaminoenPlantasDiferentes. Escalators are tried first, then a
						// door.
						bool hay = moduloscomunes.HayEscalerasMecanicasHastaDestino (id, indplantaactual, indplantaobjetivo, indpuertadestino, IdPersonaje, estado);

						bool yahaycamino=false;
						if (hay) {
							yahaycamino = true;
							indicecamino = 0;

							// Copies the global escalator path into this character's own array, up
							// to plantasmaximas entries, and restarts it at index 0.
							for (int tt = 0; tt < VariablesGlobales.plantasmaximas; tt++) {
								caminobloquesescaleras [tt] = VariablesGlobales.caminobloquesescaleras [tt];
							}

							tipoacceso = 1;
						} else {
							// tipoacceso becomes 2 only when a door route exists. The branch below
							// sends the character through a door for 2 and to an escalator
							// otherwise.
							bool hay2 = moduloscomunes.HayBloquesenRecorridoDesdePuerta (id, indplantaactual, indplantaobjetivo, indpuertadestino);
							if (hay2) {
								yahaycamino = true;
								tipoacceso = 2;
							}else {
								yahaycamino = false;
							}
						}






						if (tipoacceso == 2) {

							//------------------
							VariablesGlobales.PERSONAJEindicepuertaplantadestino = sillaocupados[i, 2];
							VariablesGlobales.PERSONAJEtipopuerta = sillaocupados[i, 3];
							VariablesGlobales.PERSONAJEindicepuertaplantaactual = sillaocupados[i, 4];
							VariablesGlobales.PERSONAJEcasillapuertaoascensorplantaactual = sillaocupados[i, 5];
							VariablesGlobales.PERSONAJEcasillapuertaoascensorplantadestino = sillaocupados[i, 6];
							//------------------

							SedirigeaPuertaAccesoparairaotraplanta ();

							return 2;

						} else {

							distanciaanterioraobjetivo = 10000;

							SedirigeaEscaleraMecanicaAccesoparairaotraplanta (0);

							return 4;
						}

					}



				}




			}

		}





		// The id was not found in the chair tables: the rest need is marked as covered and a
		// general search takes over.
		descanso = false;
		cubiertodescanso = true;


		objetivoactual = 0;
		objetivoencontrado = 0;
		estado = 3;
		ActivaDesaparecedor ();
		anim.speed = velocidadanimacion * VariablesGlobales.VELOCIDADJUEGO;
		anim.Play (animandar);
		objetivoencontrado = BuscasObjetivo (false, false, false);
		return objetivoencontrado;
	}




	/// <summary>
	/// Sets the three categories the character shops for. The first two are fixed, and the third
	/// grows with the level in VariablesGlobales.NIVEL.
	/// </summary>
	void AsignaCategoriaObjetivo(){



		categoria1 = 1;
		categoria2 = 2;


		int h = VariablesGlobales.NIVEL;

		// Range with int bounds excludes the upper bound. Level 15 or more gives 3-7, 13-14 gives
		// 3-6, and 11-12 gives 3-5.
		if (h >= 15) {

			categoria3 = UnityEngine.Random.Range (3, 8);


		} else if (h >= 13) {

			categoria3 = UnityEngine.Random.Range (3, 7);


		} else if (h >= 11) {

			categoria3 = UnityEngine.Random.Range (3, 6);


		} else if (h >= 9) {

			// Levels 9-10 choose 3 or 5 with equal odds, skipping 4.
			int random = UnityEngine.Random.Range (0, 2);
			if (random == 0) {
				categoria3 = 3;
			} else {
				categoria3 = 5;
			}

		} else if (h >= 7) {

			categoria3 = 3;

		} else {

			// Below level 7, the third category repeats category 1.
			categoria3 = 1;

		}

	}








	/// <summary>
	/// Runs the chair search for category 30 and turns its code into the character's state. It
	/// returns 0 (no chair), 1 (chair chosen, thinking pause), 4 (walking to an escalator) or 3 for
	/// any other code, such as 3 or 5.
	/// </summary>
	int SedirigeaDESCANSO() {
		

		objetivoencontrado = BuscaObjetivoDESCANSO(30);


		// No reachable chair: the character stops in state 22, an incident of type 25 is created,
		// a bubble is shown, and the rest need is given up.
		if (objetivoencontrado == 0){


			estado = 22;
			ActivaDesaparecedor();
			// The sprite gets a random sorting order from 0 to 98 on its current layer.
			OrdenaSprite((int)Random.Range(0, 99), ((Renderer)spritepersonaje).sortingLayerName, 0);

			moduloscomunes.CreaIncidencia(25, -1, -1);

			CreaBocadillo ("BocadilloNOSILLA", 3);

			anim.speed = 0f;
			contadorpensar = 2f;

			descanso = false;
			cubiertodescanso = true;


			// The first time this happens, tutorial block 7 is shown and the seen flag is saved so
			// it does not appear again.
			if (VariablesGlobales.TUTORIAL7VISTO == 0) {

				GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoTutorialBLOQUE7();
				VariablesGlobales.TUTORIAL7VISTO = 1;
				GameObject.Find("LevelControl").GetComponent<moduloscomunes>().GuardaPlayerPrefsenFicheroGUAR();

			}


			return 0;


		} else if (objetivoencontrado == 1 || objetivoencontrado == 2){


			// The previous state is kept in guardaestado before entering state 16. The animation
			// pauses for contadorpensar 2 while the bubble is shown.
			guardaestado = estado;
			estado = 16;
			ActivaDesaparecedor();
			OrdenaSprite((int)Random.Range(0, 99), ((Renderer)spritepersonaje).sortingLayerName, 0);

			CreaBocadillo ("BocadilloSILLA", 2);


			anim.speed = 0f;
			contadorpensar = 2f;


			return 1;
		}else if (objetivoencontrado == 4){


			// Escalator route: state 50 with the walking animation scaled by VELOCIDADJUEGO.
			estado = 50;
			ActivaDesaparecedor();
			anim.speed = velocidadanimacion * VariablesGlobales.VELOCIDADJUEGO;
			anim.Play(animandar);
			DecidesiRota();

			return 4;

		}

		// Codes 3 and 5, and any other result from the fallback search, all come back as 3.
		return 3; 



	}








}
