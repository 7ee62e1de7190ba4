using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// parpadeo de los letreros de texto a modo de cartelito.
/// </summary>
public class parpadeotexto : MonoBehaviour {
	Text textoparpadeo;
	string mitexto;
	public bool semuestra;
	float contador=0;


	void Start () {
		textoparpadeo =GetComponent<Text>();
		mitexto=textoparpadeo.text;

	}

	void FixedUpdate () {
		contador=contador+Time.deltaTime;
		if (contador>0.5f){
			contador=0f;
			if (semuestra){
				semuestra=false;
				textoparpadeo.text=string.Empty;
			}else{
				semuestra=true;
				textoparpadeo.text=mitexto;
			}
		}
	}
}
