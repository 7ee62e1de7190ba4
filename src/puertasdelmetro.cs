using UnityEngine;
/// <summary>
/// para abrir y cerrar las puertas de entrada al servicio de cerrar
/// </summary>
public class puertasdelmetro : MonoBehaviour {
	int estado; //0 cerrado 1 abriendo 2 abierto 3 cerramdose
	
	float distanciapuerta; //la distancia desplazada
	float velox= -1f;//velocidad
	float topedistanciapuerta=1.8f;//tope de la distancia
	GameObject puerta;//COG de la puerta
	
	void Start () {//aignamos la puerta
		puerta=gameObject;
	}
	
	void Update () {
		if (estado == 0 && VariablesGlobales.abrepuertasdelmetro ==1) {//toca abrir
			estado =1;
		}
		if (estado == 1) {//toca abrir
			distanciapuerta = distanciapuerta + (velox * Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO);
			puerta.transform.Translate(new Vector3(velox * Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO,0f,0f));
			if (Mathf.Abs(distanciapuerta)>topedistanciapuerta){//abrimos la puerta
				estado=2;//paramos la puerta abierta
			}
		}
		if (estado == 2 && VariablesGlobales.abrepuertasdelmetro ==2) {//puerta abierta y ordon de cerrar
			estado=3;//cerramos
			distanciapuerta=0f;
		}
		if (estado == 3) {//toca cerrar
			distanciapuerta = distanciapuerta + (velox * Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO);
			puerta.transform.Translate(new Vector3(-velox * Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO,0f,0f));
			if (Mathf.Abs(distanciapuerta)>topedistanciapuerta){//cerramo la puerta
				estado=4;//paramos la puerta cerrada
				VariablesGlobales.ordendeirsemetro=true;//y PERMITIMOS A LSO CLIENTES IRSE
			}
		}
	}
}
