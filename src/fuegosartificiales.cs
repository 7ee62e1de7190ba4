/*
 * Flies a firework rocket upward with a random speed, lifetime, slowdown and sideways drift, then
 * bursts it. Start draws the random values and moves both child particle effects onto the
 * "iluminacion" sorting layer at order 100. Update moves the rocket each frame, scaled by
 * VariablesGlobales.VELOCIDADJUEGO. Once the scaled elapsed time passes the lifetime it plays the
 * explosion sound, spawns a random coloured burst through GeneraFuegosArtificiales, puts that
 * burst on the same layer and destroys the rocket.
 */
using UnityEngine;

public class fuegosartificiales : MonoBehaviour {




	private float vida;
	private float contador;
	private float velocidad;
	private float deceleracion;
	private float angulo;
	private bool destruido;
	private float desviacionlateral;
	
	private GameObject explosion;
	private AudioSource sonido;
	private GameObject objetosonido;
	private AudioClip audioclipsonido;


	// Use this for initialization
	void Start () {
		velocidad =  UnityEngine.Random.Range(25.9f, 20.3f);
		vida = UnityEngine.Random.Range(2.5f, 3.0f);
		// deceleracion is subtracted from the speed once per frame, not scaled by time: at 0.08,
		// sixty frames take 4.8 off the speed.
		deceleracion = UnityEngine.Random.Range(0.06f, 0.09f);

		GameObject particles1 = (GameObject) this.gameObject.transform.FindChild("particulas1").gameObject;
		GameObject particles2 = (GameObject) this.gameObject.transform.FindChild("particulas2").gameObject;
		((ParticleRenderer) particles1.GetComponent("ParticleRenderer")).GetComponent<Renderer>().sortingLayerName = "iluminacion";
		((ParticleRenderer) particles1.GetComponent("ParticleRenderer")).GetComponent<Renderer>().sortingOrder = 100;
		((ParticleRenderer) particles2.GetComponent("ParticleRenderer")).GetComponent<Renderer>().sortingLayerName = "iluminacion";
		((ParticleRenderer) particles2.GetComponent("ParticleRenderer")).GetComponent<Renderer>().sortingOrder = 100;
		desviacionlateral = UnityEngine.Random.Range(-10.0f, 10.0f);
	}
	
	private void GeneraFuegosArtificiales(){
		GameObject objetosonido = (GameObject) Instantiate(Resources.Load("AUDIOcohetelanzamiento"));
		sonido = objetosonido.GetComponent<AudioSource>();
		audioclipsonido = sonido.clip;
		sonido.volume = VariablesGlobales.VOLUMENFX;
		sonido.Play();

		// The integer Random.Range excludes its upper bound, so dado is 1 to 4 and one of the four
		// colour prefabs is always chosen, which Update relies on when it reads explosion.
		int dado = UnityEngine.Random.Range(1, 5);
		switch (dado){
			case 1:
				this.explosion = (GameObject) Instantiate(Resources.Load("fuegosartificialesrojo"), gameObject.transform.position, Quaternion.identity);
			break;
			case 2:
				this.explosion = (GameObject) Instantiate(Resources.Load("fuegosartificialesazul"), gameObject.transform.position, Quaternion.identity);
			break;
			case 3:
				this.explosion = (GameObject) Instantiate(Resources.Load("fuegosartificialesamarillo"), gameObject.transform.position, Quaternion.identity);
			break;
			case 4:
				this.explosion = (GameObject) Instantiate(Resources.Load("fuegosartificialesverde"), gameObject.transform.position, Quaternion.identity);
			break;
		}
	}


	// Update is called once per frame
	void Update () {
		contador+=Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;
		velocidad -= deceleracion;
		this.gameObject.transform.Translate(new Vector3(desviacionlateral*Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO,Time.deltaTime*velocidad*VariablesGlobales.VELOCIDADJUEGO,0));
		// destruido stops a second burst in case Update runs again before Destroy takes effect at
		// the end of the frame.
		if (contador > vida && !destruido){
			GameObject objetosonido = (GameObject) Instantiate(Resources.Load("AUDIOcoheteexplosion"));
			sonido = objetosonido.GetComponent<AudioSource>();
			audioclipsonido = sonido.clip;
			sonido.volume = VariablesGlobales.VOLUMENFX;
			sonido.Play();

			destruido = true;
			GeneraFuegosArtificiales();
			((ParticleRenderer) explosion.GetComponent("ParticleRenderer")).GetComponent<Renderer>().sortingLayerName = "iluminacion";
			((ParticleRenderer) explosion.GetComponent("ParticleRenderer")).GetComponent<Renderer>().sortingOrder = 100;
			Destroy(this.gameObject);
		}
	}
}
