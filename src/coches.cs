/*
 * Drives every moving vehicle sprite in the street scene: plain looping traffic and clouds, event
 * cars, delivery vans, buses, metro trains, taxis and cars that use the parking garage. Start
 * reads the public kind flags, places the vehicle, renames its GameObject so child sprites can be
 * found by "name/child" paths, and caches those renderers. Update runs only in some game modes and
 * checks the kind flags in a fixed priority: parking, metro, bus, taxi, van, event, then plain
 * traffic. Every branch moves the vehicle through AvanzaCoche, which wraps it to the other edge or
 * destroys it there. Money, parking occupancy, vehicle counters and the handshakes with spawned
 * characters all go through the static VariablesGlobales fields and moduloscomunes helpers.
 */
using UnityEngine;
using System;

public class coches : MonoBehaviour {

	/// <summary>
	/// Horizontal speed, scaled per frame by Time.deltaTime and VariablesGlobales.VELOCIDADJUEGO.
	/// AvanzaCoche uses Transform.Translate in local space, so the on-screen direction depends on
	/// the object's current Y rotation. Vans and taxis get a company bonus in Start, and buses and
	/// taxis multiply it by 1.5 when they leave a stop.
	/// </summary>
	public float velox;
	/// <summary>
	/// Vertical speed in the same local space. Plain traffic leaves it at its inspector value. The
	/// parking states set it to slant the car down the entry ramp or up the exit ramp, and reset it
	/// to 0 once the car is level.
	/// </summary>
	public float veloy;
	/// <summary>
	/// Half-width of the lane in world x: a vehicle wraps or is destroyed when it passes
	/// -LimiteBordeDerecho or +LimiteBordeDerecho. Start overrides the inspector value per kind:
	/// 130 for events, vans, buses and taxis, 180 for the metro and 120 for parking cars.
	/// </summary>
	public float LimiteBordeDerecho;

	/// <summary>
	/// Selects which edge AvanzaCoche tests: true tests the left edge, false the right edge. It
	/// does not move the car by itself; the movement direction comes from velox and the rotation.
	/// DecidesiRotaelCoche toggles it.
	/// </summary>
	public bool vahaciaizq;

	/// <summary>
	/// Wheel objects spun every frame in AvanzaCoche. ruedatras is used whenever ruedadel is set,
	/// so both must be assigned together. ruedadel is also the visibility probe for the random horn
	/// of plain traffic.
	/// </summary>
	public GameObject ruedadel, ruedatras;
	SpriteRenderer misprite;
	/// <summary>
	/// When true, the main sprite gets a random RGB colour at parking spawn and every time
	/// AvanzaCoche wraps the car.
	/// </summary>
	public bool cambiadecolor;
	/// <summary>
	/// First AudioSource on the object. It is left unassigned for clouds, so every horn call sits
	/// in a branch that clouds never reach.
	/// </summary>
	AudioSource claxon;

	/// <summary>
	/// Clouds skip the horn lookup and the random horn. Otherwise they use the plain traffic path.
	/// </summary>
	public bool esnube;
	/// <summary>
	/// An event car stays idle until VariablesGlobales.activaevento matches one of its evento
	/// slots. eventoactivado is set once it has accepted an event and is cleared when it wraps at
	/// the right edge.
	/// </summary>
	public bool esunevento;
	bool eventoactivado;
	/// <summary>
	/// evento1 has two special meanings. A value of 300 makes Start look up the two flag renderers
	/// needed for the celebrity event. A value of 0 marks the car that serves visits of type 0.
	/// </summary>
	public int evento1, evento2, evento3, evento4, evento5, evento6, evento7, evento8, evento9, evento10;
	/// <summary>
	/// World x of the garage entrance. State 0 turns an incoming car into the garage when it passes
	/// this x. State 10 starts straightening an exiting car at -36 + 5 = -31.
	/// </summary>
	float coordenadaentradaparking = 36;


	//gestion eventos
	float coordenadaxstop;

	/// <summary>
	/// cocheenstop and personalidadenelescenario form a three-phase cycle shared by the metro, bus,
	/// taxi, van and event branches. With both false the vehicle drives to its stop. With only
	/// cocheenstop true it stands and waits. When both are true its character or passengers are
	/// handled and it waits to leave or is leaving.
	/// </summary>
	bool cocheenstop;
	bool personalidadenelescenario;

	/// <summary>
	/// nuevax is the world x read right after the latest AvanzaCoche move. The Update branches
	/// compare it with coordenadaxstop, so in frames that skip the move it still holds the previous
	/// position.
	/// </summary>
	float nuevax;
	float nuevay;

	//sistema BOLA EVENTO
	GameObject personaje;
	/// <summary>
	/// Event number that ActivaEventoCoche takes from VariablesGlobales.activaevento just before it
	/// resets that global to -1.
	/// </summary>
	int numeroeventoactivado;
	/// <summary>
	/// Cached child renderers. Each kind fills only some of them in Start and the rest stay null.
	/// OrdenaCoche and OscureceCocheInicial test each one for null, so a prefab may lack any of
	/// these children.
	/// </summary>
	SpriteRenderer logo;
	SpriteRenderer logobackground;
	SpriteRenderer spriteruedadel;
	SpriteRenderer spriteruedatras;
	SpriteRenderer camioneta;
	SpriteRenderer spritesombra;
	SpriteRenderer ventanas;
	SpriteRenderer hazdeluz;
	SpriteRenderer sombrahazdeluz;
	SpriteRenderer disco1;
	SpriteRenderer disco2;

	//sistema REPARTIDOR
	public bool esunrepartidor;

	/// <summary>
	/// Order id taken from VariablesGlobales.IdPedidoActual at spawn. It names the van, and the van
	/// leaves when VariablesGlobales.camionetasemarcha equals this value.
	/// </summary>
	int miidentificadorrepartidor;
	/// <summary>
	/// Row of VariablesGlobales.mensajeria for this van's courier company. Column 1 gives the speed
	/// bonus and column 3 is decremented when the van leaves.
	/// </summary>
	int MIIdMensajeriaActual;






	/// <summary>
	/// Row of VariablesGlobales.taxis for this taxi's company. Column 1 is the rating and column 3
	/// is decremented on exit.
	/// </summary>
	int MIIdTaxiActual;

	/// <summary>
	/// Kind flags. Update tests the parking flag first, then metro, bus, taxi, van and event, so a
	/// vehicle with several flags set runs only the first branch that matches.
	/// </summary>
	public bool esunbus;
	public bool esunmetro;
	public bool esuntaxi;

	/// <summary>
	/// Stop timer in game-scaled seconds (deltaTime × VELOCIDADJUEGO). It counts up while a metro,
	/// bus or taxi stands, and counts down in parking states 3, 7 and 9.
	/// </summary>
	float contadorparada;


	//sistema BUS:
	TextMesh BUSMESHTEXT;


	//sistema METRO:
	GameObject puertaI1;
	GameObject puertaD1;
	GameObject puertaI2;
	GameObject puertaD2;
	GameObject puertaI3;
	GameObject puertaD3;
	GameObject puertaI4;
	GameObject puertaD4;
	GameObject puertaI5;
	GameObject puertaD5;
	GameObject puertaI6;
	GameObject puertaD6;

	//sistema Parking
	public bool esuncocheparaparking;

	/// <summary>
	/// Update also uses states 6 to 11: 6 parked until released, 7 short pause after paying, 8
	/// drive to the exit stop, 9 wait there, 10 tilt up the exit ramp, and 11 drive off the left
	/// edge.
	/// </summary>
	int estadococheparking; //0:avanzando, salta en el primer borde; 1:avanzando, salta en otro borde; 2:rota; 3:rotado, en parking; 4:avanzando en parking; 5:llegado a avance

	/// <summary>
	/// plantaactualparking and bloqueactualparking index the first two dimensions of
	/// VariablesGlobales.bloquesparking[planta, bloque, field]. Both are set in state 0 when a slot
	/// is claimed.
	/// </summary>
	int plantaactualparking;
	int bloqueactualparking;
	/// <summary>
	/// Unique per car, taken from a global counter in Start. It is published as
	/// idcocheaparcadoenparking in state 5 and compared with cochesemarchadeparking in state 6.
	/// </summary>
	int IdCocheParking;
	/// <summary>
	/// Set to 1 when the car took the first character of field 8, to 2 when it took the second
	/// character, and left at 0 when it took no slot. State 6 reads it to decide which half of an
	/// "11" block to free.
	/// </summary>
	int plazaocupada; //así distingue si al lado del coche hay otro coche, para actualizar sólo la plaza OCUPADA y tener en cuenta que si al lado hay un coche libre el coche no puede parquearse en ese bloque.

	/// <summary>
	/// Arrival time and day, copied from VariablesGlobales.HORA and DIA at spawn. State 6 prices
	/// the stay from them.
	/// </summary>
	float HORAllegadaparking;
	int DIAllegadaparking;

	/// <summary>
	/// Fee charged in state 6. It is also shown in the ticket bubble.
	/// </summary>
	float pasta;

	/// <summary>
	/// Sound objects instantiated from Resources for the cash and departure sounds. The fields are
	/// reused by every branch.
	/// </summary>
	AudioSource sonido;
	GameObject objetosonido;
	AudioClip audioclipsonido;


	//eventos 
	SpriteRenderer bandera1, bandera2;

	//sistema TAXI
	int eficacia;

	/// <summary>
	/// Counts the one-degree tilt steps on the entry ramp (state 2) and the exit ramp (state 10).
	/// Growth stops at 15 steps, so the car can be levelled again by counting back down.
	/// </summary>
	int contadorrotacionparking;



