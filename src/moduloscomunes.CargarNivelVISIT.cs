using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.AI;
using UnityEngine.UI;
using TMPro;

public partial class moduloscomunes: MonoBehaviour {

/// <summary>
/// Has no exception handling, so an unparsable or missing line throws out of the method part way
/// through. Sections already processed stay applied and later ones are not reached. Each blob is
/// taken through a (string) cast, so a null blob fails at its Split call with a
/// NullReferenceException.
/// </summary>
public void CargarNivelVISIT () {
		// Resets TIENESVERSIONDESFASADA, INCENDIO and EVACUACION to false and VELOCIDADJUEGO to 1
		// before anything is read, so these never carry over from the session that was running.
		VariablesGlobales.TIENESVERSIONDESFASADA=false;
		VariablesGlobales.VELOCIDADJUEGO=1;
		VariablesGlobales.INCENDIO=false;
		VariablesGlobales.EVACUACION=false;
		// resultado is set to true here and is not changed anywhere in this method, so every
		// following if (resultado==true) section runs.
		resultado=true;
		
		// The header blob holds one value per line, in a fixed order that the offsets below depend
		// on.
		ficheronivel = (string)VariablesGlobales.VISITGUAR;
		// Splitting on '\n' alone keeps any '\r' at the end of each element and turns a trailing
		// newline into one extra empty element at the end of the array. The empty checks below
		// only match truly empty elements.
		VariablesGlobales.linesFromfile = ficheronivel.Split(new char[] {'\n'});
		
		if (resultado==true) {
		// contadorlineas stays at -1 throughout this loop, so offset k reads array element k-1:
		// offset +1 is element 0 (NIVEL) and offset +90 is element 89. Offsets 7, 23 and 24 are
		// never read. The blob must have at least 90 elements or an IndexOutOfRangeException stops
		// the load.
		int contadorlineas=-1;
		foreach(string line in VariablesGlobales.linesFromfile) {
		// int.Parse throws a FormatException on an empty or non-numeric element, so every numeric
		// field up to offset +53 must be present and well formed.
		VariablesGlobales.NIVEL=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+1]);
		// float.Parse uses the current culture, so the decimal separator written in the save has
		// to match the culture of the device reading it.
		VariablesGlobales.DINERO=float.Parse(VariablesGlobales.linesFromfile[contadorlineas+2]);
		VariablesGlobales.DINEROA=float.Parse(VariablesGlobales.linesFromfile[contadorlineas+3]);
		VariablesGlobales.DINEROB=float.Parse(VariablesGlobales.linesFromfile[contadorlineas+4]);
		VariablesGlobales.DINEROCONTADOR=float.Parse(VariablesGlobales.linesFromfile[contadorlineas+5]);
		VariablesGlobales.DINEROACUMULADO=float.Parse(VariablesGlobales.linesFromfile[contadorlineas+6]);
		// Offset 7 is skipped; the two PUNTOSDEAGRADO values come from offsets 8 and 9.
		VariablesGlobales.PUNTOSDEAGRADOA=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+8]);
		VariablesGlobales.PUNTOSDEAGRADOB=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+9]);
		// DIA is stored as a float. Convert.ToInt32 rounds to the nearest integer with halves
		// going to the even value, so "3.6" gives 4 and "2.5" gives 2.
		int alksd =  System.Convert.ToInt32(float.Parse(VariablesGlobales.linesFromfile[contadorlineas+10]));
		VariablesGlobales.DIA=alksd;
		VariablesGlobales.HORA=float.Parse(VariablesGlobales.linesFromfile[contadorlineas+11]);
		VariablesGlobales.IdActual=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+12]);
		VariablesGlobales.NivelActual=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+13]);
		VariablesGlobales.NumerodeEstanteriasExistentes=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+14]);
		VariablesGlobales.NumerodePlantasTotales=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+15]);
		VariablesGlobales.FOTOSCOMPARTIDAS=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+16]);
		VariablesGlobales.VIDEOSVISUALIZADOS=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+17]);
		VariablesGlobales.DIASJUGADOS=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+18]);
		VariablesGlobales.ULTIMOMESJUGADO=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+19]);
		VariablesGlobales.ULTIMODIAJUGADO=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+20]);
		// This value is replaced later from the employee section's record count, so the header
		// copy only holds until that section runs.
		VariablesGlobales.NumerodeEmpleadosExistentes=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+21]);
		// BOLASDEPAPEL goes through the same float-then-round conversion as DIA, so "4.5" becomes
		// 4.
		int uwejk =  System.Convert.ToInt32(float.Parse(VariablesGlobales.linesFromfile[contadorlineas+22]));
		VariablesGlobales.BOLASDEPAPEL=uwejk;
		// Offsets 23 and 24 are skipped; PRODUCTOSDESBLOQUEADOS comes from offset 25.
		VariablesGlobales.PRODUCTOSDESBLOQUEADOS=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+25]);
		VariablesGlobales.TUTORIAL1VISTO=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+26]);
		VariablesGlobales.TUTORIAL2VISTO=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+27]);
		VariablesGlobales.TUTORIAL3VISTO=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+28]);
		VariablesGlobales.TUTORIAL4VISTO=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+29]);
		VariablesGlobales.TUTORIAL5VISTO=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+30]);
		VariablesGlobales.TUTORIAL6VISTO=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+31]);
		VariablesGlobales.TUTORIAL7VISTO=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+32]);
		VariablesGlobales.TUTORIAL8VISTO=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+33]);
		VariablesGlobales.TUTORIAL9VISTO=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+34]);
		VariablesGlobales.TUTORIAL10VISTO=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+35]);
		// The daily counters and expense figures follow. The fields read with int.Parse throw if
		// they hold a decimal point, while the float.Parse ones accept it.
		VariablesGlobales.VentasDiarias=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+36]);
		VariablesGlobales.VentasTotales=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+37]);
		VariablesGlobales.RatioVentasDiarias=float.Parse(VariablesGlobales.linesFromfile[contadorlineas+38]);
		VariablesGlobales.PuntosPositivosDiarios=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+39]);
		VariablesGlobales.PuntosNegativosDiarios=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+40]);
		VariablesGlobales.GastosDiariosDecoracion=float.Parse(VariablesGlobales.linesFromfile[contadorlineas+41]);
		VariablesGlobales.GastosDiariosMobiliario=float.Parse(VariablesGlobales.linesFromfile[contadorlineas+42]);
		VariablesGlobales.GastosDiariosProductos=float.Parse(VariablesGlobales.linesFromfile[contadorlineas+43]);
		VariablesGlobales.GastosDiariosSalarios=float.Parse(VariablesGlobales.linesFromfile[contadorlineas+44]);
		VariablesGlobales.BeneficiosDiarios=float.Parse(VariablesGlobales.linesFromfile[contadorlineas+45]);
		VariablesGlobales.BeneficiosTarjetasDiarios=float.Parse(VariablesGlobales.linesFromfile[contadorlineas+46]);
		// USERNAME, CITY and COUNTRY are taken as raw strings with no parsing, so any '\r' left by
		// the split stays in them.
		VariablesGlobales.USERNAME=VariablesGlobales.linesFromfile[contadorlineas+47];
		VariablesGlobales.CITY=VariablesGlobales.linesFromfile[contadorlineas+48];
		VariablesGlobales.COUNTRY=VariablesGlobales.linesFromfile[contadorlineas+49];
		VariablesGlobales.CENTROSCOMERCIALESVISITADOS=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+50]);
		// jackpotfechasinvervideo is kept as a raw string, while jackpotactivadossinvervideo right
		// after it must parse as an integer.
		VariablesGlobales.jackpotfechasinvervideo=VariablesGlobales.linesFromfile[contadorlineas+51];			
		VariablesGlobales.jackpotactivadossinvervideo=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+52]);
		VariablesGlobales.TUTORIAL1bVISTO=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+53]);
		// From offset 54 on, most fields are optional. An empty element leaves the global at the
		// value it already had, so blank lines in these positions load without error as long as
		// the elements exist.
		if (VariablesGlobales.linesFromfile[contadorlineas+54]!=string.Empty) {
			VariablesGlobales.CONFIG1=float.Parse(VariablesGlobales.linesFromfile[contadorlineas+54]);
		} else {
			string ati = VariablesGlobales.linesFromfile[contadorlineas+54];
		}
		if (VariablesGlobales.linesFromfile[contadorlineas+55]!=string.Empty) {
			VariablesGlobales.CONFIG2=float.Parse(VariablesGlobales.linesFromfile[contadorlineas+55]);
		} else {
			string ctms = VariablesGlobales.linesFromfile[contadorlineas+55];
		}
		if (VariablesGlobales.linesFromfile[contadorlineas+56]!=string.Empty) {
			VariablesGlobales.CONFIG3=float.Parse(VariablesGlobales.linesFromfile[contadorlineas+56]);
		} else {
			string mviuw = VariablesGlobales.linesFromfile[contadorlineas+56];
		}
		if (VariablesGlobales.linesFromfile[contadorlineas+57]!=string.Empty) {
			VariablesGlobales.CONFIG4=float.Parse(VariablesGlobales.linesFromfile[contadorlineas+57]);
		} else {
			string yoep = VariablesGlobales.linesFromfile[contadorlineas+57];
		}
		if (VariablesGlobales.linesFromfile[contadorlineas+58]!=string.Empty) {
			VariablesGlobales.VISITAS=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+58]);
		} else {
			string pyvu = VariablesGlobales.linesFromfile[contadorlineas+58];
		}
		if (VariablesGlobales.linesFromfile[contadorlineas+59]!=string.Empty) {
			VariablesGlobales.GastosDiariosAgua=float.Parse(VariablesGlobales.linesFromfile[contadorlineas+59]);
		} else {
			string dmpi = VariablesGlobales.linesFromfile[contadorlineas+59];
		}
		if (VariablesGlobales.linesFromfile[contadorlineas+60]!=string.Empty) {
			VariablesGlobales.PROXIMAVISITAINSPECTOR=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+60]);
		} else {
			string ntsk = VariablesGlobales.linesFromfile[contadorlineas+60];
		}
		if (VariablesGlobales.linesFromfile[contadorlineas+61]!=string.Empty) {
			VariablesGlobales.PROXIMAVISITACELEBRITY=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+61]);
		} else {
			string eurh = VariablesGlobales.linesFromfile[contadorlineas+61];
		}
		if (VariablesGlobales.linesFromfile[contadorlineas+62]!=string.Empty) {
			VariablesGlobales.VISITASCELEBRITIES=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+62]);
		} else {
			string fksk = VariablesGlobales.linesFromfile[contadorlineas+62];
		}
		
		if (VariablesGlobales.linesFromfile[contadorlineas+63]!=string.Empty) {
			VariablesGlobales.NumerodePlantasTotalesParking=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+63]);
		} else {
			string nvie = VariablesGlobales.linesFromfile[contadorlineas+63];
		}
		
		// NiveldeDificultad is the only optional field given an explicit default: an empty element
		// sets it to 1 instead of keeping the previous value.
		if (VariablesGlobales.linesFromfile[contadorlineas+64]!=string.Empty) {
			VariablesGlobales.NiveldeDificultad=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+64]);
		} else {
			string fksk = VariablesGlobales.linesFromfile[contadorlineas+64];
			VariablesGlobales.NiveldeDificultad=1;
		}
		
		// TUTORIAL11VISTO to TUTORIAL24VISTO keep their current values when their elements are
		// empty; there is no default for them.
		if (VariablesGlobales.linesFromfile[contadorlineas+65]!=string.Empty) {
			VariablesGlobales.TUTORIAL11VISTO=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+65]);
		}
		if (VariablesGlobales.linesFromfile[contadorlineas+66]!=string.Empty) {
			VariablesGlobales.TUTORIAL12VISTO=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+66]);
		}
		if (VariablesGlobales.linesFromfile[contadorlineas+67]!=string.Empty) {
			VariablesGlobales.TUTORIAL13VISTO=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+67]);
		}
		if (VariablesGlobales.linesFromfile[contadorlineas+68]!=string.Empty) {
			VariablesGlobales.TUTORIAL14VISTO=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+68]);
		}
		if (VariablesGlobales.linesFromfile[contadorlineas+69]!=string.Empty) {
			VariablesGlobales.TUTORIAL15VISTO=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+69]);
		}
		if (VariablesGlobales.linesFromfile[contadorlineas+70]!=string.Empty) {
			VariablesGlobales.TUTORIAL16VISTO=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+70]);
		}
		if (VariablesGlobales.linesFromfile[contadorlineas+71]!=string.Empty) {
			VariablesGlobales.TUTORIAL17VISTO=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+71]);
		}
		if (VariablesGlobales.linesFromfile[contadorlineas+72]!=string.Empty) {
			VariablesGlobales.TUTORIAL18VISTO=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+72]);
		}
		if (VariablesGlobales.linesFromfile[contadorlineas+73]!=string.Empty) {
			VariablesGlobales.TUTORIAL19VISTO=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+73]);
		}
		if (VariablesGlobales.linesFromfile[contadorlineas+74]!=string.Empty) {
			VariablesGlobales.TUTORIAL20VISTO=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+74]);
		}
		
		if (VariablesGlobales.linesFromfile[contadorlineas+75]!=string.Empty) {
			VariablesGlobales.TUTORIAL21VISTO=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+75]);
		}
		if (VariablesGlobales.linesFromfile[contadorlineas+76]!=string.Empty) {
			VariablesGlobales.TUTORIAL22VISTO=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+76]);
		}
		if (VariablesGlobales.linesFromfile[contadorlineas+77]!=string.Empty) {
			VariablesGlobales.TUTORIAL23VISTO=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+77]);
		}
		if (VariablesGlobales.linesFromfile[contadorlineas+78]!=string.Empty) {
			VariablesGlobales.TUTORIAL24VISTO=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+78]);
		}
		
		// RobosDiarios at offset 79 is the last header value stored into a global.
		if (VariablesGlobales.linesFromfile[contadorlineas+79]!=string.Empty) {
			VariablesGlobales.RobosDiarios=int.Parse(VariablesGlobales.linesFromfile[contadorlineas+79]);
		} else {
			string jgh = VariablesGlobales.linesFromfile[contadorlineas+79];
		}
		
		string bsdkl = VariablesGlobales.linesFromfile[contadorlineas+80];
		string adjs = VariablesGlobales.linesFromfile[contadorlineas+81];
		string egh = VariablesGlobales.linesFromfile[contadorlineas+82];
		string mdkh = VariablesGlobales.linesFromfile[contadorlineas+83];
		string mxmch = VariablesGlobales.linesFromfile[contadorlineas+84];
		string jskmda = VariablesGlobales.linesFromfile[contadorlineas+85];
		string ksjdh = VariablesGlobales.linesFromfile[contadorlineas+86];
		string odmfh = VariablesGlobales.linesFromfile[contadorlineas+87];
		string owms = VariablesGlobales.linesFromfile[contadorlineas+88];
		string eurid = VariablesGlobales.linesFromfile[contadorlineas+89];
		string ewios = VariablesGlobales.linesFromfile[contadorlineas+90];
		}
		}
		
		// Called only after DIA, HORA and the ULTIMO fields have been assigned from the header.
		CalculaDiadelaSemana();
		
		// Every section calls its Inicializa method before parsing. The loops below write only the
		// rows present in the blob, so any other slot in a matrix keeps whatever that call leaves
		// in it.
		InicializaMatrizFuegos();
		
		// Fire records span longitudmatrizfuegos elements each. The first four are read as type,
		// x, y and an integer passed on to CreaFuego.
		ficheronivel = (string)VariablesGlobales.VISITFUEG;
		VariablesGlobales.linesFromfile = ficheronivel.Split(new char[] {'\n'});
		
		if (resultado==true) {
		contadorlineas=0;
		// This foreach only counts elements, so the total equals linesFromfile.Length and includes
		// the empty element after a trailing newline.
		foreach(string line in VariablesGlobales.linesFromfile) {
		contadorlineas=contadorlineas+1;
		}
		// Integer division drops a partial trailing record. With a record length of 4 and 9
		// elements (two records plus the empty one after the last newline), numerofuegos is 2 and
		// the stray element is never parsed.
		int numerofuegos=contadorlineas/VariablesGlobales.longitudmatrizfuegos;
		int contadorlinesFromFile=0;
		
		for (int i=0; i<numerofuegos; i++) {
		// A record whose first element is empty is skipped without creating a fire, but the cursor
		// below still moves on by a full record so later records stay aligned.
		if (VariablesGlobales.linesFromfile[0+contadorlinesFromFile]!=string.Empty) {
		int alk = int.Parse(VariablesGlobales.linesFromfile[0+contadorlinesFromFile]);
		float fuegox =  float.Parse(VariablesGlobales.linesFromfile[1+contadorlinesFromFile]);
		float fuegoy =  float.Parse(VariablesGlobales.linesFromfile[2+contadorlinesFromFile]);
		int xzc =   int.Parse(VariablesGlobales.linesFromfile[3+contadorlinesFromFile]);
		CreaFuego(alk,fuegox,fuegoy,xzc);
		}
		// The cursor always advances by the full record length, so any fields past the fourth are
		// stepped over rather than read.
		contadorlinesFromFile=contadorlinesFromFile+VariablesGlobales.longitudmatrizfuegos;
		}
		}
		
		// Paper balls use the same counting and stride scheme as fires, with
		// longitudmatrizbolasdepapel elements per ball.
		InicializaMatrizBolasdePapel();
		
		ficheronivel = (string)VariablesGlobales.VISITBOLA;
		VariablesGlobales.linesFromfile = ficheronivel.Split(new char[] {'\n'});
		
		if (resultado==true) {
		contadorlineas=0;
		foreach(string line in VariablesGlobales.linesFromfile) {
		contadorlineas=contadorlineas+1;
		}
		int numerobolas=contadorlineas/VariablesGlobales.longitudmatrizbolasdepapel;
		int contadorlinesFromFile=0;
		for (int i=0; i<numerobolas; i++) {
		if (VariablesGlobales.linesFromfile[0+contadorlinesFromFile]!=string.Empty) {
		int bola = int.Parse(VariablesGlobales.linesFromfile[0+contadorlinesFromFile]);
		float x = float.Parse(VariablesGlobales.linesFromfile[1+contadorlinesFromFile]);
		float y =  float.Parse(VariablesGlobales.linesFromfile[2+contadorlinesFromFile]);
		int direccionizq =  int.Parse(VariablesGlobales.linesFromfile[3+contadorlinesFromFile]);
		// Types 3 and 4 are created at the saved y; every other type is raised by 0.5. For
		// example, a saved y of 2.0 places a type-1 ball at 2.5.
		if (bola==3 || bola==4) {
		CreaBoladePapel(bola,x,y,direccionizq);
		} else {
		CreaBoladePapel(bola,x,y+0.5f,direccionizq);
		}
		}
		contadorlinesFromFile=contadorlinesFromFile+VariablesGlobales.longitudmatrizbolasdepapel; //hay que saltarse tantas lineas en el fichero como datos tenga cada bola
		}
		}
		
		// Display fields are kept as raw strings. Every element of each record goes into
		// displays[row, column] with no parsing and no empty check, and rows are numbered from 0
		// in blob order.
		InicializaMatrizDisplays();
		
		ficheronivel = (string)VariablesGlobales.VISITDISP;
		VariablesGlobales.linesFromfile = ficheronivel.Split(new char[] {'\n'});
		
		if (resultado==true) {
		contadorlineas=0;
		foreach(string line in VariablesGlobales.linesFromfile) {
		contadorlineas=contadorlineas+1;
		}
		int numerodisplays=contadorlineas/VariablesGlobales.longitudmatrizdisplays;
		int contadorlinesFromFile=0;
		
		for (int l=0; l<numerodisplays; l++) {
		for (int j=0; j<VariablesGlobales.longitudmatrizdisplays; j++) {
		VariablesGlobales.displays[l,j]=VariablesGlobales.linesFromfile[contadorlinesFromFile];
		contadorlinesFromFile=contadorlinesFromFile+1;
		}
		}
		}
		
		// Thermometer values, and generator values below, are parsed as floats into rows 0, 1, 2
		// and so on. An empty element inside a counted record throws, but the empty element left
		// by a trailing newline falls outside the counted records.
		InicializaMatrizTermometros();
		
		ficheronivel = (string)VariablesGlobales.VISITTEMP;
		VariablesGlobales.linesFromfile = ficheronivel.Split(new char[] {'\n'});
		
		if (resultado==true) {
		contadorlineas=0;
		foreach(string line in VariablesGlobales.linesFromfile) {
		contadorlineas=contadorlineas+1;
		}
		int numeroelementos=contadorlineas/VariablesGlobales.termometroselementosdisponibles;
		int contadorlinesFromFile=0;
		
		for (int l=0; l<numeroelementos; l++) {
		for (int j=0; j<VariablesGlobales.termometroselementosdisponibles; j++) {
		VariablesGlobales.termometros[l,j]=float.Parse(VariablesGlobales.linesFromfile[contadorlinesFromFile]);
		contadorlinesFromFile=contadorlinesFromFile+1;
		}
		}
		}
		
		
		// Generators use the same float layout as thermometers, with
		// generadoreselementosdisponibles values per row.
		InicializaMatrizGeneradores();
		
		ficheronivel = (string)VariablesGlobales.VISITGENE;
		VariablesGlobales.linesFromfile = ficheronivel.Split(new char[] {'\n'});
		
		if (resultado==true) {
		contadorlineas=0;
		foreach(string line in VariablesGlobales.linesFromfile) {
		contadorlineas=contadorlineas+1;
		}
		int numeroelementos=contadorlineas/VariablesGlobales.generadoreselementosdisponibles;
		int contadorlinesFromFile=0;
		
		for (int l=0; l<numeroelementos; l++) {
		for (int j=0; j<VariablesGlobales.generadoreselementosdisponibles; j++) {
		VariablesGlobales.generadores[l,j]=float.Parse(VariablesGlobales.linesFromfile[contadorlinesFromFile]);
		contadorlinesFromFile=contadorlinesFromFile+1;
		}
		}
		}
		
		
		// Metro, bus, taxi, messenger and order records are integer-only. Row l receives its
		// record's fields in column order.
		InicializaMatrizMetro();
		
		ficheronivel = (string)VariablesGlobales.VISITMETR;
		VariablesGlobales.linesFromfile = ficheronivel.Split(new char[] {'\n'});
		
		if (resultado==true) {
		contadorlineas=0;
		foreach(string line in VariablesGlobales.linesFromfile) {
		contadorlineas=contadorlineas+1;
		}
		int numerometros=contadorlineas/VariablesGlobales.longitudmatrizmetro;
		int contadorlinesFromFile=0;
		
		for (int l=0; l<numerometros; l++) {
		for (int j=0; j<VariablesGlobales.longitudmatrizmetro; j++) {
		VariablesGlobales.metros[l,j]=int.Parse(VariablesGlobales.linesFromfile[contadorlinesFromFile]);
		contadorlinesFromFile=contadorlinesFromFile+1;
		}
		}
		}
		
		
		// Bus rows follow the metro layout with longitudmatrizbus columns each.
		InicializaMatrizBus();
		
		ficheronivel = (string)VariablesGlobales.VISITAUTO;
		VariablesGlobales.linesFromfile = ficheronivel.Split(new char[] {'\n'});
		
		if (resultado==true) {
		contadorlineas=0;
		foreach(string line in VariablesGlobales.linesFromfile) {
		contadorlineas=contadorlineas+1;
		}
		int numeroautobuses=contadorlineas/VariablesGlobales.longitudmatrizbus;
		int contadorlinesFromFile=0;
		
		for (int l=0; l<numeroautobuses; l++) {
		for (int j=0; j<VariablesGlobales.longitudmatrizbus; j++) {
		VariablesGlobales.autobuses[l,j]=int.Parse(VariablesGlobales.linesFromfile[contadorlinesFromFile]);
		contadorlinesFromFile=contadorlinesFromFile+1;
		}
		}
		}
		
		
		InicializaMatrizTaxis();
		// taxiscontratados is zeroed before the taxi rows are summed, so calling this method again
		// does not add to a previous count.
		VariablesGlobales.taxiscontratados=0;
		
		ficheronivel = (string)VariablesGlobales.VISITTAXI;
		VariablesGlobales.linesFromfile = ficheronivel.Split(new char[] {'\n'});
		
		if (resultado==true) {
		contadorlineas=0;
		foreach(string line in VariablesGlobales.linesFromfile) {
		contadorlineas=contadorlineas+1;
		}
		int numerotaxis=contadorlineas/VariablesGlobales.longitudmatriztaxis;
		int contadorlinesFromFile=0;
		
		for (int l=0; l<numerotaxis; l++) {
		for (int j=0; j<VariablesGlobales.longitudmatriztaxis; j++) {
		VariablesGlobales.taxis[l,j]=int.Parse(VariablesGlobales.linesFromfile[contadorlinesFromFile]);
		contadorlinesFromFile=contadorlinesFromFile+1;
		}
		VariablesGlobales.taxis[l,3]=0; //cada coche por defecto tiene estado libre 0
		
		// Column 0 of each taxi row is added to taxiscontratados; rows holding 0 add nothing.
		if (VariablesGlobales.taxis[l,0]!=0) {
		VariablesGlobales.taxiscontratados+=VariablesGlobales.taxis[l,0];
		}
		}
		
		// The guard keeps the division below from running with zero contracted taxis; in that case
		// the previous frequency is left untouched. Example: with SEGUNDOSPORCADAHORA 60,
		// taxiscontratados 2 and empresasdetaxisexistentes 3, frecuenciallegadataxi becomes
		// 10*60/(2*3) = 100.
		if (VariablesGlobales.taxiscontratados>0) {		
		VariablesGlobales.frecuenciallegadataxi=10*VariablesGlobales.SEGUNDOSPORCADAHORA/(VariablesGlobales.taxiscontratados*VariablesGlobales.empresasdetaxisexistentes);
		}
		
		}
		
		// Messenger rows load like taxi rows and reuse the count name numerotaxis, but nothing is
		// summed from them.
		InicializaMatrizMensajeria();
		
		ficheronivel = (string)VariablesGlobales.VISITMENS;
		VariablesGlobales.linesFromfile = ficheronivel.Split(new char[] {'\n'});
		
		if (resultado==true) {
		contadorlineas=0;
		foreach(string line in VariablesGlobales.linesFromfile) {
		contadorlineas=contadorlineas+1;
		}
		int numerotaxis=contadorlineas/VariablesGlobales.longitudmatrizmensajeria;
		int contadorlinesFromFile=0;
		
		for (int l=0; l<numerotaxis; l++) {
		for (int j=0; j<VariablesGlobales.longitudmatrizmensajeria; j++) {
		VariablesGlobales.mensajeria[l,j]=int.Parse(VariablesGlobales.linesFromfile[contadorlinesFromFile]);
		contadorlinesFromFile=contadorlinesFromFile+1;
		}
		VariablesGlobales.mensajeria[l,3]=0; //cada mensajero por defecto tiene estado libre 0
		}
		
		}
		
		InicializaMatrizPedidos();
		
		ficheronivel = (string)VariablesGlobales.VISITPEDI;
		VariablesGlobales.linesFromfile = ficheronivel.Split(new char[] {'\n'});
		
		if (resultado==true) {
		contadorlineas=0;
		foreach(string line in VariablesGlobales.linesFromfile) {
		contadorlineas=contadorlineas+1;
		}
		// Orders are read in longitudmatrizpedidos-column rows. Column 5 is then remapped before
		// the next row is read.
		int numeropedidos=contadorlineas/VariablesGlobales.longitudmatrizpedidos;
		int contadorlinesFromFile=0;
		
		for (int l=0; l<numeropedidos; l++) {
		for (int j=0; j<VariablesGlobales.longitudmatrizpedidos; j++) {
		VariablesGlobales.pedidos[l,j]=int.Parse(VariablesGlobales.linesFromfile[contadorlinesFromFile]);
		contadorlinesFromFile=contadorlinesFromFile+1;
		}
		// The remapping is 1 becomes 0, 3 becomes 2, 4 becomes 0, and 5 removes the order; 0 and 2
		// are kept. The checks run in sequence, but none of the new values matches a later test,
		// so each order changes at most once.
		if (VariablesGlobales.pedidos[l,5]==1) {
		VariablesGlobales.pedidos[l,5]=0;
		}
		if (VariablesGlobales.pedidos[l,5]==3) {
		VariablesGlobales.pedidos[l,5]=2;
		}
		if (VariablesGlobales.pedidos[l,5]==4) {
		VariablesGlobales.pedidos[l,5]=0;
		}
		if (VariablesGlobales.pedidos[l,5]==5) {
		// EliminaPedido is called with the current row index while the loop is still running.
		// Later records are still written at their own indices.
		EliminaPedido(l);
		}
		}
		
		}
		
		
		// Parking block records carry their position inside the name string rather than as
		// separate numeric fields.
		InicializaBloquesParking();
		
		ficheronivel = (string)VariablesGlobales.VISITBLOP;
		VariablesGlobales.linesFromfile = ficheronivel.Split(new char[] {'\n'});
		
		if (resultado==true) {
		contadorlineas=0;
		foreach(string line in VariablesGlobales.linesFromfile) {
		contadorlineas=contadorlineas+1;
		}
		int numerobloques=contadorlineas/VariablesGlobales.longitudmatrizbloquesparking;
		int contadorlinesFromFile=0;
		for (int l=0; l<numerobloques; l++) {
		// The second element of a record is a name with the floor at characters 9-10 and the slot
		// at 12-13 (zero-based). A shorter string makes Substring throw, and non-digits make
		// int.Parse throw.
		string planta_y_elemento=VariablesGlobales.linesFromfile[1+contadorlinesFromFile];
		planta=int.Parse(planta_y_elemento.Substring(9,2));
		elemento=int.Parse(planta_y_elemento.Substring(12,2));
		
		// All ten fields are stored as strings into bloquesparking[planta, elemento, 0..9]. A
		// later record naming the same floor and slot replaces the earlier one in the matrix.
		VariablesGlobales.bloquesparking[planta,elemento,0]=VariablesGlobales.linesFromfile[0+contadorlinesFromFile]; 			VariablesGlobales.bloquesparking[planta,elemento,1]=VariablesGlobales.linesFromfile[1+contadorlinesFromFile];
		VariablesGlobales.bloquesparking[planta,elemento,2]=VariablesGlobales.linesFromfile[2+contadorlinesFromFile]; 			VariablesGlobales.bloquesparking[planta,elemento,3]=VariablesGlobales.linesFromfile[3+contadorlinesFromFile];		VariablesGlobales.bloquesparking[planta,elemento,4]=VariablesGlobales.linesFromfile[4+contadorlinesFromFile];		VariablesGlobales.bloquesparking[planta,elemento,5]=VariablesGlobales.linesFromfile[5+contadorlinesFromFile];			VariablesGlobales.bloquesparking[planta,elemento,6]=VariablesGlobales.linesFromfile[6+contadorlinesFromFile];		VariablesGlobales.bloquesparking[planta,elemento,7]=VariablesGlobales.linesFromfile[7+contadorlinesFromFile];			VariablesGlobales.bloquesparking[planta,elemento,8]=VariablesGlobales.linesFromfile[8+contadorlinesFromFile];	
		// Column 8 is overwritten with "00" right after being copied, so the saved value of that
		// field does not survive for parking blocks.
		VariablesGlobales.bloquesparking[planta,elemento,8]="00";
	  VariablesGlobales.bloquesparking[planta,elemento,9]=VariablesGlobales.linesFromfile[9+contadorlinesFromFile];

		// The cursor moves before the block is built, since the creation step below reads only
		// from the matrix.
		contadorlinesFromFile=contadorlinesFromFile+VariablesGlobales.longitudmatrizbloquesparking;
		// Only slots whose column 0 (the prefab) is non-null and non-empty get a scene object; the
		// rest stay as data only.
		if (VariablesGlobales.bloquesparking[planta,elemento,0]!=null) {
		if (VariablesGlobales.bloquesparking[planta,elemento,0]!=string.Empty) {
		string prefab = VariablesGlobales.bloquesparking[planta,elemento,0];
		string identificador = VariablesGlobales.bloquesparking[planta,elemento,2];
		// Columns 3 to 7 must parse as integers here. The call takes them in the order 3, 5, 4, 6,
		// 7, not in column order.
		int plantatimp=int.Parse(VariablesGlobales.bloquesparking[planta,elemento,3]);
		int casillatimp=int.Parse(VariablesGlobales.bloquesparking[planta,elemento,5]);		
		int elevadoravalparkingenesamanoquepreguntounusuariosinvalpark=int.Parse(VariablesGlobales.bloquesparking[planta,elemento,4]);
		int desdeelevador=int.Parse(VariablesGlobales.bloquesparking[planta,elemento,6]);
		int caras =int.Parse(VariablesGlobales.bloquesparking[planta,elemento,7]);
		
		CreaBloqueParking(prefab,identificador,planta,elemento,plantatimp,casillatimp,elevadoravalparkingenesamanoquepreguntounusuariosinvalpark,desdeelevador,caras);
		}	
		}
		}		
		}
		
		// Free parking places are counted once, after every parking block has been created, and
		// before the regular blocks are loaded.
		CalculaPlazasdeParkingLibres();
		VariablesGlobales.actualizaletreroparking=true;
		
		// Regular blocks follow the parking block scheme with longitudmatrizbloques fields per
		// record.
		InicializaBloques();
		
		ficheronivel = (string)VariablesGlobales.VISITBLOQ;
		VariablesGlobales.linesFromfile = ficheronivel.Split(new char[] {'\n'});
		
		if (resultado==true) {
		contadorlineas=0;
		foreach(string line in VariablesGlobales.linesFromfile) {
		contadorlineas=contadorlineas+1;
		}
		int numerobloques=contadorlineas/VariablesGlobales.longitudmatrizbloques;
		int contadorlinesFromFile=0;
		for (int l=0; l<numerobloques; l++) {
		string planta_y_elemento=VariablesGlobales.linesFromfile[1+contadorlinesFromFile];

		// Regular block names put the floor at characters 8-9 and the slot at 11-12, one position
		// earlier than parking names, so the two kinds are parsed separately.
		planta=int.Parse(planta_y_elemento.Substring(8,2));
		elemento=int.Parse(planta_y_elemento.Substring(11,2));

		// All ten columns are copied as strings; unlike parking blocks, column 8 keeps its saved
		// value.
		VariablesGlobales.bloques[planta,elemento,0]=VariablesGlobales.linesFromfile[0+contadorlinesFromFile]; 			VariablesGlobales.bloques[planta,elemento,1]=VariablesGlobales.linesFromfile[1+contadorlinesFromFile];
		VariablesGlobales.bloques[planta,elemento,2]=VariablesGlobales.linesFromfile[2+contadorlinesFromFile]; 			VariablesGlobales.bloques[planta,elemento,3]=VariablesGlobales.linesFromfile[3+contadorlinesFromFile];		VariablesGlobales.bloques[planta,elemento,4]=VariablesGlobales.linesFromfile[4+contadorlinesFromFile];		VariablesGlobales.bloques[planta,elemento,5]=VariablesGlobales.linesFromfile[5+contadorlinesFromFile];			VariablesGlobales.bloques[planta,elemento,6]=VariablesGlobales.linesFromfile[6+contadorlinesFromFile];		VariablesGlobales.bloques[planta,elemento,7]=VariablesGlobales.linesFromfile[7+contadorlinesFromFile];			VariablesGlobales.bloques[planta,elemento,8]=VariablesGlobales.linesFromfile[8+contadorlinesFromFile];		VariablesGlobales.bloques[planta,elemento,9]=VariablesGlobales.linesFromfile[9+contadorlinesFromFile];
		contadorlinesFromFile=contadorlinesFromFile+VariablesGlobales.longitudmatrizbloques;
		
		if (VariablesGlobales.bloques[planta,elemento,0]!=null) {
		if (VariablesGlobales.bloques[planta,elemento,0]!=string.Empty) {
		string prefab = VariablesGlobales.bloques[planta,elemento,0];
		string identificador = VariablesGlobales.bloques[planta,elemento,2];
		int plantatimp=int.Parse(VariablesGlobales.bloques[planta,elemento,3]);
		int casillatimp=int.Parse(VariablesGlobales.bloques[planta,elemento,5]);		
		int elevadoravalparkingenesamanoquepreguntounusuariosinvalpark=int.Parse(VariablesGlobales.bloques[planta,elemento,4]);
		int desdeelevador=int.Parse(VariablesGlobales.bloques[planta,elemento,6]);
		int caras =int.Parse(VariablesGlobales.bloques[planta,elemento,7]);
		
		// CreaBloque receives the same arguments, in the same order, as CreaBloqueParking.
		CreaBloque(prefab,identificador,planta,elemento,plantatimp,casillatimp,elevadoravalparkingenesamanoquepreguntounusuariosinvalpark,desdeelevador,caras);
		}	
		}
		}
		} else {
		// In this branch, each floor from 1 to NumerodePlantasTotales-1 gets three blocks at slots
		// 3, 4 and 5. They come from BLOQUES/MODULO0010, MODULO0000 and MODULO0001, with "10",
		// "00" and "01" in column 0. With one floor or fewer, nothing is built.
		if (VariablesGlobales.NumerodePlantasTotales>1) {
		for (int f=1; f<VariablesGlobales.NumerodePlantasTotales; f++) {
		GameObject obj1= (GameObject) Instantiate(Resources.Load("BLOQUES/MODULO0010"));
  	  	VariablesGlobales.bloques[f,3,0]="10"; 
  	  	// PoneNombrealBloque leaves its result in VariablesGlobales.nombrebloque, which is then
  	  	// copied both to the object's name and to column 1 of the block.
  	  	PoneNombrealBloque(obj1,VariablesGlobales.IdActual,f,3,1); obj1.name=VariablesGlobales.nombrebloque; VariablesGlobales.bloques[f,3,1]=VariablesGlobales.nombrebloque;
  	  	VariablesGlobales.bloques[f,3,2]="0"; 
  	  	// Each new block takes the current IdActual as its id and then increments it. The three
  	  	// blocks on a floor get consecutive ids, for example 40, 41 and 42 when IdActual starts at
  	  	// 40.
  	  	VariablesGlobales.bloques[f,3,3]=VariablesGlobales.IdActual.ToString(); VariablesGlobales.IdActual=VariablesGlobales.IdActual+1; 
  	  	VariablesGlobales.bloques[f,3,4]="1";
  	  	VariablesGlobales.bloques[f,3,5]="1";VariablesGlobales.bloques[f,3,6]="500";
  	  	VariablesGlobales.bloques[f,3,7]="0";
  	  	// PosicionaBloque is called before the transform is set because the position is read back
  	  	// from posbloquex, posbloquey and posbloquez.
  	  	PosicionaBloque(f,3);
  	  	obj1.transform.position=new Vector3(VariablesGlobales.posbloquex,VariablesGlobales.posbloquey,VariablesGlobales.posbloquez);
  	  	
  	  	GameObject obj2= (GameObject) Instantiate(Resources.Load("BLOQUES/MODULO0000"));
  	  	VariablesGlobales.bloques[f,4,0]="00"; 
  	  	PoneNombrealBloque(obj2,VariablesGlobales.IdActual,f,4,1); obj2.name=VariablesGlobales.nombrebloque; VariablesGlobales.bloques[f,4,1]=VariablesGlobales.nombrebloque;
  	  	VariablesGlobales.bloques[f,4,2]="0"; 
  	  	VariablesGlobales.bloques[f,4,3]=VariablesGlobales.IdActual.ToString(); VariablesGlobales.IdActual=VariablesGlobales.IdActual+1; 
  	  	VariablesGlobales.bloques[f,4,4]="1";
  	  	VariablesGlobales.bloques[f,4,5]="1";
  	  	VariablesGlobales.bloques[f,4,6]="500";
  	  	VariablesGlobales.bloques[f,4,7]="0";
  	  	PosicionaBloque(f,4);
  	  	obj2.transform.position=new Vector3(VariablesGlobales.posbloquex,VariablesGlobales.posbloquey,VariablesGlobales.posbloquez);
  	  	
  	  	GameObject obj= (GameObject) Instantiate(Resources.Load("BLOQUES/MODULO0001"));
  	  	VariablesGlobales.bloques[f,5,0]="01"; 
  	  	PoneNombrealBloque(obj,VariablesGlobales.IdActual,f,5,1); obj.name=VariablesGlobales.nombrebloque; VariablesGlobales.bloques[f,5,1]=VariablesGlobales.nombrebloque;
  	  	VariablesGlobales.bloques[f,5,2]="0"; 
  	  	VariablesGlobales.bloques[f,5,3]=VariablesGlobales.IdActual.ToString(); VariablesGlobales.IdActual=VariablesGlobales.IdActual+1; 
  	  	VariablesGlobales.bloques[f,5,4]="1";
  	  	VariablesGlobales.bloques[f,5,5]="1";
  	  	VariablesGlobales.bloques[f,5,6]="500";
  	  	VariablesGlobales.bloques[f,5,7]="0";
  	  	PosicionaBloque(f,5);
  	  	obj.transform.position=new Vector3(VariablesGlobales.posbloquex,VariablesGlobales.posbloquey,VariablesGlobales.posbloquez);
  		}
	} 
	}

