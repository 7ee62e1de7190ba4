/*
 * Spawns characters through moduloscomunes.CreaPersonaje. Start requests a one-time initial batch,
 * and afterwards, in game mode 0 only, one character spawns at intervals randomised around
 * intervalodecreacion while the number on stage stays under a cap.
 */
using UnityEngine;

public class GeneradordePersonajes : MonoBehaviour {

	public float intervalodecreacion;
	private float contador;
	private float factorvariacion;
	private GameObject personaje;
	
	void Start(){
		factorvariacion=Random.Range(-4f,4f);
		VariablesGlobales.generacioninicialdepersonajes=true;
	}
	
	void Update () {
		
		
		if (VariablesGlobales.generacioninicialdepersonajes==true){
			VariablesGlobales.generacioninicialdepersonajes=false;
			int nmaximo=8;// si hay muchos personajes, peta el juego en el inicio
			// The initial batch is one tenth of MaximoGenteenEscenario, capped at 8: a maximum of
			// 50 gives 5, and 200 gives 8.
			int numeroinicial=VariablesGlobales.MaximoGenteenEscenario/10;
			if (numeroinicial>nmaximo){
				numeroinicial=nmaximo;
			}
			for (int i=0;i<numeroinicial;i++){				
				moduloscomunes.CreaPersonaje(0,0,false);				
			}
		}			
		
		
		if (VariablesGlobales.mododejuego==0){		
			// Time is scaled by VELOCIDADJUEGO, and the counter is not reset while the cap is
			// reached, so a character spawns on the first frame that has room.
			contador+=Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;
			if (contador>(intervalodecreacion+factorvariacion)){
				// When the stage maximum exceeds the shelf count, the cap becomes shelves+3, so a
				// maximum of 20 with 10 shelves gives 13; Black Friday then multiplies it by 1.5,
				// giving 19.5.
				float maximopersonasentiendaenplano=VariablesGlobales.MaximoGenteenEscenario;	
				if (maximopersonasentiendaenplano>VariablesGlobales.NumerodeEstanteriasExistentes){
					maximopersonasentiendaenplano=VariablesGlobales.NumerodeEstanteriasExistentes+3;
				}
				if (VariablesGlobales.BLACKFRIDAY){
					maximopersonasentiendaenplano*=1.5f;
				}
				if (VariablesGlobales.GenteenEscenario<maximopersonasentiendaenplano){
					contador=0;
					factorvariacion=Random.Range(-8f,8f);				
					moduloscomunes.CreaPersonaje(0,0,false);
				}
			}
		}
	}
}
