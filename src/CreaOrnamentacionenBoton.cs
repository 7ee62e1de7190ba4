/*
 * Stores prefab resource paths in the shared table VariablesGlobales.texturasornamentacion, keyed
 * by item code, and spawns the chosen prefab at the mouse when CreaMiOrnamentacionenBoton is
 * called with one of those codes. Awake has to have filled the table before any spawn call,
 * because each case loads its prefab through that same table. A spawn call also fills the shared
 * eight-slot record estanteriaacolocar, which other code can read. It then compares slot 7 of that
 * record with the global NIVEL to set the itemestabloqueado flag and, when the item is locked, a
 * requirement message. Spawning is skipped entirely while the global arrastrandoitem flag is true.
 */
using UnityEngine;

public class CreaOrnamentacionenBoton : MonoBehaviour {

	/// <summary>
	/// Reference to the most recently spawned instance. Each spawn overwrites it and this class
	/// never destroys it, so an earlier instance stays in the scene after another button is
	/// pressed.
	/// </summary>
	private GameObject ItemPrefab;

	/// <summary>
	/// Unity calls Awake when the component is loaded or activated, so these entries are in place
	/// before the spawn method reads them. Only codes 1 to 21 and 101 to 109 are filled, and
	/// indexes 22 to 100 are skipped. The array must therefore hold at least 110 entries, or
	/// writing index 109 throws IndexOutOfRangeException. Each path is relative to a Resources
	/// folder and has no file extension, which is the form Resources.Load expects.
	/// </summary>
	public void Awake(){ //Crea asignación de texturas de la ornamentación.
		VariablesGlobales.texturasornamentacion[1]="ORNAMENTACION/planta1";
		VariablesGlobales.texturasornamentacion[2]="ORNAMENTACION/planta2";
		VariablesGlobales.texturasornamentacion[3]="ORNAMENTACION/planta3";
		VariablesGlobales.texturasornamentacion[4]="ORNAMENTACION/planta4";
		VariablesGlobales.texturasornamentacion[5]="ORNAMENTACION/planta5";
		VariablesGlobales.texturasornamentacion[6]="ORNAMENTACION/adorno1";
		VariablesGlobales.texturasornamentacion[7]="ORNAMENTACION/lampara1";
		VariablesGlobales.texturasornamentacion[8]="ORNAMENTACION/lampara2";
		VariablesGlobales.texturasornamentacion[9]="ORNAMENTACION/adorno2";
		VariablesGlobales.texturasornamentacion[10]="ORNAMENTACION/planta6";
		VariablesGlobales.texturasornamentacion[11]="ORNAMENTACION/carteldisplay1";
		VariablesGlobales.texturasornamentacion[12]="ORNAMENTACION/extintor";
		VariablesGlobales.texturasornamentacion[13]="ORNAMENTACION/carteldisplay2";
		VariablesGlobales.texturasornamentacion[14]="ORNAMENTACION/planta7";
		VariablesGlobales.texturasornamentacion[15]="ORNAMENTACION/planta8";
		VariablesGlobales.texturasornamentacion[16]="ORNAMENTACION/planta9";
		VariablesGlobales.texturasornamentacion[17]="ORNAMENTACION/displayplanta1";
		VariablesGlobales.texturasornamentacion[18]="ORNAMENTACION/displayplanta1az";
		VariablesGlobales.texturasornamentacion[19]="ORNAMENTACION/displayplanta1ro";
		VariablesGlobales.texturasornamentacion[20]="ORNAMENTACION/displayplanta1ve";
		VariablesGlobales.texturasornamentacion[21]="ORNAMENTACION/displayplanta1am";
		// Second code range. The switch in CreaMiOrnamentacionenBoton uses these same numbers, so
		// a new item needs both a path here and a matching case there, or it will not spawn.
		VariablesGlobales.texturasornamentacion[101]="ORNAMENTACION/asiento01";
		VariablesGlobales.texturasornamentacion[102]="ORNAMENTACION/asiento02";
		VariablesGlobales.texturasornamentacion[103]="ORNAMENTACION/mesa01";
		VariablesGlobales.texturasornamentacion[104]="ORNAMENTACION/asiento03";
		VariablesGlobales.texturasornamentacion[105]="ORNAMENTACION/asiento04";
		VariablesGlobales.texturasornamentacion[106]="ORNAMENTACION/asiento05a";
		VariablesGlobales.texturasornamentacion[107]="ORNAMENTACION/asiento06a";
		VariablesGlobales.texturasornamentacion[108]="ORNAMENTACION/asiento07a";
		VariablesGlobales.texturasornamentacion[109]="ORNAMENTACION/asiento08a";
	}

