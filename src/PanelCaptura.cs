/*
 * Fills the capture panel while VariablesGlobales.mododejuego is 8. It loads the piggycapture
 * asset both as a sprite for the frame and as a texture stored in VariablesGlobales.PANTALLAZO,
 * sets the two captions, and scales the frame to the screen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PanelCaptura : MonoBehaviour
{
	
	private Text texto1;	
	private Text texto2; 
	private Text texto3;
	private SpriteRenderer espaciofoto;
	private SpriteRenderer spritemarca;
	private Sprite spritemarcaimage;
	private GameObject Panel;
	private AudioSource sonido;
	private GameObject objetosonido;
	private AudioClip audioclipsonido;
	private bool activado=false;
	
	private Texture2D spritemarca2;

	void Start(){
		texto1 = GameObject.Find("PanelCAPTURA/texto1").GetComponent<Text>();
		texto2 = GameObject.Find("PanelCAPTURA/texto2").GetComponent<Text>();
		espaciofoto = GameObject.Find("PanelCAPTURA/marcofoto/espaciofoto").GetComponent<SpriteRenderer>();
		spritemarca = GameObject.Find("PanelCAPTURA/marcofoto/Image").GetComponent<SpriteRenderer>();
	



	}	
	



    void Update() {
        if(VariablesGlobales.mododejuego==8){
		if(!activado){ 
			spritemarca.sprite = Resources.Load<Sprite>("piggycapture");
			spritemarca2 = Resources.Load<Texture2D>("piggycapture");
			VariablesGlobales.PANTALLAZO = spritemarca2;
			texto1.text=VariablesGlobales.TEXT527;
			texto2.text=VariablesGlobales.TEXT528;
			// The scale shrinks as the screen grows: on an 820 by 640 screen both factors are 0.5.
			// activado is never set true here, so this block repeats every frame in mode 8.
			float escalax = 410.0f/Screen.width;
        	float escalay = 320.0f/Screen.height;
       		spritemarca.transform.localScale = new Vector3(escalax, escalay, 1);	
		}
		}else{
			activado=false;
		} 
		
	}



	
	
}