	// Use this for initialization
	void Start () {

		// Every non-cloud vehicle must carry at least one AudioSource, or the index 0 read below
		// fails.
		AudioSource[] audios = GetComponents<AudioSource>();

		if (!esnube) {

			claxon = audios [0];
		
		}

		misprite = GetComponent<SpriteRenderer> ();

		// Event cars use the 130 lane edge. Their logo children are looked up through the object's
		// current name, which must therefore be unique in the scene.
		if (esunevento) {
			LimiteBordeDerecho = 130;
			string nombre = gameObject.name;

			GameObject logoconscript;

			// GameObject.Find with a "parent/child" path resolves through the hierarchy. If
			// another object has the same name, Find may return that object's child instead.
			logoconscript = GameObject.Find (nombre+"/logo");

			if (logoconscript != null) {

				logo = logoconscript.GetComponent<SpriteRenderer> ();

				GameObject logobackgroundconscript = GameObject.Find (nombre + "/logo/logobackground");

				if (logobackgroundconscript != null) {

					logobackground = logobackgroundconscript.GetComponent<SpriteRenderer> ();

				}

			}

			// Only the celebrity car (evento1 == 300) caches the two flag renderers.
			// ActivaEventoCoche assigns flag sprites to them for type 2 events without a null
			// check.
			if (evento1 == 300) {

				bandera1 = GameObject.Find (nombre+"/bandera1").GetComponent<SpriteRenderer> ();
				bandera2 = GameObject.Find (nombre+"/bandera2").GetComponent<SpriteRenderer> ();



			}
		


		}





		//se encarga de los repartidores

		if (esunrepartidor) {


			// The company id is copied now because VariablesGlobales.IdMensajeriaActual is shared
			// and changes with later spawns.
			MIIdMensajeriaActual = VariablesGlobales.IdMensajeriaActual;

			// The loop only confirms that the id is below empresasdemensajeriamaximas before
			// applying the bonus. The bonus is twice column 1: for example, velox 10 with a column
			// value of 3 becomes 16.
			for (int i = 0; i < VariablesGlobales.empresasdemensajeriamaximas; i++) {

				if (i == VariablesGlobales.IdMensajeriaActual) {

					velox = velox + (2 * VariablesGlobales.mensajeria [VariablesGlobales.IdMensajeriaActual, 1]);

					break;

				}
			}


			LimiteBordeDerecho = 130;
			// The van starts just off the left edge at lane y -92 and drives right.
			transform.position = new Vector3 (-LimiteBordeDerecho, -92, 0);


			// Copied for the same reason as the company id: IdPedidoActual is global and is
			// overwritten by the next order.
			miidentificadorrepartidor = VariablesGlobales.IdPedidoActual;

			// The van pulls over 12 units right of the entrance x.
			coordenadaxstop = VariablesGlobales.EntradaCoordenadaX + 12;

			cocheenstop = false;
			personalidadenelescenario = false;

			// Adding the order id to the name keeps the child path lookups below distinct for each
			// van on screen.
			gameObject.name = "camioneta" + miidentificadorrepartidor;

			string nombre = gameObject.name;

			GameObject logoconscript;

			logoconscript = GameObject.Find (nombre + "/logo");


			if (logoconscript != null) {

				logo = logoconscript.GetComponent<SpriteRenderer> ();

				GameObject logobackgroundconscript = GameObject.Find (nombre + "/logo/logobackground");

				if (logobackgroundconscript != null) {

					logobackground = logobackgroundconscript.GetComponent<SpriteRenderer> ();

				}

				int marcayproducto;

				// Column 6 of the order is a row of VariablesGlobales.marcas. Column 0 of that row
				// is a Resources folder and column 1 a sprite name, and the logo is loaded from
				// "folder/name".
				marcayproducto = VariablesGlobales.pedidos [VariablesGlobales.IdPedidoActual, 6];

				string nombredirectorio;

				string nombreproducto;

				nombredirectorio = VariablesGlobales.marcas [marcayproducto, 0];

				nombreproducto = VariablesGlobales.marcas [marcayproducto, 1];

				// These lookups sit inside the logo check, so a van prefab without a logo child
				// keeps all of these renderers null.
				spriteruedadel = GameObject.Find (nombre + "/ruedadel").GetComponent<SpriteRenderer> ();

				spriteruedatras = GameObject.Find (nombre + "/ruedatras").GetComponent<SpriteRenderer> ();

				camioneta = GameObject.Find (nombre).GetComponent<SpriteRenderer> ();



				hazdeluz = GameObject.Find (nombre + "/hazdeluz").GetComponent<SpriteRenderer> ();
				sombrahazdeluz = GameObject.Find (nombre + "/hazdeluz/sombrahazdeluz").GetComponent<SpriteRenderer> ();



				spritesombra = GameObject.Find (nombre + "/coche1sombra").GetComponent<SpriteRenderer> ();




				logo.sprite = Resources.Load<Sprite> (nombredirectorio + "/" + nombreproducto);
				// The background layer gets the same sprite as the logo. OrdenaCoche sorts it one
				// step below the logo.
				logobackground.sprite = Resources.Load<Sprite> (nombredirectorio + "/" + nombreproducto);




			}
		}





		// Locals shared by the bus and metro setups below.
		string nombreconsufijo;
		SpriteRenderer logoconscriptbus;
		SpriteRenderer logoconscriptmetro;
		SpriteRenderer colorlineaconscriptmetro;

		//se encarga de los buses
		if (esunbus) {
			// Buses enter from the left edge at y -90 and drive right.
			LimiteBordeDerecho = 130;
			transform.position = new Vector3 (-LimiteBordeDerecho, -90, 0);

			int identificador;

			// Random.Range with int bounds excludes the upper bound, so the suffix is 12 to 98. It
			// only lowers the chance that two buses share a name for the path lookups.
			identificador = UnityEngine.Random.Range (12, 99);

			string identificadorenstring = identificador.ToString ();

			gameObject.name = "BUS" + VariablesGlobales.IdLineaBusActual + "-A" + identificadorenstring;

			nombreconsufijo = gameObject.name;

			// GetComponent is called on the Find result directly, so the bus prefab must have a
			// logo child. The null check after it only tests for the renderer.
			logoconscriptbus = GameObject.Find (nombreconsufijo + "/logo").GetComponent<SpriteRenderer> ();

			if (logoconscriptbus != null) {

				BUSMESHTEXT = logoconscriptbus.GetComponentInChildren<TextMesh> ();

				// The line label is drawn in the "coches" sorting layer at order -7.
				BUSMESHTEXT.GetComponent<Renderer> ().sortingOrder = -7;
				BUSMESHTEXT.GetComponent<Renderer> ().sortingLayerName = "coches";


				// Line ids 1 to 11 set the sign tint and label. Any other id keeps the prefab's
				// own colour and text.
				switch (VariablesGlobales.IdLineaBusActual) {

				case 1: 

					logoconscriptbus.color = new Color32 (255, 255, 0, 255);
					BUSMESHTEXT.text = "77";

					break;

				case 2:

					logoconscriptbus.color = new Color32 (0, 51, 255, 255);
					BUSMESHTEXT.text = "87";

					break;

				case 3:

					logoconscriptbus.color = new Color32 (0, 255, 255, 255);
					BUSMESHTEXT.text = "92";

					break;

				case 4:

					logoconscriptbus.color = new Color32 (104, 8, 123, 255);
					BUSMESHTEXT.text = "18";

					break;

				case 5:

					logoconscriptbus.color = new Color32 (90, 55, 22, 255);
					BUSMESHTEXT.text = "54";

					break;

				case 6:

					logoconscriptbus.color = new Color32 (239, 149, 79, 255);
					BUSMESHTEXT.text = "68";

					break;

				case 7:

					logoconscriptbus.color = new Color32 (10, 10, 10, 255);
					BUSMESHTEXT.text = "31";

					break;

				case 8:

					logoconscriptbus.color = new Color32 (255, 0, 0, 255);
					BUSMESHTEXT.text = "23";

					break;

				case 9:

					logoconscriptbus.color = new Color32 (255, 0, 255, 255);
					BUSMESHTEXT.text = "46";

					break;

				case 10:

					logoconscriptbus.color = new Color32 (0, 105, 35, 255);
					BUSMESHTEXT.text = "11";

					break;

				case 11:

					logoconscriptbus.color = new Color32 (0, 255, 0, 255);
					BUSMESHTEXT.text = "35";

					break;



				}



			}

			// The bus drives right and stops once nuevax exceeds -55.
			coordenadaxstop = -55;

		}


		//se encarga de los metros
		if (esunmetro) {

			// Clearing the departure flag makes a newly spawned train wait at the platform until
			// some other code sets it again.
			VariablesGlobales.ordendeirsemetro = false;
			LimiteBordeDerecho = 180;
			// Trains spawn 20 units beyond the wider 180 edge (x 200) on the underground track y,
			// move left and stop when nuevax drops below -2.
			transform.position = new Vector3 (LimiteBordeDerecho + 20, -199.5f, 0);
			coordenadaxstop = -2;
			vahaciaizq = true;

			int identificador;

			// The suffix is 12 to 98, as for buses.
			identificador = UnityEngine.Random.Range (12, 99);

			string identificadorenstring = identificador.ToString ();

			gameObject.name = "METRO" + VariablesGlobales.IdLineaMetroActual + "-A" + identificadorenstring;

			nombreconsufijo = gameObject.name;

			logoconscriptmetro = GameObject.Find (nombreconsufijo + "/logo").GetComponent<SpriteRenderer> ();
			colorlineaconscriptmetro = GameObject.Find (nombreconsufijo + "/colordelinea").GetComponent<SpriteRenderer> ();

			if (logoconscriptmetro != null && colorlineaconscriptmetro != null) {

				// The metro reuses BUSMESHTEXT for its line-number label. The label is sorted into
				// the background layer at order -23.
				BUSMESHTEXT = logoconscriptmetro.GetComponentInChildren<TextMesh> ();

				BUSMESHTEXT.text = VariablesGlobales.IdLineaMetroActual.ToString();
				BUSMESHTEXT.GetComponent<Renderer> ().sortingOrder = -23;
				BUSMESHTEXT.GetComponent<Renderer> ().sortingLayerName = "background";


				// Line ids 1 to 7 tint both the logo and the line stripe the same colour. Other
				// ids keep the prefab colours.
				switch (VariablesGlobales.IdLineaMetroActual) {

				case 1: 

					logoconscriptmetro.color = new Color32 (21,15, 246, 255);
					colorlineaconscriptmetro.color = new Color32 (21, 15, 246, 255);


					break;

				case 2:

					logoconscriptmetro.color = new Color32 (220,0,0, 255);
					colorlineaconscriptmetro.color = new Color32 (220,0,0, 255);

					break;

				case 3:

					logoconscriptmetro.color = new Color32 (255,0,235, 255);
					colorlineaconscriptmetro.color = new Color32 (255,0,235, 255);

					break;

				case 4:

					logoconscriptmetro.color = new Color32 (0,193,0, 255);
					colorlineaconscriptmetro.color = new Color32 (0,193,0, 255);

					break;

				case 5:

					logoconscriptmetro.color = new Color32 (172,142,20, 255);
					colorlineaconscriptmetro.color = new Color32 (172,142,20, 255);

					break;

				case 6:

					logoconscriptmetro.color = new Color32 (255,120,0, 255);
					colorlineaconscriptmetro.color = new Color32 (255,120,0, 255);

					break;

				case 7:

					logoconscriptmetro.color = new Color32 (3,253,250, 255);
					colorlineaconscriptmetro.color = new Color32 (3,253,250, 255);

					break;



				}



			}

			// The door objects are found by path under the renamed train. Update spawns the
			// alighting passengers around the x of puertaI1 to puertaI6.
			puertaI1 = GameObject.Find (nombreconsufijo + "/puertaI1");
			puertaD1 = GameObject.Find (nombreconsufijo + "/puertaD1");
			puertaI2 = GameObject.Find (nombreconsufijo + "/puertaI2");
			puertaD2 = GameObject.Find (nombreconsufijo + "/puertaD2");
			puertaI3 = GameObject.Find (nombreconsufijo + "/puertaI3");
			puertaD3 = GameObject.Find (nombreconsufijo + "/puertaD3");
			puertaI4 = GameObject.Find (nombreconsufijo + "/puertaI4");
			puertaD4 = GameObject.Find (nombreconsufijo + "/puertaD4");
			puertaI5 = GameObject.Find (nombreconsufijo + "/puertaI5");
			puertaD5 = GameObject.Find (nombreconsufijo + "/puertaD5");
			puertaI6 = GameObject.Find (nombreconsufijo + "/puertaI6");
			puertaD6 = GameObject.Find (nombreconsufijo + "/puertaD6");


		}






		//se encarga de los taxis
		if (esuntaxi) {

			// Taxis enter from the left edge at y -92, drive right and pull over after x -87.
			LimiteBordeDerecho = 130;
			transform.position = new Vector3 (-LimiteBordeDerecho, -92, 0);


			coordenadaxstop = -87;

			MIIdTaxiActual = VariablesGlobales.IdTaxisActual;

			for (int i = 0; i < VariablesGlobales.empresasdetaxismaximas; i++) {

				if (i == VariablesGlobales.IdTaxisActual) {

					// Same bonus rule as vans: twice the company's column 1 value, applied only
					// when the id is below empresasdetaxismaximas.
					velox = velox + (2 * VariablesGlobales.taxis [VariablesGlobales.IdTaxisActual, 1]);

					break;

				}
			}

			// The rating is kept because Update uses it to speed up the stop timer, pick the
			// passenger count and set the fare.
			eficacia=VariablesGlobales.taxis [VariablesGlobales.IdTaxisActual, 1];

			// Named by company id, so path lookups assume one visible taxi per company at a time.
			gameObject.name = "taxi" + MIIdTaxiActual;

			string nombre = gameObject.name;

			spriteruedadel = GameObject.Find (nombre + "/ruedadel").GetComponent<SpriteRenderer> ();

			spriteruedatras = GameObject.Find (nombre + "/ruedatras").GetComponent<SpriteRenderer> ();

			camioneta = GameObject.Find (nombre).GetComponent<SpriteRenderer> ();

			spritesombra = GameObject.Find (nombre + "/coche1sombra").GetComponent<SpriteRenderer> ();

			hazdeluz = GameObject.Find (nombre + "/hazdeluz").GetComponent<SpriteRenderer> ();
			sombrahazdeluz = GameObject.Find (nombre + "/hazdeluz/sombrahazdeluz").GetComponent<SpriteRenderer> ();

			// Brake discs are optional direct children. Transform.FindChild only searches one
			// level deep.
			Transform discofrenodel = gameObject.transform.FindChild ("discofrenodel");

			if (discofrenodel != null) {
				disco1 = gameObject.transform.FindChild ("discofrenodel").GetComponent<SpriteRenderer> ();
			}

			Transform discofrenotras = gameObject.transform.FindChild ("discofrenotras");

			if (discofrenotras != null) {
				disco2 = gameObject.transform.FindChild ("discofrenotras").GetComponent<SpriteRenderer> ();
			}



		}

		// Runs once for every kind before the parking block below. Renderers cached by that block
		// are therefore not tinted here; they are tinted when AvanzaCoche wraps the car.
		OscureceCocheInicial ();


		//se encarga del parking
		if (esuncocheparaparking) {

			// Parking cars enter from the right edge (x 120) at y -98 and move left. vahaciaizq
			// makes AvanzaCoche test the left edge.
			LimiteBordeDerecho = 120;
			vahaciaizq = true;
			transform.position = new Vector3 (LimiteBordeDerecho, -98, 0);

			if (cambiadecolor) {
				misprite.color = new Color (UnityEngine.Random.Range (0f, 1f), UnityEngine.Random.Range (0f, 1f), UnityEngine.Random.Range (0f, 1f));
			}

			// First target: the garage entrance x, tested in state 0.
			coordenadaxstop = coordenadaentradaparking;

			IdCocheParking = VariablesGlobales.IdCocheParking;

			// Post-increment keeps the parking ids distinct across cars.
			VariablesGlobales.IdCocheParking++;




			int identificador;
			// The name suffix is 12 to 998.
			identificador = UnityEngine.Random.Range (12, 999);

			string identificadorenstring;

			identificadorenstring = identificador.ToString ();

			gameObject.name = "CocheParking-Id-" + identificadorenstring;

			string nombre = gameObject.name;

			spriteruedadel = GameObject.Find (nombre + "/ruedadel").GetComponent<SpriteRenderer> ();

			spriteruedatras = GameObject.Find (nombre + "/ruedatras").GetComponent<SpriteRenderer> ();

			camioneta = GameObject.Find (nombre).GetComponent<SpriteRenderer> ();

			spritesombra = GameObject.Find (nombre + "/coche1sombra").GetComponent<SpriteRenderer> ();

			ventanas = GameObject.Find (nombre + "/ventanas").GetComponent<SpriteRenderer> ();

			hazdeluz = GameObject.Find (nombre + "/hazdeluz").GetComponent<SpriteRenderer> ();
			sombrahazdeluz = GameObject.Find (nombre + "/hazdeluz/sombrahazdeluz").GetComponent<SpriteRenderer> ();



			// HORA is in game seconds: each in-game hour spans SEGUNDOSPORCADAHORA seconds, as the
			// fee formula in state 6 shows.
			HORAllegadaparking = VariablesGlobales.HORA;
			DIAllegadaparking = VariablesGlobales.DIA;



		}

	}


