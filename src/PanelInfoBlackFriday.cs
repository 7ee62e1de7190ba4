/*
 * Shows a one-off notice and then returns to normal play. When `ActivaBlackFriday` is set, the
 * mode is 0 and `HORA` exceeds 0.5, it plays a sound, fills three texts from the global strings
 * and clears the flag. Once the flag is cleared, the else branch accumulates frame time and calls
 * `ActivaModoJuegoenMarcha` after more than 7 seconds.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class PanelInfoBlackFriday : MonoBehaviour
{
    private Text texto1;
    private Text texto2;
    private Text texto3;
    private GameObject Panel;
    private AudioSource sonido;
    private GameObject objetosonido;
    private AudioClip audioclipsonido;

    private bool activado;
    /// <summary>
    /// Seconds elapsed since the notice was shown. It is reset each time the notice appears.
    /// </summary>
    private float contadorcierre;
    // Use this for initialization
    void Start () {
        texto1 = GameObject.Find("PanelINFOBLACKFRIDAY/texto1").GetComponent<Text>();
        texto2 = GameObject.Find("PanelINFOBLACKFRIDAY/texto2").GetComponent<Text>();
        texto3 = GameObject.Find("PanelINFOBLACKFRIDAY/texto3").GetComponent<Text>();

        // Creates a sound object from the `Resources` prefab when the panel starts. The prefab
        // must carry an `AudioSource`.
        objetosonido = Instantiate(Resources.Load("AUDIOsubidadenivel")) as GameObject;
        sonido = objetosonido.GetComponent<AudioSource>();
        audioclipsonido = sonido.clip;
    }
	
	// Update is called once per frame
	void Update () {
		if (VariablesGlobales.ActivaBlackFriday)
        {
            if (VariablesGlobales.mododejuego == 0)
            {
                if (VariablesGlobales.HORA > 0.5f)
                {
                    if (!activado)
                    {
                        activado = true;
                        contadorcierre = 0;
                        sonido.volume = VariablesGlobales.VOLUMENFX;
                        sonido.Play();
                        texto1.text = VariablesGlobales.TEXT524;
                        texto2.text = VariablesGlobales.TEXT525;
                        texto3.text = VariablesGlobales.TEXT526;
                        // Clearing the flag means the next frames take the else branch and start
                        // the closing countdown.
                        VariablesGlobales.ActivaBlackFriday = false;
                    }
                }
            }
        }
		else
        {
            if (activado)
            {
                contadorcierre = contadorcierre + Time.deltaTime;

                // After more than 7 seconds, the panel deactivates its state and returns to the
                // running mode exactly once.
                if (contadorcierre > 7)
                {
                    activado = false;
                    GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoJuegoenMarcha();

                   
                }
            }
            else
            {
                activado = false;
                
            }

        }

    }
}
