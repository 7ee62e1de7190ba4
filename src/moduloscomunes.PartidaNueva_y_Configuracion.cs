/*
 * Builds, saves and reloads the player's game state as plain text files with one value per line.
 * All of that state is held in static fields of VariablesGlobales. Each game slot lives in a file
 * named after its number plus GUAR, with its values in a fixed order. A separate CONFIG file holds
 * the language, volumes, player name, last play date, unlocked difficulty and turecord.
 * CreaPartidaNueva resets the fields for the chosen difficulty, picks the next slot number, writes
 * both files and loads level1. CargarPlayerPrefs reads CONFIG and then the slot file, and the line
 * indices the readers use must match the order in which the writers append values.
 */
using UnityEngine;
using UnityEngine.UI;
using Steamworks;
using UnityEngine.SceneManagement;

public partial class moduloscomunes : MonoBehaviour {

	public void GuardaPlayerPrefsenFicheroGUAR(){

		// Saving happens only while USERNAME still equals USERNAMEORIGINAL; otherwise the call
		// writes nothing and leaves both the file and GUAR as they were.
		if (VariablesGlobales.USERNAME == VariablesGlobales.USERNAMEORIGINAL) {

			// stringmodificada is a class member that GuardaPlayerConfigenFicheroCONFIG also uses
			// as its buffer, so it is cleared first; each value is turned into text with its
			// default ToString and ended with a newline.
			stringmodificada = string.Empty;
			stringmodificada = stringmodificada+VariablesGlobales.NIVEL+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.DINERO+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.DINEROA+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.DINEROB+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.DINEROCONTADOR+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.DINEROACUMULADO+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.IDIOMA+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.PUNTOSDEAGRADOA+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.PUNTOSDEAGRADOB+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.DIA+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.HORA+"\n";

			stringmodificada = stringmodificada+VariablesGlobales.IdActual+"\n";		
			stringmodificada = stringmodificada+VariablesGlobales.NivelActual+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.NumerodeEstanteriasExistentes+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.NumerodePlantasTotales+"\n";

			stringmodificada = stringmodificada+VariablesGlobales.FOTOSCOMPARTIDAS+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.VIDEOSVISUALIZADOS+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.DIASJUGADOS+"\n";
			VariablesGlobales.ULTIMOMESJUGADO = int.Parse(System.DateTime.Now.ToString("MM"));
			VariablesGlobales.ULTIMODIAJUGADO = int.Parse(System.DateTime.Now.ToString("dd"));
			stringmodificada = stringmodificada+VariablesGlobales.ULTIMOMESJUGADO+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.ULTIMODIAJUGADO+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.NumerodeEmpleadosExistentes+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.BOLASDEPAPEL+"\n";

			stringmodificada = stringmodificada+VariablesGlobales.VOLUMENMUSIC+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.VOLUMENFX+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.PRODUCTOSDESBLOQUEADOS+"\n";

			stringmodificada = stringmodificada+VariablesGlobales.TUTORIAL1VISTO+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.TUTORIAL2VISTO+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.TUTORIAL3VISTO+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.TUTORIAL4VISTO+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.TUTORIAL5VISTO+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.TUTORIAL6VISTO+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.TUTORIAL7VISTO+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.TUTORIAL8VISTO+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.TUTORIAL9VISTO+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.TUTORIAL10VISTO+"\n";

			stringmodificada = stringmodificada+VariablesGlobales.VentasDiarias+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.VentasTotales+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.RatioVentasDiarias+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.PuntosPositivosDiarios+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.PuntosNegativosDiarios+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.GastosDiariosDecoracion+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.GastosDiariosMobiliario+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.GastosDiariosProductos+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.GastosDiariosSalarios+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.BeneficiosDiarios+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.BeneficiosTarjetasDiarios+"\n";

			stringmodificada = stringmodificada+VariablesGlobales.USERNAME+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.CITY+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.COUNTRY+"\n";


			stringmodificada = stringmodificada+VariablesGlobales.CENTROSCOMERCIALESVISITADOS+"\n";

			// jackpotfechasinvervideo is written as text; when it is empty it still produces its
			// own empty line at index 50, so the indices that follow stay in place.
			stringmodificada = stringmodificada+VariablesGlobales.jackpotfechasinvervideo+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.jackpotactivadossinvervideo+"\n";

			stringmodificada = stringmodificada+VariablesGlobales.TUTORIAL1bVISTO+"\n";

			stringmodificada = stringmodificada+VariablesGlobales.CONFIG1+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.CONFIG2+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.CONFIG3+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.CONFIG4+"\n";

			stringmodificada = stringmodificada+VariablesGlobales.VISITAS+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.GastosDiariosAgua+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.PROXIMAVISITAINSPECTOR+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.PROXIMAVISITACELEBRITY+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.VISITASCELEBRITIES+"\n";

			stringmodificada = stringmodificada+VariablesGlobales.NumerodePlantasTotalesParking+"\n";


			stringmodificada = stringmodificada+VariablesGlobales.NiveldeDificultad+"\n";

			stringmodificada = stringmodificada+VariablesGlobales.TUTORIAL11VISTO+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.TUTORIAL12VISTO+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.TUTORIAL13VISTO+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.TUTORIAL14VISTO+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.TUTORIAL15VISTO+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.TUTORIAL16VISTO+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.TUTORIAL17VISTO+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.TUTORIAL18VISTO+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.TUTORIAL19VISTO+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.TUTORIAL20VISTO+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.TUTORIAL21VISTO+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.TUTORIAL22VISTO+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.TUTORIAL23VISTO+"\n";
			stringmodificada = stringmodificada+VariablesGlobales.TUTORIAL24VISTO+"\n";
	
		

			// The 78 value lines (indices 0 to 77) are followed by twelve bare newlines; the
			// loader reads nothing past index 77.
			stringmodificada = stringmodificada+"\n";
			stringmodificada = stringmodificada+"\n";
			stringmodificada = stringmodificada+"\n";
			stringmodificada = stringmodificada+"\n";
			stringmodificada = stringmodificada+"\n";
			stringmodificada = stringmodificada+"\n";
			stringmodificada = stringmodificada+"\n";
			stringmodificada = stringmodificada+"\n";
			stringmodificada = stringmodificada+"\n";
			stringmodificada = stringmodificada+"\n";
			stringmodificada = stringmodificada+"\n";
			stringmodificada = stringmodificada+"\n";

			// The slot number decides the file name, so IDPARTIDA 3 writes 3GUAR; ficheronivel is
			// another class member shared with the CONFIG writer.
			ficheronivel = VariablesGlobales.IDPARTIDA.ToString()+"GUAR";

			EscribeStringTexto(ficheronivel,stringmodificada);
			// GUAR mirrors the text just written, the same way CargarPlayerPrefsGenerales fills it
			// with the text it reads.
			VariablesGlobales.GUAR = stringmodificada;

		}
	}