// Escalator records use the same name character positions as regular blocks: 8-9 for the floor and
// 11-12 for the slot.
InicializaEscaleras();

ficheronivel = (string)VariablesGlobales.VISITESCA;
VariablesGlobales.linesFromfile = ficheronivel.Split(new char[] {'\n'});

if (resultado==true) {
contadorlineas=0;
foreach(string line in VariablesGlobales.linesFromfile) {
contadorlineas=contadorlineas+1;
}
int numeroescaleras=contadorlineas/VariablesGlobales.longitudmatrizescaleras;
int contadorlinesFromFile=0;
for (int l=0; l<numeroescaleras; l++) {
string planta_y_elemento=VariablesGlobales.linesFromfile[1+contadorlinesFromFile];
planta=int.Parse(planta_y_elemento.Substring(8,2));
elemento=int.Parse(planta_y_elemento.Substring(11,2));
// Exactly 20 fields are copied per escalator, while the cursor moves by longitudmatrizescaleras.
// The copied width and the stride are set independently.
for (int j=0; j<20; j++) {
VariablesGlobales.escaleras[planta,elemento,j]=VariablesGlobales.linesFromfile[j+contadorlinesFromFile];
}
contadorlinesFromFile=contadorlinesFromFile+VariablesGlobales.longitudmatrizescaleras;

if (VariablesGlobales.escaleras[planta,elemento,0]!=null) {
if (VariablesGlobales.escaleras[planta,elemento,0]!=string.Empty) {
// Column 8 goes to TiempodecreacionEstanteriaActual and the id from column 3 to
// indiceactualestanteria. These, with the selected floor and slot, are set just before
// CreaEscaleraMecanica and keep the last escalator's values afterwards.
VariablesGlobales.TiempodecreacionEstanteriaActual=int.Parse(VariablesGlobales.escaleras[planta,elemento,8]);
string prefab = VariablesGlobales.escaleras[planta,elemento,0];
string identificador = VariablesGlobales.escaleras[planta,elemento,2];
int idescalera=int.Parse(VariablesGlobales.escaleras[planta,elemento,3]);
VariablesGlobales.indiceactualestanteria=idescalera;
int casillatimp=int.Parse(VariablesGlobales.escaleras[planta,elemento,5]);
int elevador=int.Parse(VariablesGlobales.escaleras[planta,elemento,4]);
int desdeelevador=int.Parse(VariablesGlobales.escaleras[planta,elemento,6]);
VariablesGlobales.PlantaSeleccionada=planta;
VariablesGlobales.CasillaSeleccionada=elemento;

// Argument order is prefab, floor, slot, id (column 3), then columns 5, 4 and 6.
CreaEscaleraMecanica(prefab,planta,elemento,idescalera,casillatimp,elevador,desdeelevador);
}
}
}
}

