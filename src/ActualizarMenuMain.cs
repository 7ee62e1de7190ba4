/*
 * Builds the main menu when the scene starts. Start looks up the UI objects by hierarchy path and
 * fills their labels from localized VariablesGlobales texts. It then calls CrealineasPartidas,
 * which lists the saved games in the load panel. After that it hides the secondary panels and the
 * difficulty buttons that are not yet unlocked. Update only runs a half-second timer.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using UnityEngine.UI;


public class ActualizarMenuMain : MonoBehaviour {
	
	private Text textoestrellasconseguidas;
	private Text textoboton1;
	private Text textoboton2;
	private Text textoboton3;
	private Text textoboton4;
	GameObject panelpuntos;
	
	GameObject botonfacebook;
	GameObject panelfacebook;
	Text usuariofacebook;
	Text Textjugar;
    bool facebooklisto;
	float contador=0;
	private Text textoplayerlevel;
	GameObject botonshop;
	bool compraactivada;

	GameObject panelmenu;
	GameObject panelnuevapartida;
	GameObject panelcargarpartida;
	GameObject panelloading;
	
	private Text textonivelfacil;
	private Text textonivelmedio;
	private Text textoniveldificil;
	private Text textosalirpanelnuevapartida;
	private Text textosalirpanelcargarpartida;
	private Text textotutorial;
	private Text textoloading;

	GameObject botonsalir;
	GameObject botonmedio;
	GameObject botondificil;
	private bool botonsaliractivado=true;
	private float contadorbotonsalir=0;

	/// <summary>
	/// Rows created for saved games, indexed by slot number; slots run 1 to 199, so index 0 stays
	/// empty.
	/// </summary>
	private GameObject[] newItem = new GameObject[200]; 
	private GameObject itemPrefab; 
	private GameObject contenedor;
	public int columnCount = 1; 

	private float posy;
	private float incy;
	private static Dictionary<string,int> cw;

	
    void Start()
    {
        panelfacebook = GameObject.Find("PanelFacebook");
        panelfacebook.SetActive(false);
        if (VariablesGlobales.InicializaFACEBOOKyTWITTERalarrancarjuego)
        {
        }


		panelmenu = GameObject.Find ("PanelMenu");
		textoboton1 = GameObject.Find("PanelMenu/ButtonNuevaPartida/Text").GetComponent<Text>();
		textoboton2 = GameObject.Find("PanelMenu/ButtonCargarPartida/Text").GetComponent<Text>();
		textoboton3 = GameObject.Find("PanelMenu/ButtonIdioma/Text").GetComponent<Text>();
		textoboton4 = GameObject.Find("PanelMenu/ButtonSalir/Text").GetComponent<Text>();
		
		textoboton1.text= VariablesGlobales.TEXT692;
		textoboton2.text= VariablesGlobales.TEXT693;
		textoboton3.text= VariablesGlobales.TEXT536;
		textoboton4.text= VariablesGlobales.TEXT544;

		panelnuevapartida = GameObject.Find ("PanelNuevaPartida");
		textonivelfacil = GameObject.Find("PanelNuevaPartida/ButtonFacil/Text").GetComponent<Text>();
		textonivelmedio = GameObject.Find("PanelNuevaPartida/ButtonMedio/Text").GetComponent<Text>();
		textoniveldificil = GameObject.Find("PanelNuevaPartida/ButtonDificil/Text").GetComponent<Text>();
		textosalirpanelnuevapartida = GameObject.Find("PanelNuevaPartida/ButtonSalir/Text").GetComponent<Text>();
        textotutorial = GameObject.Find("PanelNuevaPartida/ButtonFacil/TextTutorial").GetComponent<Text>();

        textotutorial.text = "[" + VariablesGlobales.TEXT626 + "]";
        // Each difficulty label gets its starting money appended on a second line.
        textonivelfacil.text= VariablesGlobales.TEXT694+"\n(200,000$)";
		textonivelmedio.text= VariablesGlobales.TEXT695+"\n(100,000$)";
		textoniveldificil.text= VariablesGlobales.TEXT696+"\n(50,000$)";
		textosalirpanelnuevapartida.text= VariablesGlobales.TEXT544;
		
		panelcargarpartida = GameObject.Find ("PanelCargarPartida");
		textosalirpanelcargarpartida = GameObject.Find("PanelCargarPartida/ButtonSalir/Text").GetComponent<Text>();
		textosalirpanelcargarpartida.text= VariablesGlobales.TEXT544;

		itemPrefab = GameObject.Find ("RegistroPARTIDA");
		contenedor = GameObject.Find ("PanelPARTIDAS/Contenedor");
		CrealineasPartidas ();
		// Hidden only after the rows are built. GameObject.Find skips inactive objects, so every
		// lookup here must run before its panel is disabled.
		panelcargarpartida.SetActive(false);

		//loading:	
		panelloading = GameObject.Find ("TextoLOADING");
		textoloading = GameObject.Find("TextoLOADING").GetComponent<Text>();
		textoloading.text= VariablesGlobales.TEXT530;
		panelloading.SetActive(false);

		botonmedio=GameObject.Find ("PanelNuevaPartida/ButtonMedio");
		botondificil=GameObject.Find ("PanelNuevaPartida/ButtonDificil");

		panelnuevapartida.SetActive(false);

		// With level 1, only the easy button stays. With level 2, the hard button is hidden. Any
		// other value leaves all three buttons shown.
		switch(VariablesGlobales.NIVELDIFICULTADDESBLOQUEADO)
		{
			case 1:
				botonmedio.SetActive(false);
				botondificil.SetActive(false);
				break;
			case 2:
				botondificil.SetActive(false);
				break;
		}
	}		
	
	void CrealineasPartidas()
	{
		
		RectTransform rowRectTransform = itemPrefab.GetComponent<RectTransform> ();
		RectTransform containerRectTransform = contenedor.GetComponent<RectTransform> ();
		
		// Rows are scaled to fill a column. For example, a 600-wide container with one column and
		// a 300-wide template gives a ratio of 2, so a 40-high template becomes an 80-high row.
		float width = containerRectTransform.rect.width / columnCount;
		float ratio=width/rowRectTransform.rect.width;
		
		float height = rowRectTransform.rect.height * ratio;
		
		incy=height;
		// If the container's pivot is centred, the first row's centre sits half a row below the
		// container's top edge; each later row steps down by incy.
		posy=	(containerRectTransform.rect.height/2)-(height/2); 
		VariablesGlobales.PARTIDASGUARDADAS=0;
		// Slots are read in order from 1GUAR and the loop stops at the first missing file, so
		// saves after a gap are not listed.
		for (int i=1; i<200; i++)
		{
			string strlinea2 = string.Empty;
			strlinea2 = Application.dataPath+"/save/";
			strlinea2=strlinea2+(i)+"GUAR";
			
			if (File.Exists(strlinea2) )
			{
				VariablesGlobales.PARTIDASGUARDADAS++;

				// The template row is cloned from the scene. Scale is reset because SetParent
				// keeps world scale by default.
				newItem[i] = GameObject.Instantiate(itemPrefab) as GameObject;
				newItem[i].transform.SetParent (contenedor.transform);				
				newItem[i].transform.localScale = new Vector3 (1, 1, 1); 
				
				float posx;
				posx=0;
				
				newItem[i].transform.localPosition = new Vector3 (posx, posy, 0);
				posy=posy-incy;
				
				Text texto1;
				Text texto2;
				Text texto3;
				Text texto4;
				
				texto1 = newItem[i].transform.Find("ButtonPARTIDA/texto1").GetComponent<Text>();
				texto2 = newItem[i].transform.Find("ButtonPARTIDA/texto2").GetComponent<Text>();
				texto3 = newItem[i].transform.Find("ButtonPARTIDA/texto3").GetComponent<Text>();
				texto4 = newItem[i].transform.Find("ButtonPARTIDA/texto4").GetComponent<Text>();
				
				FileInfo fi = new FileInfo (strlinea2);
				string datemod=fi.LastWriteTime.ToString("MM.dd.yyyy");
				
				// The lines below read the loaded values by index from
				// VariablesGlobales.linesFromfile. Index 63 holds the difficulty code 1 to 3; any
				// other code leaves texto1 at the template's text.
				moduloscomunes.CargaStringTexto(strlinea2);
				switch (VariablesGlobales.linesFromfile [63]) {
				case "1":texto1.text = i.ToString () + " - "+datemod+" ("+VariablesGlobales.TEXT694+")";break;
				case "2":texto1.text = i.ToString () + " - "+datemod+" ("+VariablesGlobales.TEXT695+")";break;
				case "3":texto1.text = i.ToString () + " - "+datemod+" ("+VariablesGlobales.TEXT696+")";break;

				}
				
				texto2.text = VariablesGlobales.TEXT1+": "+VariablesGlobales.linesFromfile [0];
				
				// Shows the sum of entries 2 and 3. float.Parse uses the current culture and
				// throws on text that is not a number.
				float txt=float.Parse(VariablesGlobales.linesFromfile [2])+float.Parse(VariablesGlobales.linesFromfile [3]);
				texto3.text = txt.ToString();
				
				texto4.text = VariablesGlobales.TEXT4+": "+VariablesGlobales.linesFromfile [9];
				
				Button btn = newItem[i].GetComponentInChildren<Button>();
				// The button's name carries the slot number, for example "3" for the file 3GUAR.
				btn.name=i.ToString();
				int partida = i;
				btn.onClick.AddListener(delegate { VariablesGlobales.IDPARTIDA = partida; GameObject.Find ("LevelControl").GetComponent<moduloscomunes> ().CargaEscena("level1"); });
				
			}
			else
			{
				break;
			}	
		}


		RectTransform ccc = contenedor.GetComponent<RectTransform> ();
				
		// Sets the scroll content's height to cover every row. For example, 4 saves with 80-high
		// rows give a bottom offset of -320, with the top fixed at 0.
		ccc.offsetMin= new Vector2(ccc.offsetMin.x,-(VariablesGlobales.PARTIDASGUARDADAS*height));
		ccc.offsetMax= new Vector2(ccc.offsetMax.x,0);
	}



	
	void Update()
	{
		// contador accumulates frame time and drops back to 0 once it passes half a second.
		contador=contador+Time.deltaTime;
		if(contador>0.5)contador=0;
		
	}
} 
