/*
 * Sets the jackpot double-reward prompt once at startup, appending the current jackpot amount and
 * "$?" to the localized question.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelVideoDoble : MonoBehaviour {
    private Text texto1, texto2;
    void Start() {
        texto1 = GameObject.Find("texto1").GetComponent<Text>();
        texto2 = GameObject.Find("texto2").GetComponent<Text>();
        texto1.text = VariablesGlobales.TEXT534 + VariablesGlobales.jackpotpremio + "$?";
        texto2.text = VariablesGlobales.TEXT535;
    }
    void Update() {
    }

}
