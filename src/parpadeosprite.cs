using UnityEngine;

public class parpadeosprite : MonoBehaviour {
	SpriteRenderer sprit1;//mi sprite de apoyo
	public bool parpadeo=true; //para controlar si parpadea el sprite.
	private bool subiendo=true;//usado para el efecto de parpadeo
	float contador=0f;//para el parpadeo
	public float frecuencia=0.08f;//velocidad de la oscilacion
	float colorcito;//para el parpadeo
	public float velocidad=0.15f;
	public int coloret;
	public bool layerUI;
	float coloret2;//para darle efecto de cambio de color	
	public float factorScale = 0.01f;		//The speed to scale at
	public float maxScale = 0.1f;			//The distance to scale to and from
	private float desiredScale;				//The desired scale
	private float originalScale;			//The original scale
	private bool aumentascale=true;//variables para el escalado

	float contadors=0f;//contador de pasos
	public bool escalado;//por defecto no se escala
	float escalax;//la escala x
	float escalay;//la escala Y
	public bool oscilacion;//oscilacion
	public float oscilacionmaxy=0.1f;//oscilacion maxima en Y
	public float oscilacionvely=0.01f;//velocidad de oscilacion en Y
	bool aumentaoscilacion=true;//oscilacion
	bool aumentaoscilacionx=true;//oscilacion en X
	public float oscilacionmaxx;//oscilacion
	public float oscilacionvelx;//oscilacion
	float oscilacionacely;//oscilacion velocidad
	float oscilacionacelx;//oscilacion velocidad


	void Start () {
		sprit1 = GetComponent<SpriteRenderer>();
		if (layerUI) {
			sprit1. sortingLayerName = "UI";
		}
		if (escalado) {
			desiredScale =1.01f;
			aumentascale=true;
			originalScale = transform.localScale.x;
		}
		if (oscilacion){//si da apoyo con oscilacion damos un minimo valori aleatorio
			oscilacionmaxy=Random.Range(0.2f,0.4f);
			oscilacionmaxx=Random.Range(0.2f,0.4f);
		}
	}

	void FixedUpdate () {//para mover el objeto en oscilacion
		if (oscilacion){
			if (aumentaoscilacion) {
				if(oscilacionmaxy > 0){
					oscilacionacely=oscilacionacely + oscilacionvely;
					transform.Translate (new Vector3 (0f, oscilacionacely * Time.deltaTime, 0f));//desplazamiento en y
					if (oscilacionacely > oscilacionmaxy) {//obtenidoi el limite invertimos la spilacion
						aumentaoscilacion=false;
					}
				}
			} else {
				if(oscilacionmaxy > 0){
					oscilacionacely = oscilacionacely - oscilacionvely;	
					transform.Translate (new Vector3 (0f, oscilacionacely * Time.deltaTime, 0f));//desplazamiento en y
					if (oscilacionacely <(-oscilacionmaxy)) {//obtenido el limite invertimos la spilacion
						aumentaoscilacion=true;
						oscilacionmaxy=Random.Range(0.2f,0.4f);
					}
				}	
			}
			if (aumentaoscilacionx) {
				if(oscilacionmaxx > 0){
					oscilacionacelx=oscilacionacelx + oscilacionvelx;
					transform.Translate (new Vector3 (oscilacionacelx * Time.deltaTime, 0f, 0f));//desplazamiento en x
					if (oscilacionacelx > oscilacionmaxx) {//obtenido el limite invertimos la spilacion
						aumentaoscilacionx=false;
					}
				}
			} else {
				if(oscilacionmaxx > 0){
					oscilacionacelx = oscilacionacelx - oscilacionvelx;	
					transform.Translate (new Vector3 (oscilacionacelx * Time.deltaTime, 0f, 0f));//desplazamiento en x
					if (oscilacionacelx <(-oscilacionmaxx)) {//obtenido el limite invertimos la spilacion
						aumentaoscilacionx=true;
						oscilacionmaxx=Random.Range(0.2f,0.4f);
					}
				}	
			}
		}
		if (escalado) {//si hay que escalar
			if(aumentascale){
				contadors = contadors + factorScale;
				escalax = transform.localScale.x * desiredScale;
				escalay = transform.localScale.y * desiredScale;
				gameObject.transform.localScale = new Vector3 (escalax,escalay,transform.localScale.z);
				if (contadors>maxScale){//limitamos el escalado a maximos
					aumentascale=false; 
					contadors=0f;
				}
			}else{
				contadors = contadors + factorScale;
				escalax = transform.localScale.x / desiredScale;
				escalay = transform.localScale.y / desiredScale;
				if (float.IsNaN(escalax)==false){//el not a numer aprovoca error cuando la escala vale menos de uno
					gameObject.transform.localScale = new Vector3 (escalax,escalay,transform.localScale.z);
				}
				if (contadors>maxScale){//limitamos el escalado a maximos
					aumentascale=true; 
					contadors=0f;
				}
			}
		}
	}

	void Update () {//para el parpadeo
		if (parpadeo){
			contador=contador+Time.deltaTime;
			if (contador>frecuencia){
				contador=0f;
				if (subiendo){//para que oscile el color
					colorcito =colorcito+0.1f;
					if (colorcito>1f){
						subiendo=false;
						if (coloret==0){
							coloret2=Random.Range(0,7);
						}else{
							coloret2=coloret;
						}
						velocidad=Random.Range(0.18f,0.15f);
					}
				}else{
					colorcito =colorcito-0.1f;
					if (colorcito<0.4f){
						subiendo=true;
					}
				}
				if (coloret2==0){//para dar algo de color al efecto
					sprit1.color = new Color (colorcito, colorcito, colorcito, sprit1.color.a);
				}
				if (coloret2==1f){
					sprit1.color = new Color (colorcito, colorcito, 0f, sprit1.color.a);
				}	
				if (coloret2==2){
					sprit1.color = new Color (colorcito, 0f, colorcito, sprit1.color.a);
				}
				if (coloret2==3){
					sprit1.color = new Color (0f, colorcito, colorcito, sprit1.color.a);
				}	
				if (coloret2==4){
					sprit1.color = new Color (0.2f, colorcito, colorcito, sprit1.color.a);
				}
				if (coloret2==5){
					sprit1.color = new Color (colorcito, .4f, colorcito, sprit1.color.a);
				}	
				if (coloret2==6){
					sprit1.color = new Color (colorcito, colorcito, 0.6f, sprit1.color.a);
				}
				if (coloret2==7){
					sprit1.color = new Color (colorcito, 0f, 0f, sprit1.color.a);
				}					
			}
		}
	}
}
