/*
 * Handles dragging a wall texture. On creation, it plays a pickup sound, flags the drag globally
 * and measures the sprite in world units. While game mode 1 is active and the object is held,
 * DraggingItem follows the mouse each frame. It also snaps the texture to the nearest floor and
 * wall cell and tints it red when the block there is unusable. On mouse release, Update either
 * discards the texture or charges its price and hands the block, floor, cell, sprite and tint to
 * PoneTexturaenPared. It then destroys the dragged copy.
 */
using UnityEngine;
using UnityEngine.UI;

public class PosicionaParedyConfirma : MonoBehaviour
{
	
	private SpriteRenderer sprite;
	private SpriteRenderer spriteanclaje;
	public bool clickedOn=true;
	private AudioSource sonido;
	private GameObject objetosonido;
	private AudioClip audioclipsonido;
	private AudioSource sonido2;
	private GameObject objetosonido2;
	private AudioClip audioclipsonido2;
	private float posxmouse=0;
	private float posymouse=0;
	private float oldposxmouse=0;
	private float oldposymouse=0;
	
	private float velxmouse=0;
	private float velymouse=0;

	private float contadorzoom=0;

	private bool zoomactivado=false;
	private float guardazoomactual=0;
	private float contadorinicialinactivo=0;

	/// <summary>
	/// The tint saved in nroriginal, ngoriginal and nboriginal is restored when the spot is valid.
	/// It is also passed to PoneTexturaenPared, so the wall keeps the dragged sprite's colour.
	/// </summary>
	private Sprite spritem;
	private float spriteWidth,spriteHeight;
	private float anclajex, anclajey;
	private int casillamascercana=0;
	private int plantamascercana=0;
	private bool ocupada=false;
	private Vector3 posicionoriginal;
	private bool objetomovido=false;
	private GameObject botonbuy;
	private int IdEstanteria=0;
	private int MIitem = 0;
	private int MIcategoria = 0;
	private int MItipogenero = 0;
	private int MIcasillas = 0;
	private int MIcapacidad = 0;
	private int MIprecio = 0;
	private int MIcontenidoactual=0;
	private int MIMarcaActual=0;
	private bool botoncomprargenerovisible=false;
	
	
	private GameObject PanelComprar;
	private RectTransform RectTransformPanelComprar;
	
	private Canvas canvas;

	private Transform Panel;
	private int contenidoactual = 0;
	private string nuevoitem;
	private float nroriginal=0;
	private float ngoriginal=0;
	private float nboriginal=0;
	/// <summary>
	/// bloquenecesario and plantabloque are set by DraggingItem and read by Update on release in
	/// the same frame.
	/// </summary>
	private int bloquenecesario=0;
	
	private int plantabloque=0;
	// Use this for initialization
	void Awake ()
	{
		
		GameObject Objetosonido = (GameObject)Instantiate (Resources.Load ("AUDIOcogeitem"));
		sonido = Objetosonido.GetComponent<AudioSource> ();
		audioclipsonido = sonido.clip;
		sonido.PlayOneShot (audioclipsonido, VariablesGlobales.VOLUMENFX);
		clickedOn=true;
		sprite = GetComponent<SpriteRenderer> ();
		VariablesGlobales.arrastrandoitem = true;
		VariablesGlobales.itemarrastrado = sprite;
		oldposxmouse=Camera.main.ScreenToWorldPoint (Input.mousePosition).x;
		oldposymouse=Camera.main.ScreenToWorldPoint (Input.mousePosition).y;
		spritem = GetComponent<SpriteRenderer> ().sprite;
		// World size equals texture pixels divided by pixels per unit, times scale. For example,
		// 256 px at 100 ppu and scale 2 gives 5.12 units.
		spriteWidth = spritem.textureRect.width / spritem.pixelsPerUnit * transform.localScale.x;
		spriteHeight = spritem.textureRect.height / spritem.pixelsPerUnit * transform.localScale.y;
		
		
		sprite.sortingOrder = 1;
		
		nroriginal=sprite.color.r;
		ngoriginal=sprite.color.g;
		nboriginal=sprite.color.b;

	}
	
