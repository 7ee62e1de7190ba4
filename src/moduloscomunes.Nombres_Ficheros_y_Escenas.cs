/*
 * Builds the names given to doors, shelf objects and employees, reads and writes text files in a
 * folder chosen per platform, and handles scene loads, rewarded ad videos, ranking selection and
 * the return to normal play. Most methods act only by setting fields in VariablesGlobales, above
 * all mododejuego with actualizamenu, which are read elsewhere to redraw menus. Reward paths
 * change money or counters and then save through GuardaPlayerPrefsenFicheroGUAR on the object
 * named LevelControl, so that object must exist in the scene. CargaStringTexto leaves its text in
 * VariablesGlobales for the caller to parse.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System.Collections;
using System.IO;

public partial class moduloscomunes : MonoBehaviour {

	/// <summary>
	/// The name is "PU" plus Id padded to four digits, "P" plus the floor padded to two, and "C"
	/// plus the cell padded to three; Id 7, floor 2, cell 45 gives "PU0007P02C045". An Id of five
	/// or more digits matches no case, so the object's earlier name is kept and the floor and cell
	/// are appended to it; a cell of four or more digits adds no C part.
	/// </summary>
	public static void PoneNombreaPuertaEntrada(GameObject objeto, int Id, int plantamascercana, int casillamascercana)
	{
		string numero=Id.ToString();
		switch(numero.Length)
		{
		case 1:
			objeto.transform.name="PU000"+numero;
			break;
		case 2:
			objeto.transform.name="PU00"+numero;
			break;
		case 3:
			objeto.transform.name="PU0"+numero;
			break;
		case 4:
			objeto.transform.name="PU"+numero;
			break;
		}
		if(plantamascercana<10)
		{
			objeto.transform.name=objeto.transform.name+"P0"+plantamascercana.ToString();
		}else
		{
			objeto.transform.name=objeto.transform.name+"P"+plantamascercana.ToString();
		}
		string numero2=casillamascercana.ToString();
		switch(numero2.Length)
		{
		case 1:
			objeto.transform.name=objeto.transform.name+"C00"+casillamascercana.ToString();
			break;
		case 2:
			objeto.transform.name=objeto.transform.name+"C0"+casillamascercana.ToString();
			break;
		case 3:
			objeto.transform.name=objeto.transform.name+"C"+casillamascercana.ToString();
			break;
		}
	}
	
	/// <summary>
	/// Same layout and padding as the door name, with the prefix "ID": shelf 123, floor 11, cell 5
	/// gives "ID0123P11C005".
	/// </summary>
	public static void PoneNombrealObjeto(GameObject objeto, int IdEstanteria, int plantamascercana, int casillamascercana)
	{
		string numero=IdEstanteria.ToString();
		switch(numero.Length)
		{
		case 1:
			objeto.transform.name="ID000"+numero;
			break;
		case 2:
			objeto.transform.name="ID00"+numero;
			break;
		case 3:
			objeto.transform.name="ID0"+numero;
			break;
		case 4:
			objeto.transform.name="ID"+numero;
			break;
		}
		if(plantamascercana<10)
		{
			objeto.transform.name=objeto.transform.name+"P0"+plantamascercana.ToString();
		}else
		{
			objeto.transform.name=objeto.transform.name+"P"+plantamascercana.ToString();
		}
		string numero2=casillamascercana.ToString();
		switch(numero2.Length)
		{
		case 1:
			objeto.transform.name=objeto.transform.name+"C00"+casillamascercana.ToString();
			break;
		case 2:
			objeto.transform.name=objeto.transform.name+"C0"+casillamascercana.ToString();
			break;
		case 3:
			objeto.transform.name=objeto.transform.name+"C"+casillamascercana.ToString();
			break;
		}
	}

	/// <summary>
	/// Same Id and floor parts with the prefix "EM", then "TIPO" plus the type padded to three
	/// digits: id 12, floor 3, type 4 gives "EM0012P03TIPO004".
	/// </summary>
	public static void PoneNombrealEmpleado(GameObject objeto, int IdEstanteria, int plantamascercana, int tipoempleado)
	{
		string numero=IdEstanteria.ToString();
		switch(numero.Length)
		{
		case 1:
			objeto.transform.name="EM000"+numero;
			break;
		case 2:
			objeto.transform.name="EM00"+numero;
			break;
		case 3:
			objeto.transform.name="EM0"+numero;
			break;
		case 4:
			objeto.transform.name="EM"+numero;
			break;
		}
		if(plantamascercana<10)
		{
			objeto.transform.name=objeto.transform.name+"P0"+plantamascercana.ToString();
		}else
		{
			objeto.transform.name=objeto.transform.name+"P"+plantamascercana.ToString();
		}
		string numero2=tipoempleado.ToString();
		switch(numero2.Length)
		{
		case 1:
			objeto.transform.name=objeto.transform.name+"TIPO00"+numero2;
			break;
		case 2:
			objeto.transform.name=objeto.transform.name+"TIPO0"+numero2;
			break;
		case 3:
			objeto.transform.name=objeto.transform.name+"TIPO"+numero2;
			break;
		}
	}

	/// <summary>
	/// FileMode.Create replaces any existing file, and WriteLine adds a line break after the text.
	/// </summary>
	public static void EscribeStringTexto(string filename, string str) 
	{
		string filePath = pathForDocumentsFile(filename);
		FileStream fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write);
		using (StreamWriter sw = new StreamWriter(fileStream))
		{
			sw.WriteLine(str);
		}
		fileStream.Close();
	}

    /// <summary>
    /// When the file is missing it returns false and leaves the globals untouched. Otherwise the
    /// text is rebuilt line by line with "\n" after each line, so "\r\n" endings become "\n" and
    /// the result always ends in "\n"; lines "a" and "b" give "a\nb\n", which splits into "a", "b"
    /// and a final empty string.
    /// </summary>
    public static bool CargaStringTexto(string filename)
    {
        bool existe = false;
        string filePath = pathForDocumentsFile(filename);
        if (File.Exists(filePath))
        {
            string textodevuelto = string.Empty;
            FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            using (StreamReader sr = new StreamReader(fileStream))
            {
                VariablesGlobales.stringFromfile = string.Empty;
                string texto = null;

                int contadorlineas = 0;
                while ((texto = sr.ReadLine()) != null)
                {
                    textodevuelto = textodevuelto + texto + "\n";
                    contadorlineas++;
                }
                VariablesGlobales.stringFromfile=textodevuelto;
            }
            fileStream.Close();

            VariablesGlobales.linesFromfileUNALINEA = textodevuelto;
            VariablesGlobales.linesFromfile = textodevuelto.Split('\n');
            return true;
        }
        return false;
    }

    /// <summary>
    /// Resolves where save files live on each platform.
    /// </summary>
    public static string pathForDocumentsFile(string filename)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // On iOS it removes the last five characters of dataPath and then its last path
            // segment, and puts the file in a Documents folder there.
            string path = Application.dataPath.Substring(0, Application.dataPath.Length - 5);
            path = path.Substring(0, path.LastIndexOf('/'));
            return Path.Combine(Path.Combine(path, "Documents"), filename);
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            string path = Application.persistentDataPath;
            // On Android the file goes into the parent folder of persistentDataPath.
            path = path.Substring(0, path.LastIndexOf('/'));
            return Path.Combine(path, filename);
        }
        else
        {
            // On other platforms a save folder under dataPath is created when missing.
            string path = Application.dataPath + "/save/";
            if (!Directory.Exists(path)) { Directory.CreateDirectory(path); }
            // LastIndexOf finds the trailing slash, so only that slash is removed: ".../save/"
            // becomes ".../save".
            path = path.Substring(0, path.LastIndexOf('/'));
            int longitudfilename = filename.Length;
            // Names longer than ten characters are returned unchanged, so they are taken as given
            // rather than placed in the save folder.
            if (longitudfilename > 10) { return filename; }
            else { return Path.Combine(path, filename); }
        }
    }


		/// <summary>
		/// Reads the whole file from Resources/setups under dataPath and sets only linesFromfile;
		/// split on '\n' alone, lines keep any '\r'.
		/// </summary>
		public static bool CargaStringTextoOLD(string filename) 
		{
			bool existe=false;
			string pFilePath = Application.dataPath+"/Resources/setups/";
			if(File.Exists(System.IO.Path.Combine(pFilePath, filename)))
			{
				string texto = File.ReadAllText(System.IO.Path.Combine(pFilePath, filename));
				if(texto!=null)
				{
					VariablesGlobales.linesFromfile= texto.Split('\n');
					existe=true;
				}
			}
			return existe;
		}

		/// <summary>
		/// Overwrites the file in Resources/setups with the given text.
		/// </summary>
		public static void EscribeStringTextoOLD(string filename, string stringmodificada) 
		{
			string pFilePath = Application.dataPath+"/Resources/setups/";
			File.WriteAllText(System.IO.Path.Combine(pFilePath, filename), stringmodificada);
		}

		/// <summary>
		/// The level is saved before the exit flag is raised; Sal then clears the flag and loads
		/// the Main scene.
		/// </summary>
		public void GuardarySalirdelJuego() 
		{
			GuardarNivel();
			VariablesGlobales.saliendodeljuego=true;
			StartCoroutine(Sal());
		}
		
		public IEnumerator Sal() 
		{
			// Yielding lets the frame finish, so other code can see saliendodeljuego set before
			// the scene changes.
			yield return new WaitForSeconds(0);
			VariablesGlobales.saliendodeljuego=false;
			#region Application.LoadLevel
            Application.LoadLevel("Main");
            #endregion
        }

		
		public void SalirdelJuego() 
		{
			Application.Quit();
		}

		/// <summary>
		/// Runs only when an ad is ready; otherwise it just logs. It saves the level, starts the
		/// ad, adds 400 money, saves the profile, plays the cash sound at the effects volume and
		/// counts the video.
		/// </summary>
		public void ReproduceVideoUnityAdsypremia400() 
		{
			// Check if UnityAds ready before calling show method:
            if (Advertisement.isReady())
			{
				GuardarNivel();
				Advertisement.Show();
				SumaDinero(400);
				GameObject.Find ("LevelControl").GetComponent<moduloscomunes> ().GuardaPlayerPrefsenFicheroGUAR ();
				GameObject objeto2=(GameObject)Instantiate (Resources.Load ("AUDIOcash1"));
				sonido=objeto2.GetComponent<AudioSource>();
				audioclipsonido=sonido.clip;
				sonido.volume=VariablesGlobales.VOLUMENFX;
				sonido.Play();
				SumaVideoVisualizado ();
			}else
			{
				Debug.Log ("anuncios no preparados");
			}
		}
		/// <summary>
		/// Each threshold reached is checked on every call, so a count of 5 calls
		/// ActivaLogroConseguido for 2, 4 and 6 again, and that method receives achievements
		/// already given.
		/// </summary>
		public void SumaVideoVisualizado() 
		{
			VariablesGlobales.VIDEOSVISUALIZADOS++;
			GameObject.Find ("LevelControl").GetComponent<moduloscomunes> ().GuardaPlayerPrefsenFicheroGUAR ();
			if (VariablesGlobales.VIDEOSVISUALIZADOS >= 1) 
			{
				ActivaLogroConseguido (2);
			}
			if (VariablesGlobales.VIDEOSVISUALIZADOS >= 3) {
				ActivaLogroConseguido (4);
			}
			if (VariablesGlobales.VIDEOSVISUALIZADOS >= 5) {
				ActivaLogroConseguido (6);
			}
			if (VariablesGlobales.VIDEOSVISUALIZADOS >= 10) {
				ActivaLogroConseguido (19);
			}
			if (VariablesGlobales.VIDEOSVISUALIZADOS >= 15) {
				ActivaLogroConseguido (26);
			}
			if (VariablesGlobales.VIDEOSVISUALIZADOS >= 25) {
				ActivaLogroConseguido (30);
			}
		}

		/// <summary>
		/// Raising PRODUCTOSDESBLOQUEADOS before mode 18 opens sets which product
		/// ActivaDesbloqueoProductosExclusivos looks for next; nothing happens when no ad is ready.
		/// </summary>
		public void ReproduceVideoUnityAdsypremiaProductoExclusivo() 
		{
            // Check if UnityAds ready before calling show method:
            if (Advertisement.isReady())
			{
				GuardarNivel();
				Advertisement.Show();
				SumaVideoVisualizado();
				VariablesGlobales.PRODUCTOSDESBLOQUEADOS++;
				GameObject.Find ("LevelControl").GetComponent<moduloscomunes> ().GuardaPlayerPrefsenFicheroGUAR ();
				GameObject objeto2=(GameObject)Instantiate (Resources.Load ("AUDIOcash1"));
				sonido=objeto2.GetComponent<AudioSource>();
				audioclipsonido=sonido.clip;
				ActivaModoProductoExclusivoDesbloqueado();
			}
		}

		public void SumaJackpotSinVerVideo() 
		{
			VariablesGlobales.jackpotactivadossinvervideo++;
		}

		/// <summary>
		/// Pays the current jackpotpremio instead of a fixed sum, after counting the video.
		/// </summary>
		public void ReproduceVideoUnityAdsypremia() 
		{
			// Check if UnityAds ready before calling show method:
            if (Advertisement.isReady())
			{
				Advertisement.Show();
				SumaVideoVisualizado ();
				SumaDinero(VariablesGlobales.jackpotpremio);
				GameObject.Find ("LevelControl").GetComponent<moduloscomunes> ().GuardaPlayerPrefsenFicheroGUAR ();
				GameObject objeto2=(GameObject)Instantiate (Resources.Load ("AUDIOcash1"));
				sonido=objeto2.GetComponent<AudioSource>();
				audioclipsonido=sonido.clip;
				sonido.volume=VariablesGlobales.VOLUMENFX;
				sonido.Play();
			}
		}

		/// <summary>
		/// The register count is cleared before another scene is loaded.
		/// </summary>
		public void CargaEscena(string escena)
		{
			VariablesGlobales.cajasregistradorasenescenario = 0;
			Application.LoadLevel(escena);
		}

		/// <summary>
		/// Only a new player with a null or empty name goes to CrearProfile; every other case loads
		/// Main.
		/// </summary>
		public void CargaMainoProfile()
		{
			if(VariablesGlobales.NUEVOJUGADOR)
			{
				if(VariablesGlobales.USERNAME==null || VariablesGlobales.USERNAME==string.Empty)
				{
					Application.LoadLevel("CrearProfile");
				}else
				{
					Application.LoadLevel("Main");
				}
			}else
			{
				Application.LoadLevel("Main");
			}
		}

		/// <summary>
		/// Plays the camera sound, asks the ScreenCapture component on SCREENCAPTURE to save an
		/// asynchronous render-texture capture to the given path, then switches to mode 8.
		/// </summary>
		public void CapturaPantallazo()
		{
			objetosonido=(GameObject)Instantiate (Resources.Load ("AUDIOcamara"));
			sonido=objetosonido.GetComponent<AudioSource>();
			audioclipsonido=sonido.clip;
			sonido.volume=VariablesGlobales.VOLUMENFX;
			sonido.Play();
			GameObject.Find("SCREENCAPTURE").GetComponent<ScreenCapture>().SaveScreenshot(CaptureMethod.RenderToTex_Asynch,"Assets/Resources/piggycapture.png");
			VariablesGlobales.mododejuego=8;
			VariablesGlobales.actualizamenu=true;
		}

		/// <summary>
		/// Value 0 selects the money ranking and 1 the ratio ranking; each choice clears
		/// rankingactivo.
		/// </summary>
		public void ActivaRankingMoney()
		{
			VariablesGlobales.rankingseleccionado=0;
			VariablesGlobales.rankingactivo=false;
		}

		public void ActivaRankingRatio()
		{
			VariablesGlobales.rankingseleccionado=1;
			VariablesGlobales.rankingactivo=false;
		}

		/// <summary>
		/// The level selector stays within 1 to 20: at 1 this button does nothing and at 20 the
		/// next one does nothing.
		/// </summary>
		public void ActivaRankingNivelMenos()
		{
			if(VariablesGlobales.rankingnivelseleccionado>1)
			{
				VariablesGlobales.rankingnivelseleccionado--;
				VariablesGlobales.rankingnivelmenos=true;
				VariablesGlobales.rankingactivo=false;
			}
		}

		public void ActivaRankingNivelMas()
		{
			if(VariablesGlobales.rankingnivelseleccionado<20)
			{
				VariablesGlobales.rankingnivelseleccionado++;
				VariablesGlobales.rankingnivelmas=true;
				VariablesGlobales.rankingactivo=false;
			}
		}

		/// <summary>
		/// Level variables are reset before the level is saved through the LevelControl object's
		/// instance.
		/// </summary>
		public void ActivaModoJuego()
		{
			ActivaClickadoBoton();
			VariablesGlobales.mododejuego=0;
			VariablesGlobales.actualizamenu=true;
			InicializaVariablesCargaMismoNivel();
				
			GameObject.Find("LevelControl").GetComponent<moduloscomunes>().GuardarNivel();
		}

		/// <summary>
		/// Start of a day: the hour counter since load returns to 0 and the event check runs before
		/// play resumes.
		/// </summary>
		public void ActivaModoCerrarEstadisticaCrearPersonajesyJugar()
		{
			ActivaClickadoBoton();
			objetosonido=(GameObject)Instantiate (Resources.Load ("AUDIOgallo"));
			sonido=objetosonido.GetComponent<AudioSource>();
			audioclipsonido=sonido.clip;
			sonido.volume=VariablesGlobales.VOLUMENFX;
			sonido.Play();
			VariablesGlobales.horadesdecargadodenivel=0;
			Compruebasihoyhayevento();
			ActivaModoJuegoenMarcha();
		}

		public void ActivaModoProductoExclusivoDesbloqueado()
		{
			ActivaClickadoBoton();
			VariablesGlobales.mododejuego=18;
			VariablesGlobales.actualizamenu=true;
			VariablesGlobales.actualizaproductoexclusivodesbloqueado=true;
		}

		/// <summary>
		/// Looks for the first product whose column 18 holds PRODUCTOSDESBLOQUEADOS + 1, so with 2
		/// unlocked it wants "3"; "0" keeps a product out of the sequence. The search stops at that
		/// first match even when its brand's column 5 level is above NIVEL, and then no panel opens
		/// and play resumes. On success the product and brand names and images are copied for the
		/// mode 17 panel.
		/// </summary>
		public void ActivaDesbloqueoProductosExclusivos()
		{
			ActivaClickadoBoton();
			bool haydesbloqueos=false;
			int productodesbloqueado=VariablesGlobales.PRODUCTOSDESBLOQUEADOS+1;
			string productodesbloqueadoST=productodesbloqueado.ToString();
			for(int i=0;i<VariablesGlobales.productosdisponiblestotales;i++)
			{
				if(VariablesGlobales.productos[i,0]!=null)
				{
					if(VariablesGlobales.productos[i,18]!="0" && VariablesGlobales.productos[i,18]==productodesbloqueadoST)
					{
						VariablesGlobales.ProductoActual=i;
						VariablesGlobales.MarcaActual=int.Parse(VariablesGlobales.productos[i,8]);
						if(int.Parse(VariablesGlobales.marcas[VariablesGlobales.MarcaActual,5])<=VariablesGlobales.NIVEL)
						{
							VariablesGlobales.NombreMarcaActual=VariablesGlobales.marcas[VariablesGlobales.MarcaActual,0];
							VariablesGlobales.ImagenMarcaActual=VariablesGlobales.marcas[VariablesGlobales.MarcaActual,1];
							VariablesGlobales.NombreProductoActual=VariablesGlobales.productos[i,0];
							VariablesGlobales.ImagenProductoActual=VariablesGlobales.productos[i,1];
							VariablesGlobales.ImagenProductoActual2=VariablesGlobales.productos[i,10];
							VariablesGlobales.ImagenProductoActual3=VariablesGlobales.productos[i,14];
							VariablesGlobales.ImagenProductoActualLogo=VariablesGlobales.productos[i,9];								
							haydesbloqueos=true;
						}
						break;
					}
				}
			}
			
			if(haydesbloqueos)
			{
				VariablesGlobales.mododejuego=17;
				VariablesGlobales.actualizamenu=true;
			}else
			{
				ActivaModoJuegoenMarcha();
			}
		}

		/// <summary>
		/// After speed 1, showing every character and mode 0, at most one first-time tutorial opens
		/// per call: block 3 if unseen, else block 4, each marked seen and saved. Otherwise a saved
		/// category reopens design mode 1 and a saved mode is restored, with -1 meaning nothing
		/// saved; both go back to -1 so each is restored once, and a saved mode replaces mode 1
		/// while CategoriaActual stays set.
		/// </summary>
		public void ActivaModoJuegoenMarcha()
		{
			VelocidadJuego(1);
			MuestraTodoslosPersonajes();
			ActivaClickadoBoton();
			VariablesGlobales.mododejuego=0;
			VariablesGlobales.menudisplayactivado=false;
			VariablesGlobales.actualizamenu=true;
			VariablesGlobales.bloqueademoler=string.Empty;
			if(VariablesGlobales.TUTORIAL3VISTO==0)
			{
				GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoTutorialBLOQUE3();
				VariablesGlobales.TUTORIAL3VISTO=1;
				GameObject.Find ("LevelControl").GetComponent<moduloscomunes> ().GuardaPlayerPrefsenFicheroGUAR ();
			}else if(VariablesGlobales.TUTORIAL4VISTO==0 && VariablesGlobales.TUTORIAL3VISTO==1)
			{
				ActivaModoTutorialBLOQUE4();
				VariablesGlobales.TUTORIAL4VISTO=1;
				GameObject.Find ("LevelControl").GetComponent<moduloscomunes> ().GuardaPlayerPrefsenFicheroGUAR ();
			}else
			{
				if(VariablesGlobales.guardacategoria!=-1)
				{
					VariablesGlobales.mododejuego=1;
					VariablesGlobales.actualizamenu=true;
					VariablesGlobales.CategoriaActual=VariablesGlobales.guardacategoria;
					VariablesGlobales.cambiarpanelcategoria=true;
				}
				VariablesGlobales.guardacategoria=-1;
				if(VariablesGlobales.guardamododejuego!=-1)
				{
					VariablesGlobales.mododejuego=VariablesGlobales.guardamododejuego;		
					VariablesGlobales.actualizamenu=true;
				}
				VariablesGlobales.guardamododejuego=-1;
			}
		}
    
		
		/// <summary>
		/// Visit counts 1 to 4 each map to a fixed name; any other count leaves the name empty.
		/// </summary>
		public static void CalculaNombreCelebrity()
		{
			VariablesGlobales.nombrecelebrity=string.Empty;
			switch(VariablesGlobales.VISITASCELEBRITIES)
			{
			case 1:
				VariablesGlobales.nombrecelebrity="DONALD TRUMP";
				break;
			case 2:
				VariablesGlobales.nombrecelebrity="BARACK OBAMA";
				break;
			case 3:
				VariablesGlobales.nombrecelebrity="VLADIMIR PUTIN";
				break;
			case 4:
				VariablesGlobales.nombrecelebrity="ANGELA MERKEL";
				break;
			}
		}
}
