/*
 * Drives a power gauge for one floor's electric generator. On start it finds or claims a row in
 * the shared VariablesGlobales.generadores table, keyed by floor and block, then sums the wattage
 * of items on that block and the unbroken run of blocks after it. It stores demand and load
 * percentage in the row and shows them as text, a color band and two needle angles. Each frame it
 * watches two global row-index flags that ask for a recompute or for a redistribution, which
 * switches items on one by one against a shared electricity budget. Clicking the gauge in mode 0
 * opens the generator menu for this row.
 */
using UnityEngine;

public class dinamometro : MonoBehaviour {


	private TextMesh powerporcentajeMESH;
	private Renderer spritepowerporcentaje;

	private Renderer agujaporcentaje;
	private Renderer agujaporcentaje2;

	/// <summary>
	/// Z rotations for the two needles, recomputed from powerporcentaje; the first spans 180
	/// degrees and the second 245 degrees over 0 to 100 percent.
	/// </summary>
	private float anguloaguja;
	private float anguloaguja2;

	/// <summary>
	/// Load percentage: needed watts times 100 over contracted watts, mirrored in column 2 of this
	/// generator's row.
	/// </summary>
	private float powerporcentaje;

	/// <summary>
	/// miplantabloque is the floor index read from the root name and indexes
	/// VariablesGlobales.bloques; miplanta is that plus one and indexes the item arrays, while
	/// escaleras is indexed by miplanta minus one.
	/// </summary>
	private int miplanta;
	private int miplantabloque;
	private int mibloque;
	private bool generadornuevo;
	/// <summary>
	/// Row of VariablesGlobales.generadores owned by this gauge, and the value the
	/// RedistribuyeElectricidad and ActualizaGenerador flags are compared against.
	/// </summary>
	private int IdMatrizGeneradores;

	/// <summary>
	/// Contracted watts (row column 3) and needed watts (row column 4).
	/// </summary>
	private int watioscontratados;
	private int watiosnecesarios;

	private bool hasabiertomenu;


	/// <summary>
	/// Per-category watt totals and item counts, reset by both recompute and redistribution; only
	/// the watt totals feed watiosnecesarios.
	/// </summary>
	private int watiosiluminacion;
	private int watiosventilacion;
	private int watiosescalerasmecanicas;
	private int escalerasmecanicas;
	private int elementosdeiluminacion;
	private int elementosdeventilacion;
	
	private float contador;
	private float topecontador;

	private int cajasregistradoras;
	private int watioscajasregistradoras;
	private int ascensores;
	private int watiosascensores;
	private int alimentacion;
	private int watiosalimentacion;

	/// <summary>
	/// Armed by OnMouseDown and consumed in Update on a frame where the left button goes down, so
	/// the drag speed can be checked there.
	/// </summary>
	private bool activadapulsacion;


	private int watiospuertasdeentrada;
	private int puertasdeentrada;

	

	// Use this for initialization


	void Awake () {

		// Awake runs before Start, so the label and needle renderers are ready before
		// CreaDinamometroenArray first calls ReflejaPowerenDinamometro.
		powerporcentajeMESH = transform.FindChild ("dinamometro/power").gameObject.GetComponent<TextMesh> ();

		spritepowerporcentaje = powerporcentajeMESH.GetComponent<Renderer>();
		spritepowerporcentaje.sortingOrder=80;
		spritepowerporcentaje.sortingLayerName="paredes";

		agujaporcentaje = transform.FindChild ("aguja1").gameObject.GetComponent<Renderer> ();
		agujaporcentaje2 = transform.FindChild ("aguja2").gameObject.GetComponent<Renderer> ();

	}

