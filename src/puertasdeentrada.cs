using UnityEngine;

public class puertasdeentrada : MonoBehaviour {
	int estado; //0 cerrado 1 abriendo 2 abierto 3 cerramdose

	float distanciapuerta; //la distancia desplazada
	float velox= -2f;//velocidad
	float topedistanciapuerta=2.8f;//tope de la distancia
	GameObject puerta;//COG de la puerta
	GameObject hojaizquierda;
	GameObject hojaderecha;
	float contadorcierre;//para hacer esperar al pesonaje

	void Start () {
		puerta=gameObject;
		hojaizquierda=puerta.transform.FindChild("puertaizquierda").gameObject;
		hojaderecha=puerta.transform.FindChild("puertaderecha").gameObject;
	}

	void Update () {
		if (estado == 0 && VariablesGlobales.abrepuertasdeentrada ==1) {//toca abrir
			estado =1;
		}
		if (estado == 1) {//toca abrir
			if (distanciapuerta>-topedistanciapuerta){//abrimos la puerta
				hojaizquierda.transform.Translate(new Vector3(velox * Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO,0f,0f));
				hojaderecha.transform.Translate(new Vector3(-velox * Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO,0f,0f));
				distanciapuerta = distanciapuerta + (velox * Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO);
			}else{
				estado=2;//paramos la puerta abierta
			}
		}
		if (estado == 2) {//puerta abierta
			contadorcierre = contadorcierre + Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;//para dar tiempo a entrar al personaje
			if (contadorcierre>2){//se ha abierto y hemos esperao al cliente
				VariablesGlobales.abrepuertasdeentrada=-1;//de momeneto paramos a los clientes
				contadorcierre =0f;
				estado=3;//cerramos
			}
		}
		if (estado == 3) {//toca cerrar
			if (VariablesGlobales.abrepuertasdeentrada ==1) {
				estado =1;
			}else{
				if (distanciapuerta<0){//cerramo la puerta
					hojaizquierda.transform.Translate(new Vector3(-velox * Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO,0f,0f));
					hojaderecha.transform.Translate(new Vector3(velox * Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO,0f,0f));
					distanciapuerta = distanciapuerta - (velox * Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO);
				}else{
					estado=0;//paramos la puerta cerrada
				}
			}
		}
	}
}
