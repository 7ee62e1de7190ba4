/*
 * Shows VariablesGlobales.TEXT536 in the child Text at start, then on any frame with
 * IDIOMACAMBIADO set shows TEXT530 followed by "..." and clears the flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PanelSceneIdioma : MonoBehaviour
{
    private Text texto1;

    void Start()
    {
        texto1 = transform.FindChild("Text").GetComponentInChildren<Text> ();
        texto1.text = VariablesGlobales.TEXT536;
        // Clearing the flag here discards any change flagged earlier.
        VariablesGlobales.IDIOMACAMBIADO = false;
    }

    void Update()
    {
        if (VariablesGlobales.IDIOMACAMBIADO)
        {
            texto1.text = VariablesGlobales.TEXT530 + "...";
            VariablesGlobales.IDIOMACAMBIADO = false;
        }
    }
}
