/*
 * Demolishes a shop block on click once EliminaBloqueActivaConfirmacion has stored the same block
 * name in VariablesGlobales.bloqueademoler. It parses the floor and cell from fixed positions in
 * the root object's name and clears that cell in the bloques, paredes and suelos grids. It plays a
 * collapse sound and effect, then rebuilds each existing neighbour block through
 * moduloscomunes.CreaBloque under a new type code. Finally it destroys the parent object, asks for
 * that floor's walls to be reloaded, and saves floors and walls through LevelControl's
 * moduloscomunes.
 */
using UnityEngine;

public class EliminaBloque : MonoBehaviour {
	
	private AudioSource sonido;
	private GameObject objetosonido; 
	private AudioClip audioclipsonido;  
	
	/// <summary>
	/// Floor and cell of the demolished block, set in OnMouseUp and read by both neighbour methods.
	/// </summary>
	private int plantamascercana;
	private int casillamascercana;
	private int casillabloqueizq;
	private int casillabloqueder; 
	private string tipodebloque;
	private int MIPLANTA;
	
	private Sprite spritepared1;
	private Sprite spritepared2;
	private Sprite spritepared3;
	private Sprite spritepared4;
	private Color colorspritepared1;
	private Color colorspritepared2;
	private Color colorspritepared3;
	private Color colorspritepared4;	
	
	/// <summary>
	/// A release counts as a click only when both mouse speeds are under 0.2, so the end of a fast
	/// drag is ignored.
	/// </summary>
	public void OnMouseUp (){				
		if (Mathf.Abs (VariablesGlobales.mousespeedX) < 0.2f && Mathf.Abs (VariablesGlobales.mousespeedY) < 0.2f){
			string nombrebloqueactual=transform.root.gameObject.name; 
			// Acts only on the block that the confirmation step stored; a block that has not been
			// marked is left alone.
			if (VariablesGlobales.bloqueademoler==nombrebloqueactual){				
				// Name characters 8-9 give the floor and 11-12 the cell, both as two-digit
				// numbers. A name shorter than 13 characters, or one with non-digits there, makes
				// Substring or int.Parse throw.
				string letraplanta=nombrebloqueactual.Substring(8,2);				
				plantamascercana=int.Parse(letraplanta);
			
				casillamascercana=int.Parse(nombrebloqueactual.Substring(11,2));
			
				// Empties every one of the longitudmatrizbloques fields in this cell's record.
				for (int i=0; i<VariablesGlobales.longitudmatrizbloques;i++){
					VariablesGlobales.bloques[plantamascercana,casillamascercana,i]=string.Empty;
				}
			
				// The cell's starting X is converted to an index in the wall and floor grids, and
				// the four consecutive entries from that index are cleared in both grids.
				float posiciondelbloquexdecasilla=moduloscomunes.DevuelvePosicionInicialentuBloque(casillamascercana);
				int posicionenmatrizparedeysuelox=moduloscomunes.DevuelveCasillaParedSueloentuPosicionX(posiciondelbloquexdecasilla);
				VariablesGlobales.paredes[plantamascercana,posicionenmatrizparedeysuelox]=string.Empty;
				VariablesGlobales.paredes[plantamascercana,posicionenmatrizparedeysuelox+1]=string.Empty;
				VariablesGlobales.paredes[plantamascercana,posicionenmatrizparedeysuelox+2]=string.Empty;
				VariablesGlobales.paredes[plantamascercana,posicionenmatrizparedeysuelox+3]=string.Empty;
				VariablesGlobales.suelos[plantamascercana,posicionenmatrizparedeysuelox]=string.Empty;
				VariablesGlobales.suelos[plantamascercana,posicionenmatrizparedeysuelox+1]=string.Empty;
				VariablesGlobales.suelos[plantamascercana,posicionenmatrizparedeysuelox+2]=string.Empty;
				VariablesGlobales.suelos[plantamascercana,posicionenmatrizparedeysuelox+3]=string.Empty;
				
				// The instantiated audio object plays its own clip at the FX volume setting.
				objetosonido = (GameObject) Instantiate (Resources.Load ("AUDIOderrumbe"));  
				sonido=objetosonido.GetComponent<AudioSource> ();             
				audioclipsonido=sonido.clip;
				sonido.volume=VariablesGlobales.VOLUMENFX;
				sonido.Play ();             
			
				GameObject derrumbe=(GameObject)Instantiate(Resources.Load("Derrumbe"));
				derrumbe.transform.position=transform.position;
			
				// Cell 0 has no left neighbour, so only the right one is rebuilt; at cell
				// bloquesporplanta only the left one is. Each neighbour method also checks its own
				// bounds before touching the grid.
				if (casillamascercana==0){
					ModificaBloqueDerecho();
				}	
				else if (casillamascercana==VariablesGlobales.bloquesporplanta){
					ModificaBloqueIzquierdo();
				}
				else{			
					ModificaBloqueIzquierdo();
					ModificaBloqueDerecho();
				}		
			
				// The parent object is destroyed first, then a wall reload of this floor is
				// flagged before floors and walls are saved.
				Destroy(transform.parent.gameObject);
				VariablesGlobales.cargartodaslasparedes=true;
				VariablesGlobales.cargarsoloplantaparedes=plantamascercana;		
				GameObject.Find("LevelControl").GetComponent<moduloscomunes>().GuardaTodoslosSuelos();
				GameObject.Find("LevelControl").GetComponent<moduloscomunes>().GuardaTodaslasParedes();
			}
		}
	}
		
