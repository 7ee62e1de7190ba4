using UnityEngine;

/// <summary>
/// para actualizar el letrero del parking de plazas libres
/// </summary>
public class parkinkletreroplazas : MonoBehaviour {
	TextMesh plazaslibres;
	TextMesh completolibre;
	bool activado;
	float contador;

	void Awake(){//asociamos los gameobjects a las variables para ganar rapidez en el juego
		plazaslibres = transform.FindChild("plazaslibres").gameObject.GetComponent<TextMesh>(); 
		plazaslibres.GetComponent< Renderer > ().sortingOrder = 201;
		plazaslibres.GetComponent< Renderer > ().sortingLayerName = "coches";
		completolibre = transform.FindChild("completolibre").gameObject.GetComponent<TextMesh>(); 
		completolibre.GetComponent< Renderer > ().sortingOrder = 201; 
		completolibre.GetComponent< Renderer > ().sortingLayerName = "coches";
	}

	void Start(){//ponemos los letreros vacion hasta que actualiceen el letrero
		if (!activado) {
			completolibre.text ="--";
			plazaslibres.text ="--";
		}
	}

	public void ActivaLetreroParking(){//cuando es de noche se actualiza el parking con el aviso
		activado=true;
		plazaslibres.text =VariablesGlobales.plazaslibresdeparking.ToString();
		if (VariablesGlobales.plazaslibresdeparking>0){
			completolibre.text =VariablesGlobales.TEXT702;
			completolibre.color=new Color(0f,255f,0f,255f);
		}else{
			completolibre.text =VariablesGlobales.TEXT703;
			completolibre.color=new Color(255f,0f,0f,255f);
		}
	}

	void Update () {
		if (activado){
			contador=contador+Time.deltaTime;
			if (contador>5){
				contador=0f;
			}
		}
	}
}
