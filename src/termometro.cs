/*
 * Tracks the temperature of one floor block and shows it on a wall thermometer. At start it reads
 * its floor and block from the root object's name, then claims or reuses a row in the shared
 * VariablesGlobales.termometros table, so a thermometer rebuilt for the same block resumes from
 * that row. While the game runs, a timer scaled by game speed periodically weighs lighting heat
 * against compressor-scaled ventilation over this block and the contiguous blocks before it, moves
 * the stored Celsius value, and rewrites the row. The display is then recoloured and the fan speed
 * is re-derived from the row's compressor percentage, which the ventilation menu opened by a click
 * can change.
 */
using UnityEngine;
using System;


public class termometro : MonoBehaviour {

	TextMesh celsius;
	TextMesh fahrenheit;
	Renderer spritecelsius;
	Renderer spritefahrenheit;
	public float temperaturacelsius=0; 
	public float temperaturafahrenheit=0; 
	bool activado;
	int  miplanta;
	int miplantabloque;
	int mibloque;
	/// <summary>
	/// Game-speed-scaled seconds since the last temperature update; it is compared against
	/// topecontador.
	/// </summary>
	float contador=0;
	/// <summary>
	/// Random threshold for contador; the int overload of Random.Range gives 10 to 19, so updates
	/// land at uneven times.
	/// </summary>
	float topecontador=0;
	GameObject helicecompresor;
	GameObject warning;
	/// <summary>
	/// Row of VariablesGlobales.termometros owned by this thermometer. Columns: 0 floor, 1 block, 2
	/// Celsius, 3 Fahrenheit, 4 ventilation count, 5 lighting count, 6 scaled ventilation watts, 7
	/// lighting watts, 8 compressor percent, 9 unscaled ventilation watts.
	/// </summary>
	int IdMatrizTermometros;
	
	int watiosiluminacion;
	int watiosventilacion;
	
	
	int maximapotenciawatiosventilacionbloques=0;
	int watiosiluminacionbloquesventilados;
	int watiosventilacionbloquesventilados;
	int elementosdeiluminacion;
	int elementosdeventilacion;
	int porcentajefuncionamientocompresor=0;
	float velocidadhelice=0;
	int ultimavelocidaddejuego=0;
	bool hasabiertomenu=false;
	/// <summary>
	/// True only for a freshly created row until the first pass that finds ventilation switches the
	/// compressor on.
	/// </summary>
	bool termometronuevo=false;
	bool activadapulsacion=false;
	/// <summary>
	/// Mirrors the warning icon's active state so SetActive is called only when the state changes.
	/// </summary>
	bool iconowarningactivado;


	void Awake(){
		celsius=transform.FindChild("termometro/celsius").gameObject.GetComponent<TextMesh>();
		spritecelsius=celsius.GetComponent<Renderer>();
		spritecelsius.sortingOrder=80;
		spritecelsius.sortingLayerName="paredes";
		
		fahrenheit=transform.FindChild("termometro/fahrenheit").gameObject.GetComponent<TextMesh>();
		spritefahrenheit=fahrenheit.GetComponent<Renderer>();
		spritefahrenheit.sortingOrder=80;
		spritefahrenheit.sortingLayerName="paredes";

		helicecompresor=transform.FindChild("helice").gameObject;
		warning=transform.FindChild("warning").gameObject;

		if (!activado){
			celsius.text="24.0 ºC";
			fahrenheit.text="75.2 ºF";
		}
		topecontador=UnityEngine.Random.Range(10,20);
		warning.SetActive(false);
		iconowarningactivado=false;


	}

	// Use this for initialization
	void Start () {
		CreaTermometroenArray();
		ultimavelocidaddejuego=VariablesGlobales.VELOCIDADJUEGO;
		CalculaVelocidadHelice(porcentajefuncionamientocompresor);

	}
	
