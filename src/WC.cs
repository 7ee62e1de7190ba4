/*
 * Tracks one toilet cubicle: its dirt level, whether it is occupied, and a door sprite that swings
 * open and shut. Update reads global request fields. It acts only when a field equals this
 * cubicle's IdEstanteria, then resets that field to -1 so each request is used once. Dirt and
 * occupancy live in slots 11 and 8 of this cubicle's VariablesGlobales.estanterias cell, found by
 * the floor and cell parsed from the object name.
 */
using UnityEngine;
using UnityEngine.UI;


public class WC : MonoBehaviour {

	private AudioSource wc;
	private AudioSource tapawc;
	private AudioSource moscas;
	public bool ocupado;

	/// <summary>
	/// Nonzero while the door opens. The value 45 only acts as a flag, since the swing stops on the
	/// door angle, not on this count.
	/// </summary>
	private int abriendopuerta=0;
	private int cerrandopuerta=0;
	private Transform spritepuerta;

	private int miplanta;
	private int micasilla;

	/// <summary>
	/// Set when the door is opened on an occupied cubicle, so occupancy clears once the door is
	/// fully open.
	/// </summary>
	private bool preparandoliberacion;
	private float inactividad;
	private float contadorsuciedad;
	private int nivelsuciedad;

	private string miobjeto;
	private GameObject suciedadA;
	private GameObject suciedadB;
	private GameObject mosca1;
	private GameObject mosca2;
	private GameObject mosca3;

	/// <summary>
	/// Stays -1 until the name parses. The != -1 checks in Update keep such a cubicle from
	/// answering requests.
	/// </summary>
	private int IdEstanteria = -1;
	private float contadoractualizacionnombre = 5f;
	private float inactividadpuertas;

	void Start(){

		moduloscomunes.EliminaIncidencia (12,-1);
		// Needs at least three AudioSources on this object: flush, lid and flies, in that order.
		AudioSource[] sonidos = GetComponents<AudioSource> ();
		wc = sonidos [0];
		tapawc = sonidos [1];
		moscas = sonidos [2];
		spritepuerta = transform.FindChild ("puertafrontal");
		CogeNombreWC();
		// A cubicle at floor 0, cell 0 always starts with no dirt; an unparsed name also leaves it
		// there.
		nivelsuciedad = VariablesGlobales.estanterias[miplanta,micasilla,11];
		if ((miplanta == 0) && (micasilla == 0)) {
			nivelsuciedad = 0;
		}
		miobjeto = name;
		suciedadA =  GameObject.Find(miobjeto + "/suciedadA");
		suciedadB =  GameObject.Find(miobjeto + "/suciedadB");
		mosca1 =  GameObject.Find(miobjeto + "/mosca1");
		mosca2 =  GameObject.Find(miobjeto + "/mosca2");
		mosca3 =  GameObject.Find(miobjeto + "/mosca3");
		ActualizaNivelSuciedad ();
	}

	/// <summary>
	/// Below 3 shows nothing, 3 to 5 shows dirt A, and 6 to 8 shows dirt B. At 9 or more it shows
	/// dirt B plus three flies, buzzing only if they are on camera.
	/// </summary>
	private void ActualizaNivelSuciedad(){
		if (nivelsuciedad < 3) {
			suciedadA.SetActive (false);
			suciedadB.SetActive (false);
			mosca1.SetActive (false);
			mosca2.SetActive (false);
			mosca3.SetActive (false);
		}

		if ((nivelsuciedad >= 3) && (nivelsuciedad < 6)) {
			suciedadA.SetActive (true);
			suciedadB.SetActive (false);
			mosca1.SetActive (false);
			mosca2.SetActive (false);
			mosca3.SetActive (false);
		}

		if ((nivelsuciedad >= 6) && (nivelsuciedad < 9)) {
			suciedadA.SetActive (false);
			suciedadB.SetActive (true);
			mosca1.SetActive (false);
			mosca2.SetActive (false);
			mosca3.SetActive (false);
		}

		if (nivelsuciedad >= 9) {
			suciedadA.SetActive (false);
			suciedadB.SetActive (true);
			mosca1.SetActive (true);
			mosca2.SetActive (true);
			mosca3.SetActive (true);
			bool ve=moduloscomunes.ObjetoEsVisibleaCamara (mosca1);
			if(ve){moscas.volume = VariablesGlobales.VOLUMENFX;
				moscas.Play();}
		}
	}

	/// <summary>
	/// Expects names like ID0012_03_045: chars 2-5 give IdEstanteria 12, chars 7-8 floor 3, and
	/// chars 10-12 cell 45. Other prefixes change nothing; a shorter name or non-digits throw.
	/// </summary>
	private void CogeNombreWC(){

		string naun = transform.name.Substring(0,2);
		if (naun == "ID") {
			string IdEst = transform.name.Substring(2,4);
			miplanta = int.Parse (transform.name.Substring(7,2));
			micasilla = int.Parse (transform.name.Substring(10,3));
			IdEstanteria = int.Parse(IdEst);
		}
	}