// Achievements store only column 2 of each row: row n receives element n-1.
InicializaLogros();

ficheronivel = (string)VariablesGlobales.VISITLOGR;
VariablesGlobales.linesFromfile = ficheronivel.Split(new char[] {'\n'});

if (resultado==true) {
contadorlineas=1; //empezamos en uno
foreach(string line in VariablesGlobales.linesFromfile) {
// An empty element stores "0" and writes a debug message naming the achievement number.
if (VariablesGlobales.linesFromfile[contadorlineas-1]==string.Empty) {
VariablesGlobales.logros[contadorlineas,2]="0";
UnityEngine.Debug.Log("no detecta valor del logro " + contadorlineas);
} else {
VariablesGlobales.logros[contadorlineas,2]=VariablesGlobales.linesFromfile[contadorlineas-1];
}
contadorlineas=contadorlineas+1;
// The loop stops after row numerodelogrostotales. With 3 achievements, rows 1, 2 and 3 come from
// elements 0-2, the counter reaches 4 and the loop breaks. A shorter blob simply ends the loop
// earlier.
if (contadorlineas==VariablesGlobales.numerodelogrostotales+1) { break; }
}
}

// Ventilation, lighting, ornamentation and chair/table records all use longitudmatrizornamentacion
// as their record length.
InicializaMatrizVentilacion();
		