	/// <summary>
	/// Moves every cached renderer into one sorting layer around a base order: body at orden,
	/// shadow -1, wheels and logo background +1, logo +2, light beam -2, and beam shadow and brake
	/// discs -3. For example, OrdenaCoche(5, ...) gives body 5, shadow 4, wheels 6, logo 7, beam 3
	/// and discs 2. Null renderers are skipped.
	/// </summary>
	void  OrdenaCoche(int orden, string layername) {


		if(camioneta!=null){

			camioneta.sortingOrder= orden;
		}

		if(spritesombra!=null){

			spritesombra.sortingOrder= orden-1;
		}

		if(spriteruedadel!=null){

			spriteruedadel.sortingOrder= orden+1;
		}

		if(spriteruedatras!=null){

			spriteruedatras.sortingOrder= orden+1;
		}

		if(ventanas!=null){

			ventanas.sortingOrder= orden;
		}


		if(hazdeluz!=null){

			hazdeluz.sortingOrder= orden-2;
		}

		if(sombrahazdeluz!=null){

			sombrahazdeluz.sortingOrder= orden-3;
		}

		if(disco1!=null){

			disco1.sortingOrder= orden-3;
		}

		if(disco2!=null){

			disco2.sortingOrder= orden-3;
		}

		if(logobackground!=null){

			logobackground.sortingOrder= orden+1;
		}

		if(logo!=null){

			logo.sortingOrder= orden+2;
		}




		if(camioneta!=null){

			camioneta.sortingLayerName= layername;
		}

		if(spritesombra!=null){

			spritesombra.sortingLayerName= layername;
		}

		if(spriteruedadel!=null){

			spriteruedadel.sortingLayerName= layername;
		}

		if(spriteruedatras!=null){

			spriteruedatras.sortingLayerName= layername;
		}

		if(ventanas!=null){

			ventanas.sortingLayerName= layername;
		}


		if(hazdeluz!=null){

			hazdeluz.sortingLayerName= layername;
		}

		if(sombrahazdeluz!=null){

			sombrahazdeluz.sortingLayerName= layername;
		}

		if(disco1!=null){

			disco1.sortingLayerName= layername;
		}

		if(disco2!=null){

			disco2.sortingLayerName= layername;
		}

		if(logobackground!=null){

			logobackground.sortingLayerName= layername;
		}


		if(logo!=null){

			logo.sortingLayerName= layername;
		}


	}




	/// <summary>
	/// Toggles vahaciaizq. Only the change from left to right turns the object 180° about Y; the
	/// other branch rotates by zero, so it changes only the edge check. Parking state 9 forces the
	/// flag to true first so that the turn always happens.
	/// </summary>
	void DecidesiRotaelCoche(){

		if (vahaciaizq) {

			vahaciaizq = false;

			transform.Rotate (0, 180f, 0.0f, Space.Self);

		} else {

			vahaciaizq = true;

			transform.Rotate (0, 0, 0.0f, Space.Self);
		}



	}




