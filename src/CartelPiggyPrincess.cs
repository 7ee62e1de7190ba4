/*
 * Opens an external store page when this object is clicked, only while mododejuego is 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CartelPiggyPrincess : MonoBehaviour {
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	
	void OnMouseDown(){
		if (VariablesGlobales.mododejuego==0){
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.bratevel.piggyprincess");
		}
	}
	
}