	public void CreaTermometroenArray () {
		string nombreplantabloque=transform.root.gameObject.name;
		string parte1="";
		// Characters 8-9 of the root name give the block-table floor index; the lighting, ornament
		// and ventilation tables use that index plus one.
		parte1=nombreplantabloque.Substring(8,2);
		miplantabloque=int.Parse(parte1);
		miplanta=miplantabloque+1;
		mibloque=int.Parse(nombreplantabloque.Substring(11,2));
		
		bool yaexiste=false;
		// Looks for an existing row with the same floor and block so a reloaded thermometer keeps
		// its temperature and compressor setting.
		for (int i=0;i<VariablesGlobales.termometrosmaximos;i++) {
			
			
			if (VariablesGlobales.termometros[i,0]==miplanta && VariablesGlobales.termometros[i,1]==mibloque){
				yaexiste=true;
				termometronuevo=false;
				IdMatrizTermometros=i;
				temperaturacelsius=VariablesGlobales.termometros[i,2];
				temperaturafahrenheit=VariablesGlobales.termometros[i,3];
				elementosdeventilacion=(int) VariablesGlobales.termometros[i,4];
				elementosdeiluminacion=(int) VariablesGlobales.termometros[i,5];
				watiosventilacion=(int) VariablesGlobales.termometros[i,6];
				watiosiluminacion=(int) VariablesGlobales.termometros[i,7];
				porcentajefuncionamientocompresor=(int) VariablesGlobales.termometros[i,8];
				ReflejaTemperaturaenTermometro();
				maximapotenciawatiosventilacionbloques=(int) VariablesGlobales.termometros[i,9];
				break;
				
			}
		}
		
		
		if (!yaexiste){
			// Takes the first row marked -1 in column 0. If no row matches and none is free,
			// IdMatrizTermometros keeps its default of 0.
			for (int i=0;i<VariablesGlobales.termometrosmaximos;i++) {
				if (VariablesGlobales.termometros[i,0]==-1){
					IdMatrizTermometros=i;
					termometronuevo=true;
					VariablesGlobales.termometros[i,0]=miplanta;
					VariablesGlobales.termometros[i,1]=mibloque;
					temperaturacelsius=24;
					temperaturafahrenheit=moduloscomunes.CelsiusToFahrenheit(temperaturacelsius);
					VariablesGlobales.termometros[i,2]=temperaturacelsius;
					VariablesGlobales.termometros[i,3]=temperaturafahrenheit;
					VariablesGlobales.termometros[i,4]=0;
					VariablesGlobales.termometros[i,5]=0;
					VariablesGlobales.termometros[i,6]=0;
					VariablesGlobales.termometros[i,7]=0;
					porcentajefuncionamientocompresor=0;
					VariablesGlobales.termometros[i,8]=porcentajefuncionamientocompresor;
					VariablesGlobales.termometros[i,9]=0;
					// This first pass runs with termometronuevo true, so if ventilation exists it
					// sets column 8 to 100; the following line then reads that value back to set
					// the fan.
					CompruebaTemperaturaPlanta();
					ReflejaTemperaturaenTermometro();
					
					porcentajefuncionamientocompresor=(int) VariablesGlobales.termometros[IdMatrizTermometros,8];
					CalculaVelocidadHelice(porcentajefuncionamientocompresor);
					break;
				}
			}
				
		}
	}

	// Update is called once per frame
	void Update () {
	
		if (VariablesGlobales.mododejuego==0 || VariablesGlobales.mododejuego==27){

			// For the thermometer selected in the ventilation menu, column 8 is re-read every
			// frame so a compressor change there shows on the fan at once.
			if (VariablesGlobales.IdTermometroActual==IdMatrizTermometros) {
				porcentajefuncionamientocompresor=(int) VariablesGlobales.termometros[IdMatrizTermometros,8];
				CalculaVelocidadHelice(porcentajefuncionamientocompresor);
				hasabiertomenu=false;
			}

			helicecompresor.transform.Rotate (0,0,velocidadhelice);

			// The fan step includes game speed, so it is recomputed when the speed changes.
			if (ultimavelocidaddejuego!=VariablesGlobales.VELOCIDADJUEGO) {
				CalculaVelocidadHelice(porcentajefuncionamientocompresor);
				ultimavelocidaddejuego=VariablesGlobales.VELOCIDADJUEGO;
			}

			contador=contador+Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;
			if (contador>topecontador) {
				contador=0;
				topecontador=UnityEngine.Random.Range(10,20);
				CompruebaTemperaturaPlanta();
				ReflejaTemperaturaenTermometro();
				
				porcentajefuncionamientocompresor=(int) VariablesGlobales.termometros[IdMatrizTermometros,8];
				CalculaVelocidadHelice(porcentajefuncionamientocompresor);
			}

			// OnMouseDown only arms activadapulsacion; the menu opens on a button-down frame, and
			// only if the mouse moved less than 0.2 on both axes, so drags do not count as clicks.
			// The flag and mouse speeds are cleared whether or not the menu opens.
			if ((activadapulsacion) && Input.GetMouseButtonDown(0)) {
				if (Mathf.Abs(VariablesGlobales.mousespeedX)<0.2f && Mathf.Abs(VariablesGlobales.mousespeedY)<0.2f){
					if (!VariablesGlobales.desactivaclickadossobreestanterias){
						
						GameObject.Find ("LevelControl").GetComponent<moduloscomunes>().ActivaModoCOMPRESORVENTILACION();
						VariablesGlobales.IdTermometroActual=IdMatrizTermometros;
						hasabiertomenu=true;
						CompruebaTemperaturaPlanta();
						ReflejaTemperaturaenTermometro();
						porcentajefuncionamientocompresor=(int) VariablesGlobales.termometros[IdMatrizTermometros,8];
						CalculaVelocidadHelice(porcentajefuncionamientocompresor);
						
					}

				}
				activadapulsacion=false;
				VariablesGlobales.mousespeedX=0;
				VariablesGlobales.mousespeedY=0;
				
			}
		}



	}