ficheronivel = (string)VariablesGlobales.VISITVENT;
VariablesGlobales.linesFromfile = ficheronivel.Split(new char[] {'\n'});

if (resultado==true) {
contadorlineas=0;
foreach(string line in VariablesGlobales.linesFromfile) {
contadorlineas=contadorlineas+1;
}
int numeroelementos=contadorlineas/VariablesGlobales.longitudmatrizornamentacion;
int contadorlinesFromFile=0;

for (int l=0; l<numeroelementos; l++) {
// Elements 1 and 2 of each record are the floor and slot. They index the matrix and are also
// stored again as columns 1 and 2.
planta=int.Parse(VariablesGlobales.linesFromfile[1+contadorlinesFromFile]);
elemento=int.Parse(VariablesGlobales.linesFromfile[2+contadorlinesFromFile]);
// Twenty integer columns are read per record, with column 0 holding the object id.
VariablesGlobales.ventilacion[planta,elemento,0]=int.Parse(VariablesGlobales.linesFromfile[0+contadorlinesFromFile]); VariablesGlobales.ventilacion[planta,elemento,1]=int.Parse(VariablesGlobales.linesFromfile[1+contadorlinesFromFile]); VariablesGlobales.ventilacion[planta,elemento,2]=int.Parse(VariablesGlobales.linesFromfile[2+contadorlinesFromFile]); VariablesGlobales.ventilacion[planta,elemento,3]=int.Parse(VariablesGlobales.linesFromfile[3+contadorlinesFromFile]); VariablesGlobales.ventilacion[planta,elemento,4]=int.Parse(VariablesGlobales.linesFromfile[4+contadorlinesFromFile]); VariablesGlobales.ventilacion[planta,elemento,5]=int.Parse(VariablesGlobales.linesFromfile[5+contadorlinesFromFile]); VariablesGlobales.ventilacion[planta,elemento,6]=int.Parse(VariablesGlobales.linesFromfile[6+contadorlinesFromFile]); VariablesGlobales.ventilacion[planta,elemento,7]=int.Parse(VariablesGlobales.linesFromfile[7+contadorlinesFromFile]); VariablesGlobales.ventilacion[planta,elemento,8]=int.Parse(VariablesGlobales.linesFromfile[8+contadorlinesFromFile]); VariablesGlobales.ventilacion[planta,elemento,9]=int.Parse(VariablesGlobales.linesFromfile[9+contadorlinesFromFile]); VariablesGlobales.ventilacion[planta,elemento,10]=int.Parse(VariablesGlobales.linesFromfile[10+contadorlinesFromFile]); VariablesGlobales.ventilacion[planta,elemento,11]=int.Parse(VariablesGlobales.linesFromfile[11+contadorlinesFromFile]); VariablesGlobales.ventilacion[planta,elemento,12]=int.Parse(VariablesGlobales.linesFromfile[12+contadorlinesFromFile]); VariablesGlobales.ventilacion[planta,elemento,13]=int.Parse(VariablesGlobales.linesFromfile[13+contadorlinesFromFile]); VariablesGlobales.ventilacion[planta,elemento,14]=int.Parse(VariablesGlobales.linesFromfile[14+contadorlinesFromFile]); VariablesGlobales.ventilacion[planta,elemento,15]=int.Parse(VariablesGlobales.linesFromfile[15+contadorlinesFromFile]); VariablesGlobales.ventilacion[planta,elemento,16]=int.Parse(VariablesGlobales.linesFromfile[16+contadorlinesFromFile]); VariablesGlobales.ventilacion[planta,elemento,17]=int.Parse(VariablesGlobales.linesFromfile[17+contadorlinesFromFile]); VariablesGlobales.ventilacion[planta,elemento,18]=int.Parse(VariablesGlobales.linesFromfile[18+contadorlinesFromFile]); VariablesGlobales.ventilacion[planta,elemento,19]=int.Parse(VariablesGlobales.linesFromfile[19+contadorlinesFromFile]);

contadorlinesFromFile=contadorlinesFromFile+VariablesGlobales.longitudmatrizornamentacion;
if (VariablesGlobales.ventilacion[planta,elemento,4]!=0) {//si la casilla tiene contenido

// The record is copied into the shared selection globals before the object is created. Column 9
// feeds the price, 7 the capacity, 11 the increment, 10 the brand, 8 the content and 12 the
// creation time.
VariablesGlobales.indiceactualestanteria=VariablesGlobales.ventilacion[planta,elemento,0]; 
VariablesGlobales.PlantaSeleccionada=VariablesGlobales.ventilacion[planta,elemento,1]; 
VariablesGlobales.CasillaSeleccionada=VariablesGlobales.ventilacion[planta,elemento,2];
VariablesGlobales.ItemActualSeleccionado=VariablesGlobales.ventilacion[planta,elemento,3];
VariablesGlobales.CategoriaActual=VariablesGlobales.ventilacion[planta,elemento,4];
VariablesGlobales.TipodeGeneroActual=VariablesGlobales.ventilacion[planta,elemento,5];
VariablesGlobales.CasillasActualSeleccionado=VariablesGlobales.ventilacion[planta,elemento,6];
VariablesGlobales.PrecioEstanteriaActualSeleccionado=VariablesGlobales.ventilacion[planta,elemento,9];
VariablesGlobales.CapacidadEstanteriaActualSeleccionado=VariablesGlobales.ventilacion[planta,elemento,7];
VariablesGlobales.IncrementoGeneroaComprar=VariablesGlobales.ventilacion[planta,elemento,11];
VariablesGlobales.MarcaActual=VariablesGlobales.ventilacion[planta,elemento,10];
VariablesGlobales.ContenidoEstanteriaActualSeleccionado=VariablesGlobales.ventilacion[planta,elemento,8];
VariablesGlobales.TiempodecreacionEstanteriaActual=VariablesGlobales.ventilacion[planta,elemento,12];
// The prefab is picked through texturasventilacion by column 3, instantiated at the origin, and
// moved once its size is known. A missing resource makes Resources.Load return null and the
// Instantiate call fail.
ItemPrefab = (GameObject)Instantiate (Resources.Load (VariablesGlobales.texturasventilacion[VariablesGlobales.ventilacion[planta,elemento,3]]), Vector3.zero, Quaternion.identity);
//calcular la anchura y la altura de la textura, multiplicada por su escalate en la escena
spritem=ItemPrefab.GetComponent<SpriteRenderer> ().sprite;
// Sprite size in world units is the texture rectangle in pixels divided by pixels per unit, times
// the object's scale. A 128-pixel-wide sprite at 100 pixels per unit and scale 0.5 is 0.64 units
// wide.
spriteWidth = spritem.textureRect.width/spritem.pixelsPerUnit * ItemPrefab.transform.localScale.x;
spriteHeight = spritem.textureRect.height/spritem.pixelsPerUnit * ItemPrefab.transform.localScale.y;
// FindChild looks for a direct child named anclaje; a prefab without one makes this line throw.
spriteanclaje=ItemPrefab.transform.FindChild("anclaje").GetComponentInChildren<SpriteRenderer>();
// Adding half the width puts the sprite's left edge on the slot: with limiteplantas 30, elemento 4
// and a width of 2, posix is -30+4+1 = -25. Ventilation does not apply the VERSIONANTERIORA119
// shift that lighting, ornamentation and shelves use.
posix=-VariablesGlobales.limiteplantas+elemento+spriteWidth/2.0f;

// Floors are stacked alturaporplanta apart from plantayinicialventilacion. Floor 1 sits at the
// start value and floor 3 two floor heights above it; no half-height is added, unlike shelves.
float posyventilacion=VariablesGlobales.plantayinicialventilacion+(planta-1)*VariablesGlobales.alturaporplanta;

ItemPrefab.transform.position=new Vector3(posix,posyventilacion,0);
VariablesGlobales.arrastrandoitem=false;
spriteanclaje.sortingLayerName = "estructura";
spriteanclaje.sortingOrder = -1;
// The anchor sprite goes on the estructura layer at order -1 and gets alpha 0, so it is drawn
// fully transparent.
spriteanclaje.color=new Color(0.0f,255f,0.0f,0f);
// After naming, the object's id, content and capacity are left in the selection globals.
PoneNombrealObjeto(ItemPrefab,VariablesGlobales.ventilacion[planta,elemento,0],planta,elemento);

VariablesGlobales.IdActualSeleccionado=VariablesGlobales.ventilacion[planta,elemento,0];
VariablesGlobales.cantidadactualgeneroestanteria=VariablesGlobales.ventilacion[planta,elemento,8];
VariablesGlobales.capacidadactualestanteria=VariablesGlobales.ventilacion[planta,elemento,7];
}
}
}


//CARGA MATRIZ EMPLEADOS
InicializaMatrizEmpleados();

// Employee records are all integers, with longitudmatrizempleados elements each.
ficheronivel = (string)VariablesGlobales.VISITEMPL;
VariablesGlobales.linesFromfile = ficheronivel.Split(new char[] {'\n'});

if (resultado==true) {
contadorlineas=0;
foreach(string line in VariablesGlobales.linesFromfile) {
contadorlineas=contadorlineas+1;
}
// The employee count comes from the number of complete records and replaces the header value. With
// a record length of 25 and 51 elements (two records plus a trailing empty one), it is 2.
VariablesGlobales.NumerodeEmpleadosExistentes=contadorlineas/VariablesGlobales.longitudmatrizempleados;
int contadorlinesFromFile=0;

// Employee rows are 1-based: records fill rows 1 to NumerodeEmpleadosExistentes, and row 0 is not
// written here.
for (int l=1; l<VariablesGlobales.NumerodeEmpleadosExistentes+1; l++) {
// Twenty-five columns are read per record, so a record length below 25 would pull fields of the
// next record into this row.
VariablesGlobales.empleados[l,0]=int.Parse(VariablesGlobales.linesFromfile[0+contadorlinesFromFile]); VariablesGlobales.empleados[l,1]=int.Parse(VariablesGlobales.linesFromfile[1+contadorlinesFromFile]); VariablesGlobales.empleados[l,2]=int.Parse(VariablesGlobales.linesFromfile[2+contadorlinesFromFile]); VariablesGlobales.empleados[l,3]=int.Parse(VariablesGlobales.linesFromfile[3+contadorlinesFromFile]); VariablesGlobales.empleados[l,4]=int.Parse(VariablesGlobales.linesFromfile[4+contadorlinesFromFile]); VariablesGlobales.empleados[l,5]=int.Parse(VariablesGlobales.linesFromfile[5+contadorlinesFromFile]); VariablesGlobales.empleados[l,6]=int.Parse(VariablesGlobales.linesFromfile[6+contadorlinesFromFile]); VariablesGlobales.empleados[l,7]=int.Parse(VariablesGlobales.linesFromfile[7+contadorlinesFromFile]); VariablesGlobales.empleados[l,8]=int.Parse(VariablesGlobales.linesFromfile[8+contadorlinesFromFile]); VariablesGlobales.empleados[l,9]=int.Parse(VariablesGlobales.linesFromfile[9+contadorlinesFromFile]); VariablesGlobales.empleados[l,10]=int.Parse(VariablesGlobales.linesFromfile[10+contadorlinesFromFile]); VariablesGlobales.empleados[l,11]=int.Parse(VariablesGlobales.linesFromfile[11+contadorlinesFromFile]); VariablesGlobales.empleados[l,12]=int.Parse(VariablesGlobales.linesFromfile[12+contadorlinesFromFile]); VariablesGlobales.empleados[l,13]=int.Parse(VariablesGlobales.linesFromfile[13+contadorlinesFromFile]); VariablesGlobales.empleados[l,14]=int.Parse(VariablesGlobales.linesFromfile[14+contadorlinesFromFile]); VariablesGlobales.empleados[l,15]=int.Parse(VariablesGlobales.linesFromfile[15+contadorlinesFromFile]); VariablesGlobales.empleados[l,16]=int.Parse(VariablesGlobales.linesFromfile[16+contadorlinesFromFile]); VariablesGlobales.empleados[l,17]=int.Parse(VariablesGlobales.linesFromfile[17+contadorlinesFromFile]); VariablesGlobales.empleados[l,18]=int.Parse(VariablesGlobales.linesFromfile[18+contadorlinesFromFile]); VariablesGlobales.empleados[l,19]=int.Parse(VariablesGlobales.linesFromfile[19+contadorlinesFromFile]); VariablesGlobales.empleados[l,20]=int.Parse(VariablesGlobales.linesFromfile[20+contadorlinesFromFile]); VariablesGlobales.empleados[l,21]=int.Parse(VariablesGlobales.linesFromfile[21+contadorlinesFromFile]); VariablesGlobales.empleados[l,22]=int.Parse(VariablesGlobales.linesFromfile[22+contadorlinesFromFile]); VariablesGlobales.empleados[l,23]=int.Parse(VariablesGlobales.linesFromfile[23+contadorlinesFromFile]); VariablesGlobales.empleados[l,24]=int.Parse(VariablesGlobales.linesFromfile[24+contadorlinesFromFile]);

contadorlinesFromFile=contadorlinesFromFile+VariablesGlobales.longitudmatrizempleados;

// IdPersonajeActual, the creation time from column 8, and EmpleadoNuevo=false are set before
// CreaEmpleado, which receives the row, column 19 and true.
VariablesGlobales.IdPersonajeActual=l;
VariablesGlobales.TiempodecreacionEstanteriaActual=VariablesGlobales.empleados[l,8];
VariablesGlobales.EmpleadoNuevo=false;

CreaEmpleado(l,VariablesGlobales.empleados[l,19],true);
}
}

//CARGA MATRIZ ILUMINACION
InicializaMatrizIluminacion();
		
// Lighting loads like ventilation but uses texturasiluminacion, the iluminacion layer and
// plantayinicialiluminacion, and applies the VERSIONANTERIORA119 shift.
ficheronivel = (string)VariablesGlobales.VISITILUM;
VariablesGlobales.linesFromfile = ficheronivel.Split(new char[] {'\n'});

