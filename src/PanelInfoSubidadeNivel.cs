/*
 * Announces a level-up and then returns to normal play. While `subistedenivel` is set and the mode
 * is 0 or 4, it plays a sound, shows the reached level and tries to load an unlock image for that
 * level, then clears the flag. The else branch then counts frame time and calls
 * `ActivaModoJuegoenMarcha` after more than 6 seconds.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class PanelInfoSubidadeNivel : MonoBehaviour {

    private Text texto1;
    private Text texto2;
    private Text texto3;
    private GameObject Panel;
    private SpriteRenderer spritemarca;
    private AudioSource sonido;
    private GameObject objetosonido;
    private AudioClip audioclipsonido;

    private bool activado;
    private float contadorcierre;
    // Use this for initialization
    void Start () {
        texto1 = GameObject.Find("PanelINFOSUBIDADENIVEL/texto1").GetComponent<Text>();
        texto2 = GameObject.Find("PanelINFOSUBIDADENIVEL/texto2").GetComponent<Text>();
        texto3 = GameObject.Find("PanelINFOSUBIDADENIVEL/texto3").GetComponent<Text>();
        // Looks up the "Image" child of this panel's own object, not a global path.
        spritemarca =   gameObject.transform.FindChild("Image").GetComponent<SpriteRenderer>();


        objetosonido = Instantiate(Resources.Load("AUDIOsubidadenivel")) as GameObject;
        sonido = objetosonido.GetComponent<AudioSource>();
        audioclipsonido = sonido.clip;
    }
	
	// Update is called once per frame
	void Update () {
		if (VariablesGlobales.subistedenivel)
        {
            if (VariablesGlobales.mododejuego == 0 || VariablesGlobales.mododejuego == 4)
            {
                if (!activado)
                {
                    activado = true;
                    contadorcierre = 0;
                    sonido.volume = VariablesGlobales.VOLUMENFX;
                    sonido.Play();
                    texto1.text = VariablesGlobales.TEXT521;
                    // The second line appends the current level number after a space.
                    texto2.text = VariablesGlobales.TEXT522 + " " + VariablesGlobales.NIVEL;
                    Debug.Log("alcanzado el nivel: " + VariablesGlobales.NIVEL);
                    // Builds the resource name from the level, so level 5 loads
                    // "desbloqueonivel5".
                    string nombresprite = "desbloqueonivel" + VariablesGlobales.NIVEL;
                    spritemarca.sprite = Resources.Load<Sprite>(nombresprite);
                    // The unlock caption is shown only when a sprite exists for this level.
                    // Otherwise the third line is emptied.
                    if (spritemarca.sprite != null)
                    {
                        texto3.text = VariablesGlobales.TEXT523;
                    }
                    else
                    {
                        texto3.text = string.Empty;
                    }
                    // Clearing the flag switches later frames to the countdown branch.
                    VariablesGlobales.subistedenivel = false;

                }
            }
        }
		else
        {
            if (activado)
            {
                contadorcierre = contadorcierre + Time.deltaTime;
                // After more than 6 seconds, play resumes once and the state resets.
                if (contadorcierre > 6)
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
