/*
 * Restores a saved game for VariablesGlobales.IDPARTIDA from a series of text files, each named
 * from that id plus a suffix (the shelf file uses the bare id), and each loaded through
 * CargaStringTexto into VariablesGlobales.linesFromfile and stringFromfile. Scalar game state is
 * read first at fixed offsets. After that, each subsystem is initialised, its fixed-width records
 * (one value per line) are parsed into the matching VariablesGlobales matrix, and its scene
 * objects are rebuilt through Crea helpers or direct prefab instantiation. After every file, the
 * raw stringFromfile text is copied into a same-named uppercase global, so the step order is what
 * ties each global to its file. Shelf contents load before shelves because shelf graphics are
 * driven by them, and new-game setup, offline consumption and the customer shelf count run last.
 */
using System;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using VolumetricFogAndMist;
using UnityStandardAssets.ImageEffects;


public partial class moduloscomunes : MonoBehaviour
{	



	//subrutina para cargar nivel de juego guardado
	public void CargarNivel()
	{	

		// Game speed is forced back to 1 before anything is read. No save file supplies it, so a
		// load never inherits the speed the previous session was running at.
		VariablesGlobales.VELOCIDADJUEGO=1;

		// INCENDIO and EVACUACION are cleared here and are not restored from any file below, so a
		// loaded game always starts with both states off, whatever was active when it was saved.
		VariablesGlobales.INCENDIO=false;
        VariablesGlobales.EVACUACION=false;


        // resultado and ficheronivel are class fields reused by every section of the method:
        // ficheronivel is rebuilt as IDPARTIDA plus a suffix, and resultado takes
        // CargaStringTexto's success flag. The true set here is overwritten by the call two
        // statements later before anything reads it.
        resultado = true;
        // The name is plain concatenation of the id's ToString and the suffix, so IDPARTIDA 3
        // gives "3GUAR" with no padding or separator; every other section builds its file name the
        // same way.
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString()+"GUAR";
        // Every section reads linesFromfile right after its own CargaStringTexto call and copies
        // stringFromfile at its end, so it depends on that call refreshing both. The next load
        // replaces them, so each section must finish reading before the following call.
        resultado = CargaStringTexto(ficheronivel);
        // When the header file cannot be loaded, every field from NIVEL to RobosDiarios keeps the
        // value it already had, and the method carries on with the other files instead of
        // stopping.
        if (resultado == true)
        {
            // contadordelineas is never changed inside the loop, so offset +n always reads index
            // n-1 of linesFromfile: NIVEL comes from index 0, DINERO from index 1, and the last
            // read, +90, needs at least 90 entries in the list.
            int contadordelineas = -1;
            // line is not used in the body. The loop runs once per entry, and each pass repeats
            // the same reads at the same fixed offsets, so the values left afterwards are those of
            // a single pass over the header layout.
            foreach (string line in VariablesGlobales.linesFromfile)
            {
                // int.Parse and float.Parse follow the current culture and throw FormatException
                // on text that is not a number. One bad header value therefore ends the whole load
                // at that point, before any matrix file is read.
                VariablesGlobales.NIVEL = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 1]);
                VariablesGlobales.DINERO = float.Parse(VariablesGlobales.linesFromfile[contadordelineas + 2]);
                VariablesGlobales.DINEROA = float.Parse(VariablesGlobales.linesFromfile[contadordelineas + 3]);
                VariablesGlobales.DINEROB = float.Parse(VariablesGlobales.linesFromfile[contadordelineas + 4]);
                VariablesGlobales.DINEROCONTADOR = float.Parse(VariablesGlobales.linesFromfile[contadordelineas + 5]);
                VariablesGlobales.DINEROACUMULADO = float.Parse(VariablesGlobales.linesFromfile[contadordelineas + 6]);
                // Offset +7 (index 6) is not read, so PUNTOSDEAGRADOA comes from index 7 and
                // PUNTOSDEAGRADOB from index 8; anything written at index 6 has no effect on
                // loading.
                VariablesGlobales.PUNTOSDEAGRADOA = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 8]);
                VariablesGlobales.PUNTOSDEAGRADOB = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 9]);
                // DIA is stored as float text and converted with Convert.ToInt32. This rounds to
                // the nearest integer with halves going to the even value, so "4.5" gives 4, "5.5"
                // gives 6, and "4.7" gives 5, unlike a cast, which would truncate.
                int tempdia = Convert.ToInt32(float.Parse(VariablesGlobales.linesFromfile[contadordelineas + 10]));
                VariablesGlobales.DIA = tempdia;
                VariablesGlobales.HORA = float.Parse(VariablesGlobales.linesFromfile[contadordelineas + 11]);
                // IdActual is restored before any object is created. The block fallback further
                // down writes it into each new block and increments it, so a stale value here
                // would hand out ids that overlap saved objects.
                VariablesGlobales.IdActual = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 12]);
                VariablesGlobales.NivelActual = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 13]);
                VariablesGlobales.NumerodeEstanteriasExistentes = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 14]);
                // NumerodePlantasTotales decides how many floors the block fallback fills when the
                // block file is missing. A value of 1 or less means no fallback blocks are built
                // at all.
                VariablesGlobales.NumerodePlantasTotales = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 15]);
                VariablesGlobales.FOTOSCOMPARTIDAS = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 16]);
                VariablesGlobales.VIDEOSVISUALIZADOS = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 17]);
                VariablesGlobales.DIASJUGADOS = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 18]);
                VariablesGlobales.ULTIMOMESJUGADO = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 19]);
                VariablesGlobales.ULTIMODIAJUGADO = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 20]);
                // This header count is replaced when the employee file loads, where it is
                // recomputed from that file's line count. It only survives when the employee file
                // is missing.
                VariablesGlobales.NumerodeEmpleadosExistentes = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 21]);
                // BOLASDEPAPEL uses the same float-to-int rounding as DIA, so a stored "2.5" gives
                // 2 and "3.5" gives 4.
                int tempbolasdepapel = Convert.ToInt32(float.Parse(VariablesGlobales.linesFromfile[contadordelineas + 22]));
                VariablesGlobales.BOLASDEPAPEL = tempbolasdepapel;
                // Offsets +23 and +24 (indices 22 and 23) are skipped, so PRODUCTOSDESBLOQUEADOS
                // comes from index 24 and the tutorial flags follow from index 25.
                VariablesGlobales.PRODUCTOSDESBLOQUEADOS = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 25]);
                VariablesGlobales.TUTORIAL1VISTO = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 26]);
                VariablesGlobales.TUTORIAL2VISTO = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 27]);
                VariablesGlobales.TUTORIAL3VISTO = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 28]);
                VariablesGlobales.TUTORIAL4VISTO = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 29]);
                VariablesGlobales.TUTORIAL5VISTO = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 30]);
                VariablesGlobales.TUTORIAL6VISTO = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 31]);
                VariablesGlobales.TUTORIAL7VISTO = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 32]);
                VariablesGlobales.TUTORIAL8VISTO = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 33]);
                VariablesGlobales.TUTORIAL9VISTO = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 34]);
                VariablesGlobales.TUTORIAL10VISTO = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 35]);
                // The sales and points values from offset +36 to +46 are read in a fixed order.
                // Inserting a value anywhere in this range shifts every later field, so the writer
                // and this reader must keep the same order.
                VariablesGlobales.VentasDiarias = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 36]);
                VariablesGlobales.VentasTotales = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 37]);
                VariablesGlobales.RatioVentasDiarias = float.Parse(VariablesGlobales.linesFromfile[contadordelineas + 38]);
                VariablesGlobales.PuntosPositivosDiarios = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 39]);
                VariablesGlobales.PuntosNegativosDiarios = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 40]);
                VariablesGlobales.GastosDiariosDecoracion = float.Parse(VariablesGlobales.linesFromfile[contadordelineas + 41]);
                VariablesGlobales.GastosDiariosMobiliario = float.Parse(VariablesGlobales.linesFromfile[contadordelineas + 42]);
                VariablesGlobales.GastosDiariosProductos = float.Parse(VariablesGlobales.linesFromfile[contadordelineas + 43]);
                VariablesGlobales.GastosDiariosSalarios = float.Parse(VariablesGlobales.linesFromfile[contadordelineas + 44]);
                VariablesGlobales.BeneficiosDiarios = float.Parse(VariablesGlobales.linesFromfile[contadordelineas + 45]);
                VariablesGlobales.BeneficiosTarjetasDiarios = float.Parse(VariablesGlobales.linesFromfile[contadordelineas + 46]);
                // Offsets +47 to +49 (indices 46 to 48) are skipped; CENTROSCOMERCIALESVISITADOS
                // comes from index 49.
                VariablesGlobales.CENTROSCOMERCIALESVISITADOS = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 50]);
                // jackpotfechasinvervideo is stored as raw text with no parsing, so any content,
                // including an empty entry, is accepted without error.
                VariablesGlobales.jackpotfechasinvervideo = VariablesGlobales.linesFromfile[contadordelineas + 51];
                VariablesGlobales.jackpotactivadossinvervideo = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 52]);
                VariablesGlobales.TUTORIAL1bVISTO = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 53]);

                // From offset +54 on, each value is parsed only when its entry is not empty. A
                // save with blank trailing values therefore loads without a FormatException, and
                // the variable keeps whatever value it already had, though the entry itself must
                // still be present.
                if (VariablesGlobales.linesFromfile[contadordelineas + 54] != string.Empty)
                {
                    VariablesGlobales.CONFIG1 = float.Parse(VariablesGlobales.linesFromfile[contadordelineas + 54]);
                }
                else
                {
                    string fff = VariablesGlobales.linesFromfile[contadordelineas + 54];

                }
                if (VariablesGlobales.linesFromfile[contadordelineas + 55] != string.Empty)
                {
                    VariablesGlobales.CONFIG2 = float.Parse(VariablesGlobales.linesFromfile[contadordelineas + 55]);
                }
                else
                {
                    string ggg = VariablesGlobales.linesFromfile[contadordelineas + 55];
                }
                if (VariablesGlobales.linesFromfile[contadordelineas + 56] != string.Empty)
                {
                    VariablesGlobales.CONFIG3 = float.Parse(VariablesGlobales.linesFromfile[contadordelineas + 56]);
                }
                else
                {
                    string hhh = VariablesGlobales.linesFromfile[contadordelineas + 56];
                }
                if (VariablesGlobales.linesFromfile[contadordelineas + 57] != string.Empty)
                {
                    VariablesGlobales.CONFIG4 = float.Parse(VariablesGlobales.linesFromfile[contadordelineas + 57]);
                }
                else
                {
                    string jjj = VariablesGlobales.linesFromfile[contadordelineas + 57];
                }

                // VISITAS and the values after it use the same rule: an empty entry skips parsing
                // and leaves the previous value in place, so earlier in-memory state can carry
                // into this game.
                if (VariablesGlobales.linesFromfile[contadordelineas + 58] != string.Empty)
                {
                    VariablesGlobales.VISITAS = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 58]);
                }
                else
                {
                    string kkk = VariablesGlobales.linesFromfile[contadordelineas + 58];
                }
                if (VariablesGlobales.linesFromfile[contadordelineas + 59] != string.Empty)
                {
                    VariablesGlobales.GastosDiariosAgua = float.Parse(VariablesGlobales.linesFromfile[contadordelineas + 59]);
                }
                else
                {
                    string lll = VariablesGlobales.linesFromfile[contadordelineas + 59];
                }

                if (VariablesGlobales.linesFromfile[contadordelineas + 60] != string.Empty)
                {
                    VariablesGlobales.PROXIMAVISITAINSPECTOR = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 60]);
                }
                else
                {
                    string mmm = VariablesGlobales.linesFromfile[contadordelineas + 60];
                }


                if (VariablesGlobales.linesFromfile[contadordelineas + 61] != string.Empty)
                {
                    VariablesGlobales.PROXIMAVISITACELEBRITY = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 61]);
                }
                else
                {
                    string nnn = VariablesGlobales.linesFromfile[contadordelineas + 61];
                }
                if (VariablesGlobales.linesFromfile[contadordelineas + 62] != string.Empty)
                {
                    VariablesGlobales.VISITASCELEBRITIES = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 62]);
                }
                else
                {
                    string ooo = VariablesGlobales.linesFromfile[contadordelineas + 62];
                }

                //plazas parking y niveles
                if (VariablesGlobales.linesFromfile[contadordelineas + 63] != string.Empty)
                {
                    // NumerodePlantasTotalesParking is restored before the parking file is read,
                    // so anything that depends on the parking floor count already sees the saved
                    // value.
                    VariablesGlobales.NumerodePlantasTotalesParking = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 63]);
                }
                else
                {
                    string o = VariablesGlobales.linesFromfile[contadordelineas + 63];
                }
                if (VariablesGlobales.linesFromfile[contadordelineas + 64] != string.Empty)
                {
                    VariablesGlobales.NiveldeDificultad = int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 64]);
                }
                else
                {   string p = VariablesGlobales.linesFromfile[contadordelineas + 64];
                    // NiveldeDificultad is the only optional header value with a fallback. An
                    // empty entry sets it to 1 instead of keeping its earlier value, and
                    // AsignaParametrosSegunNivelDificultad runs after the header with that result.
                    VariablesGlobales.NiveldeDificultad = 1;
                }

                if (VariablesGlobales.linesFromfile[contadordelineas + 65] != string.Empty)
                {
                    // TUTORIAL11VISTO to TUTORIAL24VISTO and RobosDiarios, at offsets +65 to +79,
                    // are parsed only when non-empty and have no fallback, so a blank entry keeps
                    // the existing value.
                    VariablesGlobales.TUTORIAL11VISTO= int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 65]);
                }
                if (VariablesGlobales.linesFromfile[contadordelineas + 66] != string.Empty)
                {
                    VariablesGlobales.TUTORIAL12VISTO= int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 66]);
                }
                if (VariablesGlobales.linesFromfile[contadordelineas + 67] != string.Empty)
                {
                    VariablesGlobales.TUTORIAL13VISTO= int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 67]);
                }
                if (VariablesGlobales.linesFromfile[contadordelineas + 68] != string.Empty)
                {
                    VariablesGlobales.TUTORIAL14VISTO= int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 68]);
                }
                if (VariablesGlobales.linesFromfile[contadordelineas + 69] != string.Empty)
                {
                    VariablesGlobales.TUTORIAL15VISTO= int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 69]);
                }
                if (VariablesGlobales.linesFromfile[contadordelineas + 70] != string.Empty)
                {
                    VariablesGlobales.TUTORIAL16VISTO= int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 70]);
                }
                if (VariablesGlobales.linesFromfile[contadordelineas + 71] != string.Empty)
                {
                    VariablesGlobales.TUTORIAL17VISTO= int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 71]);
                }
                if (VariablesGlobales.linesFromfile[contadordelineas + 72] != string.Empty)
                {
                    VariablesGlobales.TUTORIAL18VISTO= int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 72]);
                }
                if (VariablesGlobales.linesFromfile[contadordelineas + 73] != string.Empty)
                {
                    VariablesGlobales.TUTORIAL19VISTO= int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 73]);
                }
                if (VariablesGlobales.linesFromfile[contadordelineas + 74] != string.Empty)
                {
                    VariablesGlobales.TUTORIAL20VISTO= int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 74]);
                }
                if (VariablesGlobales.linesFromfile[contadordelineas + 75] != string.Empty)
                {
                    VariablesGlobales.TUTORIAL21VISTO= int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 75]);
                }

                if (VariablesGlobales.linesFromfile[contadordelineas + 76] != string.Empty)
                {
                    VariablesGlobales.TUTORIAL22VISTO= int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 76]);
                }

                if (VariablesGlobales.linesFromfile[contadordelineas + 77] != string.Empty)
                {
                    VariablesGlobales.TUTORIAL23VISTO= int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 77]);
                }

                if (VariablesGlobales.linesFromfile[contadordelineas + 78] != string.Empty)
                {
                    VariablesGlobales.TUTORIAL24VISTO= int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 78]);
                }
                if (VariablesGlobales.linesFromfile[contadordelineas + 79] != string.Empty)
                {
                    VariablesGlobales.RobosDiarios= int.Parse(VariablesGlobales.linesFromfile[contadordelineas + 79]);
                }



                string aa = VariablesGlobales.linesFromfile[contadordelineas + 80];
                string bb = VariablesGlobales.linesFromfile[contadordelineas + 81];
                string cc = VariablesGlobales.linesFromfile[contadordelineas + 82];
                string dd = VariablesGlobales.linesFromfile[contadordelineas + 83];
                string ee = VariablesGlobales.linesFromfile[contadordelineas + 84];
                string ff = VariablesGlobales.linesFromfile[contadordelineas + 85];
                string gg = VariablesGlobales.linesFromfile[contadordelineas + 86];
                string hh = VariablesGlobales.linesFromfile[contadordelineas + 87];
                string ii = VariablesGlobales.linesFromfile[contadordelineas + 88];
                string jj = VariablesGlobales.linesFromfile[contadordelineas + 89];
                string kk = VariablesGlobales.linesFromfile[contadordelineas + 90];
            }
        }
        // GUAR takes stringFromfile whether or not resultado was true, so after a failed load it
        // holds whatever CargaStringTexto left there. The same unconditional copy ends every
        // section below.
        VariablesGlobales.GUAR = VariablesGlobales.stringFromfile;


        // These three calls run after the header values are restored and before any matrix file,
        // so any header value they read is already the saved one.
        CalculaDiadelaSemana();
        AsignaParametrosSegunNivelDificultad();
        // Every section below follows the same order: run its Inicializa routine, load its file,
        // then overwrite only what the file contains. Rows the file does not cover keep what the
        // Inicializa routine set.
        InicializaMatrizEstadisticas();
        //carga estadisticas
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "ESTA";
        resultado = CargaStringTexto(ficheronivel);
        if (resultado == true)
        {
            // contadorlineas is a class field reused as a counter in each section; counting with
            // foreach gives the number of entries in linesFromfile, one stored value per entry.
            contadorlineas = 0;
            foreach (string line in VariablesGlobales.linesFromfile)
            {
                contadorlineas = contadorlineas + 1;
            }
            // Rows are whole records of longitudmatrizestadisticas values, and integer division
            // drops any partial tail. For example, 23 entries with a width of 10 give 2 rows, and
            // the last 3 entries are ignored.
            int filas = contadorlineas / VariablesGlobales.longitudmatrizestadisticas;
            // jjxn walks the flat list continuously across rows, so row r, column k reads index
            // r*width+k; with width 10, row 1 column 2 reads index 12.
            int jjxn = 0;
            for (int fila = 0; fila < filas; fila++)
            {
                for (int kkxn = 0; kkxn < VariablesGlobales.longitudmatrizestadisticas; kkxn++)
                {
                    // Rows are filled from 0 upward in file order, so the file's row count must
                    // not exceed the first dimension of estadisticas.
                    VariablesGlobales.estadisticas[fila, kkxn] = float.Parse(VariablesGlobales.linesFromfile[jjxn]);
                    jjxn = jjxn + 1;
                }
            }
        }
        VariablesGlobales.ESTADISTICAS = VariablesGlobales.stringFromfile;
        //carga fuegos
        InicializaMatrizFuegos();
        // Fires are not copied into a matrix here; they are rebuilt straight from the file through
        // CreaFuego after InicializaMatrizFuegos has run.
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "FUEG";
        resultado = CargaStringTexto(ficheronivel);

        if (resultado == true)
        {
            contadorlineas = 0;
            foreach (string line in VariablesGlobales.linesFromfile)
            {
                contadorlineas = contadorlineas + 1;
            }
            // Each fire record spans longitudmatrizfuegos entries, but only the first four are
            // read: floor, two coordinates and instance. The stride on temp skips the rest of the
            // record.
            int filas = contadorlineas / VariablesGlobales.longitudmatrizfuegos;

            int temp = 0;
            for (int filas2 = 0; filas2 < filas; filas2++)
            {
                // An empty first entry marks an unused record, and nothing is created for it. temp
                // still advances by a full record, so the records that follow stay aligned.
                if (VariablesGlobales.linesFromfile[temp] != string.Empty)
                {
                    // The four values are parsed only inside this branch, so an empty leading
                    // entry never reaches int.Parse.
                    int miplanta = int.Parse(VariablesGlobales.linesFromfile[temp]);
                    float miposixA = float.Parse(VariablesGlobales.linesFromfile[temp + 1]);
                    float miposixB = float.Parse(VariablesGlobales.linesFromfile[temp + 2]);
                    int miinstancia = int.Parse(VariablesGlobales.linesFromfile[temp + 3]);

                    // CreaFuego receives the floor, both coordinates and the instance in that
                    // order; nothing from the record is written back into a matrix at this point.
                    CreaFuego(miplanta, miposixA, miposixB, miinstancia);

                }
                temp = temp + VariablesGlobales.longitudmatrizfuegos;
            }

        }
        VariablesGlobales.FUEGOS = VariablesGlobales.stringFromfile;
        //carga bolas papeles
        InicializaMatrizBolasdePapel();
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "BOLA";
        resultado = CargaStringTexto(ficheronivel);

        if (resultado == true)
        {
            contadorlineas = 0;
            foreach (string line in VariablesGlobales.linesFromfile)
            {
                contadorlineas = contadorlineas + 1;
            }
            // Paper balls use the same record layout as fires, with width
            // longitudmatrizbolasdepapel and four leading fields read per record.
            int filas = contadorlineas / VariablesGlobales.longitudmatrizbolasdepapel;

            int temp = 0;
            for (int filas2 = 0; filas2 < filas; filas2++)
            {
                if (VariablesGlobales.linesFromfile[temp] != string.Empty)
                {
                    int miplanta = int.Parse(VariablesGlobales.linesFromfile[temp]);
                    float miposixA = float.Parse(VariablesGlobales.linesFromfile[temp + 1]);
                    float miposixB = float.Parse(VariablesGlobales.linesFromfile[temp + 2]);
                    int miinstancia = int.Parse(VariablesGlobales.linesFromfile[temp + 3]);
                    // On floors 3 and 4 the saved second coordinate is used as is. On any other
                    // floor it is raised by 0.5 before CreaBoladePapel, so a saved 2.0 on floor 1
                    // is created at 2.5.
                    if (miplanta == 3 || miplanta == 4)
                    {
                        CreaBoladePapel(miplanta, miposixA, miposixB, miinstancia);
                    }
                    else
                    {
                        // The 0.5 is added only at creation, so the stored file text in
                        // BOLASDEPAPELES still holds the unshifted value.
                        CreaBoladePapel(miplanta, miposixA, miposixB + 0.5f, miinstancia);
                    }

                }
                temp = temp + VariablesGlobales.longitudmatrizbolasdepapel;
            }

        }
        VariablesGlobales.BOLASDEPAPELES = VariablesGlobales.stringFromfile;
        //carga Displays
        InicializaMatrizDisplays();
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "DISP";
        resultado = CargaStringTexto(ficheronivel);
        if (resultado == true)
        {

            contadorlineas = 0;
            foreach (string line in VariablesGlobales.linesFromfile)
            {
                contadorlineas = contadorlineas + 1;
            }
            // Display rows use longitudmatrizdisplays as their width. Values are stored as strings
            // without parsing, so this section cannot throw a FormatException.
            int filas = contadorlineas / VariablesGlobales.longitudmatrizdisplays;
            int jjxn = 0;
            for (int fila = 0; fila < filas; fila++)
            {
                for (int kkxn = 0; kkxn < VariablesGlobales.longitudmatrizdisplays; kkxn++)
                {
                    VariablesGlobales.displays[fila, kkxn] = VariablesGlobales.linesFromfile[jjxn];
                    jjxn = jjxn + 1;
                }
            }
        }
        VariablesGlobales.DISPLAYS = VariablesGlobales.stringFromfile;

        //carga Termometros
        InicializaMatrizTermometros();
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "TEMP";
        resultado = CargaStringTexto(ficheronivel);
        if (resultado == true)
        {
            contadorlineas = 0;
            foreach (string line in VariablesGlobales.linesFromfile)
            {
                contadorlineas = contadorlineas + 1;
            }
            // Thermometer rows use termometroselementosdisponibles as their width, and each value
            // is parsed as a float.
            int filas = contadorlineas / VariablesGlobales.termometroselementosdisponibles;
            int jjxn = 0;
            for (int fila = 0; fila < filas; fila++)
            {
                for (int kkxn = 0; kkxn < VariablesGlobales.termometroselementosdisponibles; kkxn++)
                {
                    VariablesGlobales.termometros[fila, kkxn] = float.Parse(VariablesGlobales.linesFromfile[jjxn]);
                    jjxn = jjxn + 1;
                }
            }
        }
        VariablesGlobales.TEMPERATURAS = VariablesGlobales.stringFromfile;

        //carga Generadores
        InicializaMatrizGeneradores();
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "GENE";
        resultado = CargaStringTexto(ficheronivel);
        if (resultado == true)
        {

            contadorlineas = 0;
            foreach (string line in VariablesGlobales.linesFromfile)
            {
                contadorlineas = contadorlineas + 1;
            }
            // Generator rows use generadoreselementosdisponibles as their width and are parsed as
            // floats; as in the other plain sections, leftover entries beyond whole rows are
            // ignored.
            int filas = contadorlineas / VariablesGlobales.generadoreselementosdisponibles;
            int jjxn = 0;
            for (int fila = 0; fila < filas; fila++)
            {
                for (int kkxn = 0; kkxn < VariablesGlobales.generadoreselementosdisponibles; kkxn++)
                {
                    VariablesGlobales.generadores[fila, kkxn] = float.Parse(VariablesGlobales.linesFromfile[jjxn]);
                    jjxn = jjxn + 1;
                }
            }
        }
        VariablesGlobales.GENERADORES = VariablesGlobales.stringFromfile;

        //carga Metros
        InicializaMatrizMetro();
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "METR";
        resultado = CargaStringTexto(ficheronivel);
        if (resultado == true)
        {
            contadorlineas = 0;
            foreach (string line in VariablesGlobales.linesFromfile)
            {
                contadorlineas = contadorlineas + 1;
            }
            // Metro rows are parsed as integers with width longitudmatrizmetro, so a decimal such
            // as "1.5" throws FormatException here.
            int filas = contadorlineas / VariablesGlobales.longitudmatrizmetro;
            int jjxn = 0;
            for (int fila = 0; fila < filas; fila++)
            {
                for (int kkxn = 0; kkxn < VariablesGlobales.longitudmatrizmetro; kkxn++)
                {
                    VariablesGlobales.metros[fila, kkxn] = int.Parse(VariablesGlobales.linesFromfile[jjxn]);
                    jjxn = jjxn + 1;
                }
            }
        }
        VariablesGlobales.METROS = VariablesGlobales.stringFromfile;

        //carga autobús
        InicializaMatrizBus();
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "AUTO";
        resultado = CargaStringTexto(ficheronivel);
        if (resultado == true)
        {
            contadorlineas = 0;
            foreach (string line in VariablesGlobales.linesFromfile)
            {
                contadorlineas = contadorlineas + 1;
            }
            // Bus rows follow the same integer layout, with width longitudmatrizbus.
            int filas = contadorlineas / VariablesGlobales.longitudmatrizbus;
            int jjxn = 0;
            for (int fila = 0; fila < filas; fila++)
            {
                for (int kkxn = 0; kkxn < VariablesGlobales.longitudmatrizbus; kkxn++)
                {
                    VariablesGlobales.autobuses[fila, kkxn] = int.Parse(VariablesGlobales.linesFromfile[jjxn]);
                    jjxn = jjxn + 1;
                }
            }
        }
        VariablesGlobales.AUTOBUSES = VariablesGlobales.stringFromfile;

        //carga taxi
        InicializaMatrizTaxis();
        // taxiscontratados is zeroed before the file is read, so the sum below counts only the
        // loaded rows. With no taxi file it stays 0, and frecuenciallegadataxi is not recomputed.
        VariablesGlobales.taxiscontratados = 0;
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "TAXI";
        resultado = CargaStringTexto(ficheronivel);
        if (resultado == true)
        {
            contadorlineas = 0;
            foreach (string line in VariablesGlobales.linesFromfile)
            {
                contadorlineas = contadorlineas + 1;
            }
            int filas = contadorlineas / VariablesGlobales.longitudmatriztaxis;
            int jjxn = 0;
            for (int fila = 0; fila < filas; fila++)
            {
                for (int kkxn = 0; kkxn < VariablesGlobales.longitudmatriztaxis; kkxn++)
                {
                    VariablesGlobales.taxis[fila, kkxn] = int.Parse(VariablesGlobales.linesFromfile[jjxn]);
                    jjxn = jjxn + 1;
                }
                ///desactiva el estado del taxi para que no se quede asignado de partidas anteriores
                VariablesGlobales.taxis[fila, 3] = 0;
                // Column 0 is added as a quantity, not counted as a row, so a row holding 2 adds 2
                // to taxiscontratados.
                if (VariablesGlobales.taxis[fila, 0] != 0)
                {
                    VariablesGlobales.taxiscontratados = VariablesGlobales.taxiscontratados + VariablesGlobales.taxis[fila, 0];
                }

            }
            // frecuenciallegadataxi is recomputed only when at least one taxi is hired, which also
            // keeps the taxi count out of a zero divisor; otherwise it keeps its earlier value.
            // For example, SEGUNDOSPORCADAHORA 60, 2 taxis and empresasdetaxisexistentes 3 give
            // 10*60/(2*3) = 100.
            if (VariablesGlobales.taxiscontratados > 0)
            {
                VariablesGlobales.frecuenciallegadataxi = 10 * VariablesGlobales.SEGUNDOSPORCADAHORA / (VariablesGlobales.taxiscontratados * VariablesGlobales.empresasdetaxisexistentes);
            }
        }
        VariablesGlobales.TAXIS = VariablesGlobales.stringFromfile;

        //incidencias
        InicializaMatrizIncidencias();
        // incidenciasactivas is reset first and then counts rows whose column 0 is not empty, so a
        // file of blank rows leaves it at 0.
        VariablesGlobales.incidenciasactivas = 0;
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "INCI";
        resultado = CargaStringTexto(ficheronivel);
        if (resultado == true)
        {
            contadorlineas = 0;
            foreach (string line in VariablesGlobales.linesFromfile)
            {
                contadorlineas = contadorlineas + 1;
            }
            int filas = contadorlineas / VariablesGlobales.longitudmatrizincidencias;
            int jjxn = 0;
            for (int fila = 0; fila < filas; fila++)
            {
                for (int kkxn = 0; kkxn < VariablesGlobales.longitudmatrizincidencias; kkxn++)
                {
                    // Incident values are kept as strings, so the emptiness test on column 0 below
                    // works on the raw saved text.
                    VariablesGlobales.incidencias[fila, kkxn] = VariablesGlobales.linesFromfile[jjxn];
                    jjxn = jjxn + 1;
                }
                if (VariablesGlobales.incidencias[fila, 0] != string.Empty)
                {
                    VariablesGlobales.incidenciasactivas++;
                }
            }
        }
        // EliminaIncidencia(20, -1) runs whether or not the incident file loaded. It also runs
        // before ActualizaNumeroIncidencias, so the refreshed count already reflects that removal.
        EliminaIncidencia(20, -1);//elimina la incidencia 20 porque esta asignada
        // GameObject.Find searches the scene by name on every call. If no object named
        // LevelControl exists, it returns null and this line throws NullReferenceException, ending
        // the load.
        GameObject.Find("LevelControl").GetComponent<LevelControl>().ActualizaNumeroIncidencias();
        VariablesGlobales.INCIDENCIAS = VariablesGlobales.stringFromfile;

        //mensajeria
        InicializaMatrizMensajeria();
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "MENS";
        resultado = CargaStringTexto(ficheronivel);
        if (resultado == true)
        {
            contadorlineas = 0;
            foreach (string line in VariablesGlobales.linesFromfile)
            {
                contadorlineas = contadorlineas + 1;
            }
            // Messaging rows are parsed as integers with width longitudmatrizmensajeria; column 3
            // is then forced to 0 for every loaded row.
            int filas = contadorlineas / VariablesGlobales.longitudmatrizmensajeria;
            int jjxn = 0;
            for (int fila = 0; fila < filas; fila++)
            {
                for (int kkxn = 0; kkxn < VariablesGlobales.longitudmatrizmensajeria; kkxn++)
                {
                    VariablesGlobales.mensajeria[fila, kkxn] = int.Parse(VariablesGlobales.linesFromfile[jjxn]);
                    jjxn = jjxn + 1;
                }
                //desactiva el estado para que no se quede asignado de partidas anteriores
                VariablesGlobales.mensajeria[fila, 3] = 0;
            }
        }
        VariablesGlobales.MENSAJERIA = VariablesGlobales.stringFromfile;

        //pedidos
        InicializaMatrizPedidos();
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "PEDI";
        resultado = CargaStringTexto(ficheronivel);
        if (resultado == true)
        {
            contadorlineas = 0;
            foreach (string line in VariablesGlobales.linesFromfile)
            {
                contadorlineas = contadorlineas + 1;
            }
            // Order rows are parsed as integers with width longitudmatrizpedidos, and their state
            // in column 5 is then normalised.
            int filas = contadorlineas / VariablesGlobales.longitudmatrizpedidos;
            int jjxn = 0;
            for (int fila = 0; fila < filas; fila++)
            {
                for (int kkxn = 0; kkxn < VariablesGlobales.longitudmatrizpedidos; kkxn++)
                {
                    VariablesGlobales.pedidos[fila, kkxn] = int.Parse(VariablesGlobales.linesFromfile[jjxn]);
                    jjxn = jjxn + 1;
                }
                // Column 5 is tested by separate if statements in sequence, and a value changed by
                // one test cannot match a later one. So 1 becomes 0, 3 becomes 2, 4 becomes 0, and
                // 0 or 2 pass through unchanged.
                if (VariablesGlobales.pedidos[fila, 5] == 1) //procesando, sin furgoneta contratada
                {
                    VariablesGlobales.pedidos[fila, 5] = 0;
                }
                if (VariablesGlobales.pedidos[fila, 5] == 3)//emitido en furgoneta
                {
                    VariablesGlobales.pedidos[fila, 5] = 2;//apartado del usuario
                }
                if (VariablesGlobales.pedidos[fila, 5] == 4)//procesando economico, sin furgoneta contratada(nuevo a partir de versión 2.8.4)
                {
                    VariablesGlobales.pedidos[fila, 5] = 0;
                }
                if (VariablesGlobales.pedidos[fila, 5] == 5)//en reserva
                {
                    // A row in state 5 is passed to EliminaPedido by its row index while the loop
                    // is still filling later rows from the file.
                    EliminaPedido(fila);
                }
            }
        }
        VariablesGlobales.PEDIDOS = VariablesGlobales.stringFromfile;

        //carga BloquesParking
        InicializaBloquesParking();
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "BLOP";
        resultado = CargaStringTexto(ficheronivel);
        if (resultado == true)
        {
            contadorlineas = 0;
            foreach (string line in VariablesGlobales.linesFromfile)
            {
                contadorlineas = contadorlineas + 1;

            }
            // Parking block records have longitudmatrizbloquesparking entries each. Their position
            // in the matrix comes from the record's content, not from the row counter.
            int filas = contadorlineas / VariablesGlobales.longitudmatrizbloquesparking;
            int jjxn = 0;
            for (int fila = 0; fila < filas; fila++)
            {
                // Floor and slot are cut from the record's second entry: two digits at character 9
                // and two at character 12. A value whose characters 9-10 are "02" and 12-13 are
                // "15" gives floor 2, slot 15, and the entry must be at least 14 characters long.
                string resultadoelementobloqueparking = VariablesGlobales.linesFromfile[jjxn + 1];
                planta = int.Parse(resultadoelementobloqueparking.Substring(9, 2));
                elemento = int.Parse(resultadoelementobloqueparking.Substring(12, 2));

                // The record's ten entries are stored as strings in bloquesparking[planta,
                // elemento, 0..9], so two records with the same decoded floor and slot would land
                // in the same cell.
                VariablesGlobales.bloquesparking[planta, elemento, 0] = VariablesGlobales.linesFromfile[jjxn];
                VariablesGlobales.bloquesparking[planta, elemento, 1] = VariablesGlobales.linesFromfile[jjxn + 1];
                VariablesGlobales.bloquesparking[planta, elemento, 2] = VariablesGlobales.linesFromfile[jjxn + 2];
                VariablesGlobales.bloquesparking[planta, elemento, 3] = VariablesGlobales.linesFromfile[jjxn + 3];
                VariablesGlobales.bloquesparking[planta, elemento, 4] = VariablesGlobales.linesFromfile[jjxn + 4];
                VariablesGlobales.bloquesparking[planta, elemento, 5] = VariablesGlobales.linesFromfile[jjxn + 5];
                VariablesGlobales.bloquesparking[planta, elemento, 6] = VariablesGlobales.linesFromfile[jjxn + 6];
                VariablesGlobales.bloquesparking[planta, elemento, 7] = VariablesGlobales.linesFromfile[jjxn + 7];
                VariablesGlobales.bloquesparking[planta, elemento, 8] = VariablesGlobales.linesFromfile[jjxn + 8];
                // Field 8 is read and then overwritten with "00", so its saved value is never kept
                // in the matrix.
                VariablesGlobales.bloquesparking[planta, elemento, 8] = "00";
                VariablesGlobales.bloquesparking[planta, elemento, 9] = VariablesGlobales.linesFromfile[jjxn + 9];

                // jjxn advances a whole record before any object is created, so the stride is the
                // same whether or not this record builds something.
                jjxn = jjxn + VariablesGlobales.longitudmatrizbloquesparking;

                // Only records with a non-empty field 0 create a parking block. The arguments
                // follow the callee's order rather than field order, so field 5 is passed before
                // field 4, and field 7 comes last as matriculap.
                if ((VariablesGlobales.bloquesparking[planta, elemento, 0] != null) && (VariablesGlobales.bloquesparking[planta, elemento, 0] != string.Empty))
                {
                    string instanciap = VariablesGlobales.bloquesparking[planta, elemento, 0];
                    string rotacionp = VariablesGlobales.bloquesparking[planta, elemento, 2];
                    int estadop = int.Parse(VariablesGlobales.bloquesparking[planta, elemento, 3]);
                    int mantenimientop = int.Parse(VariablesGlobales.bloquesparking[planta, elemento, 5]);
                    int ocupacionp = int.Parse(VariablesGlobales.bloquesparking[planta, elemento, 4]);
                    int tipodeocupacionp = int.Parse(VariablesGlobales.bloquesparking[planta, elemento, 6]);
                    int matriculap = int.Parse(VariablesGlobales.bloquesparking[planta, elemento, 7]);
                    CreaBloqueParking(instanciap, rotacionp, planta, elemento, estadop, mantenimientop, ocupacionp, tipodeocupacionp, matriculap);
                }



            }

        }
        // Free spaces are recounted only after all parking blocks exist. actualizaletreroparking
        // is then set so code watching that flag can react, and both steps run even when the
        // parking file was missing.
        CalculaPlazasdeParkingLibres();
        VariablesGlobales.actualizaletreroparking = true;
        VariablesGlobales.BLOQUESPARKING = VariablesGlobales.stringFromfile;

        //carga bloques
        InicializaBloques();
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "BLOQ";
        resultado = CargaStringTexto(ficheronivel);
        if (resultado == true)
        {
            contadorlineas = 0;
            foreach (string line in VariablesGlobales.linesFromfile)
            {
                contadorlineas = contadorlineas + 1;

            }
            int filas = contadorlineas / VariablesGlobales.longitudmatrizbloques;
            int jjxn = 0;
            for (int fila = 0; fila < filas; fila++)
            {
                // Block values place floor and slot one character earlier than parking values:
                // characters 8-9 and 11-12. This entry must be at least 13 characters long.
                string resultadoelementobloque = VariablesGlobales.linesFromfile[jjxn + 1];
                planta = int.Parse(resultadoelementobloque.Substring(8, 2));
                elemento = int.Parse(resultadoelementobloque.Substring(11, 2));

                VariablesGlobales.bloques[planta, elemento, 0] = VariablesGlobales.linesFromfile[jjxn];
                VariablesGlobales.bloques[planta, elemento, 1] = VariablesGlobales.linesFromfile[jjxn + 1];
                VariablesGlobales.bloques[planta, elemento, 2] = VariablesGlobales.linesFromfile[jjxn + 2];
                VariablesGlobales.bloques[planta, elemento, 3] = VariablesGlobales.linesFromfile[jjxn + 3];
                VariablesGlobales.bloques[planta, elemento, 4] = VariablesGlobales.linesFromfile[jjxn + 4];
                VariablesGlobales.bloques[planta, elemento, 5] = VariablesGlobales.linesFromfile[jjxn + 5];
                VariablesGlobales.bloques[planta, elemento, 6] = VariablesGlobales.linesFromfile[jjxn + 6];
                VariablesGlobales.bloques[planta, elemento, 7] = VariablesGlobales.linesFromfile[jjxn + 7];
                VariablesGlobales.bloques[planta, elemento, 8] = VariablesGlobales.linesFromfile[jjxn + 8];
                VariablesGlobales.bloques[planta, elemento, 9] = VariablesGlobales.linesFromfile[jjxn + 9];

                jjxn = jjxn + VariablesGlobales.longitudmatrizbloques;

                // As with parking, only a non-empty field 0 creates a block. Field 5 is passed
                // before field 4, and field 7 is parsed as pialturae.
                if ((VariablesGlobales.bloques[planta, elemento, 0] != null) && (VariablesGlobales.bloques[planta, elemento, 0] != string.Empty))
                {
                    string instanciae = VariablesGlobales.bloques[planta, elemento, 0];
                    string rotacione = VariablesGlobales.bloques[planta, elemento, 2];
                    int estadoe = int.Parse(VariablesGlobales.bloques[planta, elemento, 3]);
                    int mantenimientoe = int.Parse(VariablesGlobales.bloques[planta, elemento, 5]);
                    int ocupacione = int.Parse(VariablesGlobales.bloques[planta, elemento, 4]);
                    int tipodeocupacione = int.Parse(VariablesGlobales.bloques[planta, elemento, 6]);
                    int pialturae = int.Parse(VariablesGlobales.bloques[planta, elemento, 7]);
                    CreaBloque(instanciae, rotacione, planta, elemento, estadoe, mantenimientoe, ocupacione, tipodeocupacione, pialturae);

                }
            }

        }
        else
        {//cuando no hay informacion en el fichero de bloques
            // The fallback runs only when the block file cannot be loaded and the game has more
            // than one floor. Floors 1 to NumerodePlantasTotales-1 each get three blocks at slots
            // 3, 4 and 5, and floor 0 gets none; with 3 floors, 6 blocks are built and IdActual
            // rises by 6.
            if (VariablesGlobales.NumerodePlantasTotales > 1)
            {
                for (int x = 1; x < VariablesGlobales.NumerodePlantasTotales; x++)
                {
                    GameObject prefabbloque;
                    //escalera
                    prefabbloque = Instantiate(Resources.Load("BLOQUES/MODULO0010")) as GameObject;
                    // The slot 3 block comes from MODULO0010 with "10" in field 0. Fields 0 to 7
                    // are filled in the same layout read from block records above, with the id in
                    // field 3 and field 7 in the pialturae position.
                    VariablesGlobales.bloques[x, 3, 0] = "10";
                    // PoneNombrealBloque sets VariablesGlobales.nombrebloque, which the next two
                    // statements copy into the object's name and field 1, so this call must come
                    // before them.
                    PoneNombrealBloque(prefabbloque, VariablesGlobales.IdActual, x, 3, 1);
                    prefabbloque.name = VariablesGlobales.nombrebloque;
                    VariablesGlobales.bloques[x, 3, 1] = VariablesGlobales.nombrebloque;
                    VariablesGlobales.bloques[x, 3, 2] = "0";
                    // Field 3 takes IdActual before it is incremented, so the three blocks on each
                    // floor receive consecutive ids.
                    VariablesGlobales.bloques[x, 3, 3] = VariablesGlobales.IdActual.ToString();
                    VariablesGlobales.bloques[x, 3, 4] = "1";
                    VariablesGlobales.bloques[x, 3, 5] = "1";
                    VariablesGlobales.bloques[x, 3, 6] = "500";
                    VariablesGlobales.bloques[x, 3, 7] = "0";
                    VariablesGlobales.IdActual = VariablesGlobales.IdActual + 1;
                    // PosicionaBloque fills posbloquex, posbloquey and posbloquez for this floor
                    // and slot, and the next statement applies them. Swapping the two would place
                    // the block at the previous block's coordinates.
                    PosicionaBloque(x, 3);
                    prefabbloque.transform.position = new Vector3(VariablesGlobales.posbloquex, VariablesGlobales.posbloquey, VariablesGlobales.posbloquez);//eje sorting

                    prefabbloque = Instantiate(Resources.Load("BLOQUES/MODULO0000")) as GameObject;
                    // Slot 4 repeats the same steps with MODULO0000 and code "00".
                    VariablesGlobales.bloques[x, 4, 0] = "00";
                    PoneNombrealBloque(prefabbloque, VariablesGlobales.IdActual, x, 4, 1);

                    prefabbloque.name = VariablesGlobales.nombrebloque;
                    VariablesGlobales.bloques[x, 4, 1] = VariablesGlobales.nombrebloque;
                    VariablesGlobales.bloques[x, 4, 2] = "0";
                    VariablesGlobales.bloques[x, 4, 3] = VariablesGlobales.IdActual.ToString();
                    VariablesGlobales.bloques[x, 4, 4] = "1";
                    VariablesGlobales.bloques[x, 4, 5] = "1";
                    VariablesGlobales.bloques[x, 4, 6] = "500";
                    VariablesGlobales.bloques[x, 4, 7] = "0";
                    VariablesGlobales.IdActual = VariablesGlobales.IdActual + 1;
                    PosicionaBloque(x, 4);
                    prefabbloque.transform.position = new Vector3(VariablesGlobales.posbloquex, VariablesGlobales.posbloquey, VariablesGlobales.posbloquez);//eje sorting

                    prefabbloque = Instantiate(Resources.Load("BLOQUES/MODULO0001")) as GameObject;
                    // Slot 5 uses MODULO0001 and code "01"; the three fallback blocks differ only
                    // in prefab, code and slot.
                    VariablesGlobales.bloques[x, 5, 0] = "01";
                    PoneNombrealBloque(prefabbloque, VariablesGlobales.IdActual, x, 5, 1);

                    prefabbloque.name = VariablesGlobales.nombrebloque;
                    VariablesGlobales.bloques[x, 5, 1] = VariablesGlobales.nombrebloque;
                    VariablesGlobales.bloques[x, 5, 2] = "0";
                    VariablesGlobales.bloques[x, 5, 3] = VariablesGlobales.IdActual.ToString();
                    VariablesGlobales.bloques[x, 5, 4] = "1";
                    VariablesGlobales.bloques[x, 5, 5] = "1";
                    VariablesGlobales.bloques[x, 5, 6] = "500";
                    VariablesGlobales.bloques[x, 5, 7] = "0";
                    VariablesGlobales.IdActual = VariablesGlobales.IdActual + 1;
                    PosicionaBloque(x, 5);
                    prefabbloque.transform.position = new Vector3(VariablesGlobales.posbloquex, VariablesGlobales.posbloquey, VariablesGlobales.posbloquez);
                }


            }

        }
        VariablesGlobales.BLOQUES = VariablesGlobales.stringFromfile;

        //puertadeentrada
        InicializaMatrizPuertasdeEntrada();
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "PUERT";
        resultado = CargaStringTexto(ficheronivel);
        if (resultado == true)
        {
            contadorlineas = 0;
            foreach (string line in VariablesGlobales.linesFromfile)
            {
                contadorlineas = contadorlineas + 1;

            }
            // Door records have puertadeentradaelementosdisponibles entries each, and fields 0 to
            // 24 are read, so each record is expected to hold at least 25 entries.
            int filas = contadorlineas / VariablesGlobales.puertadeentradaelementosdisponibles;
            int jjxn = 0;
            for (int fila = 0; fila < filas; fila++)
            {
                // planta is parsed only to set the selected floor later; the door matrix has no
                // floor dimension and is indexed by elemento alone.
                planta = int.Parse(VariablesGlobales.linesFromfile[jjxn + 1]);
                elemento = int.Parse(VariablesGlobales.linesFromfile[jjxn + 2]);

                VariablesGlobales.puertadeentrada[elemento, 0] = int.Parse(VariablesGlobales.linesFromfile[jjxn]);
                VariablesGlobales.puertadeentrada[elemento, 1] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 1]);
                VariablesGlobales.puertadeentrada[elemento, 2] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 2]);
                VariablesGlobales.puertadeentrada[elemento, 3] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 3]);
                VariablesGlobales.puertadeentrada[elemento, 4] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 4]);
                VariablesGlobales.puertadeentrada[elemento, 5] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 5]);
                VariablesGlobales.puertadeentrada[elemento, 6] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 6]);
                VariablesGlobales.puertadeentrada[elemento, 7] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 7]);
                VariablesGlobales.puertadeentrada[elemento, 8] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 8]);
                VariablesGlobales.puertadeentrada[elemento, 9] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 9]);
                VariablesGlobales.puertadeentrada[elemento, 10] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 10]);
                VariablesGlobales.puertadeentrada[elemento, 11] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 11]);
                VariablesGlobales.puertadeentrada[elemento, 12] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 12]);
                VariablesGlobales.puertadeentrada[elemento, 13] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 13]);
                VariablesGlobales.puertadeentrada[elemento, 14] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 14]);
                VariablesGlobales.puertadeentrada[elemento, 15] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 15]);
                VariablesGlobales.puertadeentrada[elemento, 16] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 16]);
                VariablesGlobales.puertadeentrada[elemento, 17] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 17]);
                VariablesGlobales.puertadeentrada[elemento, 18] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 18]);
                VariablesGlobales.puertadeentrada[elemento, 19] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 19]);
                VariablesGlobales.puertadeentrada[elemento, 20] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 20]);
                VariablesGlobales.puertadeentrada[elemento, 21] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 21]);
                VariablesGlobales.puertadeentrada[elemento, 22] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 22]);
                VariablesGlobales.puertadeentrada[elemento, 23] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 23]);
                VariablesGlobales.puertadeentrada[elemento, 24] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 24]);

                // The stride is applied right after the 25 reads, so any entries a record holds
                // beyond field 24 are skipped.
                jjxn = jjxn + VariablesGlobales.puertadeentradaelementosdisponibles;

                // A door is rebuilt only when field 4 is non-zero. The same test on field 4
                // decides creation for ventilation, lighting, ornaments, chairs and shelves below.
                if ((VariablesGlobales.puertadeentrada[elemento, 4] != 0))
                {
                    // The selection globals are filled from the row before CreaPuertaEntrada is
                    // called. PlantaSeleccionada and CasillaSeleccionada are written twice with
                    // equal values, because planta and elemento were parsed from fields 1 and 2.
                    VariablesGlobales.Dato9 = VariablesGlobales.puertadeentrada[elemento, 15];
                    VariablesGlobales.Dato10 = VariablesGlobales.puertadeentrada[elemento, 16];
                    VariablesGlobales.Dato11 = VariablesGlobales.puertadeentrada[elemento, 17];
                    VariablesGlobales.PlantaSeleccionada = VariablesGlobales.puertadeentrada[elemento, 1];
                    VariablesGlobales.CasillaSeleccionada = VariablesGlobales.puertadeentrada[elemento, 2];
                    VariablesGlobales.ItemActualSeleccionado = VariablesGlobales.puertadeentrada[elemento, 3];
                    VariablesGlobales.CategoriaActual = VariablesGlobales.puertadeentrada[elemento, 4];
                    VariablesGlobales.TipodeGeneroActual = VariablesGlobales.puertadeentrada[elemento, 5];
                    VariablesGlobales.CasillasActualSeleccionado = VariablesGlobales.puertadeentrada[elemento, 6];
                    VariablesGlobales.PrecioEstanteriaActualSeleccionado = VariablesGlobales.puertadeentrada[elemento, 9];
                    VariablesGlobales.CapacidadEstanteriaActualSeleccionado = VariablesGlobales.puertadeentrada[elemento, 7];

                    VariablesGlobales.IncrementoGeneroaComprar = VariablesGlobales.puertadeentrada[elemento, 11];
                    VariablesGlobales.MarcaActual = VariablesGlobales.puertadeentrada[elemento, 10];
                    VariablesGlobales.ContenidoEstanteriaActualSeleccionado = VariablesGlobales.puertadeentrada[elemento, 8];
                    VariablesGlobales.TiempodecreacionEstanteriaActual = VariablesGlobales.puertadeentrada[elemento, 12];
                    VariablesGlobales.indiceactualestanteria = VariablesGlobales.puertadeentrada[elemento, 0];
                    VariablesGlobales.PlantaSeleccionada = planta;
                    VariablesGlobales.CasillaSeleccionada = elemento;
                    int mitemp = VariablesGlobales.puertadeentrada[elemento, 8];
                    // Only some globals are passed as arguments; others, such as Dato9 to Dato11,
                    // MarcaActual and IncrementoGeneroaComprar, remain set in VariablesGlobales
                    // during the call. Field 8 is passed through mitemp.
                    CreaPuertaEntrada(elemento, VariablesGlobales.indiceactualestanteria, VariablesGlobales.ItemActualSeleccionado, VariablesGlobales.CategoriaActual, VariablesGlobales.TipodeGeneroActual, VariablesGlobales.CasillasActualSeleccionado, VariablesGlobales.CapacidadEstanteriaActualSeleccionado, VariablesGlobales.PrecioEstanteriaActualSeleccionado, mitemp, VariablesGlobales.TiempodecreacionEstanteriaActual);
                }

            }

        }
        VariablesGlobales.PUERTASDEENTRADA = VariablesGlobales.stringFromfile;

        //carga escaleras
        InicializaEscaleras();
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "ESCA";
        resultado = CargaStringTexto(ficheronivel);
        if (resultado == true)
        {
            contadorlineas = 0;
            foreach (string line in VariablesGlobales.linesFromfile)
            {
                contadorlineas = contadorlineas + 1;

            }
            // Escalator records have longitudmatrizescaleras entries each, and fields 0 to 19 are
            // stored as strings.
            int filas = contadorlineas / VariablesGlobales.longitudmatrizescaleras;
            int jjxn = 0;
            for (int fila = 0; fila < filas; fila++)
            {
                // Escalator values use the same character positions as block values (8-9 for the
                // floor, 11-12 for the slot), so this entry must be at least 13 characters long.
                string resultadoelementoescalera = VariablesGlobales.linesFromfile[jjxn + 1];
                planta = int.Parse(resultadoelementoescalera.Substring(8, 2));
                elemento = int.Parse(resultadoelementoescalera.Substring(11, 2));

                VariablesGlobales.escaleras[planta, elemento, 0] = VariablesGlobales.linesFromfile[jjxn];
                VariablesGlobales.escaleras[planta, elemento, 1] = VariablesGlobales.linesFromfile[jjxn + 1];
                VariablesGlobales.escaleras[planta, elemento, 2] = VariablesGlobales.linesFromfile[jjxn + 2];
                VariablesGlobales.escaleras[planta, elemento, 3] = VariablesGlobales.linesFromfile[jjxn + 3];
                VariablesGlobales.escaleras[planta, elemento, 4] = VariablesGlobales.linesFromfile[jjxn + 4];
                VariablesGlobales.escaleras[planta, elemento, 5] = VariablesGlobales.linesFromfile[jjxn + 5];
                VariablesGlobales.escaleras[planta, elemento, 6] = VariablesGlobales.linesFromfile[jjxn + 6];
                VariablesGlobales.escaleras[planta, elemento, 7] = VariablesGlobales.linesFromfile[jjxn + 7];
                VariablesGlobales.escaleras[planta, elemento, 8] = VariablesGlobales.linesFromfile[jjxn + 8];
                VariablesGlobales.escaleras[planta, elemento, 9] = VariablesGlobales.linesFromfile[jjxn + 9];
                VariablesGlobales.escaleras[planta, elemento, 10] = VariablesGlobales.linesFromfile[jjxn + 10];
                VariablesGlobales.escaleras[planta, elemento, 11] = VariablesGlobales.linesFromfile[jjxn + 11];
                VariablesGlobales.escaleras[planta, elemento, 12] = VariablesGlobales.linesFromfile[jjxn + 12];
                VariablesGlobales.escaleras[planta, elemento, 13] = VariablesGlobales.linesFromfile[jjxn + 13];
                VariablesGlobales.escaleras[planta, elemento, 14] = VariablesGlobales.linesFromfile[jjxn + 14];
                VariablesGlobales.escaleras[planta, elemento, 15] = VariablesGlobales.linesFromfile[jjxn + 15];
                VariablesGlobales.escaleras[planta, elemento, 16] = VariablesGlobales.linesFromfile[jjxn + 16];
                VariablesGlobales.escaleras[planta, elemento, 17] = VariablesGlobales.linesFromfile[jjxn + 17];
                VariablesGlobales.escaleras[planta, elemento, 18] = VariablesGlobales.linesFromfile[jjxn + 18];
                VariablesGlobales.escaleras[planta, elemento, 19] = VariablesGlobales.linesFromfile[jjxn + 19];

                jjxn = jjxn + VariablesGlobales.longitudmatrizescaleras;

                // An escalator is built only when field 0 is non-null and non-empty, and that test
                // is made on the stored string rather than on a parsed number.
                if ((VariablesGlobales.escaleras[planta, elemento, 0] != null) && (VariablesGlobales.escaleras[planta, elemento, 0] != string.Empty))
                {
                    // Field 8 goes to TiempodecreacionEstanteriaActual and field 3 to
                    // indiceactualestanteria before creation. Fields 5 and 4 are passed as
                    // caracteristicas and estado, and field 6 as operativa.
                    VariablesGlobales.TiempodecreacionEstanteriaActual = int.Parse(VariablesGlobales.escaleras[planta, elemento, 8]);
                    string instanciaem = VariablesGlobales.escaleras[planta, elemento, 0];
                    string rotacionem = VariablesGlobales.escaleras[planta, elemento, 2];
                    int idem = int.Parse(VariablesGlobales.escaleras[planta, elemento, 3]);
                    VariablesGlobales.indiceactualestanteria = idem;
                    int caracteristicasem = int.Parse(VariablesGlobales.escaleras[planta, elemento, 5]);
                    int estadoem = int.Parse(VariablesGlobales.escaleras[planta, elemento, 4]);
                    int operativaem = int.Parse(VariablesGlobales.escaleras[planta, elemento, 6]);
                    VariablesGlobales.PlantaSeleccionada = planta;
                    VariablesGlobales.CasillaSeleccionada = elemento;
                    CreaEscaleraMecanica(instanciaem, planta, elemento, idem, caracteristicasem, estadoem, operativaem);

                }
            }

        }
        VariablesGlobales.ESCALERAS = VariablesGlobales.stringFromfile;

        //carga logros
        InicializaLogros();
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "LOGR";
        resultado = CargaStringTexto(ficheronivel);
        if (resultado == true)
        {
            // Achievement rows start at 1: logros[n, 2] takes index n-1 of the file, so index 0
            // fills row 1.
            contadorlineas = 1;
            foreach (string line in VariablesGlobales.linesFromfile)
            {

                // An empty entry stores "0" and writes a debug log naming the row, instead of
                // leaving the value the initialiser set.
                if (VariablesGlobales.linesFromfile[contadorlineas - 1] == string.Empty)
                {
                    VariablesGlobales.logros[contadorlineas, 2] = "0";
                    Debug.Log("no detecta valor del logro " + contadorlineas);
                }

                else
                {
                    VariablesGlobales.logros[contadorlineas, 2] = VariablesGlobales.linesFromfile[contadorlineas - 1];
                }
                contadorlineas = contadorlineas + 1;
                // The loop stops once numerodelogrostotales rows are filled; with 40 achievements,
                // rows 1 to 40 are set and the counter reaches 41. A shorter file ends the loop
                // earlier, and later rows keep what InicializaLogros set.
                if (contadorlineas == VariablesGlobales.numerodelogrostotales + 1)
                {
                    break;
                }
            }

        }
        VariablesGlobales.LOGROS = VariablesGlobales.stringFromfile;

        // estapartidaesunnuevodia is set outside this method. When it is true, DIASJUGADOS rises
        // by one and GuardaPlayerPrefsenFicheroGUAR is called straight away, before the remaining
        // files are loaded.
        if (VariablesGlobales.estapartidaesunnuevodia == true)
        {
            VariablesGlobales.DIASJUGADOS++;
            // The call goes through the moduloscomunes component found on the LevelControl object
            // rather than through this instance, and it needs that object to exist.
            GameObject.Find("LevelControl").GetComponent<moduloscomunes>().GuardaPlayerPrefsenFicheroGUAR();


            // The thresholds are tested independently, so one day can meet several of them; with
            // DIASJUGADOS 16, achievements 8, 14 and 22 are each activated. On every later new
            // day, ActivaLogroConseguido is called again for each threshold already passed.
            if (VariablesGlobales.DIASJUGADOS >= 3)
            {
                ActivaLogroConseguido(8);
            }
            if (VariablesGlobales.DIASJUGADOS >= 7)
            {
                ActivaLogroConseguido(14);
            }
            if (VariablesGlobales.DIASJUGADOS >= 15)
            {
                ActivaLogroConseguido(22);
            }
            if (VariablesGlobales.DIASJUGADOS >= 25)
            {
                ActivaLogroConseguido(28);
            }

        }

        //carga ventilacion
        InicializaMatrizVentilacion();
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "VENT";
        resultado = CargaStringTexto(ficheronivel);
        if (resultado == true)
        {
            contadorlineas = 0;
            foreach (string line in VariablesGlobales.linesFromfile)
            {
                contadorlineas = contadorlineas + 1;
            }
            // Ventilation records use longitudmatrizornamentacion as their width, the same width
            // used for lighting, ornaments and chairs below.
            int filas = contadorlineas / VariablesGlobales.longitudmatrizornamentacion;
            int jjxn = 0;
            for (int fila = 0; fila < filas; fila++)
            {
                // Floor and slot come from fields 1 and 2 and address the three-dimensional
                // ventilacion matrix, so records are placed by position, not by order.
                planta = int.Parse(VariablesGlobales.linesFromfile[jjxn + 1]);
                elemento = int.Parse(VariablesGlobales.linesFromfile[jjxn + 2]);

                VariablesGlobales.ventilacion[planta, elemento, 0] = int.Parse(VariablesGlobales.linesFromfile[jjxn]);
                VariablesGlobales.ventilacion[planta, elemento, 1] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 1]);
                VariablesGlobales.ventilacion[planta, elemento, 2] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 2]);
                VariablesGlobales.ventilacion[planta, elemento, 3] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 3]);
                VariablesGlobales.ventilacion[planta, elemento, 4] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 4]);
                VariablesGlobales.ventilacion[planta, elemento, 5] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 5]);
                VariablesGlobales.ventilacion[planta, elemento, 6] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 6]);
                VariablesGlobales.ventilacion[planta, elemento, 7] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 7]);
                VariablesGlobales.ventilacion[planta, elemento, 8] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 8]);
                VariablesGlobales.ventilacion[planta, elemento, 9] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 9]);
                VariablesGlobales.ventilacion[planta, elemento, 10] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 10]);
                VariablesGlobales.ventilacion[planta, elemento, 11] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 11]);
                VariablesGlobales.ventilacion[planta, elemento, 12] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 12]);
                VariablesGlobales.ventilacion[planta, elemento, 13] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 13]);
                VariablesGlobales.ventilacion[planta, elemento, 14] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 14]);
                VariablesGlobales.ventilacion[planta, elemento, 15] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 15]);
                VariablesGlobales.ventilacion[planta, elemento, 16] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 16]);
                VariablesGlobales.ventilacion[planta, elemento, 17] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 17]);
                VariablesGlobales.ventilacion[planta, elemento, 18] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 18]);
                VariablesGlobales.ventilacion[planta, elemento, 19] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 19]);

                jjxn = jjxn + VariablesGlobales.longitudmatrizornamentacion;


                // Only a non-zero field 4 instantiates a prefab; records with 0 there are stored
                // in the matrix but create no object.
                if ((VariablesGlobales.ventilacion[planta, elemento, 4] != 0))
                {
                    // The selection globals mirror this record before the prefab is built, and
                    // they remain set to this object after the loop moves on.
                    VariablesGlobales.indiceactualestanteria = VariablesGlobales.ventilacion[planta, elemento, 0];
                    VariablesGlobales.PlantaSeleccionada = VariablesGlobales.ventilacion[planta, elemento, 1];
                    VariablesGlobales.CasillaSeleccionada = VariablesGlobales.ventilacion[planta, elemento, 2];
                    VariablesGlobales.ItemActualSeleccionado = VariablesGlobales.ventilacion[planta, elemento, 3];
                    VariablesGlobales.CategoriaActual = VariablesGlobales.ventilacion[planta, elemento, 4];
                    VariablesGlobales.TipodeGeneroActual = VariablesGlobales.ventilacion[planta, elemento, 5];
                    VariablesGlobales.CasillasActualSeleccionado = VariablesGlobales.ventilacion[planta, elemento, 6];
                    VariablesGlobales.PrecioEstanteriaActualSeleccionado = VariablesGlobales.ventilacion[planta, elemento, 9];
                    VariablesGlobales.CapacidadEstanteriaActualSeleccionado = VariablesGlobales.ventilacion[planta, elemento, 7];
                    VariablesGlobales.IncrementoGeneroaComprar = VariablesGlobales.ventilacion[planta, elemento, 11];
                    VariablesGlobales.MarcaActual = VariablesGlobales.ventilacion[planta, elemento, 10];
                    VariablesGlobales.ContenidoEstanteriaActualSeleccionado = VariablesGlobales.ventilacion[planta, elemento, 8];
                    VariablesGlobales.TiempodecreacionEstanteriaActual = VariablesGlobales.ventilacion[planta, elemento, 12];
                    // The prefab path is texturasventilacion indexed by field 3. Resources.Load
                    // returns null when no asset exists at that path, and Instantiate then throws.
                    ItemPrefab = (GameObject)Instantiate(Resources.Load(VariablesGlobales.texturasventilacion[VariablesGlobales.ventilacion[planta, elemento, 3]]), Vector3.zero, Quaternion.identity);
                    spritem = ItemPrefab.GetComponent<SpriteRenderer>().sprite;
                    // Width in world units is pixel width divided by pixelsPerUnit, times the x
                    // scale; a 200-pixel sprite at 100 pixels per unit and scale 1 is 2 units
                    // wide.
                    spriteWidth = spritem.textureRect.width / spritem.pixelsPerUnit * ItemPrefab.transform.localScale.x;
                    spriteHeight = spritem.textureRect.height / spritem.pixelsPerUnit * ItemPrefab.transform.localScale.y;
                    // The anchor renderer is looked up under the child named anclaje, so a prefab
                    // without that child fails here.
                    spriteanclaje = ItemPrefab.transform.FindChild("anclaje").GetComponentInChildren<SpriteRenderer>();

                    // The object is centred on its slot: x starts at -limiteplantas, moves one
                    // unit per slot and adds half the width. With limiteplantas 30, slot 5 and
                    // width 2, x is -30 + 5 + 1 = -24.
                    posix = -VariablesGlobales.limiteplantas + elemento + spriteWidth / 2;
                    // Each floor above the first adds alturaporplanta to
                    // plantayinicialventilacion; floor 3 with a floor height of 4 sits 8 units
                    // above floor 1.
                    float posiy = VariablesGlobales.plantayinicialventilacion + (planta - 1) * VariablesGlobales.alturaporplanta;

                    ItemPrefab.transform.position = new Vector3(posix, posiy, 0);
                    VariablesGlobales.arrastrandoitem = false;
                    spriteanclaje.sortingLayerName = "estructura";
                    spriteanclaje.sortingOrder = -1;
                    // Alpha 0 makes the anchor sprite fully transparent, so the anchor stays on
                    // the object but is not visible after loading.
                    spriteanclaje.color = new Color(0.0f, 255f, 0.0f, 0.0f);
                    // PoneNombrealObjeto names the instance from the record id, floor and slot,
                    // which lets later name-based lookups find it.
                    PoneNombrealObjeto(ItemPrefab, VariablesGlobales.ventilacion[planta, elemento, 0], planta, elemento);
                    VariablesGlobales.IdActualSeleccionado = VariablesGlobales.ventilacion[planta, elemento, 0];
                    VariablesGlobales.cantidadactualgeneroestanteria = VariablesGlobales.ventilacion[planta, elemento, 8];
                    VariablesGlobales.capacidadactualestanteria = VariablesGlobales.ventilacion[planta, elemento, 7];
                }
            }
        }
        VariablesGlobales.VENTILACION = VariablesGlobales.stringFromfile;

        //carga empleados
        InicializaMatrizEmpleados();
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "EMPL";
        resultado = CargaStringTexto(ficheronivel);
        if (resultado == true)
        {
            contadorlineas = 0;
            foreach (string line in VariablesGlobales.linesFromfile)
            {
                contadorlineas = contadorlineas + 1;

            }
            // The employee count comes from the file's line count and replaces the header value.
            // For example, 52 entries with a width of 25 give 2 employees, and the 2 leftover
            // entries are ignored.
            VariablesGlobales.NumerodeEmpleadosExistentes = Mathf.FloorToInt(contadorlineas / VariablesGlobales.longitudmatrizempleados);
            int jjxn = 0;
            // Employee rows are filled from 1 upward, row 0 is not touched here, and the last row
            // filled is NumerodeEmpleadosExistentes.
            for (int fila = 1; fila < VariablesGlobales.NumerodeEmpleadosExistentes + 1; fila++)
            {
                VariablesGlobales.empleados[fila, 0] = int.Parse(VariablesGlobales.linesFromfile[jjxn]);
                VariablesGlobales.empleados[fila, 1] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 1]);
                VariablesGlobales.empleados[fila, 2] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 2]);
                VariablesGlobales.empleados[fila, 3] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 3]);
                VariablesGlobales.empleados[fila, 4] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 4]);
                VariablesGlobales.empleados[fila, 5] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 5]);
                VariablesGlobales.empleados[fila, 6] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 6]);
                VariablesGlobales.empleados[fila, 7] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 7]);
                VariablesGlobales.empleados[fila, 8] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 8]);
                VariablesGlobales.empleados[fila, 9] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 9]);
                VariablesGlobales.empleados[fila, 10] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 10]);
                VariablesGlobales.empleados[fila, 11] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 11]);
                VariablesGlobales.empleados[fila, 12] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 12]);
                VariablesGlobales.empleados[fila, 13] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 13]);
                VariablesGlobales.empleados[fila, 14] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 14]);
                VariablesGlobales.empleados[fila, 15] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 15]);
                VariablesGlobales.empleados[fila, 16] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 16]);
                VariablesGlobales.empleados[fila, 17] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 17]);
                VariablesGlobales.empleados[fila, 18] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 18]);
                VariablesGlobales.empleados[fila, 19] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 19]);
                VariablesGlobales.empleados[fila, 20] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 20]);
                VariablesGlobales.empleados[fila, 21] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 21]);
                VariablesGlobales.empleados[fila, 22] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 22]);
                VariablesGlobales.empleados[fila, 23] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 23]);
                VariablesGlobales.empleados[fila, 24] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 24]);
                jjxn = jjxn + VariablesGlobales.longitudmatrizempleados;
                // Before each CreaEmpleado call, IdPersonajeActual is set to the row,
                // TiempodecreacionEstanteriaActual to field 8, and EmpleadoNuevo to false.
                // CreaEmpleado then receives the row, field 19 and true.
                VariablesGlobales.IdPersonajeActual = fila;
                VariablesGlobales.TiempodecreacionEstanteriaActual = VariablesGlobales.empleados[fila, 8];




                VariablesGlobales.EmpleadoNuevo = false;
                CreaEmpleado(fila, VariablesGlobales.empleados[fila, 19], true);
            }


        }
        VariablesGlobales.EMPLEADOS = VariablesGlobales.stringFromfile;

        //ornamentación
        //carga iluminación
        InicializaMatrizIluminacion();
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "ILUM";
        resultado = CargaStringTexto(ficheronivel);
        if (resultado == true)
        {
            contadorlineas = 0;
            foreach (string line in VariablesGlobales.linesFromfile)
            {
                contadorlineas = contadorlineas + 1;
            }

            // Lighting uses the shared ornament record width and the same floor and slot
            // addressing as ventilation.
            int filas = contadorlineas / VariablesGlobales.longitudmatrizornamentacion;
            int jjxn = 0;
            for (int fila = 0; fila < filas; fila++)
            {
                planta = int.Parse(VariablesGlobales.linesFromfile[jjxn + 1]);
                elemento = int.Parse(VariablesGlobales.linesFromfile[jjxn + 2]);

                VariablesGlobales.iluminacion[planta, elemento, 0] = int.Parse(VariablesGlobales.linesFromfile[jjxn]);
                VariablesGlobales.iluminacion[planta, elemento, 1] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 1]);
                VariablesGlobales.iluminacion[planta, elemento, 2] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 2]);
                VariablesGlobales.iluminacion[planta, elemento, 3] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 3]);
                VariablesGlobales.iluminacion[planta, elemento, 4] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 4]);
                VariablesGlobales.iluminacion[planta, elemento, 5] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 5]);
                VariablesGlobales.iluminacion[planta, elemento, 6] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 6]);
                VariablesGlobales.iluminacion[planta, elemento, 7] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 7]);
                VariablesGlobales.iluminacion[planta, elemento, 8] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 8]);
                VariablesGlobales.iluminacion[planta, elemento, 9] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 9]);
                VariablesGlobales.iluminacion[planta, elemento, 10] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 10]);
                VariablesGlobales.iluminacion[planta, elemento, 11] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 11]);
                VariablesGlobales.iluminacion[planta, elemento, 12] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 12]);
                VariablesGlobales.iluminacion[planta, elemento, 13] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 13]);
                VariablesGlobales.iluminacion[planta, elemento, 14] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 14]);
                VariablesGlobales.iluminacion[planta, elemento, 15] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 15]);
                VariablesGlobales.iluminacion[planta, elemento, 16] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 16]);
                VariablesGlobales.iluminacion[planta, elemento, 17] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 17]);
                VariablesGlobales.iluminacion[planta, elemento, 18] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 18]);
                VariablesGlobales.iluminacion[planta, elemento, 19] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 19]);

                jjxn = jjxn + VariablesGlobales.longitudmatrizornamentacion;
                // As in the other sections, a non-zero field 4 decides creation. Dato9 to Dato11
                // are taken from fields 15 to 17 before the prefab is built.
                if ((VariablesGlobales.iluminacion[planta, elemento, 4] != 0))
                {
                    VariablesGlobales.Dato9 = VariablesGlobales.iluminacion[planta, elemento, 15];
                    VariablesGlobales.Dato10 = VariablesGlobales.iluminacion[planta, elemento, 16];
                    VariablesGlobales.Dato11 = VariablesGlobales.iluminacion[planta, elemento, 17];
                    VariablesGlobales.indiceactualestanteria = VariablesGlobales.iluminacion[planta, elemento, 0];
                    VariablesGlobales.PlantaSeleccionada = VariablesGlobales.iluminacion[planta, elemento, 1];
                    VariablesGlobales.CasillaSeleccionada = VariablesGlobales.iluminacion[planta, elemento, 2];
                    VariablesGlobales.ItemActualSeleccionado = VariablesGlobales.iluminacion[planta, elemento, 3];
                    VariablesGlobales.CategoriaActual = VariablesGlobales.iluminacion[planta, elemento, 4];
                    VariablesGlobales.TipodeGeneroActual = VariablesGlobales.iluminacion[planta, elemento, 5];
                    VariablesGlobales.CasillasActualSeleccionado = VariablesGlobales.iluminacion[planta, elemento, 6];
                    VariablesGlobales.PrecioEstanteriaActualSeleccionado = VariablesGlobales.iluminacion[planta, elemento, 9];
                    VariablesGlobales.CapacidadEstanteriaActualSeleccionado = VariablesGlobales.iluminacion[planta, elemento, 7];
                    VariablesGlobales.IncrementoGeneroaComprar = VariablesGlobales.iluminacion[planta, elemento, 11];
                    VariablesGlobales.MarcaActual = VariablesGlobales.iluminacion[planta, elemento, 10];
                    VariablesGlobales.ContenidoEstanteriaActualSeleccionado = VariablesGlobales.iluminacion[planta, elemento, 8];
                    VariablesGlobales.TiempodecreacionEstanteriaActual = VariablesGlobales.iluminacion[planta, elemento, 12];

                    // Lighting prefabs come from texturasiluminacion. They use
                    // plantayinicialiluminacion as the base height and go on the iluminacion
                    // sorting layer; otherwise placement matches ventilation.
                    ItemPrefab = (GameObject)Instantiate(Resources.Load(VariablesGlobales.texturasiluminacion[VariablesGlobales.iluminacion[planta, elemento, 3]]), Vector3.zero, Quaternion.identity);
                    spritem = ItemPrefab.GetComponent<SpriteRenderer>().sprite;
                    spriteWidth = spritem.textureRect.width / spritem.pixelsPerUnit * ItemPrefab.transform.localScale.x;
                    spriteHeight = spritem.textureRect.height / spritem.pixelsPerUnit * ItemPrefab.transform.localScale.y;
                    spriteanclaje = ItemPrefab.transform.FindChild("anclaje").GetComponentInChildren<SpriteRenderer>();
                    posix = -VariablesGlobales.limiteplantas + elemento + spriteWidth / 2;
                    float posiy = VariablesGlobales.plantayinicialiluminacion + (planta - 1) * VariablesGlobales.alturaporplanta;

                    ItemPrefab.transform.position = new Vector3(posix, posiy, 0);
                    VariablesGlobales.arrastrandoitem = false;
                    spriteanclaje.sortingLayerName = "iluminacion";
                    spriteanclaje.sortingOrder = -1;
                    spriteanclaje.color = new Color(0.0f, 255f, 0.0f, 0.0f);
                    PoneNombrealObjeto(ItemPrefab, VariablesGlobales.iluminacion[planta, elemento, 0], planta, elemento);
                    VariablesGlobales.IdActualSeleccionado = VariablesGlobales.iluminacion[planta, elemento, 0];
                    VariablesGlobales.cantidadactualgeneroestanteria = VariablesGlobales.iluminacion[planta, elemento, 8];
                    VariablesGlobales.capacidadactualestanteria = VariablesGlobales.iluminacion[planta, elemento, 7];

                }
            }
        }
        VariablesGlobales.ILUMINACION = VariablesGlobales.stringFromfile;

        //carga ornamentacion
        InicializaMatrizOrnamentacion();
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "ORNA";
        resultado = CargaStringTexto(ficheronivel);
        if (resultado == true)
        {
            contadorlineas = 0;
            foreach (string line in VariablesGlobales.linesFromfile)
            {
                contadorlineas = contadorlineas + 1;
            }
            // Ornament records use the same width and floor and slot addressing as ventilation and
            // lighting.
            int filas = contadorlineas / VariablesGlobales.longitudmatrizornamentacion;
            int jjxn = 0;
            for (int fila = 0; fila < filas; fila++)
            {
                planta = int.Parse(VariablesGlobales.linesFromfile[jjxn + 1]);
                elemento = int.Parse(VariablesGlobales.linesFromfile[jjxn + 2]);

                VariablesGlobales.ornamentacion[planta, elemento, 0] = int.Parse(VariablesGlobales.linesFromfile[jjxn]);
                VariablesGlobales.ornamentacion[planta, elemento, 1] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 1]);
                VariablesGlobales.ornamentacion[planta, elemento, 2] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 2]);
                VariablesGlobales.ornamentacion[planta, elemento, 3] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 3]);
                VariablesGlobales.ornamentacion[planta, elemento, 4] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 4]);
                VariablesGlobales.ornamentacion[planta, elemento, 5] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 5]);
                VariablesGlobales.ornamentacion[planta, elemento, 6] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 6]);
                VariablesGlobales.ornamentacion[planta, elemento, 7] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 7]);
                VariablesGlobales.ornamentacion[planta, elemento, 8] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 8]);
                VariablesGlobales.ornamentacion[planta, elemento, 9] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 9]);
                VariablesGlobales.ornamentacion[planta, elemento, 10] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 10]);
                VariablesGlobales.ornamentacion[planta, elemento, 11] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 11]);
                VariablesGlobales.ornamentacion[planta, elemento, 12] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 12]);
                VariablesGlobales.ornamentacion[planta, elemento, 13] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 13]);
                VariablesGlobales.ornamentacion[planta, elemento, 14] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 14]);
                VariablesGlobales.ornamentacion[planta, elemento, 15] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 15]);
                VariablesGlobales.ornamentacion[planta, elemento, 16] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 16]);
                VariablesGlobales.ornamentacion[planta, elemento, 17] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 17]);
                VariablesGlobales.ornamentacion[planta, elemento, 18] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 18]);
                VariablesGlobales.ornamentacion[planta, elemento, 19] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 19]);

                jjxn = jjxn + VariablesGlobales.longitudmatrizornamentacion;


                if ((VariablesGlobales.ornamentacion[planta, elemento, 4] != 0))
                {
                    VariablesGlobales.Dato9 = VariablesGlobales.ornamentacion[planta, elemento, 15];
                    VariablesGlobales.Dato10 = VariablesGlobales.ornamentacion[planta, elemento, 16];
                    VariablesGlobales.Dato11 = VariablesGlobales.ornamentacion[planta, elemento, 17];
                    VariablesGlobales.indiceactualestanteria = VariablesGlobales.ornamentacion[planta, elemento, 0];
                    VariablesGlobales.PlantaSeleccionada = VariablesGlobales.ornamentacion[planta, elemento, 1];
                    VariablesGlobales.CasillaSeleccionada = VariablesGlobales.ornamentacion[planta, elemento, 2];
                    VariablesGlobales.ItemActualSeleccionado = VariablesGlobales.ornamentacion[planta, elemento, 3];
                    VariablesGlobales.CategoriaActual = VariablesGlobales.ornamentacion[planta, elemento, 4];
                    VariablesGlobales.TipodeGeneroActual = VariablesGlobales.ornamentacion[planta, elemento, 5];
                    VariablesGlobales.CasillasActualSeleccionado = VariablesGlobales.ornamentacion[planta, elemento, 6];
                    VariablesGlobales.PrecioEstanteriaActualSeleccionado = VariablesGlobales.ornamentacion[planta, elemento, 9];
                    VariablesGlobales.CapacidadEstanteriaActualSeleccionado = VariablesGlobales.ornamentacion[planta, elemento, 7];
                    VariablesGlobales.IncrementoGeneroaComprar = VariablesGlobales.ornamentacion[planta, elemento, 11];
                    VariablesGlobales.MarcaActual = VariablesGlobales.ornamentacion[planta, elemento, 10];
                    VariablesGlobales.ContenidoEstanteriaActualSeleccionado = VariablesGlobales.ornamentacion[planta, elemento, 8];
                    VariablesGlobales.TiempodecreacionEstanteriaActual = VariablesGlobales.ornamentacion[planta, elemento, 12];
                    // Ornament prefabs come from texturasornamentacion indexed by field 3.
                    ItemPrefab = (GameObject)Instantiate(Resources.Load(VariablesGlobales.texturasornamentacion[VariablesGlobales.ornamentacion[planta, elemento, 3]]), Vector3.zero, Quaternion.identity);
                    spritem = ItemPrefab.GetComponent<SpriteRenderer>().sprite;
                    spriteWidth = spritem.textureRect.width / spritem.pixelsPerUnit * ItemPrefab.transform.localScale.x;
                    spriteHeight = spritem.textureRect.height / spritem.pixelsPerUnit * ItemPrefab.transform.localScale.y;
                    spriteanclaje = ItemPrefab.transform.FindChild("anclaje").GetComponentInChildren<SpriteRenderer>();
                    // With VERSIONANTERIORA119 true, desplazamiento cancels limiteplantas, so x
                    // becomes -27 + slot + half width whatever limiteplantas is; slot 4 with width
                    // 2 gives -22. Otherwise x is computed as in ventilation.
                    if (VERSIONANTERIORA119 == true)
                    {
                        int desplazamiento = VariablesGlobales.limiteplantas - 27;
                        posix = -VariablesGlobales.limiteplantas + desplazamiento + elemento + spriteWidth / 2;
                    }
                    else
                    {
                        posix = -VariablesGlobales.limiteplantas + elemento + spriteWidth / 2;
                    }

                    // The base height here is plantayinicialornamentacion, and each floor above
                    // the first adds alturaporplanta.
                    float posiy = VariablesGlobales.plantayinicialornamentacion + (planta - 1) * VariablesGlobales.alturaporplanta;

                    ItemPrefab.transform.position = new Vector3(posix, posiy, 0);
                    VariablesGlobales.arrastrandoitem = false;
                    spriteanclaje.sortingLayerName = "ornamentacion";
                    spriteanclaje.sortingOrder = -1;
                    spriteanclaje.color = new Color(0.0f, 255f, 0.0f, 0.0f);
                    PoneNombrealObjeto(ItemPrefab, VariablesGlobales.ornamentacion[planta, elemento, 0], planta, elemento);
                    VariablesGlobales.IdActualSeleccionado = VariablesGlobales.ornamentacion[planta, elemento, 0];
                    VariablesGlobales.cantidadactualgeneroestanteria = VariablesGlobales.ornamentacion[planta, elemento, 8];
                    VariablesGlobales.capacidadactualestanteria = VariablesGlobales.ornamentacion[planta, elemento, 7];
                }
            }
        }
        VariablesGlobales.ORNAMENTACION = VariablesGlobales.stringFromfile;

        //carga sillasymesas
        InicializaMatrizOrnamentacionSillasMesas();
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "SILLA";
        resultado = CargaStringTexto(ficheronivel);
        if (resultado == true)
        {
            contadorlineas = 0;
            foreach (string line in VariablesGlobales.linesFromfile)
            {
                contadorlineas = contadorlineas + 1;
            }
            // Chair and table records share the ornament record width and are stored in
            // sillasmesas by floor and slot.
            int filas = contadorlineas / VariablesGlobales.longitudmatrizornamentacion;
            int jjxn = 0;
            for (int fila = 0; fila < filas; fila++)
            {
                planta = int.Parse(VariablesGlobales.linesFromfile[jjxn + 1]);
                elemento = int.Parse(VariablesGlobales.linesFromfile[jjxn + 2]);

                VariablesGlobales.sillasmesas[planta, elemento, 0] = int.Parse(VariablesGlobales.linesFromfile[jjxn]);
                VariablesGlobales.sillasmesas[planta, elemento, 1] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 1]);
                VariablesGlobales.sillasmesas[planta, elemento, 2] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 2]);
                VariablesGlobales.sillasmesas[planta, elemento, 3] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 3]);
                VariablesGlobales.sillasmesas[planta, elemento, 4] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 4]);
                VariablesGlobales.sillasmesas[planta, elemento, 5] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 5]);
                VariablesGlobales.sillasmesas[planta, elemento, 6] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 6]);
                VariablesGlobales.sillasmesas[planta, elemento, 7] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 7]);
                VariablesGlobales.sillasmesas[planta, elemento, 8] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 8]);
                VariablesGlobales.sillasmesas[planta, elemento, 9] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 9]);
                VariablesGlobales.sillasmesas[planta, elemento, 10] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 10]);
                VariablesGlobales.sillasmesas[planta, elemento, 11] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 11]);
                VariablesGlobales.sillasmesas[planta, elemento, 12] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 12]);
                VariablesGlobales.sillasmesas[planta, elemento, 13] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 13]);
                VariablesGlobales.sillasmesas[planta, elemento, 14] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 14]);
                VariablesGlobales.sillasmesas[planta, elemento, 15] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 15]);
                VariablesGlobales.sillasmesas[planta, elemento, 16] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 16]);
                VariablesGlobales.sillasmesas[planta, elemento, 17] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 17]);
                VariablesGlobales.sillasmesas[planta, elemento, 18] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 18]);
                VariablesGlobales.sillasmesas[planta, elemento, 19] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 19]);

                jjxn = jjxn + VariablesGlobales.longitudmatrizornamentacion;


                if ((VariablesGlobales.sillasmesas[planta, elemento, 4] != 0))
                {
                    //eliminamos todos los comensales antes de empezar
                    VariablesGlobales.Dato9 = VariablesGlobales.sillasmesas[planta, elemento, 15];
                    VariablesGlobales.Dato10 = VariablesGlobales.sillasmesas[planta, elemento, 16];
                    VariablesGlobales.Dato11 = VariablesGlobales.sillasmesas[planta, elemento, 17];

                    VariablesGlobales.indiceactualestanteria = VariablesGlobales.sillasmesas[planta, elemento, 0];
                    VariablesGlobales.PlantaSeleccionada = VariablesGlobales.sillasmesas[planta, elemento, 1];
                    VariablesGlobales.CasillaSeleccionada = VariablesGlobales.sillasmesas[planta, elemento, 2];
                    VariablesGlobales.ItemActualSeleccionado = VariablesGlobales.sillasmesas[planta, elemento, 3];
                    VariablesGlobales.CategoriaActual = VariablesGlobales.sillasmesas[planta, elemento, 4];
                    VariablesGlobales.TipodeGeneroActual = VariablesGlobales.sillasmesas[planta, elemento, 5];
                    VariablesGlobales.CasillasActualSeleccionado = VariablesGlobales.sillasmesas[planta, elemento, 6];
                    VariablesGlobales.PrecioEstanteriaActualSeleccionado = VariablesGlobales.sillasmesas[planta, elemento, 9];
                    VariablesGlobales.CapacidadEstanteriaActualSeleccionado = VariablesGlobales.sillasmesas[planta, elemento, 7];
                    VariablesGlobales.IncrementoGeneroaComprar = VariablesGlobales.sillasmesas[planta, elemento, 11];
                    VariablesGlobales.MarcaActual = VariablesGlobales.sillasmesas[planta, elemento, 10];
                    VariablesGlobales.ContenidoEstanteriaActualSeleccionado = VariablesGlobales.sillasmesas[planta, elemento, 8];
                    // Field 8 is copied into ContenidoEstanteriaActualSeleccionado and then set to
                    // 0 in the matrix, so cantidadactualgeneroestanteria below reads 0 for every
                    // chair and table object.
                    VariablesGlobales.sillasmesas[planta, elemento, 8] = 0;
                    VariablesGlobales.TiempodecreacionEstanteriaActual = VariablesGlobales.sillasmesas[planta, elemento, 12];
                    // Chairs and tables also take their prefab from texturasornamentacion indexed
                    // by field 3, but they use plantayinicialornamentacionsillasymesas for height
                    // and the sillasmesas sorting layer.
                    ItemPrefab = (GameObject)Instantiate(Resources.Load(VariablesGlobales.texturasornamentacion[VariablesGlobales.sillasmesas[planta, elemento, 3]]), Vector3.zero, Quaternion.identity);
                    spritem = ItemPrefab.GetComponent<SpriteRenderer>().sprite;
                    spriteWidth = spritem.textureRect.width / spritem.pixelsPerUnit * ItemPrefab.transform.localScale.x;
                    spriteHeight = spritem.textureRect.height / spritem.pixelsPerUnit * ItemPrefab.transform.localScale.y;
                    spriteanclaje = ItemPrefab.transform.FindChild("anclaje").GetComponentInChildren<SpriteRenderer>();
                    posix = -VariablesGlobales.limiteplantas + elemento + spriteWidth / 2;
                    float posiy = VariablesGlobales.plantayinicialornamentacionsillasymesas + (planta - 1) * VariablesGlobales.alturaporplanta;

                    ItemPrefab.transform.position = new Vector3(posix, posiy, 0);
                    VariablesGlobales.arrastrandoitem = false;
                    spriteanclaje.sortingLayerName = "sillasmesas";
                    spriteanclaje.sortingOrder = -1;
                    spriteanclaje.color = new Color(0.0f, 255f, 0.0f, 0.0f);
                    PoneNombrealObjeto(ItemPrefab, VariablesGlobales.sillasmesas[planta, elemento, 0], planta, elemento);
                    VariablesGlobales.IdActualSeleccionado = VariablesGlobales.sillasmesas[planta, elemento, 0];
                    VariablesGlobales.cantidadactualgeneroestanteria = VariablesGlobales.sillasmesas[planta, elemento, 8];
                    VariablesGlobales.capacidadactualestanteria = VariablesGlobales.sillasmesas[planta, elemento, 7];
                }
            }
        }
        VariablesGlobales.SILLASMESAS = VariablesGlobales.stringFromfile;
        //carga suelos
        VariablesGlobales.cargarsoloplantaparedes = -1;//carga paredes de todas las plantas
        // Floors and walls are loaded through their own routines after the ornament objects and
        // before the shelf files; neither call stores a file string into a global here.
        CargaTodoslosSuelos(-1);

        //carga paredes
        CargaTodaslasParedes(-1);






        //carga contenidos
        InicializaMatrizContenidoEstanterias();
        // Shelf contents must be loaded before the shelves, because each shelf below looks up its
        // product string in contenidoestanterias by id.
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "CONT";
        resultado = CargaStringTexto(ficheronivel);
        if (resultado == true)
        {
            // contenidoestanterias[n] takes index n-1 of the file, starting at n = 1. The loop
            // breaks when the counter equals estanteriasdisponiblestotales, so at most
            // estanteriasdisponiblestotales - 1 entries are filled; with 500, indices 1 to 499.
            contadorlineas = 1;
            foreach (string line in VariablesGlobales.linesFromfile)
            {
                VariablesGlobales.contenidoestanterias[contadorlineas] = VariablesGlobales.linesFromfile[contadorlineas - 1];
                contadorlineas = contadorlineas + 1;
                if (contadorlineas == VariablesGlobales.estanteriasdisponiblestotales)
                {
                    break;
                }

            }
        }
        VariablesGlobales.CONTENIDO = VariablesGlobales.stringFromfile;

        //estanterias
        InicializaMatrizEstanterias();
        // The shelf file is named by the bare IDPARTIDA with no suffix, so id 3 reads the file
        // "3".
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString();
        resultado = CargaStringTexto(ficheronivel);
        if (resultado == true)
        {
            contadorlineas = 0;
            foreach (string line in VariablesGlobales.linesFromfile)
            {
                contadorlineas = contadorlineas + 1;
            }
            // Shelf records have longitudmatrizestanterias entries each, and fields 0 to 24 are
            // read and addressed by floor and slot.
            int filas = contadorlineas / VariablesGlobales.longitudmatrizestanterias;
            int jjxn = 0;
            for (int fila = 0; fila < filas; fila++)
            {
                planta = int.Parse(VariablesGlobales.linesFromfile[jjxn + 1]);
                elemento = int.Parse(VariablesGlobales.linesFromfile[jjxn + 2]);

                VariablesGlobales.estanterias[planta, elemento, 0] = int.Parse(VariablesGlobales.linesFromfile[jjxn]);
                VariablesGlobales.estanterias[planta, elemento, 1] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 1]);
                VariablesGlobales.estanterias[planta, elemento, 2] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 2]);
                VariablesGlobales.estanterias[planta, elemento, 3] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 3]);
                VariablesGlobales.estanterias[planta, elemento, 4] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 4]);
                VariablesGlobales.estanterias[planta, elemento, 5] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 5]);
                VariablesGlobales.estanterias[planta, elemento, 6] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 6]);
                VariablesGlobales.estanterias[planta, elemento, 7] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 7]);
                VariablesGlobales.estanterias[planta, elemento, 8] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 8]);
                VariablesGlobales.estanterias[planta, elemento, 9] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 9]);
                VariablesGlobales.estanterias[planta, elemento, 10] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 10]);
                VariablesGlobales.estanterias[planta, elemento, 11] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 11]);

                //CORRIGE ERROR DE GUARDADO EN NIVELES 31-40 (ultima version liberada)
                if (VariablesGlobales.estanterias[planta, elemento, 11] != 0 && VariablesGlobales.estanterias[planta, elemento, 4] != 26 && VariablesGlobales.estanterias[planta, elemento, 11] < 20)
                {
                    // Field 11 is replaced with 100 when it is non-zero, below 20, and the
                    // category in field 4 is not 26. A saved 15 in category 3 becomes 100, while a
                    // 15 in category 26, a 0, or a 25 stay as saved; each change is logged with
                    // the shelf id and item.
                    Debug.Log("arreglado incremento: " + VariablesGlobales.estanterias[planta, elemento, 11] + " id: " + VariablesGlobales.estanterias[planta, elemento, 0] + " item: " + VariablesGlobales.estanterias[planta, elemento, 3]);
                    VariablesGlobales.estanterias[planta, elemento, 11] = 100;
                }


                VariablesGlobales.estanterias[planta, elemento, 12] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 12]);
                VariablesGlobales.estanterias[planta, elemento, 13] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 13]);
                VariablesGlobales.estanterias[planta, elemento, 14] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 14]);
                VariablesGlobales.estanterias[planta, elemento, 15] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 15]);
                VariablesGlobales.estanterias[planta, elemento, 16] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 16]);
                VariablesGlobales.estanterias[planta, elemento, 17] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 17]);
                VariablesGlobales.estanterias[planta, elemento, 18] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 18]);
                VariablesGlobales.estanterias[planta, elemento, 19] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 19]);
                VariablesGlobales.estanterias[planta, elemento, 20] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 20]);
                VariablesGlobales.estanterias[planta, elemento, 21] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 21]);
                VariablesGlobales.estanterias[planta, elemento, 22] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 22]);
                VariablesGlobales.estanterias[planta, elemento, 23] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 23]);
                VariablesGlobales.estanterias[planta, elemento, 24] = int.Parse(VariablesGlobales.linesFromfile[jjxn + 24]);
                // The stride is applied after all 25 fields are read and before the shelf is
                // built.
                jjxn = jjxn + VariablesGlobales.longitudmatrizestanterias;


                if ((VariablesGlobales.estanterias[planta, elemento, 4] != 0))
                {
                    VariablesGlobales.indiceactualestanteria = VariablesGlobales.estanterias[planta, elemento, 0];
                    VariablesGlobales.PlantaSeleccionada = VariablesGlobales.estanterias[planta, elemento, 1];
                    VariablesGlobales.CasillaSeleccionada = VariablesGlobales.estanterias[planta, elemento, 2];
                    VariablesGlobales.ItemActualSeleccionado = VariablesGlobales.estanterias[planta, elemento, 3];
                    VariablesGlobales.CategoriaActual = VariablesGlobales.estanterias[planta, elemento, 4];
                    VariablesGlobales.TipodeGeneroActual = VariablesGlobales.estanterias[planta, elemento, 5];
                    VariablesGlobales.CasillasActualSeleccionado = VariablesGlobales.estanterias[planta, elemento, 6];
                    VariablesGlobales.PrecioEstanteriaActualSeleccionado = VariablesGlobales.estanterias[planta, elemento, 9];
                    VariablesGlobales.CapacidadEstanteriaActualSeleccionado = VariablesGlobales.estanterias[planta, elemento, 7];
                    VariablesGlobales.IncrementoGeneroaComprar = VariablesGlobales.estanterias[planta, elemento, 11];
                    VariablesGlobales.MarcaActual = VariablesGlobales.estanterias[planta, elemento, 10];
                    VariablesGlobales.ContenidoEstanteriaActualSeleccionado = VariablesGlobales.estanterias[planta, elemento, 8];
                    VariablesGlobales.TiempodecreacionEstanteriaActual = VariablesGlobales.estanterias[planta, elemento, 12];
                    // Shelves also set NivelMaximoEstanteriaActual from field 14, which the other
                    // object types do not.
                    VariablesGlobales.NivelMaximoEstanteriaActual = VariablesGlobales.estanterias[planta, elemento, 14];
                    VariablesGlobales.Dato9 = VariablesGlobales.estanterias[planta, elemento, 15];
                    VariablesGlobales.Dato10 = VariablesGlobales.estanterias[planta, elemento, 16];
                    VariablesGlobales.Dato11 = VariablesGlobales.estanterias[planta, elemento, 17];
                    // Shelf prefabs come from VariablesGlobales.items indexed by field 3, not from
                    // a texturas array.
                    ItemPrefab = (GameObject)Instantiate(Resources.Load(VariablesGlobales.items[VariablesGlobales.estanterias[planta, elemento, 3]]), Vector3.zero, Quaternion.identity);
                    spritem = ItemPrefab.GetComponent<SpriteRenderer>().sprite;
                    spriteWidth = spritem.textureRect.width / spritem.pixelsPerUnit * ItemPrefab.transform.localScale.x;
                    spriteHeight = spritem.textureRect.height / spritem.pixelsPerUnit * ItemPrefab.transform.localScale.y;
                    spriteanclaje = ItemPrefab.transform.FindChild("anclaje").GetComponentInChildren<SpriteRenderer>();
                    // posix is declared locally here, so the class field posix set by the ornament
                    // sections is not changed by the shelf loop.
                    float posix;
                    // The VERSIONANTERIORA119 shift works as for ornaments, so x reduces to -27 +
                    // slot + half width when the flag is true.
                    if (VERSIONANTERIORA119 == true)
                    {
                        int desplazamiento = VariablesGlobales.limiteplantas - 27;
                        posix = -VariablesGlobales.limiteplantas + desplazamiento + elemento + spriteWidth / 2;
                    }
                    else
                    {
                        posix = -VariablesGlobales.limiteplantas + elemento + spriteWidth / 2;
                    }

                    // Unlike ornaments, shelves add half the sprite height so that the sprite's
                    // centre sits above the floor line; a height of 3 on floor 2 with
                    // alturaporplanta 4 gives plantayinicial + 4 + 1.5.
                    float posiy = VariablesGlobales.plantayinicial + (planta - 1) * VariablesGlobales.alturaporplanta + spriteHeight / 2;
                    ItemPrefab.transform.position = new Vector3(posix, posiy, 0);
                    VariablesGlobales.arrastrandoitem = false;
                    spriteanclaje.sortingLayerName = "mobiliario";
                    spriteanclaje.sortingOrder = -1;
                    spriteanclaje.color = new Color(0.0f, 255f, 0.0f, 0.0f);
                    PoneNombrealObjeto(ItemPrefab, VariablesGlobales.estanterias[planta, elemento, 0], planta, elemento);
                    VariablesGlobales.IdActualSeleccionado = VariablesGlobales.estanterias[planta, elemento, 0];
                    VariablesGlobales.cantidadactualgeneroestanteria = VariablesGlobales.estanterias[planta, elemento, 8];
                    VariablesGlobales.capacidadactualestanteria = VariablesGlobales.estanterias[planta, elemento, 7];
                    // The content string is looked up by the shelf id in field 0, so
                    // contenidoestanterias must already be filled and must cover that index.
                    contenidoestanteria = VariablesGlobales.contenidoestanterias[VariablesGlobales.IdActualSeleccionado];
                    // A null string means no stored products and gives a count of 0.
                    if (contenidoestanteria == null)
                    {

                        cantidadestanteria = 0;

                    }
                    else
                    {
                        // Each product is a four-character code, so the count is the string length
                        // divided by four; "00120045" holds 2 products.
                        cantidadestanteria = contenidoestanteria.Length / 4;
                    }
                    //relacion estanteria contenido cuando sea igual no hace falta actualizar
                    bool add = false;
                    // When the saved count in field 8 differs from the number of codes actually
                    // present, field 8 is corrected to the count taken from the content string.
                    if (cantidadestanteria != VariablesGlobales.estanterias[planta, elemento, 8])
                    {
                        VariablesGlobales.estanterias[planta, elemento, 8] = cantidadestanteria;
                        add = true;
                    }

                    // A zero capacity skips all graphics work and InicializaVariablesPeces, and it
                    // also keeps both percentage calculations from dividing by zero.
                    if (VariablesGlobales.capacidadactualestanteria != 0)
                    {
                        // porcentifinal is how full the shelf is: 3 products in a capacity of 10
                        // give 30.
                        porcentifinal = cantidadestanteria * 100 / VariablesGlobales.capacidadactualestanteria;
                        // Categories 22, 23 and 26 skip CargaElementosGraficosEstanteria and
                        // DesactivaTodoslosProductos. Every other category reloads its graphics
                        // and hides all products before they are shown again one by one below.
                        if (VariablesGlobales.CategoriaActual != 22 && VariablesGlobales.CategoriaActual != 23 && VariablesGlobales.CategoriaActual != 26)
                        {
                            CargaElementosGraficosEstanteria(null);//en los estantes grandes cargar el sprite dos veces es muy lento
                            DesactivaTodoslosProductos();
                        }
                        if (VariablesGlobales.estanterias[planta, elemento, 8] > 0)
                        {
                            if (cantidadestanteria > 0)
                            {
                                int temporal = 0;
                                // There is one pass per product code, walking the string four
                                // characters at a time. jjx starts at 1, so even the first product
                                // gets a non-zero percentage.
                                for (int jjx = 1; jjx < cantidadestanteria + 1; jjx++)
                                {
                                    string calculo = contenidoestanteria.Substring(temporal, 4);

                                    temporal = temporal + 4;

                                    // porcentiparcial is the fill level reached with this product:
                                    // on a capacity-10 shelf the first gives 10 and the second 20.
                                    // A capacity of exactly 5 halves it, so the first of five
                                    // gives 10 instead of 20.
                                    float porcentiparcial = jjx * 100 / VariablesGlobales.capacidadactualestanteria;
                                    if (VariablesGlobales.capacidadactualestanteria == 5)
                                    {
                                        porcentiparcial = porcentiparcial / 2;
                                    }
                                    // int.Parse turns the four-character code into an index into
                                    // productos; "0012" becomes 12.
                                    VariablesGlobales.ProductoActual = int.Parse(calculo);
                                    // A product whose field 8 is null is skipped entirely. Field 8
                                    // is the brand index used for the marcas lookups that follow.
                                    if (VariablesGlobales.productos[VariablesGlobales.ProductoActual, 8] != null)
                                    {
                                        VariablesGlobales.MarcaActual = int.Parse(VariablesGlobales.productos[VariablesGlobales.ProductoActual, 8]);
                                        VariablesGlobales.ImagenProductoActual = VariablesGlobales.productos[VariablesGlobales.ProductoActual, 1];
                                        VariablesGlobales.ImagenProductoActual2 = VariablesGlobales.productos[VariablesGlobales.ProductoActual, 10];
                                        VariablesGlobales.ImagenProductoActual3 = VariablesGlobales.productos[VariablesGlobales.ProductoActual, 14];
                                        VariablesGlobales.ImagenProductoActualLogo = VariablesGlobales.productos[VariablesGlobales.ProductoActual, 9];
                                        // The brand's folder name comes from marcas column 0 and
                                        // its image from column 1; the sprite paths below are
                                        // built as folder plus "/" plus image name.
                                        VariablesGlobales.NombreMarcaActual = VariablesGlobales.marcas[VariablesGlobales.MarcaActual, 0];
                                        VariablesGlobales.ImagenMarcaActual = VariablesGlobales.marcas[VariablesGlobales.MarcaActual, 1];


                                        // Category 6 shelves get CreaAnimal with the partial
                                        // percentage and genre type, instead of
                                        // ActivaDesactivaProducto with both percentages.
                                        if (VariablesGlobales.CategoriaActual == 6)
                                        {
                                            CreaAnimal(ItemPrefab, porcentiparcial, VariablesGlobales.TipodeGeneroActual);
                                        }
                                        else
                                        {
                                            ActivaDesactivaProducto(porcentiparcial, porcentifinal);
                                        }


                                        // logo is a class field; it is enabled and given the brand
                                        // sprite loaded from Resources.
                                        logo.SetActive(true);
                                        Sprite LogomarcaSprite = Resources.Load<Sprite>(VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenMarcaActual);
                                        logo.GetComponent<SpriteRenderer>().sprite = LogomarcaSprite;
                                        //carga productos y logos
                                        actualizaimagenesproductos = 0;
                                        // GameObject.Find is given the path
                                        // ItemPrefab.name/PRODUCTO2. A prefab with a PRODUCTO2
                                        // child is treated as type 2 even if it also has PRODUCTO,
                                        // and one with neither stays 0 and gets no product
                                        // sprites.
                                        if (GameObject.Find(ItemPrefab.name + "/PRODUCTO2") != null)
                                        {
                                            actualizaimagenesproductos = 2;
                                        }
                                        else if (GameObject.Find(ItemPrefab.name + "/PRODUCTO") != null)
                                        {
                                            actualizaimagenesproductos = 1;
                                        }
                                        //si son estanterias normales puede tener dos tipos distintos de producto a mostrar
                                        if (actualizaimagenesproductos == 1)//estanteria normal
                                        {
                                            // Type 1 always uses the PRODUCTO, PRODUCTOB,
                                            // PRODUCTOC and PRODUCTOLOGO children, whatever the
                                            // product's type.
                                            PRODUCTOcolgador = ItemPrefab.transform.FindChild("PRODUCTO").gameObject;
                                            PRODUCTOcolgadorB = ItemPrefab.transform.FindChild("PRODUCTOB").gameObject;
                                            PRODUCTOcolgadorC = ItemPrefab.transform.FindChild("PRODUCTOC").gameObject;
                                            LOGOPRODUCTOcolgador = ItemPrefab.transform.FindChild("PRODUCTOLOGO").gameObject;
                                        }
                                        if (actualizaimagenesproductos == 2)//alternativas estanterias pequeñas
                                        {
                                            // CargaVariablesTiposdeGenero runs with the shelf's
                                            // genre type right before the product's field 3 is
                                            // compared with tipoproductoestanteria1 and
                                            // tipoproductoestanteria2.
                                            CargaVariablesTiposdeGenero(VariablesGlobales.TipodeGeneroActual);
                                            int tipodeproducto = int.Parse(VariablesGlobales.productos[VariablesGlobales.ProductoActual, 3]);//humedo o seco
                                            // A product type that matches neither value leaves the
                                            // four holder fields as they were from the previous
                                            // product or shelf.
                                            if (tipodeproducto == VariablesGlobales.tipoproductoestanteria1)//humedo  estanteria
                                            {
                                                PRODUCTOcolgador = ItemPrefab.transform.FindChild("PRODUCTO").gameObject;
                                                PRODUCTOcolgadorB = ItemPrefab.transform.FindChild("PRODUCTOB").gameObject;
                                                PRODUCTOcolgadorC = ItemPrefab.transform.FindChild("PRODUCTOC").gameObject;
                                                LOGOPRODUCTOcolgador = ItemPrefab.transform.FindChild("PRODUCTOLOGO").gameObject;
                                            }
                                            if (tipodeproducto == VariablesGlobales.tipoproductoestanteria2)//seco estanteria
                                            {
                                                PRODUCTOcolgador = ItemPrefab.transform.FindChild("PRODUCTO2").gameObject;
                                                PRODUCTOcolgadorB = ItemPrefab.transform.FindChild("PRODUCTO2B").gameObject;
                                                PRODUCTOcolgadorC = ItemPrefab.transform.FindChild("PRODUCTO2C").gameObject;
                                                LOGOPRODUCTOcolgador = ItemPrefab.transform.FindChild("PRODUCTOLOGO2").gameObject;
                                            }
                                        }

                                        if (actualizaimagenesproductos > 0)//si es cualquier estantería con opción a generarse productos coloca los sprites
                                        {
                                            // Each holder is filled from its own product fields:
                                            // image 1 with colour fields 5 to 7, image 10 with 11
                                            // to 13, image 14 with 15 to 17, and the logo from
                                            // field 9. An empty image field clears that holder's
                                            // sprite.
                                            if (VariablesGlobales.productos[VariablesGlobales.ProductoActual, 1] != string.Empty)
                                            {
                                                PRODUCTOSprite = Resources.Load<Sprite>(VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual);
                                                PRODUCTOcolgador.GetComponent<SpriteRenderer>().sprite = PRODUCTOSprite;
                                                // Colour channels are stored as numbers from 0 to
                                                // 255 and divided by 255, so 255, 128, 0 gives
                                                // roughly 1, 0.502, 0.
                                                float colorpr = float.Parse(VariablesGlobales.productos[VariablesGlobales.ProductoActual, 5]);
                                                colorpr = colorpr / 255;
                                                float colorpg = float.Parse(VariablesGlobales.productos[VariablesGlobales.ProductoActual, 6]);
                                                colorpg = colorpg / 255;
                                                float colorpb = float.Parse(VariablesGlobales.productos[VariablesGlobales.ProductoActual, 7]);
                                                colorpb = colorpb / 255;
                                                PRODUCTOcolgador.GetComponent<SpriteRenderer>().color = new Color(colorpr, colorpg, colorpb, 255f);

                                            }
                                            else if (PRODUCTOcolgador != null)
                                            {
                                                PRODUCTOcolgador.GetComponent<SpriteRenderer>().sprite = null;
                                            }

                                            if (VariablesGlobales.productos[VariablesGlobales.ProductoActual, 10] != string.Empty)
                                            {
                                                // Holders B and C are written only when they are not
                                                // null, and their clearing branches test for null in
                                                // the same way.
                                                if (PRODUCTOcolgadorB != null)
                                                {
                                                    PRODUCTOSprite2 = Resources.Load<Sprite>(VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.productos[VariablesGlobales.ProductoActual, 10]);
                                                    PRODUCTOcolgadorB.GetComponent<SpriteRenderer>().sprite = PRODUCTOSprite2;
                                                    float colorpprb = float.Parse(VariablesGlobales.productos[VariablesGlobales.ProductoActual, 11]);
                                                    colorpprb = colorpprb / 255;
                                                    float colorpgb = float.Parse(VariablesGlobales.productos[VariablesGlobales.ProductoActual, 12]);
                                                    colorpgb = colorpgb / 255;
                                                    float colorpbb = float.Parse(VariablesGlobales.productos[VariablesGlobales.ProductoActual, 13]);
                                                    colorpbb = colorpbb / 255;
                                                    PRODUCTOcolgadorB.GetComponent<SpriteRenderer>().color = new Color(colorpprb, colorpgb, colorpbb, 255f);
                                                }

                                            }
                                            else if (PRODUCTOcolgadorB != null)
                                            {
                                                PRODUCTOcolgadorB.GetComponent<SpriteRenderer>().sprite = null;
                                            }

                                            if (VariablesGlobales.productos[VariablesGlobales.ProductoActual, 14] != string.Empty)
                                            {
                                                if (PRODUCTOcolgadorC != null)
                                                {
                                                    PRODUCTOSprite3 = Resources.Load<Sprite>(VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.productos[VariablesGlobales.ProductoActual, 14]);
                                                    PRODUCTOcolgadorC.GetComponent<SpriteRenderer>().sprite = PRODUCTOSprite3;
                                                    float colorprc = float.Parse(VariablesGlobales.productos[VariablesGlobales.ProductoActual, 15]);
                                                    colorprc = colorprc / 255;
                                                    float colorpgc = float.Parse(VariablesGlobales.productos[VariablesGlobales.ProductoActual, 16]);
                                                    colorpgc = colorpgc / 255;
                                                    float colorpbc = float.Parse(VariablesGlobales.productos[VariablesGlobales.ProductoActual, 17]);
                                                    colorpbc = colorpbc / 255;
                                                    PRODUCTOcolgadorC.GetComponent<SpriteRenderer>().color = new Color(colorprc, colorpgc, colorpbc, 255f);
                                                }

                                            }
                                            else if (PRODUCTOcolgadorC != null)
                                            {
                                                PRODUCTOcolgadorC.GetComponent<SpriteRenderer>().sprite = null;
                                            }
                                            if (VariablesGlobales.productos[VariablesGlobales.ProductoActual, 9] != string.Empty)
                                            {
                                                Sprite logoprod = Resources.Load<Sprite>(VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.productos[VariablesGlobales.ProductoActual, 9]);
                                                LOGOPRODUCTOcolgador.GetComponent<SpriteRenderer>().sprite = logoprod;
                                            }
                                            else
                                            {
                                                LOGOPRODUCTOcolgador.GetComponent<SpriteRenderer>().sprite = null;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (VariablesGlobales.CategoriaActual != 22 && VariablesGlobales.CategoriaActual != 23)
                            {
                            }

                        }
                        else if (VariablesGlobales.CategoriaActual != 22 && VariablesGlobales.CategoriaActual != 23)
                        {
                        }

                        // InicializaVariablesPeces runs once for each shelf with non-zero
                        // capacity, after that shelf's products have been placed.
                        InicializaVariablesPeces();
                    }
                }
            }
        }


        VariablesGlobales.ESTANTERIAS = VariablesGlobales.stringFromfile;



        // Starting objects for a new game are created only after every file has been read.
        // NUEVAPARTIDA is cleared before GuardarNivel runs.
        if (VariablesGlobales.NUEVAPARTIDA == true)
        {
            Crea3BloquesIniciales();
            CreaBloqueInicialParking();
            CreaTrabajadoresIniciales();
            CreaEstanteriaAlmacen();
            CreaPuertaEntradaInicial();
            VariablesGlobales.NUEVAPARTIDA = false;
            GuardarNivel();
        }
        // Consumption for the offline days runs after every shelf and its contents are rebuilt,
        // using diasdesconectado set outside this method; the value is logged first.
        Debug.Log("dias desconectado: " + VariablesGlobales.diasdesconectado);
        CalculaConsumoProductosDiasDesconectado(VariablesGlobales.diasdesconectado);
        // Clearing estapartidaesunnuevodia keeps the day increment and achievement checks from
        // repeating on a later call. arrastrandoitem is reset once more after all objects have
        // been placed.
        VariablesGlobales.estapartidaesunnuevodia = false;
        VariablesGlobales.arrastrandoitem = false;
        // RecuentoEstanteriasparaClientes is the final step, after the new-game objects and the
        // offline consumption have changed the shelves.
        RecuentoEstanteriasparaClientes();
    }

}