	/// <summary>
	/// Stores in slot 17 of the iluminacion entry for the given planta and casilla the current DIA
	/// plus a random offset taken between minimodiaestropeo and maximodiaestropeo.
	/// AsignaParametrosSegunNivelDificultad sets those bounds, so it must already have run for the
	/// current difficulty. With DIA 5 and a drawn offset of 4, the stored day is 9.
	/// </summary>
	public static void AsignaDiaEstropeo(int planta,int casilla){

		VariablesGlobales.iluminacion [planta,casilla,17] = VariablesGlobales.DIA+Random.Range(VariablesGlobales.minimodiaestropeo,VariablesGlobales.maximodiaestropeo);
		Debug.Log("dia de estropeo asignado: "+VariablesGlobales.iluminacion[planta,casilla,17]);
	}

	/// <summary>
	/// Sets the acceptable temperature window and the minimodiaestropeo/maximodiaestropeo range
	/// from NiveldeDificultad. Higher levels narrow the window (1: 21–25, 2: 21.5–24.5, 3: 22–24)
	/// and lower the range (4–15, 3–12, 2–10). Any other value leaves all four fields as they were.
	/// </summary>
	public void AsignaParametrosSegunNivelDificultad(){
	
		switch (VariablesGlobales.NiveldeDificultad) {

		case 1: //fácil

			VariablesGlobales.temperaturaminimaaceptable = 21f;
			VariablesGlobales.temperaturamaximaaceptable = 25f;

			VariablesGlobales.minimodiaestropeo = 4;
			VariablesGlobales.maximodiaestropeo = 15;

			break;
		case 2: //normal

			VariablesGlobales.temperaturaminimaaceptable = 21.5f;
			VariablesGlobales.temperaturamaximaaceptable = 24.5f;

			VariablesGlobales.minimodiaestropeo = 3;
			VariablesGlobales.maximodiaestropeo = 12;

			break;
		case 3: //difícil

			VariablesGlobales.temperaturaminimaaceptable = 22f;
			VariablesGlobales.temperaturamaximaaceptable = 24f;

			VariablesGlobales.minimodiaestropeo = 2;
			VariablesGlobales.maximodiaestropeo = 10;

			break;

		}
	}

