/*
 * Turns a sprite on once the game clock horaspasadas reaches horadeencendido, and off again while
 * it is earlier, in game modes 0 and 3 only. Lamps read their floor and cell from the root
 * object's name once, and stay dark while their iluminacion or ornamentacion slot 12 is above
 * zero. Rooftop spotlights also swing back and forth about Z while lit, launching a firework at
 * each turn after hour 12.
 */
using UnityEngine;
public class activaspritenocturno : MonoBehaviour {

	public GameObject spriteaactivar;
	private bool activado=false;
	private bool cogenombre = false;
	private string myname;
	private string miID;
	private string planta;
	private string casilla;
	private AudioSource sonido;
	private GameObject objetosonido;
	private AudioClip audioclipsonido;
	private	GameObject fuegosartificiales;

	public bool esunalampara;
	public bool esunalamparaornamental;
	public int horadeencendido;
	public bool esunfocodeazotea;

	private GameObject focoorientable;
	private float angulofocoorientable;
	private bool focohaciaizquierda;
	private float velocidadfoco;
	private int topefocos = 50;
	private int tipofuegos;
	// Use this for initialization
	void Start () {
		activado = false;
		spriteaactivar.SetActive (false);
		if (esunfocodeazotea) {
			myname = transform.root.gameObject.name;
			planta = myname.Substring (8, 2);
			int aux = int.Parse (planta);
			focoorientable = gameObject;
				int aleatorio = Random.Range (0, 2);
				if (aleatorio == 0) {
				focohaciaizquierda = true;
				} else {
				focohaciaizquierda = false;
				}
			// Degrees per frame before scaling by VELOCIDADJUEGO, so the swing speed depends on
			// frame rate.
			velocidadfoco = Random.Range (0.2f, 0.3f);
			// Swing limit in degrees either side of zero; the integer Random.Range gives 40 to 49.
			topefocos = Random.Range (40, 50);
		}
	}

	private void GeneraFuegosArtificiales(){
		if (VariablesGlobales.horaspasadas > 12) {
			objetosonido = (GameObject)Instantiate (Resources.Load ("AUDIOcohetelanzamiento"));
			sonido = objetosonido.GetComponent<AudioSource> ();
			audioclipsonido = sonido.clip;
			sonido.volume = 1*VariablesGlobales.VOLUMENFX;
			sonido.Play ();
			// Integer range 1 to 4, one per trail colour, so the default case is not reached.
			tipofuegos = Random.Range (1, 5);
			switch (tipofuegos) {
			case 1:
				fuegosartificiales = (GameObject)Instantiate (Resources.Load ("fuegosartificialesestelarojo"), focoorientable.transform.position, Quaternion.identity);
				break;
			case 2:
				fuegosartificiales = (GameObject)Instantiate (Resources.Load ("fuegosartificialesestelaazul"), focoorientable.transform.position, Quaternion.identity);
				break;
			case 3:
				fuegosartificiales = (GameObject)Instantiate (Resources.Load ("fuegosartificialesestelaamarillo"), focoorientable.transform.position, Quaternion.identity);
				break;
			case 4:
				fuegosartificiales = (GameObject)Instantiate (Resources.Load ("fuegosartificialesestelaverde"), focoorientable.transform.position, Quaternion.identity);
				break;
			default:
				break;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {

		
		if ((VariablesGlobales.mododejuego == 0)||(VariablesGlobales.mododejuego == 3)) {
			//si es una lampara que en principio debe estar apagada
			//debo coger sus datos esenciales, es caro asi que solo lo hago una vez
			if (esunalampara || esunalamparaornamental) {
				// The root name layout is read as chars 2-5 for the ID, 7-8 for the floor and
				// 10-12 for the cell.
				if (cogenombre == false) {
					cogenombre = true;
					myname = transform.root.gameObject.name;
					miID = myname.Substring (2, 4);
					planta = myname.Substring (7, 2);
					casilla = myname.Substring (10, 3);
				}
			}
			if (VariablesGlobales.horaspasadas >= horadeencendido) {
				if (!activado) {
					if (esunalampara) {
						// A disabled lamp returns before activado is set, so this check repeats
						// every frame until it is enabled.
						if (VariablesGlobales.iluminacion [int.Parse (planta), int.Parse (casilla), 12] > 0) {
							return; //if de estar lampara desactivada, nos vamos
						}
					}
					if (esunalamparaornamental) {
						if (VariablesGlobales.ornamentacion [int.Parse (planta), int.Parse (casilla), 12] > 0) {
							return; //if de estar lampara desactivada, nos vamos
					}
				}	
					activado = true;
					spriteaactivar.SetActive (true);
				} 

				//si es un foco que mira hacia distintos lados
				if (esunfocodeazotea) {
						
					if (focohaciaizquierda) {
						focoorientable.transform.Rotate (new Vector3 (0, 0, velocidadfoco*VariablesGlobales.VELOCIDADJUEGO));
						// eulerAngles.z runs from 0 to 360, so the swing is out of bounds when z
						// is above topefocos yet below 360 minus it. With topefocos 45, a left
						// swing turns near 45.2 and a right swing near 314.8.
						if (focoorientable.transform.eulerAngles.z > topefocos) { //limito el recorrido
							if (focoorientable.transform.eulerAngles.z  < (360 - topefocos)  ) { //limito el recorrido
								focohaciaizquierda = false;
								GeneraFuegosArtificiales ();
							}
						}
					} else {
						focoorientable.transform.Rotate (new Vector3 (0, 0, -velocidadfoco*VariablesGlobales.VELOCIDADJUEGO));
					    if (focoorientable.transform.eulerAngles.z < (360-topefocos)) { //limito el recorrido
							if (focoorientable.transform.eulerAngles.z > topefocos) { //limito el recorrido
								focohaciaizquierda = true;
								GeneraFuegosArtificiales ();
							}
						}
					}

			}

			} else { //si no es hora apagamos el sprite
				// Hidden once, and activado is cleared so the sprite can light again when the hour
				// is reached.
				if (activado) {
				activado = false;
				spriteaactivar.SetActive (false);
				}
			}
		}
	}




}