	/// <summary>
	/// Rebuilds the block at cell-1 only when its type is 00 or 10, turning 00 into 01 and 10 into
	/// 11. This sets the second character to 1 and keeps the first.
	/// </summary>
	private void ModificaBloqueIzquierdo(){
		casillabloqueizq=casillamascercana-1;	
		if (casillabloqueizq<0){ return;}				
		string tipoactualmente=VariablesGlobales.bloques[plantamascercana,casillabloqueizq,0];	
		if (tipoactualmente=="00" || tipoactualmente=="10"){
			string IdBloque=VariablesGlobales.bloques[plantamascercana,casillabloqueizq,1];	
			GameObject bloqueexistente=GameObject.Find(IdBloque);
			if (bloqueexistente!=null){
				string IdTienda=VariablesGlobales.bloques[plantamascercana,casillabloqueizq,2];
				if (tipoactualmente==("00")){
					tipodebloque="01";
				}
				else{
					tipodebloque="11";
				}
				// Thermometer records store the floor one-based, hence the +1; any thermometer on
				// the demolished cell is reassigned to the left cell.
				MIPLANTA=plantamascercana+1;
				for (int i=0;i<VariablesGlobales.termometrosmaximos;i++){					
					if (VariablesGlobales.termometros[i,0]==MIPLANTA && VariablesGlobales.termometros[i,1]==casillamascercana){
						VariablesGlobales.termometros[i,1]=casillabloqueizq;
					}
				}
				// Parts of the neighbour's own name build the four background child names C00 to
				// C03. For example, characters 11-12 of 05 and 8-9 of 02 give
				// fondopared/B05PAP02C00. Characters 3-6 give the door id passed to CreaBloque.
				string iddecorado=bloqueexistente.name.Substring(11,2);	
				string nombredelnivel=bloqueexistente.name.Substring(8,2);	
				string idpuerta=bloqueexistente.name.Substring(3,4);	
				string jaulaIZQ="B"+iddecorado+"PAP"+nombredelnivel+"C00";
				string falsapared2izq="B"+iddecorado+"PAP"+nombredelnivel+"C01";
				string falsapared3izq="B"+iddecorado+"PAP"+nombredelnivel+"C02";
				string falsapared4izq="B"+iddecorado+"PAP"+nombredelnivel+"C03";
				
				
				// The sprites and colours of the four backgrounds are read before the neighbour
				// object is destroyed.
				GameObject fondoparedesizq=bloqueexistente.transform.FindChild("fondopared/"+jaulaIZQ).gameObject;
				if (fondoparedesizq!=null){
					spritepared1=fondoparedesizq.GetComponent<SpriteRenderer>().sprite;
					colorspritepared1=fondoparedesizq.GetComponent<SpriteRenderer>().color;
				}
				GameObject fondoparedesizq2=bloqueexistente.transform.FindChild("fondopared/"+falsapared2izq).gameObject;
				if (fondoparedesizq2!=null){
					spritepared2=fondoparedesizq2.GetComponent<SpriteRenderer>().sprite;
					colorspritepared2=fondoparedesizq2.GetComponent<SpriteRenderer>().color;
				}
				GameObject fondoparedesizq3=bloqueexistente.transform.FindChild("fondopared/"+falsapared3izq).gameObject;
				if (fondoparedesizq3!=null){
					spritepared3=fondoparedesizq3.GetComponent<SpriteRenderer>().sprite;
					colorspritepared3=fondoparedesizq3.GetComponent<SpriteRenderer>().color;
				}
				GameObject fondoparedesizq4=bloqueexistente.transform.FindChild("fondopared/"+falsapared4izq).gameObject;
				if (fondoparedesizq4!=null){
					spritepared4=fondoparedesizq4.GetComponent<SpriteRenderer>().sprite;
					colorspritepared4=fondoparedesizq4.GetComponent<SpriteRenderer>().color;
				}
				
				Destroy(bloqueexistente);
				
				// Record entries 5, 4, 6 and 7 are parsed into colour, escandallo, stock counter
				// and price and passed unchanged to CreaBloque, and entry 2 supplies the shop id,
				// so the rebuilt block keeps them.
				int colorbloque=int.Parse(VariablesGlobales.bloques[plantamascercana,casillabloqueizq,5]);
				int escandalloizq=int.Parse(VariablesGlobales.bloques[plantamascercana,casillabloqueizq,4]);
				int contadorstockpuertaizq=int.Parse(VariablesGlobales.bloques[plantamascercana,casillabloqueizq,6]);
				int precio=int.Parse(VariablesGlobales.bloques[plantamascercana,casillabloqueizq,7]);
								
				moduloscomunes.CreaBloque(tipodebloque,IdTienda,plantamascercana,casillabloqueizq,int.Parse(idpuerta),colorbloque,escandalloizq,contadorstockpuertaizq,precio);
			}
		}
	
	}	
	
