using UnityEngine;

public class detieneemisor : MonoBehaviour {

	public float topecontador;

	private float contador;
	private ParticleEmitter emitter;
	private bool detenido;



	// Use this for initialization
	void Start () {


		emitter = gameObject.GetComponentInChildren<ParticleEmitter> ();

	}
	
	// Update is called once per frame
	void Update () {


		if (!detenido) {

			contador += Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;

			if (contador>topecontador){
				detenido=true;
				emitter.emit=false;
			}
		}

	}
}
