/*
 * Runs one elevator as a state machine: 0 idle with doors shut, 1 doors open, 2 closing, 3
 * travelling, 4 opening. plantasllamadas holds, per floor, the door id in column 0 (0 means no
 * door) and a pending-call flag in column 1. Calls arrive through CreaPeticionAbrirPuertaAscensor,
 * and the machine reports only by setting public fields: door ids to accept, open or close, and
 * the cell and floor being moved to. Timers are scaled by VELOCIDADJUEGO and run only in game
 * modes 0 and 4; mode 5 resets the car to its lowest floor.
 */
using UnityEngine;

public class ascensor : MonoBehaviour {

	public int estado; //0 esperando

	public int estoyenplanta;

	public int iraplanta;
	public bool subiendo = true;
	/// <summary>
	/// Sized from VariablesGlobales.plantasmaximas when the component is created, so higher floors
	/// cannot be indexed.
	/// </summary>
	public int[,] plantasllamadas=new int[VariablesGlobales.plantasmaximas,2];
	private int plantasamoverse;
	public int IdAscensor;
	public int casillaascensor;
	/// <summary>
	/// Shared countdown for states 1, 2 and 4.
	/// </summary>
	private float contadorcerrar=0f;
	private float contadormoverse=0f;
	private float contadorcomprobacion;
	private bool ascensorreiniciado;

	//consulta para abrir puertas
	public int aceptacionabrirpuertaascensor=-1;

	//Modificar IdentificadorPlanta
	public int peticioncambiaridentificadorplantaascensor=-1;

	public int plantaacambiaridentificadorplantaascensor=-1;

	public int abrirpuertaascensor=-1;

	public int cerrarpuertaascensor=-1;

	public bool ascensorsubiendo=true;

	/// <summary>
	/// Awake sets both to the first door's floor; CreaPuertaNuevaAscensor can raise the top one.
	/// </summary>
	public int plantaaltaascensor=-1;

	public int plantabajaascensor=-1;

	// Use this for initialization
	void Awake () {
		// Reads the door being placed from VariablesGlobales, so those fields must be set before
		// the component wakes. It starts in state 4 with one second on the clock, opening that
		// first door.
		IdAscensor = VariablesGlobales.identificadorpuertaascensor;
		casillaascensor = VariablesGlobales.casillapuertaascensor;
		plantasllamadas [VariablesGlobales.plantapuertaascensor,0] = IdAscensor;
		plantasllamadas [VariablesGlobales.plantapuertaascensor,1] = 0;
		estoyenplanta = VariablesGlobales.plantapuertaascensor;
		plantabajaascensor = VariablesGlobales.plantapuertaascensor;
		plantaaltaascensor = VariablesGlobales.plantapuertaascensor;
		estado = 4; //al principio un poco con la puerta abierta, necesario para el movimiento que hago despues, es 04 abriendo puerta cerrar
		abrirpuertaascensor = plantasllamadas [VariablesGlobales.plantapuertaascensor,0];
		contadorcerrar = 1f;
	}

	//alta puertas ascensor
	public void CreaPeticionAbrirPuertaAscensor(int indicepuerta){

		// Only the first floor between plantabajaascensor and plantaaltaascensor holding this door
		// id gets its call flag set; unknown ids are ignored.
		for (int Planta = plantabajaascensor; Planta < (plantaaltaascensor + 1); Planta++) {
			if (plantasllamadas [Planta,0] == indicepuerta) {
				plantasllamadas [Planta,1] = 1;
				break;}
		}
	}