	void Update(){
		// Cleaning lowers dirt by one, clamped at 0; soiling below raises it by one, clamped at 9.
		// Both write the new level back to slot 11.
		if ((VariablesGlobales.limpiaWC != -1) && (VariablesGlobales.limpiaWC == IdEstanteria)) {
			nivelsuciedad = nivelsuciedad - 1;
			if(nivelsuciedad < 0){nivelsuciedad = 0;}
			VariablesGlobales.estanterias[miplanta,micasilla,11] = nivelsuciedad;
			ActualizaNivelSuciedad ();
			VariablesGlobales.limpiaWC = -1;
		}
		if ((VariablesGlobales.lavaboensuciado != -1) && (VariablesGlobales.lavaboensuciado == IdEstanteria)) {
			nivelsuciedad = nivelsuciedad + 1;
			if(nivelsuciedad > 9){nivelsuciedad = 9;}
			VariablesGlobales.estanterias[miplanta,micasilla,11] = nivelsuciedad;
			ActualizaNivelSuciedad ();
			VariablesGlobales.lavaboensuciado = -1;
		}


		if (IdEstanteria == -1) {
			CogeNombreWC ();
			VariablesGlobales.estanterias [miplanta, micasilla, 8] = 0;
		} 

		if ((VariablesGlobales.mododejuego == 0)||(VariablesGlobales.mododejuego == 3)) {

			// Only door movement resets this timer, so 10 seconds with a still door force the
			// cubicle free and clear slot 8.
			inactividadpuertas = inactividadpuertas + Time.deltaTime;
			if (inactividadpuertas > 10f) {
				inactividad = 0f;
				inactividadpuertas = 0f;
				ocupado = false;
				CogeNombreWC ();
				VariablesGlobales.estanterias [miplanta, micasilla, 8] = 0;
			}

			// Otherwise 14 seconds of occupancy free it. While free, the name is re-read every 5
			// seconds and its slot cleared.
			if ((ocupado == true) || (VariablesGlobales.estanterias [miplanta, micasilla, 8] != 0)) {
				inactividad = inactividad + Time.deltaTime;
				if (inactividad > 14f) {
					inactividad = 0f;
					ocupado = false;
					CogeNombreWC ();
					VariablesGlobales.estanterias [miplanta, micasilla, 8] = 0;
				}
			} else {
				contadoractualizacionnombre = contadoractualizacionnombre - Time.deltaTime;
				if (contadoractualizacionnombre < 0f) {
					contadoractualizacionnombre = 5f;
					CogeNombreWC ();
					VariablesGlobales.estanterias [miplanta, micasilla, 8] = 0;
				}
			}


			if (VariablesGlobales.mododejuego == 0) {
				//SUCIEDAD
				if (nivelsuciedad >= 9) {
					// Gives 0 to 99, so about one frame in a hundred buzzes.
					int num = Random.Range (0, 100);
					if (num == 0) {
						bool ve=moduloscomunes.ObjetoEsVisibleaCamara (mosca1);
						if(ve){moscas.volume = VariablesGlobales.VOLUMENFX;
							moscas.Play ();}
					}
				}
			}


			if ((VariablesGlobales.abrirpuertawc != -1) && (VariablesGlobales.abrirpuertawc == IdEstanteria)) {
				if (ocupado) {
					preparandoliberacion = true;
				}
				abriendopuerta = 45;
				VariablesGlobales.abrirpuertawc = -1;

				bool ve=moduloscomunes.ObjetoEsVisibleaCamara (gameObject);
				if(ve){wc.volume = VariablesGlobales.VOLUMENFX;
					wc.Play ();}
				// Each opening adds 0.6 to the day's water cost.
				VariablesGlobales.GastosDiariosAgua += 0.6f;
			}
			if ((VariablesGlobales.cerrarpuertawc != -1) && (VariablesGlobales.cerrarpuertawc == IdEstanteria)) {
				inactividad = 0f;
				CogeNombreWC ();
				cerrandopuerta = 45;
				VariablesGlobales.cerrarpuertawc = -1;

				if (!ocupado) {
					ocupado = true;
					VariablesGlobales.estanterias [miplanta, micasilla, 8] = 1;
				}
			}
			//abrir puerta
			if (abriendopuerta > 0) {
				inactividadpuertas = 0f;
				// Swings at 200 degrees a second. Going from closed at 180 to open at 250 is 70
				// degrees, about 0.35 seconds, and overshoot is snapped.
				float t = (Time.deltaTime) * 200f;
				spritepuerta.transform.Rotate (0, t, 0);
				if (spritepuerta.transform.eulerAngles.y > 250f) {
					spritepuerta.transform.eulerAngles = new Vector3 (0, 250, 0);
					abriendopuerta = 0;
				}
				if ((abriendopuerta == 0) && (preparandoliberacion)) {
					ocupado = false;
					VariablesGlobales.estanterias [miplanta, micasilla, 8] = 0;
					preparandoliberacion = false;
				}
			} else {
				
			}
			//cerrar puerta
			if (cerrandopuerta > 0) {
				inactividadpuertas = 0f;
				float t = (Time.deltaTime) * 200f;
				spritepuerta.transform.Rotate (0, -t, 0);
				if ((spritepuerta.transform.eulerAngles.y) < 180f) {
					spritepuerta.transform.eulerAngles = new Vector3 (0, 180, 0);
					cerrandopuerta = 0;
				}
				// The lid sound plays once, when closing ends at 180.
				if (cerrandopuerta == 0) {
					bool ve=moduloscomunes.ObjetoEsVisibleaCamara (gameObject);
					if(ve){	tapawc.volume = VariablesGlobales.VOLUMENFX;
						tapawc.Play ();}
				}
			} else {
			}
		}
	}
}
