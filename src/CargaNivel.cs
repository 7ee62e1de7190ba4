/*
 * Prepares global state for entering a level. It resets the people counters and the level-up flag,
 * writes the level's layout coordinates and limits into VariablesGlobales, empties the scene grid,
 * and derives the starting hour count from the stored clock. The grid loop reads limiteplantas set
 * by the switch, so it must come after it.
 */
using UnityEngine;

public class CargaNivel : MonoBehaviour {
    int contador;

    string planta;
    string casilla;


	// Use this for initialization
	void Start () {

        // establece valores
        VariablesGlobales.GenteenCentroComercial = 0;
        VariablesGlobales.GenteenEscenario = 0;

        VariablesGlobales.subistedenivel = false;

        // Only level 1 has values here; any other NivelActual keeps whatever layout values the
        // globals already hold.
        switch (VariablesGlobales.NivelActual)
        {
            case 1:

                // The level clock counter restarts when level 1 loads.
                VariablesGlobales.horadesdecargadodenivel = 0f;  
                VariablesGlobales.MaximoGenteenCentroComercial = 12;
                VariablesGlobales.MaximoGenteenEscenario = 40;


                VariablesGlobales.LimiteBordeDerechoEscenario = 110f;
                VariablesGlobales.NumerodePlantasenelNivel = 10;

                VariablesGlobales.limiteplantas = 90;
                VariablesGlobales.plantayinicial = -88.82f;
                VariablesGlobales.alturaporplanta = 10.7f;

                VariablesGlobales.suelosyinicial = -91.29f;
                VariablesGlobales.paredesyinicial = -88.74f;
                VariablesGlobales.paredessuelosxinicial = -89.21001f;

                VariablesGlobales.plantayinicialiluminacion = -80.85f;
                VariablesGlobales.plantayinicialornamentacion = -90f;
                VariablesGlobales.plantayinicialornamentacionsillasymesas = -89.8f;
                VariablesGlobales.plantayinicialempleados = -89.7f;
                VariablesGlobales.plantayinicialventilacion = -80.2f;
                VariablesGlobales.AceraCoordenadaY = -91.7f;
                VariablesGlobales.EntradaCoordenadaX = -18f;
                VariablesGlobales.EntradaCoordenadaY = -89.7f;
                VariablesGlobales.plantayinicialpuertasdeentrada = -90.28f;
                VariablesGlobales.paredessuelosporplantaNivelActual = 36;
                VariablesGlobales.plantayinicialbloques = -89.73f;
                VariablesGlobales.bloquesxinicial = 92.16f;
                VariablesGlobales.identificadorsuelo = "001";
                VariablesGlobales.identificadorparedes = "001";

                VariablesGlobales.CoordenadaXsalidametro = 80f;
                VariablesGlobales.CoordenadaYsalidametro = -96f;
                VariablesGlobales.posicionyalllegarmetro = -202f;

                VariablesGlobales.bloquesxinicialparking = 92.16f;
                VariablesGlobales.plantayinicialbloquesparking = -119f;
                VariablesGlobales.CoordenadaXsalidaparking = 60f;
                VariablesGlobales.CoordenadaYsalidaparking = -95f;

                VariablesGlobales.CoordenadaXsalidaparkingcoches = -5f;
                VariablesGlobales.CoordenadaYsalidaparkingcoches = -106f;

                break;

        }

        

        // Clears a grid of 20 by twice limiteplantas entries; with level 1's 90 that is 20 x 180 =
        // 3600 entries.
        for (int d = 0; d < 20; d++)
        {
            for (int h = 0; h < VariablesGlobales.limiteplantas * 2; h++)
            {
                PosicionaItemyConfirma.VaciaElementoMatrizdelEscenario(d, h);

            }
        }


        // Elapsed hours restart at zero; the initial-hours value below is derived separately from
        // HORA.
        VariablesGlobales.horaspasadas = 0;
        int HORAA = Mathf.CeilToInt(VariablesGlobales.HORA); 

        int SEGUNDOPORHORAA = VariablesGlobales.SEGUNDOSPORCADAHORA;

        // HORAINICIAL is 9 plus the elapsed hours, rounded up.
        int HORAINICIAL = 9 + Mathf.CeilToInt(VariablesGlobales.HORA / (float)SEGUNDOPORHORAA);
        int horasquecorresponden = HORAA - Mathf.CeilToInt(VariablesGlobales.HORA / (float)SEGUNDOPORHORAA);
        // The subtraction reduces to ceil(HORA / SEGUNDOSPORCADAHORA) - 1. Example: HORA 90 with
        // 30 seconds per hour gives HORAA 90, horasquecorresponden 87 and LASHORASSSS 2; HORA 0
        // gives -1.
        int LASHORASSSS = HORAA - horasquecorresponden - 1;
        VariablesGlobales.horaspasadasiniciales = LASHORASSSS;


	}
	
	// Update is called once per frame
	void Update () {
        
	}
}