	/// <summary>
	/// Starts a new game at difficulty 1, 2 or 3. It seeds money and the temperature window, resets
	/// the counters, picks the next slot number and writes the slot and CONFIG files. It then
	/// requests scene level1 and resets the thermometer and generator matrices. A difficulty
	/// outside 1 to 3 skips the money and temperature cases, so those fields keep their earlier
	/// values, and it still sets every tutorial flag to 1.
	/// </summary>
	public void CreaPartidaNueva(int niveldificultad){

		// Only difficulty 1 clears this flag; further down it decides whether every tutorial flag
		// starts at 0 or at 1.
		bool forzadotutoon=true;

		switch (niveldificultad) {
		case 1:
			// Money is held as two parts whose sum is the balance: easy gives 5 + 199995 = 200000,
			// normal 5 + 99995 = 100000 and hard 5 + 49995 = 50000.
			VariablesGlobales.DINEROA = 5;
			VariablesGlobales.DINEROB = 199995;

			VariablesGlobales.temperaturaminimaaceptable = 21f;
			VariablesGlobales.temperaturamaximaaceptable = 25f;
			forzadotutoon = false;
			break;
		case 2:
			VariablesGlobales.DINEROA = 5;
			VariablesGlobales.DINEROB = 99995;

			VariablesGlobales.temperaturaminimaaceptable = 21.5f;
			VariablesGlobales.temperaturamaximaaceptable = 24.5f;

			break;
		case 3:
			VariablesGlobales.DINEROA = 5;
			VariablesGlobales.DINEROB = 49995;

			VariablesGlobales.temperaturaminimaaceptable = 22f;
			VariablesGlobales.temperaturamaximaaceptable = 24f;

			break;
		}

		// NiveldeDificultad is stored before AsignaParametrosSegunNivelDificultad, which switches
		// on it. That call sets the same temperature window again and adds the
		// minimodiaestropeo/maximodiaestropeo range used by AsignaDiaEstropeo.
		VariablesGlobales.NiveldeDificultad = niveldificultad;

		AsignaParametrosSegunNivelDificultad();

		// DINEROCONTADOR and DINERO both start at the summed balance, for example 200000 on easy,
		// while DINEROACUMULADO starts at zero.
		VariablesGlobales.DINEROCONTADOR = VariablesGlobales.DINEROA+VariablesGlobales.DINEROB;
		VariablesGlobales.DINERO = VariablesGlobales.DINEROA+VariablesGlobales.DINEROB;
		VariablesGlobales.DINEROACUMULADO = 0;


		VariablesGlobales.NIVEL = 1;

		VariablesGlobales.NivelActual = 1;
		VariablesGlobales.IdActual = 1;

		// A new game begins on DIA 1 at HORA 0, with NumerodePlantasTotales and
		// NumerodePlantasTotalesParking both at 1.
		VariablesGlobales.DIA = 1;
		VariablesGlobales.HORA = 0;

		VariablesGlobales.NumerodeEstanteriasExistentes = 0;
		VariablesGlobales.NumerodePlantasTotales = 1;
		VariablesGlobales.NumerodePlantasTotalesParking = 1;

		VariablesGlobales.PUNTOSDEAGRADOA = 0;
		VariablesGlobales.PUNTOSDEAGRADOB = 0;

		VariablesGlobales.FOTOSCOMPARTIDAS = 0;
		VariablesGlobales.VIDEOSVISUALIZADOS = 0;
		VariablesGlobales.DIASJUGADOS = 0;
		// The current month and day are stored as ints, so "07" parses to 7;
		// GuardaPlayerPrefsenFicheroGUAR refreshes them again when it writes.
		VariablesGlobales.ULTIMOMESJUGADO = int.Parse(System.DateTime.Now.ToString("MM"));
		VariablesGlobales.ULTIMODIAJUGADO = int.Parse(System.DateTime.Now.ToString("dd"));
		VariablesGlobales.NumerodeEmpleadosExistentes = 0;
		VariablesGlobales.BOLASDEPAPEL = 0;

		VariablesGlobales.PRODUCTOSDESBLOQUEADOS = 0;

		VariablesGlobales.RobosDiarios = 0;
		VariablesGlobales.VentasDiarias = 0;
		VariablesGlobales.VentasTotales = 0;
		VariablesGlobales.RatioVentasDiarias = 0;
		VariablesGlobales.PuntosPositivosDiarios = 0;
		VariablesGlobales.PuntosNegativosDiarios = 0;
		VariablesGlobales.GastosDiariosDecoracion = 0;
		VariablesGlobales.GastosDiariosMobiliario = 0;
		VariablesGlobales.GastosDiariosProductos = 0;
		VariablesGlobales.GastosDiariosSalarios = 0;
		VariablesGlobales.BeneficiosDiarios = 0;
		VariablesGlobales.BeneficiosTarjetasDiarios = 0;

		VariablesGlobales.CENTROSCOMERCIALESVISITADOS = 0;

		VariablesGlobales.jackpotfechasinvervideo = string.Empty;
		VariablesGlobales.jackpotactivadossinvervideo = 0;

		VariablesGlobales.CONFIG1=0;
		VariablesGlobales.CONFIG2=0;
		VariablesGlobales.CONFIG3=0;
		VariablesGlobales.CONFIG4=0;

		VariablesGlobales.VISITAS=0;
		VariablesGlobales.GastosDiariosAgua=0;
		VariablesGlobales.PROXIMAVISITAINSPECTOR=6;
		VariablesGlobales.PROXIMAVISITACELEBRITY=9;
		VariablesGlobales.VISITASCELEBRITIES=1;

		// On easy (forzadotutoon false) every tutorial flag, TUTORIAL1bVISTO included, starts at
		// 0; on any other difficulty all of them start at 1.
		if (!forzadotutoon) {
			VariablesGlobales.TUTORIAL1VISTO = 0;
			VariablesGlobales.TUTORIAL1bVISTO = 0;

			VariablesGlobales.TUTORIAL2VISTO = 0; 
			VariablesGlobales.TUTORIAL3VISTO = 0;
			VariablesGlobales.TUTORIAL4VISTO = 0;
			VariablesGlobales.TUTORIAL5VISTO = 0;
			VariablesGlobales.TUTORIAL6VISTO = 0;
			VariablesGlobales.TUTORIAL7VISTO = 0;
			VariablesGlobales.TUTORIAL8VISTO = 0;
			VariablesGlobales.TUTORIAL9VISTO = 0;
			VariablesGlobales.TUTORIAL10VISTO = 0;

			VariablesGlobales.TUTORIAL11VISTO = 0;
			VariablesGlobales.TUTORIAL12VISTO = 0;
			VariablesGlobales.TUTORIAL13VISTO = 0;
			VariablesGlobales.TUTORIAL14VISTO = 0;
			VariablesGlobales.TUTORIAL15VISTO = 0;
			VariablesGlobales.TUTORIAL16VISTO = 0;
			VariablesGlobales.TUTORIAL17VISTO = 0;
			VariablesGlobales.TUTORIAL18VISTO = 0;
			VariablesGlobales.TUTORIAL19VISTO = 0;
			VariablesGlobales.TUTORIAL20VISTO = 0;
			VariablesGlobales.TUTORIAL21VISTO = 0;
			VariablesGlobales.TUTORIAL22VISTO = 0;
			VariablesGlobales.TUTORIAL23VISTO = 0;
			VariablesGlobales.TUTORIAL24VISTO = 0;
		} else {
			VariablesGlobales.TUTORIAL1VISTO = 1;
			VariablesGlobales.TUTORIAL1bVISTO = 1;

			VariablesGlobales.TUTORIAL2VISTO = 1; 
			VariablesGlobales.TUTORIAL3VISTO = 1;
			VariablesGlobales.TUTORIAL4VISTO = 1;
			VariablesGlobales.TUTORIAL5VISTO = 1;
			VariablesGlobales.TUTORIAL6VISTO = 1;
			VariablesGlobales.TUTORIAL7VISTO = 1;
			VariablesGlobales.TUTORIAL8VISTO = 1;
			VariablesGlobales.TUTORIAL9VISTO = 1;
			VariablesGlobales.TUTORIAL10VISTO = 1;

			VariablesGlobales.TUTORIAL11VISTO = 1;
			VariablesGlobales.TUTORIAL12VISTO = 1;
			VariablesGlobales.TUTORIAL13VISTO = 1;
			VariablesGlobales.TUTORIAL14VISTO = 1;
			VariablesGlobales.TUTORIAL15VISTO = 1;
			VariablesGlobales.TUTORIAL16VISTO = 1;
			VariablesGlobales.TUTORIAL17VISTO = 1;
			VariablesGlobales.TUTORIAL18VISTO = 1;
			VariablesGlobales.TUTORIAL19VISTO = 1;
			VariablesGlobales.TUTORIAL20VISTO = 1;
			VariablesGlobales.TUTORIAL21VISTO = 1;
			VariablesGlobales.TUTORIAL22VISTO = 1;
			VariablesGlobales.TUTORIAL23VISTO = 1;
			VariablesGlobales.TUTORIAL24VISTO = 1;
		}

		VariablesGlobales.VOLUMENMUSIC = 0.5f;
		VariablesGlobales.VOLUMENFX = 0.5f;

		// NUEVOJUGADOR is set for every new game, whatever CONFIG held about the player.
		VariablesGlobales.NUEVOJUGADOR = true;

		// With JOBVERSION set, the start values just assigned are kept in the ORIGINAL fields. The
		// game is then forced to NIVEL 20 and a balance of 5 + 39095 = 39100, which DINEROCONTADOR
		// copies. NIVELORIGINAL therefore receives 1, the value set above.
		if (VariablesGlobales.JOBVERSION) {
			//vamos a guardar los datos originales
			VariablesGlobales.NIVELORIGINAL = VariablesGlobales.NIVEL;
			VariablesGlobales.NIVEL = 20;
			VariablesGlobales.DINEROORIGINAL = VariablesGlobales.DINERO;
			VariablesGlobales.DINEROAORIGINAL = VariablesGlobales.DINEROA;
			VariablesGlobales.DINEROBORIGINAL = VariablesGlobales.DINEROB;

			VariablesGlobales.DINEROA = 5;
			VariablesGlobales.DINEROB = 39095;
			VariablesGlobales.DINERO = VariablesGlobales.DINEROA + VariablesGlobales.DINEROB;
			VariablesGlobales.DINEROCONTADOR = VariablesGlobales.DINERO;
		}


		//Guarda número de partidas iniciales
		VariablesGlobales.PARTIDASGUARDADAS = 0;

		//chequeo cuantas partidas hay creadas
		string aaa = Application.dataPath + "/save/";
		// The save folder under Application.dataPath is created when missing, before the slot
		// files in it are counted.
		if (!System.IO.Directory.Exists (aaa)) {
			System.IO.Directory.CreateDirectory (aaa);
		}

		// Counts consecutive slot files 1GUAR, 2GUAR and so on, stopping at the first missing
		// number and checking at most 199. If 1GUAR and 2GUAR exist and 3GUAR does not, the count
		// is 2. If only 1GUAR and 3GUAR exist, the count stops at 1, so the gap is reused.
		for (int numescena = 1; numescena < 200; numescena++) {

			aaa = string.Empty;
			aaa = Application.dataPath + "/save/";
			aaa = aaa + (numescena.ToString ())+"GUAR";
			if (System.IO.File.Exists (aaa)) {
				VariablesGlobales.PARTIDASGUARDADAS +=1;
			} else {
				break;
			}
		}//for

		// One past the count becomes the new slot number, so the examples above give 3 and 2. With
		// all 199 files present the count reaches 199 and the id becomes 200.
		VariablesGlobales.PARTIDASGUARDADAS += 1;

		VariablesGlobales.IDPARTIDA = VariablesGlobales.PARTIDASGUARDADAS;

		// IDPARTIDA must be set before this call because the slot file name is built from it;
		// CONFIG is rewritten right after with the current language, volumes and dates.
		GuardaPlayerPrefsenFicheroGUAR ();

		GuardaPlayerConfigenFicheroCONFIG();

		// SceneManager.LoadScene does not switch scenes within this call, so the flag and the
		// matrix resets below still run in the current frame.
		SceneManager.LoadScene("level1");

		VariablesGlobales.NUEVAPARTIDA = true;

		InicializaMatrizTermometros ();

		InicializaMatrizGeneradores ();

	}

