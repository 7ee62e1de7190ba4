/*
 * Fills a shared table that maps palette numbers 1 to 76 to wall-texture resource paths, then
 * turns a chosen number into a wall piece placed under the mouse cursor. Start writes the paths
 * once into VariablesGlobales.texturasparedes. CreaMiParedenBoton later reads the path at the same
 * index, so Start must have run before the first call. Each call checks the shared dragging flag,
 * writes seven settings for the piece into the shared VariablesGlobales.estanteriaacolocar array,
 * and only then instantiates the resource at the cursor. Every case writes the same constants
 * except slots 5 and 6, which change from one texture family to the next.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// The component's only own state is the last clone it created. Everything else it reads and writes
/// lives in static VariablesGlobales arrays, so several instances share one texture table and one
/// set of placement settings, and whichever instance ran last decides what those arrays hold.
/// </summary>
public class CreaParedenBoton : MonoBehaviour
{
    /// <summary>
    /// Holds the clone made by the most recent completed call, and each new placement replaces it.
    /// It keeps its previous value when a call returns early because of dragging, when the number
    /// matches no case, or when Instantiate throws. If the loaded asset is not a GameObject, the as
    /// cast stores null here even though a clone was made.
    /// </summary>
    GameObject ItemPrefab;

    //Inicializacion de Variables
    public void Start()
    {
        //Cargamos textura.
        VariablesGlobales.texturasparedes[1] = "PAREDES/ladrillos512x800";
        // Unity calls Start once, before this component's first frame update, and
        // CreaMiParedenBoton indexes this table with its argument. A call that arrives before any
        // instance has run Start reads whatever the entries held before. Slot 0 is never written
        // and the highest index is 76, so texturasparedes needs at least 77 entries; otherwise the
        // first assignment past its end throws IndexOutOfRangeException and the later entries stay
        // unset. Every instance repeats exactly the same writes, so extra instances leave the same
        // contents.
        VariablesGlobales.texturasparedes[2] = "PAREDES/ladrillos512x800B";
        VariablesGlobales.texturasparedes[3] = "PAREDES/ladrillos512x800C";
        VariablesGlobales.texturasparedes[4] = "PAREDES/ladrillos512x800D";
        // Index 5 is where the ladrillos02 family begins. CreaMiParedenBoton gives indices 5 to 9
        // the value 35 in estanteriaacolocar[6], unlike the 30 used for the four ladrillos512x800
        // entries at 1 to 4.
        VariablesGlobales.texturasparedes[5] = "PAREDES/ladrillos02A";
        // The unlettered ladrillos02 sits at index 6, after ladrillos02A at 5. The palette number
        // is the position in this table and does not follow alphabetical order, so a button
        // sending 6 gets ladrillos02.
        VariablesGlobales.texturasparedes[6] = "PAREDES/ladrillos02";
        VariablesGlobales.texturasparedes[7] = "PAREDES/ladrillos02B";
        VariablesGlobales.texturasparedes[8] = "PAREDES/ladrillos02C";
        VariablesGlobales.texturasparedes[9] = "PAREDES/ladrillos02D";
        // Index 10, ladrillos02E, starts the brick entries that receive 40 in slot 6. The entries
        // 02E to 02H, at indices 10 to 13, share that value, so the ladrillos02 family is split
        // between 35 and 40.
        VariablesGlobales.texturasparedes[10] = "PAREDES/ladrillos02E";
        VariablesGlobales.texturasparedes[11] = "PAREDES/ladrillos02F";
        VariablesGlobales.texturasparedes[12] = "PAREDES/ladrillos02G";
        VariablesGlobales.texturasparedes[13] = "PAREDES/ladrillos02H";
        // Entries color01 to color22 fill indices 14 to 35, so colorN lives at index N + 13. For
        // example, color07 is at 20 and color22 at 35. All 22 of them get 25 in slot 6 when
        // placed.
        VariablesGlobales.texturasparedes[14] = "PAREDES/color01";
        VariablesGlobales.texturasparedes[15] = "PAREDES/color02";
        VariablesGlobales.texturasparedes[16] = "PAREDES/color03";
        VariablesGlobales.texturasparedes[17] = "PAREDES/color04";
        VariablesGlobales.texturasparedes[18] = "PAREDES/color05";
        VariablesGlobales.texturasparedes[19] = "PAREDES/color06";
        VariablesGlobales.texturasparedes[20] = "PAREDES/color07";
        VariablesGlobales.texturasparedes[21] = "PAREDES/color08";
        VariablesGlobales.texturasparedes[22] = "PAREDES/color09";
        VariablesGlobales.texturasparedes[23] = "PAREDES/color10";
        VariablesGlobales.texturasparedes[24] = "PAREDES/color11";
        VariablesGlobales.texturasparedes[25] = "PAREDES/color12";
        VariablesGlobales.texturasparedes[26] = "PAREDES/color13";
        VariablesGlobales.texturasparedes[27] = "PAREDES/color14";
        VariablesGlobales.texturasparedes[28] = "PAREDES/color15";
        VariablesGlobales.texturasparedes[29] = "PAREDES/color16";
        VariablesGlobales.texturasparedes[30] = "PAREDES/color17";
        VariablesGlobales.texturasparedes[31] = "PAREDES/color18";
        VariablesGlobales.texturasparedes[32] = "PAREDES/color19";
        VariablesGlobales.texturasparedes[33] = "PAREDES/color20";
        VariablesGlobales.texturasparedes[34] = "PAREDES/color21";
        VariablesGlobales.texturasparedes[35] = "PAREDES/color22";
        // papelpintadoN sits at index N + 35, from papelpintado1 at 36 to papelpintado18 at 53.
        // Placement splits this run: indices 36 to 48 write 35 to slot 6 and indices 49 to 53
        // write 45.
        VariablesGlobales.texturasparedes[36] = "PAREDES/papelpintado1";
        VariablesGlobales.texturasparedes[37] = "PAREDES/papelpintado2";
        VariablesGlobales.texturasparedes[38] = "PAREDES/papelpintado3";
        VariablesGlobales.texturasparedes[39] = "PAREDES/papelpintado4";
        VariablesGlobales.texturasparedes[40] = "PAREDES/papelpintado5";
        VariablesGlobales.texturasparedes[41] = "PAREDES/papelpintado6";
        VariablesGlobales.texturasparedes[42] = "PAREDES/papelpintado7";
        VariablesGlobales.texturasparedes[43] = "PAREDES/papelpintado8";
        VariablesGlobales.texturasparedes[44] = "PAREDES/papelpintado9";
        VariablesGlobales.texturasparedes[45] = "PAREDES/papelpintado10";
        VariablesGlobales.texturasparedes[46] = "PAREDES/papelpintado11";
        VariablesGlobales.texturasparedes[47] = "PAREDES/papelpintado12";
        // Index 49, papelpintado14, is the first entry whose placement uses 45 in slot 6 instead
        // of 35.
        VariablesGlobales.texturasparedes[48] = "PAREDES/papelpintado13";
        VariablesGlobales.texturasparedes[49] = "PAREDES/papelpintado14";
        VariablesGlobales.texturasparedes[50] = "PAREDES/papelpintado15";
        VariablesGlobales.texturasparedes[51] = "PAREDES/papelpintado16";
        VariablesGlobales.texturasparedes[52] = "PAREDES/papelpintado17";
        VariablesGlobales.texturasparedes[53] = "PAREDES/papelpintado18";
        // cuadros01 to cuadros06 fill indices 54 to 59, with cuadrosN at N + 53. Each of these
        // writes 60 to slot 6 when placed.
        VariablesGlobales.texturasparedes[54] = "PAREDES/cuadros01";
        VariablesGlobales.texturasparedes[55] = "PAREDES/cuadros02";
        VariablesGlobales.texturasparedes[56] = "PAREDES/cuadros03";
        VariablesGlobales.texturasparedes[57] = "PAREDES/cuadros04";
        VariablesGlobales.texturasparedes[58] = "PAREDES/cuadros05";
        VariablesGlobales.texturasparedes[59] = "PAREDES/cuadros06";
        // The first flag entry is at index 60. Indices 60 to 66 run from banderaalemania to
        // banderausa, and their placements write 90 to slot 6, with one exception at 63.
        VariablesGlobales.texturasparedes[60] = "PAREDES/banderaalemania";
        VariablesGlobales.texturasparedes[61] = "PAREDES/banderaespaña";
        VariablesGlobales.texturasparedes[62] = "PAREDES/banderafrancia";
        // Index 63, banderagay, is the single entry whose placement writes 100 to slot 6. Its
        // neighbours at 62 and 64 write 90.
        VariablesGlobales.texturasparedes[63] = "PAREDES/banderagay";
        VariablesGlobales.texturasparedes[64] = "PAREDES/banderaitalia";
        VariablesGlobales.texturasparedes[65] = "PAREDES/banderarusia";
        VariablesGlobales.texturasparedes[66] = "PAREDES/banderausa";
        // estampadoN is at index N + 66, from estampado01 at 67 to estampado07 at 73. These seven
        // write 75 to slot 6 when placed.
        VariablesGlobales.texturasparedes[67] = "PAREDES/estampado01";
        VariablesGlobales.texturasparedes[68] = "PAREDES/estampado02";
        VariablesGlobales.texturasparedes[69] = "PAREDES/estampado03";
        VariablesGlobales.texturasparedes[70] = "PAREDES/estampado04";
        VariablesGlobales.texturasparedes[71] = "PAREDES/estampado05";
        VariablesGlobales.texturasparedes[72] = "PAREDES/estampado06";
        VariablesGlobales.texturasparedes[73] = "PAREDES/estampado07";
        // After the estampado entries, flags resume at 74 to 76, so the flag entries are not
        // contiguous. Code that selects this family by index range must cover both 60 to 66 and 74
        // to 76. All three write 90 to slot 6, like most of the earlier flags.
        VariablesGlobales.texturasparedes[74] = "PAREDES/banderapolonia";
        VariablesGlobales.texturasparedes[75] = "PAREDES/banderainglesa";
        // 76 is the last index filled here and also the highest case in CreaMiParedenBoton. A new
        // texture needs both an entry in this table and a matching case in the switch; without the
        // case, its number places nothing.
        VariablesGlobales.texturasparedes[76] = "PAREDES/banderaportugal";
    }

    //Preguntar si tienes arrastrado y creas una pared.
    public void CreaMiParedenBoton(int item)
    {
        // Takes the palette number, 1 to 76. The shared arrastrandoitem flag gates the whole call:
        // while it is true, nothing is read, written or created. This means an item already being
        // dragged keeps its settings in estanteriaacolocar instead of having them overwritten by a
        // new piece.
        if(VariablesGlobales.arrastrandoitem == false)
        {
            // Input.mousePosition is in pixels with z equal to 0, so ScreenToWorldPoint converts
            // it at zero depth from the camera, and only x and y are kept. Camera.main is looked
            // up for each of the two conversions and must exist; otherwise the call throws a
            // NullReferenceException before anything is written.
            float x = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            // This repeats the same conversion for y. Both conversions read the mouse position
            // within one call, so x and y come from the same cursor point.
            float y = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;

            // z is forced to 0 instead of keeping the converted depth, so every piece starts on
            // the z = 0 plane wherever the camera sits. For example, a converted point of (3.2,
            // -1.5, -10) becomes a spawn position of (3.2, -1.5, 0).
            Vector3 MousePos = new Vector3(x, y, 0);
            //Creacion de codigos paredes.
            switch (item)
            {
                // Each case number equals the index read from texturasparedes, so case 1 loads
                // PAREDES/ladrillos512x800. There is no default branch: a number outside 1 to 76,
                // such as 0 or 77, matches nothing. In that case estanteriaacolocar and ItemPrefab
                // are left untouched and no object is created, even though the mouse position has
                // already been computed.
                case 1:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    // Slot 1 stores the palette number itself, so code that later reads
                    // estanteriaacolocar can recover the texture path by indexing texturasparedes
                    // with it. The value in slot 0 is IdActual as it stands at the moment of the
                    // click.
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    // Slots 2, 3 and 4 receive 1, 1 and 5 in every case of this switch; only slots
                    // 5 and 6 differ between textures. Slots beyond 6 are never written here and
                    // keep whatever an earlier writer left in them.
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    // Case 1 is the only case that puts 30 in slot 5; every other case writes 20.
                    VariablesGlobales.estanteriaacolocar[5] = 30;
                    // Slot 6 is 30 for cases 1 to 4, the ladrillos512x800 variants, so a click on
                    // item 1 leaves {IdActual, 1, 1, 1, 5, 30, 30}.
                    VariablesGlobales.estanteriaacolocar[6] = 30;

                    //Llamamos esa textura instaciando un gameobject.
                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    // Each case ends with break, so exactly one texture is placed per call. C#
                    // does not allow control to run on into the next case.
                    break;
                // Case 2 loads PAREDES/ladrillos512x800B and leaves the array as {IdActual, 2, 1,
                // 1, 5, 20, 30}. It differs from case 1 only in slots 1 and 5.
                case 2:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    // This method reads IdActual but never changes it, so two placements in a row
                    // record the same slot-0 value unless other code updates IdActual between
                    // them.
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 30;

                    // The slots are filled before Instantiate, so they already hold this piece's
                    // values when the clone's own components run Awake and OnEnable during the
                    // call. Resources.Load returns null when no asset exists at that path under a
                    // Resources folder, and Instantiate then throws ArgumentException. In that
                    // case the settings stay written, no clone is made, and ItemPrefab keeps its
                    // old value. The clone gets Quaternion.identity, so it starts unrotated.
                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 3 loads PAREDES/ladrillos512x800C and writes the same seven values as case
                // 2, except that slot 1 holds 3.
                case 3:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 30;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 4 is the last of the ladrillos512x800 group and loads the D variant with 30
                // in slot 6. The next case switches to the ladrillos02 family and to 35.
                case 4:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 30;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 5 loads PAREDES/ladrillos02A and starts cases 5 to 9, which write 35 to
                // slot 6. Traced through, a click with item 5 gives {IdActual, 5, 1, 1, 5, 20, 35}
                // followed by a clone of that texture at the cursor.
                case 5:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 35;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 6 maps to PAREDES/ladrillos02, the unlettered texture, even though 02A is
                // at 5. Slot 6 is 35, as for its neighbours.
                case 6:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 35;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 7 loads PAREDES/ladrillos02B and writes 20 and 35 to slots 5 and 6, the
                // same values as cases 5 and 6.
                case 7:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 35;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 8 resolves to PAREDES/ladrillos02C. Apart from slot 1, its writes match
                // every case from 5 to 9.
                case 8:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 35;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 9, PAREDES/ladrillos02D, is the last ladrillos02 entry with 35 in slot 6;
                // from 02E onward the value becomes 40.
                case 9:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 35;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 10 loads PAREDES/ladrillos02E and is the first of four cases, 10 to 13,
                // that write 40 to slot 6. This is the highest slot-6 value among the brick
                // textures.
                case 10:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 40;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 11 resolves to PAREDES/ladrillos02F and leaves {IdActual, 11, 1, 1, 5, 20,
                // 40} in estanteriaacolocar.
                case 11:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 40;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 12 loads PAREDES/ladrillos02G with the same 40 in slot 6 as cases 10, 11
                // and 13.
                case 12:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 40;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 13, PAREDES/ladrillos02H, closes the brick range. Case 14 moves to the
                // plain colours and drops slot 6 to 25.
                case 13:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 40;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 14 loads PAREDES/color01, the first of the 22 colour cases, 14 to 35, that
                // all write 25 to slot 6. The colour number is always the case number minus 13.
                case 14:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 25;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 15 maps to PAREDES/color02. As in every colour case, slot 5 is 20 and slot
                // 6 is 25.
                case 15:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 25;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 16 loads PAREDES/color03, because 16 − 13 = 3, with the shared colour
                // settings.
                case 16:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 25;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 17 resolves to PAREDES/color04 and writes 25 to slot 6, like the rest of
                // the colour run.
                case 17:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 25;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 18 loads PAREDES/color05. Only slot 1 tells its entry in estanteriaacolocar
                // apart from those of the other colour cases.
                case 18:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 25;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 19, PAREDES/color06, writes {IdActual, 19, 1, 1, 5, 20, 25} before cloning
                // the texture at the cursor.
                case 19:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 25;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 20 loads PAREDES/color07, since 20 − 13 = 7, and keeps slot 6 at 25.
                case 20:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 25;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 21 maps to PAREDES/color08 and writes the same 20 and 25 to slots 5 and 6
                // as case 20.
                case 21:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 25;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 22 loads PAREDES/color09, and its settings match the rest of the colour run
                // from 14 to 35.
                case 22:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 25;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 23 resolves to PAREDES/color10 and writes 25 to slot 6.
                case 23:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 25;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 24 loads PAREDES/color11, writes the shared colour values, and records 24
                // in slot 1.
                case 24:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 25;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 25, PAREDES/color12, writes 20 and 25 to slots 5 and 6, the same as the
                // twenty-one other colour cases.
                case 25:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 25;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 26 maps to PAREDES/color13, as 26 − 13 = 13, so here the case number is
                // exactly twice the colour number.
                case 26:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 25;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 27 loads PAREDES/color14 and writes 25 to slot 6.
                case 27:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 25;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 28 resolves to PAREDES/color15, and slot 1 holds 28.
                case 28:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 25;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 29 loads PAREDES/color16 with the colour-run settings: {IdActual, 29, 1, 1,
                // 5, 20, 25}.
                case 29:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 25;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 30, PAREDES/color17, writes 25 to slot 6 and records 30 in slot 1.
                case 30:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 25;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 31 maps to PAREDES/color18 and is placed with the same 20 and 25 as cases
                // 14 to 35.
                case 31:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 25;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 32 loads PAREDES/color19; only slot 1 differs from case 31.
                case 32:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 25;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 33 resolves to PAREDES/color20 and writes 25 to slot 6.
                case 33:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 25;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 34 loads PAREDES/color21, the second-to-last colour, with the usual colour
                // values.
                case 34:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 25;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 35, PAREDES/color22, is the last case that writes 25 to slot 6; case 36
                // switches to papelpintado and to 35.
                case 35:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 25;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 36 loads PAREDES/papelpintado1 and begins cases 36 to 48, which write 35 to
                // slot 6. papelpintadoN is always case N + 35.
                case 36:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 35;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 37 resolves to PAREDES/papelpintado2 and leaves {IdActual, 37, 1, 1, 5, 20,
                // 35} in the shared array.
                case 37:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 35;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 38 loads PAREDES/papelpintado3, because 38 − 35 = 3, and writes 35 to slot
                // 6.
                case 38:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 35;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 39 maps to PAREDES/papelpintado4 with the same settings as case 36.
                case 39:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 35;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 40 loads PAREDES/papelpintado5, because 40 − 35 = 5, and keeps slot 6 at
                // 35.
                case 40:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 35;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 41, PAREDES/papelpintado6, writes 20 and 35 to slots 5 and 6.
                case 41:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 35;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 42 resolves to PAREDES/papelpintado7 and writes 35 to slot 6.
                case 42:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 35;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 43 loads PAREDES/papelpintado8; only slot 1 changes from case 42.
                case 43:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 35;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 44 maps to PAREDES/papelpintado9 and keeps 35 in slot 6.
                case 44:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 35;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 45 loads PAREDES/papelpintado10 and writes 35 to slot 6, recording 45 in
                // slot 1.
                case 45:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 35;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 46, PAREDES/papelpintado11, uses the papelpintado settings of 20 and 35.
                case 46:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 35;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 47 resolves to PAREDES/papelpintado12 and writes 35 to slot 6.
                case 47:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 35;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 48, PAREDES/papelpintado13, is the last papelpintado case with 35. From
                // case 49, the same family writes 45.
                case 48:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 35;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 49 loads PAREDES/papelpintado14 and is the first of cases 49 to 53 that
                // write 45 to slot 6, so the papelpintado family does not share a single value.
                case 49:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 45;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 50 maps to PAREDES/papelpintado15 and writes 45 to slot 6.
                case 50:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 45;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 51 loads PAREDES/papelpintado16 and writes {IdActual, 51, 1, 1, 5, 20, 45}.
                case 51:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 45;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 52 resolves to PAREDES/papelpintado17 and writes 45 to slot 6.
                case 52:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 45;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 53, PAREDES/papelpintado18, ends the papelpintado range. Case 54 moves to
                // cuadros and to 60.
                case 53:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 45;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 54 loads PAREDES/cuadros01 and begins cases 54 to 59, all with 60 in slot
                // 6. cuadrosN is case N + 53.
                case 54:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 60;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 55 maps to PAREDES/cuadros02 and writes 60 to slot 6.
                case 55:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 60;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 56 loads PAREDES/cuadros03, because 56 − 53 = 3, with the cuadros settings.
                case 56:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 60;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 57 resolves to PAREDES/cuadros04 and writes the cuadros values of 20 and 60
                // to slots 5 and 6.
                case 57:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 60;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 58 loads PAREDES/cuadros05, and slot 1 holds 58.
                case 58:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 60;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 59, PAREDES/cuadros06, is the last case that writes 60; case 60 starts the
                // flags at 90.
                case 59:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 60;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 60 loads PAREDES/banderaalemania, the first flag, with 90 in slot 6, giving
                // {IdActual, 60, 1, 1, 5, 20, 90}.
                case 60:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 90;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 61 maps to PAREDES/banderaespaña. The path contains a non-ASCII letter, so
                // the asset name must match it exactly for Resources.Load to find it.
                case 61:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 90;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 62 loads PAREDES/banderafrancia and writes 90 to slot 6.
                case 62:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 90;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 63, PAREDES/banderagay, is the only case in the switch that writes 100 to
                // slot 6, giving {IdActual, 63, 1, 1, 5, 20, 100}.
                case 63:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 100;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 64 loads PAREDES/banderaitalia and returns to 90 in slot 6.
                case 64:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 90;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 65 resolves to PAREDES/banderarusia and writes 90 to slot 6.
                case 65:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 90;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 66, PAREDES/banderausa, is the last flag before the estampado cases and
                // writes 90.
                case 66:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 90;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 67 loads PAREDES/estampado01 and starts cases 67 to 73, which write 75 to
                // slot 6. estampadoN is case N + 66.
                case 67:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 75;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 68 maps to PAREDES/estampado02 and writes 75 to slot 6.
                case 68:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 75;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 69 loads PAREDES/estampado03 with the estampado settings of 20 and 75.
                case 69:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 75;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 70 resolves to PAREDES/estampado04, because 70 − 66 = 4.
                case 70:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 75;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 71 loads PAREDES/estampado05 and writes {IdActual, 71, 1, 1, 5, 20, 75}.
                case 71:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 75;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 72, PAREDES/estampado06, writes 75 to slot 6.
                case 72:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 75;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 73 loads PAREDES/estampado07, the last case that writes 75.
                case 73:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 75;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 74 loads PAREDES/banderapolonia. Flags resume here with 90 in slot 6,
                // matching cases 60 to 62 and 64 to 66.
                case 74:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 90;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 75 resolves to PAREDES/banderainglesa and writes 90 to slot 6.
                case 75:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 90;

                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
                // Case 76, PAREDES/banderaportugal, is the highest number handled. Any larger
                // value falls through the switch and places nothing.
                case 76:
                    //idactualmuro, codigo, centro, rotavic vertical, rotavic Y, planta, tamano, grado
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item;
                    VariablesGlobales.estanteriaacolocar[2] = 1;
                    VariablesGlobales.estanteriaacolocar[3] = 1;//Rotar eje Vertical
                    VariablesGlobales.estanteriaacolocar[4] = 5;//Rotar eje Y
                    VariablesGlobales.estanteriaacolocar[5] = 20;
                    VariablesGlobales.estanteriaacolocar[6] = 90;

                    // As in every case, if the asset at this path loads but is not a GameObject,
                    // it is still cloned at the cursor, but the as cast stores null in ItemPrefab.
                    ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasparedes[item]), MousePos, Quaternion.identity) as GameObject;
                    break;
            }
        }
    }
}
