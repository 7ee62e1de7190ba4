/*
 * Shows the notice for an exclusive product that has just been unlocked when mododejuego is 18 and
 * VariablesGlobales.actualizaproductoexclusivodesbloqueado is set. It plays a sound, writes the
 * brand and product names, and loads up to four layered sprites from the brand's resource folder.
 * Layers one to three are tinted with RGB values stored as text in VariablesGlobales.productos.
 * Each time the flag is raised the panel is filled once.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;    
public class PanelProductoDesbloqueado : MonoBehaviour {

	Text texto1;
	Text texto2;
	Text texto3;
	GameObject spritemarca;

	GameObject imagenproducto;
	GameObject imagenproducto2;
	GameObject imagenproducto3;
	GameObject imagenproductoLogo;

	GameObject Panel;
	AudioSource sonido;
	GameObject objetosonido;
	AudioClip audioclipsonido;
		
	void Start () 
	{
		texto1 = GameObject.Find ("PanelPRODUCTODESBLOQUEADO/texto1").GetComponent<Text>();
		texto2 = GameObject.Find ("PanelPRODUCTODESBLOQUEADO/textomarca").GetComponent<Text>();
		texto3 = GameObject.Find ("PanelPRODUCTODESBLOQUEADO/textoproducto").GetComponent<Text>();

		// The sound object is created from a Resources prefab and its AudioSource is kept, so
		// every notice reuses this single instance.
		objetosonido = Instantiate(Resources.Load("AUDIOsubidadenivel")) as GameObject;
		sonido = objetosonido.GetComponent<AudioSource> ();
		audioclipsonido = sonido.clip;
	
		spritemarca = GameObject.Find ("PanelPRODUCTODESBLOQUEADO/imageMARCA");
		imagenproducto = GameObject.Find ("PanelPRODUCTODESBLOQUEADO/imagePRODUCTO");
		imagenproducto2 = GameObject.Find ("PanelPRODUCTODESBLOQUEADO/imagePRODUCTO2");
		imagenproducto3 = GameObject.Find ("PanelPRODUCTODESBLOQUEADO/imagePRODUCTO3");
		imagenproductoLogo = GameObject.Find ("PanelPRODUCTODESBLOQUEADO/imagePRODUCTOLOGO");

	}

	void Update ()
	{
		// The flag is cleared straight away, so the panel is filled only once per request even
		// though the mode stays at 18.
		if (VariablesGlobales.mododejuego == 18 && VariablesGlobales.actualizaproductoexclusivodesbloqueado == true) {

			VariablesGlobales.actualizaproductoexclusivodesbloqueado = false;

			// The volume is read from VOLUMENFX on each play, so a volume change made since Start
			// still takes effect.
			sonido.volume = VariablesGlobales.VOLUMENFX;
			sonido.Play();

			texto1.text = VariablesGlobales.TEXT643;
			texto2.text = VariablesGlobales.NombreMarcaActual;	
			texto3.text = VariablesGlobales.NombreProductoActual;
			// Sprites are loaded from a folder named after the brand, using the path brand + "/" +
			// image name.
			Sprite imagenspritemarca = Resources.Load<Sprite> (VariablesGlobales.NombreMarcaActual +"/"+VariablesGlobales.ImagenMarcaActual);
			spritemarca.GetComponent<SpriteRenderer> ().sprite = imagenspritemarca;

			Sprite imagen = Resources.Load<Sprite> (VariablesGlobales.NombreMarcaActual +"/"+VariablesGlobales.ImagenProductoActual);
			imagenproducto.GetComponent<SpriteRenderer>().sprite = imagen;

			// Columns 5 to 7 of the current product's row are parsed as 0 to 255 colour components
			// and scaled to Unity's 0 to 1 range; for example, "128" becomes about 0.502.
			// float.Parse throws a FormatException if a cell is not numeric text.
			float monovalor = float.Parse(VariablesGlobales.productos[VariablesGlobales.ProductoActual,5]);
			monovalor = monovalor / 255;
			float monovalor2 = float.Parse(VariablesGlobales.productos[VariablesGlobales.ProductoActual,6]);
			monovalor2 = monovalor2 / 255;
			float monovalor3 = float.Parse(VariablesGlobales.productos[VariablesGlobales.ProductoActual,7]);
			monovalor3 = monovalor3 / 255;
			imagenproducto.GetComponent<SpriteRenderer>().color = new Color(monovalor, monovalor2, monovalor3, 255);

			// A second layer is drawn only when its image name is non-empty, tinted from columns
			// 11 to 13. Otherwise its sprite is cleared so that a layer from an earlier product
			// does not stay on screen.
			if (VariablesGlobales.ImagenProductoActual2 != string.Empty) {

				Sprite imagen2 = Resources.Load<Sprite> (VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual2);
				imagenproducto2.GetComponent<SpriteRenderer> ().sprite = imagen2;

				float monovalor4 = float.Parse (VariablesGlobales.productos [VariablesGlobales.ProductoActual, 11]);
				monovalor4 = monovalor4 / 255;
				float monovalor5 = float.Parse (VariablesGlobales.productos [VariablesGlobales.ProductoActual, 12]);
				monovalor5 = monovalor5 / 255;
				float monovalor6 = float.Parse (VariablesGlobales.productos [VariablesGlobales.ProductoActual, 13]);
				monovalor6 = monovalor6 / 255;
				imagenproducto2.GetComponent<SpriteRenderer> ().color = new Color (monovalor4, monovalor5, monovalor6, 255);

			} else { 
				imagenproducto2.GetComponent<SpriteRenderer> ().sprite = null; 
			}

			// The third layer follows the same rule, taking its tint from columns 15 to 17.
			if (VariablesGlobales.ImagenProductoActual3 != string.Empty) {

				Sprite imagen3 = Resources.Load<Sprite> (VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual3);
				imagenproducto3.GetComponent<SpriteRenderer> ().sprite = imagen3;

				float monovalor7 = float.Parse (VariablesGlobales.productos [VariablesGlobales.ProductoActual, 15]);
				monovalor7 = monovalor7 / 255;
				float monovalor8 = float.Parse (VariablesGlobales.productos [VariablesGlobales.ProductoActual, 16]);
				monovalor8 = monovalor8 / 255;
				float monovalor9 = float.Parse (VariablesGlobales.productos [VariablesGlobales.ProductoActual, 17]);
				monovalor9 = monovalor9 / 255;
				imagenproducto3.GetComponent<SpriteRenderer> ().color = new Color (monovalor7, monovalor8, monovalor9, 255);


			} else { 
				imagenproducto3.GetComponent<SpriteRenderer> ().sprite = null; 
			}

			// The logo layer loads in the same way but is not tinted from the table; it gets a
			// fixed colour instead.
			if (VariablesGlobales.ImagenProductoActualLogo != string.Empty) {

				Sprite imagen4 = Resources.Load<Sprite> (VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActualLogo);
				imagenproductoLogo.GetComponent<SpriteRenderer> ().sprite = imagen4;
				imagenproductoLogo.GetComponent<SpriteRenderer> ().color = new Color (255, 255, 255, 255);

			} else { 
				imagenproductoLogo.GetComponent<SpriteRenderer> ().sprite = null; 
			}


		}
	}
}