	/// <summary>
	/// Moves the vehicle one frame along its local axes, then handles the lane edges and spins the
	/// wheels. At velox 10, a 0.02 s frame and game speed 2, the step is 10 × 0.02 × 2 = 0.4 units.
	/// </summary>
	void AvanzaCoche(){

		nuevay= transform.position.y + veloy;

		transform.Translate (new Vector3 (velox*Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO,veloy*Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO, 0));

		// nuevax is read after the move. Callers test it against their stop coordinate right after
		// this call returns.
		nuevax = transform.position.x;

		// This check runs before the direction branch. It lets parking cars, which end their exit
		// with vahaciaizq false, still be destroyed at the left edge in state 11.
		if (esuncocheparaparking && nuevax < -LimiteBordeDerecho) {

			Destroy (gameObject);

			return;

		}

		if (vahaciaizq) {

			// Left-edge handling: parking cars and trains are removed, and everything else
			// reappears at the right edge with the same y and z.
			if (nuevax < -LimiteBordeDerecho) {

				if (esuncocheparaparking) {

					Destroy (gameObject);

					return;

				}

				if (esunmetro) {

					Destroy (gameObject);

					return;

				}

				transform.position = new Vector3 (LimiteBordeDerecho, transform.position.y, transform.position.z);

				// A wrapped car gets a new random colour if enabled, then the current darkening
				// tint is reapplied to the cached renderers.
				if (cambiadecolor) {
					misprite.color = new Color (UnityEngine.Random.Range (0f, 1f), UnityEngine.Random.Range (0f, 1f), UnityEngine.Random.Range (0f, 1f));
				}

				OscureceCocheInicial ();

			}

		} else {

			// Right-edge handling: taxis, buses and vans are removed, event cars are reset, and
			// any other car wraps to the left edge.
			if (nuevax > LimiteBordeDerecho) {


				if (esuntaxi) {

					// The company's column 3 count is decremented and clamped at 0, and the
					// on-screen taxi count is decremented, before the object is destroyed.
					VariablesGlobales.taxis [MIIdTaxiActual, 3] = VariablesGlobales.taxis [MIIdTaxiActual, 3] - 1;

					if (VariablesGlobales.taxis [MIIdTaxiActual, 3] < 0) {
						VariablesGlobales.taxis [MIIdTaxiActual, 3] = 0;
					}

					VariablesGlobales.taxisenpantalla--;

					Destroy (gameObject);

					return;

				}

				if (esunbus) {

					Destroy (gameObject);

					return;

				}

				if (esunevento) {

					// An event car clears the shared departure flag and its own phase flags. It is
					// not destroyed: it falls through to the wrap below, so the same car can serve
					// the next event.
					VariablesGlobales.cochesemarcha = false;

					eventoactivado = false;

					cocheenstop = false;
					personalidadenelescenario = false;
				
				}

				if (esunrepartidor) {

					// Same bookkeeping as taxis, on the courier company's column 3 and the van
					// counter.
					VariablesGlobales.mensajeria [MIIdMensajeriaActual, 3] = VariablesGlobales.mensajeria [MIIdMensajeriaActual, 3] - 1;

					if (VariablesGlobales.mensajeria [MIIdMensajeriaActual, 3] < 0) {
						VariablesGlobales.mensajeria [MIIdMensajeriaActual, 3] = 0;
					}

					VariablesGlobales.furgonetasenpantalla--;

					Destroy (gameObject);

					return;

				}


				transform.position = new Vector3 (-LimiteBordeDerecho, transform.position.y, transform.position.z);

				if (cambiadecolor) {
					misprite.color = new Color (UnityEngine.Random.Range (0f, 1f), UnityEngine.Random.Range (0f, 1f), UnityEngine.Random.Range (0f, 1f));
				}

				OscureceCocheInicial ();



			}

		}


		if (ruedadel != null) {

			// The wheels rotate by velox × VELOCIDADJUEGO degrees per frame, without deltaTime.
			// The sign is negated once for leftward travel and again for positive velox. For
			// example, velox 10 at speed 1 moving right turns the wheels -10° per frame.
			if (nuevax != 0) {

				float valorgiro = velox*1f*VariablesGlobales.VELOCIDADJUEGO;

				if (vahaciaizq) {
					valorgiro = -valorgiro;
				}


				if (velox > 0) {
					ruedadel.transform.Rotate (0, 0, -valorgiro, Space.Self);
					ruedatras.transform.Rotate (0, 0, -valorgiro, Space.Self);
				} else {
					ruedadel.transform.Rotate (0, 0, valorgiro, Space.Self);
					ruedatras.transform.Rotate (0, 0, valorgiro, Space.Self);

				}

			}

		}


	}


	/// <summary>
	/// Shades the vehicle for the time of day. The amount p from DevuelvePorcentajeOscurecimiento
	/// becomes a grey factor of (255 - p) / 255; p = 51 gives 0.8 on each RGB channel. The beam,
	/// beam shadow and ground shadow are not tinted.
	/// </summary>
	void OscureceCocheInicial() {

		float porcentajeoscurecimiento;

		porcentajeoscurecimiento= moduloscomunes.DevuelvePorcentajeOscurecimiento();

		float colorfiltrofondoclaroRGB;

		colorfiltrofondoclaroRGB = 255 - porcentajeoscurecimiento;

		colorfiltrofondoclaroRGB = colorfiltrofondoclaroRGB / 255;

		if (camioneta != null) {
			// Alpha is passed as 255 on Color's 0 to 1 scale, which renders as fully opaque.
			camioneta.GetComponent<SpriteRenderer>().color = new Color (colorfiltrofondoclaroRGB, colorfiltrofondoclaroRGB, colorfiltrofondoclaroRGB, 255);
		}

		if (spriteruedadel != null) {
			spriteruedadel.GetComponent<SpriteRenderer>().color = new Color (colorfiltrofondoclaroRGB, colorfiltrofondoclaroRGB, colorfiltrofondoclaroRGB, 255);
		}

		if (spriteruedatras != null) {
			spriteruedatras.GetComponent<SpriteRenderer>().color = new Color (colorfiltrofondoclaroRGB, colorfiltrofondoclaroRGB, colorfiltrofondoclaroRGB, 255);
		}

		if (ventanas != null) {
			ventanas.GetComponent<SpriteRenderer>().color = new Color (colorfiltrofondoclaroRGB, colorfiltrofondoclaroRGB, colorfiltrofondoclaroRGB, 255);
		}

		if (disco1 != null) {
			disco1.GetComponent<SpriteRenderer>().color = new Color (colorfiltrofondoclaroRGB, colorfiltrofondoclaroRGB, colorfiltrofondoclaroRGB, 255);
		}

		if (disco2 != null) {
			disco2.GetComponent<SpriteRenderer>().color = new Color (colorfiltrofondoclaroRGB, colorfiltrofondoclaroRGB, colorfiltrofondoclaroRGB, 255);
		}

		if (logobackground != null) {
			logobackground.GetComponent<SpriteRenderer>().color = new Color (colorfiltrofondoclaroRGB, colorfiltrofondoclaroRGB, colorfiltrofondoclaroRGB, 255);
		}

		if (logo != null) {
			logo.GetComponent<SpriteRenderer>().color = new Color (colorfiltrofondoclaroRGB, colorfiltrofondoclaroRGB, colorfiltrofondoclaroRGB, 255);
		}
	}



	/// <summary>
	/// Switches an idle event car into its active run. The stop point becomes the entrance x, the
	/// pending event number is taken, and the global is reset to -1. That reset means the later
	/// slot comparisons in the same Update and the other event cars see no pending event.
	/// </summary>
	void ActivaEventoCoche(){

		coordenadaxstop = VariablesGlobales.EntradaCoordenadaX;

		eventoactivado = true;

		numeroeventoactivado = VariablesGlobales.activaevento;

		VariablesGlobales.activaevento = -1;

		// A non -1 day-specific type overrides the stored character type. The same override is
		// applied again before the character is spawned.
		if (VariablesGlobales.tipopersonajeeventohoy != -1) {

			VariablesGlobales.tipopersonajeevento = VariablesGlobales.tipopersonajeeventohoy;

		}

		// Type 0 loads the visitor's brand logo from marcas row VISITAS. Type 2 picks flag sprites
		// by the celebrity name, and the bandera renderers must have been found in Start. Other
		// types change nothing here.
		switch (VariablesGlobales.tipopersonajeevento) {

		case 0:

			Debug.Log ("VISITAS: " + VariablesGlobales.VISITAS);

			string nombredirectorio;
			string nombreproducto;

			nombredirectorio = VariablesGlobales.marcas [VariablesGlobales.VISITAS, 0];
			nombreproducto=VariablesGlobales.marcas [VariablesGlobales.VISITAS, 1];

			Debug.Log (nombredirectorio + "  " + nombreproducto);

			logo.sprite = Resources.Load<Sprite> (nombredirectorio + "/"+nombreproducto);


			break;

		case 2:

			Debug.Log ("activa limousina celebrity");

			switch (VariablesGlobales.nombrecelebrity) {

			case "DONALD TRUMP":

				bandera1.sprite = Resources.Load<Sprite> ("banderaUSA");
				bandera2.sprite = Resources.Load<Sprite> ("banderaUSA");

				break;

			case "BARACK OBAMA":

				bandera1.sprite = Resources.Load<Sprite> ("banderaUSA");
				bandera2.sprite = Resources.Load<Sprite> ("banderaUSA");

				break;

			case "VLADIMIR PUTIN":

				bandera1.sprite = Resources.Load<Sprite> ("banderaRUSIA");
				bandera2.sprite = Resources.Load<Sprite> ("banderaRUSIA");

				break;

			case "ANGELA MERKEL":

				bandera1.sprite = Resources.Load<Sprite> ("banderaALEMANIA");
				bandera2.sprite = Resources.Load<Sprite> ("banderaALEMANIA");

				break;
			
			
			}

			break;





		}

	}




