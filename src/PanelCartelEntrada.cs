/*
 * Writes VariablesGlobales.USERNAME into the child TextMesh and draws it on the mobiliario sorting
 * layer at order 52.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PanelCartelEntrada : MonoBehaviour
{

	TextMesh MESHTEXT;
	void Start(){
		MESHTEXT = gameObject.GetComponentInChildren<TextMesh>();
		MESHTEXT.GetComponent<Renderer>().sortingOrder= 52;
		MESHTEXT.GetComponent<Renderer>().sortingLayerName= "mobiliario";
		MESHTEXT.text = VariablesGlobales.USERNAME;
	}
}