	/// <summary>
	/// Mirror of the left case for cell+1, which returns when that cell is past the last one. Here
	/// 00 becomes 10 and 01 becomes 11, setting the first character to 1.
	/// </summary>
	private void ModificaBloqueDerecho(){
		casillabloqueder=casillamascercana+1;
		if (casillabloqueder>=VariablesGlobales.bloquesporplanta){return;}
		string tipoactualmenteder=VariablesGlobales.bloques[plantamascercana,casillabloqueder,0];
		if (tipoactualmenteder=="00" || tipoactualmenteder=="01"){
			string IdBloque=VariablesGlobales.bloques[plantamascercana,casillabloqueder,1];	
			GameObject bloqueexistente=GameObject.Find(IdBloque);
			if (bloqueexistente!=null){
				string IdTienda=VariablesGlobales.bloques[plantamascercana,casillabloqueder,2];
				if (tipoactualmenteder==("00")){
					tipodebloque="10";
				}
				else{
					tipodebloque="11";
				}				
				
				// Searches for a generator on floor plantamascercana+1 at the demolished cell. The
				// first match has its entry 3 saved in potenciageneradorantiguo and its first
				// generadoreselementosdisponibles entries set to -1, and the search stops there.
				MIPLANTA=plantamascercana+1;								
				for (int i=0;i<VariablesGlobales.generadoresmaximos;i++){					
					if (VariablesGlobales.generadores[i,0]==MIPLANTA && VariablesGlobales.generadores[i,1]==casillamascercana){
						VariablesGlobales.potenciageneradorantiguo=VariablesGlobales.generadores[i,3];		
						Debug.Log("coge energia antigua: "+VariablesGlobales.potenciageneradorantiguo+" planta "+MIPLANTA+" casillon "+casillamascercana);
						for (int j=0;j<VariablesGlobales.generadoreselementosdisponibles;j++){
							VariablesGlobales.generadores[i,j]=-1f;	
						}
						break;
					}
				}				
				
				string idpuertader=bloqueexistente.name.Substring(3,4);	
				Destroy(bloqueexistente);
				
				int colorbloquedch=int.Parse(VariablesGlobales.bloques[plantamascercana,casillabloqueder,5]);
				int escandalloder=int.Parse(VariablesGlobales.bloques[plantamascercana,casillabloqueder,4]);
				int contadorstockpuertader=int.Parse(VariablesGlobales.bloques[plantamascercana,casillabloqueder,6]);
				int precioder=int.Parse(VariablesGlobales.bloques[plantamascercana,casillabloqueder,7]);
				
				moduloscomunes.CreaBloque(tipodebloque,IdTienda,plantamascercana,casillabloqueder,int.Parse(idpuertader),colorbloquedch,escandalloder,contadorstockpuertader,precioder);
				
			}
		}		
	}
}
