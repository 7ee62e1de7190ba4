/*
 * Shows the purchase panel for a plant while the game is in mode 7. Start looks up the panel's
 * texts and its buy button by hierarchy path, so those objects must exist and be active when Start
 * runs. Each frame in mode 7, Update rewrites the price, description and required level from
 * VariablesGlobales and enables the buy button only when the player's level is high enough.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class PanelComprarPlanta : MonoBehaviour
{
	private Text textodescripcion;
	private Text textodescripcionpreciodecompra;
	private Text textonivelnecesario;
	private Text textoponunapuerta;

	private Text precio;

	private GameObject Panelsindinero;

	private float preciodeventaproductos;

    private GameObject BotonComprar;
    private GameObject BotonSalir;



    void Start()
	{

		precio = GameObject.Find ("PanelCOMPRARPLANTA/Panelcomprarplanta/preciodecomprarplanta").GetComponent<Text>();
		textodescripcion = GameObject.Find ("PanelCOMPRARPLANTA/Panelcomprarplanta/textopreciocomprarplanta").GetComponent<Text>();
		textodescripcionpreciodecompra = GameObject.Find ("PanelCOMPRARPLANTA/Panelcomprarplanta/textocomprarplanta").GetComponent<Text>();
		textonivelnecesario      = GameObject.Find ("PanelCOMPRARPLANTA/Panelcomprarplanta/textonivelnecesario").GetComponent<Text>();
		textoponunapuerta     = GameObject.Find ("PanelCOMPRARPLANTA/Panelcomprarplanta/textoponunapuerta").GetComponent<Text>();

        BotonComprar = GameObject.Find ("PanelCOMPRARPLANTA/ButtonOK");
	}

	void Update()
	{
		if (VariablesGlobales.mododejuego == 7) {
			textodescripcion.text = VariablesGlobales.TEXT19;

			precio.text = VariablesGlobales.preciodecompradeplanta.ToString ()+"$";

			textodescripcionpreciodecompra.text   = VariablesGlobales.TEXT20 + " " + VariablesGlobales.plantaacomprar.ToString ();

			textonivelnecesario.text = VariablesGlobales.TEXT3 + " " + VariablesGlobales.niveldecompradeplanta.ToString ();

			textoponunapuerta.text = "("+VariablesGlobales.TEXT660+")";

			// When the player's level reaches the required level (e.g. level 5 with 5 required),
			// the level line is blanked and the button shown; below it the button is hidden and
			// the level line stays visible.
			if (VariablesGlobales.NIVEL>=VariablesGlobales.niveldecompradeplanta) {
				

				textonivelnecesario.text = string.Empty;

                BotonComprar.SetActive(true);
			} else {
                BotonComprar.SetActive(false);
            }
		}


	}
}
