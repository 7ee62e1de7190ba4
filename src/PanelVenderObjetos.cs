/*
 * Shows the object-sale panel when actualizapanelvendergenero's counterpart flag
 * actualizapanelvenderobjetos is raised, pricing the sale at half of costeproductoactual. The
 * result goes into the same precioventaestanteria global that the shelf panel uses, so the last
 * panel shown sets the price.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class PanelVenderObjetos : MonoBehaviour {
    Text textodescripcionpreciodeventa;
    Text preciodeventa;
    GameObject PanelVenderOBJ;
    float preciodeventaproductos;


    void Start() {
        preciodeventa = GameObject.Find("PanelVENDEROBJETOS/Panelvender/preciodeventa").GetComponent<Text>();
        textodescripcionpreciodeventa = GameObject.Find("PanelVENDEROBJETOS/Panelvender/textoprecioventa").GetComponent<Text>();
        textodescripcionpreciodeventa.text = VariablesGlobales.TEXT18;
        // Located while active, then hidden, because GameObject.Find skips inactive objects.
        PanelVenderOBJ = GameObject.Find("PanelVENDEROBJETOS");
        PanelVenderOBJ.SetActive(false);
    }
    void Update() {
        if (VariablesGlobales.actualizapanelvenderobjetos) {
            VariablesGlobales.actualizapanelvenderobjetos = false;
            PanelVenderOBJ.SetActive(true);
            float costeobjeto = VariablesGlobales.costeproductoactual;
            // Example: a cost of 15 gives a sale price of 7.5.
            preciodeventaproductos = costeobjeto / 2;
            preciodeventa.text = preciodeventaproductos.ToString();
            VariablesGlobales.precioventaestanteria = preciodeventaproductos;
        }
    }

}
