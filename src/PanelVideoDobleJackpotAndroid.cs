/*
 * Same jackpot prompt as the non-Android panel, with path-qualified lookups, and refreshed
 * whenever actualizajackpotvideoandroid is raised so a changed jackpot amount or language is
 * shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelVideoDobleJackpotAndroid : MonoBehaviour {
    private Text texto1, texto2;
    void Start() {
        texto1 = GameObject.Find("PanelVideoJackpot/texto1").GetComponent<Text>();
        texto2 = GameObject.Find("PanelVideoJackpot/texto2").GetComponent<Text>();
        texto1.text = VariablesGlobales.TEXT534 + VariablesGlobales.jackpotpremio + "$?";
        texto2.text = VariablesGlobales.TEXT535;
    }
    void Update() {
        if (VariablesGlobales.actualizajackpotvideoandroid) {
            // Cleared first, so the texts are rebuilt once per request instead of every frame.
            VariablesGlobales.actualizajackpotvideoandroid = false;
            texto1.text = VariablesGlobales.TEXT534 + VariablesGlobales.jackpotpremio + "$?";
            texto2.text = VariablesGlobales.TEXT535;
        }
    }
}
