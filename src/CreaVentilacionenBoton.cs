/*
 * Spawns a ventilation item at the mouse's world position when a button is pressed. It fills the
 * shared VariablesGlobales.estanteriaacolocar array with the item's parameters and marks the item
 * locked when the player's NIVEL is below the level stored in slot 7. Awake registers the two
 * Resources paths that the spawn looks up by item number.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CreaVentilacionenBoton : MonoBehaviour {
	
	private GameObject ItemPrefab;	
	
	public void Awake(){
		
		VariablesGlobales.texturasventilacion[1]="VENTILACION/rejillaventilacion";	
		VariablesGlobales.texturasventilacion[2]="VENTILACION/aireacondicionadosplit";			
	}
	
	/// <summary>
	/// Does nothing while VariablesGlobales.arrastrandoitem is true, so no new item is created
	/// while one is being dragged. Only items 1 and 2 fill the array and instantiate; any other
	/// value skips the switch, and the lock check then reads whatever slot 7 already held.
	/// </summary>
	public void CreaMiVentilacionenBoton(int item){
		
		if (VariablesGlobales.arrastrandoitem==false){
			
			float posicionmousex=Camera.main.ScreenToWorldPoint(Input.mousePosition).x;		
			float posicionmousey=Camera.main.ScreenToWorldPoint(Input.mousePosition).y;	
			
			Vector3 tempVector=new Vector3(posicionmousex,posicionmousey,0);
			
			switch (item){			
				case 1:
					VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;	
					VariablesGlobales.estanteriaacolocar[1]=item;	 		  
					VariablesGlobales.estanteriaacolocar[2]=30;
					VariablesGlobales.estanteriaacolocar[3]=1;	 		  
					VariablesGlobales.estanteriaacolocar[4]=3;
					VariablesGlobales.estanteriaacolocar[5]=150;
					VariablesGlobales.estanteriaacolocar[6]=120;
					VariablesGlobales.estanteriaacolocar[7]=1;					
					ItemPrefab=Instantiate(Resources.Load(VariablesGlobales.texturasventilacion[item]), tempVector, Quaternion.identity) as GameObject;
				break;				
				case 2:
					VariablesGlobales.estanteriaacolocar[0]=VariablesGlobales.IdActual;	
					VariablesGlobales.estanteriaacolocar[1]=item;	 		  
					VariablesGlobales.estanteriaacolocar[2]=30;
					VariablesGlobales.estanteriaacolocar[3]=1;	 		  
					VariablesGlobales.estanteriaacolocar[4]=4;
					VariablesGlobales.estanteriaacolocar[5]=250;
					VariablesGlobales.estanteriaacolocar[6]=280;
					VariablesGlobales.estanteriaacolocar[7]=5;
					ItemPrefab=Instantiate(Resources.Load(VariablesGlobales.texturasventilacion[item]), tempVector, Quaternion.identity) as GameObject;	
				break;
			}
			// Slot 7 is the required level: item 2 stores 5, so at NIVEL 3 the item is locked and
			// modeloestanteria becomes TEXT2, TEXT3 and 5.
			if (VariablesGlobales.NIVEL>=VariablesGlobales.estanteriaacolocar[7]){
				VariablesGlobales.itemestabloqueado=false;
			}
			else{
				VariablesGlobales.muestradescripcionestanteria=true;
				VariablesGlobales.itemestabloqueado=true;
				VariablesGlobales.modeloestanteria=VariablesGlobales.TEXT2+": "+VariablesGlobales.TEXT3+" "+VariablesGlobales.estanteriaacolocar[7];
			}
		}				
	}
}
