/*
 * Animates the jackpot lever and starts the reels. A click sets the global jackpotactivado, and
 * the lever then swings forward to 40 degrees about x and back to 0. Another script must set
 * inicializapalancajackpot to relight the LED and clear jackpotactivado before the next round.
 */
using UnityEngine;

public class jackpotpalanca : MonoBehaviour
{
	private BoxCollider2D palanca;
	private bool activada;
	private GameObject led, mipalanca;
	private int rotando;
	private bool retrocede;
	private AudioSource tiradelapalanca;

	void Start ()
	{
		led = GameObject.Find ("ledpalanca");
		mipalanca = GameObject.Find ("jackpotpalanca");
		palanca = GameObject.Find ("jackpotpalanca").GetComponent<BoxCollider2D> ();

		VariablesGlobales.jackpotcentenas = -1;
		VariablesGlobales.jackpotdecenas = -1;
		VariablesGlobales.jackpotunidades = -1;
		VariablesGlobales.jackpotpremio = 0;

		AudioSource[] audios = GetComponents<AudioSource> ();

		tiradelapalanca = audios [0];
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The flag is consumed here, so the reset runs once per request.
		if (VariablesGlobales.inicializapalancajackpot == true) {
			VariablesGlobales.inicializapalancajackpot = false;
			led.SetActive (true);
			retrocede = false;
			activada = false;
			VariablesGlobales.jackpotactivado = false;
			mipalanca.transform.eulerAngles = new Vector3 (0, 0, 0);
		}
		
		if (activada == true) {
			if (retrocede == true) {
				float deltaacction = Time.deltaTime * 100;
				
				mipalanca.transform.Rotate (-deltaacction, 0, 0);
				
				// Rotating back past 0 wraps the angle to near 360, so values above 350 also count
				// as having arrived.
				if (mipalanca.transform.eulerAngles.x < 2.0f || mipalanca.transform.eulerAngles.x > 350.0f) {
					mipalanca.transform.eulerAngles = new Vector3 (0, 0, 0);
					activada = false;
				}

			} else {	
				float deltaacction = Time.deltaTime * 100;
				
				mipalanca.transform.Rotate (deltaacction, 0, 0);
				
				if (mipalanca.transform.eulerAngles.x > 40)
				{
					mipalanca.transform.eulerAngles = new Vector3 (40, 0, 0);	
					retrocede=true;
				}
					
			}
		}
	}	

	void OnMouseDown(){
		// Clicks are ignored while the lever is still moving.
		if (activada == false) {			
			activada = true;
			retrocede = false;
			VariablesGlobales.jackpotactivado = true;	
			led.SetActive(false);
			tiradelapalanca.volume=VariablesGlobales.VOLUMENFX;
			tiradelapalanca.Play();
		}
	}
}
