/*
 * Fills a shared table of floor resource paths when the component starts. On each floor-button
 * call, it writes a seven-slot placement record into shared global state and spawns the matching
 * floor object under the mouse. Both methods meet in VariablesGlobales: Start writes
 * texturassuelos keys 1 to 53, and CreaMiSueloenBoton reads texturassuelos[item] with the same
 * numbering, so Start must have run before any button call. The record in estanteriaacolocar is
 * overwritten whole on every accepted call. Between floors, only the current id, the item number
 * and one or two per-floor numbers differ. Nothing happens while the global drag flag is set.
 */
using UnityEngine;

/// <summary>
/// A MonoBehaviour, so Unity calls Start once when the component is first enabled. The handler is
/// public and takes a single int, which is the shape a UI button's click event can bind to with the
/// floor number as its argument.
/// </summary>
public class CreaSueloenBoton : MonoBehaviour {
	
	/// <summary>
	/// Holds the object created by the latest call that matched a case. It is a field rather than a
	/// local, so its value survives between calls, and the rotation at the end of the handler acts
	/// on whatever it holds at that point.
	/// </summary>
	GameObject ItemPrefab;
	
	/// <summary>
	/// Registers resource paths under keys 1 to 53. Each string is a path relative to a Resources
	/// folder, which is the form Resources.Load expects. Key 0 is never written, so the numbering
	/// is one-based and lines up directly with the switch cases. The array must have at least 54
	/// slots, or the last assignment throws IndexOutOfRangeException. The table is static, so every
	/// instance of this component rewrites the same values.
	/// </summary>
	public void Start(){
		// Keys 1 to 11 are the parket group. A new floor added to this table also needs a case
		// with the same number in the handler, or pressing its button creates nothing.
		VariablesGlobales.texturassuelos[1] = "SUELOS/parket01";
		VariablesGlobales.texturassuelos[2] = "SUELOS/parket02";
		VariablesGlobales.texturassuelos[3] = "SUELOS/parket03";
		VariablesGlobales.texturassuelos[4] = "SUELOS/parket04";
		VariablesGlobales.texturassuelos[5] = "SUELOS/parket05";
		VariablesGlobales.texturassuelos[6] = "SUELOS/parket06";
		VariablesGlobales.texturassuelos[7] = "SUELOS/parket07";
		VariablesGlobales.texturassuelos[8] = "SUELOS/parket08";
		VariablesGlobales.texturassuelos[9] = "SUELOS/parket09";
		VariablesGlobales.texturassuelos[10] = "SUELOS/parket10";
		VariablesGlobales.texturassuelos[11] = "SUELOS/parket11";
		// The gres entries run from 12 to 31 and continue the same index sequence with no gap, so
		// each item number maps to exactly one path.
		VariablesGlobales.texturassuelos[12] = "SUELOS/gres12";
		VariablesGlobales.texturassuelos[13] = "SUELOS/gres13";
		VariablesGlobales.texturassuelos[14] = "SUELOS/gres14";
		VariablesGlobales.texturassuelos[15] = "SUELOS/gres15";
		VariablesGlobales.texturassuelos[16] = "SUELOS/gres16";
		VariablesGlobales.texturassuelos[17] = "SUELOS/gres17";
		VariablesGlobales.texturassuelos[18] = "SUELOS/gres18";
		VariablesGlobales.texturassuelos[19] = "SUELOS/gres19";
		VariablesGlobales.texturassuelos[20] = "SUELOS/gres20";
		VariablesGlobales.texturassuelos[21] = "SUELOS/gres21";
		VariablesGlobales.texturassuelos[22] = "SUELOS/gres22";
		VariablesGlobales.texturassuelos[23] = "SUELOS/gres23";
		VariablesGlobales.texturassuelos[24] = "SUELOS/gres24";
		VariablesGlobales.texturassuelos[25] = "SUELOS/gres25";
		VariablesGlobales.texturassuelos[26] = "SUELOS/gres26";
		VariablesGlobales.texturassuelos[27] = "SUELOS/gres27";
		VariablesGlobales.texturassuelos[28] = "SUELOS/gres28";
		VariablesGlobales.texturassuelos[29] = "SUELOS/gres29";
		VariablesGlobales.texturassuelos[30] = "SUELOS/gres30";
		VariablesGlobales.texturassuelos[31] = "SUELOS/gres31";
		// From 32 on, the remaining groups (agua, arena, cesped, cuadros, psicodelico, tribal,
		// variados) each take consecutive keys. In the handler, every one of them receives the
		// same record values apart from the item number.
		VariablesGlobales.texturassuelos[32] = "SUELOS/agua01";
		VariablesGlobales.texturassuelos[33] = "SUELOS/agua02";
		VariablesGlobales.texturassuelos[34] = "SUELOS/agua03";
		VariablesGlobales.texturassuelos[35] = "SUELOS/arena01";
		VariablesGlobales.texturassuelos[36] = "SUELOS/cesped01";
		VariablesGlobales.texturassuelos[37] = "SUELOS/cuadros01";
		VariablesGlobales.texturassuelos[38] = "SUELOS/cuadros02";
		VariablesGlobales.texturassuelos[39] = "SUELOS/cuadros03";
		VariablesGlobales.texturassuelos[40] = "SUELOS/psicodelico01";	
		VariablesGlobales.texturassuelos[41] = "SUELOS/psicodelico02";
		VariablesGlobales.texturassuelos[42] = "SUELOS/psicodelico03";
		VariablesGlobales.texturassuelos[43] = "SUELOS/psicodelico04";
		VariablesGlobales.texturassuelos[44] = "SUELOS/psicodelico05";
		VariablesGlobales.texturassuelos[45] = "SUELOS/tribal01";
		VariablesGlobales.texturassuelos[46] = "SUELOS/tribal02";
		VariablesGlobales.texturassuelos[47] = "SUELOS/tribal03";
		VariablesGlobales.texturassuelos[48] = "SUELOS/variados01";
		VariablesGlobales.texturassuelos[49] = "SUELOS/variados02";
		VariablesGlobales.texturassuelos[50] = "SUELOS/variados03";
		VariablesGlobales.texturassuelos[51] = "SUELOS/variados04";
		VariablesGlobales.texturassuelos[52] = "SUELOS/variados05";
		// Key 53 is the highest registered and also the highest case in the switch, so the two
		// ranges have to grow together.
		VariablesGlobales.texturassuelos[53] = "SUELOS/variados06";		
		
	}
	