	//alta puerta ascensor
	public void CreaPuertaNuevaAscensor(int plantapuertaascensornueva,int identificadorpuertaascensor, int casillanueva){
		casillaascensor = casillanueva;
		plantasllamadas [plantapuertaascensornueva,0] = identificadorpuertaascensor;
		plantasllamadas [plantapuertaascensornueva,1] = 0;
		// When the new floor lies above the top, the top becomes
		// VariablesGlobales.plantapuertaascensor, not the parameter.
		if (plantapuertaascensornueva > plantaaltaascensor) {
			plantaaltaascensor = VariablesGlobales.plantapuertaascensor;
		}
		Debug.Log ("nueva puerta: " + identificadorpuertaascensor + " en planta: " + plantapuertaascensornueva+ " - contenido nuevo puerta- id: " + plantasllamadas [plantapuertaascensornueva,0]+ " estado: " + plantasllamadas [plantapuertaascensornueva,1]);

	}

	
	// Update is called once per frame
	void Update () {


			
		if (VariablesGlobales.mododejuego == 5) {
			// Runs once per entry into mode 5. Any other mode clears ascensorreiniciado, so the
			// next entry resets again.
			if (ascensorreiniciado == false) {

				aceptacionabrirpuertaascensor = -1;
				cerrarpuertaascensor = -1;
				ascensorreiniciado = true;
				for (int plantapuertaascensor = 0; plantapuertaascensor < VariablesGlobales.plantasmaximas; plantapuertaascensor++) {
					plantasllamadas [plantapuertaascensor,1] = 0;
				}
				estoyenplanta = plantabajaascensor;
				estado = 4;
				peticioncambiaridentificadorplantaascensor = casillaascensor;
				plantaacambiaridentificadorplantaascensor = estoyenplanta;
				abrirpuertaascensor = plantasllamadas [plantabajaascensor,0]; //comienzo por la planta mas baja, ademas abre porque se mueve hacia abajo
			}

		} else {ascensorreiniciado = false;}

		if ((VariablesGlobales.mododejuego == 0)||(VariablesGlobales.mododejuego == 4)) {
			switch (estado) {
			case 0: //puertas cerradas quieto
				// A call at the current floor publishes its door for acceptance, clears the call
				// and holds the doors open 4 seconds.
				if (plantasllamadas [estoyenplanta,1] == 1) { //si la puerta por la que entran en mi piso está llamada consulto para abrir y al 1
					aceptacionabrirpuertaascensor = plantasllamadas [estoyenplanta,0];
					if (plantasllamadas [estoyenplanta,1] == 1) {
						plantasllamadas [estoyenplanta,1] = 0;
					} //ya puedo abrirla
					contadorcerrar = 4f;
					estado = 1;
					CompruebaDestinoAscensor ();
				} else {
					// Otherwise it polls for calls every half second. A hit makes
					// CompruebaDestinoAscensor set state 1 while contadorcerrar is still below
					// zero from state 4, so the doors start closing on the next frame.
					contadorcomprobacion = contadorcomprobacion - Time.deltaTime *VariablesGlobales.VELOCIDADJUEGO;
					if (contadorcomprobacion < 0f) {
						contadorcomprobacion = 0.5f;
						CompruebaDestinoAscensor ();
					}
				}
				break;
			case 1: //puertas abiertas
				contadorcerrar = contadorcerrar - Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;
				if (contadorcerrar < 0f) {
					cerrarpuertaascensor = plantasllamadas [estoyenplanta,0];
					contadorcerrar = 3f;
					estado = 2;
					if (plantasllamadas [estoyenplanta,1] == 1) {
						plantasllamadas [estoyenplanta,1] = 0;
					} //ya puedo abrirla
				} else {
					// About one frame in ten republishes the acceptance while the doors stay open.
					int rand = Random.Range (0, 10); //5 veces por segundo abre con el cartel desabilitado para que puedas entrar
					if (rand == 0) {
						aceptacionabrirpuertaascensor = plantasllamadas [estoyenplanta,0];
					}
				}
				break;
			case 2: //robot cerrando
				contadorcerrar = contadorcerrar - Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;
				//desactivo aceptacion
				if (contadorcerrar < 3f) {
					aceptacionabrirpuertaascensor = -1;
				}

				if (contadorcerrar < 0f) {
					// Steps one floor. Going up reverses at plantaaltaascensor, at the end of the
					// array, or when the floor above has door id 0; going down reverses at floor
					// 0.
					if (subiendo) {
						ascensorsubiendo = true;
						estoyenplanta = estoyenplanta + 1;
						if (estoyenplanta == plantaaltaascensor) {
							subiendo = false;
						}
						if ((estoyenplanta + 1 >= plantasllamadas.GetLength (0)) || (plantasllamadas [estoyenplanta + 1, 0] == 0)) {
							subiendo = false; //no sigo mas desde esta
						} else {

						}
					} else {
						ascensorsubiendo = false;
						estoyenplanta = estoyenplanta - 1;
						if (estoyenplanta == 0) {
							subiendo = true;
						}
					}
					estado = 3; //empezando a moverse, preparando puertas huecos
					// Publishes the cell and target floor of the move; state 4 clears both to -1.
					peticioncambiaridentificadorplantaascensor = casillaascensor;
					plantaacambiaridentificadorplantaascensor = estoyenplanta;
					contadormoverse = 2f;
				}
				break;

			case 3://moviendose
				contadormoverse = contadormoverse - Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;
				if (contadormoverse < 0) {
					contadormoverse = 0f;
					// After 2 seconds per floor, the car stops at iraplanta or at any floor with a
					// pending call on the way. Otherwise it steps again with the same turning
					// rules.
					if (estoyenplanta == iraplanta) {
						plantasllamadas [estoyenplanta,1] = 0;

						estado = 4; //abriendo puertas_cerrar
						contadorcerrar = 1f;
						abrirpuertaascensor = plantasllamadas [estoyenplanta,0]; //libero la abertura para quien esta en el interior
						} else {
						// Clamped to 0..NumerodePlantasTotales before plantasllamadas is indexed.
						if (estoyenplanta < 0) {
							estoyenplanta = 0;
						} 
						if (estoyenplanta > VariablesGlobales.NumerodePlantasTotales) {
							estoyenplanta = VariablesGlobales.NumerodePlantasTotales;
						} 
						if (plantasllamadas [estoyenplanta,1] == 1) { //esta llamada
							plantasllamadas [estoyenplanta,1] = 0;

							estado = 4; //abriendo puertas_cerrar
							contadorcerrar = 1f;
							abrirpuertaascensor = plantasllamadas [estoyenplanta,0]; //libero la abertura para quien esta en el interior
						} else {
							contadormoverse = 2f;
							if (subiendo) {
								ascensorsubiendo = true;
								estoyenplanta = estoyenplanta + 1;
								if (estoyenplanta == plantaaltaascensor) {
									subiendo = false;
								}
								if ((estoyenplanta + 1 >= plantasllamadas.GetLength (0)) || (plantasllamadas [estoyenplanta + 1, 0] == 0)) {
									subiendo = false; //no sigo mas desde esta
								} else {

								}
							} else {
								ascensorsubiendo = false;
								estoyenplanta = estoyenplanta - 1;
								if (estoyenplanta == 0) {
									subiendo = true;
								}
							}
							peticioncambiaridentificadorplantaascensor = casillaascensor;
							plantaacambiaridentificadorplantaascensor = estoyenplanta;
						}

					}
				}
				break;
			case 4://abriendo puertas-cerrar
				contadorcerrar = contadorcerrar - Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;
				// With 1 second on the clock, acceptance is published for about the first half
				// second, then the car goes idle.
				if (contadorcerrar > 0.5f) {
					aceptacionabrirpuertaascensor = plantasllamadas [estoyenplanta,0];
				}
				if (contadorcerrar < 0) {
					estado = 0;
					peticioncambiaridentificadorplantaascensor = -1;
					plantaacambiaridentificadorplantaascensor = -1;
				}
				break;
			default:
				break;
			}
		}
	}

