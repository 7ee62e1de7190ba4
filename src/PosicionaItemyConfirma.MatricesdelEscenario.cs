/*
 * Keeps the shared scenario tables in VariablesGlobales in step with placed items and snaps the
 * item's anchor to the scenario grid. Each Crea method writes a 25-slot integer record for one
 * lighting, ornament, chair-or-table, ventilation or entrance-door item, and the matching Vacia
 * method zeroes it again. The display methods keep a string table whose column 3 holds a shelf id,
 * and move text between it and the instance field TEXTO. CalculaUbicacionCercanaElementoEscenario
 * turns the object's world position into a floor (plantamascercana) and a cell
 * (casillamascercana), using estanteriaacolocar[4] as the item's width in cells. It then moves
 * spriteanclaje onto that grid point. Instance flags such as essillaomesa, esundisplay and
 * esundisplayfijo choose which table or column a call touches, so they must hold the same values
 * when an item is created and when it is emptied.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class PosicionaItemyConfirma : MonoBehaviour
{
	/// <summary>
	/// Zeroes all 25 slots of the lighting record at [planta, elemento], including slot 19, which
	/// every Crea method here sets to 1. A cleared record therefore has 0 in slot 19 where a
	/// created one has 1. Indexes outside the array bounds throw IndexOutOfRangeException on the
	/// first write.
	/// </summary>
	public static void VaciaElementoIluminacionMatrizdelEscenario(int planta,int elemento) //vesionunica
	{
		VariablesGlobales.iluminacion[planta,elemento,0]=0;
		VariablesGlobales.iluminacion[planta,elemento,1]=0;
		VariablesGlobales.iluminacion[planta,elemento,2]=0;
		VariablesGlobales.iluminacion[planta,elemento,3]=0;
		VariablesGlobales.iluminacion[planta,elemento,4]=0;
		VariablesGlobales.iluminacion[planta,elemento,5]=0;
		VariablesGlobales.iluminacion[planta,elemento,6]=0;
		VariablesGlobales.iluminacion[planta,elemento,7]=0;
		VariablesGlobales.iluminacion[planta,elemento,8]=0;
		VariablesGlobales.iluminacion[planta,elemento,9]=0;
		VariablesGlobales.iluminacion[planta,elemento,10]=0;
		VariablesGlobales.iluminacion[planta,elemento,11]=0;
		VariablesGlobales.iluminacion[planta,elemento,12]=0;
		VariablesGlobales.iluminacion[planta,elemento,13]=0;
		VariablesGlobales.iluminacion[planta,elemento,14]=0;
		VariablesGlobales.iluminacion[planta,elemento,15]=0;
		VariablesGlobales.iluminacion[planta,elemento,16]=0;
		VariablesGlobales.iluminacion[planta,elemento,17]=0;
		VariablesGlobales.iluminacion[planta,elemento,18]=0;
		VariablesGlobales.iluminacion[planta,elemento,19]=0;
		VariablesGlobales.iluminacion[planta,elemento,20]=0;
		VariablesGlobales.iluminacion[planta,elemento,21]=0;
		VariablesGlobales.iluminacion[planta,elemento,22]=0;
		VariablesGlobales.iluminacion[planta,elemento,23]=0;
		VariablesGlobales.iluminacion[planta,elemento,24]=0;
	}

	/// <summary>
	/// Fills the lighting record at [planta, elemento] with 25 slots, storing its own indexes in
	/// slots 1 and 2. The shown code writes only dato11 of the three trailing arguments, into slot
	/// 17. Slots 15, 16, 18 and 20–24 become 0 and slot 19 becomes 1.
	/// </summary>
	public static void CreaElementoIluminacionMatrizdelEscenario(int planta,int elemento, 
	int idactualito, int item, int categoria, int tipogenero, int casillas, 
	int capacidad, int contenidoactual, int precio, int marca,
	int incrementoporcentaje, int tiempodecreacion, int evolucionactual, int evolucionmaxima,
	int dato9, int dato10, int dato11) //vesionunica
	{
		VariablesGlobales.iluminacion[planta,elemento,0]=idactualito;
		// Slots 1 and 2 repeat the array indexes inside the record, so a record copied elsewhere
		// still carries its position.
		VariablesGlobales.iluminacion[planta,elemento,1]=planta;
		VariablesGlobales.iluminacion[planta,elemento,2]=elemento;
	 	VariablesGlobales.iluminacion[planta,elemento,3]=item;
		VariablesGlobales.iluminacion[planta,elemento,4]=categoria;
		VariablesGlobales.iluminacion[planta,elemento,5]=tipogenero;
		VariablesGlobales.iluminacion[planta,elemento,6]=casillas;
		VariablesGlobales.iluminacion[planta,elemento,7]=capacidad;
		VariablesGlobales.iluminacion[planta,elemento,8]=contenidoactual;
		VariablesGlobales.iluminacion[planta,elemento,9]=precio;
		VariablesGlobales.iluminacion[planta,elemento,10]=marca;
		VariablesGlobales.iluminacion[planta,elemento,11]=incrementoporcentaje;
		VariablesGlobales.iluminacion[planta,elemento,12]=tiempodecreacion;
		VariablesGlobales.iluminacion[planta,elemento,13]=evolucionactual;
		VariablesGlobales.iluminacion[planta,elemento,14]=evolucionmaxima;
		VariablesGlobales.iluminacion[planta,elemento,15]=0;
		VariablesGlobales.iluminacion[planta,elemento,16]=0;
		VariablesGlobales.iluminacion[planta,elemento,17]=dato11;
		VariablesGlobales.iluminacion[planta,elemento,18]=0;
		// Slot 19 is 1 in every record created in this file, and every Vacia method sets it back
		// to 0.
		VariablesGlobales.iluminacion[planta,elemento,19]=1;
		VariablesGlobales.iluminacion[planta,elemento,20]=0;
		VariablesGlobales.iluminacion[planta,elemento,21]=0;
		VariablesGlobales.iluminacion[planta,elemento,22]=0;
		VariablesGlobales.iluminacion[planta,elemento,23]=0;
		VariablesGlobales.iluminacion[planta,elemento,24]=0;
	} 
	
	/// <summary>
	/// Searches rows 0 to displaysmaximos-1 for the first row whose column 3 equals the shelf id as
	/// text, and copies the current TEXTO into that row's column 0. The match is an ordinal string
	/// comparison, so an id of 7 matches only "7". If no row matches, nothing changes and nothing
	/// is logged.
	/// </summary>
	public void ModificaTextoDisplaydeMatrizDisplays(int IdEstanteria) //vesionunica
    {
		for (int j=0;j<VariablesGlobales.displaysmaximos;j++) { 
			if (VariablesGlobales.displays[j,3]==IdEstanteria.ToString()) {
				// Only the first matching row is updated because of the break below; a duplicate
				// id in a later row keeps its old text.
				VariablesGlobales.displays[j,0]=TEXTO;
				Debug.Log("DISPLAY - texto modificado de display IdEstant "+IdEstanteria+" texto: "+TEXTO);
				break;
			}
		}
	} 

	/// <summary>
	/// Reverse of ModificaTextoDisplaydeMatrizDisplays: loads column 0 of the first row whose
	/// column 3 matches the shelf id into TEXTO. If no row matches, TEXTO keeps whatever value it
	/// already had.
	/// </summary>
	public void CargaTextoDisplaydeMatrizDisplays(int IdEstanteria) //vesionunica
    {
		for (int j=0;j<VariablesGlobales.displaysmaximos;j++) { 
			if (VariablesGlobales.displays[j,3]==IdEstanteria.ToString()) {
				TEXTO=VariablesGlobales.displays[j,0];
				Debug.Log("DISPLAY - texto cargado de display IdEstant "+IdEstanteria+" texto: "+TEXTO);
				break;
			}
		}
	} 

	/// <summary>
	/// Frees the first display row for this shelf id by blanking all four columns. After that,
	/// CreaElementoDisplayenMatrizDisplays sees the row as empty, because column 3 equals
	/// string.Empty. If no row matches, nothing happens.
	/// </summary>
	public void VaciaElementoDisplayenMatrizDisplays(int IdEstanteria) //vesionunica
    {
		for (int j=0;j<VariablesGlobales.displaysmaximos;j++) { 
			if (VariablesGlobales.displays[j,3]==IdEstanteria.ToString()) {
				// For a fixed display, the row's text is first saved into TEXTO, so it survives
				// the clear and remains on the instance after the row is wiped.
				if (esundisplayfijo) {
				  TEXTO=VariablesGlobales.displays[j,0]; //dejamos la info del display si se ha editado previamente cuerpo del texto a mano
			    }
		        // Column 3 must become string.Empty rather than any other value, because the
		        // create method's free-slot search tests for exactly that.
		        VariablesGlobales.displays[j,0]=string.Empty;
                VariablesGlobales.displays[j,1]=string.Empty;
                VariablesGlobales.displays[j,2]=string.Empty;
                VariablesGlobales.displays[j,3]=string.Empty;
			    Debug.Log("DISPLAY - eliminado registro estanteria "+IdEstanteria);
			    break;
			}
		}


	} 

	/// <summary>
	/// Instance method because essillaomesa, a field of this object, picks which table is cleared:
	/// sillasmesas when it is true, ornamentacion otherwise. Calling it with a different
	/// essillaomesa from the one used at creation zeroes the other table's record at the same
	/// indexes.
	/// </summary>
	public void VaciaElementoOrnamentacionMatrizdelEscenario(int planta, int elemento) //vesionunica
	{
		if (essillaomesa) {
		VariablesGlobales.sillasmesas[planta,elemento,0]=0;
		VariablesGlobales.sillasmesas[planta,elemento,1]=0;
		VariablesGlobales.sillasmesas[planta,elemento,2]=0;
		VariablesGlobales.sillasmesas[planta,elemento,3]=0;
		VariablesGlobales.sillasmesas[planta,elemento,4]=0;
		VariablesGlobales.sillasmesas[planta,elemento,5]=0;
		VariablesGlobales.sillasmesas[planta,elemento,6]=0;
		VariablesGlobales.sillasmesas[planta,elemento,7]=0;
		VariablesGlobales.sillasmesas[planta,elemento,8]=0;
		VariablesGlobales.sillasmesas[planta,elemento,9]=0;
		VariablesGlobales.sillasmesas[planta,elemento,10]=0;
		VariablesGlobales.sillasmesas[planta,elemento,11]=0;
		VariablesGlobales.sillasmesas[planta,elemento,12]=0;
		VariablesGlobales.sillasmesas[planta,elemento,13]=0;
		VariablesGlobales.sillasmesas[planta,elemento,14]=0;
		VariablesGlobales.sillasmesas[planta,elemento,15]=0;
		VariablesGlobales.sillasmesas[planta,elemento,16]=0;
		VariablesGlobales.sillasmesas[planta,elemento,17]=0;
		VariablesGlobales.sillasmesas[planta,elemento,18]=0;
		VariablesGlobales.sillasmesas[planta,elemento,19]=0;
		VariablesGlobales.sillasmesas[planta,elemento,20]=0;
		VariablesGlobales.sillasmesas[planta,elemento,21]=0;
		VariablesGlobales.sillasmesas[planta,elemento,22]=0;
		VariablesGlobales.sillasmesas[planta,elemento,23]=0;
		VariablesGlobales.sillasmesas[planta,elemento,24]=0;
		} else {
		// Same 25-slot clear as the branch above, applied to the general ornament table.
		VariablesGlobales.ornamentacion[planta,elemento,0]=0;
		VariablesGlobales.ornamentacion[planta,elemento,1]=0;
		VariablesGlobales.ornamentacion[planta,elemento,2]=0;
		VariablesGlobales.ornamentacion[planta,elemento,3]=0;
		VariablesGlobales.ornamentacion[planta,elemento,4]=0;
		VariablesGlobales.ornamentacion[planta,elemento,5]=0;
		VariablesGlobales.ornamentacion[planta,elemento,6]=0;
		VariablesGlobales.ornamentacion[planta,elemento,7]=0;
		VariablesGlobales.ornamentacion[planta,elemento,8]=0;
		VariablesGlobales.ornamentacion[planta,elemento,9]=0;
		VariablesGlobales.ornamentacion[planta,elemento,10]=0;
		VariablesGlobales.ornamentacion[planta,elemento,11]=0;
		VariablesGlobales.ornamentacion[planta,elemento,12]=0;
		VariablesGlobales.ornamentacion[planta,elemento,13]=0;
		VariablesGlobales.ornamentacion[planta,elemento,14]=0;
		VariablesGlobales.ornamentacion[planta,elemento,15]=0;
		VariablesGlobales.ornamentacion[planta,elemento,16]=0;
		VariablesGlobales.ornamentacion[planta,elemento,17]=0;
		VariablesGlobales.ornamentacion[planta,elemento,18]=0;
		VariablesGlobales.ornamentacion[planta,elemento,19]=0;
		VariablesGlobales.ornamentacion[planta,elemento,20]=0;
		VariablesGlobales.ornamentacion[planta,elemento,21]=0;
		VariablesGlobales.ornamentacion[planta,elemento,22]=0;
		VariablesGlobales.ornamentacion[planta,elemento,23]=0;
		VariablesGlobales.ornamentacion[planta,elemento,24]=0;
		}
	}

	/// <summary>
	/// Zeroes the 25 slots of the ventilation record at [planta, elemento], with the same layout
	/// and slot-19 rule as lighting.
	/// </summary>
	public static void VaciaElementoVentilacionMatrizdelEscenario(int planta, int elemento) //vesionunica
	{
		VariablesGlobales.ventilacion[planta,elemento,0]=0;
		VariablesGlobales.ventilacion[planta,elemento,1]=0;
		VariablesGlobales.ventilacion[planta,elemento,2]=0;
		VariablesGlobales.ventilacion[planta,elemento,3]=0;
		VariablesGlobales.ventilacion[planta,elemento,4]=0;
		VariablesGlobales.ventilacion[planta,elemento,5]=0;
		VariablesGlobales.ventilacion[planta,elemento,6]=0;
		VariablesGlobales.ventilacion[planta,elemento,7]=0;
		VariablesGlobales.ventilacion[planta,elemento,8]=0;
		VariablesGlobales.ventilacion[planta,elemento,9]=0;
		VariablesGlobales.ventilacion[planta,elemento,10]=0;
		VariablesGlobales.ventilacion[planta,elemento,11]=0;
		VariablesGlobales.ventilacion[planta,elemento,12]=0;
		VariablesGlobales.ventilacion[planta,elemento,13]=0;
		VariablesGlobales.ventilacion[planta,elemento,14]=0;
		VariablesGlobales.ventilacion[planta,elemento,15]=0;
		VariablesGlobales.ventilacion[planta,elemento,16]=0;
		VariablesGlobales.ventilacion[planta,elemento,17]=0;
		VariablesGlobales.ventilacion[planta,elemento,18]=0;
		VariablesGlobales.ventilacion[planta,elemento,19]=0;
		VariablesGlobales.ventilacion[planta,elemento,20]=0;
		VariablesGlobales.ventilacion[planta,elemento,21]=0;
		VariablesGlobales.ventilacion[planta,elemento,22]=0;
		VariablesGlobales.ventilacion[planta,elemento,23]=0;
		VariablesGlobales.ventilacion[planta,elemento,24]=0;
	}

	
	/// <summary>
	/// Updates the shelf's display row if one exists; otherwise it claims the first free row. The
	/// update path writes text, floor and cell. The create path always writes floor, cell and shelf
	/// id, but writes the text only when esundisplay is true. If every row is taken, no row is
	/// written and no log line is produced.
	/// </summary>
	public void CreaElementoDisplayenMatrizDisplays(string mitexto, int plantamascercana, int casillamascercana, int IdEstanteria) //vesionunica
    {
	
       //BEGIN texto EN MATRIZ DE DISPLAYS
		bool borrartexto=false;
		// borrartexto ends up true only when an existing row for this shelf id was found and
		// updated, which skips the second loop.
		borrartexto=false;
		for (int j=0;j<VariablesGlobales.displaysmaximos;j++) { 
			// Example: IdEstanteria 12 with a row whose column 3 is "12" gets its text, floor and
			// cell overwritten in place, and no new row is made.
			if (VariablesGlobales.displays[j,3]==IdEstanteria.ToString()) {
                VariablesGlobales.displays[j,0]=mitexto;
                VariablesGlobales.displays[j,1]=plantamascercana.ToString();
                VariablesGlobales.displays[j,2]=casillamascercana.ToString();
				borrartexto=true;
				Debug.Log("DISPLAY - modificado registro estanteria "+IdEstanteria+" - "+mitexto);
				break;
			}
		}
		if (borrartexto==false) {	
			//crear el texto	
		 	for (int j=0;j<VariablesGlobales.displaysmaximos;j++) { 
			  // A free row is one whose column 3 equals string.Empty; the first such row in index
			  // order is used.
			  if (VariablesGlobales.displays[j,3]==string.Empty) {
				 if (esundisplayfijo) {
			     }
				 // When esundisplay is false, column 0 keeps whatever the free row already held.
				 // That is string.Empty if the row was freed by
				 // VaciaElementoDisplayenMatrizDisplays.
				 if (esundisplay) { //Si estamos en base de datos no tocamos el texto
				  VariablesGlobales.displays[j,0]=mitexto;
			     }
                 // Floor and cell are stored as decimal text, for example floor 2 and cell 15
                 // become "2" and "15".
                 VariablesGlobales.displays[j,1]=plantamascercana.ToString();
                 VariablesGlobales.displays[j,2]=casillamascercana.ToString();
                 VariablesGlobales.displays[j,3]=IdEstanteria.ToString();
				 // The log shows mitexto even when esundisplay is false and the text was not
				 // stored.
				 Debug.Log("DISPLAY - creado registro estanteria "+IdEstanteria+" - "+mitexto);
				 break;
		      }
	        }
	    }
        //END texto en matriz de displays
	} 
	
	/// <summary>
	/// Entrance doors use a two-dimensional table indexed by elemento alone, so planta is kept only
	/// as data in slot 1. Two doors with the same elemento on different floors therefore share one
	/// record, and the later call overwrites the earlier one. The slot layout otherwise matches the
	/// other Crea methods, with slots 15–18 set to 0 and slot 19 set to 1.
	/// </summary>
	public static void CreaElementoPuertadeEntradaMatrizdelEscenario(int planta, int elemento,  
	int idactualito, int item, int categoria, int tipogenero, int casillas, 
	int capacidad, int contenidoactual, int precio, int marca,
	int incrementoporcentaje, int tiempodecreacion, int evolucionactual, int evolucionmaxima) {
		VariablesGlobales.puertadeentrada[elemento,0]=idactualito;
		VariablesGlobales.puertadeentrada[elemento,1]=planta;
		VariablesGlobales.puertadeentrada[elemento,2]=elemento;
	 	VariablesGlobales.puertadeentrada[elemento,3]=item;
		VariablesGlobales.puertadeentrada[elemento,4]=categoria;
		VariablesGlobales.puertadeentrada[elemento,5]=tipogenero;
		VariablesGlobales.puertadeentrada[elemento,6]=casillas;
		VariablesGlobales.puertadeentrada[elemento,7]=capacidad;
		VariablesGlobales.puertadeentrada[elemento,8]=contenidoactual;
		VariablesGlobales.puertadeentrada[elemento,9]=precio;
		VariablesGlobales.puertadeentrada[elemento,10]=marca;
		VariablesGlobales.puertadeentrada[elemento,11]=incrementoporcentaje;
		VariablesGlobales.puertadeentrada[elemento,12]=tiempodecreacion;
		VariablesGlobales.puertadeentrada[elemento,13]=evolucionactual;
		VariablesGlobales.puertadeentrada[elemento,14]=evolucionmaxima;
		VariablesGlobales.puertadeentrada[elemento,15]=0;
		VariablesGlobales.puertadeentrada[elemento,16]=0;
		VariablesGlobales.puertadeentrada[elemento,17]=0;
		VariablesGlobales.puertadeentrada[elemento,18]=0;
		VariablesGlobales.puertadeentrada[elemento,19]=1;
		VariablesGlobales.puertadeentrada[elemento,20]=0;
		VariablesGlobales.puertadeentrada[elemento,21]=0;
		VariablesGlobales.puertadeentrada[elemento,22]=0;
		VariablesGlobales.puertadeentrada[elemento,23]=0;
		VariablesGlobales.puertadeentrada[elemento,24]=0;
	} 
	
	/// <summary>
	/// Writes a 25-slot record into sillasmesas when essillaomesa is true, or into ornamentacion
	/// otherwise; the same flag must hold in VaciaElementoOrnamentacionMatrizdelEscenario. Unlike
	/// lighting and ventilation, slots 13–15 take dato13, dato14 and dato15 directly. Slots 16–18
	/// and 20–24 become 0 and slot 19 becomes 1.
	/// </summary>
	public void CreaElementoOrnamentacionMatrizdelEscenario(int planta, int elemento,  
	int idactualito, int item, int categoria, int tipogenero, int casillas, 
	int capacidad, int contenidoactual, int precio, int marca,
	int incrementoporcentaje, int tiempodecreacion, int dato13, int dato14,
	int dato15) //vesionunica
	{
		
		if (essillaomesa) {
		VariablesGlobales.sillasmesas[planta,elemento,0]=idactualito;
		VariablesGlobales.sillasmesas[planta,elemento,1]=planta;
		VariablesGlobales.sillasmesas[planta,elemento,2]=elemento;
	 	VariablesGlobales.sillasmesas[planta,elemento,3]=item;
		VariablesGlobales.sillasmesas[planta,elemento,4]=categoria;
		VariablesGlobales.sillasmesas[planta,elemento,5]=tipogenero;
		VariablesGlobales.sillasmesas[planta,elemento,6]=casillas;
		VariablesGlobales.sillasmesas[planta,elemento,7]=capacidad;
		VariablesGlobales.sillasmesas[planta,elemento,8]=contenidoactual;
		VariablesGlobales.sillasmesas[planta,elemento,9]=precio;
		VariablesGlobales.sillasmesas[planta,elemento,10]=marca;
		VariablesGlobales.sillasmesas[planta,elemento,11]=incrementoporcentaje;
		VariablesGlobales.sillasmesas[planta,elemento,12]=tiempodecreacion;
		VariablesGlobales.sillasmesas[planta,elemento,13]=dato13;
		VariablesGlobales.sillasmesas[planta,elemento,14]=dato14;
		VariablesGlobales.sillasmesas[planta,elemento,15]=dato15;
		VariablesGlobales.sillasmesas[planta,elemento,16]=0;
		VariablesGlobales.sillasmesas[planta,elemento,17]=0;
		VariablesGlobales.sillasmesas[planta,elemento,18]=0;
		VariablesGlobales.sillasmesas[planta,elemento,19]=1;
		VariablesGlobales.sillasmesas[planta,elemento,20]=0;
		VariablesGlobales.sillasmesas[planta,elemento,21]=0;
		VariablesGlobales.sillasmesas[planta,elemento,22]=0;
		VariablesGlobales.sillasmesas[planta,elemento,23]=0;
		VariablesGlobales.sillasmesas[planta,elemento,24]=0;
		} else {
		// Same record layout as the chair-and-table branch, written to the general ornament table.
		VariablesGlobales.ornamentacion[planta,elemento,0]=idactualito;
		VariablesGlobales.ornamentacion[planta,elemento,1]=planta;
		VariablesGlobales.ornamentacion[planta,elemento,2]=elemento;
	 	VariablesGlobales.ornamentacion[planta,elemento,3]=item;
		VariablesGlobales.ornamentacion[planta,elemento,4]=categoria;
		VariablesGlobales.ornamentacion[planta,elemento,5]=tipogenero;
		VariablesGlobales.ornamentacion[planta,elemento,6]=casillas;
		VariablesGlobales.ornamentacion[planta,elemento,7]=capacidad;
		VariablesGlobales.ornamentacion[planta,elemento,8]=contenidoactual;
		VariablesGlobales.ornamentacion[planta,elemento,9]=precio;
		VariablesGlobales.ornamentacion[planta,elemento,10]=marca;
		VariablesGlobales.ornamentacion[planta,elemento,11]=incrementoporcentaje;
		VariablesGlobales.ornamentacion[planta,elemento,12]=tiempodecreacion;
		VariablesGlobales.ornamentacion[planta,elemento,13]=dato13;
		VariablesGlobales.ornamentacion[planta,elemento,14]=dato14;
		VariablesGlobales.ornamentacion[planta,elemento,15]=dato15;
		VariablesGlobales.ornamentacion[planta,elemento,16]=0;
		VariablesGlobales.ornamentacion[planta,elemento,17]=0;
		VariablesGlobales.ornamentacion[planta,elemento,18]=0;
		VariablesGlobales.ornamentacion[planta,elemento,19]=1;
		VariablesGlobales.ornamentacion[planta,elemento,20]=0;
		VariablesGlobales.ornamentacion[planta,elemento,21]=0;
		VariablesGlobales.ornamentacion[planta,elemento,22]=0;
		VariablesGlobales.ornamentacion[planta,elemento,23]=0;
		VariablesGlobales.ornamentacion[planta,elemento,24]=0;
		}

	}


	/// <summary>
	/// Ventilation records have the same layout as entrance doors but are indexed [planta,
	/// elemento]: slots 0–14 from the arguments and their own indexes, slots 15–18 zero, slot 19
	/// set to 1 and slots 20–24 zero.
	/// </summary>
	public static void CreaElementoVentilacionMatrizdelEscenario(int planta, int elemento, 
	int idactualito, int item, int categoria, int tipogenero, int casillas, 
	int capacidad, int contenidoactual, int precio, int marca,
	int incrementoporcentaje, int tiempodecreacion, int evolucionactual, int evolucionmaxima) //vesionunica
	{
		VariablesGlobales.ventilacion[planta,elemento,0]=idactualito;
		VariablesGlobales.ventilacion[planta,elemento,1]=planta;
		VariablesGlobales.ventilacion[planta,elemento,2]=elemento;
	 	VariablesGlobales.ventilacion[planta,elemento,3]=item;
		VariablesGlobales.ventilacion[planta,elemento,4]=categoria;
		VariablesGlobales.ventilacion[planta,elemento,5]=tipogenero;
		VariablesGlobales.ventilacion[planta,elemento,6]=casillas;
		VariablesGlobales.ventilacion[planta,elemento,7]=capacidad;
		VariablesGlobales.ventilacion[planta,elemento,8]=contenidoactual;
		VariablesGlobales.ventilacion[planta,elemento,9]=precio;
		VariablesGlobales.ventilacion[planta,elemento,10]=marca;
		VariablesGlobales.ventilacion[planta,elemento,11]=incrementoporcentaje;
		VariablesGlobales.ventilacion[planta,elemento,12]=tiempodecreacion;
		VariablesGlobales.ventilacion[planta,elemento,13]=evolucionactual;
		VariablesGlobales.ventilacion[planta,elemento,14]=evolucionmaxima;
		VariablesGlobales.ventilacion[planta,elemento,15]=0;
		VariablesGlobales.ventilacion[planta,elemento,16]=0;
		VariablesGlobales.ventilacion[planta,elemento,17]=0;
		VariablesGlobales.ventilacion[planta,elemento,18]=0;
		VariablesGlobales.ventilacion[planta,elemento,19]=1;
		VariablesGlobales.ventilacion[planta,elemento,20]=0;
		VariablesGlobales.ventilacion[planta,elemento,21]=0;
		VariablesGlobales.ventilacion[planta,elemento,22]=0;
		VariablesGlobales.ventilacion[planta,elemento,23]=0;
		VariablesGlobales.ventilacion[planta,elemento,24]=0;
	} 

	

	/// <summary>
	/// Zeroes the 12 entries 0–11 of the pending-item array. Entry 4 is the width that
	/// CalculaUbicacionCercanaElementoEscenario reads, so a call made after this clear treats the
	/// item as 0 cells wide.
	/// </summary>
	public static void VaciaMatrizEstanteriasaColocar()  //vesionunica
	{
		VariablesGlobales.estanteriaacolocar[0]=0;
		VariablesGlobales.estanteriaacolocar[1]=0;
		VariablesGlobales.estanteriaacolocar[2]=0;
		VariablesGlobales.estanteriaacolocar[3]=0;
		VariablesGlobales.estanteriaacolocar[4]=0;
		VariablesGlobales.estanteriaacolocar[5]=0;
		VariablesGlobales.estanteriaacolocar[6]=0;
		VariablesGlobales.estanteriaacolocar[7]=0;
		VariablesGlobales.estanteriaacolocar[8]=0;
		VariablesGlobales.estanteriaacolocar[9]=0;
		VariablesGlobales.estanteriaacolocar[10]=0;
		VariablesGlobales.estanteriaacolocar[11]=0;
	}

	/// <summary>
	/// Snaps this object to the scenario grid. It picks a reference height for the item kind and
	/// measures y from the sprite's centre or its bottom edge. It rounds to the nearest floor and
	/// clamps x to a cell range inside ±limiteplantas. It stores the results in plantamascercana
	/// and casillamascercana, then places spriteanclaje at the matching world point.
	/// </summary>
	private void CalculaUbicacionCercanaElementoEscenario() //vesionunica
	{

		// Lighting, ornament, ventilation and employees measure from the sprite's centre y.
		// Entrance doors and the default case measure from the bottom edge, y minus half of
		// spriteHeight.
		if (esiluminacion) {
		  posydereferencia=VariablesGlobales.plantayinicialiluminacion;
		  puntoy = this.transform.position.y;
		} else if (esornamentacion) {
			// Chairs and tables have their own reference height, separate from other ornaments.
			if (essillaomesa) {
		  posydereferencia=VariablesGlobales.plantayinicialornamentacionsillasymesas;
			}
			else 
			{
		  posydereferencia=VariablesGlobales.plantayinicialornamentacion;
			}
		  puntoy = this.transform.position.y;
		} else if (esventilacion) {
		  posydereferencia=VariablesGlobales.plantayinicialventilacion;
		  puntoy = this.transform.position.y;
		} else if (esunempleado) {
		  posydereferencia=VariablesGlobales.plantayinicialempleados;
		  puntoy = this.transform.position.y;
		} else if (esunapuertadeentrada) {
		  posydereferencia=VariablesGlobales.plantayinicialpuertasdeentrada;
		  puntoy = this.transform.position.y - spriteHeight/2;
		} else {
		  posydereferencia=VariablesGlobales.plantayinicial;
		  puntoy = this.transform.position.y - spriteHeight/2;
		}
		
		// puntox is the sprite's left edge, which is the position used for cell selection.
		puntox = this.transform.position.x - spriteWidth/2;
		
		// Anything below the reference height is put on floor 1 instead of a zero or negative
		// floor.
		if (puntoy<posydereferencia) {
			plantamascercana=1;
		} else {
			float t=(puntoy)-posydereferencia;
			// This rounds to the nearest floor, with an exact halfway point rounding down. With
			// alturaporplanta 4: t=0 gives ceil(0.5)=1, t=2 gives ceil(1)=1, t=2.1 gives
			// ceil(1.025)=2, and t=6.1 gives ceil(2.025)=3.
			plantamascercana=Mathf.CeilToInt((t +(VariablesGlobales.alturaporplanta/2))/VariablesGlobales.alturaporplanta);
		}
		// Entrance doors are always placed on floor 1, whatever their height.
		if (esunapuertadeentrada) {
			plantamascercana=1;
		}
		
		//casillamascercana
		if (puntox<-VariablesGlobales.limiteplantas) {
			// A left edge beyond the left limit clamps to cell 0.
			casillamascercana=0;
		} else {
			int tamannoelemento=VariablesGlobales.estanteriaacolocar[4];
			// The item's width in cells comes from estanteriaacolocar[4], so that array must
			// already describe the item being placed. A left edge past limiteplantas minus the
			// width clamps to the last start cell at which the item still fits. Example: with
			// limit 10 and width 2, the cell is 20−2=18.
			if (puntox>VariablesGlobales.limiteplantas-tamannoelemento) {
				casillamascercana=(VariablesGlobales.limiteplantas*2)-tamannoelemento;
			} else {
				// Example with limit 10: puntox −3.4 gives ceil(6.6)−1 = 6. A whole-number puntox
				// such as −3 gives ceil(7)−1 = 6 too, so an edge exactly on a boundary falls into
				// the cell to its left.
				casillamascercana=Mathf.CeilToInt(puntox+VariablesGlobales.limiteplantas)-1;
			}
	    }
	    
	    
	    //control de las posiciones x e y
		posix=-VariablesGlobales.limiteplantas+casillamascercana;
		// Sprites not centred horizontally get half their width added, so the placed x is the
		// sprite's centre.
		if (graficocentrado==false) {
	                posix=posix+(spriteWidth/2);
		}
		
		
		// A floor's base y is the reference plus (floor−1) floor heights. Example: reference 0,
		// height 4 and floor 3 give y 8.
		posiy=posydereferencia+(plantamascercana-1)*VariablesGlobales.alturaporplanta;
		// Employees get half the sprite height added. A non-centred y adds another half, so a
		// non-centred employee is raised by a full sprite height in total.
		if (esunempleado) {
	                posiy=posiy+(spriteHeight/2);
		}
		if (graficocentradoy==false) {
	                posiy=posiy+(spriteHeight/2);
		}
		
		
		//lista de ajustes
		if (anclajecentrado) {
			posix=posix+(spriteWidth/2);
		}
		
		// Only the anchor sprite is moved, and its z is always 0. This object's own transform is
		// not changed here.
		spriteanclaje.transform.position = new Vector3(posix, posiy, 0.0f);
		
	}

}