	void Start(){

		CreaDinamometroenArray ();

	}

	
    public void CreaDinamometroenArray() {


        // The root name must be at least 13 characters with two-digit numbers at positions 8-9 and
        // 11-12, or Substring and int.Parse throw; digits 02 and 04 give miplantabloque 2,
        // miplanta 3 and mibloque 4.
        string planta = gameObject.transform.root.gameObject.name;

        string plantabloque = planta.Substring(8, 2);
        miplantabloque = int.Parse(plantabloque);
        miplanta = miplantabloque + 1;

        string bloque = planta.Substring(11, 2);
        mibloque = int.Parse(bloque);




        // An existing row with the same floor and block is reused, and its stored percentage and
        // watts are shown without recomputing.
        bool generadorencontrado = false;
        for (int i = 0; i < VariablesGlobales.generadoresmaximos; i++)
        {
            if (VariablesGlobales.generadores[i, 0] == miplanta && VariablesGlobales.generadores[i, 1] == mibloque)
            {
                generadorencontrado = true;
                generadornuevo = false;
                IdMatrizGeneradores = i;
                powerporcentaje = VariablesGlobales.generadores[i, 2];
                watioscontratados = (int)VariablesGlobales.generadores[i, 3];
                watiosnecesarios = (int)VariablesGlobales.generadores[i, 4];
                ReflejaPowerenDinamometro();
                break;
            }
        }

        if (!generadorencontrado)
        {

            // Otherwise the first row whose column 0 is -1, the free marker, is claimed for this
            // floor and block.
            for (int i = 0; i < VariablesGlobales.generadoresmaximos; i++)
            {
                if (VariablesGlobales.generadores[i, 0] == -1)
                {

                    IdMatrizGeneradores = i;
                    generadornuevo = true;

                    VariablesGlobales.generadores[i, 0] = miplanta;
                    VariablesGlobales.generadores[i, 1] = mibloque;
                    powerporcentaje = 0;
                    VariablesGlobales.generadores[i, 2] = powerporcentaje;

                    // A new row's contracted watts come from potenciageneradorantiguo raised to at
                    // least 2000, and the raise is written back to the global: 1500 becomes 2000
                    // in both places, while 3000 is copied as is.
                    if (VariablesGlobales.potenciageneradorantiguo < 2000)
                    {
                        VariablesGlobales.potenciageneradorantiguo = 2000;
                        VariablesGlobales.generadores[i, 3] = VariablesGlobales.potenciageneradorantiguo;
                    }
                    else
                    {
                        VariablesGlobales.generadores[i, 3] = VariablesGlobales.potenciageneradorantiguo;
                        Debug.Log("potencia heredada: "+ VariablesGlobales.generadores[i, 3]);
                    }


                    // Columns 4 to 9 start at zero; the recompute below then fills columns 4 and 2
                    // from the floor's items.
                    VariablesGlobales.generadores[i, 4] = 0;
                    VariablesGlobales.generadores[i, 5] = 0;
                    VariablesGlobales.generadores[i, 6] = 0;
                    VariablesGlobales.generadores[i, 7] = 0;
                    VariablesGlobales.generadores[i, 8] = 0;
                    VariablesGlobales.generadores[i, 9] = 0;


                    CompruebaGeneradorElectricoporPlanta();
                    ReflejaPowerenDinamometro();
                    return;

                }
            }

        }



    }

	
	/// <summary>
	/// Renders powerporcentaje as a whole-number percent, a color band and two needle angles; it
	/// reads only the field, so callers recompute first when the table may have changed.
	/// </summary>
	private void ReflejaPowerenDinamometro(){

        // Both branches write the same text; at or below 100 percent incidence 23 is also cleared
        // for the floor in this row's column 0, which equals miplanta.
        if (powerporcentaje>100)
        {
            powerporcentajeMESH.text = powerporcentaje.ToString("F0") + "%";
        }
        else
        {
            powerporcentajeMESH.text = powerporcentaje.ToString("F0") + "%";
            moduloscomunes.EliminaIncidencia(23, (int)VariablesGlobales.generadores[IdMatrizGeneradores, 0]);
        }
        // Above 90 is red, above 60 up to 90 is orange, and anything else is green; green also
        // clears incidence 23 for miplanta.
        if (powerporcentaje>90)
        {
            powerporcentajeMESH.color = new Color(0.9f, 0, 0, 1f);
        }
        else if (powerporcentaje>60)
        {
            powerporcentajeMESH.color = new Color(1, .5f, 0, 1f);
        }
        else
        {
            

            moduloscomunes.EliminaIncidencia(23, miplanta);
            powerporcentajeMESH.color = new Color(0, 1, 0, 1f);
        }
		
		float plantaselect = powerporcentaje;

        // The clamp stops the needles at 110 percent: 50 percent gives angles 90 and 122.5, and
        // 150 percent is treated as 110, giving -18 and -24.5.
        if (plantaselect > 110) { plantaselect = 110; }
		
		anguloaguja = 180-(plantaselect * 180 / 100);
		anguloaguja2 = 245-(plantaselect * 245 / 100);

		agujaporcentaje.transform.eulerAngles = new Vector3 (0,0,anguloaguja);
		agujaporcentaje2.transform.eulerAngles = new Vector3 (0,0,anguloaguja2);

	}