	/// <summary>
	/// Clears the description flag first. When no drag is active, it works out the mouse's world
	/// position, writes the item's eight values into estanteriaacolocar, instantiates its prefab
	/// there, and sets the lock state from the required level. For a code with no case, nothing
	/// spawns and the record keeps its earlier values, so the level check runs on the previous
	/// item's slot 7.
	/// </summary>
	public void CreaMiOrnamentacionenBoton(int item){ //Crea item más estantería y valores de la misma.
		// Reset before anything else so a locked-item message from an earlier press is hidden
		// unless the level check below raises it again. This reset happens even when a drag blocks
		// the spawn.
		VariablesGlobales.muestradescripcionestanteria=false;
		// While an item is being dragged, no new item is created, and the record and lock state
		// from before are left as they were.
		if(VariablesGlobales.arrastrandoitem==false){
			// The mouse's screen position is converted to world space, and only x and y are kept.
			// The z value is forced to 0 below, so every spawned item lies on the z = 0 plane
			// whatever the camera's depth.
			float x = Camera.main.ScreenToWorldPoint (Input.mousePosition).x;
			float y = Camera.main.ScreenToWorldPoint (Input.mousePosition).y;
			Vector3 position = new Vector3(x, y, 0);
			// Every case writes the same eight slots. Slot 0 is the current IdActual, slot 1 is
			// the item code, and slots 2 to 7 are fixed values per item. Slot 2 is 25 for codes 1
			// to 21 and 30 for 101 to 109, except 31 for code 103. Slot 7 is the level that the
			// check after the switch compares with NIVEL.
			switch (item){
			case 1:
				// IdActual is copied as it stands and is not incremented here, so two spawns with
				// no change to IdActual elsewhere carry the same slot 0 value.
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=25;
				VariablesGlobales.estanteriaacolocar[3]=1;
				VariablesGlobales.estanteriaacolocar[4]=1;
				VariablesGlobales.estanteriaacolocar[5]=0;
				VariablesGlobales.estanteriaacolocar[6]=5;
				VariablesGlobales.estanteriaacolocar[7]=1;
				// Resources.Load returns a plain Object, Instantiate clones it at the mouse
				// position with no rotation, and the "as GameObject" cast yields null instead of
				// throwing if the asset is some other type. If the path has no asset, Load returns
				// null and Instantiate throws, so the level check after the switch does not run
				// for that press.
				ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasornamentacion[item]), position, Quaternion.identity) as GameObject;
				break;
			case 2:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=25;
				VariablesGlobales.estanteriaacolocar[3]=1;
				VariablesGlobales.estanteriaacolocar[4]=1;
				VariablesGlobales.estanteriaacolocar[5]=0;
				VariablesGlobales.estanteriaacolocar[6]=7;
				VariablesGlobales.estanteriaacolocar[7]=1;
				ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasornamentacion[item]), position, Quaternion.identity) as GameObject;
				break;
			case 3:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=25;
				VariablesGlobales.estanteriaacolocar[3]=1;
				VariablesGlobales.estanteriaacolocar[4]=1;
				VariablesGlobales.estanteriaacolocar[5]=0;
				VariablesGlobales.estanteriaacolocar[6]=7;
				VariablesGlobales.estanteriaacolocar[7]=1;
				ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasornamentacion[item]), position, Quaternion.identity) as GameObject;
				break;
			case 4:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=25;
				VariablesGlobales.estanteriaacolocar[3]=1;
				VariablesGlobales.estanteriaacolocar[4]=1;
				VariablesGlobales.estanteriaacolocar[5]=0;
				VariablesGlobales.estanteriaacolocar[6]=7;
				VariablesGlobales.estanteriaacolocar[7]=1;
				ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasornamentacion[item]), position, Quaternion.identity) as GameObject;
				break;
			case 5:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=25;
				VariablesGlobales.estanteriaacolocar[3]=1;
				// From code 5 on, slot 4 varies by item (2 here). Codes 1 to 4 all use 1.
				VariablesGlobales.estanteriaacolocar[4]=2;
				VariablesGlobales.estanteriaacolocar[5]=0;
				VariablesGlobales.estanteriaacolocar[6]=12;
				VariablesGlobales.estanteriaacolocar[7]=1;
				ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasornamentacion[item]), position, Quaternion.identity) as GameObject;
				break;
			case 6:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=25;
				VariablesGlobales.estanteriaacolocar[3]=1;
				VariablesGlobales.estanteriaacolocar[4]=3;
				VariablesGlobales.estanteriaacolocar[5]=0;
				VariablesGlobales.estanteriaacolocar[6]=70;
				VariablesGlobales.estanteriaacolocar[7]=1;
				ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasornamentacion[item]), position, Quaternion.identity) as GameObject;
				break;
			case 7:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=25;
				VariablesGlobales.estanteriaacolocar[3]=1;
				VariablesGlobales.estanteriaacolocar[4]=2;
				// Code 7 is the first with a nonzero slot 5. Only codes 7, 8, 11, 13 and 17 to 21
				// set it; every other case writes 0.
				VariablesGlobales.estanteriaacolocar[5]=80;
				VariablesGlobales.estanteriaacolocar[6]=75;
				VariablesGlobales.estanteriaacolocar[7]=1;
				ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasornamentacion[item]), position, Quaternion.identity) as GameObject;
				break;
			case 8:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=25;
				VariablesGlobales.estanteriaacolocar[3]=1;
				VariablesGlobales.estanteriaacolocar[4]=2;
				VariablesGlobales.estanteriaacolocar[5]=90;
				VariablesGlobales.estanteriaacolocar[6]=85;
				VariablesGlobales.estanteriaacolocar[7]=1;
				ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasornamentacion[item]), position, Quaternion.identity) as GameObject;
				break;
			case 9:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=25;
				VariablesGlobales.estanteriaacolocar[3]=1;
				VariablesGlobales.estanteriaacolocar[4]=3;
				VariablesGlobales.estanteriaacolocar[5]=0;
				VariablesGlobales.estanteriaacolocar[6]=95;
				VariablesGlobales.estanteriaacolocar[7]=1;
				ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasornamentacion[item]), position, Quaternion.identity) as GameObject;
				break;
			case 10:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=25;
				VariablesGlobales.estanteriaacolocar[3]=1;
				VariablesGlobales.estanteriaacolocar[4]=2;
				VariablesGlobales.estanteriaacolocar[5]=0;
				VariablesGlobales.estanteriaacolocar[6]=15;
				VariablesGlobales.estanteriaacolocar[7]=1;
				ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasornamentacion[item]), position, Quaternion.identity) as GameObject;
				break;
			case 11:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=25;
				VariablesGlobales.estanteriaacolocar[3]=1;
				// Code 11 sets slot 7 to 3. With NIVEL at 2 the check below gives 2 >= 3 as false,
				// so the item is flagged locked and the message ends in " 3".
				VariablesGlobales.estanteriaacolocar[4]=9;
				VariablesGlobales.estanteriaacolocar[5]=150;
				VariablesGlobales.estanteriaacolocar[6]=650;
				VariablesGlobales.estanteriaacolocar[7]=3;
				ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasornamentacion[item]), position, Quaternion.identity) as GameObject;
				break;
			case 12:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=25;
				// Code 12 is the only case that writes 2 into slot 3; every other case writes 1.
				VariablesGlobales.estanteriaacolocar[3]=2;
				VariablesGlobales.estanteriaacolocar[4]=1;
				VariablesGlobales.estanteriaacolocar[5]=0;
				VariablesGlobales.estanteriaacolocar[6]=180;
				VariablesGlobales.estanteriaacolocar[7]=1;
				ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasornamentacion[item]), position, Quaternion.identity) as GameObject;
				break;
			case 13:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=25;
				VariablesGlobales.estanteriaacolocar[3]=1;
				// Code 13 has the largest values in the 1 to 21 range: slot 4 is 15, slot 5 is
				// 300, slot 6 is 1200, and slot 7 requires level 6.
				VariablesGlobales.estanteriaacolocar[4]=15;
				VariablesGlobales.estanteriaacolocar[5]=300;
				VariablesGlobales.estanteriaacolocar[6]=1200;
				VariablesGlobales.estanteriaacolocar[7]=6;
				ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasornamentacion[item]), position, Quaternion.identity) as GameObject;
				break;
			case 14:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=25;
				VariablesGlobales.estanteriaacolocar[3]=1;
				VariablesGlobales.estanteriaacolocar[4]=2;
				VariablesGlobales.estanteriaacolocar[5]=0;
				VariablesGlobales.estanteriaacolocar[6]=18;
				VariablesGlobales.estanteriaacolocar[7]=1;
				ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasornamentacion[item]), position, Quaternion.identity) as GameObject;
				break;
			case 15:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=25;
				VariablesGlobales.estanteriaacolocar[3]=1;
				VariablesGlobales.estanteriaacolocar[4]=2;
				VariablesGlobales.estanteriaacolocar[5]=0;
				VariablesGlobales.estanteriaacolocar[6]=20;
				VariablesGlobales.estanteriaacolocar[7]=1;
				ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasornamentacion[item]), position, Quaternion.identity) as GameObject;
				break;
			case 16:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=25;
				VariablesGlobales.estanteriaacolocar[3]=1;
				VariablesGlobales.estanteriaacolocar[4]=2;
				VariablesGlobales.estanteriaacolocar[5]=0;
				VariablesGlobales.estanteriaacolocar[6]=25;
				VariablesGlobales.estanteriaacolocar[7]=1;
				ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasornamentacion[item]), position, Quaternion.identity) as GameObject;
				break;
			// Codes 17 to 21 write identical values in slots 2 to 7. Only the code in slot 1 and
			// the prefab path differ.
			case 17:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=25;
				VariablesGlobales.estanteriaacolocar[3]=1;
				VariablesGlobales.estanteriaacolocar[4]=3;
				VariablesGlobales.estanteriaacolocar[5]=100;
				VariablesGlobales.estanteriaacolocar[6]=350;
				VariablesGlobales.estanteriaacolocar[7]=1;
				ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasornamentacion[item]), position, Quaternion.identity) as GameObject;
				break;
			case 18:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=25;
				VariablesGlobales.estanteriaacolocar[3]=1;
				VariablesGlobales.estanteriaacolocar[4]=3;
				VariablesGlobales.estanteriaacolocar[5]=100;
				VariablesGlobales.estanteriaacolocar[6]=350;
				VariablesGlobales.estanteriaacolocar[7]=1;
				ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasornamentacion[item]), position, Quaternion.identity) as GameObject;
				break;
			case 19:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=25;
				VariablesGlobales.estanteriaacolocar[3]=1;
				VariablesGlobales.estanteriaacolocar[4]=3;
				VariablesGlobales.estanteriaacolocar[5]=100;
				VariablesGlobales.estanteriaacolocar[6]=350;
				VariablesGlobales.estanteriaacolocar[7]=1;
				ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasornamentacion[item]), position, Quaternion.identity) as GameObject;
				break;
			case 20:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=25;
				VariablesGlobales.estanteriaacolocar[3]=1;
				VariablesGlobales.estanteriaacolocar[4]=3;
				VariablesGlobales.estanteriaacolocar[5]=100;
				VariablesGlobales.estanteriaacolocar[6]=350;
				VariablesGlobales.estanteriaacolocar[7]=1;
				ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasornamentacion[item]), position, Quaternion.identity) as GameObject;
				break;
			case 21:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=25;
				VariablesGlobales.estanteriaacolocar[3]=1;
				VariablesGlobales.estanteriaacolocar[4]=3;
				VariablesGlobales.estanteriaacolocar[5]=100;
				VariablesGlobales.estanteriaacolocar[6]=350;
				VariablesGlobales.estanteriaacolocar[7]=1;
				ItemPrefab = Instantiate(Resources.Load(VariablesGlobales.texturasornamentacion[item]), position, Quaternion.identity) as GameObject;
				break;
			// Start of the 101 to 109 group. These cases wrap the table lookup in an extra pair of
			// parentheses, which changes nothing, and otherwise follow the same pattern.
			case 101:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=30;
				VariablesGlobales.estanteriaacolocar[3]=1;
				VariablesGlobales.estanteriaacolocar[4]=3;
				VariablesGlobales.estanteriaacolocar[5]=0;
				VariablesGlobales.estanteriaacolocar[6]=70;
				VariablesGlobales.estanteriaacolocar[7]=1;
				ItemPrefab = Instantiate(Resources.Load((VariablesGlobales.texturasornamentacion[item])), position, Quaternion.identity) as GameObject;
				break;
			case 102:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=30;
				VariablesGlobales.estanteriaacolocar[3]=1;
				VariablesGlobales.estanteriaacolocar[4]=3;
				VariablesGlobales.estanteriaacolocar[5]=0;
				VariablesGlobales.estanteriaacolocar[6]=70;
				VariablesGlobales.estanteriaacolocar[7]=1;
				ItemPrefab = Instantiate(Resources.Load((VariablesGlobales.texturasornamentacion[item])), position, Quaternion.identity) as GameObject;
				break;
			case 103:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				// Code 103 is the only item that writes 31 into slot 2.
				VariablesGlobales.estanteriaacolocar[2]=31;
				VariablesGlobales.estanteriaacolocar[3]=1;
				VariablesGlobales.estanteriaacolocar[4]=5;
				VariablesGlobales.estanteriaacolocar[5]=0;
				VariablesGlobales.estanteriaacolocar[6]=180;
				VariablesGlobales.estanteriaacolocar[7]=1;
				ItemPrefab = Instantiate(Resources.Load((VariablesGlobales.texturasornamentacion[item])), position, Quaternion.identity) as GameObject;
				break;
			case 104:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=30;
				VariablesGlobales.estanteriaacolocar[3]=1;
				VariablesGlobales.estanteriaacolocar[4]=3;
				VariablesGlobales.estanteriaacolocar[5]=0;
				VariablesGlobales.estanteriaacolocar[6]=190;
				// Code 104 needs level 5, so with NIVEL 4 it spawns but is marked locked.
				VariablesGlobales.estanteriaacolocar[7]=5;
				ItemPrefab = Instantiate(Resources.Load((VariablesGlobales.texturasornamentacion[item])), position, Quaternion.identity) as GameObject;
				break;
			case 105:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=30;
				VariablesGlobales.estanteriaacolocar[3]=1;
				VariablesGlobales.estanteriaacolocar[4]=3;
				VariablesGlobales.estanteriaacolocar[5]=0;
				VariablesGlobales.estanteriaacolocar[6]=130;
				VariablesGlobales.estanteriaacolocar[7]=1;
				ItemPrefab = Instantiate(Resources.Load((VariablesGlobales.texturasornamentacion[item])), position, Quaternion.identity) as GameObject;
				break;
			case 106:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=30;
				VariablesGlobales.estanteriaacolocar[3]=1;
				VariablesGlobales.estanteriaacolocar[4]=3;
				VariablesGlobales.estanteriaacolocar[5]=0;
				VariablesGlobales.estanteriaacolocar[6]=100;
				VariablesGlobales.estanteriaacolocar[7]=1;
				ItemPrefab = Instantiate(Resources.Load((VariablesGlobales.texturasornamentacion[item])), position, Quaternion.identity) as GameObject;
				break;
			case 107:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=30;
				VariablesGlobales.estanteriaacolocar[3]=1;
				VariablesGlobales.estanteriaacolocar[4]=3;
				VariablesGlobales.estanteriaacolocar[5]=0;
				VariablesGlobales.estanteriaacolocar[6]=250;
				// Codes 107 and 108 need levels 7 and 8, the highest requirements in the switch.
				VariablesGlobales.estanteriaacolocar[7]=7;
				ItemPrefab = Instantiate(Resources.Load((VariablesGlobales.texturasornamentacion[item])), position, Quaternion.identity) as GameObject;
				break;
			case 108:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=30;
				VariablesGlobales.estanteriaacolocar[3]=1;
				VariablesGlobales.estanteriaacolocar[4]=3;
				VariablesGlobales.estanteriaacolocar[5]=0;
				VariablesGlobales.estanteriaacolocar[6]=270;
				VariablesGlobales.estanteriaacolocar[7]=8;
				ItemPrefab = Instantiate(Resources.Load((VariablesGlobales.texturasornamentacion[item])), position, Quaternion.identity) as GameObject;
				break;
			case 109:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=30;
				VariablesGlobales.estanteriaacolocar[3]=1;
				VariablesGlobales.estanteriaacolocar[4]=3;
				VariablesGlobales.estanteriaacolocar[5]=0;
				VariablesGlobales.estanteriaacolocar[6]=180;
				VariablesGlobales.estanteriaacolocar[7]=1;
				ItemPrefab = Instantiate(Resources.Load((VariablesGlobales.texturasornamentacion[item])), position, Quaternion.identity) as GameObject;
				break;
			}
			// The prefab has already been spawned whatever the result here, and this check only
			// sets flags. For example, code 13 puts 6 into slot 7: NIVEL 6 gives 6 >= 6, so the
			// item is unlocked, and NIVEL 5 gives a locked item.
			if(VariablesGlobales.NIVEL>=VariablesGlobales.estanteriaacolocar[7]){
				// When unlocked, muestradescripcionestanteria stays false from the reset at the
				// top. descripcionestanteria and modeloestanteria keep whatever text they held
				// before.
				VariablesGlobales.itemestabloqueado=false;
			}else{
				VariablesGlobales.itemestabloqueado=true;
				VariablesGlobales.muestradescripcionestanteria=true;
				// The description is emptied and modeloestanteria is set to TEXT2, a colon, TEXT3
				// and the required level. With slot 7 equal to 3, the string ends in " 3".
				VariablesGlobales.descripcionestanteria=string.Empty;
				VariablesGlobales.modeloestanteria=VariablesGlobales.TEXT2+": "+VariablesGlobales.TEXT3+" "+VariablesGlobales.estanteriaacolocar[7];
			}
		}
	
	}

}
