/*
 * Fills in and shows the shelf-sale panel whenever another script raises
 * actualizapanelvendergenero. The sale price is half the listed price of each product on the
 * selected shelf plus half the shelf's own value, and it is stored in precioventaestanteria for
 * whatever performs the sale. The panel also shows the current brand sprite. BuscarMarca selects
 * the first brand of the current category from a given index onward and loads its sprite.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class PanelVenderGenero : MonoBehaviour {
    Text textodescripcioncontenido;
    Text textodescripcioncapacidad;
    Text textodescripcionpreciodeventa;
    Text contenido;
    Text capacidad;
    Text preciodeventa;
    GameObject PanelVenderGen;
    GameObject imagenmarca;
    float preciodeventaproductos;

    void Start() {
        textodescripcioncontenido = GameObject.Find("PanelVENDERGENERO/Panelestanteria/textocontenido").GetComponent<Text>();
        textodescripcioncapacidad = GameObject.Find("PanelVENDERGENERO/Panelestanteria/textocapacidad").GetComponent<Text>();
        textodescripcionpreciodeventa = GameObject.Find("PanelVENDERGENERO/Panelestanteria/textoprecioventa").GetComponent<Text>();
        textodescripcioncontenido.text = VariablesGlobales.TEXT17;
        textodescripcioncapacidad.text = VariablesGlobales.TEXT16;
        textodescripcionpreciodeventa.text = VariablesGlobales.TEXT18;
        contenido = GameObject.Find("PanelVENDERGENERO/Panelestanteria/contenido").GetComponent<Text>();
        capacidad = GameObject.Find("PanelVENDERGENERO/Panelestanteria/capacidad").GetComponent<Text>();
        preciodeventa = GameObject.Find("PanelVENDERGENERO/Panelestanteria/preciodeventa").GetComponent<Text>();
        // Found before being deactivated, since GameObject.Find cannot locate inactive objects;
        // later Updates only reactivate it.
        PanelVenderGen = GameObject.Find("PanelVENDERGENERO");
        imagenmarca = GameObject.Find("PanelVENDERGENERO/Panelmarcas/imagenmarca");
        PanelVenderGen.SetActive(false);
    }
    void Update() {
        if (VariablesGlobales.actualizapanelvendergenero) {
            // The flag is cleared right away, so the panel is rebuilt once per request rather than
            // every frame.
            VariablesGlobales.actualizapanelvendergenero = false;
            PanelVenderGen.SetActive(true);
            contenido.text = VariablesGlobales.cantidadactualgeneroestanteria.ToString();
            capacidad.text = VariablesGlobales.capacidadactualestanteria.ToString();
            string contenidoestanteria = VariablesGlobales.contenidoestanterias[VariablesGlobales.IdActualSeleccionado];
            preciodeventaproductos = 0;
            if (contenidoestanteria != string.Empty) {
                // Shelf contents are concatenated 4-character product indices; integer division
                // means any trailing characters short of a full 4 are ignored.
                int numeroelementosenestanteria = contenidoestanteria.Length / 4;
                int indicedestanteria = 0;
                for (int indice = 0; indice < numeroelementosenestanteria; indice++) {
                    string val = contenidoestanteria.Substring(indicedestanteria, 4);
                    indicedestanteria = indicedestanteria + 4;
                    // Column 4 of the product table holds the price; entries that are null add
                    // nothing to the total.
                    string valorproductoestanteria = VariablesGlobales.productos[int.Parse(val), 4];
                    if (valorproductoestanteria != null) {
                        // Example: contents "00030012" with prices "10" and "4" for products 3 and
                        // 12 add 5 + 2 = 7.
                        preciodeventaproductos = preciodeventaproductos + float.Parse(valorproductoestanteria) / 2;
                    }
                }
            }
            int preciodeventaestanteria = VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 9];
            // The shelf value is an int, so it is halved with integer division before being added:
            // a value of 7 contributes 3, for a total of 10 in the example above.
            preciodeventaproductos = preciodeventaproductos + preciodeventaestanteria / 2;
            preciodeventa.text = preciodeventaproductos.ToString();
            VariablesGlobales.precioventaestanteria = preciodeventaproductos;
            if (VariablesGlobales.MarcaActual > -1) {
                VariablesGlobales.ImagenMarcaActual = VariablesGlobales.marcas[VariablesGlobales.MarcaActual, 1];
                // The sprite path is "brand name/image name" under Resources; only the image name
                // is refreshed here, and the brand name comes from whatever last set
                // NombreMarcaActual.
                Sprite imagendemarca = Resources.Load<Sprite>(VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenMarcaActual);
                imagenmarca.GetComponent<SpriteRenderer>().sprite = imagendemarca;
            } else {
                imagenmarca.GetComponent<SpriteRenderer>().sprite = null; }
        }
    }
    /// <summary>
    /// Scans brand rows from indicemarcaestanteria up to marcasdisponiblestotales and takes the
    /// first whose column 2 equals CategoriaActual as text, copying its index, level (column 5),
    /// name and image into the globals.
    /// </summary>
    int BuscarMarca(int indicemarcaestanteria, bool buscaproducto) {
        for (int indice = indicemarcaestanteria; indice < VariablesGlobales.marcasdisponiblestotales; indice++) {
            if (VariablesGlobales.marcas[indice, 2] == VariablesGlobales.CategoriaActual.ToString()) {
                VariablesGlobales.MarcaActual = indice;
                VariablesGlobales.NivelMarcaActual = int.Parse(VariablesGlobales.marcas[indice, 5]);
                VariablesGlobales.NombreMarcaActual = VariablesGlobales.marcas[indice, 0];
                VariablesGlobales.ImagenMarcaActual = VariablesGlobales.marcas[indice, 1];
                Sprite imagendemarca = Resources.Load<Sprite>(VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenMarcaActual);
                imagenmarca.GetComponent<SpriteRenderer>().sprite = imagendemarca;
                return indice;
            }
        }
        // Reached when no brand matches; 0 is also a valid match index, so callers cannot tell the
        // two cases apart from the return value.
        return 0;
    }
}
