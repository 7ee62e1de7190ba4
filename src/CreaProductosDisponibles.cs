/*
 * Fills a static brand table when the component starts, then moves on to product creation. Start
 * calls CreaMarcasDisponibles before CreaProductos, so rows 0 to 39 of VariablesGlobales.marcas
 * already hold their seven string columns by the time CreaProductos runs. CreaMarcasDisponibles
 * sets numeromarca to each index from 0 to 39 in turn and writes one hard-coded row for each
 * value. It then derives the row count from the last index and stores it in both
 * VariablesGlobales.marcasdisponiblestotales and VariablesGlobales.VISITASMAXIMAS. The table, the
 * count and the cap are reached through the type name VariablesGlobales, so they are static and
 * are not tied to this component instance.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public partial class CreaProductosDisponibles : MonoBehaviour {
	private int numeroproducto;
	/// <summary>
	/// Row index into VariablesGlobales.marcas for the block being written. Its value after the
	/// last block (39) is what the brand count is computed from, so the method must end with it on
	/// the highest index written.
	/// </summary>
	private int numeromarca;

	/// <summary>
	/// Unity calls Start once, before the component's first frame update. The order of the two
	/// calls matters for anything CreaProductos reads from VariablesGlobales.marcas or
	/// marcasdisponiblestotales: with the calls swapped, that method would run before this one has
	/// set those rows and that count.
	/// </summary>
	void Start() {
		CreaMarcasDisponibles();
        CreaProductos();
    }


    /// <summary>
    /// Writes 40 hard-coded rows into the static two-dimensional array VariablesGlobales.marcas,
    /// one block per row, with the same column order each time. Column 0 is a display name in
    /// capitals, column 1 a LOGO-prefixed string, and columns 2 to 6 are numbers stored as text, so
    /// a reader that needs a number has to parse it. The array needs at least 40 rows and 7
    /// columns; otherwise the first out-of-range write throws IndexOutOfRangeException and the
    /// count at the end is never set.
    /// </summary>
    void CreaMarcasDisponibles() {
        // Each block sets numeromarca explicitly instead of incrementing it. Two blocks with the
        // same index therefore overwrite each other without error, and a skipped index leaves that
        // row holding whatever the array already had there.
        numeromarca = 0;
        VariablesGlobales.marcas[numeromarca, 0] = "PIGGY PRINCESS";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOpiggyprincess";
        VariablesGlobales.marcas[numeromarca, 2] = "1";
        // Column 3 is "0" in all 40 rows.
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        // Across rows 0 to 7, column 4 rises from 150 to 250 and column 5 from 1 to 8, one step
        // per row.
        VariablesGlobales.marcas[numeromarca, 4] = "150";
        VariablesGlobales.marcas[numeromarca, 5] = "1";
        // Column 6 is string.Empty here, as on most rows; only rows 1, 5, 6, 8 and 12 give it a
        // digit.
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;

        numeromarca = 1;
        VariablesGlobales.marcas[numeromarca, 0] = "ARNAMI";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOarnami";
        VariablesGlobales.marcas[numeromarca, 2] = "1";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "160";
        VariablesGlobales.marcas[numeromarca, 5] = "2";
        // This is the first row with a non-empty column 6; rows 5 and 6 use the same "2".
        VariablesGlobales.marcas[numeromarca, 6] = "2";


        numeromarca = 2;
        VariablesGlobales.marcas[numeromarca, 0] = "BANGO";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGObango";
        VariablesGlobales.marcas[numeromarca, 2] = "1";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        // Column 4 skips 170 here (160 on row 1, 180 on row 2), so the steps in rows 0 to 7 are
        // not evenly sized.
        VariablesGlobales.marcas[numeromarca, 4] = "180";
        VariablesGlobales.marcas[numeromarca, 5] = "3";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;

        numeromarca = 3;
        VariablesGlobales.marcas[numeromarca, 0] = "CALSIS TLEIN";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOcalvistlein";
        VariablesGlobales.marcas[numeromarca, 2] = "1";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "190";
        VariablesGlobales.marcas[numeromarca, 5] = "4";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;


        numeromarca = 4;
        VariablesGlobales.marcas[numeromarca, 0] = "CHAPEL";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOchapel";
        VariablesGlobales.marcas[numeromarca, 2] = "1";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "200";
        VariablesGlobales.marcas[numeromarca, 5] = "5";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;

        numeromarca = 5;
        VariablesGlobales.marcas[numeromarca, 0] = "CUCHI";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOcuchi";
        VariablesGlobales.marcas[numeromarca, 2] = "1";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "220";
        VariablesGlobales.marcas[numeromarca, 5] = "6";
        VariablesGlobales.marcas[numeromarca, 6] = "2";

        numeromarca = 6;
        VariablesGlobales.marcas[numeromarca, 0] = "LAGOSTE";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOlagoste";
        VariablesGlobales.marcas[numeromarca, 2] = "1";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "230";
        VariablesGlobales.marcas[numeromarca, 5] = "7";
        VariablesGlobales.marcas[numeromarca, 6] = "2";

        numeromarca = 7;
        VariablesGlobales.marcas[numeromarca, 0] = "ROLLISTER";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOrollister";
        VariablesGlobales.marcas[numeromarca, 2] = "1";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "250";
        VariablesGlobales.marcas[numeromarca, 5] = "8";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;

        numeromarca = 8;
        VariablesGlobales.marcas[numeromarca, 0] = "LUIS BUITRON";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOluisbuitron";
        // Row 8 is the first with "2" in column 2. Rows 8 to 15 all share that value, and row 16
        // goes back to "1".
        VariablesGlobales.marcas[numeromarca, 2] = "2";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        // Row 8 repeats the 250 in column 4 from row 7, while its column 5 drops back from 8 to 5.
        VariablesGlobales.marcas[numeromarca, 4] = "250";
        VariablesGlobales.marcas[numeromarca, 5] = "5";
        // Column 6 is "1" on this row, unlike the "2" on rows 1, 5 and 6.
        VariablesGlobales.marcas[numeromarca, 6] = "1";

        numeromarca = 9;
        VariablesGlobales.marcas[numeromarca, 0] = "MCKREEN";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOmckreen";
        VariablesGlobales.marcas[numeromarca, 2] = "2";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "230";
        VariablesGlobales.marcas[numeromarca, 5] = "8";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;

        numeromarca = 10;
        VariablesGlobales.marcas[numeromarca, 0] = "BURT GUETMAN";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOburtguetman";
        VariablesGlobales.marcas[numeromarca, 2] = "2";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "240";
        VariablesGlobales.marcas[numeromarca, 5] = "9";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;

        numeromarca = 11;
        VariablesGlobales.marcas[numeromarca, 0] = "MOMICH";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOmomich";
        VariablesGlobales.marcas[numeromarca, 2] = "2";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "170";
        VariablesGlobales.marcas[numeromarca, 5] = "3";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;

        numeromarca = 12;
        VariablesGlobales.marcas[numeromarca, 0] = "MIKE";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOmike";
        VariablesGlobales.marcas[numeromarca, 2] = "2";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "175";
        VariablesGlobales.marcas[numeromarca, 5] = "4";
        // Row 12 holds the only "7" in column 6.
        VariablesGlobales.marcas[numeromarca, 6] = "7";

        numeromarca = 13;
        VariablesGlobales.marcas[numeromarca, 0] = "LANS";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOlans";
        VariablesGlobales.marcas[numeromarca, 2] = "2";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "180";
        VariablesGlobales.marcas[numeromarca, 5] = "7";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;

        numeromarca = 14;
        VariablesGlobales.marcas[numeromarca, 0] = "WALLY STELLER";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOwallysteller";
        VariablesGlobales.marcas[numeromarca, 2] = "2";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "250";
        // Row 14 is the last row with 250 in column 4; 250 is the largest value the table puts in
        // that column.
        VariablesGlobales.marcas[numeromarca, 5] = "10";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;


        numeromarca = 15;
        VariablesGlobales.marcas[numeromarca, 0] = "REVERSE";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOreverse";
        VariablesGlobales.marcas[numeromarca, 2] = "2";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "180";
        VariablesGlobales.marcas[numeromarca, 5] = "9";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;

        numeromarca = 16;
        VariablesGlobales.marcas[numeromarca, 0] = "PARADA";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOparada";
        // Row 16 is the only row after row 7 with "1" in column 2 and a column 5 above 8.
        VariablesGlobales.marcas[numeromarca, 2] = "1";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "230";
        VariablesGlobales.marcas[numeromarca, 5] = "10";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;


        numeromarca = 17;
        VariablesGlobales.marcas[numeromarca, 0] = "FUNNY SNACK";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOfunnysnack";
        // Column 2 jumps to "28" on this row and again on rows 23, 24 and 25; no other row goes
        // above 7 in that column.
        VariablesGlobales.marcas[numeromarca, 2] = "28";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "230";
        VariablesGlobales.marcas[numeromarca, 5] = "1";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;

        numeromarca = 18;
        VariablesGlobales.marcas[numeromarca, 0] = "SOUTHSTRONG";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOsouthstrong";
        // Rows 18 and 1 match in columns 2 to 5 ("1", "0", "160", "2") and differ only in column
        // 6, which is empty here.
        VariablesGlobales.marcas[numeromarca, 2] = "1";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "160";
        VariablesGlobales.marcas[numeromarca, 5] = "2";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;

        numeromarca = 19;
        VariablesGlobales.marcas[numeromarca, 0] = "KERMEN";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOkermen";
        VariablesGlobales.marcas[numeromarca, 2] = "1";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "180";
        VariablesGlobales.marcas[numeromarca, 5] = "10";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;

        numeromarca = 20;
        VariablesGlobales.marcas[numeromarca, 0] = "MUFFANY";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOmuffany";
        // Rows 20 to 22 and rows 31 to 34 are the rows with "4" in column 2.
        VariablesGlobales.marcas[numeromarca, 2] = "4";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "150";
        VariablesGlobales.marcas[numeromarca, 5] = "11";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;

        numeromarca = 21;
        VariablesGlobales.marcas[numeromarca, 0] = "KARTER";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOkarter";
        VariablesGlobales.marcas[numeromarca, 2] = "4";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "180";
        VariablesGlobales.marcas[numeromarca, 5] = "12";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;

        numeromarca = 22;
        VariablesGlobales.marcas[numeromarca, 0] = "BOLGARY";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGObolgary";
        VariablesGlobales.marcas[numeromarca, 2] = "4";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "200";
        VariablesGlobales.marcas[numeromarca, 5] = "13";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;


        numeromarca = 23;
        VariablesGlobales.marcas[numeromarca, 0] = "CAFFE TRAMONI";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOcaffetramoni";
        // Rows 17 and 23 have identical values in columns 2 to 6. Only columns 0 and 1 tell them
        // apart.
        VariablesGlobales.marcas[numeromarca, 2] = "28";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "230";
        VariablesGlobales.marcas[numeromarca, 5] = "1";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;


        numeromarca = 24;
        VariablesGlobales.marcas[numeromarca, 0] = "MAC KING";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOmacking";
        VariablesGlobales.marcas[numeromarca, 2] = "28";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "230";
        // Rows 24 and 25 share column 2 "28" and column 4 "230" with rows 17 and 23, and differ
        // only in column 5.
        VariablesGlobales.marcas[numeromarca, 5] = "9";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;

        numeromarca = 25;
        VariablesGlobales.marcas[numeromarca, 0] = "ITALIAN PIZZA";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOitalianpizza";
        VariablesGlobales.marcas[numeromarca, 2] = "28";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "230";
        VariablesGlobales.marcas[numeromarca, 5] = "10";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;

        numeromarca = 26;
        VariablesGlobales.marcas[numeromarca, 0] = "PEAR";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOpear";
        // This is the only row with "3" in column 2.
        VariablesGlobales.marcas[numeromarca, 2] = "3";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "170";
        VariablesGlobales.marcas[numeromarca, 5] = "7";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;

        numeromarca = 27;
        VariablesGlobales.marcas[numeromarca, 0] = "YOUTUBERS";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOyoutubers";
        VariablesGlobales.marcas[numeromarca, 2] = "1";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "170";
        VariablesGlobales.marcas[numeromarca, 5] = "1";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;

        numeromarca = 28;
        VariablesGlobales.marcas[numeromarca, 0] = "LAROME";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOlarome";
        // Rows 28 and 29 are the only rows with "5" in column 2.
        VariablesGlobales.marcas[numeromarca, 2] = "5";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        // Row 28 has the smallest column 4 value in the table, 130; the largest is 250, on rows 7,
        // 8 and 14.
        VariablesGlobales.marcas[numeromarca, 4] = "130";
        VariablesGlobales.marcas[numeromarca, 5] = "9";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;

        numeromarca = 29;
        VariablesGlobales.marcas[numeromarca, 0] = "BOREAL";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOboreal";
        VariablesGlobales.marcas[numeromarca, 2] = "5";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "150";
        VariablesGlobales.marcas[numeromarca, 5] = "10";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;

        numeromarca = 30;
        VariablesGlobales.marcas[numeromarca, 0] = "AKUARIUM";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOakuarium";
        // Rows 30 and 38 are the only rows with "6" in column 2.
        VariablesGlobales.marcas[numeromarca, 2] = "6";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "150";
        VariablesGlobales.marcas[numeromarca, 5] = "13";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;

        numeromarca = 31;
        VariablesGlobales.marcas[numeromarca, 0] = "TIMEEND";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOtimeend";
        VariablesGlobales.marcas[numeromarca, 2] = "4";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "200";
        VariablesGlobales.marcas[numeromarca, 5] = "16";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;

        numeromarca = 32;
        VariablesGlobales.marcas[numeromarca, 0] = "GLOOK";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOglook";
        VariablesGlobales.marcas[numeromarca, 2] = "4";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "200";
        VariablesGlobales.marcas[numeromarca, 5] = "17";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;

        numeromarca = 33;
        VariablesGlobales.marcas[numeromarca, 0] = "TASIO";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOtasio";
        VariablesGlobales.marcas[numeromarca, 2] = "4";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "200";
        VariablesGlobales.marcas[numeromarca, 5] = "18";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;

        numeromarca = 34;
        VariablesGlobales.marcas[numeromarca, 0] = "KAUTIKA";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOkautika";
        VariablesGlobales.marcas[numeromarca, 2] = "4";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "200";
        // Column 5 peaks at 20 here and on row 36; no row goes higher.
        VariablesGlobales.marcas[numeromarca, 5] = "20";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;

        numeromarca = 35;
        VariablesGlobales.marcas[numeromarca, 0] = "WILZONE";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOwilzone";
        // Rows 35 to 37 are the only rows with "7" in column 2.
        VariablesGlobales.marcas[numeromarca, 2] = "7";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "200";
        VariablesGlobales.marcas[numeromarca, 5] = "17";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;

        numeromarca = 36;
        VariablesGlobales.marcas[numeromarca, 0] = "MIDDELL";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOmiddell";
        VariablesGlobales.marcas[numeromarca, 2] = "7";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "200";
        VariablesGlobales.marcas[numeromarca, 5] = "20";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;

        numeromarca = 37;
        VariablesGlobales.marcas[numeromarca, 0] = "SPARKING";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOsparking";
        VariablesGlobales.marcas[numeromarca, 2] = "7";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "200";
        VariablesGlobales.marcas[numeromarca, 5] = "16";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;


        numeromarca = 38;
        VariablesGlobales.marcas[numeromarca, 0] = "ANIMALANDIA";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOanimalandia";
        VariablesGlobales.marcas[numeromarca, 2] = "6";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "200";
        VariablesGlobales.marcas[numeromarca, 5] = "15";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;

        // This block must stay the highest-indexed one and the last one executed, because the
        // count below is taken from numeromarca as it stands after this block.
        numeromarca = 39;
        VariablesGlobales.marcas[numeromarca, 0] = "YOUTUBERS GIRLS";
        VariablesGlobales.marcas[numeromarca, 1] = "LOGOyoutubersgirls";
        // Rows 27 and 39 carry identical values in columns 2 to 6.
        VariablesGlobales.marcas[numeromarca, 2] = "1";
        VariablesGlobales.marcas[numeromarca, 3] = "0";
        VariablesGlobales.marcas[numeromarca, 4] = "170";
        VariablesGlobales.marcas[numeromarca, 5] = "1";
        VariablesGlobales.marcas[numeromarca, 6] = string.Empty;

        // The count is the last index plus one: 39 + 1 = 40. A new block placed before this line
        // with numeromarca = 40 raises the count to 41, while a block with a lower index written
        // after row 39 would shrink it and hide the higher rows from any reader that stops at the
        // count.
        VariablesGlobales.marcasdisponiblestotales = (numeromarca + 1);
        // VISITASMAXIMAS is set to the same 40 rather than a value of its own, so changing the
        // number of rows changes both values together.
        VariablesGlobales.VISITASMAXIMAS = VariablesGlobales.marcasdisponiblestotales;

    }
}
