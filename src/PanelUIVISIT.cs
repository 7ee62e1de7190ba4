/*
 * Drives the main game HUD each frame, showing money, satisfaction points, level, day and a clock
 * derived from the elapsed in-day time, all read from the shared VariablesGlobales state. Update
 * also writes back derived totals (PUNTOSDEAGRADO, DINERO, horaspasadas, FPS) that other code
 * reads from the same globals. Scene objects are located by hierarchy path in Awake and Start, so
 * Update relies on Start having run first. AclaraFondo resets the hour counters and repaints the
 * background and every "SeOscurece"-tagged sprite white.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class PanelUIVISIT : MonoBehaviour {
    Text textodinero;
    Text textonodinero;
    Text textopuntosagrado;
    Text textonivel;
    Text textodia;
    Text textohora;
    Text textoinfoitem;
    Text textoinfoitem2;
    GameObject Panelnodinero;
    GameObject PanelINFOITEM;
    float contadornodinero;
    float contador, contador2;
    int puntosdeproximonivel;
    public GameObject[] objetososcuritos;
    public GameObject[] objetosblackfridays;
    GameObject fondopantalla;
    GameObject PanelINFOSUBIDADENIVEL;
    GameObject PanelINFOBLACKFRIDAY;
    GameObject PanelQUIERESMAS;
    Text QUIERESMAS;
    float incrementadordenivelfijo = 0.1f;
    float incrementadordenivel = 1.0f;
    Text ButtonRANKINGStext;
    Text ButtonDESIGNtext;
    Text ButtonCONTRATARtext;
    Text ButtonMENSAJEStext;
    Text ButtonLOGROStext;
    Text ButtonVISITARtext;
    Text ButtonFOTOtext;
    Text ButtonAJUSTEStext;
    Text ButtonSALIRtext;
    AudioSource sonido;
    GameObject objetosonido;
    AudioClip audioclipsonido;
    float deltaTime;
    bool closing;
    GameObject letreroclosing;
    GameObject letreroclosingSALIR;

    void Awake() {
        // Looked up in Awake rather than Start so the exit-button label already exists when a
        // language refresh arrives in the first Update.
        ButtonSALIRtext = GameObject.Find("PanelMENU/ButtonSALIR/Text").GetComponent<Text>();
    }

    private void Start() {
        textodinero = GameObject.Find("textodinero").GetComponent<Text>();
        textopuntosagrado = GameObject.Find("PanelPUNTOSAGRADO/textopuntosagrado").GetComponent<Text>();
        textonivel = GameObject.Find("PanelPUNTOSAGRADO/Panellevel/textonivel").GetComponent<Text>();
        textodia = GameObject.Find("PanelDIA/Paneldia/textodia").GetComponent<Text>();
        textohora = GameObject.Find("PanelDIA/textohora").GetComponent<Text>();
        fondopantalla = GameObject.Find("background");
        // GameObject.Find only returns active objects, so each sign is found while still active
        // and hidden only afterwards; reversing the order would leave the reference null.
        letreroclosing = GameObject.Find("PanelDIA/letreroclosing");
        letreroclosing.SetActive(false);
        letreroclosingSALIR = GameObject.Find("PanelDIA/letreroclosingSALIR");
        letreroclosingSALIR.SetActive(false);
    }
    void ActualizaTextosMenu() {
        ButtonSALIRtext.text = VariablesGlobales.TEXT544;
    }
    void Update() {
        if (VariablesGlobales.saliendodeljuego) {
            letreroclosingSALIR.SetActive(true);
        }
        if (VariablesGlobales.actualizaidiomamenus) {
            ActualizaTextosMenu();
        }
        // Accumulates elapsed seconds every frame.
        contador2 = contador2 + Time.deltaTime;
        if (VariablesGlobales.ActivaBlackFriday && VariablesGlobales.mododejuego == 0) {
            PanelINFOBLACKFRIDAY.SetActive(true);
        }
        VariablesGlobales.PUNTOSDEAGRADO = VariablesGlobales.PUNTOSDEAGRADOA + VariablesGlobales.PUNTOSDEAGRADOB;
        // Shows the running money counter rounded to two decimals, before DINERO is recomputed
        // from its two parts.
        textodinero.text = Math.Round(VariablesGlobales.DINEROCONTADOR, 2) + "$";
        VariablesGlobales.DINERO = VariablesGlobales.DINEROA + VariablesGlobales.DINEROB;
        float variacion = VariablesGlobales.DINEROCONTADOR - VariablesGlobales.DINERO;
        textodia.text = VariablesGlobales.TEXT4 + ": " + VariablesGlobales.DIA.ToString() + " - " + VariablesGlobales.inicialessemana;
        // Example with SEGUNDOSPORCADAHORA = 6 and HORA = 14.3: hora = 15, ceil(14.3 / 6) = 3, so
        // horacanvio = 12, the first interval is 15 - 3 = 12 and horaspasadas becomes 2. The
        // interval is then reduced to 12 - 2 * 5 = 2 and scaled by the integer 60 / 6 = 10, giving
        // "12:20".
        int hora = Mathf.CeilToInt(VariablesGlobales.HORA);
        int segundospasadoshora = VariablesGlobales.SEGUNDOSPORCADAHORA;
        int horacanvio = 9 + Mathf.CeilToInt(VariablesGlobales.HORA / segundospasadoshora);
        int intervalocanviodehora = hora - Mathf.CeilToInt(VariablesGlobales.HORA / segundospasadoshora);
        int todasloshorasadescontar = hora - intervalocanviodehora - 1;
        VariablesGlobales.horaspasadas = todasloshorasadescontar;
        intervalocanviodehora = intervalocanviodehora - (todasloshorasadescontar * (segundospasadoshora - 1));
        // An interval equal to the seconds per hour is shown as minute 0. The zero-padding check
        // below runs in either case, because it is a separate statement after the else.
        if (intervalocanviodehora == segundospasadoshora) {
            intervalocanviodehora = 0;
        } else intervalocanviodehora = intervalocanviodehora * (60 / segundospasadoshora); if (intervalocanviodehora < 10) {
            textohora.text = horacanvio.ToString() + ":0" + intervalocanviodehora.ToString();
        } else {
            textohora.text = horacanvio.ToString() + ":" + intervalocanviodehora.ToString();
        }
        textohora.color = new Color(0f, 0f, 0f, 255f);
        // Exponential moving average of frame time with weight 0.1; at a steady 0.02 s per frame
        // it settles at 0.02, so FPS reads ceil(1 / 0.02) = 50.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
        VariablesGlobales.FPS = Mathf.CeilToInt(1 / deltaTime);
        textonivel.text = VariablesGlobales.TEXT1 + ": " + VariablesGlobales.NIVEL.ToString();
        textopuntosagrado.text = VariablesGlobales.PUNTOSDEAGRADO.ToString();
    }
    void AclaraFondo() {
        VariablesGlobales.horaantigua = 0;
        VariablesGlobales.horaspasadas = 0;
        fondopantalla.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 255f);
        // The tagged set is re-queried on each call, so objects created after Start are included.
        objetososcuritos = GameObject.FindGameObjectsWithTag("SeOscurece");
        foreach (GameObject objetososcurito in objetososcuritos) {
            objetososcurito.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 255f);
        }
    }
}
