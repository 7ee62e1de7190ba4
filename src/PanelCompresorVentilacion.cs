/*
 * Drives the temperature-control panel of the thermometer selected by
 * VariablesGlobales.IdTermometroActual while the game mode is 27. Awake caches the panel's UI
 * references, and Start creates a looping compressor sound. On the first frame in mode 27, Update
 * loads that thermometer's row into the texts and the scrollbar. On later frames it turns the
 * scrollbar into a 0–100 percent, spins the fan, plays on/off sounds when the percent reaches or
 * leaves 0, and saves changes back into the row. ReflejaTemperatura, with
 * CalculaDiferenciaTemperatura, shows the temperatures and how they changed; leaving the mode
 * stops the loop and resets the setup.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelCompresorVentilacion : MonoBehaviour
{
	/// <summary>
	/// True once the first-frame setup has run for the current stay in mode 27; cleared on leaving,
	/// so the next entry reloads the selected thermometer's row.
	/// </summary>
	private bool activado;

	private Scrollbar BarraSelectoraPotencia;

	private Text TextoPlanta;
	private Text rejillascantidad;
	private Text lucescantidad;

	private Text rejillaspotencia;
	private Text lucespotencia;
	private Text gradoscelsius;
	private Text gradosfahrenheit;
	private Text igradoscelsius;
	private Text igradosfahrenheit;

	private SpriteRenderer selectorcompresor;
	private SpriteRenderer helicecompresor;
	/// <summary>
	/// Compressor percent (0–100), read from the scrollbar; ultimoporcentajefuncionamiento is the
	/// last value written to column 8 and is used to detect changes and crossings of 0.
	/// </summary>
	private int porcentajefuncionamientocompresor;
	private int ultimoporcentajefuncionamiento;

	/// <summary>
	/// Readings from the previous ReflejaTemperatura call; 0 means "no previous reading", so no
	/// signed change is shown.
	/// </summary>
	private float oldcelsius;
	private float oldfahrenheit;

	private AudioSource sonido; 
	private GameObject objetosonido; 
	private AudioClip audioclipsonido;

	/// <summary>
	/// Tracks whether the looping compressor sound is playing, so Play is not restarted while it
	/// already runs.
	/// </summary>
	private bool sonidoenmarcha;


	private AudioSource sonidoON; 
	private GameObject objetosonidoON; 
	private AudioClip audioclipsonidoON;


	// Use this for initialization
    void Awake()
	{
		TextoPlanta = GameObject.Find ("PanelCOMPRESORVENTILACION/PanelDatos/TextoPlanta").GetComponent<Text>();
		rejillascantidad = GameObject.Find ("PanelCOMPRESORVENTILACION/PanelDatos/rejillas/cantidad").GetComponent<Text>();
		lucescantidad = GameObject.Find ("PanelCOMPRESORVENTILACION/PanelDatos/luces/cantidad").GetComponent<Text>();

		rejillaspotencia = GameObject.Find ("PanelCOMPRESORVENTILACION/PanelDatos/rejillas/potencia").GetComponent<Text>();
		lucespotencia = GameObject.Find ("PanelCOMPRESORVENTILACION/PanelDatos/luces/potencia").GetComponent<Text>();

		gradoscelsius = GameObject.Find ("PanelCOMPRESORVENTILACION/PanelTemperatura/termometro/celsius").GetComponent<Text>();
		gradosfahrenheit = GameObject.Find ("PanelCOMPRESORVENTILACION/PanelTemperatura/termometro/fahrenheit").GetComponent<Text>();
		igradoscelsius = GameObject.Find ("PanelCOMPRESORVENTILACION/PanelTemperatura/termometro/icelsius").GetComponent<Text>();
		igradosfahrenheit = GameObject.Find ("PanelCOMPRESORVENTILACION/PanelTemperatura/termometro/ifahrenheit").GetComponent<Text>();

		BarraSelectoraPotencia = GameObject.Find ("PanelCOMPRESORVENTILACION/PanelCompresor/Scrollbar").GetComponent<Scrollbar>();
		selectorcompresor = GameObject.Find ("PanelCOMPRESORVENTILACION/PanelCompresor/compresor/selector").GetComponent<SpriteRenderer>();
		helicecompresor = GameObject.Find ("PanelCOMPRESORVENTILACION/PanelCompresor/compresor/helice").GetComponent<SpriteRenderer>();


		// Starting colour of the power texts; Update later turns rejillaspotencia red whenever its
		// power is 0.
		rejillaspotencia.color = new Color(0.1f,0.3f,0.9f,1);
		lucespotencia.color = new Color(0.1f,0.3f,0.9f,1);
	}

	void Start()
	{

		// Created in Start, before any Update, because every branch of Update that plays or stops
		// the loop uses sonido.
		objetosonido = Instantiate (Resources.Load ("AUDIOaireacondicionado")) as GameObject; //Añadimos el prefab de sonido al juego y lo guardamos en una instancia.
		sonido = objetosonido.GetComponent<AudioSource>(); // Obtenemos el componente audio source
		audioclipsonido = sonido.clip;
		sonido.loop = true;
		sonido.volume = VariablesGlobales.VOLUMENFX; 
	}

	// Update is called once per frame
	void Update()
	{
		if (VariablesGlobales.mododejuego == 27) { // ESTA ACTIVA CONTROL DE TEMPERATURAS / SELECTOR DE FUNCIONAMIENTO
			if (activado == false) {
				//LANZAMOS SONIDO DE ENCENDIDO DEL COMPRESOR
				objetosonidoON = Instantiate (Resources.Load ("AUDIOaireacondicionadoon")) as GameObject; //Añadimos el prefab de sonido al juego y lo guardamos en una instancia.
				AudioSource sonidoON = objetosonidoON.GetComponent<AudioSource>(); // Obtenemos el componente audio source
				AudioClip audioclipsonidoON = sonidoON.clip;
				sonidoON.volume = VariablesGlobales.VOLUMENFX; 
				sonidoON.Play ();


				activado = true;
				// Clearing the previous readings keeps ReflejaTemperatura from showing a change
				// measured against another thermometer or an earlier visit.
				oldcelsius = 0;
				oldfahrenheit = 0;
				igradoscelsius.text = string.Empty;
				igradosfahrenheit.text = string.Empty;


				// Column 0 of the row names the plant, columns 4 and 5 are counts shown after "x
				// ", and column 7 is shown with a "w" suffix.
				TextoPlanta.text = VariablesGlobales.TEXT585+": "+VariablesGlobales.termometros[VariablesGlobales.IdTermometroActual,0]; // de que planta es el termometro

				rejillascantidad.text = "x "+VariablesGlobales.termometros[VariablesGlobales.IdTermometroActual,4].ToString ();
				lucescantidad.text = "x "+VariablesGlobales.termometros[VariablesGlobales.IdTermometroActual,5].ToString ();

				lucespotencia.text =VariablesGlobales.termometros[VariablesGlobales.IdTermometroActual,7]+"w";


				// Column 8 keeps the saved percent; e.g. a stored 40 puts the bar at 0.4.
				porcentajefuncionamientocompresor =(int) VariablesGlobales.termometros [VariablesGlobales.IdTermometroActual, 8];
				ultimoporcentajefuncionamiento = porcentajefuncionamientocompresor;
				float valordelabarra = porcentajefuncionamientocompresor / 100f;
				BarraSelectoraPotencia.value = valordelabarra;
				ReflejaTemperatura (); //refresco los datos de temperatura

				if (objetosonido != null) {
					if (sonidoenmarcha == false ) {
						// The loop only starts here if the saved percent is above 0; a saved 0
						// leaves it silent until the bar is raised.
						if (porcentajefuncionamientocompresor >0) {
							sonidoenmarcha = true;
							sonido.Play();
							sonido.volume =(porcentajefuncionamientocompresor * VariablesGlobales.VOLUMENFX / 100);
						}
					}
				}

			} else { //ESTA ACTIVO

				// With column 4 at 0 the compressor cannot run, so the bar is pulled down by 0.01
				// per frame (100 frames from full to 0); the percent read further down follows it,
				// and the change branch plays the off sound once it reaches 0.
				if(VariablesGlobales.termometros[VariablesGlobales.IdTermometroActual,4]==0)
				{
					//NO HAY REJILLAS, NO PUEDE FUNCIONAR EL COMPRESOR

					if (BarraSelectoraPotencia.value >0) {
						//SI EL COMPRESOR ESTA FUNCIONANDO, LO TENEMOS QUE ALENTIZAR Y PARAR

						BarraSelectoraPotencia.value = BarraSelectoraPotencia.value - 0.01f;

						if (BarraSelectoraPotencia.value < 0 ) {									
							BarraSelectoraPotencia.value =0;

							//LANZAMOS SONIDO DE APAGADO DEL COMPRESOR
							GameObject objetosonidooff = Instantiate (Resources.Load ("AUDIOaireacondicionadooff")) as GameObject; //Añadimos el prefab de sonido al juego y lo guardamos en una instancia.
							AudioSource sonidooff = objetosonidooff.GetComponent<AudioSource>(); // Obtenemos el componente audio source
							AudioClip audioclipsonidooff = sonidooff.clip;
							sonidooff.volume = VariablesGlobales.VOLUMENFX; 
							sonidooff.Play ();
							sonido.Stop ();
							sonidoenmarcha = false;

						}
					}


				}
				ReflejaTemperatura (); //refresco los datos de temperatura




				// Power is column 9 scaled by the percent; e.g. 500 at 40% gives 200, shown as
				// "200w", and 0 turns the text red.
				float potencia = VariablesGlobales.termometros [VariablesGlobales.IdTermometroActual, 9] * porcentajefuncionamientocompresor / 100;
				rejillaspotencia.text = potencia.ToString ("F0")+"w";

				if (potencia == 0) {
					rejillaspotencia.color = new Color(0.8f,0.0f,0.0f,1f);
				} else {
					rejillaspotencia.color = new Color(0.1f,0.3f,0.9f,1);
				}


				// Spin speed is proportional to the percent: at 50% the fan turns 500 degrees per
				// second, clockwise because of the negative sign.
				helicecompresor.transform.Rotate (0, 0, -10 * Time.deltaTime * porcentajefuncionamientocompresor);

				// The percent is read from the bar only after the power and spin above, so those
				// use the previous frame's value; e.g. a bar of 0.37 gives 37 and a selector angle
				// of 133.2 degrees.
				porcentajefuncionamientocompresor = (int)(BarraSelectoraPotencia.value * 100);
				selectorcompresor.transform.eulerAngles = new Vector3(0,0,BarraSelectoraPotencia.value*360);

				// Only runs when the percent changed: the loop volume follows it, and the new
				// value goes into column 8 so it is kept when the panel is reopened.
				if (ultimoporcentajefuncionamiento!=porcentajefuncionamientocompresor) {

					sonido.volume = (porcentajefuncionamientocompresor * VariablesGlobales.VOLUMENFX / 100); 


					// Going up from 0 plays the start sound and starts the loop; going down to 0
					// plays the stop sound and stops it; other changes only adjust the volume.
					if (ultimoporcentajefuncionamiento == 0) {
							GameObject objetosonidoencendido = Instantiate (Resources.Load ("AUDIOaireacondicionadoon")) as GameObject; //Añadimos el prefab de sonido al juego y lo guardamos en una instancia.
							AudioSource sonidoencendido = objetosonidoencendido.GetComponent<AudioSource>(); // Obtenemos el componente audio source
							AudioClip audioclipsonidoencendido = sonidoencendido.clip;
							sonidoencendido.volume = VariablesGlobales.VOLUMENFX; 
							sonidoencendido.Play ();


							if (sonidoenmarcha == false ) {
								sonidoenmarcha =true;
								sonido.Play();

							}



						}else
						if (porcentajefuncionamientocompresor == 0) {

							//LANZAMOS SONIDO DE APAGADO DEL COMPRESOR
							GameObject objetosonidooff = Instantiate (Resources.Load ("AUDIOaireacondicionadooff")) as GameObject; //Añadimos el prefab de sonido al juego y lo guardamos en una instancia.
							AudioSource sonidooff = objetosonidooff.GetComponent<AudioSource>(); // Obtenemos el componente audio source
							AudioClip audioclipsonidooff = sonidooff.clip;
							sonidooff.volume = VariablesGlobales.VOLUMENFX; 
							sonidooff.Play ();
							sonido.Stop ();
							sonidoenmarcha = false;
						}

					ultimoporcentajefuncionamiento = porcentajefuncionamientocompresor;
					VariablesGlobales.termometros [VariablesGlobales.IdTermometroActual, 8] = porcentajefuncionamientocompresor;
				}

			}



		} else { //NO ESTA ACTIVA CONTROL DE TEMPERATURAS / SELECTOR DE FUNCIONAMIENTO
			// Runs once on leaving mode 27: the loop stops and activado is cleared, so the next
			// entry reloads the row.
			if (activado == true) {
				activado = false;
				sonido.Stop();
				sonidoenmarcha =false;
			}
		}
	}

	/// <summary>
	/// Returns column 7 minus the power the compressor applies (column 9 times percent / 100),
	/// scaled by 0.0001, keeping the sign; e.g. 300 − 500×40/100 = 100 gives 0.01.
	/// </summary>
	float CalculaDiferenciaTemperatura()
	{
		float diferencia=0;
		int temperaturaventilador = (int)VariablesGlobales.termometros [VariablesGlobales.IdTermometroActual, 7];
		// The product is cast to int before dividing, so the result is truncated; e.g. 500×37 =
		// 18500 gives 185.
		int temperaturaaplicadaporelventilador = (int)(VariablesGlobales.termometros [VariablesGlobales.IdTermometroActual, 9]*porcentajefuncionamientocompresor)/100;
		int tempdiferente = temperaturaventilador - temperaturaaplicadaporelventilador;

		if (tempdiferente < 0) {
			float otrodiferente = tempdiferente * 0.0001f;
			diferencia = otrodiferente;
		} else {
			float otrodiferente = tempdiferente * 0.0001f;
			diferencia = otrodiferente;
		}

		return diferencia;
	}

	void ReflejaTemperatura()
	{
		float diferencia = CalculaDiferenciaTemperatura();

		// The estimate is shown as a difference, so Fahrenheit is only multiplied by 9/5 with no
		// +32 offset; positive values are red and zero or negative ones blue.
		igradoscelsius.text = diferencia.ToString ("F2");
		igradosfahrenheit.text = (diferencia *9/5).ToString ("F2");

		if (diferencia > 0) {
			igradoscelsius.color = new Color (0.8f, 0.0f, 0.0f, 1f);
			igradosfahrenheit.color = new Color (0.8f, 0.0f, 0.0f, 1f);
		} else {
			igradoscelsius.color = new Color (0.2f, 0.6f, 0.9f, 1f);
			igradosfahrenheit.color = new Color (0.2f, 0.6f, 0.9f, 1f);
		}


		// When a previous reading exists and differs from column 2, the estimate is replaced by
		// the signed change; e.g. 24.50 then 24.20 gives "- 0.30 ºC" in blue, a rise gives "+" in
		// red.
		if (oldcelsius != 0) {
			
			if (oldcelsius != VariablesGlobales.termometros[VariablesGlobales.IdTermometroActual,2]) {
				if (oldcelsius > VariablesGlobales.termometros [VariablesGlobales.IdTermometroActual, 2]) {
					igradoscelsius.text = "- "+(oldcelsius - VariablesGlobales.termometros [VariablesGlobales.IdTermometroActual, 2]).ToString ("F2")+ " ºC";	
					igradoscelsius.color = new Color(0.2f,0.6f,0.9f,1);
				} else {
					igradoscelsius.text = "+ "+(VariablesGlobales.termometros [VariablesGlobales.IdTermometroActual, 2] - oldcelsius).ToString ("F2")+ " ºC";	
					igradoscelsius.color = new Color(0.8f,0.0f,0.0f,1);
				}
			}
		}

		if (oldfahrenheit != 0) {
			if (oldfahrenheit != VariablesGlobales.termometros[VariablesGlobales.IdTermometroActual,3]) {
				if (oldfahrenheit > VariablesGlobales.termometros [VariablesGlobales.IdTermometroActual, 3]) {
					igradosfahrenheit.text = "- "+(oldfahrenheit - VariablesGlobales.termometros [VariablesGlobales.IdTermometroActual, 3]).ToString ("F2")+ " ºF";		
					igradosfahrenheit.color = new Color(0.2f,0.6f,0.9f,1);
				} else {
					igradosfahrenheit.text = "+ "+(VariablesGlobales.termometros [VariablesGlobales.IdTermometroActual, 3] - oldfahrenheit).ToString ("F2")+ " ºF";	
					igradosfahrenheit.color = new Color(0.8f,0.0f,0.0f,1);
				}			
			}
		}


		// Columns 2 and 3 hold the current Celsius and Fahrenheit readings.
		gradoscelsius.text = VariablesGlobales.termometros[VariablesGlobales.IdTermometroActual,2].ToString("F2")+" ºC";
		gradosfahrenheit.text = VariablesGlobales.termometros[VariablesGlobales.IdTermometroActual,3].ToString("F2")+" ºF";

		// These are stored for the next call. Since Update calls this every frame, the change
		// shown is from one frame to the next, and frames with no change fall back to the
		// estimate.
		oldcelsius = VariablesGlobales.termometros [VariablesGlobales.IdTermometroActual, 2];
		oldfahrenheit = VariablesGlobales.termometros [VariablesGlobales.IdTermometroActual, 3];

		// Colour band based on the Celsius reading only: red above the maximum, blue below the
		// minimum, green within the range.
		if (VariablesGlobales.termometros [VariablesGlobales.IdTermometroActual, 2] > VariablesGlobales.temperaturamaximaaceptable) {
			gradoscelsius.color = new Color(0.8f,0.0f,0.0f,1);
			gradosfahrenheit.color = new Color(0.8f,0.0f,0.0f,1);
			
		} else if (VariablesGlobales.termometros [VariablesGlobales.IdTermometroActual, 2] < VariablesGlobales.temperaturaminimaaceptable) {
			gradoscelsius.color = new Color(0.2f,0.6f,0.9f,1);
			gradosfahrenheit.color = new Color(0.2f,0.6f,0.9f,1);
			
		} else {
			gradoscelsius.color = new Color(0.0f,1.0f,0.0f,1);
			gradosfahrenheit.color = new Color(0.0f,1.0f,0.0f,1);
		}

	}
}
