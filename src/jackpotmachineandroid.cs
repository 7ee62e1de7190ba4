/*
 * Settles a finished jackpot spin without any on-screen text. Once all three reel digits are set
 * it builds the prize from them. Four seconds later it adds the money, saves it and hands control
 * to the level's moduloscomunes: a jackpot video mode when an ad is ready, otherwise the payout
 * without a video followed by normal play.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class jackpotmachineandroid : MonoBehaviour {

	private bool arrancado;


	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (VariablesGlobales.jackpotactivado){
			if (!arrancado){
				arrancado = true;
			}
            if (VariablesGlobales.jackpotunidades!=-1 && VariablesGlobales.jackpotdecenas!=-1 && VariablesGlobales.jackpotcentenas!=-1){
                // Clearing the flag first keeps later frames from starting the coroutine again.
                VariablesGlobales.jackpotactivado = false;
                VariablesGlobales.jackpotpremio = int.Parse(VariablesGlobales.jackpotcentenas.ToString()+VariablesGlobales.jackpotdecenas.ToString()+VariablesGlobales.jackpotunidades.ToString());
                StartCoroutine(Espera1segundo());
			}
		}
	}

	private IEnumerator Espera1segundo() {
		yield return new WaitForSeconds(4f);
		moduloscomunes.SumaDinero(VariablesGlobales.jackpotpremio);
		PlayerPrefs.SetFloat("DINEROA",VariablesGlobales.DINEROA );
		PlayerPrefs.SetFloat("DINEROB",VariablesGlobales.DINEROB);

        if (Advertisement.isReady()){
			GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoJACKPOTVIDEO();
		} else {
            GameObject.Find("LevelControl").GetComponent<moduloscomunes>().SumaJackpotSinVerVideo();
			GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoJuegoenMarcha();
		}
	}
}
