/*
 * Shows a loading label whose trailing dots grow by one every 0.8 seconds, and through a coroutine
 * that waits one second it loads the scene named level1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CargaLevel1 : MonoBehaviour {
    Text TextoLOADING;
    string puntitos = "...";
    /// <summary>
    /// Seconds left until the next dot is appended; reset to 0.8 after each one.
    /// </summary>
    float contador = 0.8f;

    // Use this for initialization
    void Start () {
	   TextoLOADING= GameObject.Find("TextoLOADING").GetComponent<Text>();
       TextoLOADING.text = puntitos;
	}
	
	// Update is called once per frame
	void Update () {
        StartCoroutine(Espera1segundo());
        if (TextoLOADING != null)
        {
            contador = contador - Time.deltaTime;
            if (contador < 0)
            {
                puntitos = puntitos + ".";
                TextoLOADING.text = VariablesGlobales.TEXT530 + puntitos;
                contador = 0.8f;
            }
            
        }
    }

	IEnumerator Espera1segundo()
	{
		yield return new WaitForSeconds (1f);
		Application.LoadLevel ("level1");
	}
}
