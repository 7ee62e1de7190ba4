/*
 * Shows the jackpot result text and, after the spin, pays the prize and moves on to another scene.
 * Update clears the bottom text on activation and shows a waiting message until all three digits
 * are set. It then builds the prize and starts a four-second wait that adds the money, saves it
 * and loads a scene chosen by ad readiness.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class jackpotmachine : MonoBehaviour {

	private Text textoinferior;
	private bool arrancado;


	// Use this for initialization
	void Start () {
		textoinferior = GameObject.Find("TEXTOINFERIOR").GetComponent<Text>();
		textoinferior.text = VariablesGlobales.TEXT532;
	}
	
	// Update is called once per frame
	void Update () {
		if (VariablesGlobales.jackpotactivado){
			if (!arrancado){
				arrancado = true;
				textoinferior.text = string.Empty;
			}
			// -1 marks a reel that has not reported; once all three are set the flag is cleared,
			// so the prize is built and paid only once.
			if (VariablesGlobales.jackpotunidades!=-1 && VariablesGlobales.jackpotdecenas!=-1 && VariablesGlobales.jackpotcentenas!=-1){
				VariablesGlobales.jackpotactivado = false;
				// The digits are joined as text, so hundreds 2, tens 0 and units 7 give "207" and
				// a prize of 207.
				VariablesGlobales.jackpotpremio = int.Parse(VariablesGlobales.jackpotcentenas.ToString()+VariablesGlobales.jackpotdecenas.ToString()+VariablesGlobales.jackpotunidades.ToString());
				textoinferior.text = VariablesGlobales.TEXT533 + VariablesGlobales.jackpotpremio.ToString() + "$";
				StartCoroutine(Espera1segundo());
			} else {
				textoinferior.text = VariablesGlobales.TEXT589;
			}
		}
	}

	private IEnumerator Espera1segundo() {
		yield return new WaitForSeconds(4f);
		moduloscomunes.SumaDinero(VariablesGlobales.jackpotpremio);
		PlayerPrefs.SetFloat("DINEROA",VariablesGlobales.DINEROA );
		PlayerPrefs.SetFloat("DINEROB",VariablesGlobales.DINEROB);
		GameObject.Find ("LevelControl").GetComponent<moduloscomunes> ().GuardaPlayerPrefsenFicheroGUAR ();

		if (Advertisement.isReady()){
				if (!VariablesGlobales.AdsDesactivadas){
					Application.LoadLevel("VideoDoble");
				} else {
					Application.LoadLevel("VideoDobleLoading");
				}
		} else {
			Application.LoadLevel("VideoDobleLoading");
		}
	}
}
