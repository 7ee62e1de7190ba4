/*
 * Spawns short-lived speech-bubble prefabs above a character and does the side effects tied to
 * each bubble. Most bubble methods follow the same path: load a named prefab from Resources, give
 * it a drawing order through OrdenaBocadillo, place it beside the character depending on which way
 * it faces, and schedule its destruction after a base time divided by (0.1 +
 * VariablesGlobales.VELOCIDADJUEGO). Many also raise an incident through
 * moduloscomunes.CreaIncidencia, reset the contadorpensar timer or add displeasure points. The
 * first method drops a carried extinguisher as an item in the shared ornamentation grid, and the
 * last appends a purchase record.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
//periodicamente se ejecuta el script del personaje en su cabecera

public partial class IApersonaje : MonoBehaviour {
	
	/// <summary>
	/// Ends the maintenance worker's firefighter role and, if the tile under the worker is free,
	/// records and spawns a placed item there. It then asks moduloscomunes to recheck for fire.
	/// anim.speed is set to 0, which freezes the current animation.
	/// </summary>
	void OperariodeMantenimientoSueltaelExtintor(){
		operariomantenimientobombero=false;
		tieneextintor=0;
		objetivoempleado=null;
		// With int arguments, Random.Range excludes the upper bound, so this always yields 2.
		contadorpensar=Random.Range(2,3);
		animandar="chico4operariomantenimientoandar";
		anim.speed=0.0f;
		
		// The tile comes from the character's x position, so the item lands on the tile the worker
		// is standing on.
		VariablesGlobales.PlantaSeleccionada=plantaempleado;
		VariablesGlobales.CasillaSeleccionada=moduloscomunes.DevuelveCasillaentuPosicionX(transform.position.x);
		// The old IdActual is kept in indiceactualestanteria, and IdActual then moves on. For
		// example, IdActual 10 gives index 10, and IdActual becomes 11.
		VariablesGlobales.indiceactualestanteria=VariablesGlobales.IdActual;
		VariablesGlobales.IdActual=VariablesGlobales.IdActual+1;
		VariablesGlobales.ItemActualSeleccionado=12;
		// Item 12 is kept locally because it later selects the prefab path in
		// texturasornamentacion.
		int item=VariablesGlobales.ItemActualSeleccionado;
		// Fills the rest of the shared selection state for this item, with price, capacity,
		// contents and the other extra fields all zeroed.
		VariablesGlobales.CategoriaActual=25;
		VariablesGlobales.TipodeGeneroActual=2;
		VariablesGlobales.CasillasActualSeleccionado=1;
		VariablesGlobales.PrecioEstanteriaActualSeleccionado=0;
		VariablesGlobales.CapacidadEstanteriaActualSeleccionado=0;
		VariablesGlobales.IncrementoGeneroaComprar=0;
		VariablesGlobales.MarcaActual=0;
		VariablesGlobales.ContenidoEstanteriaActualSeleccionado=0;
		VariablesGlobales.TiempodecreacionEstanteriaActual=0;
		VariablesGlobales.NivelMaximoEstanteriaActual=0;
		VariablesGlobales.Dato9=0;
		VariablesGlobales.Dato10=0;
		VariablesGlobales.Dato11=0;
		// Slot 0 holds the id, and 0 there marks the tile as free. If the tile is taken, nothing
		// is stored or spawned, but IdActual has already been advanced and the fire check below
		// still runs.
		if(VariablesGlobales.ornamentacion[VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,0]==0){
			// The stored id is the already-incremented IdActual (11 in the example above). Slots 1
			// to 6 copy the floor, tile, item, category, genre type and tile count just set, and
			// the remaining slots get fixed values.
			VariablesGlobales.ornamentacion[VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,0]=VariablesGlobales.IdActual;
			VariablesGlobales.ornamentacion[VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,1]=VariablesGlobales.PlantaSeleccionada;
			VariablesGlobales.ornamentacion[VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,2]=VariablesGlobales.CasillaSeleccionada;
			VariablesGlobales.ornamentacion[VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,3]=VariablesGlobales.ItemActualSeleccionado;
			VariablesGlobales.ornamentacion[VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,4]=VariablesGlobales.CategoriaActual;
			VariablesGlobales.ornamentacion[VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,5]=VariablesGlobales.TipodeGeneroActual;
			VariablesGlobales.ornamentacion[VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,6]=VariablesGlobales.CasillasActualSeleccionado;
			VariablesGlobales.ornamentacion[VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,7]=0;
			VariablesGlobales.ornamentacion[VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,8]=0;
			VariablesGlobales.ornamentacion[VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,9]=0;
			VariablesGlobales.ornamentacion[VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,10]=-1;
			VariablesGlobales.ornamentacion[VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,11]=0;
			VariablesGlobales.ornamentacion[VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,12]=0;
			VariablesGlobales.ornamentacion[VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,13]=1;
			VariablesGlobales.ornamentacion[VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,14]=1;
			VariablesGlobales.ornamentacion[VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,15]=0;
			VariablesGlobales.ornamentacion[VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,16]=0;
			VariablesGlobales.ornamentacion[VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,17]=0;
			VariablesGlobales.ornamentacion[VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,18]=0;
			VariablesGlobales.ornamentacion[VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,19]=1;
			VariablesGlobales.ornamentacion[VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,20]=0;
			VariablesGlobales.ornamentacion[VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,21]=0;
			VariablesGlobales.ornamentacion[VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,22]=0;
			VariablesGlobales.ornamentacion[VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,23]=0;
			VariablesGlobales.ornamentacion[VariablesGlobales.PlantaSeleccionada,VariablesGlobales.CasillaSeleccionada,24]=0;
			// Advances IdActual a second time, so after a successful placement it has grown by 2
			// in total (10 becomes 12).
			VariablesGlobales.IdActual=VariablesGlobales.IdActual+1;
			// The item is spawned 0.1 units below the worker's y, at z 0.
			Vector3 nuevapos=new Vector3(transform.position.x,transform.position.y-0.1f,0);
			GameObject nuevoestante=Instantiate(Resources.Load(VariablesGlobales.texturasornamentacion[item]),nuevapos,Quaternion.identity)as GameObject;
		}
		// Runs whether or not an item was placed.
		moduloscomunes.CompruebaExistenciadeFuego();
	}
	
	/// <summary>
	/// Shows an anger bubble. When the character is a celebrity, it also counts one more celebrity
	/// disappointment in the global total.
	/// </summary>
	void CreaBocadilloEnfado(){
		if(esunacelebrity){
			VariablesGlobales.desilusionescelebrity+=1;
		}
		bocadilloEnfado=Instantiate(Resources.Load("bocadilloenfado"))as GameObject;
		OrdenaBocadillo(bocadilloEnfado);
		if(bocadilloEnfado!=null){
			// The exact comparison with 180 picks the side. Facing 180 gives x = pos.x -
			// bocadillox, and any other angle gives pos.x + bocadillox. With bocadillox 0.5 and
			// pos.x 3, the bubble sits at 2.5 or 3.5.
			if(transform.eulerAngles.y==180){
				mibocadillox=bocadillox;
			}else{
				mibocadillox=-bocadillox;
			}
			bocadilloEnfado.transform.position=new Vector3(transform.position.x-mibocadillox,transform.position.y+bocadilloy,transform.position.z);
		}
		// The lifetime shrinks as game speed rises. With VELOCIDADJUEGO 1 it is 2/1.1, about 1.82
		// s. With 0 the divisor is 0.1, giving 20 s rather than a division by zero.
		Destroy(bocadilloEnfado, 2/(0.1f+VariablesGlobales.VELOCIDADJUEGO));
		
	}

	/// <summary>
	/// Reuses the bocadilloEnfado field, so a live anger bubble loses its reference here. It still
	/// disappears through its own scheduled Destroy.
	/// </summary>
	void CreaBocadilloDurmiendo(){
		bocadilloEnfado=Instantiate(Resources.Load("bocadillodurmiendo"))as GameObject;
		OrdenaBocadillo(bocadilloEnfado);
		if(bocadilloEnfado!=null){
			if(transform.eulerAngles.y==180){
				mibocadillox=bocadillox;
			}else{
				mibocadillox=-bocadillox;
			}
			bocadilloEnfado.transform.position=new Vector3(transform.position.x-mibocadillox,transform.position.y+bocadilloy,transform.position.z);
		}
		Destroy(bocadilloEnfado, 2/(0.1f+VariablesGlobales.VELOCIDADJUEGO));
		
	}
	
	/// <summary>
	/// Same placement as the other bubbles, with base time 1, so at speed 1 it lasts about 0.91 s.
	/// </summary>
	void CreaBocadilloSI(){
		bocadilloSI=Instantiate(Resources.Load("bocadilloSI"))as GameObject;
		OrdenaBocadillo(bocadilloSI);
		if(bocadilloSI!=null){
			if(transform.eulerAngles.y==180){
				mibocadillox=bocadillox;
			}else{
				mibocadillox=-bocadillox;
			}
			bocadilloSI.transform.position=new Vector3(transform.position.x-mibocadillox,transform.position.y+bocadilloy,transform.position.z);
		}
		Destroy(bocadilloSI, 1/(0.1f+VariablesGlobales.VELOCIDADJUEGO));
		
	}
	
	
	/// <summary>
	/// Mirrors CreaBocadilloSI with a different prefab and the same short lifetime.
	/// </summary>
	void CreaBocadilloNO(){
		bocadilloNO=Instantiate(Resources.Load("bocadilloNO"))as GameObject;
		OrdenaBocadillo(bocadilloNO);
		if(bocadilloNO!=null){
			if(transform.eulerAngles.y==180){
				mibocadillox=bocadillox;
			}else{
				mibocadillox=-bocadillox;
			}
			bocadilloNO.transform.position=new Vector3(transform.position.x-mibocadillox,transform.position.y+bocadilloy,transform.position.z);
		}
		Destroy(bocadilloNO, 1/(0.1f+VariablesGlobales.VELOCIDADJUEGO));
		
	}
	
	/// <summary>
	/// General form of the bubble pattern for any Resources path. tiempo is an int, but the divisor
	/// is a float, so the division is floating point. For example, tiempo 3 at speed 0.5 gives
	/// 3/0.6 = 5 s.
	/// </summary>
	void CreaBocadillo(string nombreresource, int tiempo=2){
		bocadillo=Instantiate(Resources.Load(nombreresource))as GameObject;
		OrdenaBocadillo(bocadillo);
		if(bocadillo!=null){
			if(transform.eulerAngles.y==180){
				mibocadillox=bocadillox;
			}else{
				mibocadillox=-bocadillox;
			}
			bocadillo.transform.position=new Vector3(transform.position.x-mibocadillox,transform.position.y+bocadilloy,transform.position.z);
		}
		Destroy(bocadillo, tiempo/(0.1f+VariablesGlobales.VELOCIDADJUEGO));
		
	}
	
	
	
	/// <summary>
	/// Counts objects tagged Boladepapel whose y lies within 2 units of the character, ignoring x,
	/// so every ball on roughly the same level counts wherever it is horizontally.
	/// </summary>
	void CreaBocadilloSUCIEDAD(){
		int contadorbolas=0;
		objetosbolasdepapel=GameObject.FindGameObjectsWithTag("Boladepapel");
		foreach(GameObject boladepapel in objetosbolasdepapel){
			float posboladepapel=boladepapel.transform.position.y;
			float diferenciadealturas=posboladepapel-transform.position.y;
			if(Mathf.Abs(diferenciadealturas)<2){
				contadorbolas+=1;
			}
		}
		// More than 2 means 3 or more balls, which raises incident 4 on the current floor.
		if(contadorbolas>2){
			moduloscomunes.CreaIncidencia(4,plantaactual,-1);
		}
		// Unlike most bubbles, this one skips OrdenaBocadillo and keeps the prefab's own sorting
		// order. Its Destroy is scheduled only when the load succeeded.
		bocadillopensar=Instantiate(Resources.Load("bocadilloSUCIEDAD"))as GameObject;
		if(bocadillopensar!=null){
			if(transform.eulerAngles.y==180){
				mibocadillox=bocadillox;
			}else{
				mibocadillox=-bocadillox;
			}
			bocadillopensar.transform.position=new Vector3(transform.position.x-mibocadillox,transform.position.y+bocadilloy,transform.position.z);
			Destroy(bocadillopensar, 4/(0.1f+VariablesGlobales.VELOCIDADJUEGO));
		}
	}
	
	/// <summary>
	/// Same flow as the dirt bubble, without any counting or incident, and with base time 2.
	/// </summary>
	void CreaBocadilloLIMPIEZA(){
		bocadillopensar=Instantiate(Resources.Load("bocadilloLIMPIEZA"))as GameObject;
		if(bocadillopensar!=null){
			if(transform.eulerAngles.y==180){
				mibocadillox=bocadillox;
			}else{
				mibocadillox=-bocadillox;
			}
			bocadillopensar.transform.position=new Vector3(transform.position.x-mibocadillox,transform.position.y+bocadilloy,transform.position.z);
			Destroy(bocadillopensar, 2/(0.1f+VariablesGlobales.VELOCIDADJUEGO));
		}
	}

	/// <summary>
	/// Stores the bubble in bocadilloNOMONEY, which the stairs bubble below also uses.
	/// </summary>
	void CreaBocadilloNOMONEY(){
		bocadilloNOMONEY=Instantiate(Resources.Load("bocadillonomoney"))as GameObject;
		OrdenaBocadillo(bocadilloNOMONEY);
		if(bocadilloNOMONEY!=null){
			if(transform.eulerAngles.y==180){
				mibocadillox=bocadillox;
			}else{
				mibocadillox=-bocadillox;
			}
			bocadilloNOMONEY.transform.position=new Vector3(transform.position.x-mibocadillox,transform.position.y+bocadilloy,transform.position.z);
		}
		Destroy(bocadilloNOMONEY, 1/(0.1f+VariablesGlobales.VELOCIDADJUEGO));
		
	}
	
	/// <summary>
	/// Raises incident 6 with -1 for both floor and tile, unlike most incidents here, which pass
	/// the current floor.
	/// </summary>
	void CreaBocadilloNOALMACEN(){
		moduloscomunes.CreaIncidencia(6,-1,-1);
		bocadilloNOALMACEN=Instantiate(Resources.Load("bocadilloNOALMACEN"))as GameObject;
		OrdenaBocadillo(bocadilloNOALMACEN);
		if(bocadilloNOALMACEN!=null){
			if(transform.eulerAngles.y==180){
				mibocadillox=bocadillox;
			}else{
				mibocadillox=-bocadillox;
			}
			bocadilloNOALMACEN.transform.position=new Vector3(transform.position.x-mibocadillox,transform.position.y+bocadilloy,transform.position.z);
		}
		Destroy(bocadilloNOALMACEN, 4/(0.1f+VariablesGlobales.VELOCIDADJUEGO));
	}

	/// <summary>
	/// Raises incident 5 without a floor and keeps the bubble in the bocadilloNOMONEY field,
	/// replacing any reference held there.
	/// </summary>
	void CreaBocadilloNOESCALERAS(){
		moduloscomunes.CreaIncidencia(5,-1,-1);
		bocadilloNOMONEY=Instantiate(Resources.Load("bocadilloescaleras"))as GameObject;
		OrdenaBocadillo(bocadilloNOMONEY);
		if(bocadilloNOMONEY!=null){
			if(transform.eulerAngles.y==180){
				mibocadillox=bocadillox;
			}else{
				mibocadillox=-bocadillox;
			}
			bocadilloNOMONEY.transform.position=new Vector3(transform.position.x-mibocadillox,transform.position.y+bocadilloy,transform.position.z);
		}
		Destroy(bocadilloNOMONEY, 2/(0.1f+VariablesGlobales.VELOCIDADJUEGO));
		
	}

	/// <summary>
	/// tipotarjeta 1 or 2 picks both the incident (10 or 11) and the prefab. For any other value
	/// nothing is loaded, and the steps below act on whatever object the field already holds.
	/// </summary>
	void CreaBocadilloNOTARJETAS(int tipotarjeta){
		if(tipotarjeta==1){
			moduloscomunes.CreaIncidencia(10,plantaactual,-1);
			bocadilloNOTARJETAS=Instantiate(Resources.Load("bocadillonotarjetas"))as GameObject;
		}
		if(tipotarjeta==2){
			moduloscomunes.CreaIncidencia(11,plantaactual,-1);
			bocadilloNOTARJETAS=Instantiate(Resources.Load("bocadillonotarjetas2"))as GameObject;
		}

		OrdenaBocadillo(bocadilloNOTARJETAS);
		if(bocadilloNOTARJETAS!=null){
			if(transform.eulerAngles.y==180){
				mibocadillox=bocadillox;
			}else{
				mibocadillox=-bocadillox;
			}
			bocadilloNOTARJETAS.transform.position=new Vector3(transform.position.x-mibocadillox,transform.position.y+bocadilloy,transform.position.z);
		}
		Destroy(bocadilloNOTARJETAS, 2/(0.1f+VariablesGlobales.VELOCIDADJUEGO));
		
	}

	/// <summary>
	/// Raises incident 8 on the current floor and reuses the bocadilloNOTARJETAS field for its
	/// bubble.
	/// </summary>
	void CreaBocadilloNOEXTINTOR(){
		moduloscomunes.CreaIncidencia(8,plantaactual,-1);
		bocadilloNOTARJETAS=Instantiate(Resources.Load("bocadilloNOEXTINTOR"))as GameObject;
		OrdenaBocadillo(bocadilloNOTARJETAS);
		if(bocadilloNOTARJETAS!=null){
			if(transform.eulerAngles.y==180){
				mibocadillox=bocadillox;
			}else{
				mibocadillox=-bocadillox;
			}
			bocadilloNOTARJETAS.transform.position=new Vector3(transform.position.x-mibocadillox,transform.position.y+bocadilloy,transform.position.z);
		}
		Destroy(bocadilloNOTARJETAS, 4/(0.1f+VariablesGlobales.VELOCIDADJUEGO));
	}
	
	
	/// <summary>
	/// Sets the think timer scaled by game speed (4/1.1, about 3.64, at speed 1). The bubble is
	/// neither sorted nor destroyed here. It stays referenced in bocadillopensar.
	/// </summary>
	void CreaBocadilloPensar(){
		contadorpensar=4/(0.1f+VariablesGlobales.VELOCIDADJUEGO);
		bocadillopensar=Instantiate(Resources.Load("bocadillointerrogante"))as GameObject;
		if(bocadillopensar!=null){
			if(transform.eulerAngles.y==180){
				mibocadillox=bocadillox;
			}else{
				mibocadillox=-bocadillox;
			}
			bocadillopensar.transform.position=new Vector3(transform.position.x-mibocadillox,transform.position.y+bocadilloy,transform.position.z);
		}
	}
	/// <summary>
	/// Like CreaBocadilloPensar, but it leaves contadorpensar unchanged. The bubble also has no
	/// scheduled Destroy here.
	/// </summary>
	void CreaBocadilloEsperando(){
		bocadillopensar=Instantiate(Resources.Load("bocadilloesperando"))as GameObject;
		if(bocadillopensar!=null){
			if(transform.eulerAngles.y==180){
				mibocadillox=bocadillox;
			}else{
				mibocadillox=-bocadillox;
			}
			bocadillopensar.transform.position=new Vector3(transform.position.x-mibocadillox,transform.position.y+bocadilloy,transform.position.z);
		}
	}
	
	/// <summary>
	/// Here contadorpensar is a flat 4 and is not scaled by game speed, unlike in
	/// CreaBocadilloPensar.
	/// </summary>
	void CreaBocadilloProbador(){
		contadorpensar=4;
		bocadilloprobador=Instantiate(Resources.Load("bocadilloprobador"))as GameObject;
		OrdenaBocadillo(bocadilloprobador);
		if(bocadilloprobador!=null){
			if(transform.eulerAngles.y==180){
				mibocadillox=bocadillox;
			}else{
				mibocadillox=-bocadillox;
			}
			bocadilloprobador.transform.position=new Vector3(transform.position.x-mibocadillox,transform.position.y+bocadilloy,transform.position.z);
		}
		Destroy(bocadilloprobador, 1/(0.1f+VariablesGlobales.VELOCIDADJUEGO));
	}
	/// <summary>
	/// Heat complaint: incident 1 on the current floor. Displeasure points are added only when the
	/// extra amount is positive, so 0 or a negative value adds none.
	/// </summary>
	void CreaBocadilloCALOR(int puntosextradedesagrado){
		moduloscomunes.CreaIncidencia(1,plantaactual,-1);
		contadorpensar=4;
		bocadilloprobador=Instantiate(Resources.Load("bocadilloCALOR"))as GameObject;
		OrdenaBocadillo(bocadilloprobador);
		if(bocadilloprobador!=null){
			if(transform.eulerAngles.y==180){
				mibocadillox=bocadillox;
			}else{
				mibocadillox=-bocadillox;
			}
			bocadilloprobador.transform.position=new Vector3(transform.position.x-mibocadillox,transform.position.y+bocadilloy,transform.position.z);
		}
		Destroy(bocadilloprobador, 4/(0.1f+VariablesGlobales.VELOCIDADJUEGO));
		if(puntosextradedesagrado>0){
			AsignaPuntosDesagrado(puntosextradedesagrado);
		}
	}

	/// <summary>
	/// Same pattern as the heat bubble, raising incident 13 instead.
	/// </summary>
	void CreaBocadilloFUEGO(int puntosextradedesagrado){
		moduloscomunes.CreaIncidencia(13,plantaactual,-1);
		contadorpensar=4;
		bocadilloprobador=Instantiate(Resources.Load("bocadilloFUEGO"))as GameObject;
		OrdenaBocadillo(bocadilloprobador);
		if(bocadilloprobador!=null){
			if(transform.eulerAngles.y==180){
				mibocadillox=bocadillox;
			}else{
				mibocadillox=-bocadillox;
			}
			bocadilloprobador.transform.position=new Vector3(transform.position.x-mibocadillox,transform.position.y+bocadilloy,transform.position.z);
		}
		Destroy(bocadilloprobador, 4/(0.1f+VariablesGlobales.VELOCIDADJUEGO));
		if(puntosextradedesagrado>0){
			AsignaPuntosDesagrado(puntosextradedesagrado);
		}
	}
	
	/// <summary>
	/// Same pattern again, with incident 2.
	/// </summary>
	void CreaBocadilloFRIO(int puntosextradedesagrado){
		moduloscomunes.CreaIncidencia(2,plantaactual,-1);
		contadorpensar=4;
		bocadilloprobador=Instantiate(Resources.Load("bocadilloFRIO"))as GameObject;
		OrdenaBocadillo(bocadilloprobador);
		if(bocadilloprobador!=null){
			if(transform.eulerAngles.y==180){
				mibocadillox=bocadillox;
			}else{
				mibocadillox=-bocadillox;
			}
			bocadilloprobador.transform.position=new Vector3(transform.position.x-mibocadillox,transform.position.y+bocadilloy,transform.position.z);
		}
		Destroy(bocadilloprobador, 4/(0.1f+VariablesGlobales.VELOCIDADJUEGO));
		if(puntosextradedesagrado>0){
			AsignaPuntosDesagrado(puntosextradedesagrado);
		}
	}
	/// <summary>
	/// The recovered amount is taken off the daily theft total and added back through SumaDinero
	/// before the bubble is shown.
	/// </summary>
	void CreaBocadilloTicketPolicia(float importerobado){
		VariablesGlobales.RobosDiarios-=importerobado;
		moduloscomunes.SumaDinero(importerobado);
		bocadilloprobador=Instantiate(Resources.Load("bocadilloticketPOLICIA"))as GameObject;
		SpriteRenderer sr=bocadilloprobador.GetComponent<SpriteRenderer>();
		// Puts the ticket on the coches layer. OrdenaBocadillo, called further down, replaces the
		// sprite's 400 with the rotating order, but the layer stays. The text keeps order 401.
		sr.sortingLayerName="coches";
		sr.sortingOrder=400;
		TextMesh tm=bocadilloprobador.GetComponentInChildren<TextMesh>();
		tm.GetComponent<Renderer>().sortingOrder=401;
		tm.GetComponent<Renderer>().sortingLayerName="coches";
		// One decimal, so 12.345 is shown as 12.3 followed by a dollar sign. The decimal separator
		// follows the current culture.
		tm.text=importerobado.ToString("F1")+"$";
		contadorpensar=4;
		OrdenaBocadillo(bocadilloprobador);
		if(bocadilloprobador!=null){
			if(transform.eulerAngles.y==180){
				mibocadillox=bocadillox;
			}else{
				mibocadillox=-bocadillox;
			}
			// This ticket sits 2 units higher than the other bubbles.
			bocadilloprobador.transform.position=new Vector3(transform.position.x-mibocadillox,transform.position.y+bocadilloy+2,transform.position.z);
		}
		Destroy(bocadilloprobador, 4/(0.1f+VariablesGlobales.VELOCIDADJUEGO));
	}
	/// <summary>
	/// Shows the dinerorobado field as a ticket with the same layering as the police ticket. It
	/// does not change any money and is not raised by the extra 2 units.
	/// </summary>
	void CreaBocadilloTicketLadron(){
		bocadilloprobador=Instantiate(Resources.Load("bocadilloticketLADRON"))as GameObject;
		SpriteRenderer sr=bocadilloprobador.GetComponent<SpriteRenderer>();
		sr.sortingLayerName="coches";
		sr.sortingOrder=400;
		TextMesh tm=bocadilloprobador.GetComponentInChildren<TextMesh>();
		tm.GetComponent<Renderer>().sortingOrder=401;
		tm.GetComponent<Renderer>().sortingLayerName="coches";
		tm.text=dinerorobado.ToString("F1")+"$";
		contadorpensar=4;
		OrdenaBocadillo(bocadilloprobador);
		if(bocadilloprobador!=null){
			if(transform.eulerAngles.y==180){
				mibocadillox=bocadillox;
			}else{
				mibocadillox=-bocadillox;
			}
			bocadilloprobador.transform.position=new Vector3(transform.position.x-mibocadillox,transform.position.y+bocadilloy,transform.position.z);
		}
		Destroy(bocadilloprobador, 4/(0.1f+VariablesGlobales.VELOCIDADJUEGO));
	}
	
	/// <summary>
	/// Raises incident 3 on the current floor and sets the think timer to a flat 4.
	/// </summary>
	void CreaBocadilloNOLUZ(){
		moduloscomunes.CreaIncidencia(3,plantaactual,-1);
		contadorpensar=4;
		bocadilloprobador=Instantiate(Resources.Load("bocadilloNOLUZ"))as GameObject;
		OrdenaBocadillo(bocadilloprobador);
		if(bocadilloprobador!=null){
			if(transform.eulerAngles.y==180){
				mibocadillox=bocadillox;
			}else{
				mibocadillox=-bocadillox;
			}
			bocadilloprobador.transform.position=new Vector3(transform.position.x-mibocadillox,transform.position.y+bocadilloy,transform.position.z);
		}
		Destroy(bocadilloprobador, 4/(0.1f+VariablesGlobales.VELOCIDADJUEGO));
	}
	/// <summary>
	/// Thieves return before anything happens, so they raise no incident and get no bubble.
	/// </summary>
	void CreaBocadilloNOCAJA(){
		if(esunladron){
			return;
		}
		moduloscomunes.CreaIncidencia(7,-1,-1);
		contadorpensar=2;
		bocadilloprobador=Instantiate(Resources.Load("bocadilloNOCAJA"))as GameObject;
		OrdenaBocadillo(bocadilloprobador);
		if(bocadilloprobador!=null){
			if(transform.eulerAngles.y==180){
				mibocadillox=bocadillox;
			}else{
				mibocadillox=-bocadillox;
			}
			bocadilloprobador.transform.position=new Vector3(transform.position.x-mibocadillox,transform.position.y+bocadilloy,transform.position.z);
		}
		Destroy(bocadilloprobador, 2/(0.1f+VariablesGlobales.VELOCIDADJUEGO));
	}
	/// <summary>
	/// Sets the think timer to 2, and the bubble lasts 1/(0.1 + speed).
	/// </summary>
	void CreaBocadilloApagar(){
		contadorpensar=2;
		bocadilloprobador=Instantiate(Resources.Load("bocadilloapagar"))as GameObject;
		OrdenaBocadillo(bocadilloprobador);
		if(bocadilloprobador!=null){
			if(transform.eulerAngles.y==180){
				mibocadillox=bocadillox;
			}else{
				mibocadillox=-bocadillox;
			}
			bocadilloprobador.transform.position=new Vector3(transform.position.x-mibocadillox,transform.position.y+bocadilloy,transform.position.z);
		}
		Destroy(bocadilloprobador, 1/(0.1f+VariablesGlobales.VELOCIDADJUEGO));
	}
	/// <summary>
	/// The timer (3/(0.1 + speed)) and the bubble lifetime (2/(0.1 + speed)) both scale with game
	/// speed. At speed 1 they come to about 2.73 and 1.82.
	/// </summary>
	void CreaBocadilloPagando(){
		contadorpensar=3/(0.1f+VariablesGlobales.VELOCIDADJUEGO);
		bocadilloprobador=Instantiate(Resources.Load("bocadillopagando"))as GameObject;
		OrdenaBocadillo(bocadilloprobador);
		if(bocadilloprobador!=null){
			if(transform.eulerAngles.y==180){
				mibocadillox=bocadillox;
			}else{
				mibocadillox=-bocadillox;
			}
			bocadilloprobador.transform.position=new Vector3(transform.position.x-mibocadillox,transform.position.y+bocadilloy,transform.position.z);
		}
		Destroy(bocadilloprobador, 2/(0.1f+VariablesGlobales.VELOCIDADJUEGO));
	}
	
	/// <summary>
	/// Gives each bubble the next shared sorting order, so newer bubbles draw above older ones. The
	/// counter runs from 1 to 50 and then wraps: orders 49, 50, 1, 2… The bubble must have a
	/// SpriteRenderer.
	/// </summary>
	void OrdenaBocadillo(GameObject bocata){
		SpriteRenderer sr=bocata.GetComponent<SpriteRenderer>();
		sr.sortingOrder=VariablesGlobales.bocadilloorder;
		VariablesGlobales.bocadilloorder++;
		if(VariablesGlobales.bocadilloorder>50){
			VariablesGlobales.bocadilloorder=1;
		}
	}
	
	/// <summary>
	/// Writes the price, last element and card-payment flag as strings into the next row of
	/// cestadelacompra. Rows fill in call order, and idcestadelacompra only grows here.
	/// </summary>
	void GuardaCestadelaCompra(string preciocomp,string ultimoelement,string pagadocontarjeta){
		cestadelacompra[idcestadelacompra,0]=preciocomp;
		cestadelacompra[idcestadelacompra,1]=ultimoelement;
		cestadelacompra[idcestadelacompra,2]=pagadocontarjeta;
		idcestadelacompra+=1;
	}
}