if (resultado==true) {
contadorlineas=0;
foreach(string line in VariablesGlobales.linesFromfile) {
contadorlineas=contadorlineas+1;
}
int numeroelementos=contadorlineas/VariablesGlobales.longitudmatrizornamentacion;
int contadorlinesFromFile=0;

for (int l=0; l<numeroelementos; l++) {
planta=int.Parse(VariablesGlobales.linesFromfile[1+contadorlinesFromFile]);
elemento=int.Parse(VariablesGlobales.linesFromfile[2+contadorlinesFromFile]);
VariablesGlobales.iluminacion[planta,elemento,0]=int.Parse(VariablesGlobales.linesFromfile[0+contadorlinesFromFile]); VariablesGlobales.iluminacion[planta,elemento,1]=int.Parse(VariablesGlobales.linesFromfile[1+contadorlinesFromFile]); VariablesGlobales.iluminacion[planta,elemento,2]=int.Parse(VariablesGlobales.linesFromfile[2+contadorlinesFromFile]); VariablesGlobales.iluminacion[planta,elemento,3]=int.Parse(VariablesGlobales.linesFromfile[3+contadorlinesFromFile]); VariablesGlobales.iluminacion[planta,elemento,4]=int.Parse(VariablesGlobales.linesFromfile[4+contadorlinesFromFile]); VariablesGlobales.iluminacion[planta,elemento,5]=int.Parse(VariablesGlobales.linesFromfile[5+contadorlinesFromFile]); VariablesGlobales.iluminacion[planta,elemento,6]=int.Parse(VariablesGlobales.linesFromfile[6+contadorlinesFromFile]); VariablesGlobales.iluminacion[planta,elemento,7]=int.Parse(VariablesGlobales.linesFromfile[7+contadorlinesFromFile]); VariablesGlobales.iluminacion[planta,elemento,8]=int.Parse(VariablesGlobales.linesFromfile[8+contadorlinesFromFile]); VariablesGlobales.iluminacion[planta,elemento,9]=int.Parse(VariablesGlobales.linesFromfile[9+contadorlinesFromFile]); VariablesGlobales.iluminacion[planta,elemento,10]=int.Parse(VariablesGlobales.linesFromfile[10+contadorlinesFromFile]); VariablesGlobales.iluminacion[planta,elemento,11]=int.Parse(VariablesGlobales.linesFromfile[11+contadorlinesFromFile]); VariablesGlobales.iluminacion[planta,elemento,12]=int.Parse(VariablesGlobales.linesFromfile[12+contadorlinesFromFile]); VariablesGlobales.iluminacion[planta,elemento,13]=int.Parse(VariablesGlobales.linesFromfile[13+contadorlinesFromFile]); VariablesGlobales.iluminacion[planta,elemento,14]=int.Parse(VariablesGlobales.linesFromfile[14+contadorlinesFromFile]); VariablesGlobales.iluminacion[planta,elemento,15]=int.Parse(VariablesGlobales.linesFromfile[15+contadorlinesFromFile]); VariablesGlobales.iluminacion[planta,elemento,16]=int.Parse(VariablesGlobales.linesFromfile[16+contadorlinesFromFile]); VariablesGlobales.iluminacion[planta,elemento,17]=int.Parse(VariablesGlobales.linesFromfile[17+contadorlinesFromFile]); VariablesGlobales.iluminacion[planta,elemento,18]=int.Parse(VariablesGlobales.linesFromfile[18+contadorlinesFromFile]); VariablesGlobales.iluminacion[planta,elemento,19]=int.Parse(VariablesGlobales.linesFromfile[19+contadorlinesFromFile]);

contadorlinesFromFile=contadorlinesFromFile+VariablesGlobales.longitudmatrizornamentacion;
if (VariablesGlobales.iluminacion[planta,elemento,4]!=0) {//si la casilla tiene contenido

VariablesGlobales.indiceactualestanteria=VariablesGlobales.iluminacion[planta,elemento,0]; 
VariablesGlobales.PlantaSeleccionada=VariablesGlobales.iluminacion[planta,elemento,1]; 
VariablesGlobales.CasillaSeleccionada=VariablesGlobales.iluminacion[planta,elemento,2];
VariablesGlobales.ItemActualSeleccionado=VariablesGlobales.iluminacion[planta,elemento,3];
VariablesGlobales.CategoriaActual=VariablesGlobales.iluminacion[planta,elemento,4];
VariablesGlobales.TipodeGeneroActual=VariablesGlobales.iluminacion[planta,elemento,5];
VariablesGlobales.CasillasActualSeleccionado=VariablesGlobales.iluminacion[planta,elemento,6];
VariablesGlobales.PrecioEstanteriaActualSeleccionado=VariablesGlobales.iluminacion[planta,elemento,9];
VariablesGlobales.CapacidadEstanteriaActualSeleccionado=VariablesGlobales.iluminacion[planta,elemento,7];
VariablesGlobales.IncrementoGeneroaComprar=VariablesGlobales.iluminacion[planta,elemento,11];
VariablesGlobales.MarcaActual=VariablesGlobales.iluminacion[planta,elemento,10];
VariablesGlobales.ContenidoEstanteriaActualSeleccionado=VariablesGlobales.iluminacion[planta,elemento,8];
VariablesGlobales.TiempodecreacionEstanteriaActual=VariablesGlobales.iluminacion[planta,elemento,12];
ItemPrefab = (GameObject)Instantiate (Resources.Load (VariablesGlobales.texturasiluminacion[VariablesGlobales.iluminacion[planta,elemento,3]]), Vector3.zero, Quaternion.identity);
//calcular la anchura y la altura de la textura, multiplicada por su escalate en la escena
spritem=ItemPrefab.GetComponent<SpriteRenderer> ().sprite;
spriteWidth = spritem.textureRect.width/spritem.pixelsPerUnit * ItemPrefab.transform.localScale.x;
spriteHeight = spritem.textureRect.height/spritem.pixelsPerUnit * ItemPrefab.transform.localScale.y;
spriteanclaje=ItemPrefab.transform.FindChild("anclaje").GetComponentInChildren<SpriteRenderer>();
//SOLO SI ES ERA COMPATIBILIDAD EN LA VERSION ANTERIOR

if (VERSIONANTERIORA119==true) {
// For saves flagged by VERSIONANTERIORA119, the shift limiteplantas-27 cancels limiteplantas, so x
// is measured from -27 whatever limiteplantas is. With limiteplantas 35 the shift is 8, and -35+8
// = -27.
int desplazamiento=VariablesGlobales.limiteplantas-27;
posix=-VariablesGlobales.limiteplantas+desplazamiento+elemento+spriteWidth/2.0f;
} else {
posix=-VariablesGlobales.limiteplantas+elemento+spriteWidth/2.0f;
}

// As with ventilation, y depends only on the floor and the layer's start height, not on the sprite
// height.
float posyiluminacion=VariablesGlobales.plantayinicialiluminacion+(planta-1)*VariablesGlobales.alturaporplanta;

ItemPrefab.transform.position=new Vector3(posix,posyiluminacion,0);
VariablesGlobales.arrastrandoitem=false;
// Lighting objects sort on the iluminacion layer; the anchor is again made fully transparent.
spriteanclaje.sortingLayerName = "iluminacion";
spriteanclaje.sortingOrder = -1;
spriteanclaje.color=new Color(0.0f,255f,0.0f,0f);
PoneNombrealObjeto(ItemPrefab,VariablesGlobales.iluminacion[planta,elemento,0],planta,elemento);

VariablesGlobales.IdActualSeleccionado=VariablesGlobales.iluminacion[planta,elemento,0];
VariablesGlobales.cantidadactualgeneroestanteria=VariablesGlobales.iluminacion[planta,elemento,8];
VariablesGlobales.capacidadactualestanteria=VariablesGlobales.iluminacion[planta,elemento,7];
}
}
}

InicializaMatrizOrnamentacion();
		
// Ornamentation loads like lighting, with texturasornamentacion, plantayinicialornamentacion and
// the ornamentacion layer.
ficheronivel = (string)VariablesGlobales.VISITORNA;
VariablesGlobales.linesFromfile = ficheronivel.Split(new char[] {'\n'});

if (resultado==true) {
contadorlineas=0;
foreach(string line in VariablesGlobales.linesFromfile) {
contadorlineas=contadorlineas+1;
}
int numeroelementos=contadorlineas/VariablesGlobales.longitudmatrizornamentacion;
int contadorlinesFromFile=0;

for (int l=0; l<numeroelementos; l++) {
planta=int.Parse(VariablesGlobales.linesFromfile[1+contadorlinesFromFile]);
elemento=int.Parse(VariablesGlobales.linesFromfile[2+contadorlinesFromFile]);
VariablesGlobales.ornamentacion[planta,elemento,0]=int.Parse(VariablesGlobales.linesFromfile[0+contadorlinesFromFile]); VariablesGlobales.ornamentacion[planta,elemento,1]=int.Parse(VariablesGlobales.linesFromfile[1+contadorlinesFromFile]); VariablesGlobales.ornamentacion[planta,elemento,2]=int.Parse(VariablesGlobales.linesFromfile[2+contadorlinesFromFile]); VariablesGlobales.ornamentacion[planta,elemento,3]=int.Parse(VariablesGlobales.linesFromfile[3+contadorlinesFromFile]); VariablesGlobales.ornamentacion[planta,elemento,4]=int.Parse(VariablesGlobales.linesFromfile[4+contadorlinesFromFile]); VariablesGlobales.ornamentacion[planta,elemento,5]=int.Parse(VariablesGlobales.linesFromfile[5+contadorlinesFromFile]); VariablesGlobales.ornamentacion[planta,elemento,6]=int.Parse(VariablesGlobales.linesFromfile[6+contadorlinesFromFile]); VariablesGlobales.ornamentacion[planta,elemento,7]=int.Parse(VariablesGlobales.linesFromfile[7+contadorlinesFromFile]); VariablesGlobales.ornamentacion[planta,elemento,8]=int.Parse(VariablesGlobales.linesFromfile[8+contadorlinesFromFile]); VariablesGlobales.ornamentacion[planta,elemento,9]=int.Parse(VariablesGlobales.linesFromfile[9+contadorlinesFromFile]); VariablesGlobales.ornamentacion[planta,elemento,10]=int.Parse(VariablesGlobales.linesFromfile[10+contadorlinesFromFile]); VariablesGlobales.ornamentacion[planta,elemento,11]=int.Parse(VariablesGlobales.linesFromfile[11+contadorlinesFromFile]); VariablesGlobales.ornamentacion[planta,elemento,12]=int.Parse(VariablesGlobales.linesFromfile[12+contadorlinesFromFile]); VariablesGlobales.ornamentacion[planta,elemento,13]=int.Parse(VariablesGlobales.linesFromfile[13+contadorlinesFromFile]); VariablesGlobales.ornamentacion[planta,elemento,14]=int.Parse(VariablesGlobales.linesFromfile[14+contadorlinesFromFile]); VariablesGlobales.ornamentacion[planta,elemento,15]=int.Parse(VariablesGlobales.linesFromfile[15+contadorlinesFromFile]); VariablesGlobales.ornamentacion[planta,elemento,16]=int.Parse(VariablesGlobales.linesFromfile[16+contadorlinesFromFile]); VariablesGlobales.ornamentacion[planta,elemento,17]=int.Parse(VariablesGlobales.linesFromfile[17+contadorlinesFromFile]); VariablesGlobales.ornamentacion[planta,elemento,18]=int.Parse(VariablesGlobales.linesFromfile[18+contadorlinesFromFile]);
VariablesGlobales.ornamentacion[planta,elemento,19]=int.Parse(VariablesGlobales.linesFromfile[19+contadorlinesFromFile]);
contadorlinesFromFile=contadorlinesFromFile+VariablesGlobales.longitudmatrizornamentacion;
if (VariablesGlobales.ornamentacion[planta,elemento,4]!=0) {//si la casilla tiene contenido

VariablesGlobales.indiceactualestanteria=VariablesGlobales.ornamentacion[planta,elemento,0]; 
VariablesGlobales.PlantaSeleccionada=VariablesGlobales.ornamentacion[planta,elemento,1]; 
VariablesGlobales.CasillaSeleccionada=VariablesGlobales.ornamentacion[planta,elemento,2];
VariablesGlobales.ItemActualSeleccionado=VariablesGlobales.ornamentacion[planta,elemento,3];
VariablesGlobales.CategoriaActual=VariablesGlobales.ornamentacion[planta,elemento,4];
VariablesGlobales.TipodeGeneroActual=VariablesGlobales.ornamentacion[planta,elemento,5];
VariablesGlobales.CasillasActualSeleccionado=VariablesGlobales.ornamentacion[planta,elemento,6];
VariablesGlobales.PrecioEstanteriaActualSeleccionado=VariablesGlobales.ornamentacion[planta,elemento,9];
VariablesGlobales.CapacidadEstanteriaActualSeleccionado=VariablesGlobales.ornamentacion[planta,elemento,7];
VariablesGlobales.IncrementoGeneroaComprar=VariablesGlobales.ornamentacion[planta,elemento,11];
VariablesGlobales.MarcaActual=VariablesGlobales.ornamentacion[planta,elemento,10];
VariablesGlobales.ContenidoEstanteriaActualSeleccionado=VariablesGlobales.ornamentacion[planta,elemento,8];
VariablesGlobales.TiempodecreacionEstanteriaActual=VariablesGlobales.ornamentacion[planta,elemento,12];
// The prefab is taken from texturasornamentacion by column 3; a missing resource or anclaje child
// throws as in the other sections.
ItemPrefab = (GameObject)Instantiate (Resources.Load (VariablesGlobales.texturasornamentacion[VariablesGlobales.ornamentacion[planta,elemento,3]]), Vector3.zero, Quaternion.identity);
//calcular la anchura y la altura de la textura, multiplicada por su escalate en la escena
spritem=ItemPrefab.GetComponent<SpriteRenderer> ().sprite;
spriteWidth = spritem.textureRect.width/spritem.pixelsPerUnit * ItemPrefab.transform.localScale.x;
spriteHeight = spritem.textureRect.height/spritem.pixelsPerUnit * ItemPrefab.transform.localScale.y;
spriteanclaje=ItemPrefab.transform.FindChild("anclaje").GetComponentInChildren<SpriteRenderer>();
// This is the same VERSIONANTERIORA119 shift as lighting: old saves measure x from -27.
if (VERSIONANTERIORA119==true) {
int desplazamiento=VariablesGlobales.limiteplantas-27;
posix=-VariablesGlobales.limiteplantas+desplazamiento+elemento+spriteWidth/2.0f;
} else {
posix=-VariablesGlobales.limiteplantas+elemento+spriteWidth/2.0f;
}

// y for floor planta is plantayinicialornamentacion plus (planta-1) floor heights; floor 2 sits
// one alturaporplanta above floor 1.
float posyornamentacion=VariablesGlobales.plantayinicialornamentacion+(planta-1)*VariablesGlobales.alturaporplanta;

ItemPrefab.transform.position=new Vector3(posix,posyornamentacion,0);
VariablesGlobales.arrastrandoitem=false;
spriteanclaje.sortingLayerName = "ornamentacion";
spriteanclaje.sortingOrder = -1;
spriteanclaje.color=new Color(0.0f,255f,0.0f,0f);
PoneNombrealObjeto(ItemPrefab,VariablesGlobales.ornamentacion[planta,elemento,0],planta,elemento);

VariablesGlobales.IdActualSeleccionado=VariablesGlobales.ornamentacion[planta,elemento,0];
VariablesGlobales.cantidadactualgeneroestanteria=VariablesGlobales.ornamentacion[planta,elemento,8];
VariablesGlobales.capacidadactualestanteria=VariablesGlobales.ornamentacion[planta,elemento,7];
}
}
}

