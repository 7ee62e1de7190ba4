/*
 * Animates a note that floats upward in a zigzag, spinning and fading, and destroys itself after 3
 * to 4 seconds.
 */
using UnityEngine;

public class billetitoascendente : MonoBehaviour {

	private float contador;
	private float velox;
	private float veloy;
	private float contadorcambio;
	private float contadorcambioinicial;
	private float rotacion;
	private float alfa;
	// Use this for initialization
	void Start () {
		contador = Random.Range (3f, 4f);
		velox = Random.Range (-0.02f, 0.02f);
		veloy = Random.Range (0.02f, 0.03f);
		contadorcambio = Time.deltaTime + Random.Range (0.8f, 1.2f);
		contadorcambioinicial = contadorcambio;
		rotacion = Random.Range (0.9f, 1.2f);
		alfa = 1f;
	}
	
	// Update is called once per frame
	void Update () {
		// Speeds are scaled by 30 per second, so veloy of 0.02 to 0.03 rises 0.6 to 0.9 units a
		// second.
		transform.Translate (new Vector3 ((velox)*(Time.deltaTime)*30, (veloy)*(Time.deltaTime)*30, 0));
		gameObject.transform.Rotate (0, 0, rotacion);
		contador = contador - Time.deltaTime;
		if (contador < 0) {
			Destroy (gameObject);
		}
		contadorcambio = contadorcambio - Time.deltaTime;
		// Every 0.8 to 1.2 seconds the sideways drift and the spin reverse.
		if (contadorcambio < 0f) {
			contadorcambio = contadorcambioinicial;
			velox = -velox;
			rotacion = -rotacion;
		}
		// Alpha drops per frame, so the fade depends on frame rate: 100 frames reach zero.
		alfa = alfa - 0.01f;
		gameObject.GetComponent<SpriteRenderer> ().color = new Color (255f, 255f, 255f, alfa); //desvanecimiento

	}
}
