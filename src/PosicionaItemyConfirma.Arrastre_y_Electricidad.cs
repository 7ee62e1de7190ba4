/*
 * Drives a dragged item on the floor grid through its placement rules. DraggingItem runs every
 * frame. It copies the item's stats into the shared VariablesGlobales.estanteriaacolocar slots and
 * tests space, occupancy, screen zone and lock rules. It tints the anchor sprite red or green and
 * moves the sprite with the mouse. When the cursor enters the small bottom-centre zone, it commits
 * the item and opens VenderGenero. VenderGenero parses the floor, cell and ID back out of the root
 * object's name and fills the sell-panel globals. The remaining methods react to repairs, fire and
 * power changes by editing the matrices in VariablesGlobales and this item's child objects.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class PosicionaItemyConfirma : MonoBehaviour
{

	private void DraggingItem ()
	{
		contadorinicialinactivo += Time.deltaTime;

		// An item that already has an ID re-registers itself as the item being placed, so every
		// later check uses its own width (slot 4) and price (slot 6). The guard on slot 0 writes
		// this only once per change of ID.
		if (IdEstanteria != 0 && VariablesGlobales.estanteriaacolocar [0] != IdEstanteria) {
			VariablesGlobales.estanteriaacolocar [0] = IdEstanteria;
			VariablesGlobales.estanteriaacolocar [1] = MIitem;
			VariablesGlobales.estanteriaacolocar [2] = MIcategoria;
			VariablesGlobales.estanteriaacolocar [3] = MItipogenero;
			VariablesGlobales.estanteriaacolocar [4] = MIcasillas;
			VariablesGlobales.estanteriaacolocar [5] = MIcapacidad;
			VariablesGlobales.estanteriaacolocar [6] = MIprecio;
		}
		
		
		
		if (!esunempleado) {
			ocupada = false;
		
			//Comprueba que no se puede colocar si no hay espacio
			for (int i=0; i<VariablesGlobales.estanteriaacolocar[4]; i++) {
				// Each spanned cell is tested against the block on the floor below, clamped to row
				// 0. For example, a 3-cell item at cell 10 on floor 2 tests blocks for cells 10,
				// 11 and 12 in row 1. A null or empty block id, or a "0" in column 5, makes the
				// spot unusable.
				int bloquenecesario = moduloscomunes.DevuelveBloqueenPosicionCasilla (casillamascercana + i);
				int planta = plantamascercana - 1;
				if (planta < 0) {
					planta = 0;
				}
				if (VariablesGlobales.bloques [planta, bloquenecesario, 0] == string.Empty || VariablesGlobales.bloques [planta, bloquenecesario, 0] == null) {
					ocupada = true;
				} else if (VariablesGlobales.bloques [planta, bloquenecesario, 5] == "0") {
					ocupada = true;
				}
				
			}
		
		
			//Comprueba que no hay ya algo en la posicion deseada
			for (int i=0; i<VariablesGlobales.estanteriaacolocar[4]; i++) {
				// The matrix to search depends on the item kind. The entrance door matrix has no
				// floor index. Any nonzero ID in column 0 of any spanned cell marks the spot as
				// taken.
				if (esiluminacion) {
					contenido = VariablesGlobales.iluminacion [plantamascercana, casillamascercana + i, 0];
				} else if (esornamentacion) {
					if (essillaomesa) {
						contenido = VariablesGlobales.sillasmesas [plantamascercana, casillamascercana + i, 0];
					} else {
						contenido = VariablesGlobales.ornamentacion [plantamascercana, casillamascercana + i, 0];
					}
				} else if (esventilacion) {
					contenido = VariablesGlobales.ventilacion [plantamascercana, casillamascercana + i, 0];
				}else if (esunapuertadeentrada) {
					contenido = VariablesGlobales.puertadeentrada [casillamascercana + i, 0];
				} else {
					contenido = VariablesGlobales.estanterias [plantamascercana, casillamascercana + i, 0];
				}
				if (contenido != 0) {
					ocupada = true;
				}
			}
		
			// The bottom 130 px within 90 px of screen centre always shows red. This zone encloses
			// the smaller drop zone tested further down.
			if (Input.mousePosition.y < 130) {
				int centrox_ = Screen.width / 2;
				if (Input.mousePosition.x < (centrox_ + 90)) {
					if (Input.mousePosition.x > (centrox_ - 90)) {
						ocupada = true;
					}
				}
			}
		
			if (VariablesGlobales.itemestabloqueado) {
				ocupada = true;
			}
		
			// The category and type checked next come from the shared slots only when
			// indiceactualestanteria is -1. Otherwise the item's own values stay in use.
			if (VariablesGlobales.indiceactualestanteria == -1) {
				MIitem = VariablesGlobales.estanteriaacolocar [1];
				MIcategoria = VariablesGlobales.estanteriaacolocar [2];
				MItipogenero = VariablesGlobales.estanteriaacolocar [3];
			}
			//Escultura Hoyo(22) y tipo Objeto(2), no puedo colocarlo si no hay un ascensor detras
			if (MIcategoria == 22 && MItipogenero == 2) {
				bool excepcion = false;
				// Floors 0 and 1 are exempt. On higher floors, a "0" in column 5 of the block two
				// floors down also exempts the item.
				if (plantamascercana == 0 || plantamascercana == 1) {
					excepcion = true;
				} else {
					int bloquenecesario = moduloscomunes.DevuelveBloqueenPosicionCasilla (casillamascercana);
					if (VariablesGlobales.bloques [plantamascercana - 2, bloquenecesario, 5] == "0") {
						excepcion = true;
					}
				}
				
				if (!excepcion) {
				
					// Without an exemption, every spanned cell on the floor below must hold this
					// same item number in column 3 of estanterias. For example, a 2-cell item at
					// cell 8 on floor 4 needs estanterias[3,8,3] and estanterias[3,9,3] to both
					// equal MIitem.
					bool osc = true;
					for (int i=0; i<VariablesGlobales.estanteriaacolocar[4]; i++) {
						if (MIitem != VariablesGlobales.estanterias[plantamascercana-1, casillamascercana + i, 3]) {
							osc = false;
						} 
					}
				
					if (!osc) {
						ocupada = true;
					}
				}
			}
		
			if (ocupada) {
				spriteanclaje.color = new Color (255, 0, 0, 255);
			} else {
				spriteanclaje.color = new Color (0, 255, 0, 255);
			}
		} else {
		
		
			// Employees skip the occupancy, screen-zone and category checks. They only need a
			// usable block beneath and no global lock.
			ocupada = false;
		
			//Comprueba que no se puede colocar si no hay espacio
			for (int i=0; i<VariablesGlobales.estanteriaacolocar[4]; i++) {
				int bloquenecesario = moduloscomunes.DevuelveBloqueenPosicionCasilla (casillamascercana + i);
				int planta = plantamascercana - 1;
				if (planta < 0) {
					planta = 0;
				}
				if (VariablesGlobales.bloques [planta, bloquenecesario, 0] == string.Empty || VariablesGlobales.bloques [planta, bloquenecesario, 0] == null) {
					ocupada = true;
				} else if (VariablesGlobales.bloques [planta, bloquenecesario, 5] == "0") {
					ocupada = true;
				}
				
			}
			
			if (VariablesGlobales.itemestabloqueado) {
				ocupada = true;
			}
			
			if (ocupada) {
				spriteanclaje.color = new Color (255, 0, 0, 255);
			} else {
				spriteanclaje.color = new Color (0, 255, 0, 255);
			}
		}
		// The sprite follows the raw mouse world position and is drawn on the UI layer. Order 50
		// keeps it just above its anchor at 49.
		posxmouse = Camera.main.ScreenToWorldPoint (Input.mousePosition).x;
		posymouse = Camera.main.ScreenToWorldPoint (Input.mousePosition).y;
		transform.position = new Vector3 (posxmouse, posymouse, 0);
		sprite.sortingLayerName = "UI";
		sprite.sortingOrder = 50;

		spriteanclaje.sortingLayerName = "UI";
		spriteanclaje.sortingOrder = 49;
		// For the first 0.5 s of the drag, the camera's orthographic size is saved. After that,
		// per-frame movement under 0.08 world units on both axes switches zoomactivado on. For
		// example, a move of 0.05 in x and 0.03 in y qualifies. Only the commit below switches it
		// off.
		if (contadorinicialinactivo > 0.5f) {
						if (posxmouse > oldposxmouse) {
								velxmouse = posxmouse - oldposxmouse;
						} else {
								velxmouse = oldposxmouse - posxmouse;
						}

						if (posymouse > oldposymouse) {
								velymouse = posymouse - oldposymouse;
						} else {
								velymouse = oldposymouse - posymouse;
						}

						if (velxmouse < 0.08f && velymouse < 0.08f) {

								if (!zoomactivado) {
										zoomactivado = true;
								}
						}
				} else {
						VariablesGlobales.guardazoomactual = Camera.main.orthographicSize;
				}
		// The previous position is stored from the raw mouse point before snapping. This keeps the
		// speed test independent of the grid.
		oldposxmouse = posxmouse;
		oldposymouse = posymouse;

		CalculaUbicacionCercanaElementoEscenario ();
		// Reaching the bottom-centre zone (110 px high, 100 px wide) with an item that has an ID
		// commits it at the anchor position. The commit writes it into the matrix and names it,
		// plays the drop sound and ends the drag. It then hides the anchor by setting its alpha to
		// 0. PoneNombrealObjeto must run before VenderGenero, which parses that name.
		if (Input.mousePosition.y < 110) {
			if (Input.mousePosition.x > Screen.width / 2 - 50) {
				if (Input.mousePosition.x < Screen.width / 2 + 50) {
					if (IdEstanteria != 0) {
						VariablesGlobales.clickboton = false;
						PosicionaElementoenMismoPunto ();
						transform.position = new Vector3 (spriteanclaje.transform.position.x, spriteanclaje.transform.position.y, 0);
						spriteanclaje.transform.position = new Vector3 (transform.position.x, transform.position.y, 0);
						CreaElementoenMatriz ();
						PoneNombrealObjeto ();
						objetosonido = (GameObject)Instantiate (Resources.Load ("AUDIOdejaitem"));
						sonido = objetosonido.GetComponent<AudioSource> ();
						audioclipsonido = sonido.clip;
						sonido.volume = VariablesGlobales.VOLUMENFX;
						sonido.Play ();
						clickedOn = false;
						sprite.sortingLayerName = "mobiliario";
						sprite.sortingOrder = 0;
						VariablesGlobales.arrastrandoitem = false;
					
						spriteanclaje.sortingLayerName = "mobiliario";
						spriteanclaje.sortingOrder = -1;
						spriteanclaje.color = new Color (0, 255, 0, 0);
						VariablesGlobales.zoomitemactivado = false;
						zoomactivado = false;
						VenderGenero ();

					}
							 
				}
			}
		}
		
	}


	/// <summary>
	/// Reads the selection back from the root object's name at fixed offsets: an ID from characters
	/// 2–5, a floor from 7–8 and a cell from 10–12. For example, a name with "0042", "03" and "015"
	/// at those offsets selects ID 42 on floor 3, cell 15. A name shorter than 13 characters or
	/// with non-digits there throws.
	/// </summary>
	private void VenderGenero ()
	{
		VariablesGlobales.mododejuego = 6;
		VariablesGlobales.estanteriaactual = transform.root.gameObject.name;
		VariablesGlobales.IdActualSeleccionado = int.Parse (VariablesGlobales.estanteriaactual.Substring (2, 4));


		string myplanta = VariablesGlobales.estanteriaactual.Substring (7, 2);
		string micasilla = VariablesGlobales.estanteriaactual.Substring (10, 3);
		VariablesGlobales.PlantaSeleccionada = int.Parse (myplanta);
		VariablesGlobales.CasillaSeleccionada = int.Parse (micasilla);
		
		 
		VariablesGlobales.vendesunacaja = false;
		if (esunapuerta || esunascensor) {
			// The cost is taken from column 9 only when the cell at the parsed position still
			// holds this ID. Otherwise costeproductoactual keeps whatever value it held before.
			if(VariablesGlobales.estanterias [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 0]==VariablesGlobales.IdActualSeleccionado){
				VariablesGlobales.costeproductoactual=VariablesGlobales.estanterias [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 9];
			}
			VariablesGlobales.actualizapanelvenderobjetos = true;
			
		} else if(esunacaja){
			VariablesGlobales.vendesunacaja = true;
			if(VariablesGlobales.estanterias [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 0]==VariablesGlobales.IdActualSeleccionado){
				VariablesGlobales.costeproductoactual=VariablesGlobales.estanterias [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 9];
			}
			VariablesGlobales.actualizapanelvenderobjetos = true;
			
		} else if (esiluminacion) {
			if(VariablesGlobales.iluminacion [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 0]==VariablesGlobales.IdActualSeleccionado){
				VariablesGlobales.costeproductoactual=VariablesGlobales.iluminacion [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 9];
			}
			VariablesGlobales.actualizapanelvenderobjetos = true;
		}else if (esornamentacion) {
			if(essillaomesa){
				if(VariablesGlobales.sillasmesas [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 0]==VariablesGlobales.IdActualSeleccionado){
					VariablesGlobales.costeproductoactual=VariablesGlobales.sillasmesas [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 9];
				}
			}else{
				if(VariablesGlobales.ornamentacion [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 0]==VariablesGlobales.IdActualSeleccionado){
					VariablesGlobales.costeproductoactual=VariablesGlobales.ornamentacion [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 9];
				}
			}
			VariablesGlobales.actualizapanelvenderobjetos = true;
		} else if (esventilacion) {
			if(VariablesGlobales.ventilacion [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 0]==VariablesGlobales.IdActualSeleccionado){
				VariablesGlobales.costeproductoactual=VariablesGlobales.ventilacion [VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 9];
			}
			VariablesGlobales.actualizapanelvenderobjetos = true;
		}else if (esunapuertadeentrada) {
			if(VariablesGlobales.puertadeentrada [VariablesGlobales.CasillaSeleccionada, 0]==VariablesGlobales.IdActualSeleccionado){
				VariablesGlobales.costeproductoactual=VariablesGlobales.puertadeentrada [VariablesGlobales.CasillaSeleccionada, 9];
			}
			VariablesGlobales.actualizapanelvenderobjetos = true;
		}else {
			
			
			// Shelves copy their stock (column 8), capacity (7), category (4), type (5), brand
			// (10) and increment (11) into the sell-panel globals, with a purchase quantity of 1.
			// Only this branch recalculates electricity.
			VariablesGlobales.cantidadactualgeneroestanteria = VariablesGlobales.estanterias [int.Parse (myplanta), int.Parse (micasilla), 8];
			VariablesGlobales.capacidadactualestanteria = VariablesGlobales.estanterias [int.Parse (myplanta), int.Parse (micasilla), 7];
			VariablesGlobales.CantidadGeneroaComprar = 1;
			
			VariablesGlobales.CategoriaActual = VariablesGlobales.estanterias [int.Parse (myplanta), int.Parse (micasilla), 4];
			VariablesGlobales.TipodeGeneroActual = VariablesGlobales.estanterias [int.Parse (myplanta), int.Parse (micasilla), 5];
			
			VariablesGlobales.MarcaActual = VariablesGlobales.estanterias [int.Parse (myplanta), int.Parse (micasilla), 10];
			VariablesGlobales.IncrementoGeneroaComprar = VariablesGlobales.estanterias [int.Parse (myplanta), int.Parse (micasilla), 11];
			
			VariablesGlobales.actualizapanelvendergenero = true;
			
			RestasyRedistribuyeElectricidad (int.Parse (myplanta), int.Parse (micasilla));
		}
	}
	
	/// <summary>
	/// Runs only for items that consume power. A result of -1 or 0 from
	/// CompruebaPotenciaElectricaDisponible leaves everything unchanged. Otherwise this item's
	/// consumption is added back to the available power, and a redistribution for the current
	/// generator is requested. For example, a consumption of 5 and available power of 12 give 17.
	/// </summary>
	private void RestasyRedistribuyeElectricidad (int planta, int casilla)
	{
		if (MIconsumo > 0) {
			int potencia = moduloscomunes.CompruebaPotenciaElectricaDisponible (planta, casilla);
			
			Debug.Log (potencia+ " "+ MIconsumo+" generador: "+VariablesGlobales.IdGeneradorActual);
			if (potencia != -1) {
				if(potencia>0){
					VariablesGlobales.electricidadquedispongoahora = MIconsumo + potencia;
					VariablesGlobales.RedistribuyeElectricidad = VariablesGlobales.IdGeneradorActual;
				}			
			}
		}
	}

	/// <summary>
	/// Reloads the next failure day from column 17 of the lighting cell under the anchor and clears
	/// the failure state. Type 2 lighting stops its sprinkler emitter and sound. Other types
	/// relight their beam, restart the flicker counter and hide the sparks.
	/// </summary>
	private void ArreglaIluminacion ()
	{
		diadeestropeo = VariablesGlobales.iluminacion [plantamascercana, casillamascercana, 17];
		Debug.Log("siguiente dia de estropeo luz arreglada: "+diadeestropeo);
		estadoestropeo=0;
		if(MItipogenero!=2){
			if(hazdeluz!=null){
				encendida=true;
				hazdeluzobjeto.SetActive(true);
				contadorparpadeo=0;
			}
			if(chispitas!=null){
				chispitas.SetActive(false);
			}
		}else{
			emittersprinkler.emit=false;
			sprinkleraudio.Stop();
		}

	}

	private void DestruyeIluminacionIncendiada(){
		// A multi-cell light occupies several cells, so every cell on this floor holding this ID
		// is cleared. The loop runs up to limiteplantas*2 cells.
		for(int i=0;i<VariablesGlobales.limiteplantas*2;i++){
			if(VariablesGlobales.iluminacion [plantamascercana, i, 0]==IdEstanteria){
				VaciaElementoIluminacionMatrizdelEscenario(plantamascercana, i);
			}
		}
		// Fire entries are stored as strings: column 3 holds the floor and column 1 the x
		// position. Fires on this floor within 10 world units horizontally are removed before the
		// fire check runs again.
		for(int i=0;i<VariablesGlobales.fuegosmaximos;i++){
			if(VariablesGlobales.fuegos[i,3]==plantamascercana.ToString()){
				float distancia=Mathf.Abs(transform.position.x-float.Parse(VariablesGlobales.fuegos[i,1]));
				if(distancia<10.0f){
					moduloscomunes.EliminaFuegoIndice(i);
				}
			}
		}
		Destroy(fuego);
		moduloscomunes.CompruebaExistenciadeFuego();

		Destroy (gameObject);
	}

	/// <summary>
	/// Shows the no-power icon and writes 0 into column 19 of the anchor cell in the matrix for
	/// this item's kind. It then raises an incidence. Only the anchor cell is updated, not the
	/// other cells the item spans.
	/// </summary>
	private void DesactivaPorNoSuministroElectrico(){
		if(iconosuministroelectrico!=null){
			iconosuministroelectrico.SetActive(true);
		}
		if(esiluminacion){
			VariablesGlobales.iluminacion [plantamascercana, casillamascercana, 19]=0;
			Debug.Log ("desactiva luz id: "+IdEstanteria);
		}else if(esornamentacion){
			if(essillaomesa){
				VariablesGlobales.sillasmesas [plantamascercana, casillamascercana, 19]=0;
			}else{
				VariablesGlobales.ornamentacion [plantamascercana, casillamascercana, 19]=0;
			}
		}else if(esventilacion){
			VariablesGlobales.ventilacion [plantamascercana, casillamascercana, 19]=0;
		}else if(esunapuertadeentrada){
			VariablesGlobales.puertadeentrada [casillamascercana, 19]=0;
		}else{
			VariablesGlobales.estanterias[plantamascercana,casillamascercana,19]=0;
		}
		moduloscomunes.CreaIncidencia(23,plantamascercana,-1);

	}
	
	/// <summary>
	/// Reverses DesactivaPorNoSuministroElectrico by hiding the icon and writing 1 into column 19
	/// of the same cell, without raising any incidence.
	/// </summary>
	public void ActivaPorSuministroElectrico(){
		if(iconosuministroelectrico!=null){
			iconosuministroelectrico.SetActive(false);
		}
		if(esiluminacion){
			VariablesGlobales.iluminacion [plantamascercana, casillamascercana, 19]=1;
		}else if(esornamentacion){
			if(essillaomesa){
				VariablesGlobales.sillasmesas [plantamascercana, casillamascercana, 19]=1;
			}else{
				VariablesGlobales.ornamentacion [plantamascercana, casillamascercana, 19]=1;
			}
		}else if(esventilacion){
			VariablesGlobales.ventilacion [plantamascercana, casillamascercana, 19]=1;
		}else if(esunapuertadeentrada){
			VariablesGlobales.puertadeentrada [casillamascercana, 19]=1;
		}else{
			VariablesGlobales.estanterias[plantamascercana,casillamascercana,19]=1;
		}
	}
}
