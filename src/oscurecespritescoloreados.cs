using UnityEngine;

/// <summary>
/// para oscurecer sprites de color segun pase el dia, similar a lo que hacen con los mapas sin color
/// </summary>
public class oscurecespritescoloreados : MonoBehaviour {
	float nri; 
	float nbi;
	float ngi;
	float nroriginal;
	float ngoriginal;
	float nboriginal;
	SpriteRenderer estesprite;
	int horaantigua;
	float incrementador=0.05f;
	bool cambionoche;

	void Start () {
		estesprite = GetComponent<SpriteRenderer>();
		if (estesprite != null) {
			nri = estesprite.color.r;
			ngi = estesprite.color.g;
			nbi = estesprite.color.b;
			nroriginal = nri;
			ngoriginal = ngi;
			nboriginal = nbi;
		}
	}

	void Update () {//oscurecemos el color segun la hora, pero solo si estamos en modo urbano diurno o en el parking de noche.
		if (VariablesGlobales.mododejuego.Equals(5)){//remontamos las variables para el dia proximo en el segundo marteau no en politica, cuando estamos mirando el diario.
			horaantigua=0;
			incrementador=0.05f;
			nri = nroriginal;
			ngi = ngoriginal;
			nbi = nboriginal;
		}

		if ((VariablesGlobales.mododejuego.Equals(0)||VariablesGlobales.mododejuego.Equals(3)||VariablesGlobales.mododejuego.Equals(4))) {
			if (VariablesGlobales.horaspasadas>5){
				cambionoche=true;
				if (VariablesGlobales.horaspasadas>horaantigua){
					horaantigua=VariablesGlobales.horaspasadas;
					float nuevavariacion=VariablesGlobales.horaspasadas*(0.05f*incrementador);
					nri=nri-nuevavariacion;
					ngi=ngi-nuevavariacion;
					nbi=nbi-nuevavariacion;
					
					if (nri<0){nri=0;}
					if (ngi<0){ngi=0;}
					if (nbi<0){nbi=0;}
					incrementador=incrementador+incrementador;
					estesprite.color = new Color(nri,ngi,nbi,255f);
				}
			}else if (cambionoche){//remontamos a positivo los valroes del objeto
				estesprite.color = new Color(nroriginal,ngoriginal,nboriginal,255f);
				cambionoche=false;
			}
		}
	}
}
