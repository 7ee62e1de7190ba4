/*
 * Drives one achievement row. The row reads its achievement index from its own object name, then
 * shows the entry's label with a `$` amount. It sets the button and background from the entry's
 * state: "0", "1" or "2".
 */
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class PanelLogrosBoton : MonoBehaviour
{
    private Text texto1;
    private Text textoboton;
    private SpriteRenderer espaciofoto;
    private Button Boton;
    private AudioSource sonido;
    private GameObject objetosonido;
    private AudioClip audioclipsonido;

    private bool actualizado;
    private string nombre;
    private Image fondopanel;
    private float contadoractualizacion = 1;

    // Use this for initialization
    void Start()
    {
        texto1 = transform.FindChild("texto1").GetComponentInChildren<Text>();
        Boton = transform.FindChild("Button").GetComponentInChildren<Button>();
        textoboton = transform.FindChild("Button/Text").GetComponentInChildren<Text>();
        // The index is the two characters at positions 10–11 of the object name, so the name must
        // be at least 12 characters long. For example, a name ending in "07" at that position
        // gives index 7.
        nombre = transform.name.Substring(10, 2);
        fondopanel=gameObject.GetComponent<Image>();
    }

    // Update is called once per frame
    void Update()
    {
        texto1.text = VariablesGlobales.TEXT547;
        // When the global value differs from this row's index, the row is marked for refresh and
        // the global value is reset to 0.
        if (VariablesGlobales.actualizalogros!=int.Parse(nombre))
        {
            actualizado = false;
            VariablesGlobales.actualizalogros = 0;
        }

        if (!actualizado)
        {
            texto1.text = VariablesGlobales.logros[int.Parse(nombre), 0] +" ("+ VariablesGlobales.logros[int.Parse(nombre), 1]+"$)";
            actualizado = true;

            string recibido = VariablesGlobales.logros[int.Parse(nombre), 2];
            // State "0" hides the button.
            if (recibido=="0")
            {

                Boton.gameObject.SetActive(false);
               
            }
            // State "1" shows the button with the claim label and tints the background to about
            // (0.08, 0.78, 0).
            if (recibido == "1")
            {
                
                Boton.gameObject.SetActive(true);
                textoboton.text = VariablesGlobales.TEXT548;
                fondopanel.color = new Color(20f / 255f, 200f / 255f, 0f);
            }
            // State "2" leaves the button visible but not clickable, with the second label.
            if (recibido == "2")
            {
              
                Boton.interactable = false;
                textoboton.text = VariablesGlobales.TEXT549;
                fondopanel.color = new Color(0f, 250f, 0f);
            }

        }
    }
}
