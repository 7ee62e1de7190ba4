/*
 * Drives one digit reel of a three-reel jackpot, with the behaviour chosen by whether the object
 * is named CENTENAS, DECENAS or UNIDADES. Shared VariablesGlobales flags sequence it. Setting
 * jackpotactivado starts a spin with random speed values, and Update then calls cambianumero at a
 * slowing pace while Aparece shows the matching child digit. When the pace passes a limit,
 * pasaresultado writes this reel's result to a global and clears inicializanumerosjackpot, and
 * setting that flag true again later resets the reel to 1 and clears all three results.
 */
using UnityEngine;

public class jackpotnumeroandroid : MonoBehaviour
{
	/// <summary>
	/// Taken by index in Start: the first AudioSource on the object plays on digits 0 and 5, and
	/// the second plays when the reel stops.
	/// </summary>
	private AudioSource jackpot, cash;
	private float veloy = -2.0f;
	private float disty = 8.3f;
	private GameObject n1, n2, n3, n4, n5, n6, n7, n8, n9, n0;
	private GameObject mascercano;
	private float midist;
	private bool calculadistancia;
	private bool finalizado;
	private float deceleration;
	private bool lanzado;
	private float contador;
	private float posicioncentral = 218.0f;
	private bool inicializado = true;
	/// <summary>
	/// Each counter starts at 5, and only the one matching this object's name is ever changed.
	/// </summary>
	private int unidadencurso = 5;
	private int decenaencurso = 5;
	private int centenaencurso = 5;

	void Start ()
	{
		n1 = transform.FindChild ("1").gameObject;
		n2 = transform.FindChild ("2").gameObject;
		n3 = transform.FindChild ("3").gameObject;
		n4 = transform.FindChild ("4").gameObject;
		n5 = transform.FindChild ("5").gameObject;		
		n6 = transform.FindChild ("6").gameObject;
		n7 = transform.FindChild ("7").gameObject;
		n8 = transform.FindChild ("8").gameObject;
		n9 = transform.FindChild ("9").gameObject;
		n0 = transform.FindChild ("0").gameObject;

		AudioSource[] audios = GetComponents<AudioSource> ();

		jackpot = audios [0];
		cash = audios [1];
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Runs only after pasaresultado has set inicializado false, so it cannot fire before the
		// first spin has ended.
		if (VariablesGlobales.inicializanumerosjackpot == true && inicializado == false) {
			Aparece (1);
			if (gameObject.name == "CENTENAS") {
				centenaencurso = 1;
			}

			if (gameObject.name == "DECENAS") {
				decenaencurso = 1;
			}

			if (gameObject.name == "UNIDADES") {
				unidadencurso = 1;
			}			
		
			inicializado = true;
			finalizado = false;
			lanzado = false;
			VariablesGlobales.jackpotcentenas = -1;
			VariablesGlobales.jackpotdecenas = -1;
			VariablesGlobales.jackpotunidades = -1;
			VariablesGlobales.jackpotpremio = 0;
		}
				
		if (VariablesGlobales.jackpotactivado == true && lanzado == false) {	
			// veloy is the wait in seconds between digit steps, and adding deceleration every
			// frame lengthens it; starting at 0.0005 with 0.001 added per frame, it passes 0.2
			// after about 200 frames.
			deceleration = Random.Range (0.001f, 0.002f);
			veloy = Random.Range (0.0005f, 0.001f);		
			lanzado = true;
			contador = veloy;
		}

		if (lanzado == true) {
			veloy += deceleration;
		
			// contador counts down real time and is reloaded with the current veloy, so each step
			// waits longer than the one before.
			if (veloy < 0.2f) {
				contador -= Time.deltaTime;
				if (contador < 0) {
					cambianumero ();
					contador = veloy;
				}
			}
		
			// finalizado stops the stop sound and the result from repeating on later frames while
			// lanzado stays true.
			if (veloy >= 0.2f && finalizado == false) {		
				finalizado = true;
				cash.volume = VariablesGlobales.VOLUMENFX;
				cash.Play ();
				pasaresultado ();
					
			}
		}
	}
	