	/// <summary>
	/// Degrees per frame: with 100 percent, deltaTime 0.016 and speed 1, the step is
	/// -12*0.016*1*100 = -19.2. The frame time is captured when this runs, not on every frame.
	/// </summary>
	void  CalculaVelocidadHelice(int dameporcentaje){
		velocidadhelice=-12*Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO*dameporcentaje;
		
	}
	
	void ReflejaTemperaturaenTermometro(){
		celsius.text=temperaturacelsius.ToString("F2")+" ºC";
		fahrenheit.text=temperaturafahrenheit.ToString("F2")+" ºF";
		
		
		// Strict comparisons, so a temperature exactly at either limit counts as in range: green
		// text, incidences 1 and 2 cleared for the floor, warning hidden.
		if (temperaturacelsius>VariablesGlobales.temperaturamaximaaceptable) { 
			celsius.color=new Color(0.8f,0.0f,0.0f,1);
			fahrenheit.color=new Color(0.8f,0.0f,0.0f,1);
			if (!iconowarningactivado) {warning.SetActive(true); iconowarningactivado=true;}
		}  else if (temperaturacelsius<VariablesGlobales.temperaturaminimaaceptable) {
			
			celsius.color=new Color(0.2f,0.6f,0.9f,1);
			fahrenheit.color=new Color(0.2f,0.6f,0.9f,1);
			if (!iconowarningactivado) {warning.SetActive(true); iconowarningactivado=true;}
		}	else {
			moduloscomunes.EliminaIncidencia(1,miplanta);
			moduloscomunes.EliminaIncidencia(2,miplanta);
			celsius.color=new Color(0,1,0);
			fahrenheit.color=new Color(0,1,0);
			if (iconowarningactivado) {warning.SetActive(false); iconowarningactivado=false;}
		}
	}
	