	/// <summary>
	/// Clicks are ignored during a visit, and only game mode 0 arms the press; the menu itself
	/// opens from Update.
	/// </summary>
	private void OnMouseDown(){
		
		if (VariablesGlobales.VisitaActivada) {
			return;
		}

		if (VariablesGlobales.mododejuego == 0) {
			activadapulsacion=true;
		}

	}
	
	// Update is called once per frame
	void Update () {
		
		
		// Flag handling and clicks only run in game modes 0, 1 and 28.
		if (VariablesGlobales.mododejuego == 0 || VariablesGlobales.mododejuego == 1 || VariablesGlobales.mododejuego == 28) {

            // Each flag holds a generator row index; only the gauge owning that row reacts, and
            // resetting it to -1 makes each request handled once. After redistribution the row's
            // demand and percentage are recomputed and redrawn.
            if (VariablesGlobales.RedistribuyeElectricidad == IdMatrizGeneradores)
            {
                VariablesGlobales.RedistribuyeElectricidad = -1;
                RedistribuyeGeneradorElectricoporPlanta();
                CompruebaGeneradorElectricoporPlanta();
                ReflejaPowerenDinamometro();
            }

            if (VariablesGlobales.ActualizaGenerador == IdMatrizGeneradores)
            {
                VariablesGlobales.ActualizaGenerador = -1;
                CompruebaGeneradorElectricoporPlanta();
                ReflejaPowerenDinamometro();
            }

			// The armed press only counts when the mouse barely moved, below 0.2 on both axes, so
			// a drag does not open the menu; either way the flag and the global mouse speeds are
			// cleared.
			if (activadapulsacion && Input.GetMouseButtonDown (0)) {

				if (Mathf.Abs(VariablesGlobales.mousespeedX) < 0.2f && Mathf.Abs(VariablesGlobales.mousespeedY) < 0.2f){

					activadapulsacion=false;
					// When desactivaclickadossobreestanterias is set the menu stays closed;
					// otherwise IdGeneradorActual is set to this row right after the generator
					// mode is activated.
					if (!VariablesGlobales.desactivaclickadossobreestanterias){
						
						GameObject.Find ("LevelControl").GetComponent<moduloscomunes>().ActivaModoGENERADORLUZ ();

						VariablesGlobales.IdGeneradorActual=IdMatrizGeneradores;
						hasabiertomenu=true;

					}
				}else{
				}
				activadapulsacion=false;
				VariablesGlobales.mousespeedX=0;
				VariablesGlobales.mousespeedY=0;
				

			}
		}


	}

	
	/// <summary>
	/// Recomputes demand from scratch by walking blocks from mibloque until the first block whose
	/// name entry is empty or whose column 5 is "0", so one generator covers its own block and the
	/// unbroken run after it. In each block every tile from first to last, inclusive, is checked.
	/// </summary>
	private void CompruebaGeneradorElectricoporPlanta(){

		watioscontratados = 0;
		watiosnecesarios = 0;

		elementosdeiluminacion =0;
		elementosdeventilacion =0;

		watiosiluminacion =0;
		watiosventilacion =0;

		watiosescalerasmecanicas =0;
		escalerasmecanicas =0;

		watiosalimentacion =0;
		alimentacion =0;

		watiosascensores =0;
		ascensores =0;

		watioscajasregistradoras =0;
		cajasregistradoras =0;

		watiospuertasdeentrada=0;
		puertasdeentrada =0;

		for (int j=mibloque;j<VariablesGlobales.bloquesporplanta;j++){
			if (VariablesGlobales.bloques[miplantabloque,j,0] != string.Empty && VariablesGlobales.bloques[miplantabloque,j,5] != "0"){

				int casillainicial =  moduloscomunes.DevuelveCasillaInicialentuBloque(j);
				int casillafinal =  moduloscomunes.DevuelveCasillaFinalentuBloque(j);
				
				//ILUMINACION____________
				for (int k = casillainicial; k < casillafinal+1; k++){
					// Only tiles with a nonzero id count, and only positive watts from column 7
					// are added; decorations below add into the same lighting totals.
					if ( VariablesGlobales.iluminacion[miplanta,k,0]!=0){
						
						int watiosilumi = VariablesGlobales.iluminacion[miplanta,k,7];
						
						if (watiosilumi > 0){
							elementosdeiluminacion=elementosdeiluminacion+1;
							watiosiluminacion+=watiosilumi;
						}
						
					}
				}
				
				for (int k = casillainicial; k < casillafinal+1; k++){
					if ( VariablesGlobales.ornamentacion[miplanta,k,0]!=0){
						
						int watiosilumi = VariablesGlobales.ornamentacion[miplanta,k,7];
						
						if (watiosilumi > 0){
							elementosdeiluminacion=elementosdeiluminacion+1;
							watiosiluminacion+=watiosilumi;
						}
						
					}
				}
				
				for (int k = casillainicial; k < casillafinal+1; k++){
					// Shelves are picked by type in column 4: 23 reads watts from column 16, 28
					// from column 14, and 22 with column 5 equal to 2 from column 16, each into
					// its own total.
					if ( VariablesGlobales.estanterias[miplanta,k,0]!=0 && VariablesGlobales.estanterias[miplanta,k,4]==23){
						
						int watiosilumi = VariablesGlobales.estanterias[miplanta,k,16];
						
						if (watiosilumi > 0){
							cajasregistradoras+=1;
							watioscajasregistradoras+=watiosilumi;
						}
						
					}
				}
				
				for (int k = casillainicial; k < casillafinal+1; k++){
					if ( VariablesGlobales.estanterias[miplanta,k,0]!=0 && VariablesGlobales.estanterias[miplanta,k,4]==28){
						
						int watiosilumi = VariablesGlobales.estanterias[miplanta,k,14];
						
						if (watiosilumi > 0){
							alimentacion+=1;
							watiosalimentacion+=watiosilumi;
						}
						
					}
				}
				
				for (int k = casillainicial; k < casillafinal+1; k++){
					if ( VariablesGlobales.estanterias[miplanta,k,0]!=0 && VariablesGlobales.estanterias[miplanta,k,4]==22 && VariablesGlobales.estanterias[miplanta,k,5]==2){
						
						int watiosilumi = VariablesGlobales.estanterias[miplanta,k,16];
						
						if (watiosilumi > 0){
							ascensores+=1;
							watiosascensores+=watiosilumi;
						}
						
					}
				}
				
				for (int k = casillainicial; k < casillafinal+1; k++){
					if ( VariablesGlobales.ventilacion[miplanta,k,0]!=0){
						
						int watiosilumi = VariablesGlobales.ventilacion[miplanta,k,7];
						
						if (watiosilumi > 0){
							elementosdeventilacion=elementosdeventilacion+1;
							watiosventilacion+=watiosilumi;
						}
						
					}
				}

				//ESCALERAS MECANICAS
				if (VariablesGlobales.escaleras[miplanta-1,j,0] != string.Empty && VariablesGlobales.escaleras[miplanta-1,j,0] != null ){
					
					// The escalator entry for this block sits at floor index miplanta minus one;
					// its column 5 watts are a string, so int.Parse throws if it is not an
					// integer. A null entry fails the second test and is skipped.
					watiosescalerasmecanicas+=int.Parse(VariablesGlobales.escaleras[miplanta-1,j,5]);
					
					
				}

				//PUERTAS DE ENTRADA
				if (miplanta == 1){

					// Door rows in the 0 to limiteplantas*2 range are matched by the tile in
					// column 2, and their column 7 watts are added without the positive check.
					for (int k = casillainicial; k < casillafinal+1; k++){
						for (int l = 0; l < VariablesGlobales.limiteplantas*2;l++){
							if (VariablesGlobales.puertadeentrada[l,0]!=0 && VariablesGlobales.puertadeentrada[l,2]== k){
								puertasdeentrada=puertasdeentrada+1;
								watiospuertasdeentrada+=VariablesGlobales.puertadeentrada[l,7];
							}
						}
					}

				}

				
			}else{
				// The first empty or disabled block ends the walk, even if later blocks are
				// filled.
				break;
			}
		}
		

		// For example, 800 lighting, 400 ventilation and 300 escalator watts give 1500 needed;
		// against 2000 contracted that is 75 percent, shown orange.
		watiosnecesarios = watiosiluminacion + watiosventilacion + watiosescalerasmecanicas + watioscajasregistradoras + watiosalimentacion + watiosascensores + watiospuertasdeentrada;
		watioscontratados = (int)VariablesGlobales.generadores[IdMatrizGeneradores,3];
		
		VariablesGlobales.generadores[IdMatrizGeneradores,4]=watiosnecesarios;
		
		// The division is done in float, so contracted watts of 0 give Infinity, or NaN when
		// nothing draws power, rather than an exception.
		powerporcentaje = (watiosnecesarios*100f)/watioscontratados;
		VariablesGlobales.generadores[IdMatrizGeneradores,2]=powerporcentaje;
		
	}