	// Use this for initialization
	void Start ()
	{
		
	}
	// Update is called once per frame
	void Update ()
	{
		if (VariablesGlobales.mododejuego == 1 && clickedOn) {
			// DraggingItem runs before the release check, so ocupada reflects this frame's
			// position when the button comes up.
			DraggingItem ();
			if(Input.GetMouseButtonUp(0)){
				VariablesGlobales.clickboton = false;
				// Releasing over the bottom 80 px or an unusable block discards the texture
				// without charging.
				if (Input.mousePosition.y < 80 ||  ocupada) {
					VariablesGlobales.arrastrandoitem = false;
					VariablesGlobales.zoomitemactivado=false;
					zoomactivado=false;
					Destroy(gameObject);
					return;
				}
				float cuenta = VariablesGlobales.DINEROA + VariablesGlobales.DINEROB;
				
				// The price in estanteriaacolocar slot 6 is charged only when both money totals
				// together cover it. It is also added to the day's decoration expenses. Otherwise
				// the no-money message is flagged and the drag ends.
				if(cuenta>=VariablesGlobales.estanteriaacolocar[6]){
					moduloscomunes.RestaDinero(VariablesGlobales.estanteriaacolocar[6]);
					VariablesGlobales.GastosDiariosDecoracion += VariablesGlobales.estanteriaacolocar[6];
				}else{
					VariablesGlobales.mensajenodinero=true;
					VariablesGlobales.arrastrandoitem = false;
					VariablesGlobales.zoomitemactivado=false;
					zoomactivado=false;
					Destroy(gameObject);
					return;
				}
				
				
				int idporponer = VariablesGlobales.estanteriaacolocar[1];
				
				
				moduloscomunes.PoneTexturaenPared(bloquenecesario,plantamascercana,casillamascercana,spritem,idporponer,nroriginal,ngoriginal,nboriginal);
				
				// Destroy is deferred to the end of the frame, so the achievement, sound and flag
				// resets below still run.
				Destroy(gameObject);
				moduloscomunes.ActivaLogroConseguido(39);
				
				
				GameObject Objetosonido2 = (GameObject)Instantiate (Resources.Load ("AUDIOdejaitem"));
				sonido2 = Objetosonido2.GetComponent<AudioSource> ();
				audioclipsonido2 = sonido2.clip;
				sonido2.PlayOneShot (audioclipsonido2, VariablesGlobales.VOLUMENFX);
				clickedOn=false;
				VariablesGlobales.arrastrandoitem = false;
				VariablesGlobales.zoomitemactivado=false;
				zoomactivado=false;
			}
			
			
		}

		
		
	}
	private void CalculaUbicacionCercanaElementoEscenario ()
	{
		//numero planta y casilla, y posicion x,y
		float puntobordeaux = transform.position.y-spriteHeight/2;
		float puntoxaux = transform.position.x-spriteWidth/2;
		if (puntobordeaux < VariablesGlobales.paredesyinicial) {
			plantamascercana = 0;
		} else {
			float diferenciay=puntobordeaux - VariablesGlobales.paredesyinicial;
			plantamascercana = Mathf.CeilToInt((diferenciay + (VariablesGlobales.alturaporplanta/2)) / VariablesGlobales.alturaporplanta ) -1 ;
			if(plantamascercana>VariablesGlobales.NumerodePlantasTotales-1){
				plantamascercana=VariablesGlobales.NumerodePlantasTotales-1;
			}
		}
		// The cell is found from the left edge and clamped to 0 or to the last cell. For example,
		// with a cell width of 2, being 3 units past the start gives ceil(3/2) = 2.
		if (puntoxaux < VariablesGlobales.paredessuelosxinicial) {
			
			casillamascercana = 0;
		} else if (puntoxaux >(VariablesGlobales.paredessuelosxinicial+(VariablesGlobales.paredessuelosporplantaNivelActual-2)*VariablesGlobales.anchoparedessuelos)) {
			
			casillamascercana = VariablesGlobales.paredessuelosporplantaNivelActual-1;
		} else {
			float diferenciax=puntoxaux - VariablesGlobales.paredessuelosxinicial;
			casillamascercana = Mathf.CeilToInt(diferenciax / VariablesGlobales.anchoparedessuelos);
		}
		
		// The sprite snaps with its centre x on the cell's start position and its bottom edge on
		// the floor line.
		float realposx=VariablesGlobales.paredessuelosxinicial+(casillamascercana*VariablesGlobales.anchoparedessuelos);
		float realposy=VariablesGlobales.paredesyinicial+(plantamascercana*VariablesGlobales.alturaporplanta)+spriteHeight/2;
		transform.position=new Vector3(realposx, realposy);
	}
	private void DraggingItem ()
	{
		
		
		
		
		contadorinicialinactivo += Time.deltaTime;
		

			transform.position = new Vector3 (Camera.main.ScreenToWorldPoint (Input.mousePosition).x, Camera.main.ScreenToWorldPoint (Input.mousePosition).y, 0);
			CalculaUbicacionCercanaElementoEscenario ();
			ocupada = false;
			// The block lookup uses the cell snapped for this frame's mouse position. Unlike item
			// placement, the block is read on the same floor,
			// not the floor below.
			bloquenecesario=moduloscomunes.DevuelveBloqueenPosicionCasillaSueloPared(casillamascercana);
			
			plantabloque=plantamascercana;
			if(plantabloque<0){
				plantabloque=0;
			}
			//Comprueba que no se puede colocar si no hay espacio
			
			if (VariablesGlobales.bloques [plantabloque, bloquenecesario, 0] == string.Empty || VariablesGlobales.bloques [plantabloque, bloquenecesario, 0] == null) {
				ocupada = true;
			}else if (VariablesGlobales.bloques [plantabloque, bloquenecesario, 5] == "0") {
				ocupada = true;
			}
		
		posxmouse = Camera.main.ScreenToWorldPoint (Input.mousePosition).x;
		posymouse = Camera.main.ScreenToWorldPoint (Input.mousePosition).y;
		transform.position = new Vector3 (posxmouse, posymouse, 0);

		

		if (contadorinicialinactivo > 0.5f) {
			
						if (posxmouse > oldposxmouse) {
								velxmouse = posxmouse - oldposxmouse;
						} else {
								velxmouse = oldposxmouse - posxmouse;
						}
			
						if (posymouse > oldposymouse) {
								velymouse = posymouse - oldposymouse;
						} else {
								velymouse = oldposymouse - posymouse;
						}
			
						if (velxmouse < 0.08f && velymouse < 0.08f) {
			
								if (!zoomactivado) {
						
										zoomactivado = true;
								}
						}
				} else {
						VariablesGlobales.guardazoomactual = Camera.main.orthographicSize;
				}
		
		
		
		
		oldposxmouse = posxmouse;
		oldposymouse = posymouse;
		CalculaUbicacionCercanaElementoEscenario ();
		
		// Red marks the discard zone or an unusable block. Otherwise the sprite's original colour
		// is restored at full opacity.
		if (Input.mousePosition.y < 80 || ocupada) {
			sprite.color = new Color (255, 0, 0, 255);
		} else {
			sprite.color = new Color (nroriginal, ngoriginal, nboriginal, 1);
		}
	}


}