	/// <summary>
	/// Writes the CONFIG file. An existing CONFIG is first copied over CONFIGSEG, overwriting it.
	/// Ten value lines are then built in the order CargarPlayerConfigGenerales reads them, from
	/// index 0 IDIOMA to index 9 turecord, and written through EscribeStringTexto. Because the copy
	/// comes before the write, CONFIGSEG holds the previous contents whenever a CONFIG existed, and
	/// the loader restores that copy when CONFIG is missing.
	/// </summary>
	public void GuardaPlayerConfigenFicheroCONFIG(){

		filenamebackup = "CONFIG";
		if (System.IO.File.Exists (pathForDocumentsFile (filenamebackup))) {
			//hago copia de fichero de seguridad
			System.IO.File.Copy(pathForDocumentsFile (filenamebackup),pathForDocumentsFile (filenamebackup)+"SEG",true);
		}

		// The shared stringmodificada buffer is cleared because it can still hold a slot file's
		// text, as it does when CreaPartidaNueva calls this right after
		// GuardaPlayerPrefsenFicheroGUAR.
		stringmodificada = string.Empty;
		stringmodificada = stringmodificada+VariablesGlobales.IDIOMA+"\n";
		stringmodificada = stringmodificada+VariablesGlobales.VOLUMENMUSIC+"\n";
		stringmodificada = stringmodificada+VariablesGlobales.VOLUMENFX+"\n";
		stringmodificada = stringmodificada+VariablesGlobales.USERNAME+"\n";
		stringmodificada = stringmodificada+VariablesGlobales.CITY+"\n";
		stringmodificada = stringmodificada+VariablesGlobales.COUNTRY+"\n";
		stringmodificada = stringmodificada+VariablesGlobales.ULTIMOMESJUGADO+"\n";
		stringmodificada = stringmodificada+VariablesGlobales.ULTIMODIAJUGADO+"\n";

		stringmodificada = stringmodificada+VariablesGlobales.NIVELDIFICULTADDESBLOQUEADO+"\n";
		// turecord is a float and goes to index 9; the loader parses it only when that line is not
		// empty.
		stringmodificada = stringmodificada+VariablesGlobales.turecord+"\n";








		// Twenty blank lines follow the ten values, padding indices 10 to 29, which the loader
		// reads into tt1 to tt20.
		stringmodificada = stringmodificada+"\n";
		stringmodificada = stringmodificada+"\n";
		stringmodificada = stringmodificada+"\n";
		stringmodificada = stringmodificada+"\n";
		stringmodificada = stringmodificada+"\n";
		stringmodificada = stringmodificada+"\n";
		stringmodificada = stringmodificada+"\n";
		stringmodificada = stringmodificada+"\n";
		stringmodificada = stringmodificada+"\n";
		stringmodificada = stringmodificada+"\n";
		stringmodificada = stringmodificada+"\n";
		stringmodificada = stringmodificada+"\n";
		stringmodificada = stringmodificada+"\n";
		stringmodificada = stringmodificada+"\n";
		stringmodificada = stringmodificada+"\n";
		stringmodificada = stringmodificada+"\n";
		stringmodificada = stringmodificada+"\n";
		stringmodificada = stringmodificada+"\n";
		stringmodificada = stringmodificada+"\n";
		stringmodificada = stringmodificada+"\n";

		ficheronivel = "CONFIG";
		EscribeStringTexto(ficheronivel,stringmodificada);

		// VariablesGlobales.CONFIG keeps the text just written.
		VariablesGlobales.CONFIG = stringmodificada;


	}


