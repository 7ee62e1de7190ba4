/*
 * Chooses where a character walks next by scanning the shared VariablesGlobales.estanterias grid,
 * indexed as [floor, slot, column]. The same code also sets which way the character faces, counts
 * checkouts and sets up the exit route. Each search runs two passes. The first pass counts rows
 * whose column 4 matches a wanted category and that pass a reachability check:
 * HayBloquesenRecorrido, then HayCaminoenPuertasMismaPlanta on the same floor, or
 * HayCaminoenPlantasDiferentes across floors. The second pass draws a 1-based index with
 * UnityEngine.Random.Range and repeats the same loop until a counter reaches that index. The
 * chosen row is copied into fields such as casillita, plantadestino, destinox and objetivoactual,
 * which DecidesiRota and the movement routines read afterwards, and an integer code tells the
 * caller what kind of trip began.
 */
using System;
using UnityEngine;

public partial class IApersonaje : MonoBehaviour
{
    #region funciones_av1

    #region BuscasObjetivo
    /// <summary>
    /// Returns 0 when no reachable target exists, 1 or 2 for a found target (2 when wc is set), 4
    /// when an escalator route is started, or the code from SedirigeasuObjetivo. Codes 3 and 5 also
    /// come from the random need rolls, with hambre or descanso set, and 3 also means no door
    /// route. Delivery staff (esunrepartidor) take their own branch, which looks only at rows whose
    /// column 4 is 29.
    /// </summary>
    private int BuscasObjetivoOLD(bool buscaWC = false, bool buscaHAMBRE = false, bool buscaDESCANSO = false)
	{
		// Delivery branch: only rows with column 4 equal to 29 and column 12 equal to 0 are
		// candidates, and every reachability test starts from floor 1.
		if (esunrepartidor)
		{
			bool encuentraautomatica = false;
			int numeroautomaticasexistentes = 0; //el numero de máquinas automáticas construidas de la categoría que sea
			// Counts reachable non-full rows that sit on floor numeropedido; a non-zero value
			// switches to the preferred search further down instead of the random draw.
			int numeroautomaticasdescartadasporfarerror = 0;
			int numeroautomaticasllenas = 0;

			// Column 3 of this delivery's order row is compared with the floor index m below, so
			// it acts as the preferred floor number.
			int numeropedido = VariablesGlobales.pedidos[idrepartidor, 3];

			// Floors are 1-based up to NumerodePlantasConstruidas inclusive; slots run from 0 to
			// limiteplantas*2 - 1 on each floor.
			for (int m = 1; m < VariablesGlobales.NumerodePlantasConstruidas + 1; m++)
			{
				for (int n = 0; n < VariablesGlobales.limiteplantas * 2; n++)
				{
					if ((VariablesGlobales.estanterias[m, n, 4] == 29) && (VariablesGlobales.estanterias[m, n, 12] == 0))
					{

						bool encontradocamino = false;

						plantaactual = 1; //todos los repartidores comienzan en planta 1

						// Both ends are converted to the block scale the path helpers use: the
						// current x through DevuelveBloqueentuPosicion, and slot n through
						// DevuelveBloqueenPosicionCasilla.
						int mipaso = moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x);
						int destinotiepasso = moduloscomunes.DevuelveBloqueenPosicionCasilla(n);

						// On floor 1 a true result from HayBloquesenRecorrido is taken as a direct
						// route, and the floor's doors are tried only when it is false; other
						// floors use the cross-floor check starting from floor 1.
						if (m == 1)
						{
							bool HayBloquesenRecorridoPlantaBaja = moduloscomunes.HayBloquesenRecorrido(mipaso, destinotiepasso, plantaactual);
							if (HayBloquesenRecorridoPlantaBaja == true)
							{
								encontradocamino = true;
							}
							else
							{
								encontradocamino = HayCaminoenPuertasMismaPlanta(plantaactual, mipaso, destinotiepasso, false);
							}
						}
						else
						{
							encontradocamino = HayCaminoenPlantasDiferentes(1, mipaso, m, destinotiepasso, true, true, false);
						}

						if (encontradocamino == true)
						{
							// Column 7 greater than column 8 marks the row as not full; equal or
							// lower counts as full. Only reachable rows get this far.
							if (VariablesGlobales.estanterias[m, n, 7] > VariablesGlobales.estanterias[m, n, 8])
							{
								numeroautomaticasexistentes = numeroautomaticasexistentes + 1;
								if (m == numeropedido)
								{
									numeroautomaticasdescartadasporfarerror = numeroautomaticasdescartadasporfarerror + 1;
								}

							}
							else
							{
								numeroautomaticasllenas = numeroautomaticasllenas + 1;
							}

						}
					}
				}
			}

			// Zero in both counters means no reachable row of category 29 exists, so nothing is
			// chosen and 0 is returned.
			if ((numeroautomaticasexistentes == 0) && (numeroautomaticasllenas == 0))
			{ //no existe esa categoría de máquina automática
				return 0;
			}
			else
			{ //si existe entonces escoge una al azar

				bool flagencontrado = false;
				// When any non-full row sits on the preferred floor, only that floor is searched
				// and the first reachable match wins, without a random draw.
				if (numeroautomaticasdescartadasporfarerror > 0)
				{
					//1º búsqueda preferente = máquinas del mismo que el número de reparto			
					for (int i = 1; i < VariablesGlobales.NumerodePlantasConstruidas + 1; i++)
					{
						for (int j = 0; j < VariablesGlobales.limiteplantas * 2; j++)
						{
							if ((VariablesGlobales.estanterias[i, j, 4] == 29) && (VariablesGlobales.estanterias[i, j, 12] == 0) &&
                                (VariablesGlobales.estanterias[i, j, 7] > VariablesGlobales.estanterias[i, j, 8]) && (i == numeropedido))
							{

								bool encontradocamino = false;

								plantaactual = 1; //todos los repartidores comienzan en planta 1

								int mipaso = moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x);
								int destinotiepasso = moduloscomunes.DevuelveBloqueenPosicionCasilla(j);

								if (i == 1)
								{
									bool HayBloquesenRecorridoPlantaBaja = moduloscomunes.HayBloquesenRecorrido(mipaso, destinotiepasso, plantaactual);
									if (HayBloquesenRecorridoPlantaBaja == true)
									{
										encontradocamino = true;
									}
									else
									{
										encontradocamino = HayCaminoenPuertasMismaPlanta(plantaactual, mipaso, destinotiepasso, false);
									}
								}
								else
								{
									encontradocamino = HayCaminoenPlantasDiferentes(1, mipaso, i, destinotiepasso, true, true, false);
								}

								if (encontradocamino == true)
								{
									indice1 = i;
									indice2 = j;
									flagencontrado = true;
									// This break only leaves the slot loop; the flag check after
									// the inner loop leaves the floor loop.
									break;
								}

							}
						}
						if (flagencontrado == true)
						{
							break;
						}
					}
				}
				else
				{

					//2º búsqueda, si no se ha encontrado antes, busca con criterios normales 					

					if (numeroautomaticasexistentes > 0)
					{
						encuentraautomatica = false; //sólo le valen las máquinas que aún no están llenas
					}
					else
					{
						encuentraautomatica = true; //le vale cualquiera aunque esté llena (esto evita que el repartidor se quede parado cuando existen varias máquinas del mismo tipo y todas llenas)
					}

					// Starts at 1 so that after k candidates it holds k + 1, which is the
					// exclusive upper bound needed by Random.Range below.
					int contadorautomaticas = 1;
					//bucle para contar las automáticas candidatas para este producto

					for (int i = 1; i < VariablesGlobales.NumerodePlantasConstruidas + 1; i++)
					{
						for (int j = 0; j < VariablesGlobales.limiteplantas * 2; j++)
						{
							if ((VariablesGlobales.estanterias[i, j, 4] == 29) && (VariablesGlobales.estanterias[i, j, 12] == 0))
							{

								bool encontradocamino = false;

								plantaactual = 1; //todos los repartidores comienzan en planta 1

								int mipaso = moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x);
								int destinotiepasso = moduloscomunes.DevuelveBloqueenPosicionCasilla(j);

								if (i == 1)
								{
									bool HayBloquesenRecorridoPlantaBaja = moduloscomunes.HayBloquesenRecorrido(mipaso, destinotiepasso, plantaactual);
									if (HayBloquesenRecorridoPlantaBaja == true)
									{
										encontradocamino = true;
									}
									else
									{
										encontradocamino = HayCaminoenPuertasMismaPlanta(plantaactual, mipaso, destinotiepasso, false);
									}
								}
								else
								{
									encontradocamino = HayCaminoenPlantasDiferentes(1, mipaso, i, destinotiepasso, true, true, false);
								}

								if (encontradocamino == true)
								{
									// With encuentraautomatica set, every reachable row counts;
									// otherwise only non-full rows count, matching the filter of
									// the selection loop that follows.
									if (encuentraautomatica)
									{
										contadorautomaticas = contadorautomaticas + 1;
									}
									else if (VariablesGlobales.estanterias[i, j, 7] > VariablesGlobales.estanterias[i, j, 8])
									{
										contadorautomaticas = contadorautomaticas + 1;
									}
								}
							}
						}
					}

					// Integer Random.Range excludes its upper bound. With 3 candidates
					// contadorautomaticas is 4, so the draw is 1, 2 or 3, and each value picks
					// that candidate in floor-then-slot order.
					int automaticaescogida = UnityEngine.Random.Range(1, contadorautomaticas);
					int contadorencontrar = 1;
					// Reset before selection, so the row read below is [0,0] if no candidate
					// matches the draw.
					indice1 = 0;
					indice2 = 0;

					// Each selection loop repeats the filters and path checks of the counting
					// loop, so contadorencontrar lines up with automaticaescogida.
					if (encuentraautomatica)
					{
						for (int i = 1; i < VariablesGlobales.NumerodePlantasConstruidas + 1; i++)
						{
							for (int j = 0; j < VariablesGlobales.limiteplantas * 2; j++)
							{
								if ((VariablesGlobales.estanterias[i, j, 4] == 29) && (VariablesGlobales.estanterias[i, j, 12] == 0))
								{

									bool encontradocamino = false;

									plantaactual = 1; //todos los repartidores comienzan en planta 1

									int mipaso = moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x);
									int destinotiepasso = moduloscomunes.DevuelveBloqueenPosicionCasilla(j);

									if (i == 1)
									{
										bool HayBloquesenRecorridoPlantaBaja = moduloscomunes.HayBloquesenRecorrido(mipaso, destinotiepasso, plantaactual);
										if (HayBloquesenRecorridoPlantaBaja == true)
										{
											encontradocamino = true;
										}
										else
										{
											encontradocamino = HayCaminoenPuertasMismaPlanta(plantaactual, mipaso, destinotiepasso, false);
										}
									}
									else
									{
										encontradocamino = HayCaminoenPlantasDiferentes(1, mipaso, i, destinotiepasso, true, true, false);
									}

									if (encontradocamino == true)
									{
										// contadorencontrar only rises for reachable rows, so the
										// automaticaescogida-th reachable row is the one taken.
										if (automaticaescogida == contadorencontrar)
										{
											indice1 = i;
											indice2 = j;
											flagencontrado = true;
											break; //rompe el bucle de las columnas y carga las variables a las que apunta la máquina
										}
										contadorencontrar = contadorencontrar + 1;
									}
								}
							}
							if (flagencontrado == true)
							{
								break;
							}
						}
					}
					else
					{
						// Non-full branch: the column 7 > column 8 test sits in the row filter, as
						// it did in the counting loop.
						for (int i = 1; i < VariablesGlobales.NumerodePlantasConstruidas + 1; i++)
						{
							for (int j = 0; j < VariablesGlobales.limiteplantas * 2; j++)
							{
								if ((VariablesGlobales.estanterias[i, j, 4] == 29) && (VariablesGlobales.estanterias[i, j, 12] == 0) &&
									(VariablesGlobales.estanterias[i, j, 7] > VariablesGlobales.estanterias[i, j, 8]))
								{

									bool encontradocamino = false;

									plantaactual = 1; //todos los repartidores comienzan en planta 1

									int mipaso = moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x);
									int destinotiepasso = moduloscomunes.DevuelveBloqueenPosicionCasilla(j);

									if (i == 1)
									{
										bool HayBloquesenRecorridoPlantaBaja = moduloscomunes.HayBloquesenRecorrido(mipaso, destinotiepasso, plantaactual);
										if (HayBloquesenRecorridoPlantaBaja == true)
										{
											encontradocamino = true;
										}
										else
										{
											encontradocamino = HayCaminoenPuertasMismaPlanta(plantaactual, mipaso, destinotiepasso, false);
										}
									}
									else
									{
										encontradocamino = HayCaminoenPlantasDiferentes(1, mipaso, i, destinotiepasso, true, true, false);
									}

									if (encontradocamino == true)
									{
										if (automaticaescogida == contadorencontrar)
										{
											indice1 = i;
											indice2 = j;
											flagencontrado = true;
											break; //rompe el bucle de las columnas y carga las variables a las que apunta la máquina
										}
										contadorencontrar = contadorencontrar + 1;
									}
								}
							}
							if (flagencontrado == true)
							{
								break;
							}
						}
					}
				}

				// Copies the chosen row into the target fields. Column 0 is the row id (identif,
				// objetivoactual, idestanteriaalmacenaje), column 1 the floor, column 2 the slot,
				// column 3 the product and column 6 the width in slots.
				int paq = VariablesGlobales.estanterias[indice1, indice2, 0];
				identif = paq;
				casillita = VariablesGlobales.estanterias[indice1, indice2, 2];
				plantadestino = VariablesGlobales.estanterias[indice1, indice2, 1];
				int categoriaaql = VariablesGlobales.estanterias[indice1, indice2, 3];
				casillasqueocupaest = VariablesGlobales.estanterias[indice1, indice2, 6];
				// destinox is the slot shifted back by limiteplantas plus a random offset from 0
				// to the width; for example, casillita 25, limiteplantas 20 and width 3 give 5 to
				// 8.
				destinox = casillita - VariablesGlobales.limiteplantas + UnityEngine.Random.Range(0, casillasqueocupaest + 1);
				idproducto = VariablesGlobales.estanterias[indice1, indice2, 3];
				objetivoactual = VariablesGlobales.estanterias[indice1, indice2, 0];
				idestanteriaalmacenaje = objetivoactual;
				// Facing is decided only after destinox is set, because DecidesiRota compares
				// destinox with the current x.
				DecidesiRota();

				// plantaactual is forced to 1 again before SedirigeasuObjetivo, whose code is
				// returned unchanged.
				plantaactual = 1;
				int resultado00 = SedirigeasuObjetivo(casillita, true);
				return resultado00;
			}
		}

		// An explicit need request fills all three category slots with one value, so the category
		// test below matches only that kind of row.
		if (buscaWC)
		{
			wc = true;
			categoria1 = 26;
			categoria2 = 26;
			categoria3 = 26;

		}
		else if (buscaHAMBRE)
		{
			hambre = true;
			categoria1 = 28;
			categoria2 = 28;
			categoria3 = 28;


		}
		else if (buscaDESCANSO)
		{
			descanso = true;
			categoria1 = 30;
			categoria2 = 30;
			categoria3 = 30;


		}
		else
		{
			// Without an explicit request, rolls decide the need. When cubiertoWC is false, a 1 in
			// 10 roll returns 2 with wc set. A coin flip then chooses between hunger and rest, and
			// an uncovered need returns early on a 1 in 5 roll. Otherwise AsignaCategoriaObjetivo
			// fills the categories.
			if (cubiertoWC == false)
			{
				//va en busca de un retrete
				wc = false;

				// Range(0, 10) gives 0..9, so this early return fires with probability 1/10 and no
				// row is scanned.
				int masinutil = UnityEngine.Random.Range(0, 10);
				if (masinutil == 0)
				{
					wc = true;
					return 2;
				}


				int masinutil2 = UnityEngine.Random.Range(0, 2);
				if (masinutil2 == 0)
				{ //tiene 50% de probabilidad de buscar hambre

					if (cubiertohambre == false)
					{
						hambre = false;
						// Range(0, 5) gives 0..4: a 1 in 5 chance of returning 3 with hambre set
						// before any search.
						int masinutil4 = UnityEngine.Random.Range(0, 5);
						if (masinutil4 == 0)
						{
							hambre = true;
							return 3;
						}
						AsignaCategoriaObjetivo();
					}
					else
					{
						AsignaCategoriaObjetivo();
					}
				}
				else
				{
					if (cubiertodescanso == false)
					{
						descanso = false;
						int masinutil4 = UnityEngine.Random.Range(0, 5);
						if (masinutil4 == 0)
						{
							descanso = true;
							return 5;
						}
						AsignaCategoriaObjetivo();
					}
					else
					{
						AsignaCategoriaObjetivo();
					}
				}
			}
			else
			{

				// Same hunger-or-rest roll as above, used when the WC need is already covered.
				int masinutil2 = UnityEngine.Random.Range(0, 2);
				if (masinutil2 == 0)
				{ //tiene 50% de probabilidad de buscar hambre

					if (cubiertohambre == false)
					{
						hambre = false;
						int masinutil4 = UnityEngine.Random.Range(0, 5);
						if (masinutil4 == 0)
						{
							hambre = true;
							return 3;
						}
						AsignaCategoriaObjetivo();
					}
					else
					{
						AsignaCategoriaObjetivo();
					}
				}
				else
				{
					if (cubiertodescanso == false)
					{
						descanso = false;
						int masinutil4 = UnityEngine.Random.Range(0, 5);
						if (masinutil4 == 0)
						{
							descanso = true;
							return 5;
						}
						AsignaCategoriaObjetivo();
					}
					else
					{
						AsignaCategoriaObjetivo();
					}
				}

			}
		}

		// Keeps the previous target id before objetivoactual is overwritten by a new pick.
		ultimoobjetivo = objetivoactual;

		bool flagaux = false;

		//el flag fundamental es flagaux: indica si el personaje ha encontrado un objetivo de las categorías buscadas, primero en una planta al azar y si no, en el resto de plantas

		int plantaarandom = UnityEngine.Random.Range(1, VariablesGlobales.NumerodePlantasConstruidas + 1);
		// The first attempt uses one random floor in 1..NumerodePlantasConstruidas; plantadestino
		// holds it until a row is chosen.
		plantadestino = plantaarandom;
		// A 1-based counter, like contadorautomaticas: k reachable matches leave it at k + 1.
		int identificador = 1;
		for (int i = 0; i < VariablesGlobales.limiteplantas * 2; i++)
		{
			// Rows whose column 4 is 0, 22 or 23 are never targets here; a row must also match
			// categoria1, categoria2 or categoria3.
			if ((VariablesGlobales.estanterias[plantaarandom, i, 4] != 0) && (VariablesGlobales.estanterias[plantaarandom, i, 4] != 22) && (VariablesGlobales.estanterias[plantaarandom, i, 4] != 23))
			{
				if ((VariablesGlobales.estanterias[plantaarandom, i, 4] == categoria1) || (VariablesGlobales.estanterias[plantaarandom, i, 4] == categoria2) ||
					(VariablesGlobales.estanterias[plantaarandom, i, 4] == categoria3))
				{
					bool caminoencontrado = false;
					// Rows on the current floor use the direct block test and then the doors; rows
					// on another floor use the cross-floor check from plantaactual.
					if (plantaarandom == plantaactual)
					{
						int xdestino = moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x);
						int eldestino = moduloscomunes.DevuelveBloqueenPosicionCasilla(i);
						bool flagcaminoponebloques1 = moduloscomunes.HayBloquesenRecorrido(xdestino, eldestino, plantaactual);
						if (flagcaminoponebloques1)
						{
							caminoencontrado = true;
						}
						else
						{
							caminoencontrado = HayCaminoenPuertasMismaPlanta(plantaactual, moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x), moduloscomunes.DevuelveBloqueenPosicionCasilla(i), false);
						}
					}
					else
					{
						caminoencontrado = HayCaminoenPlantasDiferentes(plantaactual, moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x), plantaarandom, moduloscomunes.DevuelveBloqueenPosicionCasilla(i),
						false, false, false);
					}

					if (caminoencontrado == true)
					{
						identificador = identificador + 1;
					}
				}
			}
		}


		// No reachable match on the random floor leaves flagaux false, so the all-floors search
		// below runs.
		if (identificador == 1)
		{
			flagaux = false;
		}
		else
		{
			int encontrardestino = UnityEngine.Random.Range(1, identificador);

			int contadorencontrar = 1;
			for (int i = 0; i < VariablesGlobales.limiteplantas * 2; i++)
			{
				if ((VariablesGlobales.estanterias[plantaarandom, i, 4] != 0) && (VariablesGlobales.estanterias[plantaarandom, i, 4] != 22) && (VariablesGlobales.estanterias[plantaarandom, i, 4] != 23))
				{
					if ((VariablesGlobales.estanterias[plantaarandom, i, 4] == categoria1) || (VariablesGlobales.estanterias[plantaarandom, i, 4] == categoria2) ||
						(VariablesGlobales.estanterias[plantaarandom, i, 4] == categoria3))
					{
						bool caminoencontrado = false;
						if (plantaarandom == plantaactual)
						{
							int xdestino = moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x);
							int eldestino = moduloscomunes.DevuelveBloqueenPosicionCasilla(i);
							bool flagcaminoponebloques1 = moduloscomunes.HayBloquesenRecorrido(xdestino, eldestino, plantaactual);
							if (flagcaminoponebloques1)
							{
								caminoencontrado = true;
							}
							else
							{
								caminoencontrado = HayCaminoenPuertasMismaPlanta(plantaactual, moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x), moduloscomunes.DevuelveBloqueenPosicionCasilla(i), false);
							}
						}
						else
						{
							caminoencontrado = HayCaminoenPlantasDiferentes(plantaactual, moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x), plantaarandom, moduloscomunes.DevuelveBloqueenPosicionCasilla(i),
							false, false, true);
						}

						if (caminoencontrado == true)
						{
							if (encontrardestino == contadorencontrar)
							{
								int paq = VariablesGlobales.estanterias[plantaarandom, i, 0];
								casillita = VariablesGlobales.estanterias[plantaarandom, i, 2];
								plantadestino = VariablesGlobales.estanterias[plantaarandom, i, 1];
								int categoriaaql = VariablesGlobales.estanterias[plantaarandom, i, 3];
								casillasqueocupaest = VariablesGlobales.estanterias[plantaarandom, i, 6];
								if (wc == true)
								{
									// A WC target uses a fixed spot at the end of the row, for
									// example 25 - 20 + 3 - 1 = 7, and the row id is kept in
									// indicepuertawc.
									destinox = casillita - VariablesGlobales.limiteplantas + casillasqueocupaest - 1;
									indicepuertawc = VariablesGlobales.estanterias[plantaarandom, i, 0];
								}
								else
								{
									destinox = casillita - VariablesGlobales.limiteplantas + UnityEngine.Random.Range(0, casillasqueocupaest + 1);
								}
								idproducto = VariablesGlobales.estanterias[plantaarandom, i, 3];
								flagaux = true;
								objetivoactual = VariablesGlobales.estanterias[plantaarandom, i, 0];

								// Target on the current floor: a true block test means walking
								// straight there, while false means a door route is needed. Every
								// path through this branch returns.
								if (plantaactual == plantadestino)
								{

									int micasillaapos = moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x);
									int destinitop = moduloscomunes.DevuelveBloqueenPosicionCasilla(casillita);

									//ojo, este caso pilla el caso de que la máquina objetivo está en su misma planta de momento. En lugar de buscarle un camino, directamente le vale este, ya que los anteriores tests ya se han encargado de buscarlo en esta misma planta
									bool flagcaminoponebloques2 = moduloscomunes.HayBloquesenRecorrido(micasillaapos, destinitop, plantaactual);
									if (flagcaminoponebloques2 == false)
									{
										// On success, activadocaminointermedio and tipoacceso
										// choose which route routine starts.
										bool flagcaminoencuentrocamino = HayCaminoenPuertasMismaPlanta(plantaactual, micasillaapos, destinitop, true);
										if (flagcaminoencuentrocamino == true)
										{
											// tipoacceso 2 sends the character to a door and
											// returns 1; any other value uses the escalator and
											// returns 4. Without an intermediate route, the door
											// routine runs and 5 is returned.
											if (activadocaminointermedio == true)
											{
												if (tipoacceso == 2)
												{ //puertas
													SedirigeaPuertaAccesoparairaotraplanta();
													return 1;
												}
												else
												{
													//escalera
													distanciaanterioraobjetivo = 10000;
													SedirigeaEscaleraMecanicaAccesoparairaotraplanta(0);
													return 4;
												}
											}
											else
											{
												SedirigeaPuertaAccesoparairaotraplanta();
												return 5;
											}

										}
										else
										{
											return 3; //por si ninguna de las puertas da servicio al personaje en cuestión porque tiene bloques en su camino
										}
									}
									else
									{
										// estado 3 with the walk animation starts the trip at
										// once; the animation speed scales with
										// VariablesGlobales.VELOCIDADJUEGO.
										estado = 3;
										ActivaDesaparecedor();
										anim.speed = velocidadanimacion * VariablesGlobales.VELOCIDADJUEGO;
										anim.Play(animandar);
										DecidesiRota();
										return 1; //se ha añadido esto de último, porque parece ser que un repartidor que por error había ido a parar a la puerta en dirección a la planta de arriba, un nuevo cálculo le ha
												  //devuelto una máquina de su misma planta y ej. en la otra puerta de esa planta. Entonces, sin preguntar si hay puerta o no, lo pone en camino hacia la máquina objetivo directamente
									}
								}

								// Reached only when the chosen row is on another floor, because
								// the same-floor branch above always returns.
								bool encuentrotambien = HayCaminoenPlantasDiferentes(plantaactual, moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x), plantadestino, moduloscomunes.DevuelveBloqueenPosicionCasilla(casillita), true, false, true);
								if (encuentrotambien)
								{
									if (tipoacceso == 2)
									{ //puertas
										SedirigeaPuertaAccesoparairaotraplanta();
										return 1;
									}
									else
									{
										//escalera
										distanciaanterioraobjetivo = 10000; //por si acaso desde antes estuviera a un bloque de distancia de algun otro objetivo (esto evita que llegue antes a la máquina y cree confusión en el personaje)
										SedirigeaEscaleraMecanicaAccesoparairaotraplanta(0);
										return 4;
									}
								}
								else
								{
									return 3; //por si ninguna de las puertas da servicio al personaje en cuestión porque tiene bloques en su camino
								}
							}
							else
							{
								contadorencontrar = contadorencontrar + 1;
							}
						}
					}
				}
			}
		}


		// Fallback over every floor, including the random floor already tried, using the same
		// count-then-draw scheme; the trip for the chosen row is started through
		// SedirigeasuObjetivo.
		if (flagaux == false)
		{
			//si en la planta en cuestión no tenía la máquina, entonces busca en el resto de plantas
			int contadorboleano = 1;
			for (int plannta = 1; plannta < VariablesGlobales.NumerodePlantasConstruidas + 1; plannta++)
			{
				for (int i = 0; i < VariablesGlobales.limiteplantas * 2; i++)
				{
					if ((VariablesGlobales.estanterias[plannta, i, 4] != 0) && (VariablesGlobales.estanterias[plannta, i, 4] != 22) && (VariablesGlobales.estanterias[plannta, i, 4] != 23))
					{
						if ((VariablesGlobales.estanterias[plannta, i, 4] == categoria1) || (VariablesGlobales.estanterias[plannta, i, 4] == categoria2) ||
												(VariablesGlobales.estanterias[plannta, i, 4] == categoria3))
						{
							bool caminoencontrado = false;
							if (plannta == plantaactual)
							{
								int xdestino = moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x);
								int eldestino = moduloscomunes.DevuelveBloqueenPosicionCasilla(i);
								bool flagcaminoponebloques3 = moduloscomunes.HayBloquesenRecorrido(xdestino, eldestino, plantaactual);
								if (flagcaminoponebloques3)
								{
									caminoencontrado = true;
								}
								else
								{
									caminoencontrado = HayCaminoenPuertasMismaPlanta(plantaactual, moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x), moduloscomunes.DevuelveBloqueenPosicionCasilla(i), false);
								}
							}
							else
							{
								int numplantaactual = plantaactual;
								int mixpaso = moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x);
								int plantadestinoyo = plannta;
								int destinotiepaso = moduloscomunes.DevuelveBloqueenPosicionCasilla(i);
								caminoencontrado = HayCaminoenPlantasDiferentes(numplantaactual, mixpaso, plantadestinoyo, destinotiepaso, true, false, false);
							}

							// Counts each reachable match across all floors for the draw below.
							if (caminoencontrado == true)
							{
								contadorboleano = contadorboleano + 1;
							}
						}
					}
				}
			}


			// No reachable match on any floor gives 0.
			if (contadorboleano == 1)
			{
				return 0;
			}
			else
			{
				// For example, 2 matches on floor 1 and 1 on floor 3 give contadorboleano 4, so
				// the draw is 1 to 3, counted in floor-then-slot order.
				int encontrardestino = UnityEngine.Random.Range(1, contadorboleano);
				int contadorencontrar = 1;
				for (int planta = 1; planta < VariablesGlobales.NumerodePlantasConstruidas + 1; planta++)
				{
					for (int i = 0; i < VariablesGlobales.limiteplantas * 2; i++)
					{
						if ((VariablesGlobales.estanterias[planta, i, 4] != 0) && (VariablesGlobales.estanterias[planta, i, 4] != 22) && (VariablesGlobales.estanterias[planta, i, 4] != 23))
						{
							if ((VariablesGlobales.estanterias[planta, i, 4] == categoria1) || (VariablesGlobales.estanterias[planta, i, 4] == categoria2) ||
									(VariablesGlobales.estanterias[planta, i, 4] == categoria3))
							{
								bool caminoencontrado = false;
								if (planta == plantaactual)
								{
									int xdestino = moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x);
									int eldestino = moduloscomunes.DevuelveBloqueenPosicionCasilla(i);
									bool flagcaminoponebloques4 = moduloscomunes.HayBloquesenRecorrido(xdestino, eldestino, plantaactual);
									if (flagcaminoponebloques4)
									{
										caminoencontrado = true;
									}
									else
									{
										caminoencontrado = HayCaminoenPuertasMismaPlanta(plantaactual, moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x), moduloscomunes.DevuelveBloqueenPosicionCasilla(i), false);
									}
								}
								else
								{
									int numplantaactual = plantaactual;
									int mixpaso = moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x);
									// This local exists only inside the else block; the
									// plantadestino assignment further down writes the instance
									// field.
									int plantadestino = planta;
									int destinotiepaso = moduloscomunes.DevuelveBloqueenPosicionCasilla(i);
									caminoencontrado = HayCaminoenPlantasDiferentes(numplantaactual, mixpaso, plantadestino, destinotiepaso, true, false, false);
								}

								if (caminoencontrado == true)
								{
									if (encontrardestino == contadorencontrar)
									{
										int paq = VariablesGlobales.estanterias[planta, i, 0];
										casillita = VariablesGlobales.estanterias[planta, i, 2];
										plantadestino = VariablesGlobales.estanterias[planta, i, 1];
										int categoriaaql = VariablesGlobales.estanterias[planta, i, 3];
										casillasqueocupaest = VariablesGlobales.estanterias[planta, i, 6];
										if (wc == true)
										{
											destinox = casillita - VariablesGlobales.limiteplantas + casillasqueocupaest - 1;
											indicepuertawc = VariablesGlobales.estanterias[planta, i, 0];
										}
										else
										{
											destinox = casillita - VariablesGlobales.limiteplantas + UnityEngine.Random.Range(0, casillasqueocupaest + 1);
										}
										idproducto = VariablesGlobales.estanterias[planta, i, 3];
										flagaux = true;
										objetivoactual = VariablesGlobales.estanterias[planta, i, 0];

										// The trip is started with false as the second argument,
										// and its code is returned directly.
										int resultado00 = SedirigeasuObjetivo(casillita, false);
										return resultado00;
									}
									else
									{
										contadorencontrar = contadorencontrar + 1;
									}
								}
							}
						}
					}
					if (flagaux == true)
					{
						break;
					}
				}

			}
		}

		// Reached only when no earlier return fired; flagaux and wc are mapped to 0, 1 or 2.
		Debug.Log("LLEGA AL FINAL DE LA FUNCION BUSCASOBJETIVO");
		if (flagaux) //flagaux es fundamental para que el personaje en cuestión sepa que encontró o no su objetivo: 0: no existe , 1: hay uno, 2: se dirige a WC
		{
			if (wc)
			{
				return 2;
			}
			else
			{
				return 1;
			}

		}
		else
		{
			return 0;
		}
	}

    /// <summary>
    /// Same-floor search for delivery staff. Candidates are rows on tuplanta whose column 4 matches
    /// categoria1..3 from AsignaCategoriaObjetivo or the extra values 26 and 28. Only rows where
    /// HayBloquesenRecorrido is true count, with no door or cross-floor fallback. Returns 0 when
    /// nothing is found, 2 when wc ends up true and 1 otherwise; it sets the target fields and
    /// facing but starts no movement.
    /// </summary>
    private int BuscasObjetivoentuplanta(int tuplanta, bool buscaWC = false, bool buscaHAMBRE = false)
    {
        //Este método sólo es utilizado por el repartidor y está basado en encontrarle una máquina de su misma categoría en su planta, para
        //entregar paquetes
        //===========================================
        AsignaCategoriaObjetivo();
        // categoria4 and categoria5 widen the filter; a pick whose column 4 equals categoria4
        // switches to the WC spot.
        categoria4 = 26;
        categoria5 = 28;

        ultimoobjetivo = objetivoactual;

        // Counting pass: k matches leave identificador at k + 1.
        int identificador = 1;
        for (int i = 0; i < VariablesGlobales.limiteplantas * 2; i++)
        {
            if ((VariablesGlobales.estanterias[tuplanta, i, 4] != 0) && (VariablesGlobales.estanterias[tuplanta, i, 4] != 22) && (VariablesGlobales.estanterias[tuplanta, i, 4] != 23))
            {
                if ((VariablesGlobales.estanterias[tuplanta, i, 4] == categoria1) || (VariablesGlobales.estanterias[tuplanta, i, 4] == categoria2) ||
                    (VariablesGlobales.estanterias[tuplanta, i, 4] == categoria3) || (VariablesGlobales.estanterias[tuplanta, i, 4] == categoria4) || (VariablesGlobales.estanterias[tuplanta, i, 4] == categoria5))
                {
                    int xdestino = moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x);
                    int eldestino = moduloscomunes.DevuelveBloqueenPosicionCasilla(i);
                    // The block test uses plantaactual, not tuplanta, as the floor for the route.
                    bool flagcaminoponebloques5 = moduloscomunes.HayBloquesenRecorrido(xdestino, eldestino, plantaactual);
                    if (flagcaminoponebloques5)
                    {
                        identificador = identificador + 1;
                    }
                }
            }
        }

        if (identificador == 1)
        {
            return 0;
        }
        else
        {
            // Draws in 1..identificador - 1, then walks the same filter until contadorencontrar
            // reaches the draw.
            int encontrardestino = UnityEngine.Random.Range(1, identificador);
            int contadorencontrar = 1;
            bool flagauxiliar = false;
            for (int i = 0; i < VariablesGlobales.limiteplantas * 2; i++)
            {
                if ((VariablesGlobales.estanterias[tuplanta, i, 4] != 0) && (VariablesGlobales.estanterias[tuplanta, i, 4] != 22) && (VariablesGlobales.estanterias[tuplanta, i, 4] != 23))
                {
                    if ((VariablesGlobales.estanterias[tuplanta, i, 4] == categoria1) || (VariablesGlobales.estanterias[tuplanta, i, 4] == categoria2) ||
                        (VariablesGlobales.estanterias[tuplanta, i, 4] == categoria3) || (VariablesGlobales.estanterias[tuplanta, i, 4] == categoria4) || (VariablesGlobales.estanterias[tuplanta, i, 4] == categoria5))
                    {
                        int xdestino = moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x);
                        int eldestino = moduloscomunes.DevuelveBloqueenPosicionCasilla(i);
                        bool flagcaminoponebloques6 = moduloscomunes.HayBloquesenRecorrido(xdestino, eldestino, plantaactual);
                        if (flagcaminoponebloques6)
                        {
                            if (encontrardestino == contadorencontrar)
                            {
                                int paq = VariablesGlobales.estanterias[tuplanta, i, 0];
                                casillita = VariablesGlobales.estanterias[tuplanta, i, 2];
                                plantadestino = VariablesGlobales.estanterias[tuplanta, i, 1];
                                int categoriaaql = VariablesGlobales.estanterias[tuplanta, i, 3];
                                casillasqueocupaest = VariablesGlobales.estanterias[tuplanta, i, 6];

                                if (VariablesGlobales.estanterias[tuplanta, i, 4] == categoria4)
                                {
                                    //Aparece un baño, caso excepcional para este objetivo, el de repartir, que es un objetivo al que de entrada va a una localización aleatoria dentro del almacén (nada excep. salvo el baño)
                                    wc = true;
                                }

                                // wc may already be true from an earlier search, in which case the
                                // WC spot is used here as well.
                                if (wc == true)
                                {
                                    destinox = casillita - VariablesGlobales.limiteplantas + casillasqueocupaest - 1;
                                    indicepuertawc = VariablesGlobales.estanterias[tuplanta, i, 0];
                                }
                                else
                                {
                                    destinox = casillita - VariablesGlobales.limiteplantas + UnityEngine.Random.Range(0, casillasqueocupaest + 1);
                                }
                                idproducto = VariablesGlobales.estanterias[tuplanta, i, 3];
                                flagauxiliar = true;
                                objetivoactual = VariablesGlobales.estanterias[tuplanta, i, 0];

                                // Facing is set from the new destinox; no walk or animation is
                                // started here.
                                DecidesiRota();
                                if (wc)
                                {
                                    return 2;
                                }
                                else
                                {
                                    return 1;
                                }
                            }
                            else
                            {
                                contadorencontrar = contadorencontrar + 1;
                            }
                        }
                    }
                }
            }
            if (flagauxiliar == true) //fundamental para que el personaje en cuestión sepa que encontró su objetivo. Fundamental
                                      //devuelve 0: no ha encontrado objetivo, 1: encontró objetivo , 2: encontró su objetivo pero adicionalmente el objetivo es ir al WC
            {
                if (wc)
                {
                    return 2;
                }
                else
                {
                    return 1;
                }

            }
            else
            {
                return 0;
            }

        }
    }
    #endregion

    #region DecidesiRota
    /// <summary>
    /// Faces the character toward destx: y rotation 180 when destx is right of the current x, 0
    /// otherwise, so an equal x counts as left. Both inner branches write the rotation, so it is
    /// reapplied on every call, and vaaderecha only records the last direction.
    /// </summary>
    private void DecidesiRota2(float destx)
	{
		if (destx > this.transform.position.x)
		{
			if (vaaderecha == false)
			{
				vaaderecha = true;
				gameObject.transform.eulerAngles = new Vector3(0, 180, 0);
			}
			else
			{
				gameObject.transform.eulerAngles = new Vector3(0, 180, 0);
			}

		}
		else
		{
			if (vaaderecha == true)
			{
				vaaderecha = false;
				gameObject.transform.eulerAngles = new Vector3(0, 0, 0);
			}
			else
			{
				gameObject.transform.eulerAngles = new Vector3(0, 0, 0);
			}
		}
	}

	/// <summary>
	/// Same rule as DecidesiRota2 but reads the destinox field, so destinox must be set before
	/// calling it.
	/// </summary>
	private void DecidesiRota()
	{
		if (destinox > this.transform.position.x)
		{
			if (vaaderecha == false)
			{
				vaaderecha = true;
				gameObject.transform.eulerAngles = new Vector3(0, 180, 0);
			}
			else
			{
				gameObject.transform.eulerAngles = new Vector3(0, 180, 0);
			}

		}
		else
		{
			if (vaaderecha == true)
			{
				vaaderecha = false;
				gameObject.transform.eulerAngles = new Vector3(0, 0, 0);
			}
			else
			{
				gameObject.transform.eulerAngles = new Vector3(0, 0, 0);
			}
		}
	}
	#endregion

	#region RecuentoCajasLibresyOcupadas
	/// <summary>
	/// Recounts checkouts (column 4 equal to 23, column 12 equal to 0) into fields.
	/// numerodecajastotales counts every such row. numerodecajas counts those that accept this
	/// character's payment and are reachable from plantaactual, and cajasocupadas those among them
	/// with column 8 equal to 1. For example, 5 total, 3 usable and 1 occupied give cajaslibres 2.
	/// </summary>
	private void RecuentoCajasLibresyOcupadas()
	{
		
		numerodecajastotales = 0;
		numerodecajas = 0;
		cajasocupadas = 0;


		// plantaactual -1 means the floor is unknown; it is resolved through CalculaPlantaEmpleado
		// before any path check reads it.
		if (plantaactual == -1)
		{
			CalculaPlantaEmpleado();
			plantaactual = plantamascercana;
		}

		for (int m = 1; m < VariablesGlobales.NumerodePlantasConstruidas + 1; m++)
		{
			for (int n = 0; n < VariablesGlobales.limiteplantas * 2; n++)
			{
				if ((VariablesGlobales.estanterias[m, n, 4] == 23) && (VariablesGlobales.estanterias[m, n, 12] == 0))
				{
					numerodecajastotales = numerodecajastotales + 1;
					bool flagpago1 = false;

					if ((pagastecontarjeta1 == false) && (pagastecontarjeta2 == false))
					{
						flagpago1 = true; //banco de efectivo o tarjetas, cualquiera le sirve. En teoria esto no pasa nunca, porque en pagastecontarjeta1 y pagastecontar estará a true 			
					}

					// Column 15 value 1 accepts card 1, 2 accepts card 2 and 3 accepts both; a
					// character with both flags true is served by any of the three.
					if (pagastecontarjeta1 == true)
					{
						if (VariablesGlobales.estanterias[m, n, 15] == 1) //tarjetas 1
						{
							flagpago1 = true;
						}
						if (VariablesGlobales.estanterias[m, n, 15] == 3) //tarjetas 1 2
						{
							flagpago1 = true;
						}
					}
					if (pagastecontarjeta2 == true)
					{
						if (VariablesGlobales.estanterias[m, n, 15] == 2) //tarjetas 2
						{
							flagpago1 = true;
						}
						if (VariablesGlobales.estanterias[m, n, 15] == 3) //tarjetas 1 2
						{
							flagpago1 = true;
						}
					}

					if (flagpago1)
					{
						// Only payment-compatible rows are path-checked; numerodecajastotales
						// above already counted every checkout row.
						bool flagcaminoencontrado = false;
						if (m == plantaactual)
						{
							int xdestino = moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x);
							int eldestino = moduloscomunes.DevuelveBloqueenPosicionCasilla(n);
							bool flagcaminoponebloques7 = moduloscomunes.HayBloquesenRecorrido(xdestino, eldestino, plantaactual);
							if (flagcaminoponebloques7)
							{
								flagcaminoencontrado = true;
							}
							else
							{
								flagcaminoencontrado = HayCaminoenPuertasMismaPlanta(plantaactual, moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x), moduloscomunes.DevuelveBloqueenPosicionCasilla(n), false);
							}
						}
						else
						{
							flagcaminoencontrado = HayCaminoenPlantasDiferentes(plantaactual, moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x), m, moduloscomunes.DevuelveBloqueenPosicionCasilla(n), false, false, false);
						}

						if (flagcaminoencontrado)
						{
							numerodecajas = numerodecajas + 1;
							if (VariablesGlobales.estanterias[m, n, 8] == 1) //esta ocupada
							{
								cajasocupadas = cajasocupadas + 1;
							}
						}
					}
				}
			}
		}

		// Can be zero even when numerodecajastotales is not, when no checkout is both usable and
		// reachable.
		cajaslibres = numerodecajas - cajasocupadas;
	}

	/// <summary>
	/// Returns true if any checkout row (23, column 12 zero) has column 15 equal to 1 or 3, without
	/// a path check; the result is also left in cajaencontrada. The scan runs to the end after a
	/// match, which leaves the result unchanged.
	/// </summary>
	private bool TienesCajasTarjetasCredito1() //no hay que preocuparse por si la caja tiene camino, puesto que si llega aquí es porque antes recontó y supo que si tenía...
	{
		cajaencontrada = false;
		for (int m = 1; m < VariablesGlobales.NumerodePlantasConstruidas + 1; m++)
		{
			for (int n = 0; n < VariablesGlobales.limiteplantas * 2; n++)
			{
				if ((VariablesGlobales.estanterias[m, n, 4] == 23) && (VariablesGlobales.estanterias[m, n, 12] == 0))
				{
					//se entiende que en esta fase de búsqueda, la caja está velada ya de ver si el personaje puede llegar a ella porque tiene camino, porque esta función es una derivada de la otra

					if (VariablesGlobales.estanterias[m, n, 15] == 1) //banco de tarjetas nº 1
					{
						cajaencontrada = true;
					}
					if (VariablesGlobales.estanterias[m, n, 15] == 3) //caja mixta, efectivo + tarjetas 1 y 2
					{
						cajaencontrada = true;
					}
				}
			}
		}
		return cajaencontrada;
	}

	/// <summary>
	/// Same scan as TienesCajasTarjetasCredito1, matching column 15 equal to 2 or 3.
	/// </summary>
	private bool TienesCajasTarjetasCredito2()
	{
		cajaencontrada = false;
		for (int m = 1; m < VariablesGlobales.NumerodePlantasConstruidas + 1; m++)
		{
			for (int n = 0; n < VariablesGlobales.limiteplantas * 2; n++)
			{
				if ((VariablesGlobales.estanterias[m, n, 4] == 23) && (VariablesGlobales.estanterias[m, n, 12] == 0))
				{
					//se entiende que en esta fase de búsqueda, la caja está velada ya de ver si el personaje puede llegar a ella porque tiene camino, porque esta función es una derivada de la otra

					if (VariablesGlobales.estanterias[m, n, 15] == 2) //banco de tarjetas nº 2
					{
						cajaencontrada = true;
					}
					if (VariablesGlobales.estanterias[m, n, 15] == 3) //caja mixta, efectivo + tarjetas 1 y 2
					{
						cajaencontrada = true;
					}
				}
			}
		}

		return cajaencontrada;
	}
	#endregion

	#region BuscaCaminoparamarcharse
	/// <summary>
	/// Sets up the exit trip once per character, since asignadapuertadesalida blocks later calls.
	/// The door x comes from EscogePuertadeEntrada; -99 means none was chosen, so the global
	/// EntradaCoordenadaX is used and CreaIncidencia is called with code 5.
	/// </summary>
	private void BuscaCaminoparamarcharse()
	{
		if (asignadapuertadesalida)
		{ //la puerta de salida sólo se asigna una vez
			return;
		}
        EntradaCoordenadaX = moduloscomunes.EscogePuertadeEntrada();
        IdMatrizEntrada = VariablesGlobales.puertadeentradaescogida;
        if (EntradaCoordenadaX == -99)
        { 
            EntradaCoordenadaX = VariablesGlobales.EntradaCoordenadaX;
            moduloscomunes.CreaIncidencia(5, 1, -1); //Cliente esperando mucho para salir del centro por cierre de puertas
        }

	    // The door x is rounded up and converted to a slot, floor 1 becomes the destination, and
	    // plantaactual is re-read from y + 3 and plantayinicial before the route is requested.
	    destinox = Mathf.CeilToInt(EntradaCoordenadaX);
		casillita = moduloscomunes.DevuelveCasillaentuPosicionX(destinox);
		plantadestino = 1;
		plantaactual = moduloscomunes.DevuelvePlantaentuPosicionY(this.transform.position.y + 3, VariablesGlobales.plantayinicial);
		// Delivery staff pass true to SedirigeasuObjetivo and others pass false; the returned code
		// is not used afterwards.
		if (esunrepartidor)
		{
			int aux=SedirigeasuObjetivo(casillita, true);
		}
		else
		{
			int aux = SedirigeasuObjetivo(casillita, false);
		}
		// The flag is set after the route is requested; DecidesiRota then faces the chosen door
		// and the walk animation starts at game speed.
		asignadapuertadesalida = true;
		DecidesiRota();
		anim.speed = velocidadanimacion * VariablesGlobales.VELOCIDADJUEGO;
		anim.Play(animandar);
	}
	#endregion

	#endregion
}
