/*
 * Fills the escalator prefab table and, on a button press, stores the chosen escalator's settings
 * in estanteriaacolocar and spawns its prefab under the pointer.
 */
using UnityEngine;

public class CreaEscaleraenBoton : MonoBehaviour
{
	private GameObject ItemPrefab;
	public void Start ()
	{
		VariablesGlobales.modelosescaleras [1] = "PUERTAS/escaleramecanica";
		VariablesGlobales.modelosescaleras [2] = "PUERTAS/escaleramecanicaizq";
	}

	public void CreaMiEscaleraeenBoton (int item)
	{

		// Called before the drag check, so the click is registered even when no escalator is
		// spawned.
		moduloscomunes.ActivaClickadoBoton ();
		if (VariablesGlobales.arrastrandoitem==false){

			float x = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
			float y = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;

			Vector3 createponint_1 = new Vector3 (x, y, 0);
			
			switch (item) {


				// Both cases write the same values except slot 1, so the item number alone picks
				// the model. Unlike the block buttons, this also resets slots 7 to 9 to 0.
				case 1:
					//object Id
				VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
					//Model
				VariablesGlobales.estanteriaacolocar[1]=item;
					//Level
				VariablesGlobales.estanteriaacolocar[2]=1;
					//Height
				VariablesGlobales.estanteriaacolocar[3]=220;
					//Rotation
				VariablesGlobales.estanteriaacolocar[4]=1;
					//Type
				VariablesGlobales.estanteriaacolocar[5]=0;
					//price
				VariablesGlobales.estanteriaacolocar[6]=1500;
					//PiggyPositionX
				VariablesGlobales.estanteriaacolocar[7]=0;
					//PiggyPositionY
				VariablesGlobales.estanteriaacolocar[8]=0;
					//PiggyPositionZ
				VariablesGlobales.estanteriaacolocar[9]=0;

				// Slot 1's number is the key into modelosescaleras, which Start fills only for 1
				// and 2. Any other item matches no case and spawns nothing.
				ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.modelosescaleras[item]), createponint_1, Quaternion.identity) as GameObject;
				break;
					
				case 2:
					VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;
					VariablesGlobales.estanteriaacolocar[1]=item;
					VariablesGlobales.estanteriaacolocar[2]=1;
					VariablesGlobales.estanteriaacolocar[3]=220;
					VariablesGlobales.estanteriaacolocar[4]=1;
					VariablesGlobales.estanteriaacolocar[5]=0;
					VariablesGlobales.estanteriaacolocar[6]=1500;
					VariablesGlobales.estanteriaacolocar[7]=0;
					VariablesGlobales.estanteriaacolocar[8]=0;
					VariablesGlobales.estanteriaacolocar[9]=0;
					ItemPrefab = Instantiate (Resources.Load (VariablesGlobales.modelosescaleras[item]), createponint_1, Quaternion.identity) as GameObject;
				break;
			}

		}
		}


}
