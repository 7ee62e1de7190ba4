/*
 * A clickable question-mark bubble bound to the character that was current when it was created.
 * Clicking it, or another component pointing VariablesGlobales.interroganteactivado at it, reports
 * that character's id for 0.3 seconds and plays a pickup sound. It removes itself after 10
 * seconds.
 */
using UnityEngine;

public class bocadillointerrogante : MonoBehaviour {

	private int mipersonaje;
	private BoxCollider2D BotonCollider;
	private AudioSource sonido;
	private GameObject objetosonido;
	private AudioClip audioclipsonido;
	private float contadordestrucciontiempomaximo = 10f;
	// Use this for initialization
	void Awake () {
		// Captured in Awake, so IdPersonajeActual must hold the right character before the bubble
		// is instantiated.
		mipersonaje=VariablesGlobales.IdPersonajeActual;
		BotonCollider = gameObject.GetComponent<BoxCollider2D> ();
	}

	// Update is called once per frame
	void Update () {
		// The global is not cleared here, so activation repeats each frame while it points at this
		// object.
		if (VariablesGlobales.interroganteactivado == gameObject) {
			InterroganteActivado ();
		}
		contadordestrucciontiempomaximo = contadordestrucciontiempomaximo - Time.deltaTime;
		if(contadordestrucciontiempomaximo < 0f){
			Destroy (gameObject);
		}
	}
	void OnMouseDown(){
		moduloscomunes.ActivaClickadoBoton ();
		InterroganteActivado ();
	}

	private void InterroganteActivado(){
		VariablesGlobales.contadorpinchastesobreinterrogantepersonaje = 0.3f;
		VariablesGlobales.pinchastesobreinterrogantepersonaje = mipersonaje;
		objetosonido = (GameObject)Instantiate (Resources.Load ("AUDIOcogeitem"));
		sonido = objetosonido.GetComponent<AudioSource> ();
		audioclipsonido = sonido.clip;
		sonido.PlayOneShot (audioclipsonido, VariablesGlobales.VOLUMENFX);
	}
}