	/// <summary>
	/// Loads CONFIG into the global settings, first restoring it from CONFIGSEG when CONFIG is
	/// missing and the backup exists. If CargaStringTexto still fails, defaults are set and a new
	/// CONFIG is written: language 0, volumes 0.5, the Steam name when Steam is up, empty city and
	/// country, today's date, difficulty 1 unlocked and turecord 0. On success the stored values
	/// are parsed, the texts are cut to 20 characters and the days since the last session are
	/// worked out.
	/// </summary>
	public	  void CargarPlayerConfigGenerales()
	{
		resultado = true;
		ficheronivel = "CONFIG";

		if (!System.IO.File.Exists (pathForDocumentsFile (ficheronivel))) {
			//comprueba copia de seguridad
			Debug.Log("NO existe CONFIG");
			if (System.IO.File.Exists (pathForDocumentsFile (ficheronivel)+"SEG")) {
				//recupera la copia de seguridad
				System.IO.File.Copy(pathForDocumentsFile (ficheronivel)+"SEG",pathForDocumentsFile (ficheronivel),true);
				Debug.Log("Recuperado CONFIGSEG en CONFIG");
			}
		}

		// The success branch below reads its values from VariablesGlobales.linesFromfile.
		resultado = CargaStringTexto (ficheronivel);

		if (resultado == false) {
			VariablesGlobales.IDIOMA=0;
			VariablesGlobales.VOLUMENMUSIC=0.5f;
			VariablesGlobales.VOLUMENFX=0.5f;
			VariablesGlobales.USERNAME = string.Empty;

			// The Steam persona name is fetched only when STEAMINICIALIZADO is set; otherwise
			// USERNAME stays empty.
			if (VariablesGlobales.STEAMINICIALIZADO) {
				VariablesGlobales.USERNAME = SteamFriends.GetPersonaName(); 
			}

			VariablesGlobales.CITY = string.Empty;
			VariablesGlobales.COUNTRY = string.Empty;

			// Names are cut to their first 20 characters, so a 25-character name keeps characters
			// 0 to 19.
			if (VariablesGlobales.USERNAME.Length > 20) {
				VariablesGlobales.USERNAME = VariablesGlobales.USERNAME.Substring (0, 20);
			}

			// USERNAMEORIGINAL records the name as set here; GuardaPlayerPrefsenFicheroGUAR saves
			// only while USERNAME still equals it.
			VariablesGlobales.USERNAMEORIGINAL = VariablesGlobales.USERNAME;

			//averigua fecha del día
			string fechaactual = System.DateTime.Now.ToString ("MM/dd/yyyy");
			string mes = System.DateTime.Now.ToString ("MM");
			string dia = System.DateTime.Now.ToString ("dd");

			VariablesGlobales.ULTIMOMESJUGADO = int.Parse (mes);
			VariablesGlobales.ULTIMODIAJUGADO = int.Parse (dia);
			// Without a CONFIG the session counts as a new day with zero days away.
			VariablesGlobales.estapartidaesunnuevodia = true;
			VariablesGlobales.diasdesconectado = 0;

			VariablesGlobales.NIVELDIFICULTADDESBLOQUEADO = 1;

			VariablesGlobales.turecord = 0;

			VariablesGlobales.NUEVOJUGADOR = true;

			// The defaults are written at once, so the next start finds a CONFIG.
			GuardaPlayerConfigenFicheroCONFIG(); 
		} else {


			// pfy stays -1, so pfy + n addresses index n - 1. That puts IDIOMA at 0, USERNAME at
			// 3, the last month and day at 6 and 7, the unlocked difficulty at 8, turecord at 9,
			// and tt1 to tt20 at 10 to 29.
			int pfy = -1;
			foreach (string line in VariablesGlobales.linesFromfile) 
			{

				VariablesGlobales.IDIOMA=int.Parse(VariablesGlobales.linesFromfile[pfy+1]); 
				VariablesGlobales.VOLUMENMUSIC=float.Parse(VariablesGlobales.linesFromfile[pfy+2]); 
				VariablesGlobales.VOLUMENFX=float.Parse(VariablesGlobales.linesFromfile[pfy+3]); 
				VariablesGlobales.USERNAME=VariablesGlobales.linesFromfile[pfy+4]; 
				// USERNAMEORIGINAL is copied before the 20-character cut below.
				VariablesGlobales.USERNAMEORIGINAL = VariablesGlobales.USERNAME;
				VariablesGlobales.CITY=VariablesGlobales.linesFromfile[pfy+5]; 
				VariablesGlobales.COUNTRY=VariablesGlobales.linesFromfile[pfy+6]; 


					// Name, city and country are each cut to 20 characters, the same limit used
					// for a name taken from Steam.
					if (VariablesGlobales.USERNAME.Length > 20) {
						VariablesGlobales.USERNAME = VariablesGlobales.USERNAME.Substring (0, 20);
					}

					if (VariablesGlobales.CITY.Length > 20) {
						VariablesGlobales.CITY = VariablesGlobales.CITY.Substring (0, 20);
					}

					if (VariablesGlobales.COUNTRY.Length > 20) {
						VariablesGlobales.COUNTRY = VariablesGlobales.COUNTRY.Substring (0, 20);
					}

					// The stored month and day are the last session's date; they are compared with
					// today's date and then replaced by it.
					VariablesGlobales.ULTIMOMESJUGADO=int.Parse(VariablesGlobales.linesFromfile[pfy+7]); 
					VariablesGlobales.ULTIMODIAJUGADO=int.Parse(VariablesGlobales.linesFromfile[pfy+8]); 


					//averigua fecha del día
					string fechaactual = System.DateTime.Now.ToString ("MM/dd/yyyy");
					string mes = System.DateTime.Now.ToString ("MM");
					string dia = System.DateTime.Now.ToString ("dd");

					VariablesGlobales.estapartidaesunnuevodia = false;

					// Any change of day number counts as a new day, and so does a change of month
					// on the same day number. 5 March after 5 February counts; 5 March after 5
					// March does not.
					if (VariablesGlobales.ULTIMODIAJUGADO != int.Parse (dia)) {
						//averigua si es un nuevo día
						VariablesGlobales.estapartidaesunnuevodia = true;
					} else {
						if (VariablesGlobales.ULTIMOMESJUGADO != int.Parse (mes)) {
							VariablesGlobales.estapartidaesunnuevodia = true;
						}							
					}
				VariablesGlobales.diasdesconectado = 0;

				// diasdesconectado counts whole days since the last session, starting from 0.
				if (VariablesGlobales.estapartidaesunnuevodia) {
					//averigua si el cambio de mes le hace sumar más tiempo
					if (VariablesGlobales.ULTIMOMESJUGADO != int.Parse (mes)) {
						// The month gap wraps across the year end: December (12) to January (1)
						// gives (1 - 12 + 12) % 12 = 1, and March to April also gives 1.
						int diferenciamesesdesconectado = (int.Parse (mes) - VariablesGlobales.ULTIMOMESJUGADO + 12) % 12;
						// For a one-month gap, the days left in the last month (month length minus
						// last day, with February taken as 29) are added to today's day number.
						// Last played 28 March and today 2 April gives 31 - 28 + 2 = 5, and 30
						// December to 3 January gives 1 + 3 = 4. Any larger gap is set to 31.
						if (diferenciamesesdesconectado == 1) {
							//calcula días que le hacen falta para llegar a fin de mes
							switch (VariablesGlobales.ULTIMOMESJUGADO) {
							case 1:
								VariablesGlobales.diasdesconectado += 31 - VariablesGlobales.ULTIMODIAJUGADO;
								break;
							case 2:
								VariablesGlobales.diasdesconectado += 29 - VariablesGlobales.ULTIMODIAJUGADO;
								break;
							case 3:
								VariablesGlobales.diasdesconectado += 31 - VariablesGlobales.ULTIMODIAJUGADO;
								break;
							case 4:
								VariablesGlobales.diasdesconectado += 30 - VariablesGlobales.ULTIMODIAJUGADO;
								break;
							case 5:
								VariablesGlobales.diasdesconectado += 31 - VariablesGlobales.ULTIMODIAJUGADO;
								break;
							case 6:
								VariablesGlobales.diasdesconectado += 30 - VariablesGlobales.ULTIMODIAJUGADO;
								break;
							case 7:
								VariablesGlobales.diasdesconectado += 31 - VariablesGlobales.ULTIMODIAJUGADO;
								break;
							case 8:
								VariablesGlobales.diasdesconectado += 31 - VariablesGlobales.ULTIMODIAJUGADO;
								break;
							case 9:
								VariablesGlobales.diasdesconectado += 30 - VariablesGlobales.ULTIMODIAJUGADO;
								break;
							case 10:
								VariablesGlobales.diasdesconectado += 31 - VariablesGlobales.ULTIMODIAJUGADO;
								break;
							case 11:
								VariablesGlobales.diasdesconectado += 30 - VariablesGlobales.ULTIMODIAJUGADO;
								break;
							case 12:
								VariablesGlobales.diasdesconectado += 31 - VariablesGlobales.ULTIMODIAJUGADO;
								break;
							}
							//suma días transcurridos en el mes actual
							VariablesGlobales.diasdesconectado += int.Parse (dia);

						} else {
							//si la diferencia es más de un mes, han transcurrido 31 días
							VariablesGlobales.diasdesconectado = 31;
						}
					} else {
						// Within the same month the gap is the difference of day numbers, so the
						// 10th after the 4th gives 6.
						VariablesGlobales.diasdesconectado += int.Parse (dia) - VariablesGlobales.ULTIMODIAJUGADO;
					}


				}//es un nuevo dia

					// Today's date replaces the stored one in memory; it reaches disk the next
					// time CONFIG or a slot file is written.
					VariablesGlobales.ULTIMOMESJUGADO = int.Parse (mes);
					VariablesGlobales.ULTIMODIAJUGADO = int.Parse (dia);

					// A player whose stored name is empty is treated as new, and any non-empty
					// name clears NUEVOJUGADOR.
					if (VariablesGlobales.USERNAME == string.Empty || VariablesGlobales.USERNAME == null) {
						VariablesGlobales.NUEVOJUGADOR = true;
					} else {
						VariablesGlobales.NUEVOJUGADOR = false;
					}


				// When index 8 is empty, the NIVELDIFICULTADDESBLOQUEADO already in memory is
				// kept, with 0 raised to 1.
				if (VariablesGlobales.linesFromfile [pfy + 9] != string.Empty) {
					VariablesGlobales.NIVELDIFICULTADDESBLOQUEADO = int.Parse (VariablesGlobales.linesFromfile [pfy + 9]);
				} else {
					int dificutactual = VariablesGlobales.NIVELDIFICULTADDESBLOQUEADO;
					if (dificutactual == 0) {
						dificutactual = 1;
					}

					VariablesGlobales.NIVELDIFICULTADDESBLOQUEADO = dificutactual;
				}

				// When index 9 is empty, turecord keeps its current value.
				if (VariablesGlobales.linesFromfile [pfy + 10] != string.Empty) {
					VariablesGlobales.turecord = float.Parse (VariablesGlobales.linesFromfile [pfy + 10]);
				}

				string tt1 = VariablesGlobales.linesFromfile[pfy+11];
				string tt2 = VariablesGlobales.linesFromfile[pfy+12];
				string tt3 = VariablesGlobales.linesFromfile[pfy+13];
				string tt4 = VariablesGlobales.linesFromfile[pfy+14];
				string tt5 = VariablesGlobales.linesFromfile[pfy+15];
				string tt6 = VariablesGlobales.linesFromfile[pfy+16];
				string tt7 = VariablesGlobales.linesFromfile[pfy+17];
				string tt8 = VariablesGlobales.linesFromfile[pfy+18];
				string tt9 = VariablesGlobales.linesFromfile[pfy+19];
				string tt10 = VariablesGlobales.linesFromfile[pfy+20];
				string tt11 = VariablesGlobales.linesFromfile[pfy+21];
				string tt12 = VariablesGlobales.linesFromfile[pfy+22];
				string tt13 = VariablesGlobales.linesFromfile[pfy+23];
				string tt14 = VariablesGlobales.linesFromfile[pfy+24];
				string tt15 = VariablesGlobales.linesFromfile[pfy+25];
				string tt16 = VariablesGlobales.linesFromfile[pfy+26];
				string tt17 = VariablesGlobales.linesFromfile[pfy+27];
				string tt18 = VariablesGlobales.linesFromfile[pfy+28];
				string tt19 = VariablesGlobales.linesFromfile[pfy+29];
				string tt20 = VariablesGlobales.linesFromfile[pfy+30];

				} //foreach

		}

		// After either branch, VariablesGlobales.CONFIG is taken from stringFromfile and not from
		// the text built by GuardaPlayerConfigenFicheroCONFIG.
		VariablesGlobales.CONFIG = VariablesGlobales.stringFromfile;



	}