InicializaMatrizPuertasdeEntrada();
		
// Entrance doors have their own record length, puertadeentradaelementosdisponibles, and 25 integer
// columns.
ficheronivel = (string)VariablesGlobales.VISITPUERT;
VariablesGlobales.linesFromfile = ficheronivel.Split(new char[] {'\n'});

if (resultado==true) {
contadorlineas=0;
foreach(string line in VariablesGlobales.linesFromfile) {
contadorlineas=contadorlineas+1;
}
int numeroelementos=contadorlineas/VariablesGlobales.puertadeentradaelementosdisponibles;
// The number of door records is written to the debug log before parsing.
UnityEngine.Debug.Log("PUERTAS DE ENTRADA: "+numeroelementos);		
int contadorlinesFromFile=0;
for (int l=0; l<numeroelementos; l++) {
planta=int.Parse(VariablesGlobales.linesFromfile[1+contadorlinesFromFile]);
elemento=int.Parse(VariablesGlobales.linesFromfile[2+contadorlinesFromFile]);
// The door matrix is indexed by slot only. The floor read into planta is stored in column 1 but
// not used as an index, so two records with the same slot share a row, and the later one's values
// remain.
VariablesGlobales.puertadeentrada[elemento,0]=int.Parse(VariablesGlobales.linesFromfile[0+contadorlinesFromFile]); VariablesGlobales.puertadeentrada[elemento,1]=int.Parse(VariablesGlobales.linesFromfile[1+contadorlinesFromFile]); VariablesGlobales.puertadeentrada[elemento,2]=int.Parse(VariablesGlobales.linesFromfile[2+contadorlinesFromFile]); VariablesGlobales.puertadeentrada[elemento,3]=int.Parse(VariablesGlobales.linesFromfile[3+contadorlinesFromFile]); VariablesGlobales.puertadeentrada[elemento,4]=int.Parse(VariablesGlobales.linesFromfile[4+contadorlinesFromFile]); VariablesGlobales.puertadeentrada[elemento,5]=int.Parse(VariablesGlobales.linesFromfile[5+contadorlinesFromFile]); VariablesGlobales.puertadeentrada[elemento,6]=int.Parse(VariablesGlobales.linesFromfile[6+contadorlinesFromFile]); VariablesGlobales.puertadeentrada[elemento,7]=int.Parse(VariablesGlobales.linesFromfile[7+contadorlinesFromFile]); VariablesGlobales.puertadeentrada[elemento,8]=int.Parse(VariablesGlobales.linesFromfile[8+contadorlinesFromFile]); VariablesGlobales.puertadeentrada[elemento,9]=int.Parse(VariablesGlobales.linesFromfile[9+contadorlinesFromFile]); VariablesGlobales.puertadeentrada[elemento,10]=int.Parse(VariablesGlobales.linesFromfile[10+contadorlinesFromFile]); VariablesGlobales.puertadeentrada[elemento,11]=int.Parse(VariablesGlobales.linesFromfile[11+contadorlinesFromFile]); VariablesGlobales.puertadeentrada[elemento,12]=int.Parse(VariablesGlobales.linesFromfile[12+contadorlinesFromFile]); VariablesGlobales.puertadeentrada[elemento,13]=int.Parse(VariablesGlobales.linesFromfile[13+contadorlinesFromFile]); VariablesGlobales.puertadeentrada[elemento,14]=int.Parse(VariablesGlobales.linesFromfile[14+contadorlinesFromFile]); VariablesGlobales.puertadeentrada[elemento,15]=int.Parse(VariablesGlobales.linesFromfile[15+contadorlinesFromFile]); VariablesGlobales.puertadeentrada[elemento,16]=int.Parse(VariablesGlobales.linesFromfile[16+contadorlinesFromFile]); VariablesGlobales.puertadeentrada[elemento,17]=int.Parse(VariablesGlobales.linesFromfile[17+contadorlinesFromFile]); VariablesGlobales.puertadeentrada[elemento,18]=int.Parse(VariablesGlobales.linesFromfile[18+contadorlinesFromFile]); VariablesGlobales.puertadeentrada[elemento,19]=int.Parse(VariablesGlobales.linesFromfile[19+contadorlinesFromFile]);
VariablesGlobales.puertadeentrada[elemento,20]=int.Parse(VariablesGlobales.linesFromfile[20+contadorlinesFromFile]);
VariablesGlobales.puertadeentrada[elemento,21]=int.Parse(VariablesGlobales.linesFromfile[21+contadorlinesFromFile]);
VariablesGlobales.puertadeentrada[elemento,22]=int.Parse(VariablesGlobales.linesFromfile[22+contadorlinesFromFile]);
VariablesGlobales.puertadeentrada[elemento,23]=int.Parse(VariablesGlobales.linesFromfile[23+contadorlinesFromFile]);
VariablesGlobales.puertadeentrada[elemento,24]=int.Parse(VariablesGlobales.linesFromfile[24+contadorlinesFromFile]);
contadorlinesFromFile=contadorlinesFromFile+VariablesGlobales.puertadeentradaelementosdisponibles;
if (VariablesGlobales.puertadeentrada[elemento,4]!=0) {//si la casilla tiene contenido
// Columns 15-17 go to Dato9-Dato11. PlantaSeleccionada and CasillaSeleccionada are set from
// columns 1 and 2, then set again from planta and elemento, which were parsed from those same
// elements.
VariablesGlobales.Dato9=VariablesGlobales.puertadeentrada[elemento,15]; VariablesGlobales.Dato10=VariablesGlobales.puertadeentrada[elemento,16]; 				VariablesGlobales.Dato11=VariablesGlobales.puertadeentrada[elemento,17]; VariablesGlobales.PlantaSeleccionada=VariablesGlobales.puertadeentrada[elemento,1]; VariablesGlobales.CasillaSeleccionada=VariablesGlobales.puertadeentrada[elemento,2];
VariablesGlobales.ItemActualSeleccionado=VariablesGlobales.puertadeentrada[elemento,3];
VariablesGlobales.CategoriaActual=VariablesGlobales.puertadeentrada[elemento,4];
VariablesGlobales.TipodeGeneroActual=VariablesGlobales.puertadeentrada[elemento,5];
VariablesGlobales.CasillasActualSeleccionado=VariablesGlobales.puertadeentrada[elemento,6];
VariablesGlobales.PrecioEstanteriaActualSeleccionado=VariablesGlobales.puertadeentrada[elemento,9];
VariablesGlobales.CapacidadEstanteriaActualSeleccionado=VariablesGlobales.puertadeentrada[elemento,7];
VariablesGlobales.IncrementoGeneroaComprar=VariablesGlobales.puertadeentrada[elemento,11];
VariablesGlobales.MarcaActual=VariablesGlobales.puertadeentrada[elemento,10];
VariablesGlobales.ContenidoEstanteriaActualSeleccionado=VariablesGlobales.puertadeentrada[elemento,8];
VariablesGlobales.TiempodecreacionEstanteriaActual=VariablesGlobales.puertadeentrada[elemento,12];
VariablesGlobales.indiceactualestanteria=VariablesGlobales.puertadeentrada[elemento,0]; 
VariablesGlobales.PlantaSeleccionada=planta;
VariablesGlobales.CasillaSeleccionada=elemento;
// The stored content from column 8 is passed on as the door's content argument.
int heuei=VariablesGlobales.puertadeentrada[elemento,8];

// CreaPuertaEntrada receives the slot and the selection values as arguments, in the order id,
// item, category, genre type, slots, capacity, price, content, creation time.
CreaPuertaEntrada(elemento,VariablesGlobales.indiceactualestanteria,VariablesGlobales.ItemActualSeleccionado,VariablesGlobales.CategoriaActual,VariablesGlobales.TipodeGeneroActual,VariablesGlobales.CasillasActualSeleccionado,VariablesGlobales.CapacidadEstanteriaActualSeleccionado,VariablesGlobales.PrecioEstanteriaActualSeleccionado,heuei,VariablesGlobales.TiempodecreacionEstanteriaActual);
// Each created door is logged with its floor and slot.
UnityEngine.Debug.Log("creada puerta de entrada en planta: "+planta+" casilla "+elemento);
}
}

}


InicializaMatrizOrnamentacionSillasMesas();
		
// Chair and table records reuse texturasornamentacion for their prefab. They sit on the
// sillasmesas layer, are positioned from plantayinicialornamentacionsillasymesas, and get no
// VERSIONANTERIORA119 shift.
ficheronivel = (string)VariablesGlobales.VISITSILLA;
VariablesGlobales.linesFromfile = ficheronivel.Split(new char[] {'\n'});

if (resultado==true) {
contadorlineas=0;
foreach(string line in VariablesGlobales.linesFromfile) {
contadorlineas=contadorlineas+1;
}
int numeroelementos=contadorlineas/VariablesGlobales.longitudmatrizornamentacion;
int contadorlinesFromFile=0;

for (int l=0; l<numeroelementos; l++) {
planta=int.Parse(VariablesGlobales.linesFromfile[1+contadorlinesFromFile]);
elemento=int.Parse(VariablesGlobales.linesFromfile[2+contadorlinesFromFile]);
VariablesGlobales.sillasmesas[planta,elemento,0]=int.Parse(VariablesGlobales.linesFromfile[0+contadorlinesFromFile]); VariablesGlobales.sillasmesas[planta,elemento,1]=int.Parse(VariablesGlobales.linesFromfile[1+contadorlinesFromFile]); VariablesGlobales.sillasmesas[planta,elemento,2]=int.Parse(VariablesGlobales.linesFromfile[2+contadorlinesFromFile]); VariablesGlobales.sillasmesas[planta,elemento,3]=int.Parse(VariablesGlobales.linesFromfile[3+contadorlinesFromFile]); VariablesGlobales.sillasmesas[planta,elemento,4]=int.Parse(VariablesGlobales.linesFromfile[4+contadorlinesFromFile]); VariablesGlobales.sillasmesas[planta,elemento,5]=int.Parse(VariablesGlobales.linesFromfile[5+contadorlinesFromFile]); VariablesGlobales.sillasmesas[planta,elemento,6]=int.Parse(VariablesGlobales.linesFromfile[6+contadorlinesFromFile]); VariablesGlobales.sillasmesas[planta,elemento,7]=int.Parse(VariablesGlobales.linesFromfile[7+contadorlinesFromFile]); VariablesGlobales.sillasmesas[planta,elemento,8]=int.Parse(VariablesGlobales.linesFromfile[8+contadorlinesFromFile]); VariablesGlobales.sillasmesas[planta,elemento,9]=int.Parse(VariablesGlobales.linesFromfile[9+contadorlinesFromFile]); VariablesGlobales.sillasmesas[planta,elemento,10]=int.Parse(VariablesGlobales.linesFromfile[10+contadorlinesFromFile]); VariablesGlobales.sillasmesas[planta,elemento,11]=int.Parse(VariablesGlobales.linesFromfile[11+contadorlinesFromFile]); VariablesGlobales.sillasmesas[planta,elemento,12]=int.Parse(VariablesGlobales.linesFromfile[12+contadorlinesFromFile]); VariablesGlobales.sillasmesas[planta,elemento,13]=int.Parse(VariablesGlobales.linesFromfile[13+contadorlinesFromFile]); VariablesGlobales.sillasmesas[planta,elemento,14]=int.Parse(VariablesGlobales.linesFromfile[14+contadorlinesFromFile]); VariablesGlobales.sillasmesas[planta,elemento,15]=int.Parse(VariablesGlobales.linesFromfile[15+contadorlinesFromFile]); VariablesGlobales.sillasmesas[planta,elemento,16]=int.Parse(VariablesGlobales.linesFromfile[16+contadorlinesFromFile]); VariablesGlobales.sillasmesas[planta,elemento,17]=int.Parse(VariablesGlobales.linesFromfile[17+contadorlinesFromFile]); VariablesGlobales.sillasmesas[planta,elemento,18]=int.Parse(VariablesGlobales.linesFromfile[18+contadorlinesFromFile]); VariablesGlobales.sillasmesas[planta,elemento,19]=int.Parse(VariablesGlobales.linesFromfile[19+contadorlinesFromFile]);
contadorlinesFromFile=contadorlinesFromFile+VariablesGlobales.longitudmatrizornamentacion;
if (VariablesGlobales.sillasmesas[planta,elemento,4]!=0) {//si la casilla tiene contenido

VariablesGlobales.indiceactualestanteria=VariablesGlobales.sillasmesas[planta,elemento,0]; 
VariablesGlobales.PlantaSeleccionada=VariablesGlobales.sillasmesas[planta,elemento,1]; 
VariablesGlobales.CasillaSeleccionada=VariablesGlobales.sillasmesas[planta,elemento,2];
VariablesGlobales.ItemActualSeleccionado=VariablesGlobales.sillasmesas[planta,elemento,3];
VariablesGlobales.CategoriaActual=VariablesGlobales.sillasmesas[planta,elemento,4];
VariablesGlobales.TipodeGeneroActual=VariablesGlobales.sillasmesas[planta,elemento,5];
VariablesGlobales.CasillasActualSeleccionado=VariablesGlobales.sillasmesas[planta,elemento,6];
VariablesGlobales.PrecioEstanteriaActualSeleccionado=VariablesGlobales.sillasmesas[planta,elemento,9];
VariablesGlobales.CapacidadEstanteriaActualSeleccionado=VariablesGlobales.sillasmesas[planta,elemento,7];
VariablesGlobales.IncrementoGeneroaComprar=VariablesGlobales.sillasmesas[planta,elemento,11];
VariablesGlobales.MarcaActual=VariablesGlobales.sillasmesas[planta,elemento,10];
VariablesGlobales.ContenidoEstanteriaActualSeleccionado=VariablesGlobales.sillasmesas[planta,elemento,8];
VariablesGlobales.TiempodecreacionEstanteriaActual=VariablesGlobales.sillasmesas[planta,elemento,12];
ItemPrefab = (GameObject)Instantiate (Resources.Load (VariablesGlobales.texturasornamentacion[VariablesGlobales.sillasmesas[planta,elemento,3]]), Vector3.zero, Quaternion.identity);
//calcular la anchura y la altura de la textura, multiplicada por su escalate en la escena
spritem=ItemPrefab.GetComponent<SpriteRenderer> ().sprite;
spriteWidth = spritem.textureRect.width/spritem.pixelsPerUnit * ItemPrefab.transform.localScale.x;
spriteHeight = spritem.textureRect.height/spritem.pixelsPerUnit * ItemPrefab.transform.localScale.y;
spriteanclaje=ItemPrefab.transform.FindChild("anclaje").GetComponentInChildren<SpriteRenderer>();
// x uses the plain slot formula: limiteplantas 30, elemento 6 and width 1 give -30+6+0.5 = -23.5.
posix=-VariablesGlobales.limiteplantas+elemento+spriteWidth/2.0f;

float posysillasmesas=VariablesGlobales.plantayinicialornamentacionsillasymesas+(planta-1)*VariablesGlobales.alturaporplanta;

ItemPrefab.transform.position=new Vector3(posix,posysillasmesas,0);
VariablesGlobales.arrastrandoitem=false;
spriteanclaje.sortingLayerName = "sillasmesas";
spriteanclaje.sortingOrder = -1;
spriteanclaje.color=new Color(0.0f,255f,0.0f,0f);
PoneNombrealObjeto(ItemPrefab,VariablesGlobales.sillasmesas[planta,elemento,0],planta,elemento);

VariablesGlobales.IdActualSeleccionado=VariablesGlobales.sillasmesas[planta,elemento,0];
VariablesGlobales.cantidadactualgeneroestanteria=VariablesGlobales.sillasmesas[planta,elemento,8];
VariablesGlobales.capacidadactualestanteria=VariablesGlobales.sillasmesas[planta,elemento,7];
}
}
}


