/*
 * Drives the courier-company screen shown while VariablesGlobales.mododejuego is 23, filling
 * labels, prices, images and level indicators for the company selected by
 * VariablesGlobales.IdMensajeriaActual. Start caches every UI object once by hierarchy path.
 * Update repaints the panel the first frame the mode is entered, and again whenever other code
 * sets VariablesGlobales.actualizaPanelMENSAJERIA. Vehicle count, efficiency level and agility
 * level come from columns 0, 1 and 2 of that company's row in VariablesGlobales.mensajeria.
 * ActualizaEficacia and ActualizaAgilidad also write the current upgrade prices back into shared
 * globals.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class PanelMensajeria : MonoBehaviour {

	/// <summary>
	/// Set once the panel has been painted for the current visit to mode 23, and cleared whenever
	/// the mode changes, so re-entering the screen triggers a fresh repaint.
	/// </summary>
	bool activado;
	GameObject PanelMENSAJERIA;
	
	GameObject BotonEficaciaVehiculos;
	GameObject BotonAgilidad;
	GameObject BotonCOMPRARFURGONETA;
	GameObject BotonRIGHTempresa;
	GameObject BotonLEFTempresa;

	Text nombreproducto;
	Text textotitulo;
	Text textoeficacia;
	Text textoagilidad;
	Text textonumerovehiculos;
	Text textovehiculos;
	Text textobotonmejorareficacia;
	Text textobotonmejoraragilidad;
	Text textobotoncomprarvehiculo;
	Text precioeficacia;
	Text precioagilidad;
	Text preciocomprarvehiculo;
	SpriteRenderer imagenfurgoneta;
	SpriteRenderer imagenempleado;
	/// <summary>
	/// The seven efficiency indicator renderers, EN1 to EN7; each one is lit when the efficiency
	/// level reaches its own number.
	/// </summary>
	SpriteRenderer EN1;
	SpriteRenderer EN2;
	SpriteRenderer EN3;
	SpriteRenderer EN4;
	SpriteRenderer EN5;
	SpriteRenderer EN6;
	SpriteRenderer EN7;
	/// <summary>
	/// The seven agility indicator renderers, AN1 to AN7, lit in the same way from the agility
	/// level.
	/// </summary>
	SpriteRenderer AN1;
	SpriteRenderer AN2;
	SpriteRenderer AN3;
	SpriteRenderer AN4;
	SpriteRenderer AN5;
	SpriteRenderer AN6;
	SpriteRenderer AN7;

	int mieficacia;
	int miagilidad;

	/// <summary>
	/// GameObject.Find only returns active objects, so each of these path lookups needs the
	/// PanelMENSAJERIA hierarchy active when Start runs. A path that is not found leaves null, and
	/// the GetComponent call on it then throws.
	/// </summary>
	void Start () 
	{
		PanelMENSAJERIA = GameObject.Find ("PanelMENSAJERIA");

		BotonEficaciaVehiculos = GameObject.Find ("PanelMENSAJERIA/Panelfurgoneta/PanelMejorarVehiculos/BotonEFICACIA");
		BotonAgilidad = GameObject.Find ("PanelMENSAJERIA/Panelempleado/PanelAgilidad/BotonAGILIDAD");
		BotonCOMPRARFURGONETA = GameObject.Find ("PanelMENSAJERIA/Panelfurgoneta/PanelComprarVehiculos/BotonCOMPRARFURGONETA");

		BotonRIGHTempresa = GameObject.Find ("PanelMENSAJERIA/Panelfurgoneta/BotonRIGHTempresa");
		BotonLEFTempresa = GameObject.Find ("PanelMENSAJERIA/Panelfurgoneta/BotonLEFTempresa");

		textotitulo = GameObject.Find ("PanelMENSAJERIA/TITULO").GetComponent<Text>();
		textotitulo.text = VariablesGlobales.TEXT700;

		textoeficacia = GameObject.Find ("PanelMENSAJERIA/Panelfurgoneta/PanelMejorarVehiculos/textoeficacia").GetComponent<Text>();
		textoagilidad = GameObject.Find ("PanelMENSAJERIA/Panelempleado/PanelAgilidad/textoagilidad").GetComponent<Text>();

		textobotonmejorareficacia = GameObject.Find ("PanelMENSAJERIA/Panelfurgoneta/PanelMejorarVehiculos/BotonEFICACIA/Text").GetComponent<Text>();
		textobotonmejoraragilidad = GameObject.Find ("PanelMENSAJERIA/Panelempleado/PanelAgilidad/BotonAGILIDAD/Text").GetComponent<Text>();
		textobotoncomprarvehiculo = GameObject.Find ("PanelMENSAJERIA/Panelfurgoneta/PanelComprarVehiculos/BotonCOMPRARFURGONETA/Text").GetComponent<Text>();

		textonumerovehiculos = GameObject.Find ("PanelMENSAJERIA/Panelfurgoneta/PanelComprarVehiculos/textonumerovehiculos").GetComponent<Text>();
		textovehiculos = GameObject.Find ("PanelMENSAJERIA/Panelfurgoneta/PanelComprarVehiculos/textovehiculos").GetComponent<Text>();

		precioeficacia = GameObject.Find ("PanelMENSAJERIA/Panelfurgoneta/PanelMejorarVehiculos/BotonEFICACIA/Precio").GetComponent<Text>();
		precioagilidad = GameObject.Find ("PanelMENSAJERIA/Panelempleado/PanelAgilidad/BotonAGILIDAD/Precio").GetComponent<Text>();
		preciocomprarvehiculo = GameObject.Find ("PanelMENSAJERIA/Panelfurgoneta/PanelComprarVehiculos/BotonCOMPRARFURGONETA/Precio").GetComponent<Text>();

		imagenfurgoneta = GameObject.Find ("PanelMENSAJERIA/Panelfurgoneta/imagenfurgoneta").GetComponent<SpriteRenderer>();
		imagenempleado = GameObject.Find ("PanelMENSAJERIA/Panelempleado/imagenempleado").GetComponent<SpriteRenderer>();


		EN1 = GameObject.Find ("PanelMENSAJERIA/Panelfurgoneta/PanelMejorarVehiculos/N1").GetComponent<SpriteRenderer>();

		EN2 = GameObject.Find ("PanelMENSAJERIA/Panelfurgoneta/PanelMejorarVehiculos/N2").GetComponent<SpriteRenderer>();
		EN3 = GameObject.Find ("PanelMENSAJERIA/Panelfurgoneta/PanelMejorarVehiculos/N3").GetComponent<SpriteRenderer>();
		EN4 = GameObject.Find ("PanelMENSAJERIA/Panelfurgoneta/PanelMejorarVehiculos/N4").GetComponent<SpriteRenderer>();
		EN5 = GameObject.Find ("PanelMENSAJERIA/Panelfurgoneta/PanelMejorarVehiculos/N5").GetComponent<SpriteRenderer>();
		EN6 = GameObject.Find ("PanelMENSAJERIA/Panelfurgoneta/PanelMejorarVehiculos/N6").GetComponent<SpriteRenderer>();
		EN7 = GameObject.Find ("PanelMENSAJERIA/Panelfurgoneta/PanelMejorarVehiculos/N7").GetComponent<SpriteRenderer>();

		AN1 = GameObject.Find ("PanelMENSAJERIA/Panelempleado/PanelAgilidad/N1").GetComponent<SpriteRenderer>();
		AN2 = GameObject.Find ("PanelMENSAJERIA/Panelempleado/PanelAgilidad/N2").GetComponent<SpriteRenderer>();
		AN3 = GameObject.Find ("PanelMENSAJERIA/Panelempleado/PanelAgilidad/N3").GetComponent<SpriteRenderer>();
		AN4 = GameObject.Find ("PanelMENSAJERIA/Panelempleado/PanelAgilidad/N4").GetComponent<SpriteRenderer>();
		AN5 = GameObject.Find ("PanelMENSAJERIA/Panelempleado/PanelAgilidad/N5").GetComponent<SpriteRenderer>();
		AN6 = GameObject.Find ("PanelMENSAJERIA/Panelempleado/PanelAgilidad/N6").GetComponent<SpriteRenderer>();
		AN7 = GameObject.Find ("PanelMENSAJERIA/Panelempleado/PanelAgilidad/N7").GetComponent<SpriteRenderer>();
	}

	void Update ()
	{
		
		if (VariablesGlobales.mododejuego == 23) {

			// Both keys must go down in the same frame; when they do, this adds 1000 money and 500
			// agrado points through moduloscomunes.
			if (Input.GetKeyDown ("space")&&Input.GetKeyDown ("return")){
				moduloscomunes.SumaDinero (1000);
				moduloscomunes.SumaPuntosdeAgrado (500);
			}

			// The refresh flag is cleared before the repaint, so a single request produces exactly
			// one repaint. A request raised while another mode is active is handled on the next
			// entry into mode 23.
			if (activado == false || VariablesGlobales.actualizaPanelMENSAJERIA == true) {

				VariablesGlobales.actualizaPanelMENSAJERIA = false;

				activado = true;

				PanelMENSAJERIA.SetActive (true);



				// Each of the four known company ids gets a matching employee and van sprite. Any
				// other id leaves the previous sprites in place.
				switch (VariablesGlobales.IdMensajeriaActual) {

				case 0:
					imagenempleado.sprite = Resources.Load<Sprite> ("empleadorepartidor4");
					imagenfurgoneta.sprite = Resources.Load<Sprite> ("camioneta4");
					break;

				case 1:
					imagenempleado.sprite = Resources.Load<Sprite> ("empleadorepartidor2");
					imagenfurgoneta.sprite = Resources.Load<Sprite> ("camioneta2");
					break;

				case 2:
					imagenempleado.sprite = Resources.Load<Sprite> ("empleadorepartidor");
					imagenfurgoneta.sprite = Resources.Load<Sprite> ("camioneta1");
					break;

				case 3:
					imagenempleado.sprite = Resources.Load<Sprite> ("empleadorepartidor3");
					imagenfurgoneta.sprite = Resources.Load<Sprite> ("camioneta3");
					break;
				}

				// The arrow buttons mark the ends of the company list. At id 0 the left arrow is
				// hidden, and at the last id (empresasdemensajeriaexistentes - 1) the right arrow
				// is hidden, so browsing can't step outside 0 to that last id.
				if (VariablesGlobales.IdMensajeriaActual == 0) {

					BotonLEFTempresa.SetActive (false);

				} else {

					BotonLEFTempresa.SetActive (true);
				}

				if (VariablesGlobales.IdMensajeriaActual == VariablesGlobales.empresasdemensajeriaexistentes-1) {

					BotonRIGHTempresa.SetActive (false);

				} else {

					BotonRIGHTempresa.SetActive (true);

				}


					
				//ACTUALIZA TEXTOS Y PRECIOS
				textoagilidad.text = VariablesGlobales.TEXT581;
				textoeficacia.text = VariablesGlobales.TEXT579;

				textobotonmejorareficacia.text = VariablesGlobales.TEXT586;
				textobotonmejoraragilidad.text = VariablesGlobales.TEXT586;

				textobotoncomprarvehiculo.text = VariablesGlobales.TEXT540;

				textovehiculos.text = VariablesGlobales.TEXT701;

				// Column 0 of the company's row holds its vehicle count, shown as plain text.
				textonumerovehiculos.text = VariablesGlobales.mensajeria[VariablesGlobales.IdMensajeriaActual, 0].ToString();

				// The vehicle price rises by 300 per company index from a base of 600; for
				// example, id 2 gives 600 + 2 * 300 = 1200. Unlike the upgrade prices, it is shown
				// without a "$" suffix.
				int valor = 600 + ((VariablesGlobales.IdMensajeriaActual) * 300);
				preciocomprarvehiculo.text = valor.ToString ();

				// These are called after the shared labels are set, so each upgrade section
				// repaints its price, indicators and button from the current level.
				ActualizaEficacia ();
				ActualizaAgilidad ();

			}
		} else {			
			// Clearing activado here is what makes the next switch into mode 23 repaint the panel.
			activado = false;	
		}
	}





	/// <summary>
	/// The efficiency level from column 1 sets the next upgrade price as (level + 1) * 100; level 3
	/// gives 400. That price is stored in VariablesGlobales.costeeficaciaempleadoactual as well as
	/// displayed.
	/// </summary>
	void ActualizaEficacia(){

		mieficacia = VariablesGlobales.mensajeria [VariablesGlobales.IdMensajeriaActual, 1];

		int valor = ((mieficacia+1) * 100);

		VariablesGlobales.costeeficaciaempleadoactual = valor;
		precioeficacia.text = valor.ToString()+"$";

		// Each indicator N gets the "botonUIa" sprite once the level is at least N, and "botonUIb"
		// otherwise; level 3 lights EN1 to EN3 and leaves EN4 to EN7 unlit.
		if (mieficacia >= 1) {
			EN1.sprite = Resources.Load<Sprite> ("botonUIa");
		} else {
			EN1.sprite = Resources.Load<Sprite> ("botonUIb");
		}

		if (mieficacia >= 2) {
			EN2.sprite = Resources.Load<Sprite> ("botonUIa");
		} else {
			EN2.sprite = Resources.Load<Sprite> ("botonUIb");
		}

		if (mieficacia >= 3) {
			EN3.sprite = Resources.Load<Sprite> ("botonUIa");
		} else {
			EN3.sprite = Resources.Load<Sprite> ("botonUIb");
		}

		if (mieficacia >= 4) {
			EN4.sprite = Resources.Load<Sprite> ("botonUIa");
		} else {
			EN4.sprite = Resources.Load<Sprite> ("botonUIb");
		}

		if (mieficacia >= 5) {
			EN5.sprite = Resources.Load<Sprite> ("botonUIa");
		} else {
			EN5.sprite = Resources.Load<Sprite> ("botonUIb");
		}

		if (mieficacia >= 6) {
			EN6.sprite = Resources.Load<Sprite> ("botonUIa");
		} else {
			EN6.sprite = Resources.Load<Sprite> ("botonUIb");
		}

		// Level 7 fills the last indicator and hides the upgrade button, so the efficiency level
		// can't be raised past 7 from this panel.
		if (mieficacia >= 7) {
			EN7.sprite = Resources.Load<Sprite> ("botonUIa");
			BotonEficaciaVehiculos.SetActive (false);
		} else {
			EN7.sprite = Resources.Load<Sprite> ("botonUIb");
			BotonEficaciaVehiculos.SetActive (true);
		}

	}

	/// <summary>
	/// Follows the same pattern as ActualizaEficacia but reads agility from column 2 and uses 150
	/// per step, so level 0 costs 150 and level 4 costs 750. The price is stored in
	/// VariablesGlobales.costeagilidadempleadoactual.
	/// </summary>
	void ActualizaAgilidad(){

	
		miagilidad = VariablesGlobales.mensajeria [VariablesGlobales.IdMensajeriaActual, 2];

		int valor = ((miagilidad+1) * 150);

		VariablesGlobales.costeagilidadempleadoactual = valor;
		precioagilidad.text = valor.ToString()+"$";


		if (miagilidad >= 1) {
			AN1.sprite = Resources.Load<Sprite> ("botonUIa");
		} else {
			AN1.sprite = Resources.Load<Sprite> ("botonUIb");
		}

		if (miagilidad >= 2) {
			AN2.sprite = Resources.Load<Sprite> ("botonUIa");
		} else {
			AN2.sprite = Resources.Load<Sprite> ("botonUIb");
		}

		if (miagilidad >= 3) {
			AN3.sprite = Resources.Load<Sprite> ("botonUIa");
		} else {
			AN3.sprite = Resources.Load<Sprite> ("botonUIb");
		}

		if (miagilidad >= 4) {
			AN4.sprite = Resources.Load<Sprite> ("botonUIa");
		} else {
			AN4.sprite = Resources.Load<Sprite> ("botonUIb");
		}

		if (miagilidad >= 5) {
			AN5.sprite = Resources.Load<Sprite> ("botonUIa");
		} else {
			AN5.sprite = Resources.Load<Sprite> ("botonUIb");
		}

		if (miagilidad >= 6) {
			AN6.sprite = Resources.Load<Sprite> ("botonUIa");
		} else {
			AN6.sprite = Resources.Load<Sprite> ("botonUIb");
		}

		// As with efficiency, reaching level 7 hides the agility upgrade button.
		if (miagilidad >= 7) {
			AN7.sprite = Resources.Load<Sprite> ("botonUIa");
			BotonAgilidad.SetActive (false);
		} else {
			AN7.sprite = Resources.Load<Sprite> ("botonUIb");
			BotonAgilidad.SetActive (true);
		}

	}

}