	/// <summary>
	/// Picks the nearest called floor in the current direction, and only if none exists the nearest
	/// in the other direction, flipping subiendo. For example, at floor 2 going up with calls at 0
	/// and 4, iraplanta becomes 4; with only floor 0 called it becomes 0 and subiendo turns false.
	/// A hit sets estado to 1; no hit leaves the state and target unchanged.
	/// </summary>
	private void CompruebaDestinoAscensor(){
		if (subiendo) {
			bool llamada = false;
			if (estoyenplanta < plantaaltaascensor) {
				for (int plantacomprobacion = (estoyenplanta + 1); plantacomprobacion < (plantaaltaascensor+1); plantacomprobacion++) {
					if (plantasllamadas [plantacomprobacion,1] == 1) {
						estado = 1; //nos vamos camino del destino
						llamada = true;
						iraplanta = plantacomprobacion;
						break;
					}
				}
			}
			if (llamada == false) { //miramos abajo
				if (estoyenplanta > 0) {
					// The downward scan runs to floor 0, not to plantabajaascensor.
					for (int plantacomprobacion = (estoyenplanta - 1); plantacomprobacion >= 0; plantacomprobacion--) {
						if (plantasllamadas [plantacomprobacion,1] == 1) {
							estado = 1; //nos vamos camino del destino
							llamada = true;
							iraplanta = plantacomprobacion;
							subiendo = false;
							break;
						}
					}
				}
			}
		} else { //estoy bajando
			bool llamada = false;
			if (estoyenplanta > 0) {
				for (int plantacomprobacion = (estoyenplanta - 1); plantacomprobacion >= 0; plantacomprobacion--) {
					if (plantasllamadas [plantacomprobacion,1] == 1) {
						estado = 1; //nos vamos camino del destino
						llamada = true;
						iraplanta = plantacomprobacion;
						break;
					}
				}
			}
			if (llamada == false) { //miramos arriba
				if (estoyenplanta < plantaaltaascensor) {
					for (int plantacomprobacion = (estoyenplanta + 1); plantacomprobacion < (plantaaltaascensor+1); plantacomprobacion++) {
						if (plantasllamadas [plantacomprobacion,1] == 1) {
							estado = 1; //nos vamos camino del destino
							llamada = true;
							subiendo = true;
							iraplanta = plantacomprobacion;
							break;
						}
					}
				}
			}
		}
	}
}