InicializaMatrizSuelos();
		
ficheronivel = (string)VariablesGlobales.VISITSUEL;
// Floor entries are one per line and are matched by name against objects already in the scene.
VariablesGlobales.linesFromfile = ficheronivel.Split(new char[] {'\n'});

if (resultado==true) {
contadorlineas=1;
foreach(string line in VariablesGlobales.linesFromfile) {
contadorlineas=contadorlineas+1;

// Each line is handled on its own; an empty line, such as the one left by a trailing newline, is
// skipped.
if (line!=string.Empty) {
string prefabsuelo=line;
// The last three characters of a line are the texture index; a line ending in "012" uses
// texturassuelos[12]. A line shorter than three characters makes Substring throw.
string ultimo=prefabsuelo.Substring(prefabsuelo.Length-3 ,3);
int indicetextura=int.Parse(ultimo);

// Lines whose suffix equals identificadorsuelo are left alone. The comparison is on the
// three-character string, so leading zeros count.
if (VariablesGlobales.identificadorsuelo!=prefabsuelo.Substring(prefabsuelo.Length-3 ,3)) {
// Dropping the last four characters removes the index and the one character before it, leaving the
// object name to search for.
prefabsuelo=prefabsuelo.Substring(0,prefabsuelo.Length-4);
// GameObject.Find only returns active objects. If nothing has that name, the line is ignored and
// nothing is stored.
GameObject autoobj =  GameObject.Find(prefabsuelo); 
if (autoobj!=null) {
// Fixed positions in the name give plantabis (characters 1-2), plantasuelo (6-7) and casillasuelo
// (9-10).
string plantabis=prefabsuelo.Substring(1,2);
plantasuelo=prefabsuelo.Substring(6,2);
casillasuelo=prefabsuelo.Substring(9,2);
// Only the sprite and colour are copied from the loaded prefab. If the resource is missing, the
// object keeps its current look, but the line is still stored below.
GameObject prefarbolito= (GameObject)Resources.Load(VariablesGlobales.texturassuelos[indicetextura],typeof(GameObject));

if (prefarbolito!=null) {
autoobj.GetComponent<SpriteRenderer> ().sprite = prefarbolito.GetComponent<SpriteRenderer> ().sprite; 
autoobj.GetComponent<SpriteRenderer>().color=prefarbolito.GetComponent<SpriteRenderer>().color;
}
// The storage column combines plantabis and casillasuelo. With casillasparedsueloporbloque 10,
// plantabis "02" and casillasuelo "07" give 2*10+7 = 27, and the full line, suffix included, goes
// to suelos[plantasuelo, 27].
int casillaordenaax=int.Parse(plantabis)*VariablesGlobales.casillasparedsueloporbloque+int.Parse(casillasuelo);
VariablesGlobales.suelos[int.Parse(plantasuelo),casillaordenaax]=line;

}
}

}
}
}

InicializaMatrizParedes();
		
// Walls are handled like floors, with texturasparedes and the paredes matrix.
ficheronivel = (string)VariablesGlobales.VISITPARE;
VariablesGlobales.linesFromfile = ficheronivel.Split(new char[] {'\n'});

if (resultado==true) {
contadorlineas=1;
foreach(string line in VariablesGlobales.linesFromfile) {
contadorlineas=contadorlineas+1;

if (line!=string.Empty) {
string prefabpared=line;
string ultimo=prefabpared.Substring(prefabpared.Length-3 ,3);
int indicetextura=int.Parse(ultimo);

// Walls are compared against the same identificadorsuelo value as floors.
if (VariablesGlobales.identificadorsuelo!=prefabpared.Substring(prefabpared.Length-3 ,3)) {
prefabpared=prefabpared.Substring(0,prefabpared.Length-4);
GameObject autoobj =  GameObject.Find(prefabpared); 
if (autoobj!=null) {
string plantabis=prefabpared.Substring(1,2);
plantasuelo=prefabpared.Substring(6,2);
casillasuelo=prefabpared.Substring(9,2);
GameObject prefarbolito= (GameObject)Resources.Load(VariablesGlobales.texturasparedes[indicetextura],typeof(GameObject));
if (prefarbolito!=null) {
// The sprite is copied through locals, which has the same effect as the direct assignment used for
// floors.
SpriteRenderer prefarbolitospirit=autoobj.GetComponent<SpriteRenderer> ();
SpriteRenderer prefarbolitospirit2=prefarbolito.GetComponent<SpriteRenderer> ();
Sprite dasadsasda=prefarbolitospirit2.sprite;
prefarbolitospirit.sprite = dasadsasda; 
autoobj.GetComponent<SpriteRenderer>().color=prefarbolito.GetComponent<SpriteRenderer>().color;
}
// The storage column uses the same formula as floors, for example 2*10+7 = 27.
int casillaordenaax=int.Parse(plantabis)*VariablesGlobales.casillasparedsueloporbloque+int.Parse(casillasuelo);
VariablesGlobales.paredes[int.Parse(plantasuelo),casillaordenaax]=line;

}
}

}
}
}

// Shelf content strings are indexed by shelf id and must be loaded before the shelf section, which
// looks them up.
InicializaMatrizContenidoEstanterias();

ficheronivel = (string)VariablesGlobales.VISITCONT;
VariablesGlobales.linesFromfile = ficheronivel.Split(new char[] {'\n'});

if (resultado==true) {
contadorlineas=1; //empezamos en uno
foreach(string line in VariablesGlobales.linesFromfile) {
// Entry n receives element n-1; entry 0 is not written.
VariablesGlobales.contenidoestanterias[contadorlineas]=VariablesGlobales.linesFromfile[contadorlineas-1];
contadorlineas=contadorlineas+1;
// The loop stops when the counter reaches estanteriasdisponiblestotales, so at most entries 1 to
// estanteriasdisponiblestotales-1 are filled. With a total of 4, entries 1-3 come from elements
// 0-2.
if (contadorlineas==VariablesGlobales.estanteriasdisponiblestotales) { break; }
}
}	

InicializaMatrizEstanterias();
		
// Shelves have 25 integer columns per record, with a stride of longitudmatrizestanterias.
ficheronivel = (string)VariablesGlobales.VISITOBJETOS;
VariablesGlobales.linesFromfile = ficheronivel.Split(new char[] {'\n'});

