/*
 * Refreshes the achievements panel title and the achievement texts once whenever the global
 * `actualizaidiomalogros` flag is raised.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class PanelLogros : MonoBehaviour
{
    private Text texto1;
    private SpriteRenderer espaciofoto;
    private GameObject Panel;
    private AudioSource sonido;
    private GameObject objetosonido;
    private AudioClip audioclipsonido;
    private float contador;

    // Use this for initialization
    void Start () {
        texto1 = GameObject.Find("PanelLOGROS/texto1").GetComponent<Text>();




    }
	
	// Update is called once per frame
	void Update () {
        if (VariablesGlobales.actualizaidiomalogros)
        {
            // The flag is cleared first, so each request causes exactly one refresh pass.
            VariablesGlobales.actualizaidiomalogros = false;
            texto1.text = VariablesGlobales.TEXT547;
            moduloscomunes.InicializaTextosLogros();

        }
	}
}
