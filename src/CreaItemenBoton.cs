/*
 * Turns a catalogue button press into a pending placement. The item number selects one switch
 * case, which fills the shared twelve-slot record VariablesGlobales.estanteriaacolocar, spawns the
 * matching prefab at the pointer, and writes the description and model strings the interface
 * shows. Start must run first, because it fills the VariablesGlobales.items table of Resources
 * paths that each case loads by the same item number. Every result is stored in VariablesGlobales
 * statics rather than in this component, so anything that reads the record, the text or the lock
 * flag sees only the latest click. The last step compares the player's NIVEL with the unlock
 * level, sets itemestabloqueado, and appends the required level to the model text when the item is
 * still locked.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds no catalogue data of its own: both methods read and write VariablesGlobales. Several
/// copies of this component on different buttons therefore share one path table and one placement
/// record, and a click on any of them replaces everything the previous click wrote.
/// </summary>
public class CreaItemenBoton : MonoBehaviour {
    /// <summary>
    /// Receives each newly instantiated model and is overwritten by the next click that spawns one.
    /// It keeps its previous value when no model is spawned, either because the game mode is -1 or
    /// because the item number matched no case.
    /// </summary>
    private GameObject ItemPrefab;

    /// <summary>
    /// Fills the shared path table by item number, and CreaMiItemenBoton reads it back with the
    /// same number. Only the listed indexes are written, so gaps such as 0, 17 to 19 and 26 to 50
    /// keep whatever the array already held. The highest index written is 904, so
    /// VariablesGlobales.items needs at least 905 entries; with fewer, this method throws
    /// IndexOutOfRangeException partway through and the later groups stay unset. Each path is
    /// relative to a Resources folder, because the click handler passes it straight to
    /// Resources.Load.
    /// </summary>
    private void Start() {
        //TEXTILES
        //ESTANTERIAS TEXTILES
        VariablesGlobales.items[1] = "ESTANTERIASTEXTIL/ESCT001";//ESTANTERÍAS MULTITEX
        // Index 10 later points at this same asset, so cases 2 and 10 spawn an identical model.
        // They differ only in the record and text each case writes.
        VariablesGlobales.items[2] = "ESTANTERIASTEXTIL/ESCT002";//ESTANTERÍAS ELEGANCE ROMANIA 20M -- ESTANTERIA 32 (240cm x 180)
        // Case 3 loads this third base model from the textile folder. It is the only textile case
        // that raises the capacity slot to 10.
        VariablesGlobales.items[3] = "ESTANTERIASTEXTIL/ESCT003";//FUTURE N-2 -- ESTANTERIA 16 (320cm x 180)
        // Indexes 4 and 5 are the two hanger assets. Case 5 switches tipoestanteria to 6, while
        // case 4 keeps type 1.
        VariablesGlobales.items[4] = "ESTANTERIASTEXTIL/colgador1";//COLGADOR VERTICAL TODO
        VariablesGlobales.items[5] = "ESTANTERIASTEXTIL/colgadorcorbatas1";//COLGADOR CORBATAS
        // Indexes 6 to 9 and 11 to 16 all load from the ESCT001x4 family. Index 6 takes the plain
        // stem and the others add a colour suffix, so each colour case spawns its own copy of one
        // shelf shape while the records stay almost identical.
        VariablesGlobales.items[6] = "ESTANTERIASTEXTIL/ESCT001x4";//ESTANTERIAS MULTITEX x 4 COLORES
        VariablesGlobales.items[7] = "ESTANTERIASTEXTIL/ESCT001x4fucsia";//COLOR FUSCHIA
        VariablesGlobales.items[8] = "ESTANTERIASTEXTIL/ESCT001x4verdeesmeralda";//COLOR VERD EESMERALDA
        VariablesGlobales.items[9] = "ESTANTERIASTEXTIL/ESCT001x4azulturquesa";//COLOR AZUL TURQUESA
        // Same path as index 2, so the beige shelf reuses that asset. Case 10 then records type 2,
        // price 30 and unlock level 3 in place of case 2's figures.
        VariablesGlobales.items[10] = "ESTANTERIASTEXTIL/ESCT002";//ESTANTERIAS ELEGANCE PORTUGAL (BEIGE)
        VariablesGlobales.items[11] = "ESTANTERIASTEXTIL/ESCT001x4crema";//COLOR CREMA
        VariablesGlobales.items[12] = "ESTANTERIASTEXTIL/ESCT001x4azulfuerte";//COLOR AZUL FUERTE
        VariablesGlobales.items[13] = "ESTANTERIASTEXTIL/ESCT001x4verdefuerte";//COLOR VERDE FUERTE
        VariablesGlobales.items[14] = "ESTANTERIASTEXTIL/ESCT001x4rosa";//COLOR ROSA
        VariablesGlobales.items[15] = "ESTANTERIASTEXTIL/ESCT001x4naranja";//COLOR NARANJA
        VariablesGlobales.items[16] = "ESTANTERIASTEXTIL/ESCT001x4roja";//COLOR ROJO
        // The numbering jumps from 16 to 20, leaving 17 to 19 unset. No switch case uses those
        // three numbers, so nothing ever loads them.
        VariablesGlobales.items[20] = "ESTANTERIASTEXTIL/ESCT005";//SWING PARA PERCHAS
        // Indexes 21 and 22 both load mannequin assets from the textile folder. These are the
        // models that cases 21 and 22 spawn, whatever their case labels say.
        VariablesGlobales.items[21] = "ESTANTERIASTEXTIL/MANIQUI1";//MANIQUI 1PLANTA
        VariablesGlobales.items[22] = "ESTANTERIASTEXTIL/MANIQUI2";
        // The textile folder here and the footwear folder at index 52 each hold an asset named
        // ESCT006. Only the folder prefix tells them apart, so keep the prefix whenever either
        // path is edited.
        VariablesGlobales.items[23] = "ESTANTERIASTEXTIL/ESCT006";//MESA EXPOSITORA
        // Indexes 24 and 25 are the two mannequin variants. Cases 24 and 25 give them values of
        // 10000 and 15000, the largest in the textile group.
        VariablesGlobales.items[24] = "ESTANTERIASTEXTIL/MANIQUImazadosilver";//MANIQUI MAZADO PLATA
        VariablesGlobales.items[25] = "ESTANTERIASTEXTIL/MANIQUImazadogold";//MANIQUI MAZADO GOLD

        //CALZADO
        //ESTANTERIAS CALZADO
        VariablesGlobales.items[51] = "ESTANTERIASCALZADO/ESCT004";//ESTANTERIA PARA CALZADO 3 ZAPATOS
        // Footwear entries 51 to 56 all sit in one folder. Indexes 54 to 56 are the B, C and D
        // variants of the stem used at index 52, so a renamed base asset needs all four paths
        // changed.
        VariablesGlobales.items[52] = "ESTANTERIASCALZADO/ESCT006";//ESTANTERIA PARA CALZADO 5 ALTO
        VariablesGlobales.items[53] = "ESTANTERIASCALZADO/ESCT007";//ESTANTERIA PARA CALZADO 12 BAJO
        VariablesGlobales.items[54] = "ESTANTERIASCALZADO/ESCT006B";//ESTANTERIA PARA CALZADO 5 ALTO COL.2
        VariablesGlobales.items[55] = "ESTANTERIASCALZADO/ESCT006C";//ESTANTERIA PARA CALZADO 5 ALTO COL.3
        VariablesGlobales.items[56] = "ESTANTERIASCALZADO/ESCT006D";//ESTANTERIA PARA CALZADO 5 ALTO COL.4

        //ALMACEN
        //ESTANTERIAS ALMACEN
        VariablesGlobales.items[80] = "ESTANTERIASALMACEN/ESCTALM001";// MUEBLE COLGADOR BOLSOS Y BEIS

        //ALIMENTACION
        //ESTANTERIAS ALIMENTACION
        VariablesGlobales.items[100] = "ESTANTERIASALIMENTACION/DISPENSADOR001";// PAPELERA TEXTILES/COSMETICA/JOYERIA
        // Index 101 is the second asset beside index 100. Both cases record category 28 and
        // counter number 150, and only type, unlock level and description set them apart.
        VariablesGlobales.items[101] = "ESTANTERIASALIMENTACION/DISPENSADOR002";// PAPELERA ANIMALES/TECNOLOGIA/DEPORTES

        //RESTAURACIN
        //ESTANTERIAS RESTAURACIN
        VariablesGlobales.items[110] = "RESTAURANTES/cafeteria1";// PANTALLA INFORMATIVA TIPO PARKING
        // Indexes 110 to 112 load the three assets of the restaurant folder. Their cases step the
        // unlock level through 8, 9 and 10, and all three write 550 to the counter-number slot.
        VariablesGlobales.items[111] = "RESTAURANTES/burguer1";// PANTALLA INFORMATIVA TIPO EXTERIORIZACIN
        VariablesGlobales.items[112] = "RESTAURANTES/pizzeria1";// PANTALLA INFORMATIVA TV

        //COSMETICA
        //ESTANTERIAS COSMETICA
        VariablesGlobales.items[125] = "ESTANTERIASCOSMETICA/ESCT002x12";// ESTANTERA GRANDE -- ESTANTERIA 32 (200cm x 200)
        // Indexes 126 to 128 and 130 share the ESCT008 stem, each with its own suffix, giving one
        // asset per cosmetics display.
        VariablesGlobales.items[126] = "ESTANTERIASCOSMETICA/ESCT008pintalabios";// EXPOSITOR BARRA LABIAL
        VariablesGlobales.items[127] = "ESTANTERIASCOSMETICA/ESCT008pintaunas";// EXPOSITOR BARNIZ DE UÑAS
        VariablesGlobales.items[128] = "ESTANTERIASCOSMETICA/ESCT008lapizojos";// EXPOSITOR DELINEADOR Y LAPIZ OJOS
        // Same path as index 125, so cases 125 and 129 spawn one model. Case 129 differs in type
        // 5, unlock level 11 and its description text.
        VariablesGlobales.items[129] = "ESTANTERIASCOSMETICA/ESCT002x12";// ESTANTERIA XXL GRANDE -- ESTANTERIA 16 (320cm x 200)
        VariablesGlobales.items[130] = "ESTANTERIASCOSMETICA/ESCT008pincelojos";//EXPOSITOR SOMBRAS DE OJOS Y PINCEL

        //JOYERIA
        //ESTANTERIAS JOYERIA
        VariablesGlobales.items[150] = "ESTANTERIASJOYERIA/ESCT008";//VITRINA GRANDE ORO
        // Jewellery entries 150 to 153 have their own folder. Index 153 reuses the ESCT008 stem
        // with a suffix, in a different folder from the cosmetics assets of the same stem.
        VariablesGlobales.items[151] = "ESTANTERIASJOYERIA/ESCT009";//VITRINA ACERO
        VariablesGlobales.items[152] = "ESTANTERIASJOYERIA/ESCT010";//VITRINA PLATA
        VariablesGlobales.items[153] = "ESTANTERIASJOYERIA/ESCT008relojes";//VITRINA RELOJES

        //ANIMALES
        //ESTANTERIAS DE ANIMALES
        VariablesGlobales.items[170] = "ESTANTERIASANIMALES/ESCT008acuario1";//ACUARIO DOS PLANTAS
        // Indexes 170 to 172 and 174 are four numbered variants of one aquarium stem. Index 173,
        // between them, is a separate asset.
        VariablesGlobales.items[171] = "ESTANTERIASANIMALES/ESCT008acuario2";//ACUARIO UNA PLANTA
        VariablesGlobales.items[172] = "ESTANTERIASANIMALES/ESCT008acuario3";//ACUARIO TRES PLANTAS
        VariablesGlobales.items[173] = "ESTANTERIASANIMALES/ESCT009urnamascotas";//MOBILIARIO URNAS DE MASCOTAS
        VariablesGlobales.items[174] = "ESTANTERIASANIMALES/ESCT008acuario4";//ACUARIO ENTERO

        //TECNOLOGIA
        //ESTANTERIA TECNOLOGIA
        VariablesGlobales.items[200] = "ESTANTERIASTECNOLOGIA/ESCTECNO001";//MUEBLE
        // Indexes 200 to 203 are four numbered assets in the technology folder. Their cases share
        // category 3 and unlock level 7.
        VariablesGlobales.items[201] = "ESTANTERIASTECNOLOGIA/ESCTECNO002";//MUEBLE
        VariablesGlobales.items[202] = "ESTANTERIASTECNOLOGIA/ESCTECNO003";//MUEBLE
        VariablesGlobales.items[203] = "ESTANTERIASTECNOLOGIA/ESCTECNO004";//MUEBLE

        //DEPORTES
        //ESTANTERIAS DE DEPORTES
        VariablesGlobales.items[250] = "ESTANTERIASDEPORTES/ESCTDEPORTES001";//MUEBLE PARA ROPA TECNICA "SEXI"
        // Indexes 250 to 257 map one to one onto assets numbered 001 to 008, so the file number is
        // the index minus 249. For example, index 255 loads ESCTDEPORTES006.
        VariablesGlobales.items[251] = "ESTANTERIASDEPORTES/ESCTDEPORTES002";//MUEBLE PARA ROPA TECNICA "CLUB"
        VariablesGlobales.items[252] = "ESTANTERIASDEPORTES/ESCTDEPORTES003";//MUEBLE PARA ROPA TECNICA "BASIC"
        VariablesGlobales.items[253] = "ESTANTERIASDEPORTES/ESCTDEPORTES004";//MUEBLE ACCESORIOS PARA DEPORTES
        VariablesGlobales.items[254] = "ESTANTERIASDEPORTES/ESCTDEPORTES005";//MUEBLE TEMA TENIS
        VariablesGlobales.items[255] = "ESTANTERIASDEPORTES/ESCTDEPORTES006";//MUEBLE TEMA FUTBOL
        VariablesGlobales.items[256] = "ESTANTERIASDEPORTES/ESCTDEPORTES007";//MUEBLE TEMA ENTRENAMIENTOS
        VariablesGlobales.items[257] = "ESTANTERIASDEPORTES/ESCTDEPORTES008";//MUEBLE GENERICO ROPA TECNICA

        //OTROS: PUERTAS
        //OTROS: PUERTAS PIJ.BAGUETTE.I.BAGUETTE SP.EDF
        VariablesGlobales.items[499] = "PUERTAS/PUERTAENTRADA";//PUERTA ENTRADA
        // Indexes 500 to 504 are lettered variants of one door stem: no suffix for 500, then b to
        // e for 501 to 504.
        VariablesGlobales.items[500] = "PUERTAS/puerta1";
        VariablesGlobales.items[501] = "PUERTAS/puerta1b";
        VariablesGlobales.items[502] = "PUERTAS/puerta1c";
        VariablesGlobales.items[503] = "PUERTAS/puerta1d";
        VariablesGlobales.items[504] = "PUERTAS/puerta1e";
        VariablesGlobales.items[505] = "PUERTAS/puerta3";//PUERTA GALERIA CONTORNO EN FORMA DE L
        VariablesGlobales.items[506] = "PUERTAS/puerta4";//PUERTA GALERIA CONTORNO EN FORMA DE U
        VariablesGlobales.items[507] = "PUERTAS/puerta5";//PUERTA CON FORMA DE ARMAZÓN Y CRISTAL TRANTPARENTE
        // Indexes 508 to 511 follow the same pattern on the puerta6 stem: no suffix, then b, c and
        // d. Their four cases also share one model text.
        VariablesGlobales.items[508] = "PUERTAS/puerta6";//PUERTA ORNAMENTACIÓN BAGUETTE (TERCIOPELO ROJO)
        VariablesGlobales.items[509] = "PUERTAS/puerta6b";//PUERTA ORNAMENTACIÓN BAGUETTE (TERCIOPELO AZUL)
        VariablesGlobales.items[510] = "PUERTAS/puerta6c";//PUERTA ORNAMENTACIÓN BAGUETTE (TERCIOPELO VERDE)
        VariablesGlobales.items[511] = "PUERTAS/puerta6d";//PUERTA ORNAMENTACIÓN BAGUETTE (TERCIOPELO MILITAR)
        // The lift sits at 551, well apart from the door run that ends at 511. Its case is the
        // only door case with a nonzero alarm slot.
        VariablesGlobales.items[551] = "PUERTAS/ascensor1";//PUERTA ASCENSOR

        //OTROS: CAJAS REGISTRADORAS
        VariablesGlobales.items[600] = "CAJASREGISTRADORAS/mostradorcajaregistradora0";//MOSTRADOR DE COLA Y CAJA REGISTRADORA
        // Indexes 600 to 604 load five counter assets numbered 0 to 4, so the file digit is the
        // index minus 600.
        VariablesGlobales.items[601] = "CAJASREGISTRADORAS/mostradorcajaregistradora1";//MOSTRADOR DE COLA Y CAJA REGISTRADORA
        VariablesGlobales.items[602] = "CAJASREGISTRADORAS/mostradorcajaregistradora2";//MOSTRADOR DE COLA Y CAJA REGISTRADORA
        VariablesGlobales.items[603] = "CAJASREGISTRADORAS/mostradorcajaregistradora3";//MOSTRADOR DE COLA Y CAJA REGISTRADORA
        VariablesGlobales.items[604] = "CAJASREGISTRADORAS/mostradorcajaregistradora4";//MOSTRADOR DE COLA Y CAJA REGISTRADORA

        //OTROS: WC PUBLICO
        VariablesGlobales.items[650] = "WC/WC1";//WC
        // Indexes 651 to 654 are lettered variants of the WC1 stem. Index 670 skips past the
        // unused numbers to a second stem.
        VariablesGlobales.items[651] = "WC/WC1b";
        VariablesGlobales.items[652] = "WC/WC1c";
        VariablesGlobales.items[653] = "WC/WC1d";
        VariablesGlobales.items[654] = "WC/WC1e";
        VariablesGlobales.items[670] = "WC/WC2";

        //IA EMPLEADOS
        VariablesGlobales.items[900] = "EMPLEADOS/empleada01";//EMPLEADA DE LA MODA CASUAL
        // Staff entries 900 to 904 map onto assets numbered 01 to 05. The first name starts with
        // empleada and the rest with empleado, so copy the exact file names rather than derive
        // them from the index.
        VariablesGlobales.items[901] = "EMPLEADOS/empleado02";//EMPLEADO DE LA MODA CASUAL
        VariablesGlobales.items[902] = "EMPLEADOS/empleado03";//EMPLEADO DE LA MODA FORMAL
        VariablesGlobales.items[903] = "EMPLEADOS/empleado04";//EMPLEADO FUNCIONES DE LIMPIEZA
        VariablesGlobales.items[904] = "EMPLEADOS/empleado05";//EMPLEADA FUNCIONES DE LIMPIEZA
    }

    /// <summary>
    /// Handles one catalogue button click for the numbered item. It always calls the shared click
    /// routine, then stops if an item is already being dragged. Otherwise it flags the description
    /// panel on, takes the pointer position, and lets the switch fill all twelve record slots,
    /// spawn the prefab and write the two display strings. The lock check at the end runs after the
    /// switch on every non-drag click. An item number with no case therefore still gets a lock
    /// flag, computed from whatever unlock level the previous click left in slot 7.
    /// </summary>
    public void CreaMiItemenBoton(int item) {
        // Only mode -1 turns off model spawning; every other value of mododejuego, including 0,
        // leaves it on. With spawning off, the switch still fills the record and both strings, so
        // the panel and the lock flag behave exactly as in normal play.
        bool ProgramaJuegoJugador = true;
        if (VariablesGlobales.mododejuego == -1) {
            ProgramaJuegoJugador = false;
        }
        //-----------------------
        moduloscomunes.ActivaClickadoBoton();
        //-----------------------
        if (VariablesGlobales.arrastrandoitem == false) {
            // Set before the switch on every non-drag click, including item numbers that match no
            // case. In that case the panel is asked to show while the strings still hold the
            // previous item's text.
            VariablesGlobales.muestradescripcionestanteria = true;
            // Needs a camera tagged MainCamera; without one, Camera.main returns null and these
            // calls throw before any slot is written. The pointer is converted twice, once for
            // each axis, and only x and y are kept.
            var mouseX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            var mouseY = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
            // z is forced to 0 so every spawned model starts on the same plane, at the pointer's x
            // and y as the main camera maps them, and Quaternion.identity gives it no rotation.
            var hitPos = new Vector3(mouseX, mouseY, 0);

            // When a case matches, it writes slots 0 to 11 in the same order, so the twelve values
            // always describe one item and nothing from the previous selection survives. Slot 0
            // copies IdActual as it stands at click time. Spawning comes after the record is
            // filled, then the description, which reads the price back from slot 5, then the model
            // text. An item number with no case skips all of this and leaves the record unchanged.
            switch (item) {
                #region ESTANTERIAS TEXTILES******
                // 1	ESTANTERÍAS MULTITEX
                case 1:
                    // Base textile shelf: category 1, type 1, capacity 5, price 80, value 80,
                    // unlocked from level 2. The description ends in ": 80" because slot 5 is
                    // appended after TEXT16. At NIVEL 1 the final check finds 1 < 2, marks the
                    // item locked and appends " 2" to the model text.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual; //ID
                    // Holds the same number the switch matched and that indexes items[], so the
                    // record always names its own catalogue entry.
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 1; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 5; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 80; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 80; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 2; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    // Only the model is skipped when the mode is -1; the slots above and the
                    // strings below are written either way.
                    if (ProgramaJuegoJugador) {
                        // Resources.Load returns null when no asset exists at the path, and
                        // Instantiate then throws. Every case therefore depends on Start having
                        // put a real asset path at this index. The "as" cast yields null instead
                        // of throwing if the loaded object is not a GameObject.
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    // Built after the slots are filled, so the shown price is always slot 5.
                    // Editing the price above changes the text with no second edit.
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT507 + " - " + VariablesGlobales.TEXT500 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    // Every case rewrites the model text, which also drops any lock suffix a
                    // previous click appended.
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT510;
                    break;
                // 2	ESTANTERÍAS ELEGANCE ROMANIA 20M -- ESTANTERIA 32 (410cm x 180)   (240cm x 180)
                case 2: //ESTANTERIA 2
                    // Cheaper than case 1, with price 64 and value 50, but the same capacity 5 and
                    // unlock level 2. The description ends in ": 64", and the model text uses
                    // TEXT509 instead of TEXT510.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 1; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 5; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 64; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 50; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 2; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        // Loads items[2], the same asset that case 10 loads through items[10].
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT507 + " - " + VariablesGlobales.TEXT500 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT509;
                    break;
                // 3	FUTURE N-2 -- ESTANTERIA 16 (320cm x 180)
                case 3: //ESTANTERIA 3
                    // Doubles the capacity to 10 and raises the price to 100 and the value to 150,
                    // still at unlock level 2. That makes it the highest-priced of the level 2
                    // textile shelves. The description ends in ": 100", and the model text uses
                    // TEXT514.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 1; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 10; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 100; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 150; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 2; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT507 + " - " + VariablesGlobales.TEXT500 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT514;
                    break;
                //        ESTANTERÍAS ARMARIAS
                // 4	ESTANTERÍAS ELEGANCE
                case 4: //ESTANTERIA COLGADOR VERTICAL -- EL VALOR DICE EL NUMERO DE PRENDAS QUE ACEPTA
                    // The case label ties the capacity slot to how many garments the hanger takes,
                    // here 4. Its price of 10 against a value of 80 makes it the cheapest level 2
                    // textile piece. The model text is TEXT508 followed by a literal word rather
                    // than another TEXT constant.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 1; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 4; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 80; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 2; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT507 + " - " + VariablesGlobales.TEXT500 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    // Case 5 writes the same literal model word, so only the description tells
                    // these two hangers apart on screen.
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " ELLEGANCE";
                    break;
                // 5	COLGADOR CORBATAS
                case 5: //COLGADOR CORBATAS
                    // The only textile case with type 6, and its description uses TEXT608 in place
                    // of TEXT500. The unlock level rises to 4, so at NIVEL 3 the check fails (3 <
                    // 4) and " 4" is appended to the model text.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 1; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 6; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 2; //cantidad maxima productos -- es la cantidad de bandejas fijas que hay en el colgados, para 16 espacios debe ser de 2 actualmente
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 150; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 4; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT507 + " - " + VariablesGlobales.TEXT608 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " ELLEGANCE";
                    break;
                //ESTANTERIAS DE COLORES
                // 6	ESTANTERIAS MULTITEX x 4 COLORES NARANJA
                case 6: //ESTANTERIA PARA MODA NEUTRA NARANJA
                    // First of the colour variants: type 1, capacity 2, price 20, unlock level 1.
                    // Any NIVEL of 1 or more passes the check. The value here is 90, while the
                    // colour cases 7 to 9 and 11 to 16 write 100.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 1; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 2; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 20; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 90; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        // Spawns the plain ESCT001x4 asset; the other colour cases load suffixed
                        // paths through their own items[] index.
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT507 + " - " + VariablesGlobales.TEXT500 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " MODULAR";
                    break;
                // 7	ESTANTERIAS MULTITEX x 4 COLORES FUCHSIA
                case 7: //ESTANTERIA PARA MODA NEUTRA FUCHSIA
                    // Same figures as case 6 except value 100. Cases 7, 8, 9, 11, 12, 13, 14, 15
                    // and 16 repeat this block and differ only in item number, so the prefab
                    // loaded through items[] is what makes each colour look different.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 1; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 2; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 20; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 100; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT507 + " - " + VariablesGlobales.TEXT500 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " MODULAR";
                    break;
                // 8	ESTANTERIAS MULTITEX x 4 COLORES VERDE ESMERALDA
                case 8: //ESTANTERIA PARA MODA NEUTRA VERDE ESMERALDA
                    // Identical record to case 7. With unlock level 1 the check passes for NIVEL 1
                    // and above, so the model text keeps TEXT508 plus its literal word with no
                    // suffix.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 1; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 2; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 20; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 100; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT507 + " - " + VariablesGlobales.TEXT500 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " MODULAR";
                    break;
                // 9	ESTANTERIAS MULTITEX x 4 COLORES AZUL TURQUESA
                case 9: //ESTANTERIA PARA MODA NEUTRA AZUL TURQUESA
                    // Same values as cases 7 and 8. Price 20 gives a description ending in ": 20".
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 1; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 2; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 20; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 100; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT507 + " - " + VariablesGlobales.TEXT500 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " MODULAR";
                    break;
                // 10	ESTANTERIAS ELEGANCE PORTUGAL (BEIGE)
                case 10: //ESTANTERIA ELEGANCE PORTUGAL
                    // Loads the same asset as case 2 but records type 2, capacity 5, price 30 and
                    // unlock level 3. The description uses TEXT511 in place of TEXT500, and the
                    // model text reuses TEXT509 from case 2. At NIVEL 2 the check appends " 3".
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 1; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 2; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 5; //cantidad maxima productos // numero de racks
                    VariablesGlobales.estanteriaacolocar[5] = 30; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 80; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 3; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    // The price comes from slot 5, so this line ends in ": 30".
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT507 + " - " + VariablesGlobales.TEXT511 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT509;
                    break;
                // 11	ESTANTERIAS MULTITEX x 4 COLORES CREMA
                case 11: //ESTANTERIA PARA MODA NEUTRA CREMA
                    // Colour variant with case 7's record; only the item number in slot 1 and the
                    // asset loaded from items[11] change.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 1; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 2; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 20; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 100; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT507 + " - " + VariablesGlobales.TEXT500 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " MODULAR";
                    break;
                // 12	ESTANTERIAS MULTITEX x 4 COLORES AZUL FUERTE
                case 12: //ESTANTERIA PARA MODA NEUTRA AZUL FUERTE
                    // Same record as case 11. Slot 1, holding 12, is the only written field that
                    // differs from the other colour shelves.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 1; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 2; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 20; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 100; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT507 + " - " + VariablesGlobales.TEXT500 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " MODULAR";
                    break;
                // 13	ESTANTERIAS MULTITEX x 4 COLORES VERDE FUERTE
                case 13: //ESTANTERIA PARA MODA NEUTRA VERDE FUERTE
                    // Again case 7's record: capacity 2, price 20, value 100, level 1. The spawned
                    // model comes from items[13].
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 1; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 2; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 20; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 100; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT507 + " - " + VariablesGlobales.TEXT500 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " MODULAR";
                    break;
                // 14	ESTANTERIAS MULTITEX x 4 COLORES ROSA
                case 14: //ESTANTERIA PARA MODA NEUTRA ROSA
                    // Same figures as case 7. Only NIVEL 0 would lock these colour shelves, since
                    // 0 >= 1 fails.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 1; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 2; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 20; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 100; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT507 + " - " + VariablesGlobales.TEXT500 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " MODULAR";
                    break;
                // 15	ESTANTERIAS MULTITEX x 4 COLORES NARANJA
                case 15: //ESTANTERIA PARA MODA NEUTRA NARANJA
                    // Value 100 here against 90 in case 6; otherwise the two records match field
                    // for field.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 1; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 2; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 20; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 100; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT507 + " - " + VariablesGlobales.TEXT500 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " MODULAR";
                    break;
                // 16	ESTANTERIAS MULTITEX x 4 COLORES ROJO
                case 16: //ESTANTERIA PARA MODA NEUTRA ROJO
                    // Last colour variant, with case 7's record. After it the switch jumps to 20,
                    // matching the gap in the path table.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 1; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 2; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 20; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 100; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT507 + " - " + VariablesGlobales.TEXT500 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " MODULAR";
                    break;
                //ESTANTERIAS DE SEGUNDA MANO
                // 20	ESTANTERIAS ELEGANCE PORTUGAL (BEIGE) 2 MANO
                case 20: //ESTANTERIA ELEGANCE PORTUGAL 2 MANO
                    // Matches case 10 field for field except type 3. Its description uses TEXT512
                    // and its model text TEXT510. Price 30 and level 3 carry over, so at NIVEL 2
                    // the check appends " 3" as the required level.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 1; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 3; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 5; //cantidad maxima productos // numero de racks
                    VariablesGlobales.estanteriaacolocar[5] = 30; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 80; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 3; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        // Loads items[20], a different asset from the one case 10 spawns, even
                        // though the two records are so close.
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT507 + " - " + VariablesGlobales.TEXT512 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT510;
                    break;
                // 21	ESTANTERIAS ELEGANCE FASHION MULTITEX X4 NARANJA
                case 21: //ESTANTERIA PARA MODA NEUTRA NARANJA
                    // Type 4 and capacity 3 at price 10 and unlock level 3. The description joins
                    // TEXT511 and TEXT500 with a slash, the only textile case that combines two
                    // parts this way. It spawns the mannequin asset at items[21].
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 1; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 4; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 3; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 100; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 3; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    // Trace for case 21: TEXT507, " - ", TEXT511, "/", TEXT500, " - ", TEXT16, ":
                    // " and then 10 from slot 5.
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT507 + " - " + VariablesGlobales.TEXT511 + "/" + VariablesGlobales.TEXT500 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " FASHION";
                    break;
                // 22	ESTANTERIAS ELEGANCE FASHION MULTITEX X4 FUCSIA
                case 22: //ESTANTERIA PARA MODA NEUTRA FUCHSIA
                    // Type 5, capacity 3, price 10, unlock level 4. The description starts with
                    // TEXT515 and uses TEXT518, not the TEXT507 prefix most textile cases use. It
                    // spawns items[22].
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 1; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 5; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 3; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 100; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 4; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT515 + " - " + VariablesGlobales.TEXT518 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " FASHION";
                    break;
                // 23	MESA EXPOSITORA
                case 23: //EXPOSITOR DE MODA TODO
                    // Type 7, the highest textile type. Capacity 5, price 5, value 300, unlock
                    // level 5, so at NIVEL 4 the check appends " 5". The description uses TEXT602.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 1; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 7; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 5; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 5; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 300; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 5; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT507 + " - " + VariablesGlobales.TEXT602 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT510;
                    break;
                // 24	MANIQUI MAZADO PLATA
                case 24: //MANIQUI MAZADO PLATA
                    // Type 3, capacity 3, price 10, value 10000, unlock level 1. It is unlocked
                    // for any NIVEL of 1 or more despite one of the largest values in the switch.
                    // The description combines TEXT515 and TEXT512, and the model text ends in a
                    // literal word.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 1; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 3; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 3; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 10000; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT515 + " - " + VariablesGlobales.TEXT512 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " MUSCLE";
                    break;
                // 25	MANIQUI MAZADO GOLD
                case 25: //MANIQUI MAZADO GOLD
                    // Same record as case 24 except value 15000, the highest value written by any
                    // case, and a different literal model word.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 1; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 3; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 3; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 15000; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT515 + " - " + VariablesGlobales.TEXT512 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " BLACK POWER";
                    break;
                #endregion
                #region ESTANTERIAS CALZADO******
                //ESTANTERIA CALZADO PLANTA BAJA
                //    ESTANTERIAS CALZADO
                // 51	ESTANTERIA PARA CALZADO 3 ZAPATOS
                case 51: //ESTANTERIA CALZADO
                    // Category 2 begins here. Type 1, capacity 5, price 20, value 70, unlock level
                    // 3. The description uses TEXT519, shared with cases 52, 54 and 55.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 2; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 5; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 20; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 70; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 3; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT507 + " - " + VariablesGlobales.TEXT519 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT509;
                    break;
                // 52	ESTANTERIA PARA CALZADO 5 ALTO
                case 52: //ESTANTERIA CALZADO
                    // Capacity drops to 3 and price to 10, with value 90. Level 3, TEXT519 and
                    // TEXT509 stay as in case 51, so at NIVEL 2 both footwear cases show " 3"
                    // appended.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 2; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 3; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 90; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 3; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT507 + " - " + VariablesGlobales.TEXT519 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT509;
                    break;
                // 53	ESTANTERIA PARA CALZADO 12 BAJO
                case 53: //ESTANTERIA CALZADO
                    // Type 2 with capacity 5, value 120 and unlock level 4. This case and case 56
                    // use TEXT520 and TEXT514, where the type 1 footwear cases use TEXT519 and
                    // TEXT509.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 2; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 2; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 5; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 120; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 4; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT507 + " - " + VariablesGlobales.TEXT520 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT514;
                    break;
                // 54	ESTANTERIA PARA CALZADO 5 ALTO COL.2
                case 54: //ESTANTERIA CALZADO
                    // Capacity 4, value 90, unlock level 4, type 1. At NIVEL 3 the check fails and
                    // " 4" is appended.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 2; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 4; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 90; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 4; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT507 + " - " + VariablesGlobales.TEXT519 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT509;
                    break;
                // 55	ESTANTERIA PARA CALZADO 5 ALTO COL.3
                case 55: //ESTANTERIA CALZADO
                    // Capacity 3, value 120, unlock level 5, with the same texts as cases 51, 52
                    // and 54.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 2; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 3; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 120; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 5; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT507 + " - " + VariablesGlobales.TEXT519 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT509;
                    break;
                // 56	ESTANTERIA PARA CALZADO 5 ALTO COL.4
                case 56: //ESTANTERIA CALZADO
                    // Type 2 like case 53, with capacity 5, value 130 and unlock level 5, the
                    // highest footwear value.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 2; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 2; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 5; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 130; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 5; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT507 + " - " + VariablesGlobales.TEXT520 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT514;
                    break;
                #endregion
                #region ESTANTERIAS ALMACEN******
                //ALMACEN
                //    ESTANTERIAS DE ALMACEN
                //ESTANTERIA ALMACEN PLANTA BAJA
                // 80	MUEBLE COLGADOR BOLSOS Y BEIS
                case 80: //ESTANTERIA BOLSOS Y BEIS -- ESTANTERIA 34 -- -- -- -- -- -- Precio
                    // Category 29, the storage group. Capacity 5, price 10, value 100, unlock
                    // level 1. The description uses TEXT697.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 29; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 5; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 100; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT507 + " - " + VariablesGlobales.TEXT697 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    // The model text is set empty. When the item is locked, it therefore holds
                    // only the appended level text, starting with " - ".
                    VariablesGlobales.modeloestanteria = string.Empty;
                    break;
                #endregion
                #region ESTANTERIAS ALIMENTACION******
                //ALIMENTACION
                //    ESTANTERIAS DE ALIMENTACION
                //ESTANTERIA ALIMENTACION PLANTA BAJA
                // 100	PAPELERA TEXTILES/COSMETICA/JOYERIA
                case 100: //ESTANTERIA BOLSOS Y BEIS
                    // Category 28 with 150 in the counter-number slot, where most cases write 0.
                    // Type 1, capacity 4, price 10, value 500, unlock level 1.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 28; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 4; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 500; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    // Case 101 repeats 150 here, and the restaurant cases write 550.
                    VariablesGlobales.estanteriaacolocar[8] = 150; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    // Drops the TEXT507 prefix and starts at TEXT596, still ending in ": 10" from
                    // slot 5.
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT596 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT590;
                    break;
                // 101	PAPELERA ANIMALES/TECNOLOGIA/DEPORTES
                case 101: //ESTANTERIA BOLSOS Y BEIS
                    // Same as case 100 except type 2, unlock level 3 and TEXT640 as the
                    // description head. Both cases keep 150 in the counter-number slot and TEXT590
                    // in the model text.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 28; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 2; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 4; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 500; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 3; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 150; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT640 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT590;
                    break;
                #endregion
                #region RESTAURANTES******
                // 110	PANTALLA INFORMATIVA TIPO PARKING
                case 110:
                    // Shares category 28 and the TEXT640 description with case 101 but writes 550
                    // to the counter-number slot, capacity 10, value 8000 and unlock level 8. At
                    // NIVEL 7 the check 7 >= 8 fails and " 8" is appended to the model text.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 28; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 2; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 10; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 8000; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 8; //nivel para comprar
                    // All three restaurant cases write 550 here.
                    VariablesGlobales.estanteriaacolocar[8] = 550; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT640 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT590;
                    break;
                // 111	PANTALLA INFORMATIVA TIPO EXTERIORIZACIÓN
                case 111:
                    // Type 3, value 9500, unlock level 9; otherwise as case 110.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 28; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 3; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 10; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 9500; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 9; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 550; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT640 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT590;
                    break;
                //	PANTALLA INFORMATIVA TV
                case 112:
                    // Type 4, value 11000, unlock level 10. Across the three restaurant cases,
                    // type, value and level rise together.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 28; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 4; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 10; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 11000; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 10; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 550; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT640 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT590;
                    break;
                #endregion
                #region COSMETICA******
                //COSMETICA
                //    ESTANTERIAS COSMETICA
                //ESTANTERIA COSMETICA PRIMERA PLANTA
                // 125	ESTANTERA GRANDE -- ESTANTERIA 32 (200cm x 200)  -- -- -- PRECIO 150
                case 125: //ESTANTERIA COSMETICA
                    // Category 5 begins. Type 1, capacity 5, price 10, value 150, unlock level 9.
                    // The description is TEXT661 plus the price, with no TEXT507 prefix. It loads
                    // the same asset as case 129.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 5; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 5; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 150; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 9; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT661 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT509;
                    break;
                // 126	EXPOSITOR BARRA LABIAL
                case 126: //ESTANTERIA COSMETICA
                    // Type 2, value 180, still unlock level 9. The description is TEXT662 and the
                    // model text uses TEXT514.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 5; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 2; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 5; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 180; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 9; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT662 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT514;
                    break;
                // 127	EXPOSITOR BARNIZ DE UÑAS
                case 127: //ESTANTERIA COSMETICA
                    // Type 3, capacity 3, value 160, unlock level 10. The description is TEXT664.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 5; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 3; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 3; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 160; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 10; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT664 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT514;
                    break;
                // 128	EXPOSITOR DELINEADOR Y LAPIZ OJOS
                case 128: //ESTANTERIA COSMETICA
                    // Type 4 with the same capacity, value and level as case 127. Only the
                    // description head differs: TEXT663.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 5; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 4; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 3; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 160; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 10; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT663 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT514;
                    break;
                // 129	ESTANTERIA XXL GRANDE -- ESTANTERIA 16 (320cm x 200)
                case 129: //ESTANTERIA COSMETICA
                    // Same model as case 125, with type 5, unlock level 11 and description
                    // TEXT665. Capacity 5, value 150 and model text TEXT509 repeat case 125.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 5; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 5; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 5; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 150; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 11; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT665 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT509;
                    break;
                // 130	EXPOSITOR SOMBRAS DE OJOS Y PINCEL
                case 130: //ESTANTERIA COSMETICA
                    // Type 6, capacity 3, value 160, unlock level 11. The description is TEXT666.
                    // At NIVEL 10 the check appends " 11".
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 5; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 6; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 3; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 160; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 11; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT666 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT514;
                    break;
                #endregion
                #region JOYERIA******
                //JOYERIA
                //    ESTANTERIAS JOYERIA
                //ESTANTERIAS JOYERIA PRIMERA PLANTA
                // 150	VITRINA GRANDE ORO  --  --  --   PRECIO--800 - Alarma
                case 150: //ESTANTERIA JOYERIA
                    // Category 4 begins. Type 1, capacity 5, price 5, value 800, unlock level 11.
                    // The alarm slot stays 0 in all four jewellery cases; in the whole switch,
                    // only case 551 and the counters 600 to 604 write a nonzero alarm value.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 4; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 5; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 5; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 800; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 11; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    // Case 151 uses this same description head, TEXT607, so the two displays
                    // differ on screen only through their model texts.
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT607 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT514;
                    break;
                // 151	VITRINA ACERO -- -- -- --   PRECIO--1000 - Alarma
                case 151: //ESTANTERIA JOYERIA
                    // Value 1000, with the same type, capacity, price and level as case 150. The
                    // model text switches to TEXT594.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 4; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 5; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 5; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 1000; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 11; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT607 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT594;
                    break;
                // 152	VITRINA PLATA -- -- -- --   PRECIO--1200 - Alarma
                case 152: //ESTANTERIA JOYERIA
                    // Type 2, value 1200, unlock level 12. The description is TEXT641. At NIVEL 11
                    // the check fails and " 12" is appended.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 4; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 2; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 5; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 5; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 1200; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 12; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT641 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT594;
                    break;
                // 153	VITRINA RELOJES -- -- -- --   PRECIO--1000 - Alarma
                case 153: //ESTANTERIA JOYERIA
                    // Type 3, price 10, value 1000, unlock level 1. This display is open from the
                    // start, while the other three need level 11 or 12. The description is
                    // TEXT603.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 4; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 3; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 5; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 1000; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT603 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT514;
                    break;
                #endregion
                #region ANIMALES******
                //ANIMALES
                //    ESTANTERIAS DE MASCOTAS
                //ESTANTERIA MASCOTAS ANIMALES PLANTA BAJA
                // 170	ACUARIO DOS PLANTAS
                case 170: //ESTANTERIA ANIMALES
                    // Category 6 begins. Type 1, capacity 3, price 5, value 800, unlock level 13.
                    // The aquarium cases 170, 171, 172 and 174 share description TEXT671, and all
                    // five animal cases use TEXT514 in the model text.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 6; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 3; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 5; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 800; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 13; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT671 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT514;
                    break;
                // 171	ACUARIO UNA PLANTA
                case 171: //ESTANTERIA ANIMALES
                    // Capacity 5, price 10, value 1100, unlock level 14.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 6; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 5; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 1100; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 14; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT671 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT514;
                    break;
                // 172	ACUARIO TRES PLANTAS
                case 172: //ESTANTERIA ANIMALES
                    // Type 2, capacity 13, value 2500, unlock level 16. At NIVEL 15 the check
                    // appends " 16".
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 6; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 2; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 13; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 2500; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 16; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT671 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT514;
                    break;
                // 173	MOBILIARIO URNAS DE MASCOTAS
                case 173: //ESTANTERIA ANIMALES
                    // Type 3, capacity 7, price 5, value 1500, unlock level 15. It is the only
                    // animal case with description TEXT672.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 6; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 3; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 7; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 5; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 1500; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 15; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT672 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT514;
                    break;
                // 174	ACUARIO ENTERO
                case 174: //ESTANTERIA ANIMALES
                    // Type 2 like case 172, but capacity 26, value 8200 and unlock level 1. It is
                    // open from the start, unlike cases 170 to 173, which need level 13 to 16.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 6; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 2; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 26; //cantidad maxima productos   -- ES EL NUMERO DE PECES QUE HAY
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 8200; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT671 + " - " + VariablesGlobales.TEXT16 + ": " + VariablesGlobales.estanteriaacolocar[5];
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT514;
                    break;
                #endregion
                #region TECNOLOGIA******
                //TECNOLOGIA
                //    ESTANTERIAS DE TECNOLOGIA
                //ESTANTERIA TECNOLOGIA PRIMERA PLANTA
                // 200	MUEBLE
                case 200: //ESTANTERIA TECNOLOGIA
                    // Category 3 begins. Type 1, capacity 4, price 10, value 80, unlock level 7.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 3; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 4; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 80; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 7; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    // The technology cases build the description without a price, so slot 5
                    // appears nowhere in their text. Here the head is followed by the literal " -
                    // TV".
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT507 + " - TV";
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT510;
                    break;
                // 201	MUEBLE
                case 201: //ESTANTERIA TECNOLOGIA
                    // Type 2 with the same figures as case 200. The description ends with TEXT604.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 3; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 2; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 4; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 80; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 7; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT507 + " - " + VariablesGlobales.TEXT604;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT510;
                    break;
                // 202	MUEBLE
                case 202: //ESTANTERIA TECNOLOGIA
                    // Type 3, same figures again. The description ends with TEXT606.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 3; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 3; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 4; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 80; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 7; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT507 + " - " + VariablesGlobales.TEXT606;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT510;
                    break;
                // 203	MUEBLE
                case 203: //ESTANTERIA TECNOLOGIA
                    // Type 4 with price 5 and value 120, the only technology case that changes
                    // them. The description ends with TEXT605.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 3; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 4; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 4; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 5; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 120; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 7; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT507 + " - " + VariablesGlobales.TEXT605;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT510;
                    break;
                #endregion
                #region DEPORTES******
                //DEPORTES
                //    ESTANTERIAS DE DEPORTES
                //ESTANTERIA DEPORTES PRIMERA PLANTA
                // 250	MUEBLE PARA ROPA TECNICA "SEXI"
                case 250: //ESTANTERIA DEPORTES
                    // Category 7 begins. All eight sports cases share capacity 5, description
                    // TEXT723 with no price, and model text TEXT510; they differ in type (1 to 8),
                    // price, value and level. Here: price 10, value 150, unlock level 17, so at
                    // NIVEL 16 the check appends " 17".
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 7; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 5; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 150; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 17; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT723;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT510;
                    break;
                // 251	MUEBLE PARA ROPA TECNICA "CLUB"
                case 251: //ESTANTERIA DEPORTES
                    // Type 2, value 180, unlock level 20.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 7; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 2; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 5; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 180; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 20; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT723;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT510;
                    break;
                // 252	MUEBLE PARA ROPA TECNICA "BASIC"
                case 252: //ESTANTERIA DEPORTES
                    // Type 3, value 180, unlock level 19, one below case 251.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 7; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 3; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 5; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 180; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 19; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT723;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT510;
                    break;
                // 253	MUEBLE ACCESORIOS PARA DEPORTES
                case 253: //ESTANTERIA DEPORTES
                    // Type 4, price 5, value 180, unlock level 22.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 7; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 4; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 5; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 5; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 180; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 22; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT723;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT510;
                    break;
                // 254	MUEBLE TEMA TENIS
                case 254: //ESTANTERIA DEPORTES
                    // Type 5, price 5, value 180, unlock level 24.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 7; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 5; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 5; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 5; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 180; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 24; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT723;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT510;
                    break;
                // 255	MUEBLE TEMA FUTBOL
                case 255: //ESTANTERIA DEPORTES
                    // Type 6, price 5, value 220, unlock level 26, the highest unlock level in the
                    // switch. At NIVEL 25 the check appends " 26".
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 7; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 6; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 5; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 5; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 220; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 26; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT723;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT510;
                    break;
                // 256	MUEBLE TEMA ENTRENAMIENTOS
                case 256: //ESTANTERIA DEPORTES
                    // Type 7, price 10, value 150, unlock level 15, the lowest of the sports
                    // cases.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 7; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 7; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 5; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 150; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 15; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT723;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT510;
                    break;
                // 257	MUEBLE GENERICO ROPA TECNICA
                case 257: //ESTANTERIA DEPORTES
                    // Type 8, price 10, value 150, unlock level 16.
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 7; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 8; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 5; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 10; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 150; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 16; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT723;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT510;
                    break;

                #endregion
                #region PUERTAS******
                // Category 22 begins. Type 3, capacity 10, price 200, value 1800, unlock level 1.
                // The price of 200 is the highest in the switch.
                case 499:// OTROS: PUERTAS  --  PUERTA ENTRADA DUPLEX/MONCLOA
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 22; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 3; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 10; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 200; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 1800; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    // Every door case, including the lift, uses TEXT516 alone, so no door
                    // description shows a price.
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT516;
                    // The model text is empty, as in case 80. A locked result would hold only the
                    // appended level text.
                    VariablesGlobales.modeloestanteria = string.Empty;
                    break;
                // Doors 500 to 511 share type 1, capacity 3, price 1 and unlock level 1; they
                // differ only in value and model text. This one has value 200 and model text
                // TEXT508 plus TEXT509.
                case 500:// OTROS: PUERTAS  --  BORDE URUGUAY
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 22; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 3; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 1; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 200; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT516;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT509;
                    break;
                // Value 250, with the same model text as case 500.
                case 501:// OTROS: PUERTAS  --  BORDE MEXICO CONSTITUCION
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 22; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 3; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 1; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 250; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT516;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT509;
                    break;
                // Value 300.
                case 502:// OTROS: PUERTAS  --  BORDE GLORIETA
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 22; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 3; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 1; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 300; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT516;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT509;
                    break;
                // Value 300, as in case 502, so the two records differ only in slot 1.
                case 503:// OTROS: PUERTAS  --  BORDE CANADA
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 22; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 3; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 1; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 300; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT516;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT509;
                    break;
                // Value 400, the last of the TEXT509 doors.
                case 504:// OTROS: PUERTAS  --  BORDE ITALIA
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 22; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 3; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 1; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 400; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT516;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT509;
                    break;
                // Value 600. From here the model text is TEXT508 followed by a literal word.
                case 505:// OTROS: PUERTAS  --  GALERIA L
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 22; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 3; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 1; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 600; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT516;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " SUN";
                    break;
                // Value 600, as in case 505, with another literal model word.
                case 506:// OTROS: PUERTAS  --  GALERIA U
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 22; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 3; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 1; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 600; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT516;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " MARS";
                    break;
                // Value 500.
                case 507:// OTROS: PUERTAS  --  CRISTAL ROSA
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 22; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 3; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 1; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 500; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT516;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " PINK";
                    break;
                // Value 500. Cases 508 to 511 share one literal model word.
                case 508:// OTROS: PUERTAS  -- ARMAZON ROJO
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 22; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 3; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 1; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 500; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT516;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " EARTH";
                    break;
                // Value 550.
                case 509:// OTROS: PUERTAS  -- ARMAZON AZUL
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 22; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 3; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 1; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 550; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT516;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " EARTH";
                    break;
                // Value 550, identical to case 509 apart from slot 1.
                case 510:// OTROS: PUERTAS  -- ARMAZON VERDE
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 22; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 3; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 1; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 550; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT516;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " EARTH";
                    break;
                // Value 550, the last door of the run.
                case 511:// OTROS: PUERTAS  -- ARMAZON MILITAR
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 22; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 3; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 1; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 550; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT516;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " EARTH";
                    break;

                // Type 2, capacity 4, value 2500, unlock level 1.
                case 551:// OTROS: PUERTAS  --  ASCENSOR
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 22; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 2; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 4; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 1; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 2500; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    // 250 in the alarm slot, the only door case where slot 10 is not 0.
                    VariablesGlobales.estanteriaacolocar[10] = 250; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT516;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " ELLEGANCE";
                    break;
                #endregion
                #region CAJAS REGISTRADORAS******
                // Category 23 begins. All five counter cases share type 1, capacity 4, price 1 and
                // description TEXT517. Value, unlock level, counter number, function and alarm
                // change together across them. Here the counter number is 3, the function 0, the
                // alarm 120, and the unlock level 1.
                case 600:// OTROS: CAJAS REGISTRADORAS  -- CAJA REGISTRADORA PLANTA BAJA
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 23; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 4; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 1; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 400; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    // Counts down across the counters: 3 here, 2 in case 601, then 1 for cases 602
                    // to 604.
                    VariablesGlobales.estanteriaacolocar[8] = 3; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 120; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT517;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " TRONIC 240";
                    break;
                // Value 700, unlock level 2, counter number 2, alarm 125.
                case 601:// OTROS: CAJAS REGISTRADORAS  -- CAJA REGISTRADORA PRIMERA PLANTA
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 23; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 4; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 1; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 700; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 2; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 2; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 125; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT517;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " TRONIC 530";
                    break;
                // Value 1200, unlock level 3, counter number 1, function 1, alarm 130. From here
                // the counter number stays 1 while the function slot counts up.
                case 602:// OTROS: CAJAS REGISTRADORAS  -- CAJA REGISTRADORA SEGUNDA PLANTA
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 23; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 4; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 1; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 1200; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 3; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 1; //numero de mostrador
                    // First nonzero function value in the switch; cases 603 and 604 write 2 and 3.
                    VariablesGlobales.estanteriaacolocar[9] = 1; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 130; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT517;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " FUTURE X-50-PISA";
                    break;
                // Value 1500, unlock level 5, function 2, alarm 140. At NIVEL 4 the check appends
                // " 5".
                case 603:// OTROS: CAJAS REGISTRADORAS  -- CAJA REGISTRADORA TERCERA PLANTA
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 23; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 4; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 1; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 1500; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 5; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 1; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 2; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 140; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT517;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " FUTURE X-50-GOLD CARD";
                    break;
                // Value 2100, unlock level 7, function 3, and alarm 140 as in case 603.
                case 604:// OTROS: CAJAS REGISTRADORAS  -- CAJA REGISTRADORA CUARTA PLANTA
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 23; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 4; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 1; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 2100; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 7; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 1; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 3; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 140; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT517;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " FUTURE X-50 ULTRA";
                    break;
                #endregion
                #region WC******
                // Category 26 begins. Type 1, capacity 3, price 1, value 500, unlock level 1. The
                // model text uses TEXT514.
                case 650:// OTROS: WC  -- TASSA INDUSTRIAL
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 26; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 3; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 1; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 500; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    // Every toilet case writes the literal string WC here rather than a TEXT
                    // constant, and none shows a price.
                    VariablesGlobales.descripcionestanteria = "WC";
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT514;
                    break;
                // Value 600, unlock level 2. The model text uses TEXT590.
                case 651:// OTROS: WC  -- VICTORIA MELLIZA
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 26; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 3; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 1; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 600; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 2; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = "WC";
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT590;
                    break;
                // Value 700, unlock level 3, model text TEXT591.
                case 652:// OTROS: WC  -- MOSA FASHION
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 26; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 3; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 1; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 700; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 3; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = "WC";
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT591;
                    break;
                // Value 800, unlock level 4, model text TEXT592.
                case 653:// OTROS: WC  -- DUCHAS PUBLICAS MONCLOA
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 26; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 3; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 1; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 800; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 4; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = "WC";
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT592;
                    break;
                // Value 900, unlock level 5, model text TEXT593.
                case 654:// OTROS: WC  -- DUCHAS PUBLICAS CONSTITUCION
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 26; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 3; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 1; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 900; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 5; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = "WC";
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT593;
                    break;
                // Capacity 6, value 1000, unlock level 6. At NIVEL 5 the check appends " 6".
                case 670:// OTROS: WC  -- DUCHAS PUBLICAS GLORIETA
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 26; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 6; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 1; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 1000; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 6; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = "WC";
                    // The only model text built from three parts: TEXT508, TEXT594 and TEXT514,
                    // separated by spaces.
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT508 + " " + VariablesGlobales.TEXT594 + " " + VariablesGlobales.TEXT514;
                    break;
                #endregion
                #region IA EMPLEADOS******
                // Category 27 begins. Every staff case writes capacity 1, price 1 and unlock level
                // 1, so staff are locked only at NIVEL 0. The description is TEXT578.
                case 900: //IA EMPLEADOS FEMENINO
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 27; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 1; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 1; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 10; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT578;
                    // Prints the literal "50%" and then slot 6 with a dollar sign, so here the
                    // text ends in ": 10$". Changing the value above changes the shown amount too.
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT579 + ": 50% - " + VariablesGlobales.TEXT15 + "/" + VariablesGlobales.TEXT4 + ": " + VariablesGlobales.estanteriaacolocar[6] + "$";
                    break;
                // Value 12, shown as ": 12$". The description is TEXT576.
                case 901: //IA EMPLEADOS MASCULINO
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 27; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 1; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 1; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 12; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT576;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT579 + ": 50% - " + VariablesGlobales.TEXT15 + "/" + VariablesGlobales.TEXT4 + ": " + VariablesGlobales.estanteriaacolocar[6] + "$";
                    break;
                // Value 15, shown as ": 15$". The description is TEXT577.
                case 902: //IA EMPLEADOS MASCULINO TRAJE
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 27; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 1; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 1; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 15; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT577;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT579 + ": 50% - " + VariablesGlobales.TEXT15 + "/" + VariablesGlobales.TEXT4 + ": " + VariablesGlobales.estanteriaacolocar[6] + "$";
                    break;
                // Value 20, shown as ": 20$". The description is TEXT698.
                case 903: //IA EMPLEADOS MASCULINO LIMPIEZA
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 27; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 1; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 1; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 20; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT698;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT579 + ": 50% - " + VariablesGlobales.TEXT15 + "/" + VariablesGlobales.TEXT4 + ": " + VariablesGlobales.estanteriaacolocar[6] + "$";
                    break;
                // Value 25, the highest staff value, shown as ": 25$". The description is TEXT767.
                case 904: //IA EMPLEADOS FEMENINO LIMPIEZA
                    VariablesGlobales.estanteriaacolocar[0] = VariablesGlobales.IdActual;
                    VariablesGlobales.estanteriaacolocar[1] = item; //item
                    VariablesGlobales.estanteriaacolocar[2] = 27; //categoria estantería
                    VariablesGlobales.estanteriaacolocar[3] = 1; //tipoestanteria
                    VariablesGlobales.estanteriaacolocar[4] = 1; //cantidad maxima productos
                    VariablesGlobales.estanteriaacolocar[5] = 1; //precio
                    VariablesGlobales.estanteriaacolocar[6] = 25; //valor
                    VariablesGlobales.estanteriaacolocar[7] = 1; //nivel para comprar
                    VariablesGlobales.estanteriaacolocar[8] = 0; //numero de mostrador
                    VariablesGlobales.estanteriaacolocar[9] = 0; //Funcionalidad
                    VariablesGlobales.estanteriaacolocar[10] = 0; // Alarma
                    VariablesGlobales.estanteriaacolocar[11] = 0; // Descuento
                    if (ProgramaJuegoJugador) {
                        ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.items[item]), hitPos, Quaternion.identity) as GameObject;
                    }
                    VariablesGlobales.descripcionestanteria = VariablesGlobales.TEXT767;
                    VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT579 + ": 50% - " + VariablesGlobales.TEXT15 + "/" + VariablesGlobales.TEXT4 + ": " + VariablesGlobales.estanteriaacolocar[6] + "$";
                    break;

                #endregion
            }

            // Runs on every non-drag click, after the switch. An item counts as unlocked when
            // NIVEL is at least slot 7: with slot 7 at 11, NIVEL 11 passes and NIVEL 10 fails. The
            // model has already been spawned either way, so the flag and the appended text are the
            // only results of this check.
            if (VariablesGlobales.NIVEL >= VariablesGlobales.estanteriaacolocar[7]) {
                // Cleared explicitly, because the flag is shared and may still be true from an
                // earlier locked item.
                VariablesGlobales.itemestabloqueado = false;
            } else {
                VariablesGlobales.itemestabloqueado = true;
                // Appends rather than replaces, keeping the case's model text in front. For case
                // 150 at NIVEL 10, the text becomes that model text plus " - ", TEXT2, ": ",
                // TEXT3, a space and 11. Every matching case rewrites modeloestanteria first, so
                // the suffix cannot build up across clicks.
                VariablesGlobales.modeloestanteria = VariablesGlobales.modeloestanteria + " - " + VariablesGlobales.TEXT2 + ": " + VariablesGlobales.TEXT3 + " " + VariablesGlobales.estanteriaacolocar[7];
            }
        }
    }
}
