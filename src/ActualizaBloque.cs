/*
 * Shows and swaps one building's demolish buttons each frame from global game state. When
 * VariablesGlobales.mododejuego becomes 1, the demolish button is shown once and the root object's
 * name is recorded. While the mode stays on, a matching VariablesGlobales.bloqueademoler replaces
 * that button with the confirm button. Leaving the mode hides both.
 */
using UnityEngine;

public class ActualizaBloque : MonoBehaviour {

	bool activado;
	GameObject botondemoler;
    GameObject botonconfirmardemoler;
    string nombrebloq;

    // Use this for initialization
    public void Start () {
		botondemoler = transform.FindChild("BOTONdemoler").gameObject;
        botonconfirmardemoler = transform.FindChild("BOTONconfirmardemoler").gameObject;
        if (botondemoler != null)
        {
			botondemoler.SetActive(false);
			activado = false;
		}
        if (botonconfirmardemoler != null)
        {
            botonconfirmardemoler.SetActive(false);
        }
    }
	
	// Update is called once per frame
	public void Update () {
		if (VariablesGlobales.mododejuego == 1) {
			if (!activado) {
				if (botondemoler != null) {
					botondemoler.SetActive (true);
					activado = true;
					// The root object's name is the building's identity, compared below with the
					// globally picked block.
					nombrebloq = transform.root.gameObject.name;
					
				}
			} else {
				if (VariablesGlobales.bloqueademoler == nombrebloq) {
					if (botondemoler != null) {
							botondemoler.SetActive (false);
					}
				    if (botonconfirmardemoler != null)
				        {	
					botonconfirmardemoler.SetActive (true);
				    }
			    }
		    }

		} else {
			// activado makes hiding happen once on leaving the mode rather than every frame; it
			// clears only when the demolish button exists.
			if (activado) {	
				if (botondemoler != null) {
					botondemoler.SetActive (false);
					activado = false;
				}
			    if (botonconfirmardemoler != null)
			    {
				botonconfirmardemoler.SetActive (false);
			    }
		    }
		}

	}
}