    /// <summary>
    /// Switches on items in this generator's blocks while the shared budget
    /// electricidadquedispongoahora lasts; it only spends the budget, never refills it, and leaves
    /// the generadores row alone. Items qualify when their id and column 4 are nonzero and column
    /// 19 is zero.
    /// </summary>
    private void RedistribuyeGeneradorElectricoporPlanta()
    {

        watioscontratados = 0;
        watiosnecesarios = 0;

        elementosdeiluminacion = 0;
        elementosdeventilacion = 0;

        watiosiluminacion = 0;
        watiosventilacion = 0;

        watiosescalerasmecanicas = 0;
        escalerasmecanicas = 0;

        watiosalimentacion = 0;
        alimentacion = 0;

        watiosascensores = 0;
        ascensores = 0;

        watioscajasregistradoras = 0;
        cajasregistradoras = 0;

        watiospuertasdeentrada = 0;
        puertasdeentrada = 0;

        for (int j = mibloque; j < VariablesGlobales.bloquesporplanta; j++)
        {
            if (VariablesGlobales.bloques[miplantabloque, j, 0] != string.Empty && VariablesGlobales.bloques[miplantabloque, j, 5] != "0")
            {

                int casillainicial = moduloscomunes.DevuelveCasillaInicialentuBloque(j);
                int casillafinal = moduloscomunes.DevuelveCasillaFinalentuBloque(j);

                //ILUMINACION____________
                for (int k = casillainicial; k < casillafinal + 1; k++)
                {
                    // Order is fixed: lighting, decorations, checkouts, food, lifts, ventilation,
                    // escalator, doors. A too-costly item is skipped but cheaper later ones still
                    // fit: with a budget of 300 and items of 200, 150 and 100, the first and third
                    // switch on and 0 remains.
                    if (VariablesGlobales.iluminacion[miplanta, k, 0] != 0 && VariablesGlobales.iluminacion[miplanta, k, 4]!=0 && VariablesGlobales.iluminacion[miplanta, k, 19] == 0)
                    {

                        int watiosilumi =VariablesGlobales.iluminacion[miplanta, k, 7];

                        if (VariablesGlobales.electricidadquedispongoahora >= watiosilumi)
                        {

                            // The selection globals are set before ActivaPorSuministroElectrico is
                            // called, and the budget is charged only when the item's object name
                            // resolves.
                            VariablesGlobales.PlantaSeleccionada = miplanta;
                            VariablesGlobales.CasillaSeleccionada = k;
                            string identificador = moduloscomunes.CalculaNombreEstanteriaMedianteIdentificador(VariablesGlobales.iluminacion[miplanta, k, 0]);
                            if (identificador != null)
                            {

                                GameObject.Find(identificador).GetComponent<PosicionaItemyConfirma>().ActivaPorSuministroElectrico();

                                VariablesGlobales.electricidadquedispongoahora -= watiosilumi;
                            }



                        }

                    }
                }


                for (int k = casillainicial; k < casillafinal + 1; k++)
                {
                    if (VariablesGlobales.ornamentacion[miplanta, k, 0] != 0 && VariablesGlobales.ornamentacion[miplanta, k, 4] != 0 && VariablesGlobales.ornamentacion[miplanta, k, 19] == 0)
                    {

                        int watiosilumi = VariablesGlobales.ornamentacion[miplanta, k, 7];

                        if (VariablesGlobales.electricidadquedispongoahora >= watiosilumi)
                        {

                            VariablesGlobales.PlantaSeleccionada = miplanta;
                            VariablesGlobales.CasillaSeleccionada = k;
                            string identificador = moduloscomunes.CalculaNombreEstanteriaMedianteIdentificador(VariablesGlobales.ornamentacion[miplanta, k, 0]);
                            if (identificador != null)
                            {

                                GameObject.Find(identificador).GetComponent<PosicionaItemyConfirma>().ActivaPorSuministroElectrico();

                                VariablesGlobales.electricidadquedispongoahora -= watiosilumi;
                            }



                        }

                    }
                }

                for (int k = casillainicial; k < casillafinal + 1; k++)
                {
                    // Same type tests and watt columns as the recompute: 23 uses column 16, 28
                    // column 14, and 22 with column 5 equal to 2 column 16.
                    if (VariablesGlobales.estanterias[miplanta, k, 0] != 0 && VariablesGlobales.estanterias[miplanta, k, 4] != 0 && VariablesGlobales.estanterias[miplanta, k, 19] == 0 && VariablesGlobales.estanterias[miplanta, k, 4] == 23)
                    {

                        int watiosilumi = VariablesGlobales.estanterias[miplanta, k, 16];

                        if (VariablesGlobales.electricidadquedispongoahora >= watiosilumi)
                        {

                            VariablesGlobales.PlantaSeleccionada = miplanta;
                            VariablesGlobales.CasillaSeleccionada = k;
                            string identificador = moduloscomunes.CalculaNombreEstanteriaMedianteIdentificador(VariablesGlobales.estanterias[miplanta, k, 0]);
                            if (identificador != null)
                            {

                                GameObject.Find(identificador).GetComponent<PosicionaItemyConfirma>().ActivaPorSuministroElectrico();

                                VariablesGlobales.electricidadquedispongoahora -= watiosilumi;
                            }



                        }

                    }
                }

                for (int k = casillainicial; k < casillafinal + 1; k++)
                {
                    if (VariablesGlobales.estanterias[miplanta, k, 0] != 0 && VariablesGlobales.estanterias[miplanta, k, 4] != 0 && VariablesGlobales.estanterias[miplanta, k, 19] == 0 && VariablesGlobales.estanterias[miplanta, k, 4] == 28)
                    {

                        int watiosilumi = VariablesGlobales.estanterias[miplanta, k, 14];

                        if (VariablesGlobales.electricidadquedispongoahora >= watiosilumi)
                        {

                            VariablesGlobales.PlantaSeleccionada = miplanta;
                            VariablesGlobales.CasillaSeleccionada = k;
                            string identificador = moduloscomunes.CalculaNombreEstanteriaMedianteIdentificador(VariablesGlobales.estanterias[miplanta, k, 0]);
                            if (identificador != null)
                            {

                                GameObject.Find(identificador).GetComponent<PosicionaItemyConfirma>().ActivaPorSuministroElectrico();

                                VariablesGlobales.electricidadquedispongoahora -= watiosilumi;
                            }



                        }

                    }
                }

                for (int k = casillainicial; k < casillafinal + 1; k++)
                {
                    if (VariablesGlobales.estanterias[miplanta, k, 0] != 0 && VariablesGlobales.estanterias[miplanta, k, 4] != 0 && VariablesGlobales.estanterias[miplanta, k, 19] == 0 && VariablesGlobales.estanterias[miplanta, k, 4] == 22 && VariablesGlobales.estanterias[miplanta, k, 5] == 2)
                    {

                        int watiosilumi = VariablesGlobales.estanterias[miplanta, k, 16];

                        if (VariablesGlobales.electricidadquedispongoahora >= watiosilumi)
                        {

                            VariablesGlobales.PlantaSeleccionada = miplanta;
                            VariablesGlobales.CasillaSeleccionada = k;
                            string identificador = moduloscomunes.CalculaNombreEstanteriaMedianteIdentificador(VariablesGlobales.estanterias[miplanta, k, 0]);
                            if (identificador != null)
                            {

                                GameObject.Find(identificador).GetComponent<PosicionaItemyConfirma>().ActivaPorSuministroElectrico();

                                VariablesGlobales.electricidadquedispongoahora -= watiosilumi;
                            }



                        }

                    }
                }

                for (int k = casillainicial; k < casillafinal + 1; k++)
                {
                    if (VariablesGlobales.ventilacion[miplanta, k, 0] != 0 && VariablesGlobales.ventilacion[miplanta, k, 4] != 0 && VariablesGlobales.ventilacion[miplanta, k, 19] == 0)
                    {

                        int watiosilumi = VariablesGlobales.ventilacion[miplanta, k, 7];

                        if (VariablesGlobales.electricidadquedispongoahora >= watiosilumi)
                        {

                            VariablesGlobales.PlantaSeleccionada = miplanta;
                            VariablesGlobales.CasillaSeleccionada = k;
                            string identificador = moduloscomunes.CalculaNombreEstanteriaMedianteIdentificador(VariablesGlobales.ventilacion[miplanta, k, 0]);
                            if (identificador != null)
                            {

                                GameObject.Find(identificador).GetComponent<PosicionaItemyConfirma>().ActivaPorSuministroElectrico();

                                VariablesGlobales.electricidadquedispongoahora -= watiosilumi;
                            }



                        }

                    }
                }


                // Escalators are indexed one floor lower than the item arrays.
                int identificadorplantaescaleras = miplanta - 1;

                bool escaleraencontrada = false;

                for (int n = 0; n < VariablesGlobales.plantasmaximas; n++)
                {
                    
                    for (int i = 0; i < VariablesGlobales.escalerasporplanta; i++)
                    {

                        // Column 1 of the entry carries floor and block at positions 8-9 and
                        // 11-12, the same layout as the root name, so it must be at least 13
                        // characters with digits there. Only a match with this floor index and
                        // block j is acted on, and a match ends the search.
                        if (VariablesGlobales.escaleras[identificadorplantaescaleras, j, 0] != string.Empty && VariablesGlobales.escaleras[identificadorplantaescaleras, j, 0] != null)
                        {
                            string escaleraestado = VariablesGlobales.escaleras[identificadorplantaescaleras, j, 1];



                            string escaleraplanta = escaleraestado.Substring(8, 2);
                            int escaleraplantanumero = int.Parse(escaleraplanta);

                            string escaleraplantabloque = escaleraestado.Substring(11, 2);
                            int escaleraplantabloquenumero = int.Parse(escaleraplantabloque);

                            if (escaleraplantanumero == identificadorplantaescaleras && escaleraplantabloquenumero == j)
                            {
                                escaleraencontrada = true;

                                // Column 19 must parse to 0; the selection globals get the lower
                                // floor index and the block rather than a tile, and the object is
                                // named from column 3 and driven through
                                // PosicionaEscalerayConfirma.
                                if (int.Parse(VariablesGlobales.escaleras[identificadorplantaescaleras, j, 19]) == 0)
                                {

                                    int watiosilumi = int.Parse(VariablesGlobales.escaleras[identificadorplantaescaleras, j, 5]);

                                    if (VariablesGlobales.electricidadquedispongoahora >= watiosilumi)
                                    {

                                        VariablesGlobales.PlantaSeleccionada = identificadorplantaescaleras;
                                        VariablesGlobales.CasillaSeleccionada = j;


                                        string identificador = moduloscomunes.CalculaNombreEscaleraMedianteIdentificador(int.Parse(VariablesGlobales.escaleras[identificadorplantaescaleras, j, 3]));
                                        if (identificador != null)
                                        {

                                            GameObject.Find(identificador).GetComponent<PosicionaEscalerayConfirma>().ActivaPorSuministroElectrico();

                                            VariablesGlobales.electricidadquedispongoahora -= watiosilumi;
                                        }

                                    }

                                }

                                break;
                            }
                        }

                    }

                    if (escaleraencontrada)
                    {
                        break;
                    }
                }

                // Doors are handled only on floor 1, and here a door also needs positive column 7
                // watts that fit the budget; the selection tile is the door's own column 2.
                if (miplanta == 1)
                {

                    for (int k = casillainicial; k < casillafinal + 1; k++)
                    {
                        for (int l = 0; l < VariablesGlobales.limiteplantas * 2; l++)
                        {
                            if (VariablesGlobales.puertadeentrada[l, 0] != 0 && VariablesGlobales.puertadeentrada[l, 2] == k)
                            {

                                int watiosilumi = VariablesGlobales.puertadeentrada[l, 7];

                                if (watiosilumi > 0 && VariablesGlobales.electricidadquedispongoahora >= watiosilumi)
                                {

                                    VariablesGlobales.PlantaSeleccionada = miplanta;
                                    VariablesGlobales.CasillaSeleccionada = VariablesGlobales.puertadeentrada[l, 2];
                                    string identificador = moduloscomunes.CalculaNombrePuertadeEntradaMedianteIdentificador(VariablesGlobales.puertadeentrada[l, 0]);
                                    if (identificador != null)
                                    {

                                        GameObject.Find(identificador).GetComponent<PosicionaItemyConfirma>().ActivaPorSuministroElectrico();

                                        VariablesGlobales.electricidadquedispongoahora -= watiosilumi;
                                    }



                                }
                            }
                        }
                    }

                }

            }
            else
            {
                // As in the recompute, the first empty or disabled block stops redistribution.
                break;
            }
        }

    }

}