	private void pasaresultado ()
	{
		if (gameObject.name == "CENTENAS") {
			// The hundreds digit is folded into 0 to 3, so 8 gives 1 and 9 gives 2.
			if (centenaencurso == 1 || centenaencurso == 5 || centenaencurso == 8) {
				VariablesGlobales.jackpotcentenas = 1;
			}

			if (centenaencurso == 0 || centenaencurso == 4 || centenaencurso == 7) {
				VariablesGlobales.jackpotcentenas = 0;
			}

			if (centenaencurso == 2 || centenaencurso == 9) {
				VariablesGlobales.jackpotcentenas = 2;
			}

			if (centenaencurso == 3 || centenaencurso == 6) {
				VariablesGlobales.jackpotcentenas = 3;
			}
		}
				
		if (gameObject.name == "DECENAS") {
			VariablesGlobales.jackpotdecenas = decenaencurso;
		}
			
		if (gameObject.name == "UNIDADES") {
			VariablesGlobales.jackpotunidades = unidadencurso;
		}
		
		// Clearing both flags arms the reset branch in Update for the next time the global flag is
		// set true.
		inicializado = false;
		VariablesGlobales.inicializanumerosjackpot = false;
	}
	
	private void cambianumero ()
	{
		// Advances only this reel's counter, wrapping 9 back to 0, then shows the new digit.
		if (gameObject.name == "UNIDADES") {
			unidadencurso += 1;
			if (unidadencurso > 9) {
				unidadencurso = 0;
			}
			Aparece (unidadencurso);
		}
		
		if (gameObject.name == "DECENAS") {
			decenaencurso += 1;
			if (decenaencurso > 9) {
				decenaencurso = 0;
			}
			Aparece (decenaencurso);
		}
		
		if (gameObject.name == "CENTENAS") {
			centenaencurso += 1;
			if (centenaencurso > 9) {
				centenaencurso = 0;
			}
			Aparece (centenaencurso);
		}		
	}
	
	private void Aparece (int num)
	{
		// All ten digits are hidden first so that exactly one stays visible; a num outside 0 to 9
		// leaves none shown.
		n0.SetActive (false);
		n1.SetActive (false);
		n2.SetActive (false);
		n3.SetActive (false);
		n4.SetActive (false);
		n5.SetActive (false);
		n6.SetActive (false);
		n7.SetActive (false);
		n8.SetActive (false);
		n9.SetActive (false);

		if (num == 0) {
			n0.SetActive (true);
		}

		if (num == 1) {
			n1.SetActive (true);
		}
		
		if (num == 2) {
			n2.SetActive (true);
		}
		
		if (num == 3) {
			n3.SetActive (true);
		}
		
		if (num == 4) {
			n4.SetActive (true);
		}
		
		if (num == 5) {
			n5.SetActive (true);
		}
		
		if (num == 6) {
			n6.SetActive (true);
		}
		
		if (num == 7) {
			n7.SetActive (true);
		}
		
		if (num == 8) {
			n8.SetActive (true);
		}
		
		if (num == 9) {
			n9.SetActive (true);
		}

		if (num == 0 || num == 5) {
			jackpot.volume = VariablesGlobales.VOLUMENFX;
			jackpot.Play ();
		}
	}
	
	private void muevenumero (GameObject numero, GameObject numeroenlacola)
	{
		numero.transform.position = new Vector3 (numero.transform.position.x, numero.transform.position.y + veloy, 0);

		if (numero.transform.position.y < -135) {			
			numero.transform.position = new Vector3 (numero.transform.position.x, numeroenlacola.transform.position.y + disty, 0);

			if(numero==n0 || numero==n5){
					jackpot.volume = VariablesGlobales.VOLUMENFX;
					jackpot.Play ();
				}
		}
	}
}
