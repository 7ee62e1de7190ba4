/*
 * Fills the shared block prefab table and, on a shelf button press, spawns the chosen block prefab
 * under the pointer. The handler puts the item's numbers into the shared estanteriaacolocar array
 * and the description text into VariablesGlobales, so other code reads these settings from there.
 * Start must run before the first press, because the prefab path is looked up by item number in
 * modelosbloques.
 */
using UnityEngine;

public class CreaBloqueenBoton : MonoBehaviour {
	private GameObject ItemPrefab;
	/// <summary>
	/// Only entries 1 to 6 are filled, and the button handler uses these same numbers as keys.
	/// </summary>
	public void Start ()
	{
		VariablesGlobales.modelosbloques [1] = "BLOQUES/BLOQUE01";
		VariablesGlobales.modelosbloques [2] = "BLOQUES/BLOQUEB01";
		VariablesGlobales.modelosbloques [3] = "BLOQUES/BLOQUEB01IZQ";
		VariablesGlobales.modelosbloques [4] = "BLOQUES/BLOQUEB01DER";
		VariablesGlobales.modelosbloques [5] = "BLOQUES/BLOQUEP01";
		VariablesGlobales.modelosbloques [6] = "BLOQUES/BLOQUEB02";

	}
	/// <summary>
	/// item picks both the switch case and the modelosbloques path. For example, item 3 writes 3 to
	/// slot 1 and loads BLOQUES/BLOQUEB01IZQ. A value outside 1 to 6 matches no case, so nothing is
	/// spawned and estanteriaacolocar keeps its earlier contents, but the click call and the
	/// description flag are still set.
	/// </summary>
	public void CreaMiBloqueenBoton (int item)
	{

		// Runs before the drag check, so it fires even when the press spawns nothing.
		moduloscomunes.ActivaClickadoBoton ();

// While an item is being dragged, a new press does nothing more here.
if (VariablesGlobales.arrastrandoitem==false){
	VariablesGlobales.muestradescripcionestanteria = true;
			// The pointer's screen position becomes a world point with z forced to 0, so the
			// prefab appears under the pointer on the z = 0 plane.
			float x = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
			float y = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;

			Vector3 createponint_1 = new Vector3 (x, y, 0);

			switch (item) {




			case 1:
				// Only slots 0 to 6 are written, so any later slots keep the values of the item
				// that was set up before.
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=0;
				VariablesGlobales.estanteriaacolocar[3]=1;
				VariablesGlobales.estanteriaacolocar[4]=1;
				VariablesGlobales.estanteriaacolocar[5]=0;
				VariablesGlobales.estanteriaacolocar[6]=3000;

				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.modelosbloques[item]), createponint_1, Quaternion.identity) as GameObject;
				VariablesGlobales.descripcionestanteria="BLOCK";
				VariablesGlobales.modeloestanteria = string.Empty;

				break;
			// Cases 2, 3 and 4 differ only in slots 2 and 5 and share price 1500 and the GIRDERS
			// text. Case 6 uses slot 2 = 4 and 4200 instead.
			case 2:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=1;
				VariablesGlobales.estanteriaacolocar[3]=0;
				VariablesGlobales.estanteriaacolocar[4]=1;
				VariablesGlobales.estanteriaacolocar[5]=0;
				VariablesGlobales.estanteriaacolocar[6]=1500;

				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.modelosbloques[item]), createponint_1, Quaternion.identity) as GameObject;
				VariablesGlobales.descripcionestanteria="GIRDERS";
				VariablesGlobales.modeloestanteria = string.Empty;

				break;

			case 3:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=2;
				VariablesGlobales.estanteriaacolocar[3]=0;
				VariablesGlobales.estanteriaacolocar[4]=1;
				VariablesGlobales.estanteriaacolocar[5]=2;
				VariablesGlobales.estanteriaacolocar[6]=1500;

				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.modelosbloques[item]), createponint_1, Quaternion.identity) as GameObject;
				VariablesGlobales.descripcionestanteria="GIRDERS";
				VariablesGlobales.modeloestanteria = string.Empty;

				break;
			case 4:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=3;
				VariablesGlobales.estanteriaacolocar[3]=0;
				VariablesGlobales.estanteriaacolocar[4]=1;
				VariablesGlobales.estanteriaacolocar[5]=1;
				VariablesGlobales.estanteriaacolocar[6]=1500;

				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.modelosbloques[item]), createponint_1, Quaternion.identity) as GameObject;
				VariablesGlobales.descripcionestanteria="GIRDERS";
				VariablesGlobales.modeloestanteria = string.Empty;

				break;

			// Stores the same numbers as case 1 and differs only in model number, prefab and
			// description.
			case 5:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=0;
				VariablesGlobales.estanteriaacolocar[3]=1;
				VariablesGlobales.estanteriaacolocar[4]=1;
				VariablesGlobales.estanteriaacolocar[5]=0;
				VariablesGlobales.estanteriaacolocar[6]=3000;

				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.modelosbloques[item]), createponint_1, Quaternion.identity) as GameObject;
				VariablesGlobales.descripcionestanteria="PARKING BLOCK";
				VariablesGlobales.modeloestanteria = string.Empty;

				break;

			case 6:
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
				VariablesGlobales.estanteriaacolocar[1]=item;
				VariablesGlobales.estanteriaacolocar[2]=4;
				VariablesGlobales.estanteriaacolocar[3]=0;
				VariablesGlobales.estanteriaacolocar[4]=1;
				VariablesGlobales.estanteriaacolocar[5]=0;
				VariablesGlobales.estanteriaacolocar[6]=4200;

				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.modelosbloques[item]), createponint_1, Quaternion.identity) as GameObject;
				VariablesGlobales.descripcionestanteria="GIRDERS";
				VariablesGlobales.modeloestanteria = string.Empty;

				break;
			
			}
		}
		}


}
