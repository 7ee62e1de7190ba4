/*
 * Drives the loading screen. Awake loads the saved general config unless a restart was requested,
 * in which case it marks a new player instead, then loads language texts and shows products.
 * Update keeps the Steam panel in sync with the user name, animates a growing dots label, and
 * starts a single four-second wait that loads the Idioma scene for new players or Main otherwise.
 */
using UnityEngine.UI;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class EsperaPantallaInicioyCarga : MonoBehaviour {

	private Text TextoLOADING;
	private GameObject PanelSteam;
	private Text usuariosteam;
	private string puntitos="...";
	float contador=0.8f;
	private bool esperaIniciada=false;
			
	void Awake () { 
		if(VariablesGlobales.ReiniciaJuego==false){
			GameObject.Find("LevelControl").GetComponent<moduloscomunes>().CargarPlayerConfigGenerales(); 
		}
		else{
			VariablesGlobales.NUEVOJUGADOR=true;
		}
		GameObject.Find("LevelControl").GetComponent<CargaTextosIdiomas>().CargarTextosporIdioma(-1);		
		GameObject.Find("LevelControl").GetComponent<moduloscomunes>().MuestraProductos();		
	}

	void Start () {
		PanelSteam=GameObject.Find("PanelSteam");
		usuariosteam=GameObject.Find("PanelSteam/Text").GetComponent<Text>();
		TextoLOADING = GameObject.Find("TextoLOADING").GetComponent<Text>();
		TextoLOADING.text=puntitos;
	}
	
	void Update () {	

		if (VariablesGlobales.VERSIONPARASTEAM){
			if (VariablesGlobales.STEAMUSERNAME!=string.Empty && VariablesGlobales.STEAMUSERNAME!=null){
				PanelSteam.SetActive(true);
				usuariosteam.text=VariablesGlobales.STEAMUSERNAME;
			}
			else{
				PanelSteam.SetActive(false);
			}
		}

		// esperaIniciada limits the wait coroutine to one start per enable; OnDisable clears it so
		// that re-enabling starts the wait again.
		if (!esperaIniciada){
			esperaIniciada=true;
			StartCoroutine (Espera1segundo ());
		}
		GameObject.Find("LevelControl").GetComponent<moduloscomunes>().CreaCorazonesyBilletes();		
		
		GameObject.Find("LevelControl").GetComponent<moduloscomunes>().DesplazaProductos();		
	
		// Starting from three dots, one dot is added each time the 0.8 s countdown drops below
		// zero, so after about 1.6 s the label shows five dots.
		if (TextoLOADING!=null){	
			contador-=Time.deltaTime;
			if (contador < 0) {
				puntitos=puntitos+".";
				TextoLOADING.text=puntitos;
				contador=0.8f;
			}
		}		
	}	
	void OnDisable () {
		esperaIniciada=false;
	}
	IEnumerator Espera1segundo() {
		yield return new WaitForSeconds (4);		
		if (VariablesGlobales.NUEVOJUGADOR == true){//comprueba si es nuevo jugador, para mostrar idioma.			
			UnityEngine.SceneManagement.SceneManager.LoadScene ("Idioma");			
		} else{			
			UnityEngine.SceneManagement.SceneManager.LoadScene ("Main");
		}
	}	
}
