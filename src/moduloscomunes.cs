/*
 * Shared helpers for a Unity MonoBehaviour that mostly read and write the static state held in
 * VariablesGlobales. One path builds a scrolling product strip. MuestraProductos fills the brand
 * names and asks CreaProductosDisponibles to fill the product table. It then creates a parent
 * object in newSpritePADRE for each matching product, holding up to four stacked sprites.
 * DesplazaProductos, called repeatedly, slides those parents right and enlarges them near x = 0.
 * Other methods switch scenes for user visits, delete scene objects by name fragment, post the
 * player's progress as a web form, work out the weekday from the day counter, and reset per-level
 * and per-day counters.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;


public partial class moduloscomunes : MonoBehaviour
{
		static Dictionary<string, int> dg = new Dictionary<string, int>();
		static Dictionary<string, int> dh = new Dictionary<string, int>();
		static Dictionary<string, int> di = new Dictionary<string, int>();
		static Dictionary<string, int> dj = new Dictionary<string, int>();
		static Dictionary<string, int> dk = new Dictionary<string, int>();
		static Dictionary<string, int> dl = new Dictionary<string, int>();
		static Dictionary<string, int> dm = new Dictionary<string, int>();
		static Dictionary<string, int> dn = new Dictionary<string, int>();
		static Dictionary<string, int> dp = new Dictionary<string, int>();

		/// <summary>
		/// Parents for the product strip, filled in order from index 0 by MuestraProductos.
		/// DesplazaProductos only walks indexes up to numeroproducto, and the fixed size allows at
		/// most 1000 products before an index overflow.
		/// </summary>
		private GameObject[] newSpritePADRE = new GameObject[1000];
		/// <summary>
		/// Index of the last filled slot in newSpritePADRE; -1 means none, so DesplazaProductos
		/// loops zero times until MuestraProductos adds a product. It is never reset here, so a
		/// second MuestraProductos call appends after the first set.
		/// </summary>
		private int numeroproducto=-1;
		/// <summary>
		/// Horizontal gap between consecutive products: each new parent is placed this far left of
		/// the previous one.
		/// </summary>
		private float distanciaproducto=3.5f;

		private int identifestanteria;
		private int topeincremento;
		private int planta;
		private int elemento;

		GameObject ItemPrefab;

		SpriteRenderer spriteanclaje;

		Sprite spritem;

		float spriteWidth;

		float spriteHeight;

		GameObject p10;
		GameObject p20;
		GameObject p30;
		GameObject p40;
		GameObject p50;
		GameObject p60;
		GameObject p70;
		GameObject p80;
		GameObject p90;
		GameObject p100;
		GameObject logo;

		Transform t10B;

		Transform t20B;

		Transform t30B;

		Transform t40B;

		Transform t50B;

		Transform t60B;

		Transform t70B;

		Transform t80B;

		Transform t90B;

		Transform t100B;

	
		Transform t10C;

		Transform t20C;

		Transform t30C;

		Transform t40C;

		Transform t50C;

		Transform t60C;

		Transform t70C;

		Transform t80C;

		Transform t90C;

		Transform t100C;


		Transform t10D;

		Transform t20D;

		Transform t30D;

		Transform t40D;

		Transform t50D;

		Transform t60D;

		Transform t70D;

		Transform t80D;

		Transform t90D;

		Transform t100D;


	GameObject p10B;
GameObject p20B;
GameObject p30B;
GameObject p40B;
GameObject p50B;
GameObject p60B;
GameObject p70B;
GameObject p80B;
GameObject p90B;
GameObject p100B;



GameObject p10C;
GameObject p20C;
GameObject p30C;
GameObject p40C;
GameObject p50C;
GameObject p60C;
GameObject p70C;
GameObject p80C;
GameObject p90C;
GameObject p100C;

GameObject p10D;
GameObject p20D;
GameObject p30D;
GameObject p40D;
GameObject p50D;
GameObject p60D;
GameObject p70D;
GameObject p80D;
GameObject p90D;
GameObject p100D;







		private bool actualizapiezaderopa;


		//objetos de clase privada
		Sprite PRODUCTOSprite;
		Sprite PRODUCTOSprite2;
		Sprite PRODUCTOSprite3;
		Sprite PRODUCTOSprite4;
		string ficheronivel;
		string stringmodificada;
		int contadorlineas;
		int cantidadestanteria;
		float porcentifinal;
		string contenidoestanteria;
		string plantasuelo;
		string casillasuelo;
		bool resultado;
		int lineaamodificar;
		GameObject PRODUCTOcolgador;
		GameObject PRODUCTOcolgadorB;
		GameObject PRODUCTOcolgadorC;
		GameObject LOGOPRODUCTOcolgador;



		int actualizaimagenesproductos;



		AudioSource sonido;
		GameObject objetosonido;
		AudioClip audioclipsonido;

		GameObject personaje;
		int funcion;
		int efectividad;
		int agilidad;
		int cansancio;
		GameObject boladepapel;
	

		string filenamebackup;
		

		GameObject imagenproducto;
		GameObject imagenproducto2;
		GameObject imagenproducto3;
		GameObject imagenproductoLogo;

		/// <summary>
		/// Brand index used while MuestraProductos writes the name table; it ends at 38.
		/// </summary>
		int numeromarca;
		/// <summary>
		/// X of the next product parent. It starts at the float default 0 and drops by
		/// distanciaproducto per product, so products sit at 0, -3.5, -7 and so on.
		/// </summary>
		float posicionproducto;
		/// <summary>
		/// Seconds gathered since the last spawn in CreaCorazonesyBilletes.
		/// </summary>
		float contadorcorazones;



		GameObject A10;
		GameObject A20;
		GameObject A30;
		GameObject A40;
		GameObject A50;
		GameObject A60;
		GameObject A70;
		GameObject A80;
		GameObject A90;
		GameObject A100;



		bool VERSIONANTERIORA119;
		

		float posix;

		GameObject bloque1;

		GameObject bloque2;


	GameObject bloque3;



//FIN objetos de clase privada



		private string secretKey = "YOUR_SECRET_KEY";





		/// <summary>
		/// Stores the speed in the global and tells all characters to adjust their animation speed.
		/// During a visit it returns before the speed icons on LevelControl are refreshed, so those
		/// icons are left as they were.
		/// </summary>
		public void VelocidadJuego(int vel){
		VariablesGlobales.VELOCIDADJUEGO=vel;
	DaOrdendeAjustarVelocidadAnimaciondeTodoslosPersonajes();
		if (VariablesGlobales.VisitaActivada==true) {

			return;
		}
		GameObject.Find("LevelControl").GetComponent<LevelControl>().ActualizaIconosVelocidadJuego();

}

	/// <summary>
	/// Spawns two "billetito" objects at random spots each time more than 0.1 s of Time.deltaTime
	/// has built up. The timer only advances when this is called, so it needs one call per frame to
	/// keep a steady rate.
	/// </summary>
	public void CreaCorazonesyBilletes(){



		// At 60 fps (about 0.0167 s per frame), the sum first passes 0.1 on the 7th call, giving
		// two spawns roughly every 7 frames.
		contadorcorazones+=Time.deltaTime;


		if (contadorcorazones>0.1f) {
		// Resetting to zero instead of subtracting 0.1 drops the excess, so the real interval is
		// always a little over 0.1 s.
		contadorcorazones=0.0f;


			// Resources.Load looks the prefab up by name on every spawn; Instantiate fails if no
			// resource of that name exists.
			GameObject corazon =	(GameObject)Instantiate(Resources.Load("billetito"));
			// Half the visible height of an orthographic camera; multiplied by the aspect it gives
			// half the width. Positions therefore fall in a rectangle the size of the camera view,
			// centred on the world origin rather than on the camera.
			float altura = Camera.main.orthographicSize ;
			float anchura = Camera.main.aspect * altura;

			corazon.transform.position = new Vector3 (UnityEngine.Random.Range(-anchura,anchura), UnityEngine.Random.Range(-altura,altura),0);

			GameObject corazon2 =	(GameObject)Instantiate(Resources.Load("billetito"));
		

			corazon2.transform.position = new Vector3 (UnityEngine.Random.Range(-anchura,anchura), UnityEngine.Random.Range(-altura,altura),0);










		}




	}





	/// <summary>
	/// Moves every filled product parent right and sets its scale from its x position. It creates
	/// the zoom effect for the strip that MuestraProductos lays out to the left.
	/// </summary>
	public void DesplazaProductos(){



		// Used as the Lerp fraction, which Unity clamps to 0..1. Each call therefore moves a
		// product speed units right, capped at one unit; at 60 fps that is about 0.83 units per
		// frame.
		float speed = Time.deltaTime * 50;


	
		for (int i=0;i<=numeroproducto;i++){

			newSpritePADRE[i].transform.position=Vector3.Lerp(newSpritePADRE[i].transform.position,newSpritePADRE[i].transform.position+Vector3.right, speed);



			// Between x = -3 and 0 the scale grows toward 2. For example, x = -1 gives 2 + (-0.3)
			// = 1.7 and x = -2.9 gives 1.13.
			if (newSpritePADRE[i].transform.position.x>-3) {
				if (newSpritePADRE[i].transform.position.x<0) {

					float agig=2+(newSpritePADRE[i].transform.position.x*0.3f);
					
					newSpritePADRE[i].transform.localScale=new Vector3(agig,agig,1); //el numerillo no se te olvide

					// Skips the fallback below, which would otherwise reset the scale to 1.
					continue;


				}
			}
			// Mirror of the left side: x = 1 gives 1.7. At exactly x = 0, -3 or 3, neither branch
			// matches and the scale drops to 1.
			if (newSpritePADRE[i].transform.position.x>0) {

				if (newSpritePADRE[i].transform.position.x<3) {

					float agig=2-(newSpritePADRE[i].transform.position.x*0.3f);

					newSpritePADRE[i].transform.localScale=new Vector3(agig,agig,1); //el numerillo no se te olvide

					continue;
				}

			}
			//en caso de haberse salido
			newSpritePADRE[i].transform.localScale=new Vector3(1,1,1); //el numerillo no se te olvide



		}   //fin del for



	}




	/// <summary>
	/// Writes 39 brand names into column 0 of VariablesGlobales.marcas (rows 0 to 38) and has the
	/// product table filled. For each of brands 0 to 15 in turn, it creates a display object for
	/// every product whose brand column matches. Products therefore appear grouped by brand, each
	/// one placed further left along y = -6.
	/// </summary>
	public void MuestraProductos(){
		numeromarca=0;

		VariablesGlobales.marcas[numeromarca,0]="PIGGY PRINCESS";

		numeromarca=1;
		VariablesGlobales.marcas[numeromarca,0]="ARNAMI";
		numeromarca=2;
		VariablesGlobales.marcas[numeromarca,0]="BANGO";
		numeromarca=3;
		VariablesGlobales.marcas[numeromarca,0]="CALSIS TLEIN";
		numeromarca=4;
		VariablesGlobales.marcas[numeromarca,0]="CHAPEL";
		numeromarca=5;
		VariablesGlobales.marcas[numeromarca,0]="CUCHI";
		numeromarca=6;
		VariablesGlobales.marcas[numeromarca,0]="LAGOSTE";
		numeromarca=7;
		VariablesGlobales.marcas[numeromarca,0]="ROLLISTER";
		numeromarca=8;
		VariablesGlobales.marcas[numeromarca,0]="LUIS BUITRON";
		numeromarca=9;
		VariablesGlobales.marcas[numeromarca,0]="MCKREEN";
		numeromarca=10;
		VariablesGlobales.marcas[numeromarca,0]="BURT GUETMAN";
		numeromarca=11;
		VariablesGlobales.marcas[numeromarca,0]="MOMICH";
		numeromarca=12;
		VariablesGlobales.marcas[numeromarca,0]="MIKE";
		numeromarca=13;
		VariablesGlobales.marcas[numeromarca,0]="LANS";
		numeromarca=14;
		VariablesGlobales.marcas[numeromarca,0]="WALLY STELLER";
		numeromarca=15;
		VariablesGlobales.marcas[numeromarca,0]="REVERSE";
		numeromarca=16;
		VariablesGlobales.marcas[numeromarca,0]="PARADA";
		numeromarca=17;
		VariablesGlobales.marcas[numeromarca,0]="FUNNY SNACK";
		numeromarca=18;
		VariablesGlobales.marcas[numeromarca,0]="SOUTHSTRONG";
		numeromarca=19;
		VariablesGlobales.marcas[numeromarca,0]="KERMEN";
		numeromarca=20;
		VariablesGlobales.marcas[numeromarca,0]="MUFFANY";
		numeromarca=21;
		VariablesGlobales.marcas[numeromarca,0]="KARTER";
		numeromarca=22;
		VariablesGlobales.marcas[numeromarca,0]="BOLGARY";
		numeromarca=23;
		VariablesGlobales.marcas[numeromarca,0]="CAFFE TRAMONI";
		numeromarca=24;
		VariablesGlobales.marcas[numeromarca,0]="MAC KING";
		numeromarca=25;
		VariablesGlobales.marcas[numeromarca,0]="ITALIAN PIZZA";
		numeromarca=26;
		VariablesGlobales.marcas[numeromarca,0]="PEAR";
		numeromarca=27;
		VariablesGlobales.marcas[numeromarca,0]="YOUTUBERS";
		numeromarca=28;
		VariablesGlobales.marcas[numeromarca,0]="LAROME";
		numeromarca=29;
		VariablesGlobales.marcas[numeromarca,0]="BOREAL";
		numeromarca=30;
		VariablesGlobales.marcas[numeromarca,0]="AKUARIUM";
		numeromarca=31;
		VariablesGlobales.marcas[numeromarca,0]="TIMEEND";
		numeromarca=32;
		VariablesGlobales.marcas[numeromarca,0]="GLOOK";
		numeromarca=33;
		VariablesGlobales.marcas[numeromarca,0]="TASIO";
		numeromarca=34;
		VariablesGlobales.marcas[numeromarca,0]="KAUTIKA";
		numeromarca=35;
		VariablesGlobales.marcas[numeromarca,0]="WILZONE";
		numeromarca=36;
		VariablesGlobales.marcas[numeromarca,0]="MIDDELL";
		numeromarca=37;
		VariablesGlobales.marcas[numeromarca,0]="SPARKING";
		numeromarca=38;
		VariablesGlobales.marcas[numeromarca,0]="ANIMALANDIA";





		// The scan below reads VariablesGlobales.productos, so it depends on CreaProductos having
		// filled that table first.
		GameObject.Find("LevelControl").GetComponent<CreaProductosDisponibles>().CreaProductos();


		// Only the first 16 brands are scanned, so products tagged with brands 16 to 38 never get
		// display objects here.
		for (int marcasexistentes=0;marcasexistentes<16;marcasexistentes++){

			VariablesGlobales.NombreMarcaActual=VariablesGlobales.marcas[marcasexistentes,0];

			int lest=3;
			//sirve para ir avanzando la variable contadorProductos en las lineas

			for (int contadorProductos = 0; contadorProductos < 1100; contadorProductos+=lest) {

				// Row 0 through row 1098 in steps of 3, that is 367 rows per brand. Rows with a
				// null name are skipped before any parsing.
				if (VariablesGlobales.productos[contadorProductos,0]!=null){
					// Column 8 holds the brand index as text. int.Parse throws on empty or
					// non-numeric text, which stops the whole method partway.
					if (int.Parse(VariablesGlobales.productos[contadorProductos,8])==marcasexistentes){



						// Advances the shared counter before the slot is filled, so numeroproducto
						// always points at the newest parent.
						numeroproducto=numeroproducto+1;

						newSpritePADRE[numeroproducto]=new GameObject();




						//desplaza productos
						newSpritePADRE[numeroproducto].transform.position=new Vector3(posicionproducto,-6,0);
						// The next product goes 3.5 units further left, so they enter the zoom
						// zone one after another as DesplazaProductos moves them right.
						posicionproducto=posicionproducto-distanciaproducto;


						//dibuja productos
						VariablesGlobales.ProductoActual=contadorProductos;

						// Column layout used here: 0 name, 1 base image, 4 price, 5 to 7 base RGB,
						// 8 brand, 9 logo, 10 second image, 11 to 13 its RGB, 14 third image, 15
						// to 17 its RGB.
						VariablesGlobales.ImagenProductoActual=VariablesGlobales.productos[contadorProductos,1];
						VariablesGlobales.ImagenProductoActual2=VariablesGlobales.productos[contadorProductos,10];
						VariablesGlobales.ImagenProductoActual3=VariablesGlobales.productos[contadorProductos,14];
						VariablesGlobales.ImagenProductoActualLogo=VariablesGlobales.productos[contadorProductos,9];
						// float.Parse follows the current culture's decimal separator, so a price
						// written as "1.5" reads differently where the separator is a comma.
						VariablesGlobales.PrecioProductoaComprar=float.Parse(VariablesGlobales.productos[contadorProductos,4]);
						VariablesGlobales.nombreproductoactual=VariablesGlobales.productos[contadorProductos,0];






						// Sprites are looked up as "<brand name>/<image name>" inside a Resources
						// folder; a missing asset gives a null sprite, so nothing is drawn for
						// that layer.
						Sprite bgFG2 = Resources.Load<Sprite> (VariablesGlobales.NombreMarcaActual +"/"+VariablesGlobales.ImagenProductoActual);


						GameObject myGameObject = new GameObject();
						// Parent it to the instantiated gameObject
						myGameObject.transform.parent = newSpritePADRE[numeroproducto].transform;
						// Now rest LOCAL position...
						myGameObject.transform.localPosition = new Vector3(0, 0, 0);
						// Add a SpriteRenderer component
						myGameObject.AddComponent<SpriteRenderer>();
						// Get a reference to the SpriteRenderer for use in the next code block
						SpriteRenderer mysprite = myGameObject.GetComponent<SpriteRenderer>();
						
						// Set the order in layer for the Sprite Renderer
						mysprite.sortingOrder = 0;
						// Set the layer of the sprite renderer.
						mysprite.sortingLayerName = "UI";



						// Assuming there is a Sprite Renderer in your component, simply set the sprite
						myGameObject.GetComponent<SpriteRenderer>().sprite = bgFG2;
						
						
						
						// RGB values are stored as 0 to 255 text and scaled to Unity's 0 to 1
						// range; for example, 128 becomes about 0.502.
						float color1=float.Parse(VariablesGlobales.productos[contadorProductos, 5]);
						color1=color1/255;	
						
						float color2=float.Parse(VariablesGlobales.productos[contadorProductos, 6]);
						color2=color2/255;
						
						float color3=float.Parse(VariablesGlobales.productos[contadorProductos, 7]);
						color3=color3/255;
						
						myGameObject.GetComponent<SpriteRenderer>().color = new Color(color1,color2,color3, 1 );




						//imagen 2
						if (VariablesGlobales.ImagenProductoActual2!=string.Empty){
							// Optional second layer, drawn above the base through sortingOrder 1,
							// on the same parent and at the same local position.
							Sprite bgFG3 = Resources.Load<Sprite> (VariablesGlobales.NombreMarcaActual +"/"+VariablesGlobales.ImagenProductoActual2);

							GameObject myGameObject2 = new GameObject();
							// Parent it to the instantiated gameObject
							myGameObject2.transform.parent = newSpritePADRE[numeroproducto].transform;
							// Now rest LOCAL position...
							myGameObject2.transform.localPosition = new Vector3(0, 0, 0);
							// Add a SpriteRenderer component
							myGameObject2.AddComponent<SpriteRenderer>();
							// Get a reference to the SpriteRenderer for use in the next code block
							SpriteRenderer mysprite2 = myGameObject2.GetComponent<SpriteRenderer>();
							
							// Set the order in layer for the Sprite Renderer
							mysprite2.sortingOrder = 1;
							// Set the layer of the sprite renderer.
							mysprite2.sortingLayerName = "UI";
							
							// Assuming there is a Sprite Renderer in your component, simply set the sprite
							myGameObject2.GetComponent<SpriteRenderer>().sprite = bgFG3;
							//es mejor no cargar en el for, pq repetira cosa



							float col1=float.Parse(VariablesGlobales.productos[contadorProductos, 11]);
							// Same 0 to 255 scaling as the base colour, read from columns 11 to
							// 13.
							col1=col1/255;	
							
						float col2=float.Parse(VariablesGlobales.productos[contadorProductos, 12]);
						col2=col2/255;
						
						float col3=float.Parse(VariablesGlobales.productos[contadorProductos, 13]);
						col3=col3/255;
						
						myGameObject2.GetComponent<SpriteRenderer>().color = new Color(col1,col2,col3, 255 );
						}else{





						}


						//imagen 3
						if (VariablesGlobales.ImagenProductoActual3 != string.Empty){
							// Optional third layer at sortingOrder 2, tinted from columns 15 to
							// 17.
							Sprite bgFG4 = Resources.Load<Sprite> (VariablesGlobales.NombreMarcaActual +"/"+VariablesGlobales.ImagenProductoActual3 );
							
							
							
							GameObject myGameObject3 = new GameObject();
							// Parent it to the instantiated gameObject
							myGameObject3.transform.parent = newSpritePADRE[numeroproducto].transform;
							// Now rest LOCAL position...
							myGameObject3.transform.localPosition = new Vector3(0, 0, 0);
							// Add a SpriteRenderer component
							myGameObject3.AddComponent<SpriteRenderer>();
							// Get a reference to the SpriteRenderer for use in the next code block
							SpriteRenderer mysprite3 = myGameObject3.GetComponent<SpriteRenderer>();
							
							// Set the order in layer for the Sprite Renderer
							mysprite3.sortingOrder = 2;
							// Set the layer of the sprite renderer.
							mysprite3.sortingLayerName = "UI";
							
							// Assuming there is a Sprite Renderer in your component, simply set the sprite
							myGameObject3.GetComponent<SpriteRenderer>().sprite = bgFG4;
							//es mejor no cargar en el for, pq repetira cosa
							
							
							float col1=float.Parse(VariablesGlobales.productos[contadorProductos, 15]);
							col1=col1/255;	
							
							float col2=float.Parse(VariablesGlobales.productos[contadorProductos, 16]);
							col2=col2/255;
							
							float col3=float.Parse(VariablesGlobales.productos[contadorProductos, 17]);
							col3=col3/255;
							
							myGameObject3.GetComponent<SpriteRenderer>().color = new Color(col1,col2,col3, 255 );
						}else{
							
							
							
							
							
						}

						//imagen logo
						if (VariablesGlobales.ImagenProductoActualLogo != string.Empty){
							// Optional logo layer at sortingOrder 3, drawn on top of the other
							// three layers.
							Sprite bgFG5 = Resources.Load<Sprite> (VariablesGlobales.NombreMarcaActual +"/"+VariablesGlobales.ImagenProductoActualLogo );
							
							
							
							GameObject myGameObject4 = new GameObject();
							// Parent it to the instantiated gameObject
							myGameObject4.transform.parent = newSpritePADRE[numeroproducto].transform;
							// Now rest LOCAL position...
							myGameObject4.transform.localPosition = new Vector3(0, 0, 0);
							// Add a SpriteRenderer component
							myGameObject4.AddComponent<SpriteRenderer>();
							// Get a reference to the SpriteRenderer for use in the next code block
							SpriteRenderer mysprite4 = myGameObject4.GetComponent<SpriteRenderer>();
							
							// Set the order in layer for the Sprite Renderer
							mysprite4.sortingOrder = 3;
							// Set the layer of the sprite renderer.
							mysprite4.sortingLayerName = "UI";
							
							// Assuming there is a Sprite Renderer in your component, simply set the sprite
							myGameObject4.GetComponent<SpriteRenderer>().sprite = bgFG5;
							//es mejor no cargar en el for, pq repetira cosa
							
							
							
							
							myGameObject4.GetComponent<SpriteRenderer>().color = new Color(255,255,255, 1 );
						}else{
							
							
							
							
							
						}



						












						//fin imagen logo
					}//fin del if de marcas
				}//fin variablesnull

			}//fin recorrido total c productos


		}//fin del for de marcasexistentes
		
		
	}//fin MuestraProductos
		
		
		
		
		

	//en  pantalladeranking level1

	public void DesactivaRanking()

	{
		// Only clears the global ranking flag.
		VariablesGlobales.rankingactivo=false;


	}


		
		
		/// <summary>
		/// Leaves a visit and goes back to the player's own level. It reloads the player settings
		/// through the moduloscomunes on LevelControl and resets the texts with language argument
		/// -1. It then deletes objects by name fragment before loading "level1".
		/// </summary>
		public void RegresaDeVisitaUsuario()
		{
			
			
			//realmente solo usa este script para cargar estas variables de playerprefs	
			GameObject.Find("LevelControl").GetComponent<moduloscomunes>().CargarPlayerConfigGenerales();
			
			
			//para restaurar los textos en castellano
			GameObject.Find("LevelControl").GetComponent<CargaTextosIdiomas>().CargarTextosporIdioma(-1);
			// Runs before the scene load, so matching objects are removed at once by
			// DestroyImmediate rather than at the end of the frame.
			EliminaTodoslosObjetosESCALERAS();
			EliminaTodoslosObjetosID();
			EliminaTodoslosObjetosEMP();
			
			
	
			
			Application.LoadLevel("level1");	
			
			// These flags are static, so they keep their values across the scene load started just
			// above.
			VariablesGlobales.VisitaActivada = false;
			VariablesGlobales.logrospendientesporvisitausuario =true;
			
		}
		
		
		/// <summary>
		/// Static, so it can be called without an instance. It clears EliminaEstanteriasParaVisitar
		/// and then loads the visit scene; the argument is not read in this body.
		/// </summary>
		public static void VisitaUsuario(int identificadorusuario )
		{
			
			VariablesGlobales.EliminaEstanteriasParaVisitar=false;
			
			
			Application.LoadLevel("level1VISIT");
		}



		/// <summary>
		/// Destroys every active GameObject whose name contains "ascensor". FindObjectsOfType
		/// returns a snapshot array, so destroying during the loop does not change what is
		/// iterated.
		/// </summary>
		public void EliminaTodoslosObjetosAscensor()
		{
			var theObjects = FindObjectsOfType<GameObject> ();
			foreach (var o in theObjects) {
				if (o.name.Contains ("ascensor"))
				{
					DestroyImmediate (o);
				}
			}
		}

		/// <summary>
		/// Same pattern with "PU". Contains is case-sensitive and matches anywhere in the name, so
		/// any name holding those two capitals is removed.
		/// </summary>
		public void EliminaTodoslosObjetosPUERTAS()
		{
			var theObjects = FindObjectsOfType<GameObject> ();
			foreach (var o in theObjects) {
				if (o.name.Contains ("PU"))
				{
					DestroyImmediate (o);
				}
			}
		}
	/// <summary>
	/// Same pattern, matching "IES" anywhere in the name.
	/// </summary>
	public void EliminaTodoslosObjetosESCALERAS()
	{
		var theObjects = FindObjectsOfType<GameObject> ();
		foreach (var o in theObjects) {
			if (o.name.Contains ("IES"))
			{
				DestroyImmediate (o);
			}
		}
	}



	/// <summary>
	/// Same pattern, matching "ID" anywhere in the name. This can catch far more objects than the
	/// other fragments.
	/// </summary>
	public void EliminaTodoslosObjetosID()
	{
		var theObjects = FindObjectsOfType<GameObject> ();
		foreach (var o in theObjects) {
			if (o.name.Contains ("ID"))
			{
				DestroyImmediate (o);
			}
		}
	}

	/// <summary>
	/// Same pattern, matching "EM" anywhere in the name.
	/// </summary>
	public void EliminaTodoslosObjetosEMP()
	{
		var theObjects = FindObjectsOfType<GameObject> ();
		foreach (var o in theObjects) {
			if (o.name.Contains ("EM"))
			{
				DestroyImmediate (o);
			}
		}
	}

	/// <summary>
	/// Stores the day for the calendar menu to pick up through the global; nothing is redrawn here.
	/// </summary>
	public void ActualizaCalendario(int dia)
	{
		VariablesGlobales.actualizamenucalendario = dia;

	}

	/// <summary>
	/// Builds a form with the player's identity, level, points, money and every serialized store
	/// section, and posts it with the legacy WWW class. The request starts in the background, and
	/// nothing here waits for or reads the reply.
	/// </summary>
	public void ActualizaRecordsWeb()
	{

		// The hash covers only the user name, city and secretKey concatenated in that order, so
		// the other fields are not part of it.
		string	hash=	Md5Sum(VariablesGlobales.USERNAME+VariablesGlobales.CITY + secretKey );
		Debug.Log("hash: " + hash	);
		
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddField("name",VariablesGlobales.USERNAME);
		wwwForm.AddField("city",VariablesGlobales.CITY);
		wwwForm.AddField("country",VariablesGlobales.COUNTRY);
		wwwForm.AddField("hash",hash);
		wwwForm.AddField("level",VariablesGlobales.NIVEL);
		
		// Sends one combined score: the two approval point totals added together.
		int totalpunts = VariablesGlobales.PUNTOSDEAGRADOA +VariablesGlobales.PUNTOSDEAGRADOB; 
		wwwForm.AddField("levelpoints",totalpunts);
		
		
		wwwForm.AddField("dia",VariablesGlobales.DIA);
		
		
		// In a custom .NET format, "/" is replaced by the current culture's date separator, so the
		// text is not always month/day/year with slashes.
		string t =System.DateTime.Now.ToString ("MM/dd/yyyy");
		
		wwwForm.AddField("fechaultimapartida",t);
		
		wwwForm.AddField("nivelactual",VariablesGlobales.NivelActual);
		
		//en vez de objetos , los mandaremos por estanteria , pq utilizar el mapa atacara muchas conexiones
		//y la recopilacion en lado servidor  puede ser pesada

		wwwForm.AddField("OBJETOS",VariablesGlobales.ESTANTERIAS);
		// Each store section is sent as a separate named field.
		wwwForm.AddField("CONT",VariablesGlobales.CONTENIDO);

	
		
		wwwForm.AddField("ILUM",VariablesGlobales.ILUMINACION);


		wwwForm.AddField("ORNA",VariablesGlobales.ORNAMENTACION);
		wwwForm.AddField("PARE",VariablesGlobales.PAREDES);
		wwwForm.AddField("SUEL",VariablesGlobales.SUELOS);
		wwwForm.AddField("EMPL",VariablesGlobales.EMPLEADOS);
		
		wwwForm.AddField("LOGR",VariablesGlobales.LOGROS);




		
		// Rounds to two decimals and formats with "#.00". For example, 3.14159 gives "3.14", while
		// 0.5 gives ".50" because "#" drops a leading zero.
		string guaj = Math.Round(VariablesGlobales.RatioVentasDiarias, 2).ToString("#.00");
		float probresult = float.Parse (guaj);
		
		
		wwwForm.AddField("ratio",guaj);
		wwwForm.AddField("money",VariablesGlobales.DINEROACUMULADO.ToString());




		wwwForm.AddField("GUAR",VariablesGlobales.GUAR);

		wwwForm.AddField("AUTO",VariablesGlobales.AUTOBUSES);



		wwwForm.AddField("BLOP",VariablesGlobales.BLOQUESPARKING);

		wwwForm.AddField("BLOQ",VariablesGlobales.BLOQUES);

		wwwForm.AddField("BOLA",VariablesGlobales.BOLASDEPAPELES);

		wwwForm.AddField("DISP",VariablesGlobales.DISPLAYS);

		wwwForm.AddField("ESCA",VariablesGlobales.ESCALERAS);

		wwwForm.AddField("ESTA",VariablesGlobales.ESTADISTICAS);

		wwwForm.AddField("FUEG",VariablesGlobales.FUEGOS);

		wwwForm.AddField("GENE",VariablesGlobales.GENERADORES);

		wwwForm.AddField("INCI",VariablesGlobales.INCIDENCIAS);

		wwwForm.AddField("MENS",VariablesGlobales.MENSAJERIA);

		wwwForm.AddField("METR",VariablesGlobales.METROS);

		wwwForm.AddField("PEDI",VariablesGlobales.PEDIDOS);

		wwwForm.AddField("TAXI",VariablesGlobales.TAXIS);

		wwwForm.AddField("TEMP",VariablesGlobales.TEMPERATURAS);
		wwwForm.AddField("VENT",VariablesGlobales.VENTILACION);
		wwwForm.AddField("SILLA",VariablesGlobales.SILLASMESAS);
		wwwForm.AddField("PUERT",VariablesGlobales.PUERTASDEENTRADA);

		
		//version

		VariablesGlobales.TuSoporte="PC";

		// TuSoporte is overwritten with "PC" just before use, so the version field is always "PC"
		// followed by TuVersion.
		wwwForm.AddField("version",VariablesGlobales.TuSoporte+VariablesGlobales.TuVersion.ToString());

		
		
		
		
		string URL = "http://www.scoreserver.example/piggyprincessshoopingcenter/addscoreST.php";
		
		
		// The WWW constructor starts a POST because a form is passed.
		WWW w = new WWW(URL, wwwForm);


	}

	//en boton rankingsalirARankings y en boton continuarnivel1
	public void VisitaLinkYoutuber()
	{
		
		// Opens the stored link in the system's default handler.
		Application.OpenURL(VariablesGlobales.LINKYOUTUBER);
		
		
	}

	//desde boton
	public void ActivaClickadoBotonDesdeBoton()
	{
		// Marks that a button took the click and blocks clicks on shelves and employees. This
		// version sets the counter to 0.15; the static one below uses 0.1.
		VariablesGlobales.clickboton = true;
		
		VariablesGlobales.desactivaclickadossobreestanterias = true;
		
		VariablesGlobales.desactivaclickadossobreempleados = true;
		
		VariablesGlobales.contadordesactivaclickadossobreestanterias = 0.15f;
	}


	//desde boton ? que tambien se llama clickadoboton
	public static void ActivaClickadoBoton()
	{
		// Same flags as ActivaClickadoBotonDesdeBoton, but static and with a counter of 0.1.
		VariablesGlobales.clickboton = true;
		
		VariablesGlobales.desactivaclickadossobreestanterias = true;
		
		VariablesGlobales.desactivaclickadossobreempleados = true;
		
		VariablesGlobales.contadordesactivaclickadossobreestanterias = 0.1f;
	}






	/// <summary>
	/// Days run in 5-day weeks, and the day whose remainder is 0 is treated as the Black Friday
	/// day. It sets proximodiablackfriday to the next such day, or to today if today is one.
	/// </summary>
	public void CalculaDiaProximoViernes()
	{
		
		//5 dias es el maximo que se esta haciendo
		int centitmilesimacentena = VariablesGlobales.DIA / 5;
		// This is DIA mod 5. For example, DIA = 7 gives 7 - 5 = 2, case 2 adds 3, and the result
		// is 10. For DIA = 10 the remainder is 0, so it stays at 10.
		int diasdelasemana = VariablesGlobales.DIA - ((5 * centitmilesimacentena));
		
		switch (diasdelasemana) {
			
		case 1:
			VariablesGlobales.proximodiablackfriday = VariablesGlobales.DIA+4;
			break;
			
		case 2:
			VariablesGlobales.proximodiablackfriday = VariablesGlobales.DIA+3;
			break;
			
		case 3:
			VariablesGlobales.proximodiablackfriday = VariablesGlobales.DIA+2;
			break;
			
		case 4:
			VariablesGlobales.proximodiablackfriday = VariablesGlobales.DIA+1;
			break;
		// A negative DIA gives a negative remainder, which matches no case, so the previous value
		// is kept.
		case 0:
			VariablesGlobales.proximodiablackfriday = VariablesGlobales.DIA;
			break;
			
			
		}
		
	}

	/// <summary>
	/// Maps DIA mod 5 to the day-name texts TEXT5 to TEXT9, sets BLACKFRIDAY only on remainder 0,
	/// and keeps the first two letters of the name.
	/// </summary>
	public void CalculaDiadelaSemana()
	{
		
		// Cleared first so only a remainder of 0 can leave it true. For example, DIA = 10 sets it
		// and picks TEXT9.
		VariablesGlobales.BLACKFRIDAY = false;
		//5 dias es el maximo que se esta haciendo
		int centitmilesimacentena = VariablesGlobales.DIA / 5;
		int diasdelasemana = VariablesGlobales.DIA - ((5 * centitmilesimacentena));
		
		
		switch (diasdelasemana) {
			
		case 1:
			
			VariablesGlobales.DiadelaSemana = VariablesGlobales.TEXT5;
			break;
			
		case 2:
			
			VariablesGlobales.DiadelaSemana = VariablesGlobales.TEXT6;
			
			break;
			
		case 3:
			
			VariablesGlobales.DiadelaSemana = VariablesGlobales.TEXT7;
			break;
			
		case 4:
			VariablesGlobales.DiadelaSemana = VariablesGlobales.TEXT8;
			
			break;
		case 0:
			VariablesGlobales.BLACKFRIDAY = true;
			VariablesGlobales.DiadelaSemana = VariablesGlobales.TEXT9;
			
			break;
			
			
		} 
		
		
		// Substring(0, 2) needs the day text to hold at least two characters. A null name, such as
		// one left unset before any case has matched, skips the initials.
		if(VariablesGlobales.DiadelaSemana != null)
		VariablesGlobales.inicialessemana = VariablesGlobales.DiadelaSemana.Substring(0, 2);
		
	}



	//en storetable nivel
	public static void InicializaVariablesCargaMismoNivel()
	{
		// Resets the per-level counters so a reload of the same level starts from empty crowds and
		// zero hours.
		VariablesGlobales.GenteenCentroComercial = 0;
		VariablesGlobales.GenteenEscenario = 0;
		VariablesGlobales.horaspasadas = 0;
		
		VariablesGlobales.subistedenivel = false;
		
		// The game speed returns to 1 and the saved game mode to -1.
		VariablesGlobales.VELOCIDADJUEGO = 1;
		
		VariablesGlobales.guardamododejuego = -1;
		
		VariablesGlobales.ESTANTERIASPARACLIENTES = 0;
	}

	//AGLLL, parece haberse creado porque que modifican las variablesGLOBALES EN OTRO SCRIPT, y eso no se puede, cada cosa, es muy antigua esta funcion
	public void InicializaVariablesEstadistica()
	{
		// Zeroes every daily sales, expense, profit, points and theft figure, so a new day's
		// statistics start from zero.
		VariablesGlobales.VentasDiarias = 0;
		
		VariablesGlobales.GastosDiariosDecoracion = 0.0f;
		VariablesGlobales.GastosDiariosMobiliario = 0.0f;
		VariablesGlobales.GastosDiariosProductos = 0.0f;
		VariablesGlobales.GastosDiariosSalarios = 0.0f;
		VariablesGlobales.GastosDiariosLuz = 0.0f;
		VariablesGlobales.GastosDiariosAgua = 0.0f;
		VariablesGlobales.GastosDiariosVentilacion = 0.0f;
		
		VariablesGlobales.BeneficiosDiarios = 0.0f; //BeneficiosDiariosTOT
		VariablesGlobales.BeneficiosTarjetasDiarios = 0.0f;
		VariablesGlobales.BeneficiosDiariosParking = 0.0f;
		VariablesGlobales.BeneficiosDiariosBus = 0.0f;
		VariablesGlobales.BeneficiosDiariosMetro = 0.0f;
		VariablesGlobales.BeneficiosDiariosTaxis = 0.0f;
		//Tambien hay mas abajo , y en otro script BeneficiosDiariosVisitas
		
		VariablesGlobales.PuntosPositivosDiarios = 0;
		VariablesGlobales.PuntosNegativosDiarios = 0;
		
		VariablesGlobales.BeneficiosDiariosLogros = 0;
		
		VariablesGlobales.BeneficiosDiariosVisitas = 0.0f;
		
		VariablesGlobales.premiodinero = 0;
		
		//robos
		VariablesGlobales.RobosDiarios = 0.0f;
	}
}