	//////////carga de partida con las variables básicas

	public void CargarPlayerPrefsGenerales()
	{

		// Loads slot IDPARTIDA from its GUAR file into VariablesGlobales, using the 78 indices
		// GuardaPlayerPrefsenFicheroGUAR writes, then sets the temperature window for the loaded
		// difficulty. When the file does not exist nothing is parsed and every field keeps its
		// current value, but Rebuildinteriordepartamento(true) still runs at the end.
		string pathlevel;

		pathlevel = Application.dataPath + "/save/";
		pathlevel = pathlevel + VariablesGlobales.IDPARTIDA + "GUAR";


		filenamebackup = VariablesGlobales.IDPARTIDA + "GUAR";
		if (System.IO.File.Exists (pathForDocumentsFile (filenamebackup))) {

			// Index n holds the (n+1)th value written by the save method. Money parts, counters
			// and flags are parsed as ints, while DINEROCONTADOR, RatioVentasDiarias,
			// BeneficiosTarjetasDiarios, the volumes and CONFIG1 to CONFIG4 are parsed as floats.
			CargaStringTexto (filenamebackup);
			//carga los datos del fichero

			VariablesGlobales.NIVEL=int.Parse(VariablesGlobales.linesFromfile[0]); 
			VariablesGlobales.DINERO=int.Parse(VariablesGlobales.linesFromfile[1]); 
			VariablesGlobales.DINEROA=int.Parse(VariablesGlobales.linesFromfile[2]); 
			VariablesGlobales.DINEROB=int.Parse(VariablesGlobales.linesFromfile[3]);
			VariablesGlobales.DINEROCONTADOR=float.Parse(VariablesGlobales.linesFromfile[4]);
			VariablesGlobales.DINEROACUMULADO=int.Parse(VariablesGlobales.linesFromfile[5]);
			// Index 6, written from IDIOMA, is skipped, so the language loaded from CONFIG stays
			// in effect.
			VariablesGlobales.PUNTOSDEAGRADOA=int.Parse(VariablesGlobales.linesFromfile[7]);
			VariablesGlobales.PUNTOSDEAGRADOB=int.Parse(VariablesGlobales.linesFromfile[8]);
			VariablesGlobales.DIA=int.Parse(VariablesGlobales.linesFromfile[9]);
			VariablesGlobales.HORA=int.Parse(VariablesGlobales.linesFromfile[10]);
			VariablesGlobales.IdActual=int.Parse(VariablesGlobales.linesFromfile[11]);
			VariablesGlobales.NivelActual=int.Parse(VariablesGlobales.linesFromfile[12]);
			VariablesGlobales.NumerodeEstanteriasExistentes=int.Parse(VariablesGlobales.linesFromfile[13]);
			VariablesGlobales.NumerodePlantasTotales=int.Parse(VariablesGlobales.linesFromfile[14]);

			VariablesGlobales.FOTOSCOMPARTIDAS=int.Parse(VariablesGlobales.linesFromfile[15]);
			VariablesGlobales.VIDEOSVISUALIZADOS=int.Parse(VariablesGlobales.linesFromfile[16]);
			VariablesGlobales.DIASJUGADOS=int.Parse(VariablesGlobales.linesFromfile[17]);
			VariablesGlobales.ULTIMOMESJUGADO=int.Parse(VariablesGlobales.linesFromfile[18]);
			VariablesGlobales.ULTIMODIAJUGADO=int.Parse(VariablesGlobales.linesFromfile[19]);

			VariablesGlobales.NumerodeEmpleadosExistentes=int.Parse(VariablesGlobales.linesFromfile[20]);
			VariablesGlobales.BOLASDEPAPEL=int.Parse(VariablesGlobales.linesFromfile[21]);
			// The slot's own volumes replace the ones CargarPlayerConfigGenerales read from
			// CONFIG.
			VariablesGlobales.VOLUMENMUSIC = float.Parse (VariablesGlobales.linesFromfile [22]);
			VariablesGlobales.VOLUMENFX = float.Parse (VariablesGlobales.linesFromfile [23]);
			VariablesGlobales.PRODUCTOSDESBLOQUEADOS=int.Parse(VariablesGlobales.linesFromfile[24]);

			VariablesGlobales.TUTORIAL1VISTO=int.Parse(VariablesGlobales.linesFromfile[25]);
			VariablesGlobales.TUTORIAL2VISTO=int.Parse(VariablesGlobales.linesFromfile[26]);
			VariablesGlobales.TUTORIAL3VISTO=int.Parse(VariablesGlobales.linesFromfile[27]);
			VariablesGlobales.TUTORIAL4VISTO=int.Parse(VariablesGlobales.linesFromfile[28]);
			VariablesGlobales.TUTORIAL5VISTO=int.Parse(VariablesGlobales.linesFromfile[29]);
			VariablesGlobales.TUTORIAL6VISTO=int.Parse(VariablesGlobales.linesFromfile[30]);
			VariablesGlobales.TUTORIAL7VISTO=int.Parse(VariablesGlobales.linesFromfile[31]);
			VariablesGlobales.TUTORIAL8VISTO=int.Parse(VariablesGlobales.linesFromfile[32]);
			VariablesGlobales.TUTORIAL9VISTO=int.Parse(VariablesGlobales.linesFromfile[33]);
			VariablesGlobales.TUTORIAL10VISTO=int.Parse(VariablesGlobales.linesFromfile[34]);

			VariablesGlobales.VentasDiarias=int.Parse(VariablesGlobales.linesFromfile[35]);
			VariablesGlobales.VentasTotales=int.Parse(VariablesGlobales.linesFromfile[36]);
			VariablesGlobales.RatioVentasDiarias=float.Parse(VariablesGlobales.linesFromfile[37]);
			VariablesGlobales.PuntosPositivosDiarios=int.Parse(VariablesGlobales.linesFromfile[38]);
			VariablesGlobales.PuntosNegativosDiarios=int.Parse(VariablesGlobales.linesFromfile[39]);
			VariablesGlobales.GastosDiariosDecoracion=int.Parse(VariablesGlobales.linesFromfile[40]);
			VariablesGlobales.GastosDiariosMobiliario=int.Parse(VariablesGlobales.linesFromfile[41]);
			VariablesGlobales.GastosDiariosProductos=int.Parse(VariablesGlobales.linesFromfile[42]);
			VariablesGlobales.GastosDiariosSalarios=int.Parse(VariablesGlobales.linesFromfile[43]);
			VariablesGlobales.BeneficiosDiarios=int.Parse(VariablesGlobales.linesFromfile[44]);
			VariablesGlobales.BeneficiosTarjetasDiarios=float.Parse(VariablesGlobales.linesFromfile[45]);

			// Name, city and country from the slot file also replace the CONFIG values and are not
			// cut to 20 characters here; USERNAMEORIGINAL is not touched.
			VariablesGlobales.USERNAME=VariablesGlobales.linesFromfile[46];
			VariablesGlobales.CITY=VariablesGlobales.linesFromfile[47];
			VariablesGlobales.COUNTRY=VariablesGlobales.linesFromfile[48];

			VariablesGlobales.CENTROSCOMERCIALESVISITADOS=int.Parse(VariablesGlobales.linesFromfile[49]);

			VariablesGlobales.jackpotfechasinvervideo=VariablesGlobales.linesFromfile[50];
			VariablesGlobales.jackpotactivadossinvervideo=int.Parse(VariablesGlobales.linesFromfile[51]);
			VariablesGlobales.TUTORIAL1bVISTO=int.Parse(VariablesGlobales.linesFromfile[52]);

			VariablesGlobales.CONFIG1=float.Parse(VariablesGlobales.linesFromfile[53]);
			VariablesGlobales.CONFIG2=float.Parse(VariablesGlobales.linesFromfile[54]);
			VariablesGlobales.CONFIG3=float.Parse(VariablesGlobales.linesFromfile[55]);
			VariablesGlobales.CONFIG4=float.Parse(VariablesGlobales.linesFromfile[56]);

			VariablesGlobales.VISITAS=int.Parse(VariablesGlobales.linesFromfile[57]);
			VariablesGlobales.GastosDiariosAgua=int.Parse(VariablesGlobales.linesFromfile[58]);
			VariablesGlobales.PROXIMAVISITAINSPECTOR=int.Parse(VariablesGlobales.linesFromfile[59]);
			VariablesGlobales.PROXIMAVISITACELEBRITY=int.Parse(VariablesGlobales.linesFromfile[60]);
			VariablesGlobales.VISITASCELEBRITIES=int.Parse(VariablesGlobales.linesFromfile[61]);

			VariablesGlobales.NumerodePlantasTotalesParking=int.Parse(VariablesGlobales.linesFromfile[62]);


			// NiveldeDificultad comes from index 63 and drives the temperature switch below.
			VariablesGlobales.NiveldeDificultad=int.Parse(VariablesGlobales.linesFromfile[63]);
			VariablesGlobales.TUTORIAL11VISTO=int.Parse(VariablesGlobales.linesFromfile[64]);
			VariablesGlobales.TUTORIAL12VISTO=int.Parse(VariablesGlobales.linesFromfile[65]);
			VariablesGlobales.TUTORIAL13VISTO=int.Parse(VariablesGlobales.linesFromfile[66]);
			VariablesGlobales.TUTORIAL14VISTO=int.Parse(VariablesGlobales.linesFromfile[67]);
			VariablesGlobales.TUTORIAL15VISTO=int.Parse(VariablesGlobales.linesFromfile[68]);
			VariablesGlobales.TUTORIAL16VISTO=int.Parse(VariablesGlobales.linesFromfile[69]);
			VariablesGlobales.TUTORIAL17VISTO=int.Parse(VariablesGlobales.linesFromfile[70]);
			VariablesGlobales.TUTORIAL18VISTO=int.Parse(VariablesGlobales.linesFromfile[71]);
			VariablesGlobales.TUTORIAL19VISTO=int.Parse(VariablesGlobales.linesFromfile[72]);
			VariablesGlobales.TUTORIAL20VISTO=int.Parse(VariablesGlobales.linesFromfile[73]);
			VariablesGlobales.TUTORIAL21VISTO=int.Parse(VariablesGlobales.linesFromfile[74]);
			VariablesGlobales.TUTORIAL22VISTO=int.Parse(VariablesGlobales.linesFromfile[75]);
			VariablesGlobales.TUTORIAL23VISTO=int.Parse(VariablesGlobales.linesFromfile[76]);
			VariablesGlobales.TUTORIAL24VISTO=int.Parse(VariablesGlobales.linesFromfile[77]);

			// GUAR keeps the loaded text, as the save method does with the text it writes.
			VariablesGlobales.GUAR = VariablesGlobales.stringFromfile;

			// Only the temperature window is set here, with the same values as
			// AsignaParametrosSegunNivelDificultad; the minimodiaestropeo/maximodiaestropeo range
			// is left as it was.
			switch (VariablesGlobales.NiveldeDificultad) {
			case 1:
				VariablesGlobales.temperaturaminimaaceptable = 21f;
				VariablesGlobales.temperaturamaximaaceptable = 25f;

				break;
			case 2:
				VariablesGlobales.temperaturaminimaaceptable = 21.5f;
				VariablesGlobales.temperaturamaximaaceptable = 24.5f;

				break;
			case 3:
				VariablesGlobales.temperaturaminimaaceptable = 22f;
				VariablesGlobales.temperaturamaximaaceptable = 24f;

				break;
			}

		}


		//carga datos de la planta...
		Rebuildinteriordepartamento(true);

	}

	/// <summary>
	/// Loads CONFIG before the slot file, so the language and NUEVOJUGADOR come from CONFIG. The
	/// slot file's volumes, name, city, country and last month and day then replace the CONFIG
	/// values for this session. IDPARTIDA must already name the slot to load.
	/// </summary>
	public void CargarPlayerPrefs()
	{

		//carga la configuración de música y efectos, idioma y datos personales del jugador

		CargarPlayerConfigGenerales ();

		//carga la configuración de la partida

		CargarPlayerPrefsGenerales ();
	}

}
