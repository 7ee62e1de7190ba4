/*
 * Fills the lighting prefab table and, on a button press, spawns the chosen prefab under the
 * pointer and decides whether it is locked for the player's level. Each case writes eight slots of
 * estanteriaacolocar. After the switch, a shared check compares slot 7 with NIVEL and sets
 * itemestabloqueado, and sets the description text when the item is locked.
 */
using UnityEngine;

public class CreaIluminacionenBoton : MonoBehaviour
{
	private GameObject ItemPrefab;
	/// <summary>
	/// Filled in Awake, so the table is ready before any Start runs. Entries 7 to 14 are not set,
	/// which matches the gap in the switch.
	/// </summary>
	public void Awake ()
	{
		VariablesGlobales.texturasiluminacion [1] = "ILUMINACION/lampara1";
		VariablesGlobales.texturasiluminacion [2] = "ILUMINACION/lampara2";
		VariablesGlobales.texturasiluminacion [3] = "ILUMINACION/lampara3";
		VariablesGlobales.texturasiluminacion [4] = "ILUMINACION/lampara4";
		VariablesGlobales.texturasiluminacion [5] = "ILUMINACION/lampara5";
		VariablesGlobales.texturasiluminacion [6] = "ILUMINACION/sprinkler";
		VariablesGlobales.texturasiluminacion [15] = "ILUMINACION/camara1";
	}
	/// <summary>
	/// Cases 1 to 5 share slot 3 = 1, slot 4 = 2 and slot 7 = 1, and differ only in slots 5 and 6.
	/// Cases 6 and 15 use other values in slots 3, 4 and 7. Slot 2 is 24 in every case.
	/// </summary>
	public void CreaMiIluminacionenBoton (int item)
	{

		// While another item is being dragged nothing runs, including the lock check below.
		if (VariablesGlobales.arrastrandoitem == false) {

			float x = Camera.main.ScreenToWorldPoint (Input.mousePosition).x;
			float y = Camera.main.ScreenToWorldPoint (Input.mousePosition).y;

			Vector3 createponint_1 = new Vector3 (x, y, 0);
			
			switch (item) {
				case 1:
					VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
					VariablesGlobales.estanteriaacolocar [1] = item; //Model
					VariablesGlobales.estanteriaacolocar [2] = 24;
					VariablesGlobales.estanteriaacolocar [3] = 1; //But2Action
					VariablesGlobales.estanteriaacolocar [4] = 2; //Type
					VariablesGlobales.estanteriaacolocar [5] = 50; //Price
					VariablesGlobales.estanteriaacolocar [6] = 40; //MaxAngle 
					VariablesGlobales.estanteriaacolocar [7] = 1; //Level

					ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturasiluminacion [item]), createponint_1, Quaternion.identity) as GameObject;
				break;

				case 2:
					VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
					VariablesGlobales.estanteriaacolocar [1] = item; //Model
					VariablesGlobales.estanteriaacolocar [2] = 24;
					VariablesGlobales.estanteriaacolocar [3] = 1; //But2Action
					VariablesGlobales.estanteriaacolocar [4] = 2; //Type
					VariablesGlobales.estanteriaacolocar [5] = 60; //Price
					VariablesGlobales.estanteriaacolocar [6] = 35; //MaxAngle 
					VariablesGlobales.estanteriaacolocar [7] = 1; //Level

					ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturasiluminacion [item]), createponint_1, Quaternion.identity) as GameObject;
				break;

				case 3:
					VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
					VariablesGlobales.estanteriaacolocar [1] = item; //Model
					VariablesGlobales.estanteriaacolocar [2] = 24;
					VariablesGlobales.estanteriaacolocar [3] = 1; //But2Action
					VariablesGlobales.estanteriaacolocar [4] = 2; //Type
					VariablesGlobales.estanteriaacolocar [5] = 70; //Price
					VariablesGlobales.estanteriaacolocar [6] = 40; //MaxAngle 
					VariablesGlobales.estanteriaacolocar [7] = 1; //Level
					ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturasiluminacion [item]), createponint_1, Quaternion.identity) as GameObject;
				break;
				case 4:
					VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
					VariablesGlobales.estanteriaacolocar [1] = item; //Model
					VariablesGlobales.estanteriaacolocar [2] = 24;
					VariablesGlobales.estanteriaacolocar [3] = 1; //But2Action
					VariablesGlobales.estanteriaacolocar [4] = 2; //Type
					VariablesGlobales.estanteriaacolocar [5] = 80; //Price
					VariablesGlobales.estanteriaacolocar [6] = 50; //MaxAngle 
					VariablesGlobales.estanteriaacolocar [7] = 1; //Level
					ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturasiluminacion [item]), createponint_1, Quaternion.identity) as GameObject;
				break;
				case 5:
					VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
					VariablesGlobales.estanteriaacolocar [1] = item; //Model
					VariablesGlobales.estanteriaacolocar [2] = 24;
					VariablesGlobales.estanteriaacolocar [3] = 1; //But2Action
					VariablesGlobales.estanteriaacolocar [4] = 2; //Type
					VariablesGlobales.estanteriaacolocar [5] = 100; //Price
					VariablesGlobales.estanteriaacolocar [6] = 90; //MaxAngle 
					VariablesGlobales.estanteriaacolocar [7] = 1; //Level
					ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturasiluminacion [item]), createponint_1, Quaternion.identity) as GameObject;
				break;
				case 6:
					VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
					VariablesGlobales.estanteriaacolocar [1] = item; //Model
					VariablesGlobales.estanteriaacolocar [2] = 24;
					VariablesGlobales.estanteriaacolocar [3] = 2; //But2Action
					VariablesGlobales.estanteriaacolocar [4] = 1; //Type
					VariablesGlobales.estanteriaacolocar [5] = 10; //Price
					VariablesGlobales.estanteriaacolocar [6] = 150; //MaxAngle 
					VariablesGlobales.estanteriaacolocar [7] = 5; //Level
					ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturasiluminacion [item]), createponint_1, Quaternion.identity) as GameObject;
					break;

				// Item 15 is the only number above 6 that spawns anything. Any other number, such
				// as 7 to 14, reaches the lock check without writing slot 7, so the check tests
				// whatever level the previous item left there.
				case 15:
					VariablesGlobales.estanteriaacolocar [0] = VariablesGlobales.IdActual;
					VariablesGlobales.estanteriaacolocar [1] = item; //Model
					VariablesGlobales.estanteriaacolocar [2] = 24;
					VariablesGlobales.estanteriaacolocar [3] = 3; //But2Action
					VariablesGlobales.estanteriaacolocar [4] = 1; //Type
					VariablesGlobales.estanteriaacolocar [5] = 80; //Price
					VariablesGlobales.estanteriaacolocar [6] = 180; //MaxAngle 
					VariablesGlobales.estanteriaacolocar [7] = 3; //Level
					// The prefab is created before the level check, so a locked item is still
					// spawned. Only itemestabloqueado and the description tell the two cases
					// apart.
					ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.texturasiluminacion [item]), createponint_1, Quaternion.identity) as GameObject;
				break;

			}

			// Example: with NIVEL 3, item 6 (slot 7 = 5) gives 3 >= 5 false, so it is locked. Item
			// 15 (slot 7 = 3) gives 3 >= 3 true, so it is unlocked. When unlocked, the description
			// fields are left as they were.
			if (VariablesGlobales.NIVEL >= VariablesGlobales.estanteriaacolocar[7]) {
				VariablesGlobales.itemestabloqueado = false;
			} else {
				VariablesGlobales.itemestabloqueado = true;
				VariablesGlobales.muestradescripcionestanteria = true;
				VariablesGlobales.descripcionestanteria = string.Empty;
				VariablesGlobales.modeloestanteria = VariablesGlobales.TEXT2 + ": " + VariablesGlobales.TEXT3 + " " + VariablesGlobales.estanteriaacolocar[7];
			}
	}
	}


}
