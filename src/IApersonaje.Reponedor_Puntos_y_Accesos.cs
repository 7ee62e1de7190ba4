/*
 * Drives the shelf-stocker routine and several customer reactions for one character.
 * BuscaAlimentacionCercaSilla scans nearby shelves and buys from the first one the character can
 * pay for. The stocker is handled in two steps that share an order row in
 * VariablesGlobales.pedidos: ReponedorCojeCajaySeVaaEstanteria takes the box and walks off, then
 * ReponedorDejaGeneroCajaenEstanteria stocks the shelf and deletes the order. Product ids are
 * appended to shelf content strings as four-digit codes, and the purchase scan reads the last one
 * back. The remaining methods award or remove satisfaction points, spawn timed speech bubbles, and
 * set up walks to an escalator or a door to change floor.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class IApersonaje : MonoBehaviour {
	

	/// <summary>
	/// Returns 1 for a cash purchase, 2 for a card purchase and 0 when nothing was bought. It scans
	/// the ten cells from casillita-5 to casillita+4 on plantadestino, stopping at the first shelf
	/// that matches. A cell qualifies when column 4 holds category 28 and column 12 is 0.
	/// </summary>
	int BuscaAlimentacionCercaSilla(){
		// This local shadows the plantaactual field, so every lookup here uses the destination
		// floor.
		int plantaactual = plantadestino;
		int idcategitems = 28;
		for (int k = casillita-5; k < casillita+5; k++) {	
			if (VariablesGlobales.estanterias [plantaactual, k, 4] != 0 && VariablesGlobales.estanterias [plantaactual, k, 4] == idcategitems && VariablesGlobales.estanterias [plantaactual, k, 12] == 0  ) {
				int indiceestanteria = VariablesGlobales.estanterias [plantaactual, k, 0];
				string donde = VariablesGlobales.contenidoestanterias[indiceestanteria];

				if (donde == null) {
					longitud = 0;	
				} else {
					longitud = donde.Length;
				}

				if (longitud>0) {
					int indiceproducto = 0;
					// Only the last four characters are read, which is the code of the most
					// recently stocked product. For example, content "00120045" gives "0045",
					// which is product 45.
					string queprogu = donde.Substring(donde.Length-4,4);
					string quecaro = VariablesGlobales.productos[int.Parse(queprogu),4];
					float caro = float.Parse(quecaro);
					int porcentaje = VariablesGlobales.estanterias [plantadestino, k, 11];
					// The price is raised by the shelf markup in column 11. A price of "2.50" with
					// a markup of 20 gives a multiplier of 1.2 and a cost of 3.0.
					float multiplicador = (100+porcentaje)/100f;
					float coste = caro*multiplicador;
					// Cash is tried first. The cards are tried only when cash falls short.
					if (dinero>=coste) {

						CompraProducto (0, plantadestino, k, indiceestanteria, queprogu, donde, coste, porcentaje,indiceproducto);
						return 1;
					}
					// A card purchase needs enough card balance, the card type enabled globally,
					// and a checkout that takes that card type. If any of these fail, the scan
					// moves on to the next cell.
					if (saldotarjetadecredito>=coste) {
						if (tipotarjetadecredito==1 && VariablesGlobales.tarjetasdecreditodisponible1) {
							bool tiene = TienesCajasTarjetasCredito1 ();
							if (tiene) {
								CompraProducto (1, plantadestino, k, indiceestanteria, queprogu, donde, coste, porcentaje,indiceproducto);
								return 2;
							}
						}
						
						if (tipotarjetadecredito==2 && VariablesGlobales.tarjetasdecreditodisponible2) {
							bool tiene = TienesCajasTarjetasCredito2 ();
							if (tiene) {
								CompraProducto (2, plantadestino, k, indiceestanteria, queprogu, donde, coste, porcentaje,indiceproducto);
								return 2;
							}
						}
					}
				}
			}
		}
		return 0;
	}

	/// <summary>
	/// Only horizontal distance is compared against 0.8. For example, destinox 10 with x at 9.3
	/// gives 0.7, so the method returns true.
	/// </summary>
	bool DetectaDistanciaaObjetivo(){
		float disttotal = 0;
		float distglobal = 0.8f;
		disttotal = Mathf.Abs (destinox - transform.position.x);
		if (disttotal < distglobal) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// This is the second stocker step. It marks the order as state 5 and copies the order's floor
	/// (column 3) and cell (column 4) into the global selection. Goods are placed only if the shelf
	/// at that cell still matches the order. Either way, the order is deleted afterwards and the
	/// stocker is reset.
	/// </summary>
	void ReponedorDejaGeneroCajaenEstanteria(){
		animandar = "chico2reponedorsincajaandar";
		anim.Play (animandar);
		VariablesGlobales.pedidos [idpedidoreponedor,5] = 5;
		int identificador = VariablesGlobales.pedidos [idpedidoreponedor,0];
		VariablesGlobales.PlantaSeleccionada = VariablesGlobales.pedidos [idpedidoreponedor, 3];	
		VariablesGlobales.CasillaSeleccionada = VariablesGlobales.pedidos [idpedidoreponedor, 4];
		VariablesGlobales.estanteriaactual = moduloscomunes.CalculaNombreEstanteriaMedianteIdentificador (identificador);
		bool iniciando = false;
		bool nueva = false;
		// A mismatch in shelf id, floor or cell means the shelf has been replaced or moved since
		// the order was placed, so the stock is not added.
		if (VariablesGlobales.estanterias [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 0] != identificador) {
			nueva = true;
		}
		if (VariablesGlobales.estanterias [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 1] != VariablesGlobales.PlantaSeleccionada) {
			nueva = true;
		}
		if (VariablesGlobales.estanterias [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 2] != VariablesGlobales.CasillaSeleccionada) {
			nueva = true;
		}
		if (nueva) {
			iniciando = true;
		}
		int capacidadantigua = VariablesGlobales.estanterias [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 8];
		VariablesGlobales.capacidadactualestanteria = VariablesGlobales.estanterias [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 7];
		VariablesGlobales.CapacidadEstanteriaActualSeleccionado = VariablesGlobales.capacidadactualestanteria;
		VariablesGlobales.NombreMarcaActual = VariablesGlobales.marcas [VariablesGlobales.pedidos [idpedidoreponedor, 6], 0];
		VariablesGlobales.CategoriaActual = VariablesGlobales.estanterias [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 4];
		// A brand change (shelf column 10 against order column 6) also cancels the stocking.
		if (VariablesGlobales.estanterias [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 10] != VariablesGlobales.pedidos [idpedidoreponedor, 6]) {
			iniciando = true;
		}
		if (!iniciando) {
			string objetivoparadeggravar = VariablesGlobales.estanteriaactual;
			OBJETOESTANTERIA = GameObject.Find (objetivoparadeggravar);
			// For category 6 no shelf graphics are loaded, because its goods are shown through
			// CreaAnimal inside the loop.
			if (VariablesGlobales.CategoriaActual == 6) {

			} else {
				if (OBJETOESTANTERIA != null) {
					GameObject.Find ("LevelControl").GetComponent<moduloscomunes> ().CargaElementosGraficosEstanteria (OBJETOESTANTERIA);
				}
			}
			int nproductos = 0;
			// Order columns from 10 onward hold product ids. The loop stops at the first -1.
			for (int j = 10; j < VariablesGlobales.longitudmatrizpedidos; j++) {
				if (VariablesGlobales.pedidos [idpedidoreponedor, j] != -1) {
					nproductos++;
					VariablesGlobales.ProductoActual = VariablesGlobales.pedidos [idpedidoreponedor, j];		
					VariablesGlobales.TipodeGeneroActual = VariablesGlobales.estanterias [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 5];	
					VariablesGlobales.ImagenProductoActual = VariablesGlobales.productos [VariablesGlobales.ProductoActual, 1];
					// Column 8 counts the goods on the shelf and is capped at the capacity in
					// column 7.
					VariablesGlobales.estanterias [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 8] = VariablesGlobales.estanterias [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 8] + 1;
					if (VariablesGlobales.estanterias [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 8] > VariablesGlobales.estanterias [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 7]) {
						VariablesGlobales.estanterias [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 8] = VariablesGlobales.estanterias [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 7];
					}
					VariablesGlobales.cantidadactualgeneroestanteria = VariablesGlobales.estanterias [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 8];		
					// Column 16 holds the pending quantity, which drops by one per product and
					// never goes below 0.
					VariablesGlobales.estanterias [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 16] = VariablesGlobales.estanterias [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 16] - 1;
					if (VariablesGlobales.estanterias [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 16] < 0) {
						VariablesGlobales.estanterias [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 16] = 0;
					}
					VariablesGlobales.cantidadactualgeneroestanteriapendiente = VariablesGlobales.estanterias [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 16];
					// The id is zero-padded to four digits (7 becomes "0007", 45 becomes "0045",
					// 1234 stays "1234"). This fixed width is what lets
					// BuscaAlimentacionCercaSilla read the last code with Substring(Length-4,4).
					if (VariablesGlobales.ProductoActual < 10) {
						VariablesGlobales.contenidoestanterias [identificador] = VariablesGlobales.contenidoestanterias [identificador] + "000" + VariablesGlobales.ProductoActual.ToString ();
					} else if (VariablesGlobales.ProductoActual < 100) {
						VariablesGlobales.contenidoestanterias [identificador] = VariablesGlobales.contenidoestanterias [identificador] + "00" + VariablesGlobales.ProductoActual.ToString ();
					} else if (VariablesGlobales.ProductoActual < 1000) {
						VariablesGlobales.contenidoestanterias [identificador] = VariablesGlobales.contenidoestanterias [identificador] + "0" + VariablesGlobales.ProductoActual.ToString ();
					} else {
						VariablesGlobales.contenidoestanterias [identificador] = VariablesGlobales.contenidoestanterias [identificador] + VariablesGlobales.ProductoActual.ToString ();
					}
					if (VariablesGlobales.CategoriaActual == 6) {
						// The product is computed in integers before it is stored as a float. With
						// 3 items and capacity 5 this gives 60, which the next step halves to 30
						// for five-slot shelves.
						float porcentajerellenado = (VariablesGlobales.estanterias [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 8]) * 100 / VariablesGlobales.capacidadactualestanteria;
						if (VariablesGlobales.capacidadactualestanteria == 5) {
							porcentajerellenado = porcentajerellenado / 2;
						}
						moduloscomunes.CreaAnimal (OBJETOESTANTERIA, porcentajerellenado, VariablesGlobales.TipodeGeneroActual);
					} else {
						GameObject.Find ("LevelControl").GetComponent<moduloscomunes> ().FuerzaMostrarGeneroEstanteria (identificador, OBJETOESTANTERIA);
					}
					GameObject.Find ("LevelControl").GetComponent<moduloscomunes> ().InicializaVariablesPeces();
				} else {
					break;
				}
			}
		}
		// The order is removed even when the stocking was skipped. The stocker then returns to the
		// idle state -1 on the shelf's floor.
		GameObject.Find ("LevelControl").GetComponent<moduloscomunes> ().EliminaPedido (idpedidoreponedor);
		estadoreponedor = -1;
		objetivoempleado = null;
		esunempleado = true;
		plantaactual = VariablesGlobales.PlantaSeleccionada;
		plantaempleado = VariablesGlobales.PlantaSeleccionada;
		destinox = 0;
	}


	/// <summary>
	/// This is the first stocker step. It marks the order as state 4, stores the storage shelf id
	/// in order column 7 and removes that box from storage. It then plans a route to the shelf
	/// cell.
	/// </summary>
	void ReponedorCojeCajaySeVaaEstanteria(){
		
		animandar = "chico2reponedorconcajaandar";
		anim.Play (animandar);
		anim.speed = velocidadanimacion*VariablesGlobales.VELOCIDADJUEGO;
		VariablesGlobales.pedidos [idpedidoreponedor,5] = 4;
		VariablesGlobales.PlantaSeleccionada = plantadestinopedido;
		VariablesGlobales.CasillaSeleccionada = casilladestinopedido;
		VariablesGlobales.pedidos [idpedidoreponedor,7] = idestanteriaalmacenaje;
		GameObject.Find ("LevelControl").GetComponent<moduloscomunes> ().EliminaCajadeAlmacen (VariablesGlobales.pedidos [idpedidoreponedor,7]);
		// Only state 0 moves to state 1, and the branches below act on state 1 alone.
		if (estadoreponedor == 0) {
			estadoreponedor = 1;		
		}
		plantadestinopedido = VariablesGlobales.pedidos [idpedidoreponedor, 3];
		plantadestino = plantadestinopedido;
		// The target x is the cell minus limiteplantas plus half the shelf width in column 6,
		// using integer division. Cell 25, limit 20 and width 4 give 5 + 2 = 7. The width is
		// looked up on plantaempleado.
		destinox = VariablesGlobales.pedidos [idpedidoreponedor, 4] - VariablesGlobales.limiteplantas;
		destinox = destinox + VariablesGlobales.estanterias[plantaempleado, VariablesGlobales.CasillaSeleccionada, 6] / 2;
		plantaactual = CalculaPlantaEmpleado ();
		if (plantaactual == plantaempleado) {
			if (estadoreponedor == 1) {
				if (plantaactual == VariablesGlobales.pedidos [idpedidoreponedor, 3]) {
					// On the same floor, the worker is sent straight to the cell only when
					// HayBloquesenRecorrido reports false. In both cases the worker turns and
					// becomes its own target.
					int BloqueInicial = moduloscomunes.DevuelveBloqueentuPosicion (transform.position.x);
					int BloqueFinal = moduloscomunes.DevuelveBloqueenPosicionCasilla (VariablesGlobales.pedidos [idpedidoreponedor, 4]); //tiene numero bloque caja en estanteria inicial
					bool existencamino = moduloscomunes.HayBloquesenRecorrido(BloqueInicial, BloqueFinal, plantaactual);
					if (existencamino) {
					} else {
						int plantamecanica = plantaactual;
						int BloqueInicialMecanica = moduloscomunes.DevuelveBloqueentuPosicion (transform.position.x);
						int plantadestinomecanica = plantadestinopedido;
						int BloqueFinalMecanica = moduloscomunes.DevuelveBloqueenPosicionCasilla (VariablesGlobales.pedidos [idpedidoreponedor, 4]); //tiene numero bloque caja en estanteria inicial
						bool HayBloquesenRecorridoDesdePuertaCasilla = moduloscomunes.HayBloquesenRecorridoDesdePuerta (plantamecanica, BloqueInicialMecanica, plantadestinomecanica, BloqueFinalMecanica);
						casillita = VariablesGlobales.pedidos [idpedidoreponedor, 4];
						SedirigeasuObjetivo (casillita,false);
					}
					DecidesiRota ();
					objetivoempleado = gameObject;
				} else {
					// Here the target floor differs from the current floor. If a route exists, the
					// worker is put into state 3 with the customer needs marked as covered, and it
					// heads for the shelf cell.
					bool existecamino = HayCaminoenPlantasDiferentes (plantaactual, moduloscomunes.DevuelveBloqueentuPosicion (transform.position.x), VariablesGlobales.pedidos [idpedidoreponedor, 3], moduloscomunes.DevuelveBloqueenPosicionCasilla (VariablesGlobales.pedidos [idpedidoreponedor, 4]), true, false, true);
					if (existecamino) {
						casillasqueocupaest = VariablesGlobales.estanterias [VariablesGlobales.pedidos [idpedidoreponedor, 3], VariablesGlobales.pedidos [idpedidoreponedor, 4], 6];
						casillita = VariablesGlobales.pedidos [idpedidoreponedor, 4];
						estado = 3;//se dirige a estantería de  al siguiente objetivo
						ActivaDesaparecedor ();	
						apagar = false;
						semarcha = false;
						cubiertoWC = true;
						cubiertohambre = true;
						objetivoactual = VariablesGlobales.estanterias [plantadestino, casilladestinopedido, 0];
						DecidesiRota ();
						SedirigeasuObjetivo (casillita,false);
					}
				}
			} else {
				// In states other than 1, the worker only turns and resumes its walking animation
				// speed.
				objetivoempleado = gameObject;
				DecidesiRota ();
				anim.speed = velocidadanimacion*VariablesGlobales.VELOCIDADJUEGO;
			}
		} else {
			// The worker is no longer on its recorded floor. With a route, it goes through a door
			// when tipoacceso is 2 and through an escalator otherwise, starting at escalator path
			// index 0.
			bool existecamino = HayCaminoenPlantasDiferentes (plantaactual, moduloscomunes.DevuelveBloqueentuPosicion (transform.position.x), VariablesGlobales.pedidos [idpedidoreponedor, 3], moduloscomunes.DevuelveBloqueenPosicionCasilla (VariablesGlobales.pedidos [idpedidoreponedor, 4]), true, false, true);
			if (existecamino) {
				casillasqueocupaest = VariablesGlobales.estanterias [VariablesGlobales.pedidos [idpedidoreponedor, 3], VariablesGlobales.pedidos [idpedidoreponedor, 4], 6];
				casillita = VariablesGlobales.pedidos [idpedidoreponedor, 4];
				estado = 3;//se dirige a estantería de  al siguiente objetivo
				ActivaDesaparecedor ();	
				apagar = false;
				semarcha = false;
				cubiertoWC = true;
				cubiertohambre = true;
				objetivoactual = VariablesGlobales.estanterias [plantadestino, casilladestinopedido, 0];
				DecidesiRota ();
				if (tipoacceso == 2) {
					SedirigeaPuertaAccesoparairaotraplanta ();  //subir o bajar
				} else {
					distanciaanterioraobjetivo = 10000;
					SedirigeaEscaleraMecanicaAccesoparairaotraplanta (0);
				}
			}
		}
	}


	/// <summary>
	/// Points are 2 + 100/incrementoestanteria + extras, using integer division. Increment 30 with
	/// 1 extra gives 2 + 3 + 1 = 6, and Black Friday doubles this to 12. An increment of 0 skips
	/// the division.
	/// </summary>
	void AsignaPuntosAgrado(int incrementoestanteria,int otrospuntosextras=0){
		if (incrementoestanteria != 0) {
			puntos = 2 + (100 / incrementoestanteria) + otrospuntosextras;
		}else{
			puntos = 2+otrospuntosextras;
		}
		if (VariablesGlobales.BLACKFRIDAY) {
			puntos = puntos * 2;
		}
		moduloscomunes.SumaPuntosdeAgrado(puntos);
		VariablesGlobales.PuntosPositivosDiarios = VariablesGlobales.PuntosPositivosDiarios + puntos;
		// One heart is spawned per point. The random horizontal and vertical spread grows with the
		// loop index.
		for (int j=0; j<puntos; j++) {
			GameObject star =  ((GameObject)Instantiate (Resources.Load ("corazon"))) as GameObject;
			star.transform.position = new Vector3 (transform.position.x+Random.Range(-j,j), transform.position.y+Random.Range(3f,3f+j), transform.position.z);
		}
		// Only non-visitors scoring above 4 may shout. Random.Range(0,8) picks from eight values
		// and four of them play a sound, so the chance is one in two.
		if (!esunvisitante) {
			if (puntos > 4) {
				int elegido = Random.Range (0, 8);
				if (elegido == 0) {
					gritito1.volume = VariablesGlobales.VOLUMENFX;
					gritito1.Play ();
				}
				if (elegido == 1) {
					gritito2.volume = VariablesGlobales.VOLUMENFX;
					gritito2.Play ();
				}
				if (elegido == 2) {
					gritito3.volume = VariablesGlobales.VOLUMENFX;
					gritito3.Play ();
				}
				if (elegido == 3) {
					gritito4.volume = VariablesGlobales.VOLUMENFX;
					gritito4.Play ();
				}
			}
		}
	}

	/// <summary>
	/// Counts the complaint, removes the points globally and adds them to the daily negative total.
	/// It then spawns one broken heart per point near the character's head.
	/// </summary>
	void AsignaPuntosDesagrado(int puntos){
		contadordesagrados = contadordesagrados + 1;
		moduloscomunes.RestaPuntosdeAgrado(puntos);
		VariablesGlobales.PuntosNegativosDiarios = VariablesGlobales.PuntosNegativosDiarios + puntos;
		for (int j=0; j<puntos; j++) {
			GameObject star =  ((GameObject)Instantiate (Resources.Load ("corazonroto"))) as GameObject;
			star.transform.position = new Vector3 (transform.position.x+Random.Range(-1f,1f), transform.position.y+Random.Range(3,5.7f), transform.position.z);
		}
	}

	/// <summary>
	/// The bubble prefab is picked by VariablesGlobales.VISITASCELEBRITIES from 1 to 4. The text is
	/// drawn at sorting order 400, just above the bubble sprite at 399. The bubble is destroyed
	/// after four seconds.
	/// </summary>
	void CreaBocadilloCELEBRITY(){
		switch(VariablesGlobales.VISITASCELEBRITIES) {
		case 1:
			bocadilloVACIO =  ((GameObject)Instantiate (Resources.Load ("bocadilloTRUMP"))) as GameObject;	
			anim.Play("trumpcompra");
			anim.speed=1;
			break;
		case 2:
			bocadilloVACIO =  ((GameObject)Instantiate (Resources.Load ("bocadilloOBAMA"))) as GameObject;	
			anim.Play("obamacompra");
			anim.speed=1;
			break;
		case 3:
			bocadilloVACIO =  ((GameObject)Instantiate (Resources.Load ("bocadilloPUTIN"))) as GameObject;	
			anim.Play("obamacompra");
			anim.speed=1;
			break;
		case 4:
			bocadilloVACIO =  ((GameObject)Instantiate (Resources.Load ("bocadilloMERKEL"))) as GameObject;	
			break;
		}
			
		gritito1.volume = VariablesGlobales.VOLUMENFX;
		gritito1.Play();
		MESHTEXT =  bocadilloVACIO.GetComponentInChildren < TextMesh >() as TextMesh;
		MESHTEXT.GetComponent<Renderer> ().sortingOrder = 400;
		MESHTEXT.GetComponent<Renderer> ().sortingLayerName = "bocadillo";
		SpriteRenderer ss = bocadilloVACIO.GetComponent <SpriteRenderer>();
		ss.sortingOrder = 399; 
		if (bocadilloVACIO != null) {
			// Facing is read from a y rotation of exactly 180, which mirrors the horizontal bubble
			// offset to the side the character faces.
			if (transform.eulerAngles.y == 180) {
				mibocadillox = bocadillox;
			} else {
				mibocadillox = -bocadillox;
			}
			bocadilloVACIO.transform.position = new Vector3 (transform.position.x-mibocadillox, transform.position.y+bocadilloy, transform.position.z);
		} 
		Destroy(bocadilloVACIO,4);
	}

	/// <summary>
	/// The prefab is chosen by tarjeta: 2 or 1 for the card bubbles, and 0 for the plain bubble.
	/// With tarjeta 0 and esladron set, the thief bubble is used and nearby police and alarms are
	/// checked.
	/// </summary>
	void CreaBocadilloVACIO(int tiempodestruccion,int tarjeta=0,bool esladron = false){
		if (tarjeta == 2) {
			bocadilloVACIO =  ((GameObject)Instantiate (Resources.Load ("bocadilloVACIOtarjeta2"))) as GameObject;	
		}
		if (tarjeta==1) {
			bocadilloVACIO =  ((GameObject)Instantiate (Resources.Load ("bocadilloVACIOtarjeta"))) as GameObject;	
		}
		if (tarjeta == 0) {
			if (esladron) {
				bocadilloVACIO =  ((GameObject)Instantiate (Resources.Load ("bocadilloVACIOLADRON"))) as GameObject;	
				moduloscomunes.CompruebaExistenciadePoliciasyAlarmas (gameObject,plantaactual,destinox);
			} else {
				bocadilloVACIO =  ((GameObject)Instantiate (Resources.Load ("bocadilloVACIO"))) as GameObject;	
			}
		}
		OrdenaBocadillo (bocadilloVACIO);
		int bocadilloorder = VariablesGlobales.bocadilloorder;

		Transform ChildIt = bocadilloVACIO.transform.FindChild("producto");//Get child back
		Transform ChildIt2 = bocadilloVACIO.transform.FindChild("logo");
		SpriteRenderer sprite = ChildIt.GetComponent<SpriteRenderer>();
		SpriteRenderer sprite2 = ChildIt2.GetComponent<SpriteRenderer>();
		// Sprites are loaded from a folder named after the brand, as brand/image.
		Sprite sprt = Resources.Load<Sprite> (nombremarcaproducto+ "/" + imagenproducto) as Sprite;
		sprite.sprite = sprt;
		// Colour channels are stored as 0 to 255 text and scaled to the 0 to 1 range. For example,
		// "128" becomes about 0.502.
		float r = float.Parse(colorredproducto);
		r=r/255;
		float g = float.Parse(colorgreenproducto);
		g=g/255;
		float b = float.Parse(colorblueproducto);
		b=b/255;
		sprite.color = new Color (r, g, b, 255f);
		if (logoproducto != string.Empty) {
			Sprite sprt2 = Resources.Load<Sprite> (nombremarcaproducto + "/" + logoproducto) as Sprite;
			sprite2.sprite = sprt2;
		} else {
			sprite2.sprite = null;
		}
		// The second and third product images are filled in only when their image names are
		// non-empty. The same checks later decide their sorting orders.
		if (imagenproducto2 != string.Empty) {
			Transform ChildIt3 = bocadilloVACIO.transform.FindChild ("producto2");
			Sprite sprt3 = Resources.Load<Sprite> (nombremarcaproducto + "/" + imagenproducto2) as Sprite;
			imagenproductoB = ChildIt3.GetComponent<SpriteRenderer> ();
			imagenproductoB.GetComponent<SpriteRenderer> ().sprite = sprt3;
			float r2 = float.Parse (colorredproducto2);
			r2 = r2 / 255;
			float g2 = float.Parse (colorgreenproducto2);
			g2 = g2 / 255;
			float b2 = float.Parse (colorblueproducto2);
			b2 = b2 / 255;
			imagenproductoB.GetComponent<SpriteRenderer> ().color = new Color (r2, g2, b2, 255f);
		}
		if (imagenproducto3 != string.Empty) {
			Transform ChildIt4 = bocadilloVACIO.transform.FindChild ("producto3");
			Sprite sprt4 = Resources.Load<Sprite> (nombremarcaproducto + "/" + imagenproducto3) as Sprite;
			imagenproductoC = ChildIt4.GetComponent<SpriteRenderer> ();
			imagenproductoC.GetComponent<SpriteRenderer> ().sprite = sprt4;
			float r3 = float.Parse (colorredproducto3);
			r3 = r3 / 255;
			float g3 = float.Parse (colorgreenproducto3);
			g3 = g3 / 255;
			float b3 = float.Parse (colorblueproducto3);
			b3 = b3 / 255;
			imagenproductoC.GetComponent<SpriteRenderer> ().color = new Color (r3, g3, b3, 255f);
		}

		if (bocadilloVACIO != null) {
			if (transform.eulerAngles.y == 180) {
				mibocadillox = bocadillox;
			} else {
				mibocadillox = -bocadillox;
			}
			bocadilloVACIO.transform.position = new Vector3 (transform.position.x-mibocadillox, transform.position.y+bocadilloy, transform.position.z);
		} 
		// The layers stack above the bubble: the main product at +1, the optional products at +2
		// and +3, and the logo at +4. The shared bocadilloorder counter advances by the same four
		// steps.
		SpriteRenderer ss = bocadilloVACIO.GetComponent <SpriteRenderer>();
		sprite.sortingOrder= ss.sortingOrder+1;
		if (imagenproducto2 != string.Empty) {
			imagenproductoB.sortingOrder = ss.sortingOrder + 2;
		}
		if (imagenproducto3 != string.Empty) {
			imagenproductoC.sortingOrder = ss.sortingOrder + 3;
		}
		sprite2.sortingOrder = ss.sortingOrder + 4;
		VariablesGlobales.bocadilloorder = VariablesGlobales.bocadilloorder + 4;
		Destroy(bocadilloVACIO,tiempodestruccion);

	}

	/// <summary>
	/// Takes the escalator block for the given step of caminobloquesescaleras and loads its start
	/// and end points into escalerax/y and escalerax2/y2. It then switches the character to state
	/// 50 and faces it toward escalerax.
	/// </summary>
	void SedirigeaEscaleraMecanicaAccesoparairaotraplanta(int indicecamino){
		int bloqueescalera = caminobloquesescaleras [indicecamino];
		Debug.Log(IdPersonaje+" estado: "+estado+" - plantaactual "+plantaactual+" planta destino "+plantadestino+" bloqueescalera "+bloqueescalera+" indicecamino "+indicecamino+" destinox "+destinox);
		if (plantaactual == plantadestino) {
			Debug.Log("error por plantaactual y plantadestino iguales aunque busca subir o bajar");
			// When both floors are equal, the method logs the mismatch and still uses the upward
			// data for the current floor.
			escalerax=float.Parse(VariablesGlobales.escaleras[plantaactual-1,bloqueescalera,10]); 
			escaleray=float.Parse(VariablesGlobales.escaleras[plantaactual-1,bloqueescalera,11]);
			escalerax2=float.Parse(VariablesGlobales.escaleras[plantaactual-1,bloqueescalera,12]); 
			escaleray2=float.Parse(VariablesGlobales.escaleras[plantaactual-1,bloqueescalera,13]);
		} else {
			if (plantadestino > plantaactual) {
				escalerax = float.Parse (VariablesGlobales.escaleras [plantaactual - 1, bloqueescalera, 10]); 
				escaleray = float.Parse (VariablesGlobales.escaleras [plantaactual - 1, bloqueescalera, 11]);
				escalerax2 = float.Parse (VariablesGlobales.escaleras [plantaactual - 1, bloqueescalera, 12]); 
				escaleray2 = float.Parse (VariablesGlobales.escaleras [plantaactual - 1, bloqueescalera, 13]); 
			} else {
				// Going down uses the escalator row one floor lower (plantaactual-2) with the end
				// points swapped, so the walk starts at its upper end. From floor 3 this reads row
				// 1, with columns 12/13 as the start.
				escalerax = float.Parse(VariablesGlobales.escaleras[plantaactual-2,bloqueescalera,12]); 
				escaleray=float.Parse(VariablesGlobales.escaleras[plantaactual-2,bloqueescalera,13]);
				escalerax2=float.Parse(VariablesGlobales.escaleras[plantaactual-2,bloqueescalera,10]); 
				escaleray2=float.Parse(VariablesGlobales.escaleras[plantaactual-2,bloqueescalera,11]);  
			}	
		}
		estado = 50;//actua como si fuera una puerta camara
		ActivaDesaparecedor ();	
		anim.Play(animandar);
		DecidesiRota2 (escalerax);  //pone x
		// The animation freezes only while apagar is set and contadorpensar is positive. Otherwise
		// the counter is cleared and normal speed resumes.
		if (!apagar) {
			contadorpensar = 0;
		}
		if (contadorpensar > 0) {
			anim.speed = 0;
		} else {
			anim.speed = velocidadanimacion*VariablesGlobales.VELOCIDADJUEGO;
		}
	}

	/// <summary>
	/// Reads the door or lift choice left in the VariablesGlobales.PERSONAJE* fields into this
	/// character. It then clears those fields to -1, so no other character picks up the same
	/// choice.
	/// </summary>
	void SedirigeaPuertaAccesoparairaotraplanta(){
		if (activadocaminointermedio) {
			Debug.Log(IdPersonaje+" destinox "+destinox+" - estado "+estado);
		}
		casilladedestino = VariablesGlobales.PERSONAJEcasillapuertaoascensorplantadestino;
		indicepuertadestino= VariablesGlobales.PERSONAJEindicepuertaplantadestino;
		tipopuerta = VariablesGlobales.PERSONAJEtipopuerta;
		indicepuerta = VariablesGlobales.PERSONAJEindicepuertaplantaactual;
		// The previous cell and destinox are kept in the guarda fields before both are overwritten
		// with the door position.
		guardacasilla = casillita;
		casillita = VariablesGlobales.PERSONAJEcasillapuertaoascensorplantaactual;  // es la puerta , la que se usará en la animacióncamara
		//CALCULA casillasqueocupaest EN PUERTA ES REFERENCIA
		if (casillita!=-1) {
			// Cell -1 means there is no door cell, and a width of 1 is assumed.
			casillasqueocupaest = VariablesGlobales.estanterias[plantaactual,casillita,6];
		} else {
			casillasqueocupaest =1;
		}
		guardadestinox = destinox;
		// The target is the cell minus limiteplantas plus the width, minus 2 for door type 2 and
		// minus 1 otherwise. Cell 30, limit 20, width 2 and type 2 give 10 + 2 - 2 = 10.
		destinox = (casillita-VariablesGlobales.limiteplantas)+casillasqueocupaest;
		if (activadocaminointermedio) {
			Debug.Log(IdPersonaje+" guarda destinox "+guardadestinox+" - y pone x casilla ascensor "+casillita+": "+destinox);
		}
		// EN PUERTAS BASTA CON QUE CUBRA UNA CASILLA
		if (tipopuerta==2) {
			destinox = destinox - 2;
		} else {
			destinox = destinox - 1;			
		}
		// A large starting value of 1000 ensures that the first measured distance to the door
		// counts as closer.
		distanciaanterioraobjetivo = 1000;
		estado = 5;  // dirigeaPuertaAccesoparairaotraplanta asigna puerta como destino
		ActivaDesaparecedor ();	
		DecidesiRota ();
		anim.speed = velocidadanimacion*VariablesGlobales.VELOCIDADJUEGO;
		anim.Play(animandar);
		VariablesGlobales.PERSONAJEindicepuertaplantadestino = -1;
		VariablesGlobales.PERSONAJEtipopuerta= -1;
		VariablesGlobales.PERSONAJEindicepuertaplantaactual= -1;
		VariablesGlobales.PERSONAJEcasillapuertaoascensorplantaactual = -1;
		VariablesGlobales.PERSONAJEcasillapuertaoascensorplantadestino = -1;

		if (activadocaminointermedio) {
			Debug.Log(IdPersonaje+" destinox "+destinox+" - estado "+estado);
		}
	}

}