	/// <summary>
	/// Expects item between 1 and 53. For an accepted call it first works out the cursor position.
	/// The switch then fills estanteriaacolocar slots 0 to 6 and instantiates the resource at
	/// texturassuelos[item], and the new object is tilted last. The record is written before
	/// Instantiate, and Unity runs Awake during Instantiate, so a component on the spawned object
	/// that read estanteriaacolocar in its Awake would already see this floor's values.
	/// </summary>
	public void CreaMiSueloenBoton( int item){
		
		// The whole body is skipped while arrastrandoitem is true. No record is written, no object
		// is spawned, and ItemPrefab keeps its previous value, so a button press during a drag
		// leaves the dragged item and its record untouched.
		if (!VariablesGlobales.arrastrandoitem) {
			// Input.mousePosition is in pixels with z of 0, and ScreenToWorldPoint converts it
			// through the main camera. With an orthographic camera, this gives the world point
			// under the cursor. A perspective camera at distance 0 returns its own position.
			// Camera.main is null when no camera is tagged MainCamera, in which case this line
			// throws.
			float XRecibido = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
			// The same conversion runs a second time for y. Both calls read the same mouse
			// position within the frame, so x and y come from one consistent point.
			float YRecibido = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
			// Only x and y are kept, and z is forced to 0. Every floor therefore spawns on the z =
			// 0 plane, whatever depth the camera conversion returned.
			Vector3 PosicionCursor = new Vector3(XRecibido,YRecibido, 0);		
			
			// Each case writes the same seven slots in the same order. Slots 2, 3 and 4 are 1, 1
			// and 5 in every case. Slot 5 is 20 everywhere except item 1, which uses 30. Slot 6
			// climbs from 40 to 110 as the item number grows. There is no default, so a value
			// outside 1 to 53 changes neither the record nor the scene inside the switch.
			switch (item) {
			
			// Item 1, the first parket entry, gives the record [IdActual, 1, 1, 1, 5, 30, 40]. It
			// is the only case with 30 in slot 5.
			case 1:
				// Slot 0 copies IdActual as it stands at this moment. This method only reads it
				// and never advances it.
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				// Slot 1 stores the item number itself, the same key used for texturassuelos,
				// which ties the record to the resource path it was created from.
				VariablesGlobales.estanteriaacolocar [1] = item;
				// Slots 2, 3 and 4 never vary between floors, so only slots 0, 1, 5 and 6 tell one
				// record from another.
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 30;
				VariablesGlobales.estanteriaacolocar [6] = 40;	
				// Resources.Load returns a UnityEngine.Object, so the clone is cast with as
				// GameObject. If nothing exists at the path, Load returns null and Instantiate
				// throws ArgumentException. The rotation after the switch needs this cast to
				// succeed, so each path must point at a GameObject asset. The object is created at
				// PosicionCursor with no rotation, and the tilt is added once after the switch.
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				// C# forbids falling through from a non-empty case, so each case ends in break and
				// carries its own full copy of the seven writes and the Instantiate call.
				break;

			// From item 2 on, slot 5 is 20 in every case. With slot 6 at 40, the record is
			// [IdActual, 2, 1, 1, 5, 20, 40]. Item 3 below is identical apart from slot 1.
			case 2:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 40;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 3:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 40;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			// Items 4 and 5 raise slot 6 to 50, which gives [IdActual, 4, 1, 1, 5, 20, 50] for
			// item 4.
			case 4:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 50;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 5:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 50;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			// Items 6 and 7 drop slot 6 back to 40, so within the parket group slot 6 does not
			// strictly follow the item order.
			case 6:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 40;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 7:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 40;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			// Item 8 puts 50 in slot 6 again.
			case 8:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 50;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			// Item 9 has the highest parket value in slot 6, 60, and the next two items return to
			// 50.
			case 9:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 60;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			// Item 10 gives [IdActual, 10, 1, 1, 5, 20, 50].
			case 10:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 50;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			// Item 11 is the last parket key and matches item 10 apart from slot 1.
			case 11:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 50;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			// Item 12, the first gres entry, starts slot 6 at 70, and item 13 does the same. For
			// example, pressing 12 loads "SUELOS/gres12" and records [IdActual, 12, 1, 1, 5, 20,
			// 70].
			case 12:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 70;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 13:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 70;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			// Item 14 is the only case with 75 in slot 6.
			case 14:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 75;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			// Items 15 and 16 both put 80 in slot 6.
			case 15:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 80;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 16:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 80;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			// Items 17 through 21 share 90 in slot 6.
			case 17:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 90;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 18:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 90;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 19:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 90;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 20:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 90;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 21:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 90;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			// Items 22 through 26 share 100 in slot 6.
			case 22:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 100;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 23:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 100;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 24:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 100;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 25:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 100;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 26:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 100;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			// From item 27 onward, every case, including all the non-gres groups up to 53, writes
			// 110 in slot 6. These cases differ only in the number stored in slot 1 and the path
			// they load.
			case 27:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 110;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 28:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 110;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 29:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 110;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 30:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 110;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			// Item 31 is the last gres key, and the 22 cases after it add no new values to the
			// record.
			case 31:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 110;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			// Item 32 is the first agua key in Start. Its record matches item 31 apart from slot
			// 1, for example [IdActual, 32, 1, 1, 5, 20, 110].
			case 32:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 110;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 33:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 110;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 34:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 110;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			// Item 35 loads "SUELOS/arena01" and item 36 loads "SUELOS/cesped01". The path comes
			// only from the key, so their records stay identical to the neighbouring cases.
			case 35:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 110;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 36:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 110;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 37:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 110;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			// Items 37 to 39 are the cuadros keys and keep the shared values.
			case 38:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 110;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 39:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 110;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			// Item 40 is the first psicodelico key, with record [IdActual, 40, 1, 1, 5, 20, 110].
			case 40:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 110;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 41:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 110;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 42:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 110;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 43:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 110;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 44:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 110;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			// Item 45 begins the tribal keys and item 48 begins the variados keys, and none of
			// them change the values written.
			case 45:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 110;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 46:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 110;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 47:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 110;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 48:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 110;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 49:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 110;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 50:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 110;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 51:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 110;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			case 52:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 110;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;

			// Item 53 is the last case and the last key written in Start. A floor added after it
			// needs both a texturassuelos entry at 54 and a case 54 here.
			case 53:
				VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar [1] = item;
				VariablesGlobales.estanteriaacolocar [2] = 1;
				VariablesGlobales.estanteriaacolocar [3] = 1;
				VariablesGlobales.estanteriaacolocar [4] = 5;
				VariablesGlobales.estanteriaacolocar [5] = 20;
				VariablesGlobales.estanteriaacolocar [6] = 110;
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturassuelos [item]), PosicionCursor, Quaternion.identity) as GameObject;							
				break;
				
			}	
			
			// Rotate works in Space.Self by default and takes Euler degrees. Every case
			// instantiates with Quaternion.identity, so the result is exactly 60 degrees about X.
			// This runs once per accepted call, after the switch, on the object held in
			// ItemPrefab.
			ItemPrefab.transform.Rotate(60f,0,0);
			
		}
		
	}
	
	
}
