/*
 * Drives the generator panel while the game mode is 28. It shows the selected generator's
 * contracted and required watts and its load percentage, and animates two gauge needles and a belt
 * sprite. A looping compressor sound plays while the panel is active. Awake caches the UI elements
 * by scene path and Start spawns the sound object. Update starts the sound on entering the mode
 * and stops it on leaving. Whenever VariablesGlobales.actualizaPanelGenerador is not -1, Update
 * recomputes the data, publishes the contracted watts and the redistribution request, then resets
 * the flag to -1.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Security.Cryptography;


public class PanelGenerador : MonoBehaviour {

	/// <summary>
	/// Remembers whether the panel was active last frame, so the entry and exit actions run once
	/// per transition.
	/// </summary>
	bool activado;
	private Text TextoPlanta;
	private Text potenciatexto;
	private Text necesitastexto;
	private Text potenciavalor;
	private Text potencianecesaria;
	private Text textobotoncontratar;
	int watiosnecesarios,watioscontratados;

	/// <summary>
	/// Required watts as an integer percentage of contracted watts; it drives colours, needle
	/// angles and sound volume.
	/// </summary>
	int powerporcentaje=0;
	SpriteRenderer agujaporcentaje,agujaporcentaje2;
	float anguloaguja,anguloaguja2;
	TextMesh porcentaje;
	Renderer spritepowerporcentaje;
	AudioSource sonido;
	GameObject objetosonido;
	AudioClip audioclipsonido;

	bool sonidoenmarcha;
	/// <summary>
	/// Small random needle offsets, re-rolled on roughly one frame in ten.
	/// </summary>
	float angulodesviacionaguja1,angulodesviacionaguja2;
	SpriteRenderer correa;


	void Awake(){


	  TextoPlanta= GameObject.Find("PanelGENERADORLUZ/PanelPotencia/Panelinfo/TextoPlanta").GetComponent<Text> ();

	  potenciatexto=GameObject.Find("PanelGENERADORLUZ/PanelPotencia/Panelinfo/potenciatexto").GetComponent<Text> ();
	  necesitastexto=GameObject.Find("PanelGENERADORLUZ/PanelPotencia/Panelinfo/necesitastexto").GetComponent<Text> ();

	  potenciavalor=GameObject.Find("PanelGENERADORLUZ/PanelPotencia/Panelinfo/potenciavalor").GetComponent<Text> ();
	  potencianecesaria=GameObject.Find("PanelGENERADORLUZ/PanelPotencia/Panelinfo/potencianecesaria").GetComponent<Text> ();
	  textobotoncontratar=GameObject.Find("PanelGENERADORLUZ/PanelPotencia/BotonCONTRATARMASPOTENCIA/Text").GetComponent<Text> ();

	  textobotoncontratar.text=VariablesGlobales.TEXT502+" +1000w";
	  necesitastexto.text=VariablesGlobales.TEXT745;
	  potenciatexto.text=VariablesGlobales.TEXT744;


	   agujaporcentaje=GameObject.Find("PanelGENERADORLUZ/PanelGenerador/generador/aguja1").GetComponent<SpriteRenderer> ();
	  agujaporcentaje2=GameObject.Find("PanelGENERADORLUZ/PanelGenerador/generador/aguja2").GetComponent<SpriteRenderer> ();
	  correa=GameObject.Find("PanelGENERADORLUZ/PanelGenerador/generador/correa").GetComponent<SpriteRenderer> ();

	  porcentaje=GameObject.Find("PanelGENERADORLUZ/PanelGenerador/generador/dinamometro/porcentaje").GetComponent<TextMesh> ();

	  // Puts the percentage TextMesh on the UI sorting layer with order 5 so it draws above the
	  // generator sprites.
	  spritepowerporcentaje=  porcentaje.GetComponent<Renderer>();
	   spritepowerporcentaje.sortingOrder=5;
	   spritepowerporcentaje.sortingLayerName="UI";

	}

	void Start(){

	  objetosonido = Instantiate(Resources.Load("AUDIOcompresor")) as GameObject;
	  sonido= objetosonido.GetComponent<AudioSource>();
	  audioclipsonido=sonido.clip;
	  sonido.loop=true;
		sonido.volume=VariablesGlobales.VOLUMENFX;

	}
	void Update(){

		if(VariablesGlobales.mododejuego==28){

			if(!activado){
				activado=true;
				ActualizaDatosGenerador();

				if(objetosonido!=null){
					if(!sonidoenmarcha){
						sonidoenmarcha=true;
						sonido.Play();
						// Volume scales with load but is set only when playback starts: 50% load
						// with VOLUMENFX 1 gives 0.5.
						sonido.volume=(powerporcentaje*VariablesGlobales.VOLUMENFX)/100f;
					}
				}
			}

			// Any value other than -1 triggers a refresh. ActualizaDatosGenerador runs first so
			// the contracted watts are current before they are published, and the flag value is
			// passed on as the redistribution request.
			if(VariablesGlobales.actualizaPanelGenerador!=-1){
				ActualizaDatosGenerador();

				// Clears incident type 23 for the generator whose id is in column 0.
				moduloscomunes.EliminaIncidencia(23,(int)VariablesGlobales.generadores[VariablesGlobales.IdGeneradorActual,0]);

				VariablesGlobales.electricidadquedispongoahora=watioscontratados;
				VariablesGlobales.RedistribuyeElectricidad=VariablesGlobales.actualizaPanelGenerador;
				VariablesGlobales.actualizaPanelGenerador=-1;
			}

			// Above 100% load the text flickers each frame with random green and blue over a fixed
			// red.
			if(powerporcentaje>100){
				float num=UnityEngine.Random.Range(0.0f,1.0f);
				porcentaje.color=new Color(0.8f,num,num,1);
			}

			// Flipping the belt at random every frame gives a rough running effect.
			int number = UnityEngine.Random.Range(0, 2);
			if(number==0)
				correa.flipY=true;
			else
				correa.flipY=false;

			int alteraangagujaporcentaje=UnityEngine.Random.Range(0,10);
			if(alteraangagujaporcentaje==0){
				float alteracionangagujaporcentaje=UnityEngine.Random.Range(-4.0f,4.0f);
				angulodesviacionaguja1=alteracionangagujaporcentaje;
				float alteracionangagujaporcentaje2=UnityEngine.Random.Range(-4.0f,4.0f);
				angulodesviacionaguja2=alteracionangagujaporcentaje2;
			}

			agujaporcentaje.transform.eulerAngles=new Vector3(0,0,anguloaguja+(angulodesviacionaguja1*Time.deltaTime*40));
			agujaporcentaje2.transform.eulerAngles=new Vector3(0,0,anguloaguja2+(angulodesviacionaguja2*Time.deltaTime*20));

		}else{
			// Stops the sound once when the mode is left.
			if(activado){
				activado=false;

				sonido.Stop();
				sonidoenmarcha=false;

			}
		}

	}


	/// <summary>
	/// Reads required watts (column 4) and contracted watts (column 3), then stores the percentage
	/// in column 2. Integer division truncates: 1500 required of 2000 contracted gives 75.
	/// </summary>
	private void ActualizaDatosGenerador(){
		watiosnecesarios=(int)VariablesGlobales.generadores[VariablesGlobales.IdGeneradorActual,4];
		watioscontratados=(int)VariablesGlobales.generadores[VariablesGlobales.IdGeneradorActual,3];
		powerporcentaje=(watiosnecesarios*100/watioscontratados);

		VariablesGlobales.generadores[VariablesGlobales.IdGeneradorActual,2]=powerporcentaje;
		powerporcentaje=(int)VariablesGlobales.generadores[VariablesGlobales.IdGeneradorActual,2];

		potenciavalor.text=watioscontratados.ToString();

		potencianecesaria.text=watiosnecesarios.ToString();

		TextoPlanta.text=VariablesGlobales.TEXT585+": "+VariablesGlobales.generadores[VariablesGlobales.IdGeneradorActual,0];

		if(powerporcentaje>100){
			porcentaje.text=powerporcentaje.ToString("F0")+"%";
		}else{
  			porcentaje.text=powerporcentaje.ToString("F0")+"%";
		}

		// Above 90 is red, above 60 orange, otherwise green; 75 shows orange.
		if(powerporcentaje>90){
			porcentaje.color=new Color(0.9f,0,0,1);
		}else if(powerporcentaje>60){
			porcentaje.color=new Color(1f,0.5f,0,1);
		}else{
			porcentaje.color=new Color(0f,1,0,1);
		}

		// The required-watts label turns red only when demand exceeds the contract.
		if(watiosnecesarios>watioscontratados){
			potencianecesaria.color=new Color(0.9f,0,0,1);
		}else{
			potencianecesaria.color=new Color(1f,1,1,1);
		}


		// The needle angle is clamped at 110% so needles stop just past zero. Needle 1 runs 180 to
		// 0 degrees and needle 2 runs 245 to 0; at 110%, needle 1 sits at -18 and needle 2 at -24.
		int powerporcentajeaux=powerporcentaje;
		if(powerporcentajeaux>110)powerporcentajeaux=110;
		anguloaguja=180-(powerporcentajeaux*180/100);
		anguloaguja2=245-(powerporcentajeaux*245/100);

		// This sets the needles immediately; Update then repositions them each frame, using a
		// factor of 40 for the first needle's offset.
		agujaporcentaje.transform.eulerAngles=new Vector3(0,0,anguloaguja+(angulodesviacionaguja1*Time.deltaTime*20));
		agujaporcentaje2.transform.eulerAngles=new Vector3(0,0,anguloaguja2+(angulodesviacionaguja2*Time.deltaTime*20));

	}

}