if (resultado==true) {
contadorlineas=0;
foreach(string line in VariablesGlobales.linesFromfile) {
contadorlineas=contadorlineas+1;
}
int numeroelementos=contadorlineas/VariablesGlobales.longitudmatrizestanterias;
int contadorlinesFromFile=0;

for (int l=0; l<numeroelementos; l++) {
planta=int.Parse(VariablesGlobales.linesFromfile[1+contadorlinesFromFile]);
elemento=int.Parse(VariablesGlobales.linesFromfile[2+contadorlinesFromFile]);
VariablesGlobales.estanterias[planta,elemento,0]=int.Parse(VariablesGlobales.linesFromfile[0+contadorlinesFromFile]); VariablesGlobales.estanterias[planta,elemento,1]=int.Parse(VariablesGlobales.linesFromfile[1+contadorlinesFromFile]); VariablesGlobales.estanterias[planta,elemento,2]=int.Parse(VariablesGlobales.linesFromfile[2+contadorlinesFromFile]); VariablesGlobales.estanterias[planta,elemento,3]=int.Parse(VariablesGlobales.linesFromfile[3+contadorlinesFromFile]); VariablesGlobales.estanterias[planta,elemento,4]=int.Parse(VariablesGlobales.linesFromfile[4+contadorlinesFromFile]); VariablesGlobales.estanterias[planta,elemento,5]=int.Parse(VariablesGlobales.linesFromfile[5+contadorlinesFromFile]); VariablesGlobales.estanterias[planta,elemento,6]=int.Parse(VariablesGlobales.linesFromfile[6+contadorlinesFromFile]); VariablesGlobales.estanterias[planta,elemento,7]=int.Parse(VariablesGlobales.linesFromfile[7+contadorlinesFromFile]); VariablesGlobales.estanterias[planta,elemento,8]=int.Parse(VariablesGlobales.linesFromfile[8+contadorlinesFromFile]); VariablesGlobales.estanterias[planta,elemento,9]=int.Parse(VariablesGlobales.linesFromfile[9+contadorlinesFromFile]); VariablesGlobales.estanterias[planta,elemento,10]=int.Parse(VariablesGlobales.linesFromfile[10+contadorlinesFromFile]); VariablesGlobales.estanterias[planta,elemento,11]=int.Parse(VariablesGlobales.linesFromfile[11+contadorlinesFromFile]);
// Column 11 is checked right after it is parsed. A non-zero value below 20 on a shelf whose
// category (column 4) is not 26 is replaced with 100 and logged with the shelf id and item. So 5
// in category 3 becomes 100, while 5 in category 26, or 0 anywhere, is kept.
if (VariablesGlobales.estanterias[planta,elemento,11]!=0 && VariablesGlobales.estanterias[planta,elemento,4]!=26 && VariablesGlobales.estanterias[planta,elemento,11]<20) {
UnityEngine.Debug.Log("arreglado incremento: "+ VariablesGlobales.estanterias[planta,elemento,11]+ " id: " + VariablesGlobales.estanterias[planta,elemento,0]  + " item: " + VariablesGlobales.estanterias[planta,elemento,3]);
VariablesGlobales.estanterias[planta,elemento,11]=100;
}
VariablesGlobales.estanterias[planta,elemento,12]=int.Parse(VariablesGlobales.linesFromfile[12+contadorlinesFromFile]); VariablesGlobales.estanterias[planta,elemento,13]=int.Parse(VariablesGlobales.linesFromfile[13+contadorlinesFromFile]); VariablesGlobales.estanterias[planta,elemento,14]=int.Parse(VariablesGlobales.linesFromfile[14+contadorlinesFromFile]); VariablesGlobales.estanterias[planta,elemento,15]=int.Parse(VariablesGlobales.linesFromfile[15+contadorlinesFromFile]); VariablesGlobales.estanterias[planta,elemento,16]=int.Parse(VariablesGlobales.linesFromfile[16+contadorlinesFromFile]); VariablesGlobales.estanterias[planta,elemento,17]=int.Parse(VariablesGlobales.linesFromfile[17+contadorlinesFromFile]); VariablesGlobales.estanterias[planta,elemento,18]=int.Parse(VariablesGlobales.linesFromfile[18+contadorlinesFromFile]); VariablesGlobales.estanterias[planta,elemento,19]=int.Parse(VariablesGlobales.linesFromfile[19+contadorlinesFromFile]);
VariablesGlobales.estanterias[planta,elemento,20]=int.Parse(VariablesGlobales.linesFromfile[20+contadorlinesFromFile]);
VariablesGlobales.estanterias[planta,elemento,21]=int.Parse(VariablesGlobales.linesFromfile[21+contadorlinesFromFile]);
VariablesGlobales.estanterias[planta,elemento,22]=int.Parse(VariablesGlobales.linesFromfile[22+contadorlinesFromFile]);
VariablesGlobales.estanterias[planta,elemento,23]=int.Parse(VariablesGlobales.linesFromfile[23+contadorlinesFromFile]);
VariablesGlobales.estanterias[planta,elemento,24]=int.Parse(VariablesGlobales.linesFromfile[24+contadorlinesFromFile]);
contadorlinesFromFile=contadorlinesFromFile+VariablesGlobales.longitudmatrizestanterias;
if (VariablesGlobales.estanterias[planta,elemento,4]!=0) {//si la casilla tiene contenido
VariablesGlobales.indiceactualestanteria=VariablesGlobales.estanterias[planta,elemento,0]; 
VariablesGlobales.PlantaSeleccionada=VariablesGlobales.estanterias[planta,elemento,1]; 
VariablesGlobales.CasillaSeleccionada=VariablesGlobales.estanterias[planta,elemento,2];
VariablesGlobales.ItemActualSeleccionado=VariablesGlobales.estanterias[planta,elemento,3];
VariablesGlobales.CategoriaActual=VariablesGlobales.estanterias[planta,elemento,4];
VariablesGlobales.TipodeGeneroActual=VariablesGlobales.estanterias[planta,elemento,5];
VariablesGlobales.CasillasActualSeleccionado=VariablesGlobales.estanterias[planta,elemento,6];
VariablesGlobales.PrecioEstanteriaActualSeleccionado=VariablesGlobales.estanterias[planta,elemento,9];
VariablesGlobales.CapacidadEstanteriaActualSeleccionado=VariablesGlobales.estanterias[planta,elemento,7];
VariablesGlobales.IncrementoGeneroaComprar=VariablesGlobales.estanterias[planta,elemento,11];
VariablesGlobales.MarcaActual=VariablesGlobales.estanterias[planta,elemento,10];
VariablesGlobales.ContenidoEstanteriaActualSeleccionado=VariablesGlobales.estanterias[planta,elemento,8];
VariablesGlobales.TiempodecreacionEstanteriaActual=VariablesGlobales.estanterias[planta,elemento,12];
// Besides the fields shared with decorations, shelves also set NivelMaximoEstanteriaActual from
// column 14 and Dato9-Dato11 from columns 15-17.
VariablesGlobales.NivelMaximoEstanteriaActual=VariablesGlobales.estanterias[planta,elemento,14];
VariablesGlobales.Dato9=VariablesGlobales.estanterias[planta,elemento,15]; VariablesGlobales.Dato10=VariablesGlobales.estanterias[planta,elemento,16];
VariablesGlobales.Dato11=VariablesGlobales.estanterias[planta,elemento,17];
// The prefab comes from items, indexed by column 3.
ItemPrefab = (GameObject)Instantiate (Resources.Load (VariablesGlobales.items[VariablesGlobales.estanterias[planta,elemento,3]]), Vector3.zero, Quaternion.identity);
//calcular la anchura y la altura de la textura, multiplicada por su escalate en la escena
spritem=ItemPrefab.GetComponent<SpriteRenderer> ().sprite;
spriteWidth = spritem.textureRect.width/spritem.pixelsPerUnit * ItemPrefab.transform.localScale.x;
spriteHeight = spritem.textureRect.height/spritem.pixelsPerUnit * ItemPrefab.transform.localScale.y;
spriteanclaje=ItemPrefab.transform.FindChild("anclaje").GetComponentInChildren<SpriteRenderer>();
//en horizontal, sumarle mitad del ancho y en vertical mitad de la altura
float posxestanteria;
if (VERSIONANTERIORA119==true) {
int desplazamiento=VariablesGlobales.limiteplantas-27;

// This applies the same VERSIONANTERIORA119 shift as lighting and ornamentation.
posxestanteria=-VariablesGlobales.limiteplantas+desplazamiento+elemento+spriteWidth/2.0f;
} else {
posxestanteria=-VariablesGlobales.limiteplantas+elemento+spriteWidth/2.0f;
}

// Unlike decorations, shelves add half the sprite height to y, raising the sprite's centre by half
// its height above plantayinicial+(planta-1)*alturaporplanta.
float posyestanteria=VariablesGlobales.plantayinicial+(planta-1)*VariablesGlobales.alturaporplanta+spriteHeight/2.0f;

ItemPrefab.transform.position=new Vector3(posxestanteria,posyestanteria,0);
VariablesGlobales.arrastrandoitem=false;
// Shelves sort on the mobiliario layer; the anchor is drawn fully transparent as elsewhere.
spriteanclaje.sortingLayerName = "mobiliario";
spriteanclaje.sortingOrder = -1;
spriteanclaje.color=new Color(0.0f,255f,0.0f,0f);
PoneNombrealObjeto(ItemPrefab,VariablesGlobales.estanterias[planta,elemento,0],planta,elemento);

VariablesGlobales.IdActualSeleccionado=VariablesGlobales.estanterias[planta,elemento,0];
VariablesGlobales.cantidadactualgeneroestanteria=VariablesGlobales.estanterias[planta,elemento,8];
VariablesGlobales.capacidadactualestanteria=VariablesGlobales.estanterias[planta,elemento,7];

// The content string is looked up by the shelf id in column 0. Only ids 1 to
// estanteriasdisponiblestotales-1 can have been filled by the contents section.
contenidoestanteria=VariablesGlobales.contenidoestanterias[VariablesGlobales.IdActualSeleccionado];

if (contenidoestanteria==null) {
cantidadestanteria=0;
} else {
// Each product takes four characters, so the count is Length/4. A 12-character string holds 3
// products, and a leftover partial code is dropped by the integer division.
cantidadestanteria=contenidoestanteria.Length/4;
}

bool cambiocantidad=false;
// When the count from the content string differs from the saved column 8, column 8 takes the
// string's count and cambiocantidad is set. That skips the whole graphic rebuild below for this
// shelf.
if (cantidadestanteria!=VariablesGlobales.estanterias[planta,elemento,8]) {
VariablesGlobales.estanterias[planta,elemento,8]=cantidadestanteria;
cambiocantidad=true;
}

//si no hemos cambiado el contenido
if (VariablesGlobales.capacidadactualestanteria!=0 && cambiocantidad==false) {
// porcentifinal is the fill percentage of the shelf: 3 products in a capacity of 6 give 50. The
// capacity check above keeps this from dividing by zero.
porcentifinal=cantidadestanteria*100/VariablesGlobales.capacidadactualestanteria;

// Categories 22, 23 and 26 skip the graphic reset. Every other category gets
// CargaElementosGraficosEstanteria(null) and DesactivaTodoslosProductos before products are shown.
if (VariablesGlobales.CategoriaActual!=22 && VariablesGlobales.CategoriaActual!=23 && VariablesGlobales.CategoriaActual!=26) {
CargaElementosGraficosEstanteria(null);
DesactivaTodoslosProductos();
}

if (VariablesGlobales.estanterias[planta,elemento,8]>0) {
if (cantidadestanteria>0) {
int contadorestanteria=0;
// Products are walked one four-character code at a time. rtqq counts from 1 to the product count
// while contadorestanteria advances by 4.
for(int rtqq=1; rtqq<cantidadestanteria+1; rtqq++){
string contenidoactual=contenidoestanteria.Substring(0+contadorestanteria,4);
contadorestanteria=contadorestanteria+4;
float porcenti;
// porcenti is the fill level reached after this product; with capacity 4, the four products give
// 25, 50, 75 and 100.
porcenti=rtqq*100/VariablesGlobales.capacidadactualestanteria;
// For capacity 5 the value is halved, so the fifth product gives 100 and then 50.
if (VariablesGlobales.capacidadactualestanteria==5) {
porcenti=porcenti/2; //porque solo existen 50, 100 y 150 porciento como estados
}
// The four-character code is the row in productos. Column 8 of that row is the row in marcas, and
// columns 1, 10, 14 and 9 are the image names used below.
VariablesGlobales.ProductoActual=int.Parse(contenidoactual);
VariablesGlobales.MarcaActual=int.Parse(VariablesGlobales.productos[VariablesGlobales.ProductoActual,8]);
VariablesGlobales.ImagenProductoActual=VariablesGlobales.productos[VariablesGlobales.ProductoActual,1];
VariablesGlobales.ImagenProductoActual2=VariablesGlobales.productos[VariablesGlobales.ProductoActual,10];
VariablesGlobales.ImagenProductoActual3=VariablesGlobales.productos[VariablesGlobales.ProductoActual,14];
VariablesGlobales.ImagenProductoActualLogo=VariablesGlobales.productos[VariablesGlobales.ProductoActual,9];
VariablesGlobales.NombreMarcaActual = VariablesGlobales.marcas[VariablesGlobales.MarcaActual,0];
VariablesGlobales.ImagenMarcaActual = VariablesGlobales.marcas[VariablesGlobales.MarcaActual,1];
// Category 6 goes through CreaAnimal with the shelf object and fill level. Every other category
// uses ActivaDesactivaProducto with both the running and final percentages.
if (VariablesGlobales.CategoriaActual==6) {
CreaAnimal(ItemPrefab,porcenti,VariablesGlobales.TipodeGeneroActual);
} else {
ActivaDesactivaProducto(porcenti,porcentifinal);
}
logo.SetActive(true);	
Sprite logos;
// The brand logo sprite is loaded from the resource path made of the brand name, a slash and the
// brand image.
logos = Resources.Load<Sprite>(VariablesGlobales.NombreMarcaActual+"/"+VariablesGlobales.ImagenMarcaActual);
logo.GetComponent<SpriteRenderer>().sprite=logos;


// actualizaimagenesproductos records which product slots the prefab has: 2 if a PRODUCTO2 child
// exists, 1 if only PRODUCTO exists, 0 if neither. With 0, no product image is set.
actualizaimagenesproductos=0;

// The search uses a hierarchy path built from the instance name and the child name. It therefore
// depends on the name set by PoneNombrealObjeto and on the object being active.
if (UnityEngine.GameObject.Find(ItemPrefab.name+"/PRODUCTO2")!=null) {
actualizaimagenesproductos=2;
} else if (UnityEngine.GameObject.Find(ItemPrefab.name+"/PRODUCTO")!=null) {
actualizaimagenesproductos=1;
}

// Prefabs with one slot set always use the PRODUCTO, PRODUCTOB, PRODUCTOC and PRODUCTOLOGO
// children.
if (actualizaimagenesproductos==1) {
PRODUCTOcolgador=ItemPrefab.transform.FindChild("PRODUCTO").gameObject;
PRODUCTOcolgadorB=ItemPrefab.transform.FindChild("PRODUCTOB").gameObject;
PRODUCTOcolgadorC=ItemPrefab.transform.FindChild("PRODUCTOC").gameObject;
LOGOPRODUCTOcolgador=ItemPrefab.transform.FindChild("PRODUCTOLOGO").gameObject;
}
if (actualizaimagenesproductos==2) {
// For prefabs with two slot sets, CargaVariablesTiposdeGenero runs first. The product's type
// (productos column 3) is then compared with tipoproductoestanteria1 and tipoproductoestanteria2
// to choose the PRODUCTO or PRODUCTO2 children. A type matching neither leaves the colgador fields
// as they were.
CargaVariablesTiposdeGenero(VariablesGlobales.TipodeGeneroActual);
int tipodeproductocolgado=int.Parse(VariablesGlobales.productos[VariablesGlobales.ProductoActual,3]);
if (tipodeproductocolgado==VariablesGlobales.tipoproductoestanteria1) {
PRODUCTOcolgador=ItemPrefab.transform.FindChild("PRODUCTO").gameObject;
PRODUCTOcolgadorB=ItemPrefab.transform.FindChild("PRODUCTOB").gameObject;
PRODUCTOcolgadorC=ItemPrefab.transform.FindChild("PRODUCTOC").gameObject;
LOGOPRODUCTOcolgador=ItemPrefab.transform.FindChild("PRODUCTOLOGO").gameObject;
}
if (tipodeproductocolgado==VariablesGlobales.tipoproductoestanteria2) {
PRODUCTOcolgador=ItemPrefab.transform.FindChild("PRODUCTO2").gameObject;
PRODUCTOcolgadorB=ItemPrefab.transform.FindChild("PRODUCTO2B").gameObject;
PRODUCTOcolgadorC=ItemPrefab.transform.FindChild("PRODUCTO2C").gameObject;
LOGOPRODUCTOcolgador=ItemPrefab.transform.FindChild("PRODUCTOLOGO2").gameObject;
}
}
if (actualizaimagenesproductos>0) {
// Each of the three product layers follows the same rule. If the image name is set, the sprite is
// loaded from brand/image and tinted with its three 0-255 colour columns divided by 255 (128 gives
// about 0.502); if the name is empty, the sprite is cleared. Layer A uses columns 1 and 5-7.
if (VariablesGlobales.productos[VariablesGlobales.ProductoActual,1]!=string.Empty) {
PRODUCTOSprite=Resources.Load<Sprite>(VariablesGlobales.NombreMarcaActual+"/"+VariablesGlobales.ImagenProductoActual);
PRODUCTOcolgador.GetComponent<SpriteRenderer> ().sprite= PRODUCTOSprite;
float uey=float.Parse(VariablesGlobales.productos[VariablesGlobales.ProductoActual,5]);
uey=uey/255;
float etr=float.Parse(VariablesGlobales.productos[VariablesGlobales.ProductoActual,6]);
etr=etr/255;
float nonbre=float.Parse(VariablesGlobales.productos[VariablesGlobales.ProductoActual,7]);
nonbre=nonbre/255;
PRODUCTOcolgador.GetComponent<SpriteRenderer>().color = new Color(uey,etr,nonbre,255);
} else {
if (PRODUCTOcolgador!=null) {
PRODUCTOcolgador.GetComponent<SpriteRenderer>().sprite=null;
}
}

// Layer B uses columns 10 and 11-13 and checks that its child was found before touching it.
if (VariablesGlobales.productos[VariablesGlobales.ProductoActual,10]!=string.Empty) {
if (PRODUCTOcolgadorB!=null) {
PRODUCTOSprite2=Resources.Load<Sprite>(VariablesGlobales.NombreMarcaActual+"/"+VariablesGlobales.productos[VariablesGlobales.ProductoActual,10]);
PRODUCTOcolgadorB.GetComponent<SpriteRenderer> ().sprite= PRODUCTOSprite2;
float ueyc=float.Parse(VariablesGlobales.productos[VariablesGlobales.ProductoActual,11]);
ueyc=ueyc/255;
float etrc=float.Parse(VariablesGlobales.productos[VariablesGlobales.ProductoActual,12]);
etrc=etrc/255;
float nonbrec=float.Parse(VariablesGlobales.productos[VariablesGlobales.ProductoActual,13]);
nonbrec=nonbrec/255;
PRODUCTOcolgadorB.GetComponent<SpriteRenderer>().color = new Color(ueyc,etrc,nonbrec,255);
}
} else {
if (PRODUCTOcolgadorB!=null) {
PRODUCTOcolgadorB.GetComponent<SpriteRenderer>().sprite=null;
}
}

// Layer C uses columns 14 and 15-17 with the same found-child check.
if (VariablesGlobales.productos[VariablesGlobales.ProductoActual,14]!=string.Empty) {
if (PRODUCTOcolgadorC!=null) {
PRODUCTOSprite3=Resources.Load<Sprite>(VariablesGlobales.NombreMarcaActual+"/"+VariablesGlobales.productos[VariablesGlobales.ProductoActual,14]);
PRODUCTOcolgadorC.GetComponent<SpriteRenderer> ().sprite= PRODUCTOSprite3;
float ueyd=float.Parse(VariablesGlobales.productos[VariablesGlobales.ProductoActual,15]);
ueyd=ueyd/255;
float etrd=float.Parse(VariablesGlobales.productos[VariablesGlobales.ProductoActual,16]);
etrd=etrd/255;
float nonbred=float.Parse(VariablesGlobales.productos[VariablesGlobales.ProductoActual,17]);
nonbred=nonbred/255;
PRODUCTOcolgadorC.GetComponent<SpriteRenderer>().color = new Color(ueyd,etrd,nonbred,255);
}
} else {
if (PRODUCTOcolgadorC!=null) {
PRODUCTOcolgadorC.GetComponent<SpriteRenderer>().sprite=null;
}
}	

// The product logo uses column 9; an empty name clears the logo sprite.
if (VariablesGlobales.productos[VariablesGlobales.ProductoActual,9]!=string.Empty) {
Sprite LOGOsprite;
LOGOsprite=Resources.Load<Sprite>(VariablesGlobales.NombreMarcaActual+"/"+VariablesGlobales.productos[VariablesGlobales.ProductoActual,9]);		
LOGOPRODUCTOcolgador.GetComponent<SpriteRenderer>().sprite=LOGOsprite;
} else {
LOGOPRODUCTOcolgador.GetComponent<SpriteRenderer>().sprite=null;
}
}

}
}
}

// InicializaVariablesPeces runs once for each occupied shelf that reaches this point (capacity
// non-zero and content count unchanged), after that shelf's products are placed.
InicializaVariablesPeces();

}
}
}
}

// arrastrandoitem is cleared once more at the end, so the load leaves it false even when no
// decoration or shelf was created.
VariablesGlobales.arrastrandoitem=false;

}

}