	/// <summary>
	/// Totals are reset, then rebuilt from the current lights and vents on each call; only
	/// temperaturacelsius carries over between calls.
	/// </summary>
	void CompruebaTemperaturaPlanta () {
		float calorcalculado=0;
		double sumacalorcalculado=0;
		
		watiosiluminacion=0;
		watiosventilacion=0;
		elementosdeiluminacion=0;
		elementosdeventilacion=0;
		watiosiluminacionbloquesventilados=0;
		watiosventilacionbloquesventilados=0;
		maximapotenciawatiosventilacionbloques=0;
		
		// Walks from this block down to block 0 and stops at the first block with an empty name or
		// a column 5 of "0", so only the contiguous run of such blocks is counted.
		for (int k=mibloque; k>-1;k--) { 
			if (VariablesGlobales.bloques[miplantabloque,k,0]!=String.Empty && VariablesGlobales.bloques[miplantabloque,k,5]!="0"){
				//Saco los watios de iluminacion del bloque
				int primercasilla=moduloscomunes.DevuelveCasillaInicialentuBloque(k);
				int ultimacasilla=moduloscomunes.DevuelveCasillaFinalentuBloque(k);
				
				for (int m=primercasilla;m<ultimacasilla+1; m++){
					if (VariablesGlobales.iluminacion[miplanta,m,0]!=0 && VariablesGlobales.iluminacion[miplanta,m,5]==1 && VariablesGlobales.iluminacion[miplanta,m,12]==0){
						int dameporcentaje=VariablesGlobales.iluminacion[miplanta,m,7];
						if (dameporcentaje>0) {
							elementosdeiluminacion=elementosdeiluminacion+1;
							watiosiluminacion=watiosiluminacion+dameporcentaje;
						}
					}
				}
				//Y lo mismo en Ornamentacion
				for (int m=primercasilla;m<ultimacasilla+1; m++){
					if (VariablesGlobales.ornamentacion[miplanta,m,0]!=0 && VariablesGlobales.ornamentacion[miplanta,m,5]==1 && VariablesGlobales.ornamentacion[miplanta,m,12]==0){
						int dameporcentaje=VariablesGlobales.ornamentacion[miplanta,m,7];
						if (dameporcentaje>0) {
							elementosdeiluminacion=elementosdeiluminacion+1;
							watiosiluminacion=watiosiluminacion+dameporcentaje;
						}
					}
				}
				
				//Saco los watios de ventilacion del bloque
				for (int m=primercasilla;m<ultimacasilla+1; m++){
					if (VariablesGlobales.ventilacion[miplanta,m,0]!=0 && VariablesGlobales.ventilacion[miplanta,m,12]==0){
						int dameaireentrante=VariablesGlobales.ventilacion[miplanta,m,7];
						if (dameaireentrante>0 && VariablesGlobales.ventilacion[miplanta,m,19]==1) {
							elementosdeventilacion=elementosdeventilacion+1;
							watiosventilacion=watiosventilacion+dameaireentrante;
							maximapotenciawatiosventilacionbloques=maximapotenciawatiosventilacionbloques+dameaireentrante;
						}
					}
				}
				
				//Modifico el valor en watios de ventilacion en funcion del porcentaje del compresor
				watiosventilacion=watiosventilacion*porcentajefuncionamientocompresor/100;
				
				
				//Calculo el calorcalculado a partir de la diferencia entre iluminacion y ventilacion
				
				float diferencia=watiosiluminacion-watiosventilacion;
				if (diferencia<0) {
					float calculo=diferencia*0.0001f;
					calorcalculado=calculo;
				} else {
					float calculo=diferencia*0.0001f;
					calorcalculado=calculo;
				}
				
				//Y lo sumo todo
				sumacalorcalculado=sumacalorcalculado+calorcalculado;
				
				// Per-block sums are folded into the floor totals and then zeroed, so the next
				// block's difference starts fresh. The element counts are not zeroed and cover
				// every block visited.
				watiosiluminacionbloquesventilados=watiosiluminacionbloquesventilados+watiosiluminacion;
				watiosventilacionbloquesventilados=watiosventilacionbloquesventilados+watiosventilacion;
				watiosiluminacion=0;
				watiosventilacion=0;
			} else {
				break;
			}
		}
		
		
		//Activo la ventilacion en el supuesto que hubiera ventilacion
		if (termometronuevo && elementosdeventilacion>0) {
			porcentajefuncionamientocompresor=100;
			VariablesGlobales.termometros[IdMatrizTermometros,8]=porcentajefuncionamientocompresor;
			CalculaVelocidadHelice(porcentajefuncionamientocompresor);
			termometronuevo=false;
		}
		
		
		//Y se lo sumo a la variable generica temperaturacelsius
		double numeroredondeado=Math.Round(sumacalorcalculado,2);
		float calorcalculado2=(float)numeroredondeado;
		
		temperaturacelsius=temperaturacelsius+calorcalculado2;
		
		// Clamps to two degrees beyond the acceptable range, so with a maximum of 28 the value
		// stops at 30.
		if (temperaturacelsius>VariablesGlobales.temperaturamaximaaceptable+2) {
			temperaturacelsius=VariablesGlobales.temperaturamaximaaceptable+2;
		}
		if (temperaturacelsius<VariablesGlobales.temperaturaminimaaceptable-2) {
			temperaturacelsius=VariablesGlobales.temperaturaminimaaceptable-2;
		}
		
		temperaturafahrenheit=(float) Math.Round((double) moduloscomunes.CelsiusToFahrenheit(temperaturacelsius),2);
		
		
		//Reflejando los datos en la matriz termometros()
		VariablesGlobales.termometros[IdMatrizTermometros,2]=temperaturacelsius; 
		VariablesGlobales.termometros[IdMatrizTermometros,3]=temperaturafahrenheit;
		// Column 8 is not written here; it changes only through the new-thermometer branch above
		// or outside this class.
		VariablesGlobales.termometros[IdMatrizTermometros,4]=elementosdeventilacion;
		VariablesGlobales.termometros[IdMatrizTermometros,5]=elementosdeiluminacion;
		VariablesGlobales.termometros[IdMatrizTermometros,6]=watiosventilacionbloquesventilados;
		VariablesGlobales.termometros[IdMatrizTermometros,7]=watiosiluminacionbloquesventilados;
		VariablesGlobales.termometros[IdMatrizTermometros,9]=maximapotenciawatiosventilacionbloques;
		
		
	}
	

	
	
	
	//DETECCION de CLICK SOBRE OBJETO.
	void OnMouseDown () {
		
		if (VariablesGlobales.VisitaActivada) {return;}
		
		// Clicks are ignored during a visit and outside game mode 0, even though Update also runs
		// in mode 27.
		if (VariablesGlobales.mododejuego==0){
			activadapulsacion=true;
		}
	}
	
	
}
