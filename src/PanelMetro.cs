/*
 * Drives the metro screen shown while VariablesGlobales.mododejuego is 24. It shows which of seven
 * lines are owned and offers the rest for sale at one shared price. Start caches the buy buttons,
 * their price labels and the line sprites on the map by hierarchy path. Update repaints on first
 * entry into the mode and again whenever VariablesGlobales.actualizaPanelMETRO is set. Ownership
 * is read from column 0 of VariablesGlobales.metros, where a value of 1 means owned, at row
 * indices 1 to 7.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class PanelMetro : MonoBehaviour {

	/// <summary>
	/// Cleared whenever the mode is not 24, so the panel repaints once on each entry into the metro
	/// screen.
	/// </summary>
	bool activado;
	GameObject PanelMETRO;
	
	GameObject BotonComprarLinea1;
	GameObject BotonComprarLinea2;
	GameObject BotonComprarLinea3;
	GameObject BotonComprarLinea4;
	GameObject BotonComprarLinea5;
	GameObject BotonComprarLinea6;
	GameObject BotonComprarLinea7;

	Text textoboton1;
	Text textoboton2;
	Text textoboton3;
	Text textoboton4;
	Text textoboton5;
	Text textoboton6;
	Text textoboton7;

	Text precioeficacia;
	Text precioagilidad;
	Text preciocomprarvehiculo;
	SpriteRenderer imagenfurgoneta;
	SpriteRenderer imagenempleado;

	SpriteRenderer linea1;
	SpriteRenderer linea2;
	SpriteRenderer linea3;
	SpriteRenderer linea4;
	SpriteRenderer linea5;
	SpriteRenderer linea6;
	SpriteRenderer linea7;


	void Start ()
	{
		PanelMETRO = GameObject.Find ("PanelMETRO");

		BotonComprarLinea1 = GameObject.Find ("PanelMETRO/PanelLineas/BotonCOMPRARLINEA1");
		BotonComprarLinea2 = GameObject.Find ("PanelMETRO/PanelLineas/BotonCOMPRARLINEA2");
		BotonComprarLinea3 = GameObject.Find ("PanelMETRO/PanelLineas/BotonCOMPRARLINEA3");
		BotonComprarLinea4 = GameObject.Find ("PanelMETRO/PanelLineas/BotonCOMPRARLINEA4");
		BotonComprarLinea5 = GameObject.Find ("PanelMETRO/PanelLineas/BotonCOMPRARLINEA5");
		BotonComprarLinea6 = GameObject.Find ("PanelMETRO/PanelLineas/BotonCOMPRARLINEA6");
		BotonComprarLinea7 = GameObject.Find ("PanelMETRO/PanelLineas/BotonCOMPRARLINEA7");

		textoboton1 = GameObject.Find ("PanelMETRO/PanelLineas/BotonCOMPRARLINEA1/Precio").GetComponent<Text>();
		textoboton2 = GameObject.Find ("PanelMETRO/PanelLineas/BotonCOMPRARLINEA2/Precio").GetComponent<Text>();
		textoboton3 = GameObject.Find ("PanelMETRO/PanelLineas/BotonCOMPRARLINEA3/Precio").GetComponent<Text>();
		textoboton4 = GameObject.Find ("PanelMETRO/PanelLineas/BotonCOMPRARLINEA4/Precio").GetComponent<Text>();
		textoboton5 = GameObject.Find ("PanelMETRO/PanelLineas/BotonCOMPRARLINEA5/Precio").GetComponent<Text>();
		textoboton6 = GameObject.Find ("PanelMETRO/PanelLineas/BotonCOMPRARLINEA6/Precio").GetComponent<Text>();
		textoboton7 = GameObject.Find ("PanelMETRO/PanelLineas/BotonCOMPRARLINEA7/Precio").GetComponent<Text>();

		linea1 = GameObject.Find ("PanelMETRO/PanelLineas/plano/linea1").GetComponent<SpriteRenderer>();
		linea2 = GameObject.Find ("PanelMETRO/PanelLineas/plano/linea2").GetComponent<SpriteRenderer>();
		linea3 = GameObject.Find ("PanelMETRO/PanelLineas/plano/linea3").GetComponent<SpriteRenderer>();
		linea4 = GameObject.Find ("PanelMETRO/PanelLineas/plano/linea4").GetComponent<SpriteRenderer>();
		linea5 = GameObject.Find ("PanelMETRO/PanelLineas/plano/linea5").GetComponent<SpriteRenderer>();
		linea6 = GameObject.Find ("PanelMETRO/PanelLineas/plano/linea6").GetComponent<SpriteRenderer>();
		linea7 = GameObject.Find ("PanelMETRO/PanelLineas/plano/linea7").GetComponent<SpriteRenderer>();
	}

	/// <summary>
	/// Both update methods run in the same frame after the flag is cleared, so the buttons and the
	/// map always reflect the same ownership state.
	/// </summary>
	void Update ()
	{
		if (VariablesGlobales.mododejuego == 24) {
			if (activado == false || VariablesGlobales.actualizaPanelMETRO == true) {

				VariablesGlobales.actualizaPanelMETRO = false;

				activado = true;

				PanelMETRO.SetActive (true);

				ActualizaBotones ();
				ActualizaLineas ();

			}
		} else {			
			activado = false;	
		}
	}

	/// <summary>
	/// An owned line is drawn opaque white. Any other value in column 0 draws it light grey
	/// (200/255 per channel) at 0.3 alpha, so unbought lines show faded on the map.
	/// </summary>
	void ActualizaLineas(){

		if (VariablesGlobales.metros [1, 0] == 1) {
			linea1.color = new Color (1, 1, 1, 1);
		} else {
			linea1.color = new Color (200 / 255f, 200 / 255f, 200 / 255f, 0.3f);
		}

		if (VariablesGlobales.metros [2, 0] == 1) {
			linea2.color = new Color (1, 1, 1, 1);
		} else {
			linea2.color = new Color (200 / 255f, 200 / 255f, 200 / 255f, 0.3f);
		}

		if (VariablesGlobales.metros [3, 0] == 1) {
			linea3.color = new Color (1, 1, 1, 1);
		} else {
			linea3.color = new Color (200 / 255f, 200 / 255f, 200 / 255f, 0.3f);
		}

		if (VariablesGlobales.metros [4, 0] == 1) {
			linea4.color = new Color (1, 1, 1, 1);
		} else {
			linea4.color = new Color (200 / 255f, 200 / 255f, 200 / 255f, 0.3f);
		}

		if (VariablesGlobales.metros [5, 0] == 1) {
			linea5.color = new Color (1, 1, 1, 1);
		} else {
			linea5.color = new Color (200 / 255f, 200 / 255f, 200 / 255f, 0.3f);
		}

		if (VariablesGlobales.metros [6, 0] == 1) {
			linea6.color = new Color (1, 1, 1, 1);
		} else {
			linea6.color = new Color (200 / 255f, 200 / 255f, 200 / 255f, 0.3f);
		}

		if (VariablesGlobales.metros [7, 0] == 1) {
			linea7.color = new Color (1, 1, 1, 1);
		} else {
			linea7.color = new Color (200 / 255f, 200 / 255f, 200 / 255f, 0.3f);
		}

	}

	/// <summary>
	/// The price goes up by 500 for each owned entry counted from index 0 up to lineasmetromaximas
	/// - 1, starting from 500. With two lines owned, each remaining line costs 500 + 500 * 2 =
	/// 1500.
	/// </summary>
	void ActualizaBotones(){
		int comprados = 0;
		for (int i = 0; i < VariablesGlobales.lineasmetromaximas; i++) {

			if (VariablesGlobales.metros [i, 0] == 1) {
				comprados++;
			}
		}
		int precio = 500 + (500 * comprados);

		// Owned lines have their buy button hidden and their label left untouched. Unowned ones
		// show the button with the shared price, so buying any line raises the price of all the
		// others at the next repaint.
		if (VariablesGlobales.metros [1, 0] == 1) {

			BotonComprarLinea1.SetActive (false);


		} else {
			BotonComprarLinea1.SetActive (true);
			textoboton1.text = precio.ToString();
		}

		if (VariablesGlobales.metros [2, 0] == 1) {
			
			BotonComprarLinea2.SetActive (false);


		} else {
			BotonComprarLinea2.SetActive (true);
			textoboton2.text = precio.ToString();
		}

		if (VariablesGlobales.metros [3, 0] == 1) {
			
			BotonComprarLinea3.SetActive (false);


		} else {
			BotonComprarLinea3.SetActive (true);
			textoboton3.text = precio.ToString();
		}

		if (VariablesGlobales.metros [4, 0] == 1) {
			
			BotonComprarLinea4.SetActive (false);


		} else {
			BotonComprarLinea4.SetActive (true);
			textoboton4.text = precio.ToString();
		}

		if (VariablesGlobales.metros [5, 0] == 1) {
			
			BotonComprarLinea5.SetActive (false);


		} else {
			BotonComprarLinea5.SetActive (true);
			textoboton5.text = precio.ToString();
		}

		if (VariablesGlobales.metros [6, 0] == 1) {
			
			BotonComprarLinea6.SetActive (false);


		} else {
			BotonComprarLinea6.SetActive (true);
			textoboton6.text = precio.ToString();
		}

		if (VariablesGlobales.metros [7, 0] == 1) {
			
			BotonComprarLinea7.SetActive (false);


		} else {
			BotonComprarLinea7.SetActive (true);
			textoboton7.text = precio.ToString();
		}
	}
}