	// Update is called once per frame
	void Update () {

		// Vehicles only act in game modes 0, 3 and 4. In any other mode they freeze in place,
		// timers included.
		if (VariablesGlobales.mododejuego == 0 || VariablesGlobales.mododejuego == 3 || VariablesGlobales.mododejuego == 4) {


			if (esuncocheparaparking) {


				switch (estadococheparking) {

				case 0: //avanza y salta en borde de parking

					// State 0 drives toward the entrance. The slot is chosen in the frame when
					// nuevax first drops below the entrance x.
					AvanzaCoche ();

					if (nuevax < coordenadaxstop) {

						int randomxx= UnityEngine.Random.Range (0, 3);
						randomxx = 0;

						if (randomxx == 0) {

							// The count of free places is refreshed just before the draw, so it
							// reflects cars that claimed or freed slots earlier.
							moduloscomunes.CalculaPlazasdeParkingLibres ();

							if (VariablesGlobales.plazaslibresdeparking > 0) {


								// The draw picks one index among the blocks that still have a free
								// half. Field 0 must be non-empty for a block to exist, and field
								// 8 is two characters, one per half, "1" meaning taken.
								int plazaelegida = UnityEngine.Random.Range (0, VariablesGlobales.plazaslibresdeparking);

								int plazacontada = 0;

								plazaocupada = 0; //0: las 2 libres; 1: la del lado derecho libre; 2: la del lado izquierdo libre

								bool salirdebucle = false;


								for (int i = 0; i < VariablesGlobales.NumerodePlantasTotalesParking; i++) {

									for (int x = 0; x < VariablesGlobales.bloquesparkingporplanta; x++) {

										// plazacontada advances once per block with a free half,
										// not once per free half. If no block reaches the drawn
										// index, plazaocupada stays 0 and the car drives on in
										// state 1.
										if (VariablesGlobales.bloquesparking [i, x, 0] != String.Empty) { //id del coche en ese bloque

											if (VariablesGlobales.bloquesparking [i, x, 8] == "00" || VariablesGlobales.bloquesparking [i, x, 8] == "10" || VariablesGlobales.bloquesparking [i, x, 8] == "01") {

												if (plazacontada == plazaelegida) {

													// "00" and "01" give the first half: the stop is at
													// the block centre minus the half-width plus 5. "10"
													// gives the second half, with the stop at the centre
													// plus 5. With centre 50 and half-width 10, the
													// stops are 45 and 55.
													if (VariablesGlobales.bloquesparking [i, x, 8] == "00") {

														VariablesGlobales.bloquesparking [i, x, 8] = "10";

														plazaocupada = 1;
														coordenadaxstop = moduloscomunes.DevuelvePosicionCentralentuBloqueParking (x)-VariablesGlobales.anchomediobloqueparking+5;

													} else if (VariablesGlobales.bloquesparking [i, x, 8] == "10") {

														VariablesGlobales.bloquesparking [i, x, 8] = "11";

														plazaocupada = 2;
														coordenadaxstop = moduloscomunes.DevuelvePosicionCentralentuBloqueParking (x)+5;


													} else if (VariablesGlobales.bloquesparking [i, x, 8] == "01") {


														VariablesGlobales.bloquesparking [i, x, 8] = "11";

														plazaocupada = 1;
														coordenadaxstop = moduloscomunes.DevuelvePosicionCentralentuBloqueParking (x)-VariablesGlobales.anchomediobloqueparking+5;


													}

													plantaactualparking = i;
													bloqueactualparking = x;

													salirdebucle = true;

													break;

												} else {

													plazacontada++;

												}
											}
										}
									}

									if (salirdebucle) {

										break;
									}
								}



							} else {

								//no hay hueco

								//incidencia por coche no queda plaza
								moduloscomunes.CreaIncidencia(20,-1,-1);

								estadococheparking=1;

							}



							// A claimed slot sends the car down the ramp (state 2); otherwise it
							// keeps driving in state 1 until AvanzaCoche destroys it at the left
							// edge.
							if (plazaocupada == 0) {

								estadococheparking = 1;

							} else {

								estadococheparking = 2;

							}


						} else {

							estadococheparking = 1;

							VariablesGlobales.actualizaletreroparking = true;

						}



					}



					break;

				case 1: //avanza y no salta borde parking

					AvanzaCoche ();



					break;

				// Entry ramp. Above x 13 the car tilts one degree per frame, for at most 15
				// frames. Below 13 it untilts one degree per frame while hiding its shadow and
				// beams. If the first move carries nuevax below 13, both blocks run and the car
				// moves twice that frame.
				case 2: //rota

					if (nuevax > 13) {

						contadorrotacionparking++;

						AvanzaCoche ();

						if (contadorrotacionparking < 16) {

							transform.Rotate (new Vector3 (0, 0, -1));

						}

					}

					// veloy is set after the first move of the frame, so it takes effect on the
					// next move. Game speeds 1, 2 and 3 give -0.4, -0.6 and -0.7, and any other
					// speed keeps -0.7.
					veloy = -0.7f;


					switch (VariablesGlobales.VELOCIDADJUEGO) {

					case 1:

						veloy = -0.4f;

						break;

					case 2:

						veloy = -0.6f;

						break;

					case 3:

						veloy = -0.7f;

						break;

					default:
						break;





					}




					if (nuevax <= 13) {

						AvanzaCoche ();

						contadorrotacionparking--;

						if (contadorrotacionparking > 0) {

							transform.Rotate (new Vector3 (0, 0, 1));

							if (spritesombra != null) {

								spritesombra.enabled = false;
							}

							if (hazdeluz != null) {
								hazdeluz.enabled = false;
							}

							if (sombrahazdeluz != null) {
								sombrahazdeluz.enabled = false;
							}

							// Past x 6.1 the car is inside. Its rotation snaps to exactly 180°
							// about Y, vertical drift stops, and the wait is 5 + 3 × floor game
							// seconds; floor 2 waits 11.
							if (nuevax < 6.1) {

								estadococheparking = 3;

								transform.eulerAngles = new Vector3 (0, 180, 0);

								contadorparada = 5 + (3 * plantaactualparking);

								veloy = 0;



							}


						} else {

							if (nuevax < 6.1) {

								estadococheparking = 3;

								transform.eulerAngles = new Vector3 (0, 180, 0);

								contadorparada = 5 + (3 * plantaactualparking);

								veloy = 0;

							}

						}
					}




					break;

				case 3://rotado

					// State 3 is the off-screen trip to the chosen floor, timed by the wait set on
					// entry.
					contadorparada = contadorparada - (Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO);

					if (contadorparada < 0) {

						contadorparada = 0;

						estadococheparking = 4;

						if (spritesombra != null) {

							spritesombra.enabled = true;
						}

						if (hazdeluz != null) {
							hazdeluz.enabled = true;
						}

						if (sombrahazdeluz != null) {
							sombrahazdeluz.enabled = true;
						}

						// The car was snapped to 180° about Y with vahaciaizq true, so this turn
						// faces it the other way and makes it test the right edge.
						DecidesiRotaelCoche ();

						int indice;

						float nuevacoordenadax;
						float nuevacoordenaday;

						// The car is placed at the first existing block of its floor: 3 plus the
						// half-width left of that block's centre, and 2.8 above the floor's y. For
						// centre 20 and half-width 10 it appears at x 7.
						for (indice = 0; indice < VariablesGlobales.bloquesparkingporplanta; indice++) {

							if (VariablesGlobales.bloquesparking [plantaactualparking, (indice), 0] != String.Empty) {

								nuevacoordenadax = moduloscomunes.DevuelvePosicionCentralentuBloqueParking ((indice));
								nuevacoordenaday = moduloscomunes.DevuelvePosicionYentuBloqueParking (plantaactualparking);

								float valoroffset = 3f + VariablesGlobales.anchomediobloqueparking;

								nuevacoordenadax = nuevacoordenadax - valoroffset;
								nuevacoordenaday = nuevacoordenaday + 2.8f;

								transform.position = new Vector3 (nuevacoordenadax, nuevacoordenaday, 0);

								break;

							}

						}

					}

					break;


				case 4://avanzando en parking

					// State 4 drives along the floor until it passes the slot stop chosen in state
					// 0.
					AvanzaCoche ();

					if (nuevax > coordenadaxstop) {

						estadococheparking = 5;

					}

					break;

				// State 5 runs exactly one frame. It stores the drop-off point for the driver (3
				// plus the half-width right of the floor's last existing block) and the floor and
				// car id in globals, brings the car forward to order 5, and spawns its driver 2
				// units below.
				case 5://llegado a avance

					//para que el destino ajuste bien el final en el caso en que haya un hueco detrás
					estadococheparking = 6;


					int bloque;

					for (bloque = VariablesGlobales.bloquesparkingporplanta-1; bloque >= 0; bloque--) {

						if (VariablesGlobales.bloquesparking [plantaactualparking, (bloque), 0] != String.Empty) {

							VariablesGlobales.destinofinalplantaparking = moduloscomunes.DevuelvePosicionCentralentuBloqueParking (bloque);
							float valoroffset = 3f + VariablesGlobales.anchomediobloqueparking;

							VariablesGlobales.destinofinalplantaparking = VariablesGlobales.destinofinalplantaparking + valoroffset;

							VariablesGlobales.plantaparkingdondehasaparcado = plantaactualparking;


							break;

						}
					}

					VariablesGlobales.idcocheaparcadoenparking = IdCocheParking;

					OrdenaCoche (5, "coches");

					moduloscomunes.CreaPersonaje (this.transform.position.x, this.transform.position.y - 2, true);

					break;

				case 6:

					// The parked car waits until some other code puts its id in
					// cochesemarchadeparking.
					if (VariablesGlobales.cochesemarchadeparking == IdCocheParking) {


						if (hazdeluz != null) {

							// The beam and beam shadow are faded to alpha 0 while the car is
							// brought to the front at order 60.
							hazdeluz.color = new Color (hazdeluz.color.r, hazdeluz.color.g, hazdeluz.color.b, 0);


						}

						if (sombrahazdeluz != null) {

							sombrahazdeluz.color = new Color (sombrahazdeluz.color.r, sombrahazdeluz.color.g, sombrahazdeluz.color.b, 0);

						}


						OrdenaCoche (60, "coches");


						float hoyminutos;
						float difminutos;


						// Same day: the fee is 0.1 per unit of HORA parked. Arriving at 100 and
						// leaving at 400 costs 30.
						if (VariablesGlobales.DIA == DIAllegadaparking) {

							difminutos = VariablesGlobales.HORA - HORAllegadaparking;

							//minuto es diez céntimos
							pasta = difminutos * 0.1f;


						} else {

							//caso en que se duerme el parking y al llegar el coche ya es otro día ....
							hoyminutos = ((13 * VariablesGlobales.SEGUNDOSPORCADAHORA) - HORAllegadaparking); //hasta las 12:59 del día anterior
							// Next day: the time until the end of the previous day, counted as 13
							// × SEGUNDOSPORCADAHORA, plus today's HORA. With 60 seconds per hour,
							// arrival 700 and HORA 50, that is 80 + 50 = 130, a fee of 13.0.
							hoyminutos +=VariablesGlobales.HORA; //desde las 8 de mañana

							pasta = (hoyminutos) * 0.1f;

						}

						moduloscomunes.SumaDinero (pasta);

						VariablesGlobales.BeneficiosDiariosParking += pasta;

						//genera 1$

						objetosonido = Instantiate (Resources.Load ("AUDIOcash1")) as GameObject;

						// The cash sound comes from a prefab instantiated from Resources; its
						// AudioSource plays at the effects volume.
						sonido = objetosonido.GetComponent<AudioSource> ();
						audioclipsonido = sonido.clip;

						sonido.volume = VariablesGlobales.VOLUMENFX;

						sonido.Play ();



						//genera el BOCADILLO


						GameObject bocadillo;

						// The ticket bubble shows the fee with one decimal, 5 units above the car
						// in the "coches" layer. It is removed after 4 seconds divided by the game
						// speed (divisor at least 1).
						bocadillo = Instantiate (Resources.Load ("bocadilloticketPARKING")) as GameObject;

						bocadillo.transform.position = new Vector3 (this.transform.position.x, this.transform.position.y + 5, this.transform.position.z);


						SpriteRenderer misprite = bocadillo.GetComponent<SpriteRenderer> ();

						misprite.sortingLayerName = "coches";
						misprite.sortingOrder = 400;



						TextMesh textpersonal;

						textpersonal = bocadillo.GetComponentInChildren<TextMesh> ();

						//el orden de capa afecta a la cantidad que está escri
						textpersonal.GetComponent<Renderer> ().sortingOrder = 401;
						textpersonal.GetComponent<Renderer> ().sortingLayerName = "coches";

						textpersonal.text = pasta.ToString ("F1") + "$";


						Destroy (bocadillo, 4 / Mathf.Max (1, VariablesGlobales.VELOCIDADJUEGO));



						// A 4-second pause follows payment.
						estadococheparking = 7;

						contadorparada = 4;

						int bloque2;

						// The exit stop is 4 plus the half-width right of the floor's last
						// existing block, one unit beyond the driver drop-off point.
						for (bloque2 = VariablesGlobales.bloquesparkingporplanta-1; bloque2 >= 0; bloque2--) {

							if (VariablesGlobales.bloquesparking [plantaactualparking, (bloque2), 0] != String.Empty) {

								coordenadaxstop = moduloscomunes.DevuelvePosicionCentralentuBloqueParking (bloque2);
								float valoroffset = 4f + VariablesGlobales.anchomediobloqueparking;

								coordenadaxstop = coordenadaxstop + valoroffset;


								break;

							}
						}


						// The slot is released: from "11", the half this car took is cleared ("01"
						// if it had the first half, "10" otherwise), and a single taken half
						// becomes "00". Then the garage sign is flagged for refresh.
						if (VariablesGlobales.bloquesparking [plantaactualparking, bloqueactualparking, 8] == "11" || VariablesGlobales.bloquesparking [plantaactualparking, bloqueactualparking, 8] == "10" || VariablesGlobales.bloquesparking [plantaactualparking, bloqueactualparking, 8] == "01") {


							if (VariablesGlobales.bloquesparking [plantaactualparking, bloqueactualparking, 8] == "11") {

								if (plazaocupada == 1) {

									VariablesGlobales.bloquesparking [plantaactualparking, bloqueactualparking, 8] = "01";

								} else {

									VariablesGlobales.bloquesparking [plantaactualparking, bloqueactualparking, 8] = "10";

								}



							} else if (VariablesGlobales.bloquesparking [plantaactualparking, bloqueactualparking, 8] == "10") {

								VariablesGlobales.bloquesparking [plantaactualparking, bloqueactualparking, 8] = "00";

							} else if (VariablesGlobales.bloquesparking [plantaactualparking, bloqueactualparking, 8] == "01") {

								VariablesGlobales.bloquesparking [plantaactualparking, bloqueactualparking, 8] = "00";

							}




						}

						VariablesGlobales.actualizaletreroparking = true;


					}


					break;

				case 7://reposo

					// State 7 counts down the 4-second pause, then the car drives off in state 8.
					contadorparada = contadorparada - (Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO);

					if (contadorparada < 0) {

						estadococheparking = 8;

					}

					break;

				case 8://avanza

					// State 8 drives to the exit stop, then waits the same floor-dependent time as
					// on entry before reappearing at the exit.
					AvanzaCoche ();

					if (nuevax > coordenadaxstop + 0) {

						estadococheparking = 9;

						contadorparada = 5 + (3 * plantaactualparking);

					}

					break;


				case 9: //stoppacoche

					// State 9 hides the shadow and beams for the ramp and teleports the car to the
					// exit coordinates.
					contadorparada = contadorparada - (Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO);

					if (contadorparada < 0) {

						contadorparada = 0;


						estadococheparking = 10;

						contadorrotacionparking = 0;

						if (spritesombra != null) {

							spritesombra.enabled = false;
						}

						if (hazdeluz != null) {
							hazdeluz.enabled = false;
						}

						if (sombrahazdeluz != null) {
							sombrahazdeluz.enabled = false;
						}

						//reposiciona el coche a la salida del parking
						transform.position = new Vector3 (VariablesGlobales.CoordenadaXsalidaparkingcoches, VariablesGlobales.CoordenadaYsalidaparkingcoches, 0);


						// coordenadaxstop is set, but the exit states only test fixed x values and
						// the lane edge.
						coordenadaxstop = VariablesGlobales.CoordenadaXsalidaparkingcoches - 15;

						// The 1.8 is replaced in state 10 before any move is made.
						veloy = 1.8f;

						// Forcing true first makes DecidesiRotaelCoche always take the 180°
						// branch, which leaves vahaciaizq false.
						vahaciaizq = true;

						DecidesiRotaelCoche ();


					}

					break;

				case 10: //rota en salida parking

					// Exit ramp: the car tilts one degree per frame while x is above -9, for at
					// most 15 steps. The ramp speed is 0.35, 0.6 or 0.9 at game speeds 1, 2 and 3,
					// and 0.7 otherwise.
					if (nuevax > -9) {  //sustituyo la coordenada 9 porque da error por dos píxeles

						contadorrotacionparking++;


						if (contadorrotacionparking < 16) {

							transform.Rotate (new Vector3 (0, 0, 1));


						}
					}

					veloy = 0.7f;


					switch (VariablesGlobales.VELOCIDADJUEGO) {

					case 1:

						veloy = 0.35f;

						break;

					case 2:




						veloy = 0.6f;

						break;

					case 3:

						veloy = 0.9f;

						break;

					default:
						break;





					}

					AvanzaCoche ();



					// Below x -31 the tilt is counted back down. When it reaches zero the car is
					// levelled at 180° about Y, vertical drift stops, the beams return at alpha
					// 0.3, and state 11 begins.
					if (nuevax < -coordenadaentradaparking + 5) {

						//cambio estado en 11:

						contadorrotacionparking--;

						if (contadorrotacionparking > 0) {

							transform.Rotate (new Vector3 (0, 0, -1));


						} else {


							//deducimos que ya está rotado

							transform.eulerAngles = new Vector3 (0, 180, 0);

							veloy = 0;

							estadococheparking = 11;

							coordenadaxstop = -LimiteBordeDerecho-10;

							if (hazdeluz != null) {

								hazdeluz.color = new Color (hazdeluz.color.r, hazdeluz.color.g, hazdeluz.color.b, 0.3f);


							}

							if (sombrahazdeluz != null) {

								sombrahazdeluz.color = new Color (sombrahazdeluz.color.r, sombrahazdeluz.color.g, sombrahazdeluz.color.b, 0.3f);

							}



						}


					}



					break;

				case 11: //avanza hasta salir

					// State 11 drives until the left-edge check at the top of AvanzaCoche destroys
					// the car.
					AvanzaCoche ();



					break;

				default:

					break;


				}




			} else if (esunmetro) {




				// The metro drives left until it passes x -2. In that same frame it signals the
				// doors open (abrepuertasdelmetro 1) and unloads every door at once.
				if (!cocheenstop) {

					AvanzaCoche ();

					if (nuevax < coordenadaxstop) {

						VariablesGlobales.abrepuertasdelmetro = 1;

						cocheenstop = true;
						contadorparada = 0;

						bool visibleamimetro;
						int cuantosmax;
						int random;
						float offset;
						float ingresos;

						// Visibility sets the crowd and the fare. Off-screen each door releases 0
						// to 3 passengers at 2.4 each; on-screen 0 to 7 at 1.2 each. For example,
						// 5 passengers at one visible door earn 6.0.
						visibleamimetro = moduloscomunes.ObjetoEsVisibleaCamara (gameObject);

						cuantosmax = 4;

						if (!visibleamimetro) {
							cuantosmax = 4;
						} else {
							cuantosmax = 8;
						}

						random = 0;
						offset = 0;
						ingresos = 0;

						for (int x = 0; x < 6; x++) {


							random = UnityEngine.Random.Range (0, cuantosmax); //entre 0 y 3 o entre 0 y 7
							offset = 0;


							switch (x) {


							case 0:

								for (int i = 0; i < random; i++) {

									// Passengers spawn at the door's x plus a random shift of -0.8
									// to 1.1, on the platform y. offset is then reused to hold the
									// fare for that passenger.
									offset = puertaI1.transform.position.x + UnityEngine.Random.Range (-0.8f, 1.1f);

									moduloscomunes.CreaPersonaje (offset, VariablesGlobales.posicionyalllegarmetro, false);

									offset = 0;

									if (!visibleamimetro) {
										cuantosmax = 4;
										offset = 2.4f;
									} else {
										cuantosmax = 8;
										offset = 1.2f;
									}

									ingresos = ingresos + offset;

									moduloscomunes.SumaDinero (offset);

									VariablesGlobales.BeneficiosDiariosMetro += offset;


								}

								break;

							case 1:

								for (int i = 0; i < random; i++) {

									offset = puertaI2.transform.position.x + UnityEngine.Random.Range (-0.8f, 1.1f);

									moduloscomunes.CreaPersonaje (offset, VariablesGlobales.posicionyalllegarmetro, false);

									offset = 0;

									if (!visibleamimetro) {
										cuantosmax = 4;
										offset = 2.4f;
									} else {
										cuantosmax = 8;
										offset = 1.2f;
									}
									ingresos = ingresos + offset;

									moduloscomunes.SumaDinero (offset);

									VariablesGlobales.BeneficiosDiariosMetro += offset;

								}

								break;

							case 2:

								for (int i = 0; i < random; i++) {

									offset = puertaI3.transform.position.x + UnityEngine.Random.Range (-0.8f, 1.1f);

									moduloscomunes.CreaPersonaje (offset, VariablesGlobales.posicionyalllegarmetro, false);

									offset = 0;

									if (!visibleamimetro) {
										cuantosmax = 4;
										offset = 2.4f;
									} else {
										cuantosmax = 8;
										offset = 1.2f;
									}
									ingresos = ingresos + offset;

									moduloscomunes.SumaDinero (offset);

									VariablesGlobales.BeneficiosDiariosMetro += offset;

								}

								break;

							case 3:

								for (int i = 0; i < random; i++) {

									offset = puertaI4.transform.position.x + UnityEngine.Random.Range (-0.8f, 1.1f);

									moduloscomunes.CreaPersonaje (offset, VariablesGlobales.posicionyalllegarmetro, false);

									offset = 0;

									if (!visibleamimetro) {
										cuantosmax = 4;
										offset = 2.4f;
									} else {
										cuantosmax = 8;
										offset = 1.2f;
									}
									ingresos = ingresos + offset;

									moduloscomunes.SumaDinero (offset);

									VariablesGlobales.BeneficiosDiariosMetro += offset;

								}

								break;

							case 4:

								for (int i = 0; i < random; i++) {

									offset = puertaI5.transform.position.x + UnityEngine.Random.Range (-0.8f, 1.1f);

									moduloscomunes.CreaPersonaje (offset, VariablesGlobales.posicionyalllegarmetro, false);

									offset = 0;

									if (!visibleamimetro) {
										cuantosmax = 4;
										offset = 2.4f;
									} else {
										cuantosmax = 8;
										offset = 1.2f;
									}
									ingresos = ingresos + offset;

									moduloscomunes.SumaDinero (offset);

									VariablesGlobales.BeneficiosDiariosMetro += offset;

								}

								break;

							case 5:

								for (int i = 0; i < random; i++) {

									offset = puertaI6.transform.position.x + UnityEngine.Random.Range (-0.8f, 1.1f);

									moduloscomunes.CreaPersonaje (offset, VariablesGlobales.posicionyalllegarmetro, false);

									offset = 0;

									if (!visibleamimetro) {
										cuantosmax = 4;
										offset = 2.4f;
									} else {
										cuantosmax = 8;
										offset = 1.2f;
									}
									ingresos = ingresos + offset;

									moduloscomunes.SumaDinero (offset);

									VariablesGlobales.BeneficiosDiariosMetro += offset;

								}

								break;



							}


						}



						//genera 1$

						objetosonido = Instantiate (Resources.Load ("AUDIOcash1")) as GameObject;

						sonido = objetosonido.GetComponent<AudioSource> ();
						audioclipsonido = sonido.clip;

						sonido.volume = VariablesGlobales.VOLUMENFX;

						sonido.Play ();



						//genera el BOCADILLO


						GameObject bocadillo;

						bocadillo = Instantiate (Resources.Load ("bocadilloticketMETRO")) as GameObject;

						bocadillo.transform.position = new Vector3 (this.transform.position.x-2, this.transform.position.y + 3, this.transform.position.z);


						SpriteRenderer misprite = bocadillo.GetComponent<SpriteRenderer> ();

						misprite.sortingLayerName = "bocadillo";



						TextMesh textpersonal;

						textpersonal = bocadillo.GetComponentInChildren<TextMesh> ();

						//el orden de capa afecta a la cantidad que está escri
						textpersonal.GetComponent<Renderer> ().sortingOrder = 5;
						textpersonal.GetComponent<Renderer> ().sortingLayerName = "bocadillo";

						// The bubble shows the summed fare with two decimals, in the "bocadillo"
						// layer.
						textpersonal.text = ingresos.ToString ("F2") + "$";


						Destroy (bocadillo, 4 / Mathf.Max (1, VariablesGlobales.VELOCIDADJUEGO));



					}


				} else {

					// After 6 game seconds standing, the train signals the doors closed
					// (abrepuertasdelmetro 2), plays its departure sound and refreshes the metro
					// display unless a visit is active. This block runs only once because
					// personalidadenelescenario is then true.
					if (!personalidadenelescenario) {

						contadorparada = contadorparada + (Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO);

						if (contadorparada > 6) {

							VariablesGlobales.abrepuertasdelmetro = 2;

							personalidadenelescenario = true;

							objetosonido = Instantiate (Resources.Load ("AUDIOmetroseva")) as GameObject;

							sonido = objetosonido.GetComponent<AudioSource> ();
							audioclipsonido = sonido.clip;

							sonido.volume = VariablesGlobales.VOLUMENFX;

							sonido.Play ();

							if (!VariablesGlobales.VisitaActivada) {
								//lo ponemos aqui para evitar que al comprar una nueva visita se muestre el valor marcado al finalizar la visita.
								GameObject.Find ("LevelControl").GetComponent<LevelControl> ().ActualizaDisplayMetro ();
							}


						}

					} else {

						// After that, the train moves only while the global departure flag is set.
						// It is destroyed at the left edge.
						if (VariablesGlobales.ordendeirsemetro) {

							AvanzaCoche ();

						}



					}

				}




			} else if (esunbus) {

				// The bus drives right until it passes x -55, then stands for 3 game seconds
				// before unloading.
				if (!cocheenstop) {

					AvanzaCoche ();

					if (nuevax > coordenadaxstop) {

						cocheenstop = true;
						contadorparada = 0;

					}

				} else {

					if (!personalidadenelescenario) {

						contadorparada = contadorparada + (Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO);

						if (contadorparada > 3) {


							float gananciastotales;
							gananciastotales = 0;

							float offset;
							float ingresos;

							// The draw gives 5 to 8, and the loop starts at 1, so 4 to 7
							// passengers alight, each paying 2.3. A draw of 6 gives 5 passengers
							// and 11.5.
							for (int random = UnityEngine.Random.Range (5, 9), i = 1; i < random; i++) {


								// The int overload of Random.Range gives a whole-number shift of
								// -5 to 4 from the bus's x.
								offset = transform.position.x + UnityEngine.Random.Range (-5, 5);
								moduloscomunes.CreaPersonaje (offset, VariablesGlobales.AceraCoordenadaY - 1.5f, false);

								ingresos = 2.3f;
								gananciastotales = gananciastotales + ingresos;

								moduloscomunes.SumaDinero (ingresos);

								VariablesGlobales.BeneficiosDiariosBus += ingresos;


							}

							personalidadenelescenario = true;


							// The bus leaves 1.5 times faster. It keeps driving until the right
							// edge destroys it.
							velox = velox * 1.5f;


							//genera 1$

							objetosonido = Instantiate (Resources.Load ("AUDIOcash1")) as GameObject;

							sonido = objetosonido.GetComponent<AudioSource> ();
							audioclipsonido = sonido.clip;

							sonido.volume = VariablesGlobales.VOLUMENFX;

							sonido.Play ();



							//genera el BOCADILLO


							GameObject bocadillo;




							bocadillo = Instantiate (Resources.Load ("bocadilloticketBUS")) as GameObject;

							bocadillo.transform.position = new Vector3 (this.transform.position.x-2.8f, this.transform.position.y + 7, this.transform.position.z);


							SpriteRenderer misprite = bocadillo.GetComponent<SpriteRenderer> ();

							misprite.sortingLayerName = "bocadillo";



							TextMesh textpersonal;

							textpersonal = bocadillo.GetComponentInChildren<TextMesh> ();

							//el orden de capa afecta a la cantidad que está escri
							textpersonal.GetComponent<Renderer> ().sortingOrder = 5;
							textpersonal.GetComponent<Renderer> ().sortingLayerName = "bocadillo";


							// The total is shown with default float formatting, unlike the metro's
							// two decimals.
							textpersonal.text = (gananciastotales).ToString () + "$";


							Destroy (bocadillo, 4 / Mathf.Max (1, VariablesGlobales.VELOCIDADJUEGO));


							objetosonido = Instantiate (Resources.Load ("AUDIObusseva")) as GameObject;

							sonido = objetosonido.GetComponent<AudioSource> ();
							audioclipsonido = sonido.clip;

							sonido.volume = VariablesGlobales.VOLUMENFX;

							sonido.Play ();


							// The bus display is refreshed only when no visit is active.
							if (!VariablesGlobales.VisitaActivada) {
								//lo ponemos aqui para evitar que al comprar una nueva visita se muestre el valor marcado al finalizar la visita.
								GameObject.Find ("LevelControl").GetComponent<LevelControl> ().ActualizaDisplayBus ();
							}




						}

					} else {


						AvanzaCoche ();



					}



				}

			} else if (esuntaxi) {

				if (!cocheenstop) {

					AvanzaCoche ();

					// Past x -87 the taxi drifts up at 2 units per second until y exceeds -91, 1
					// unit above its spawn lane. Then it stops, honks if visible, and is sent
					// behind the scenery at order -80.
					if (nuevax > coordenadaxstop) {

						transform.Translate (new Vector3 (0, 2f*Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO, 0));

						if (transform.position.y > -91) {



							cocheenstop = true;
							contadorparada = 0;

							bool visibleamitaxi;

							visibleamitaxi = moduloscomunes.ObjetoEsVisibleaCamara (gameObject);

							if (visibleamitaxi) {

								claxon.volume = VariablesGlobales.VOLUMENFX;

								claxon.Play ();

							}

							//lo mueve hacia atrás fuera de visibilidad
							OrdenaCoche (-80, "coches");
						}
					}

				} else {

					if (!personalidadenelescenario) {


						// A positive rating speeds up the stop timer: with rating 3 the 3-second
						// wait ends after 1 game second.
						if (eficacia > 0) {

							contadorparada = contadorparada + ((Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO)*eficacia);

						} else {

							contadorparada = contadorparada + (Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO);

						}



						int maximo;
						int minimo;

						// The passenger count is drawn from minimo to maximo - 1, since the int
						// upper bound is excluded. A rating above 6 always gives 4, above 4 gives
						// 3 to 4, above 2 gives 2 to 3, and anything lower 1 to 2.
						if (eficacia > 6) {
							maximo=5;
							minimo = 4;
						} else if (eficacia > 4) {
							maximo=5;
							minimo = 3;
						} else if (eficacia > 2) {
							maximo=4;
							minimo = 2;
						} else {
							maximo=3;
							minimo = 1;
						}



						// The passenger count and fare are both set by the rating. Each passenger
						// pays 3.5 + 0.2 × rating, so 3 passengers at rating 5 earn 3 × 4.5 =
						// 13.5.
						if (contadorparada > 3) {



							float gananciastotales;
							gananciastotales = 0;

							float offset;
							float ingresos;

							//en opciones taxi sólo puede 3 en max verde, o 4 en max amarillo/max rojo
							for (int random = UnityEngine.Random.Range (minimo, maximo), i = 0; i < random; i++) {

								// The whole-number shift is -2 to 1 around the taxi's x.
								offset = transform.position.x + UnityEngine.Random.Range (-2, 2);
								moduloscomunes.CreaPersonaje (offset, VariablesGlobales.AceraCoordenadaY - 1.5f, false);



								ingresos = 3.5f+ (eficacia * 0.2f);
								gananciastotales = gananciastotales + ingresos;

								moduloscomunes.SumaDinero (ingresos);

								VariablesGlobales.BeneficiosDiariosTaxis += ingresos;

							}

							personalidadenelescenario = true;

							// The taxi leaves 1.5 times faster. The else branch below runs on the
							// next frame.
							velox = velox * 1.5f;

							//genera 1$

							objetosonido = Instantiate (Resources.Load ("AUDIOcash1")) as GameObject;

							sonido = objetosonido.GetComponent<AudioSource> ();
							audioclipsonido = sonido.clip;

							sonido.volume = VariablesGlobales.VOLUMENFX;

							sonido.Play ();



							//genera el BOCADILLO


							GameObject bocadillo;




							bocadillo = Instantiate (Resources.Load ("bocadilloticketTAXI")) as GameObject;

							bocadillo.transform.position = new Vector3 (this.transform.position.x, this.transform.position.y + 5, this.transform.position.z);


							SpriteRenderer misprite = bocadillo.GetComponent<SpriteRenderer> ();

							misprite.sortingLayerName = "bocadillo";



							TextMesh textpersonal;

							textpersonal = bocadillo.GetComponentInChildren<TextMesh> ();

							//el orden de capa afecta a la cantidad que está escri
							textpersonal.GetComponent<Renderer> ().sortingOrder = 5;
							textpersonal.GetComponent<Renderer> ().sortingLayerName = "bocadillo";


							textpersonal.text = gananciastotales.ToString() + "$";


							Destroy (bocadillo, 4 / Mathf.Max (1, VariablesGlobales.VELOCIDADJUEGO));



						}





					} else {

						// Runs once: clearing cocheenstop sends control back to the driving
						// branch. A stop target 10 beyond the right edge can never be reached,
						// because AvanzaCoche destroys the taxi at the edge first.
						cocheenstop = false;

						coordenadaxstop = LimiteBordeDerecho + 10;

						claxon.volume = VariablesGlobales.VOLUMENFX;

						claxon.Play ();



						//recupera los sortingorder
						if (spriteruedadel != null) {

							// The sorting orders are set directly to fixed values rather than
							// through OrdenaCoche.
							spriteruedadel.sortingOrder = -80;

						}

						if (spriteruedatras != null) {
							spriteruedatras.sortingOrder = -80;
						}

						if (camioneta != null) {
							camioneta.sortingOrder = -85;
						}

						if (spritesombra != null) {
							spritesombra.sortingOrder = -84;
						}




					}


				}





			} else if (esunrepartidor) {


				// Once its courier has been spawned, the van calls AvanzaCoche twice per frame and
				// so drives off at double speed.
				if (!cocheenstop) {
					AvanzaCoche ();

					if (personalidadenelescenario) {
						AvanzaCoche ();
					}

					if (nuevax > coordenadaxstop) {

						//evita distancia de menos de 12 metros, incluso parada en mitad de calzada con atasco

						bool otrafurgonetacerca = false;


						// Every object tagged "Camioneta" at a different x is checked. While any
						// is within 12 units the van keeps driving, retrying each frame, so it
						// pulls over at the first x where the gap is clear.
						GameObject[] cochesparaparar = GameObject.FindGameObjectsWithTag ("Camioneta");

						foreach (GameObject furgoneta  in cochesparaparar) {

							if (furgoneta.transform.position.x != transform.position.x) {

								float diferencia;

								diferencia = furgoneta.transform.position.x - transform.position.x;

								if (Mathf.Abs (diferencia) < 12) {

									otrafurgonetacerca = true;


								}
							}

						}


						if (!otrafurgonetacerca) {

							// The van drifts up at 2 units per second until y exceeds -91, then
							// stops, honks if visible, and moves behind the scenery at order -50.
							transform.Translate (new Vector3 (0, 2f*Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO, 0));

							if (transform.position.y > -91) {



								cocheenstop = true;

								bool visibleamimensajero;

								visibleamimensajero = moduloscomunes.ObjetoEsVisibleaCamara (gameObject);

								if (visibleamimensajero) {

									claxon.volume = VariablesGlobales.VOLUMENFX;

									claxon.Play ();

								}

								//lo mueve hacia atrás fuera de visibilidad
								OrdenaCoche (-50, "coches");
							}
						}

					}

				} else {


					if (!personalidadenelescenario) {

						//modulo mensajeria ya creada, momento de crear personaje

						VariablesGlobales.IdPedidoActual = miidentificadorrepartidor;

						// This van's order and company ids are written back into the shared
						// globals before the courier is instantiated. Company ids 0 to 3 pick the
						// courier prefab.
						VariablesGlobales.IdMensajeriaActual = MIIdMensajeriaActual;

						switch (MIIdMensajeriaActual) {


						case 0:

							personaje = Instantiate (Resources.Load ("repartidor4")) as GameObject;

							break;

						case 1:

							personaje = Instantiate (Resources.Load ("repartidor2")) as GameObject;

							break;

						case 2:

							personaje = Instantiate (Resources.Load ("repartidor")) as GameObject;

							break;

						case 3:

							personaje = Instantiate (Resources.Load ("repartidor3")) as GameObject;

							break;


						}


						// The courier appears at the van's stop x and current y.
						personaje.transform.position = new Vector3 (nuevax, transform.position.y, transform.position.z);



						personalidadenelescenario = true;
					
					} else {
						// The van waits until camionetasemarcha holds its order id. It then resets
						// the global to -1, sets a stop target beyond the right edge so it drives
						// off, honks and restores order -80.
						if (VariablesGlobales.camionetasemarcha == miidentificadorrepartidor) {

							VariablesGlobales.camionetasemarcha = -1;
							cocheenstop = false;

							coordenadaxstop = LimiteBordeDerecho + 10;

							claxon.volume = VariablesGlobales.VOLUMENFX;

							claxon.Play ();

							OrdenaCoche (-80, "coches");

						}
					

					}


				}




			} else if (esunevento) {

				// A pending event is handled by every idle event car each frame until one of them
				// accepts it and resets the global to -1.
				if (VariablesGlobales.activaevento != -1) {

					// After 8 in-game hours' worth of HORA, a pending event is dropped. The
					// matching report for the day's character type is computed, and this car does
					// not move this frame.
					if (VariablesGlobales.HORA > VariablesGlobales.SEGUNDOSPORCADAHORA * 8) {

						VariablesGlobales.activaevento = -1;

						Debug.Log ("evento desactivado por hora tardía: " + VariablesGlobales.activaevento + " personaje: " + VariablesGlobales.tipopersonajeeventohoy);


						switch (VariablesGlobales.tipopersonajeeventohoy) {

						case 0:

							moduloscomunes.CalculaINFORMEINVERSOR ();

							break;

						case 1:
							
							moduloscomunes.CalculaINFORMEINSPECTOR ();

							break;

						case 2:
							
							moduloscomunes.CalculaINFORMECELEBRITY ();

							break;

						}

						return;

					} else {


						Debug.Log ("coche activa evento: " + VariablesGlobales.activaevento + " personaje: " + VariablesGlobales.tipopersonajeeventohoy);

						// Type 0 events are accepted only by the car whose evento1 is 0. That car
						// rewrites the pending number to VISITAS before accepting it.
						if (VariablesGlobales.tipopersonajeeventohoy == 0) {

							if (evento1 == 0) {

								VariablesGlobales.activaevento = VariablesGlobales.VISITAS;

								ActivaEventoCoche ();

							}

						} else {



							// Other types are accepted by any car with a slot equal to the pending
							// number.
							if (VariablesGlobales.activaevento == evento1) {
								ActivaEventoCoche ();
							}

							if (VariablesGlobales.activaevento == evento2) {
								ActivaEventoCoche ();

							}

							if (VariablesGlobales.activaevento == evento3) {
								ActivaEventoCoche ();
							}

							if (VariablesGlobales.activaevento == evento4) {
								ActivaEventoCoche ();
							}

							if (VariablesGlobales.activaevento == evento5) {
								ActivaEventoCoche ();
							}

							if (VariablesGlobales.activaevento == evento6) {
								ActivaEventoCoche ();

							}

							if (VariablesGlobales.activaevento == evento7) {
								ActivaEventoCoche ();
							}

							if (VariablesGlobales.activaevento == evento8) {
								ActivaEventoCoche ();

							}

							if (VariablesGlobales.activaevento == evento9) {
								ActivaEventoCoche ();
							}

							if (VariablesGlobales.activaevento == evento10) {
								ActivaEventoCoche ();

							}






						}
					}
				}





				// An active event car drives right until it passes the entrance x and honks. Next
				// it spawns its character. Then it waits for cochesemarcha and keeps driving to
				// the right edge, where it resets.
				if (eventoactivado) {


					if (!cocheenstop) {

						AvanzaCoche ();

						if (nuevax > coordenadaxstop) {

							cocheenstop = true;

							claxon.volume = VariablesGlobales.VOLUMENFX;

							claxon.Play ();

						}

					} else {

						if (!personalidadenelescenario) {


							if (VariablesGlobales.tipopersonajeeventohoy != -1) {

								VariablesGlobales.tipopersonajeevento = VariablesGlobales.tipopersonajeeventohoy;

							}



							// Type 0 spawns the investor and type 1 the inspector. Type 2 resets
							// the celebrity's purchase and disappointment counters and picks the
							// prefab by the celebrity name.
							switch (VariablesGlobales.tipopersonajeevento) {

							case 0:

								Debug.Log ("crea inversor");

								personaje = Instantiate (Resources.Load ("inversor")) as GameObject;

								break;

							case 1:
								
								Debug.Log ("crea inspector");

								personaje = Instantiate (Resources.Load ("inspector")) as GameObject;

								break;

							case 2:

								Debug.Log ("crea celebrity");

								VariablesGlobales.intentoscompracelebrity = 0;
								VariablesGlobales.desilusionescelebrity = 0;

								switch (VariablesGlobales.nombrecelebrity) {

								case "DONALD TRUMP":

									personaje = Instantiate (Resources.Load ("celebrity1TRUMP")) as GameObject;

									break;

								case "BARACK OBAMA":

									personaje = Instantiate (Resources.Load ("celebrity2OBAMA")) as GameObject;

									break;

								case "VLADIMIR PUTIN":

									personaje = Instantiate (Resources.Load ("celebrity3PUTIN")) as GameObject;

									break;

								case "ANGELA MERKEL":

									personaje = Instantiate (Resources.Load ("celebrity4MERKEL")) as GameObject;

									break;



								}





								break;

							default:

								break;




							}



							// The character is placed at the car's stop x and current y.
							personaje.transform.position = new Vector3 (nuevax, transform.position.y, transform.position.z);




							personalidadenelescenario = true;



						} else {

							// The shared flag is cleared again at the right edge, so the next
							// event car waits until it is set once more.
							if (VariablesGlobales.cochesemarcha) {
							
								AvanzaCoche ();

							}
								


						}






					}



				}





			} else {

				// Plain traffic honks at random: a 1 in 8000 draw each frame, roughly once every
				// 133 seconds at 60 frames per second, and only when the front wheel is visible.
				if (!esnube) {

					int cuando = UnityEngine.Random.Range (0, 8000);

					if (cuando == 1000) {

						bool visible = moduloscomunes.ObjetoEsVisibleaCamara (ruedadel);

						if (visible) {
						
							claxon.volume = VariablesGlobales.VOLUMENFX;

							claxon.Play ();

						}

					}

				}





				// Plain traffic and clouds move every frame and wrap at the lane edges
				// indefinitely.
				AvanzaCoche ();




			}
		


		}

	}



}
