/*
 * Drives a shelf item that follows the mouse until it is dropped onto a grid of floors and cells
 * kept as strings in VariablesGlobales.bloques, where an empty slot 0 means the cell is free.
 * While game mode is 1 and clickedOn is set, DraggingItem runs every frame: it checks whether the
 * current cell is free, unlocked by level and supported, tints the anchor sprite, follows the
 * mouse and snaps to the nearest cell. On left-button release, Update either discards the item or
 * charges the price. When charging, it adjusts the joined sides of neighbouring blocks, builds the
 * real block through moduloscomunes.CreaBloque and stores its data in the grid. Every exit path
 * clears the global dragging flags and destroys this object.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Lives only for one drag: created with the pointer down, destroyed on the release frame.
/// </summary>
public class PosicionaBloqueyConfirma : MonoBehaviour {

	private SpriteRenderer sprite;
	/// <summary>
	/// Sprite of the child "anclaje": tinted green or red while dragging, and published as
	/// VariablesGlobales.itemarrastrado.
	/// </summary>
	private SpriteRenderer spriteanclaje;

	private AudioSource sonido;
	GameObject objetosonido;
	private AudioClip audioclipsonido;

	private AudioSource sonido2;
	GameObject objetosonido2;
	private AudioClip audioclipsonido2;

	private float posxmouse;
	private float posymouse;

	/// <summary>
	/// World-space mouse position from the previous frame, used to measure per-frame movement;
	/// Awake seeds it so the first delta is not measured from the origin.
	/// </summary>
	private float oldposxmouse=0;
	private float oldposymouse=0;

	private float velxmouse;
	private float velymouse;

	private float contadorzoom=0;
	private bool zoomactivado=false;
	private float guardazoomactual;

	/// <summary>
	/// Seconds since the drag began; for the first 0.5 s the camera size is recorded, after that
	/// the stillness check runs.
	/// </summary>
	private float contadorinicialinactivo=0;

	private float anclajex;
	private float anclajey;

	/// <summary>
	/// Nearest cell and floor, recomputed at the end of each DraggingItem call; both start at 0.
	/// </summary>
	private int casillamascercana;
	private int plantamascercana;

	/// <summary>
	/// True when a drop here is refused: the cell is taken, the player's level is too low, or the
	/// item lacks the support it needs.
	/// </summary>
	private bool ocupada;
	private Vector3 posicionoriginal;
	private bool objetomovido;

	private GameObject botonbuy;

	/// <summary>
	/// Update does nothing unless this is set; it is cleared right before the object destroys
	/// itself after a successful drop.
	/// </summary>
	public bool clickedOn=true;

	private int IdEstanteria;
	private int MIitem;
	private int MIcategoria;
	private int MItipogenero;
	private int MIcasillas;
	private int MIcapacidad;
	private int MIprecio;
	private string nuevoitem;

	private float nroriginal;
	private float ngoriginal;
	private float nboriginal;

	/// <summary>
	/// Two-character side code of the new block: the first character is its left side, the second
	/// its right side, and a side is set to "0" once joined to a neighbour.
	/// </summary>
	private string mitipodebloque=string.Empty;
	private string bloqueizq=string.Empty;
	private string bloqueder=string.Empty;
	private int PLANTAoriginal;
	private int CASILLAoriginal;

	private int casillabloqueder;
	private int casillabloqueizq;

	private string tipodebloque;

	static Dictionary<string,int> dc;
	static Dictionary<string,int> dd;


	void Awake(){

		// Spawns the pickup sound prefab and plays its clip at the effects volume as soon as the
		// drag object exists.
		GameObject objetosonido=(GameObject)Instantiate(Resources.Load("AUDIOcogeitem"));
		sonido=objetosonido.GetComponent<AudioSource>();
		audioclipsonido=sonido.clip;
		sonido.PlayOneShot(audioclipsonido, VariablesGlobales.VOLUMENFX);

		clickedOn=true;
		spriteanclaje = transform.FindChild ("anclaje").GetComponentInChildren<SpriteRenderer> ();
		// This flag and zoomitemactivado are cleared on every exit path in Update.
		VariablesGlobales.arrastrandoitem = true;
		VariablesGlobales.itemarrastrado=spriteanclaje;

		// Seeds the previous mouse position with the current one.
		oldposxmouse = Camera.main.ScreenToWorldPoint (Input.mousePosition).x;
		oldposymouse = Camera.main.ScreenToWorldPoint (Input.mousePosition).y;
	}
	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		if (VariablesGlobales.mododejuego == 1 && clickedOn) {
			
			// Runs before the release check, so ocupada and the cell used below are already
			// updated for this frame.
			DraggingItem ();

			if (Input.GetMouseButtonUp (0)) {

				VariablesGlobales.clickboton=false;
				if (!ocupada) {
					//modo distribuir

					if (Input.mousePosition.y < 80) {
						// Releasing within 80 screen pixels of the bottom edge cancels the drag
						// without charging anything.
						VariablesGlobales.arrastrandoitem = false;
						VariablesGlobales.zoomitemactivado = false;
						zoomactivado = false;
						Destroy (gameObject);
						return;
					}

					// The price in slot 6 is checked against both balances combined; on failure
					// nothing in the grid or neighbours has been touched yet.
					float gastospermitidos = VariablesGlobales.DINEROA + VariablesGlobales.DINEROB;
					if (gastospermitidos >= VariablesGlobales.estanteriaacolocar [6]) {
						moduloscomunes.RestaDinero (VariablesGlobales.estanteriaacolocar [6]);
						VariablesGlobales.GastosDiariosDecoracion += VariablesGlobales.estanteriaacolocar [6];
					} else {
						VariablesGlobales.mensajenodinero = true;

						VariablesGlobales.arrastrandoitem = false;
						VariablesGlobales.zoomitemactivado = false;
						zoomactivado = false;
						Destroy (gameObject);
						return;
					}

					VariablesGlobales.potenciageneradorantiguo = 2000f;
					// Only items whose slot 3 equals 1 start as "11" and join their neighbours;
					// all others are placed as "00" and leave neighbours alone.
					if (VariablesGlobales.estanteriaacolocar [3] == 1) {
						mitipodebloque = "11"; //inicial
						//si el bloque esta situado en los extremos, solo altera uno de 
						//los lados, por lo tanto no es de 2 tornillos, sino de 1
						if (casillamascercana == 0) {
							ModificaBloqueDerecho ();
						} else if (casillamascercana == VariablesGlobales.bloquesporplanta) {
							ModificaBloqueIzquierdo ();
						} else {
							// Left runs before right, so "11" becomes "01" and then "00" when both
							// neighbours join.
							ModificaBloqueIzquierdo ();
							ModificaBloqueDerecho ();
						}
					} else {
						mitipodebloque = "00"; //inicial
					}
					string elnombre = VariablesGlobales.estanteriaacolocar [2].ToString ();
					// Called after the neighbours are changed so it receives the final side code;
					// the current IdActual becomes this block's id before being incremented.
					moduloscomunes.CreaBloque (mitipodebloque, elnombre, plantamascercana, casillamascercana, VariablesGlobales.IdActual, VariablesGlobales.estanteriaacolocar [3], VariablesGlobales.estanteriaacolocar [4], VariablesGlobales.estanteriaacolocar [6], VariablesGlobales.estanteriaacolocar [7]);
					VariablesGlobales.IdActual++;

					// Slot 1 takes VariablesGlobales.nombrebloque, slot 2 item slot 2, slot 3 the
					// id, slot 4 item slot 4, slot 5 item slot 3, slot 6 the price and slot 7 item
					// slot 5.
					VariablesGlobales.bloques [plantamascercana, casillamascercana, 1] = VariablesGlobales.nombrebloque;
					VariablesGlobales.bloques [plantamascercana, casillamascercana, 2] = VariablesGlobales.estanteriaacolocar [2].ToString ();
					// IdActual was already incremented, so subtracting 1 gives the id just handed
					// to CreaBloque.
					VariablesGlobales.bloques [plantamascercana, casillamascercana, 3] = (VariablesGlobales.IdActual - 1).ToString ();
					VariablesGlobales.bloques [plantamascercana, casillamascercana, 4] = VariablesGlobales.estanteriaacolocar [4].ToString ();
					VariablesGlobales.bloques [plantamascercana, casillamascercana, 5] = VariablesGlobales.estanteriaacolocar [3].ToString ();
					VariablesGlobales.bloques [plantamascercana, casillamascercana, 6] = VariablesGlobales.estanteriaacolocar [6].ToString ();
					VariablesGlobales.bloques [plantamascercana, casillamascercana, 7] = VariablesGlobales.estanteriaacolocar [5].ToString ();

					// Plays the drop sound from a freshly spawned prefab before this object is
					// destroyed.
					GameObject objetosonido2=(GameObject)Instantiate(Resources.Load("AUDIOdejaitem"));
					sonido2=objetosonido2.GetComponent<AudioSource>();
					audioclipsonido2=sonido2.clip;
					sonido2.PlayOneShot(audioclipsonido2, VariablesGlobales.VOLUMENFX);
					clickedOn=false;

					VariablesGlobales.arrastrandoitem = false;
					VariablesGlobales.zoomitemactivado = false;
					zoomactivado = false;
					Destroy (gameObject);
					return;

				} else {
					//se suelta pero no hay espacio vacio, destruye lo creado
					VariablesGlobales.arrastrandoitem = false;
					// Release over a refused cell: nothing is charged and the item is discarded.
					VariablesGlobales.zoomitemactivado = false;
					zoomactivado = false;
					Destroy (gameObject);
					return;
				}
			}
		}
	}

	void ModificaBloqueIzquierdo(){
		casillabloqueizq = casillamascercana - 1;
		// Column 0 has no left neighbour.
		if (casillabloqueizq < 0) {
			return;
		}
		bloqueizq = VariablesGlobales.bloques[plantamascercana, casillabloqueizq, 0];
		// Acts only when the left neighbour's right side (second character) is "1".
		if (bloqueizq == "01" || bloqueizq == "11") {
			GameObject miobjeto = GameObject.Find (VariablesGlobales.bloques [plantamascercana, casillabloqueizq, 1]);
			if (miobjeto != null) {
				string elnombre= VariablesGlobales.bloques[plantamascercana, casillabloqueizq, 2];
				// Clears the neighbour's right side: "01" becomes "00" and "11" becomes "10".
				if (bloqueizq == "01") {
					tipodebloque = "00";
				} else {
					tipodebloque = "10";
				}
				// Clears this block's left side: "11" becomes "01" and "10" becomes "00"; codes
				// whose left side is already "0" are left unchanged.
				switch (mitipodebloque) {
				case "11":
					mitipodebloque = "01";
					break;
				case "10":
					mitipodebloque = "00";
					break;
				}
				string IdentificacionBloque=VariablesGlobales.bloques[plantamascercana, casillabloqueizq, 1];
				// The four characters starting at index 3 of the neighbour's stored name are its
				// id; int.Parse throws if they are not digits.
				IdentificacionBloque = IdentificacionBloque.Substring (3, 4); 

				moduloscomunes.CambiaTermometroCompresoralColocarBloque(plantamascercana,casillabloqueizq);
				// The neighbour is destroyed and rebuilt with its new code, keeping its name and
				// id and reusing its stored slots 5, 4, 6 and 7 as the remaining arguments.
				Destroy (miobjeto);
				moduloscomunes.CreaBloque (tipodebloque, elnombre, plantamascercana, casillabloqueizq, int.Parse(IdentificacionBloque), int.Parse(VariablesGlobales.bloques[plantamascercana, casillabloqueizq, 5]), int.Parse(VariablesGlobales.bloques[plantamascercana, casillabloqueizq, 4]), int.Parse(VariablesGlobales.bloques[plantamascercana, casillabloqueizq, 6]), int.Parse(VariablesGlobales.bloques[plantamascercana, casillabloqueizq, 7]));
			}
		}
	}
	void ModificaBloqueDerecho(){
		casillabloqueder = casillamascercana + 1;
		// The last column has no right neighbour.
		if (casillabloqueder >= VariablesGlobales.bloquesporplanta) {
			return;
		}
		bloqueder = VariablesGlobales.bloques[plantamascercana, casillabloqueder, 0];
		// Acts only when the right neighbour's left side (first character) is "1".
		if (bloqueder == "10" || bloqueder == "11") {
			GameObject miobjeto = GameObject.Find (VariablesGlobales.bloques [plantamascercana, casillabloqueder, 1]);
			if (miobjeto != null) {
				string elnombre= VariablesGlobales.bloques[plantamascercana, casillabloqueder, 2];
				// Clears the neighbour's left side: "10" becomes "00" and "11" becomes "01".
				if (bloqueder == "10") {
					tipodebloque = "00";
				} else {
					tipodebloque = "01";
				}
				// Clears this block's right side: "11" becomes "10" and "01" becomes "00".
				switch (mitipodebloque) {
				case "11":
					mitipodebloque = "10";
					break;
				case "01":
					mitipodebloque = "00";
					break;
				}
				string IdentificacionBloque=VariablesGlobales.bloques[plantamascercana, casillabloqueder, 1];
				IdentificacionBloque = IdentificacionBloque.Substring (3, 4); 

				moduloscomunes.CambiaDinamometroGeneradorElectricoalColocarBloque(plantamascercana,casillabloqueder);
				Destroy (miobjeto);
				moduloscomunes.CreaBloque (tipodebloque, elnombre, plantamascercana, casillabloqueder, int.Parse(IdentificacionBloque), int.Parse(VariablesGlobales.bloques[plantamascercana, casillabloqueder, 5]), int.Parse(VariablesGlobales.bloques[plantamascercana, casillabloqueder, 4]), int.Parse(VariablesGlobales.bloques[plantamascercana, casillabloqueder, 6]), int.Parse(VariablesGlobales.bloques[plantamascercana, casillabloqueder, 7]));
			}
		}
	}
	/// <summary>
	/// Marks the current cell occupied with "01", names this object through PoneNombrealBloque,
	/// then copies that name into the transform and slot 1 and sets slot 2 to "0".
	/// </summary>
	void CreaElementoenMatrizBloques(){
		// posicion sin ocupar, sentar bloque

		//creacion de modelo de estanteria en el escenario
		VariablesGlobales.bloques[plantamascercana, casillamascercana, 0]="01"; //ocupado por estanteria
		moduloscomunes.PoneNombrealBloque(gameObject,IdEstanteria, plantamascercana, casillamascercana,VariablesGlobales.estanteriaacolocar[3]);
		transform.name = VariablesGlobales.nombrebloque;
		VariablesGlobales.bloques[plantamascercana, casillamascercana, 1]=VariablesGlobales.nombrebloque;
		VariablesGlobales.bloques[plantamascercana, casillamascercana, 2]="0";	
	}

	void CalculaUbicacionCercanaElementoEscenario(){

		float ubicaciony = transform.position.y;

		float ubicacionx = transform.position.x;

		// Anything below the first floor's base height counts as floor 0.
		if (ubicaciony < VariablesGlobales.plantayinicialbloques) {
			plantamascercana = 0;
		} else {
			float zz = ubicaciony - VariablesGlobales.plantayinicialbloques;
			// Rounds to the nearest floor: with a floor height of 2, an offset of 2.5 gives
			// ceil(3.5/2)-1 = 1 and 0.9 gives ceil(1.9/2)-1 = 0; the result is clamped to the top
			// floor.
			plantamascercana = Mathf.CeilToInt ((zz + (VariablesGlobales.alturaporplanta)/2) / VariablesGlobales.alturaporplanta) - 1;
			if (plantamascercana > VariablesGlobales.plantasmaximas-1) {
				plantamascercana = VariablesGlobales.plantasmaximas-1;
			}
		}

		// Positions beyond either edge clamp to the first or last column.
		if (ubicacionx < -VariablesGlobales.bloquesxinicial) {
			casillamascercana = 0;
		} else if (ubicacionx > VariablesGlobales.bloquesxinicial) {
			casillamascercana = VariablesGlobales.bloquesporplanta-1;
		} else {
			
			float aa=ubicacionx-(-VariablesGlobales.bloquesxinicial);
			// With a cell width of 2, an offset of 3 from the left edge gives ceil(1.5)-1 = 1.
			casillamascercana = Mathf.CeilToInt ((aa) / VariablesGlobales.anchobloque) - 1;
		}

		// Snaps to the cell's horizontal centre and the floor's base height.
		float vposxgolchipreal = -VariablesGlobales.bloquesxinicial + casillamascercana * VariablesGlobales.anchobloque+VariablesGlobales.anchomediobloque;
		float vposygolchipreal = VariablesGlobales.plantayinicialbloques + plantamascercana * VariablesGlobales.alturaporplanta;

		transform.position = new Vector3 (vposxgolchipreal,vposygolchipreal,0);

	}
	void DraggingItem(){

		// Accumulates drag time for the 0.5 s threshold below.
		contadorinicialinactivo=contadorinicialinactivo+Time.deltaTime;
		ocupada = false;
		//cuidado que se guarda en string!! siempre se pasa a string:)
		string contenidoposicionmascercana = VariablesGlobales.bloques [plantamascercana, casillamascercana, 0];
		if (contenidoposicionmascercana != string.Empty) { //esta ocupado
			ocupada = true;

		} else {
			// Each floor needs twice its index in player level, so floor 3 needs a level of at
			// least 6.
			int alturamaxdepoder = plantamascercana * 2;
			//compara el nivel del jugador con la altura de la planta
			if (VariablesGlobales.NIVEL < alturamaxdepoder) {
				ocupada = true;
				VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT2 + ": " + VariablesGlobales.TEXT3 + " " + (plantamascercana * 2);
				VariablesGlobales.muestradescripcionestanteria = true;
			} else {
				// Item slot 5 selects the support rule: 0 needs a block below, 1 a block on the
				// left, 2 a block on the right; any other value leaves the cell allowed.
				int codigobloquepdn = VariablesGlobales.estanteriaacolocar [5];	
				//mira si es posible colocar segun el apoyo que tiene el bloque
				switch (codigobloquepdn) {
				case 0:
					// The ground floor needs no support.
					if (plantamascercana > 0) {
						//buscar el bloque de abajo
						string contenidojandelante = VariablesGlobales.bloques [plantamascercana - 1, casillamascercana, 0];
						if (contenidojandelante == string.Empty) { 
							ocupada = true;
						} else {
							// Items whose slot 3 equals 1 may rest on any block below; others need
							// the block below to have a slot 5 other than "0".
							if (VariablesGlobales.estanteriaacolocar [3] == 1) {
								ocupada = false;
								VariablesGlobales.modeloestanteria = "";
								VariablesGlobales.muestradescripcionestanteria = true;
							} else {
								// Slot 5 holds the slot 3 value the supporting item had when it
								// was placed.
								string comprueba=VariablesGlobales.bloques[plantamascercana-1, casillamascercana,5];
								if (comprueba == "0") {
									ocupada = true;
								} else {
									ocupada = false;
									VariablesGlobales.modeloestanteria = "";
									VariablesGlobales.muestradescripcionestanteria = true;
								}	
							}
						}
					} else {
						//se puede colocar XQ NO ESTÁ OCUPADO...Y ESTÁ EN EL PISO 0
						ocupada = false;
						VariablesGlobales.modeloestanteria = "";
						VariablesGlobales.muestradescripcionestanteria = true;
					}
					break;
				case 1:// si es horizontal, busca su izquierda
					// Column 0 has nothing on its left, so it is refused.
					if (casillamascercana > 0) {
						string pesojizq = VariablesGlobales.bloques [plantamascercana, casillamascercana-1, 0];
						if (pesojizq == string.Empty) { //si no encuentra bloque no se puede colocar
							ocupada = true;
						} else {
							string comprueba=VariablesGlobales.bloques[plantamascercana, casillamascercana-1,5];
							if (comprueba == "0") {
								ocupada = true;
							} else {
								ocupada = false;
								VariablesGlobales.modeloestanteria = "";
								VariablesGlobales.muestradescripcionestanteria = true;
							}	
						}
					}else{
						ocupada=true;
					}
					break;
				case 2: //si es horizontal, busca su derecha
					// The last column has nothing on its right, so it is refused.
					if (casillamascercana < VariablesGlobales.bloquesporplanta - 1) {
						string pesojder = VariablesGlobales.bloques [plantamascercana, casillamascercana + 1, 0];
						if (pesojder == string.Empty) { //si no encuentra bloque no se puede colocar
							ocupada = true;
						} else {
							string comprueba=VariablesGlobales.bloques[plantamascercana, casillamascercana+1,5];
							if (comprueba == "0") {
								ocupada = true;
							} else {
								ocupada = false;
								VariablesGlobales.modeloestanteria = "";
								VariablesGlobales.muestradescripcionestanteria = true;
							}	
						}
					}else{
						ocupada=true;
					}
					break;
				}

			}
		}

		//si esta libre me coloco verde, sino me coloco roja
		if(!ocupada){
			// Half-transparent green when the drop is allowed, red otherwise.
			spriteanclaje.color = new Color (0, 255, 0, 0.5f); 
		}else {
			spriteanclaje.color = new Color (255, 0, 0, 0.5f); 
		}

		//me coloco siempre al lado del mouse 
		posxmouse = Camera.main.ScreenToWorldPoint (Input.mousePosition).x;
		posymouse = Camera.main.ScreenToWorldPoint (Input.mousePosition).y;
		// Follows the mouse first; CalculaUbicacionCercanaElementoEscenario at the end of this
		// call snaps it to a cell, so it is drawn on the grid.
		transform.position = new Vector3 (posxmouse,posymouse,0);
		// Draws the anchor on the "UI" sorting layer.
		spriteanclaje.sortingLayerName = "UI";

		//en cada mouse que se mueve guarda la ultima posición y pregunta si ya pasó un tiempo sin moverse
		//el objeto (cursor...)
		if (contadorinicialinactivo > 0.5f) {


			//miro el cambio de posicion del mouse, a mas velocidad, la suma es mayor...
			if (posxmouse > oldposxmouse) {
				// Absolute per-frame movement in world units on each axis.
				velxmouse = posxmouse - oldposxmouse;
			} else {
				velxmouse = oldposxmouse - posxmouse;
			}
			if (posymouse > oldposymouse) {
				velymouse = posymouse - oldposymouse;
			} else {
				velymouse = oldposymouse - posymouse;
			}

			// Both deltas must be under 0.08, for example 0.05 and 0.02; zoomactivado then stays
			// set until Update clears it.
			if (velxmouse < 0.08f && velymouse < 0.08f) {
				if (!zoomactivado) {
					zoomactivado = true;
				}
			}
		} else {
			// During the first 0.5 s the camera's orthographic size is recorded each frame in
			// VariablesGlobales.guardazoomactual.
			VariablesGlobales.guardazoomactual = Camera.main.orthographicSize;
		}
		// Stored every frame so the next delta covers one frame only.
		oldposxmouse = posxmouse;
		oldposymouse = posymouse;

		//ahora localiza la casilla mas cercana...
		CalculaUbicacionCercanaElementoEscenario ();

	}
}
