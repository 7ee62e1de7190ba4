/*
 * Drives a two-week calendar panel of ten day cells, each labelled with its day number and any
 * event due that day. CalculaPrimerDia splits VariablesGlobales.DIA into five-day weeks, finding
 * the week's first day and marking today's cell. ReescribeCalendario then writes all ten labels
 * from that first day and from shared visit counters in VariablesGlobales. Start caches the UI
 * components and runs both once. Update reruns both, plus the event text and portrait, whenever
 * VariablesGlobales.actualizamenucalendario is not -1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PanelCALENDARIO : MonoBehaviour
{
	
	private Text TITULO; 
	private Text TextoEVENTOS;
	private Text TextoEVENTOSfoto;
	private Text textoLUNES;
	private Text textoMARTES;
	private Text textoMIERCOLES;
	private Text textoJUEVES;
	private Text textoVIERNES;
	/// <summary>
	/// textoD1 to textoD5 label the current week (first day to first day +4), and textoD6 to
	/// textoD10 label the following week (+5 to +9).
	/// </summary>
	private Text textoD1;
	private Text textoD2;
	private Text textoD3;
	private Text textoD4;
	private Text textoD5;
	private Text textoD6;
	private Text textoD7;
	private Text textoD8;
	private Text textoD9;
	private Text textoD10;
	/// <summary>
	/// Only the five cells of the current week are tinted, to mark today.
	/// </summary>
	private Image D1;
	private Image D2;
	private Image D3;
	private Image D4;
	private Image D5;
	
	/// <summary>
	/// Day number of the week's first cell, set by CalculaPrimerDia; diasemana is DIA modulo 5,
	/// where 1 means the first cell and 0 the fifth.
	/// </summary>
	int primerlunes;
	int diasemana;
	int visitasemanaencurso;
	int visitasemanaqueviene;
	private GameObject marcofotito;
	private SpriteRenderer fotito;
	void Start(){
		// GameObject.Find only sees active objects, so every path below must exist and be active
		// when Start runs, or GetComponent is called on null.
		TITULO = GameObject.Find("PanelCALENDARIO/TITULO").GetComponent<Text>();
		TextoEVENTOS = GameObject.Find("PanelCALENDARIO/PanelINFOEVENTOS/TextoEVENTOS").GetComponent<Text>();

		textoLUNES = GameObject.Find("PanelCALENDARIO/PanelDIAS/Blunes/Text").GetComponent<Text>();
		textoMARTES = GameObject.Find("PanelCALENDARIO/PanelDIAS/Bmartes/Text").GetComponent<Text>();
		textoMIERCOLES = GameObject.Find("PanelCALENDARIO/PanelDIAS/Bmiercoles/Text").GetComponent<Text>();
		textoJUEVES = GameObject.Find("PanelCALENDARIO/PanelDIAS/Bjueves/Text").GetComponent<Text>();
		textoVIERNES = GameObject.Find("PanelCALENDARIO/PanelDIAS/Bviernes/Text").GetComponent<Text>();

		textoD1 = GameObject.Find("PanelCALENDARIO/PanelDIAS/D1/Text").GetComponent<Text>();
		textoD2 = GameObject.Find("PanelCALENDARIO/PanelDIAS/D2/Text").GetComponent<Text>();
		textoD3 = GameObject.Find("PanelCALENDARIO/PanelDIAS/D3/Text").GetComponent<Text>();
		textoD4 = GameObject.Find("PanelCALENDARIO/PanelDIAS/D4/Text").GetComponent<Text>();
		textoD5 = GameObject.Find("PanelCALENDARIO/PanelDIAS/D5/Text").GetComponent<Text>();
		textoD6 = GameObject.Find("PanelCALENDARIO/PanelDIAS/D6/Text").GetComponent<Text>();
		textoD7 = GameObject.Find("PanelCALENDARIO/PanelDIAS/D7/Text").GetComponent<Text>();
		textoD8 = GameObject.Find("PanelCALENDARIO/PanelDIAS/D8/Text").GetComponent<Text>();
		textoD9 = GameObject.Find("PanelCALENDARIO/PanelDIAS/D9/Text").GetComponent<Text>();
		textoD10 = GameObject.Find("PanelCALENDARIO/PanelDIAS/D10/Text").GetComponent<Text>();
		
		textoLUNES.text= VariablesGlobales.TEXT5;
		textoMARTES.text= VariablesGlobales.TEXT6;
		textoMIERCOLES.text= VariablesGlobales.TEXT7;
		textoJUEVES.text= VariablesGlobales.TEXT8;
		textoVIERNES.text= VariablesGlobales.TEXT9;

		D1 = GameObject.Find("PanelCALENDARIO/PanelDIAS/D1").GetComponent<Image>();
		D2 = GameObject.Find("PanelCALENDARIO/PanelDIAS/D2").GetComponent<Image>();
		D3 = GameObject.Find("PanelCALENDARIO/PanelDIAS/D3").GetComponent<Image>();
		D4 = GameObject.Find("PanelCALENDARIO/PanelDIAS/D4").GetComponent<Image>();
		D5 = GameObject.Find("PanelCALENDARIO/PanelDIAS/D5").GetComponent<Image>();
		fotito = GameObject.Find("PanelCALENDARIO/marcofoto/foto").GetComponent<SpriteRenderer>();
		marcofotito = GameObject.Find("PanelCALENDARIO/marcofoto");
		TextoEVENTOSfoto = GameObject.Find("PanelCALENDARIO/PanelINFOEVENTOS/TextoEVENTOSfoto").GetComponent<Text>();
		// Order matters: ReescribeCalendario reads primerlunes, which CalculaPrimerDia sets.
		CalculaPrimerDia();
		ReescribeCalendario();

		// For non-negative DIA, diasemana is 0 to 4 and never -1, so Update refreshes the panel
		// from the next frame on; nothing in this class sets the flag back to -1.
		VariablesGlobales.actualizamenucalendario=diasemana;
	}



	void ReescribeCalendario(){
		VariablesGlobales.primerlunes=primerlunes;
		// After the week's third day, the current week's entry is VISITAS-1 and next week's is
		// VISITAS. On or before that day they are VISITAS and VISITAS+1, the latter wrapping to 0
		// past VISITASMAXIMAS. Example: with primerlunes 11 and DIA 14, 14 exceeds 13, so VISITAS
		// 5 gives indices 4 and 5.
		if(VariablesGlobales.DIA >primerlunes+2){
			visitasemanaencurso=VariablesGlobales.VISITAS-1;
			visitasemanaqueviene=VariablesGlobales.VISITAS;
		}else{
			visitasemanaencurso=VariablesGlobales.VISITAS;
			if(VariablesGlobales.VISITAS+1 > VariablesGlobales.VISITASMAXIMAS){
				visitasemanaqueviene=0;
			}else{
				visitasemanaqueviene=VariablesGlobales.VISITAS+1;
			}
		}
		// Both indices select a row of VariablesGlobales.marcas, and the value is shown only up to
		// marcasdisponiblestotales; beyond that the cell shows just the day number. Only the
		// current-week index is raised to 0 when negative.
		if(visitasemanaencurso<= VariablesGlobales.marcasdisponiblestotales){	
			if(visitasemanaencurso<0){
				visitasemanaencurso=0;
			}
			// The third cell (first day +2) shows the current week's value; the eighth cell (+7)
			// shows next week's.
			string linea3 = VariablesGlobales.TEXT668+": "+VariablesGlobales.marcas[visitasemanaencurso ,0].ToString();
			
			textoD3.text = VariablesGlobales.TEXT4 +" "+ (primerlunes+2)+"\n"+ linea3;
			
			textoD3.color = new Color(0f,0f,0f);
		}else{
			textoD3.text = VariablesGlobales.TEXT4 +" "+ (primerlunes+2);
			textoD3.color = new Color(255f,255f,255f);
		}	
		if(visitasemanaqueviene<= VariablesGlobales.marcasdisponiblestotales){

			string linea18 = VariablesGlobales.TEXT668+": "+VariablesGlobales.marcas[visitasemanaqueviene ,0].ToString();
			
			textoD8.text = VariablesGlobales.TEXT4 +" "+(primerlunes+7)+"\n"+ linea18;
			textoD8.color = new Color(0f,0f,0f);
		}else{
			textoD8.text =  VariablesGlobales.TEXT4 + " " +(primerlunes+7);
			textoD8.color = new Color(255f,255f,255f);
		}
		// The TEXT689 line goes on the first cell when PROXIMAVISITAINSPECTOR equals the first day
		// or the first day +10; otherwise it goes on the sixth cell.
		if(VariablesGlobales.PROXIMAVISITAINSPECTOR==VariablesGlobales.primerlunes){
			textoD1.text = VariablesGlobales.TEXT4 + " "+primerlunes+"\n"+VariablesGlobales.TEXT689;
			textoD6.text = VariablesGlobales.TEXT4 +" "+(primerlunes+5);
		}else if(VariablesGlobales.PROXIMAVISITAINSPECTOR==VariablesGlobales.primerlunes+10){
			textoD1.text = VariablesGlobales.TEXT4 +" "+primerlunes+"\n"+VariablesGlobales.TEXT689;
			textoD6.text = VariablesGlobales.TEXT4 + " "+(primerlunes+5);
		}else{
			textoD1.text = VariablesGlobales.TEXT4 + " "+primerlunes;

			textoD6.text = VariablesGlobales.TEXT4 +" "+(primerlunes+5)+"\n"+VariablesGlobales.TEXT689;
		}
		textoD2.text =  VariablesGlobales.TEXT4 + " "+(primerlunes+1);
		
		// The fifth and tenth cells always carry the fixed BLACK FRIDAY line.
		textoD5.text = VariablesGlobales.TEXT4 +" "+(primerlunes+4)+"\n"+"BLACK FRIDAY";
		textoD5.color = new Color(0f,0f,0f);
		textoD7.text = VariablesGlobales.TEXT4 +" "+(primerlunes+6);
		
		// The celebrity name goes on the fourth cell when PROXIMAVISITACELEBRITY is first day +3
		// or +13; otherwise it goes on the ninth.
		if(VariablesGlobales.PROXIMAVISITACELEBRITY==VariablesGlobales.primerlunes+3){
			Debug.Log("VC1");
			if(VariablesGlobales.DIA >VariablesGlobales.primerlunes+3){
				Debug.Log("VC2");
				// When that day has already passed, CalculaNombreCelebrity runs with
				// VISITASCELEBRITIES stepped back by one, wrapping from 0 to
				// VISITASCELEBRITIESEXISTENTES. The counter is restored afterwards, and the name
				// is read from nombrecelebrity.
				int ii1 = VariablesGlobales.VISITASCELEBRITIES;
				VariablesGlobales.VISITASCELEBRITIES-=1;
				if(VariablesGlobales.VISITASCELEBRITIES==0){
					VariablesGlobales.VISITASCELEBRITIES = VariablesGlobales.VISITASCELEBRITIESEXISTENTES;
				}			
				moduloscomunes.CalculaNombreCelebrity();
				VariablesGlobales.VISITASCELEBRITIES = ii1;
				textoD4.text = VariablesGlobales.TEXT4 + " "+(VariablesGlobales.primerlunes+3)+"\n"+VariablesGlobales.TEXT538+": "+VariablesGlobales.nombrecelebrity;
				textoD9.text = VariablesGlobales.TEXT4 + " "+(primerlunes+8);
			
			}
			else{
				Debug.Log("VC3");
				moduloscomunes.CalculaNombreCelebrity();
				textoD4.text = VariablesGlobales.TEXT4 + " "+(VariablesGlobales.primerlunes+3)+"\n"+VariablesGlobales.TEXT538+": "+VariablesGlobales.nombrecelebrity;
				textoD9.text = VariablesGlobales.TEXT4 + " "+(primerlunes+8);
			}
		}else{
			Debug.Log("VC4");
			if(VariablesGlobales.PROXIMAVISITACELEBRITY==VariablesGlobales.primerlunes+3+10){
				Debug.Log("VC5");
				// The same temporary step-back of the counter as above, used when the visit falls
				// ten days later.
				int ii2 = VariablesGlobales.VISITASCELEBRITIES;
				VariablesGlobales.VISITASCELEBRITIES-=1;
				if(VariablesGlobales.VISITASCELEBRITIES==0){
					VariablesGlobales.VISITASCELEBRITIES = VariablesGlobales.VISITASCELEBRITIESEXISTENTES;
				}			
				moduloscomunes.CalculaNombreCelebrity();
				VariablesGlobales.VISITASCELEBRITIES = ii2;
				textoD4.text = VariablesGlobales.TEXT4 + " "+(VariablesGlobales.primerlunes+3)+"\n"+VariablesGlobales.TEXT538+": "+VariablesGlobales.nombrecelebrity;
				textoD9.text = VariablesGlobales.TEXT4 + " "+(primerlunes+8);
			}else{
				Debug.Log("VC6");
				moduloscomunes.CalculaNombreCelebrity();
				textoD4.text = VariablesGlobales.TEXT4 +" "+(primerlunes+3);
				textoD9.text = VariablesGlobales.TEXT4 + " "+(VariablesGlobales.primerlunes+8)+"\n"+VariablesGlobales.TEXT538+": "+VariablesGlobales.nombrecelebrity;
			}
		}

		textoD10.text = VariablesGlobales.TEXT4 +" "+(primerlunes+9)+"\nBLACK FRIDAY";
		textoD10.color = new Color(0f,0f,0f);
		TITULO.text = VariablesGlobales.TEXT680;
	}

void CalculaPrimerDia(){
		// Integer division makes this DIA modulo 5 for non-negative DIA. Example: DIA 13 gives
		// quotient 2, so diasemana is 3, the first day is 11, and the third cell is marked. A
		// negative DIA gives a negative remainder that no case matches, which leaves primerlunes
		// unchanged.
		int cocienteDIA=VariablesGlobales.DIA/5;
		diasemana = VariablesGlobales.DIA-5*cocienteDIA;
		// All five current-week cells are reset before the switch tints only today's.
		D1.color = new Color(255f, 255f, 255f, 255);
		D2.color = new Color(255f, 255f, 255f, 255);
		D3.color = new Color(255f, 255f, 255f, 255);
		D4.color = new Color(255f, 255f, 255f, 255);
		D5.color = new Color(255f, 255f, 255f, 255);
		switch (diasemana)
        {
            case 1:
				primerlunes = VariablesGlobales.DIA;  			
				D1.color = new Color(250f, 0f, 0f, 255);	
                break;
            case 2:
				primerlunes = VariablesGlobales.DIA -1;  
				D2.color = new Color(250f, 0f, 0f, 255);		
                break;
            case 3:
				primerlunes = VariablesGlobales.DIA - 2;
				D3.color = new Color(250f, 0f, 0f, 255);		
                break;								
            case 4:		
				primerlunes = VariablesGlobales.DIA -3 ;
				D4.color = new Color(250f, 0f, 0f, 255);		
                break;	
			case 0:
				primerlunes = VariablesGlobales.DIA -4;
				D5.color = new Color(250f, 0f, 0f, 255);		
                break;							
		}




	}




    void Update() {
		if(VariablesGlobales.actualizamenucalendario!=-1){
			// Runs in the same order as in Start. CalculaTextosEventos runs next, and the event
			// text and type are read from VariablesGlobales after it.
			CalculaPrimerDia();
			
			ReescribeCalendario();
			moduloscomunes.CalculaTextosEventos();

			// Type -1 means an event without a portrait: the text goes in the plain box and the
			// frame is hidden. Any other type puts the text in the box beside the portrait.
			if(VariablesGlobales.tipopersonajeeventocalendario==-1){
				TextoEVENTOS.text = VariablesGlobales.textoeventocalendario;
				TextoEVENTOSfoto.text = string.Empty;
				
			}else{
				TextoEVENTOS.text = string.Empty;
				TextoEVENTOSfoto.text = VariablesGlobales.textoeventocalendario;
				marcofotito.SetActive(true);
			}
			// Types 0 and 1 load fixed sprites, and unlisted types keep the previous sprite.
			// Resources.Load returns null when no asset matches.
			switch (VariablesGlobales.tipopersonajeeventocalendario)
        		{
            		case -1:
						fotito.sprite=null;
						marcofotito.SetActive(false);
            		break;

					case 0:
						fotito.sprite = Resources.Load<Sprite>("cabeza2");
            		break;

            		case 1:
						fotito.sprite = Resources.Load<Sprite>("cabeza3");
            		break;

            		case 2:
					// On the week's last cell (global diasemana 0), if the next celebrity visit is
					// more than five days away, the name comes from the counter stepped back by
					// one, which is restored right after.
					if(VariablesGlobales.diasemana==0 &&  VariablesGlobales.PROXIMAVISITACELEBRITY > VariablesGlobales.DIA+5){
						int ii1 = VariablesGlobales.VISITASCELEBRITIES;
						VariablesGlobales.VISITASCELEBRITIES-=1;
						if(VariablesGlobales.VISITASCELEBRITIES==0){
							VariablesGlobales.VISITASCELEBRITIES = VariablesGlobales.VISITASCELEBRITIESEXISTENTES;
						}
						Debug.Log(VariablesGlobales.VISITASCELEBRITIES);			
						moduloscomunes.CalculaNombreCelebrity();
						VariablesGlobales.VISITASCELEBRITIES = ii1;
					}else{
						moduloscomunes.CalculaNombreCelebrity();
					}
					// The portrait is chosen by matching the name against four fixed strings; any
					// other name keeps the current sprite.
					switch (VariablesGlobales.nombrecelebrity)
        				{
							case "DONALD TRUMP":
							fotito.sprite = Resources.Load<Sprite>("cabezatrump");
							
                    		break;
							case "BARACK OBAMA":
							fotito.sprite = Resources.Load<Sprite>("cabezaobama");
                    		break;
							case "VLADIMIR PUTIN":
							fotito.sprite = Resources.Load<Sprite>("cabezaputtin");
                    		break;                        
							case "ANGELA MERKEL":
							fotito.sprite = Resources.Load<Sprite>("cabezamerkel");
                    		break;
						}		
            		break;
					
				}	
						
				
		}


	}



	
	
}
