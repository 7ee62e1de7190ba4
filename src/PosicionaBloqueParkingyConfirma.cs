/*
 * Drives a parking block being placed from the shop: the object appears under the cursor, follows
 * the mouse each frame, snaps to the nearest floor and cell, and tints its anchor sprite green or
 * red by placement rules read from the shared VariablesGlobales.bloquesparking grid. Awake plays a
 * pickup sound and sets the global drag state. Update, in game mode 1, calls DraggingItem every
 * frame. On left-button release it either cancels, charges the price and builds the block through
 * moduloscomunes.CreaBloqueParking, or discards it. Placing a wide block also rebuilds its side
 * neighbours with edited type codes, and every exit clears the global drag and zoom flags and
 * destroys this object.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using TMPro;

public class PosicionaBloqueParkingyConfirma : MonoBehaviour
{
	private SpriteRenderer sprite;
	private SpriteRenderer spriteanclaje;
	private AudioSource sonido;
	private GameObject objetosonido;
	private AudioClip audioclipsonido;
	private AudioSource sonido2;
	private GameObject objetosonido2;
	private AudioClip audioclipsonido2;
	
	/// <summary>
	/// Update only handles input while this is true, and it is set false only after a successful
	/// placement.
	/// </summary>
	public bool clickedOn=true;
	private float posxmouse;
	private float posymouse;
	private float oldposxmouse;
	private float oldposymouse;
	private float velxmouse;
	private float velymouse;
	private float contadorzoom;
	private bool zoomactivado;
	private float guardazoomactual;
	/// <summary>
	/// Seconds since the drag began, accumulated in DraggingItem; the still-cursor test only runs
	/// once it passes 0.5.
	/// </summary>
	private float contadorinicialinactivo;
	private float anclajex;
	private float anclajey;
	
	/// <summary>
	/// Floor and cell the object is snapped to, recomputed at the end of each DraggingItem call and
	/// read by the validity check and the release code on the next frame.
	/// </summary>
	private int casillamascercana;
	private int plantamascercana;
	/// <summary>
	/// True when the current cell rejects placement; false means a release will try to buy and
	/// build here.
	/// </summary>
	private bool ocupada;
	private Vector3 posicionoriginal;
	private bool objetomovido;
	
	private GameObject botonbuy;
	
	private int IdEstanteria;
	private int MIitem;
	private int MIcategoria;
	private int MItipogenero;
	private int MIcasillas;
	private int MIcapacidad;
	private int MIprecio;
	string nuevoitem;
	
	private float nroriginal;
	private float ngoriginal;
	private float nboriginal;
	
	private int PLANTAoriginal;
	private int CASILLAoriginal;
	/// <summary>
	/// Two-character type code of the block being built; wide blocks start at "11" and each rebuilt
	/// neighbour clears one character.
	/// </summary>
	private string mitipodebloque=string.Empty;
	private int casillabloqueder;
	private int casillabloqueizq;
	private string bloqueizq=string.Empty;
	private string bloqueder=string.Empty;
	private string tipodebloque;
		
	private static Dictionary<string,int> da;
		 
	private static Dictionary<string,int> db;
		    	
	/// <summary>
	/// Runs as soon as the object is spawned, so the sound, the global drag flag and the dragged
	/// sprite are all set before the first Update; the starting cursor position seeds the movement
	/// comparison in DraggingItem.
	/// </summary>
	void Awake ()
	{
		GameObject objetosonido = Instantiate(Resources.Load("AUDIOcogeitem")) as GameObject;
		sonido = objetosonido.GetComponent<AudioSource>();
		audioclipsonido=sonido.clip;
		sonido.PlayOneShot(audioclipsonido, VariablesGlobales.VOLUMENFX);
				
		clickedOn=true;
		spriteanclaje = transform.FindChild("anclaje").GetComponentInChildren<SpriteRenderer>();
		
		VariablesGlobales.arrastrandoitem=true;
		VariablesGlobales.itemarrastrado=spriteanclaje;
		
		oldposxmouse = Camera.main.ScreenToWorldPoint(Input.mousePosition).x; 
		oldposymouse = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
			
	}

	// Use this for initialization
	void Start ()
	{
		
	}


	// Update is called once per frame
	void Update ()
	{
		// Nothing happens outside game mode 1 or once clickedOn is false.
		if (VariablesGlobales.mododejuego==1 && clickedOn==true)
		{
			DraggingItem();
			
			if (Input.GetMouseButtonUp(0))
			{
				VariablesGlobales.clickboton=false;
				if (ocupada==false)
				{
					// Releasing over the bottom 80 screen pixels cancels with no charge, even on a
					// valid cell.
					if (Input.mousePosition.y<80)
					{
						VariablesGlobales.arrastrandoitem=false;
						VariablesGlobales.zoomitemactivado=false;
						zoomactivado=false;
						Destroy(this.gameObject);	
						return;
					}
					//Descuento dinero
					float semoness=VariablesGlobales.DINEROA+VariablesGlobales.DINEROB;
					// Index 6 of estanteriaacolocar is the price: both money pools together must
					// cover it, and it is also added to the day's decoration spending; otherwise
					// the no-money flag is raised and nothing is built.
					if (semoness>=VariablesGlobales.estanteriaacolocar[6])
					{
						moduloscomunes.RestaDinero(VariablesGlobales.estanteriaacolocar[6]);
						VariablesGlobales.GastosDiariosDecoracion=VariablesGlobales.GastosDiariosDecoracion+VariablesGlobales.estanteriaacolocar[6];
					}
					else
					{
						VariablesGlobales.mensajenodinero=true;
						VariablesGlobales.arrastrandoitem=false;
						VariablesGlobales.zoomitemactivado=false;
						zoomactivado=false;
						Destroy(this.gameObject);
						return;
					}
					
					
					// Index 3 equal to 1 marks a wide block. At cell 0 only the right neighbour is
					// edited, at index bloquesparkingporplanta only the left, elsewhere left then
					// right. Example: a middle wide block starts as "11", becomes "01" if the left
					// neighbour is rebuilt, then "00" if the right one is too.
					if (VariablesGlobales.estanteriaacolocar[3]==1)
					{
						mitipodebloque="11";
						if (casillamascercana==0)
						{
							ModificaBloqueDerecho();
						}
						else if (casillamascercana==VariablesGlobales.bloquesparkingporplanta)
						{
							ModificaBloqueIzquierdo();	
						}
						else
						{
							ModificaBloqueIzquierdo();	
							ModificaBloqueDerecho();
						}
					}
					else
					{
						// Non-wide blocks use "00" and leave neighbours untouched.
						mitipodebloque="00";						
					}
										
					string mypatch=(VariablesGlobales.estanteriaacolocar[2]).ToString();
					// Builds with the current IdActual, which is then advanced, so the id just
					// used is IdActual-1.
					moduloscomunes.CreaBloqueParking(mitipodebloque,mypatch,plantamascercana,casillamascercana,VariablesGlobales.IdActual,VariablesGlobales.estanteriaacolocar[3],VariablesGlobales.estanteriaacolocar[4],VariablesGlobales.estanteriaacolocar[6],VariablesGlobales.estanteriaacolocar[7]);

					VariablesGlobales.IdActual++;
				
					// Fills slots 1 to 7 of the target cell: the name left in
					// VariablesGlobales.nombrebloque after the build, patch from index 2, the id,
					// index 4, the wide flag from index 3 (read by DraggingItem as the model of
					// side and lower blocks), the price, and index 5.
					VariablesGlobales.bloquesparking[plantamascercana,casillamascercana,1]=VariablesGlobales.nombrebloque;
					VariablesGlobales.bloquesparking[plantamascercana,casillamascercana,2]=(VariablesGlobales.estanteriaacolocar[2]).ToString();
					VariablesGlobales.bloquesparking[plantamascercana,casillamascercana,3]=(VariablesGlobales.IdActual-1).ToString();
					VariablesGlobales.bloquesparking[plantamascercana,casillamascercana,4]=(VariablesGlobales.estanteriaacolocar[4]).ToString();
					VariablesGlobales.bloquesparking[plantamascercana,casillamascercana,5]=(VariablesGlobales.estanteriaacolocar[3]).ToString();
					VariablesGlobales.bloquesparking[plantamascercana,casillamascercana,6]=(VariablesGlobales.estanteriaacolocar[6]).ToString();
					VariablesGlobales.bloquesparking[plantamascercana,casillamascercana,7]=(VariablesGlobales.estanteriaacolocar[5]).ToString();
					
					moduloscomunes.EliminaIncidencia(20,-1);
					
					GameObject objetosonido = Instantiate(Resources.Load("AUDIOdejaitem")) as GameObject;
					sonido2 = objetosonido.GetComponent<AudioSource>();
					audioclipsonido2=sonido2.clip;
					sonido2.PlayOneShot(audioclipsonido2, VariablesGlobales.VOLUMENFX);
					
					clickedOn=false;
					VariablesGlobales.arrastrandoitem=false;
					VariablesGlobales.zoomitemactivado=false;
					zoomactivado=false;
					Destroy(this.gameObject);
				}
				else
				{
					// Releasing over a blocked cell discards the object without charging.
					VariablesGlobales.arrastrandoitem=false;
					VariablesGlobales.zoomitemactivado=false;
					zoomactivado=false;
					Destroy(this.gameObject);
					return;
				}
				
					
			}
		}
		
	}
	
	
	/// <summary>
	/// Rebuilds the left neighbour when its code is "01" or "11": it is found by the name in slot
	/// 1, destroyed and recreated with its second character cleared ("01" to "00", "11" to "10"),
	/// and this block's first character is cleared ("11" to "01", "10" to "00"). Nothing changes at
	/// cell 0, for other codes, or when no object has that name.
	/// </summary>
	void ModificaBloqueIzquierdo()
	{
		//Modifico si hay un componente a la izquierda
		
		casillabloqueizq=casillamascercana-1;
		if (casillabloqueizq<0){return;}
		bloqueizq=VariablesGlobales.bloquesparking[plantamascercana,casillabloqueizq,0];
		if (bloqueizq=="01" || bloqueizq=="11")
		{
			GameObject myobj =GameObject.Find(VariablesGlobales.bloquesparking[plantamascercana,casillabloqueizq,1]);
			if(myobj!=null)       
        	{
				string mypatch=VariablesGlobales.bloquesparking[plantamascercana,casillabloqueizq,2];
				if (bloqueizq=="01"){tipodebloque="00";}
				if (bloqueizq=="11"){tipodebloque="10";}
				switch (mitipodebloque)
				{
					case "11":
					mitipodebloque="01";
					break;
					case "10":
					mitipodebloque="00";
					break;
				}
				string nameid=VariablesGlobales.bloquesparking[plantamascercana,casillabloqueizq,1];
				// Characters 4 to 6 of the neighbour's name are parsed as its id, so the rebuilt
				// block keeps it; a shorter name or non-digits there make Substring or int.Parse
				// throw. The other arguments come from slots 2 and 4 to 7 of its grid row.
				string cortastring=nameid.Substring(4,3);
				
				Destroy(myobj);
				Debug.Log (tipodebloque+" "+mypatch+" "+plantamascercana+" "+casillabloqueizq+" "+int.Parse(cortastring)+" "+VariablesGlobales.estanteriaacolocar[3]+" "+VariablesGlobales.estanteriaacolocar[4]+" "+VariablesGlobales.estanteriaacolocar[6]+" "+VariablesGlobales.estanteriaacolocar[7]);
				moduloscomunes.CreaBloqueParking(tipodebloque,mypatch,plantamascercana,casillabloqueizq,int.Parse(cortastring),int.Parse(VariablesGlobales.bloquesparking[plantamascercana,casillabloqueizq,5]),int.Parse(VariablesGlobales.bloquesparking[plantamascercana,casillabloqueizq,4]),int.Parse(VariablesGlobales.bloquesparking[plantamascercana,casillabloqueizq,6]),int.Parse(VariablesGlobales.bloquesparking[plantamascercana,casillabloqueizq,7]));

				
			}
		}
	}
	
	/// <summary>
	/// Mirror of ModificaBloqueIzquierdo for the right side: a neighbour "10" or "11" loses its
	/// first character ("10" to "00", "11" to "01"), and this block loses its second ("11" to "10",
	/// "01" to "00"). The bound check uses VariablesGlobales.bloquesporplanta.
	/// </summary>
	void ModificaBloqueDerecho()
	{
		//Modifico si hay un componente a la derecha
		casillabloqueder=casillamascercana+1;
		if (casillabloqueder>=VariablesGlobales.bloquesporplanta){return;}
		bloqueder=VariablesGlobales.bloquesparking[plantamascercana,casillabloqueder,0];
		if (bloqueder=="10" || bloqueder=="11")
		{
			GameObject myobj =GameObject.Find(VariablesGlobales.bloquesparking[plantamascercana,casillabloqueder,1]);
			if(myobj!=null)       
        	{
				string mypatch=VariablesGlobales.bloquesparking[plantamascercana,casillabloqueder,2];
				if (bloqueder=="10"){tipodebloque="00";}
				if (bloqueder=="11"){tipodebloque="01";}
				

				switch (mitipodebloque)
				{
					case "11":
					mitipodebloque="10";
					break;
					case "01":
					mitipodebloque="00";
					break;
				}
				string nameid=VariablesGlobales.bloquesparking[plantamascercana,casillabloqueder,1];
				// Same id recovery as on the left, from characters 4 to 6 of the name.
				string cortastring=nameid.Substring(4,3);
				
				Destroy(myobj);
					
				moduloscomunes.CreaBloqueParking(tipodebloque,mypatch,plantamascercana,casillabloqueder,int.Parse(cortastring),int.Parse(VariablesGlobales.bloquesparking[plantamascercana,casillabloqueder,5]),int.Parse(VariablesGlobales.bloquesparking[plantamascercana,casillabloqueder,4]),int.Parse(VariablesGlobales.bloquesparking[plantamascercana,casillabloqueder,6]),int.Parse(VariablesGlobales.bloquesparking[plantamascercana,casillabloqueder,7]));
				
			}
		
		}
	}
	
	/// <summary>
	/// Marks the current cell as type "01" with patch "0", names it through
	/// PoneNombrealBloqueParking and gives this object the same name.
	/// </summary>
	void CreaElementoenMatrizBloques()
	{
		
		//Uso del 0 para saber el tipo de objeto
		VariablesGlobales.bloquesparking[plantamascercana,casillamascercana,0]="01";
		moduloscomunes.PoneNombrealBloqueParking(this.gameObject,IdEstanteria,plantamascercana,casillamascercana,VariablesGlobales.estanteriaacolocar[3]);
		transform.name=VariablesGlobales.nombrebloque;
		VariablesGlobales.bloquesparking[plantamascercana,casillamascercana,1]=VariablesGlobales.nombrebloque;
		VariablesGlobales.bloquesparking[plantamascercana,casillamascercana,2]="0";
	}
	
	/// <summary>
	/// Floors grow downward from plantayinicialbloquesparking and anything above it is floor 0.
	/// Below it, offset plus half a floor height is divided by alturaporplanta, rounded up, reduced
	/// by one and made positive. With height 4 and start 0: y=-1 gives ceil(0.25)-1=0; y=-2.5 gives
	/// ceil(-0.125)-1=-1, so floor 1; y=-6 gives ceil(-1)-1=-2, so floor 2.
	/// </summary>
	void CalculaUbicacionCercanaElementoEscenario()
	{
		//ESTABLECER PLANTA
		float posicionplanta=transform.position.y;
		float posicioncasilla=transform.position.x;
		if (posicionplanta>VariablesGlobales.plantayinicialbloquesparking)
		{
			plantamascercana=0;
		}
		else
		{
			float distanciaentre=posicionplanta-VariablesGlobales.plantayinicialbloquesparking;
			//No tengo en cuenta los decimales
			plantamascercana=Mathf.CeilToInt((distanciaentre+(VariablesGlobales.alturaporplanta/2))/VariablesGlobales.alturaporplanta)-1;
		}
		
		plantamascercana=Mathf.Abs(plantamascercana);
		
		// Clamped to the last floor, plantasmaximasparking-1.
		if (plantamascercana>VariablesGlobales.plantasmaximasparking-1)
		{
			plantamascercana=VariablesGlobales.plantasmaximasparking-1;
		}

		//ESTABLECER CASILLA
		if (posicioncasilla<-VariablesGlobales.bloquesxinicialparking)
		{
			casillamascercana=0;
		}
		else if (posicioncasilla>VariablesGlobales.bloquesxinicialparking)
		{
			casillamascercana=VariablesGlobales.bloquesparkingporplanta-1;	
		}
		else
		{	
				float distanciaentre=posicioncasilla-(-VariablesGlobales.bloquesxinicialparking);
				casillamascercana=Mathf.CeilToInt(distanciaentre/VariablesGlobales.anchobloque)-1;
		
		}
		
		
		
		//establezco la posicion del objeto
		float posx=-VariablesGlobales.bloquesxinicialparking+(casillamascercana*VariablesGlobales.anchobloqueparking)+VariablesGlobales.anchomediobloqueparking;
		float posy=VariablesGlobales.plantayinicialbloquesparking-(plantamascercana*VariablesGlobales.alturaporplanta);
		transform.position = new Vector3(posx,posy,0);
		
	}
	
	/// <summary>
	/// Judges the cell chosen by the previous frame's snap (floor 0, cell 0 on the first call),
	/// tints the anchor, follows the cursor, tests for a still cursor and snaps again last.
	/// </summary>
	void DraggingItem() //Manejo la logica del arrastre y las compras
	{
		
		contadorinicialinactivo=contadorinicialinactivo+ Time.deltaTime;
		ocupada=false;
		string existente= VariablesGlobales.bloquesparking[plantamascercana,casillamascercana,0];
		if (existente!=string.Empty)
		{
			ocupada=true;
		}
		else
		{
			//1-Primero chequeo restricciones por modelo: un modelo B con planta 1 depende de los A en planta 0
			int maxplantasmodeloactual=plantamascercana*2;
			
			// Floor n needs NIVEL of at least 2n: floor 2 with NIVEL 3 is blocked, and the shown
			// message names the required value, 4.
			if (VariablesGlobales.NIVEL<maxplantasmodeloactual)
			{
				ocupada=true;
				VariablesGlobales.modeloestanteria=VariablesGlobales.TEXT2+": "+VariablesGlobales.TEXT3+" "+(plantamascercana*2);
				VariablesGlobales.muestradescripcionestanteria=true;
			}
			else
			{
			
			// Index 5 of the item picks the rule: 0 needs support below and, on a non-empty floor,
			// a side neighbour; 1 needs a wide block on the left; 2 one on the right.
			int TIPOOABLOQUEELEGIDO=VariablesGlobales.estanteriaacolocar[5];
			switch(TIPOOABLOQUEELEGIDO)
			{
			case 0:
				if (plantamascercana>=0)
				{
					//chequeo si existe abajo
					string condicionabajo;
					// Floor 0 takes the non-empty value "0", so it always counts as supported.
					if (plantamascercana==0)
					{
						condicionabajo="0";
					}
					else
					{	
						condicionabajo=VariablesGlobales.bloquesparking[plantamascercana-1,casillamascercana,0];
					}
					if (condicionabajo==string.Empty)
					{
							
							ocupada=true;
					}
					else
					{
						//SI EL BLOQUE ES ANCHO SIMPLEMENTE SOPORTA , SI NO ES ANCHO CHEQUEO SI HAY ESTANTE BAJO Y QUE SI ES ANCHO;
						if (plantamascercana==0 || VariablesGlobales.estanteriaacolocar[3]==1)
						{
							ocupada=false;
							VariablesGlobales.modeloestanteria=string.Empty;
							VariablesGlobales.muestradescripcionestanteria=true;
						}
						else
						{
							string elmodelodebajo=VariablesGlobales.bloquesparking[plantamascercana-1,casillamascercana,5];	
							
							if (elmodelodebajo=="0")
							{
								
								ocupada=true;
								
							}
							else
							{
								ocupada=false;
								VariablesGlobales.modeloestanteria=string.Empty;
								VariablesGlobales.muestradescripcionestanteria=true;
								
							}
						}
					
						
						//CASO BLOQUE ANCHO Y A LOS COSTADOS
						
						bool ALGUNcomponenteporPLANTA=false;
						// When the floor already holds a block, the new one must touch one: cell 0
						// needs its right neighbour, the last cell its left, others either side.
						// This result replaces the support result; on an empty floor the support
						// result stands.
						for (int i=0;i<VariablesGlobales.bloquesparkingporplanta;i++)
						{
							if (VariablesGlobales.bloquesparking[plantamascercana,i,0]!=string.Empty)
							{
								ALGUNcomponenteporPLANTA=true;
								break;
							}
						}
						
						if (ALGUNcomponenteporPLANTA==false)
						{
							//no debo establecer criterios
						}
						else
						{
							if (casillamascercana==0)
							{
								string condicionaladerecha=VariablesGlobales.bloquesparking[plantamascercana,casillamascercana+1,0];	
								if (condicionaladerecha==string.Empty)
								{
									ocupada=true;
								}
								else
								{
									ocupada=false;
									VariablesGlobales.modeloestanteria=string.Empty;
									VariablesGlobales.muestradescripcionestanteria=true;
								}
								
							}
							else if(casillamascercana==VariablesGlobales.bloquesparkingporplanta-1)
							{
								string condicionalaizquierda=VariablesGlobales.bloquesparking[plantamascercana,casillamascercana-1,0];	
								if (condicionalaizquierda==string.Empty)
								{
									ocupada=true;
								}
								else
								{
									ocupada=false;
									VariablesGlobales.modeloestanteria=string.Empty;
									VariablesGlobales.muestradescripcionestanteria=true;
								}
							}
							else
							{
								string condicionaladerecha=VariablesGlobales.bloquesparking[plantamascercana,casillamascercana+1,0];
								string condicionalaizquierda =VariablesGlobales.bloquesparking[plantamascercana,casillamascercana-1,0];
								
								if (condicionalaizquierda!=string.Empty || condicionaladerecha!=string.Empty)
								{
									ocupada=false;
									VariablesGlobales.modeloestanteria=string.Empty;
									VariablesGlobales.muestradescripcionestanteria=true;	
								}
								else
								{
									ocupada=true;
								}
							}
						}
					}
					
					
				}
				else
				{
					ocupada=false;
					VariablesGlobales.modeloestanteria=string.Empty;
					VariablesGlobales.muestradescripcionestanteria=true;
				}
			
				break;
			
			
			case 1:
				//IZQUIERDA
				if(casillamascercana>0)
				{					
					// Needs a cell above 0 and an occupied left cell whose slot 5 is not "0"; cell
					// 0 is always blocked.
					string condicionaladerecha=VariablesGlobales.bloquesparking[plantamascercana,casillamascercana-1,0];					
					if (condicionaladerecha==string.Empty)
					{
						ocupada=true;
					}
					else
					{
						string elmodelo=VariablesGlobales.bloquesparking[plantamascercana,casillamascercana-1,5];					
						if (elmodelo=="0")
						{
							ocupada=true;
						}
						else
						{
							ocupada=false;
							VariablesGlobales.modeloestanteria=string.Empty;
							VariablesGlobales.muestradescripcionestanteria=true;	
						}
					}
						
					
				}
				else
				{
					ocupada=true;
				}
				
				break;
			
			case 2:
				//DERECHA
				if(casillamascercana<VariablesGlobales.bloquesparkingporplanta-1)
				{					
					// Same rule on the right; the last cell is always blocked.
					string condicionaladerecha=VariablesGlobales.bloquesparking[plantamascercana,casillamascercana+1,0];					
					if (condicionaladerecha==string.Empty)
					{
						ocupada=true;
					}
					else
					{
						string elmodelo=VariablesGlobales.bloquesparking[plantamascercana,casillamascercana+1,5];					
						if (elmodelo=="0")
						{
							ocupada=true;
						}
						else
						{
							ocupada=false;
							VariablesGlobales.modeloestanteria=string.Empty;
							VariablesGlobales.muestradescripcionestanteria=true;	
						}
					}
				}
				else
				{
					ocupada=true;
				}
				
				break;
			
			}
		  }
		}
			
		// Green anchor for a valid cell, red for a blocked one, both half transparent.
		if (ocupada==false)
		{
			spriteanclaje.color=new Color (0,255,0,0.5f);	
		}
		else
		{
			spriteanclaje.color=new Color (255,0,0,0.5f);
		}
		
		
		//Para el drag no tengo problemas, me centro sobre el mouse
		posxmouse = Camera.main.ScreenToWorldPoint(Input.mousePosition).x; 
		// The object follows the cursor in world space, then the snap at the end of this method
		// moves it to the cell; the anchor is drawn on the UI sorting layer.
		posymouse = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
		transform.position = new Vector3(posxmouse,posymouse,0);
		spriteanclaje.sortingLayerName="UI";
		

		// After 0.5 seconds, a cursor that moved less than 0.08 world units on both axes since the
		// last frame sets zoomactivado; before that, the camera's orthographic size is saved each
		// frame into VariablesGlobales.guardazoomactual.
		if (contadorinicialinactivo>0.5f)
		{
		
		if (posxmouse>oldposxmouse){velxmouse=posxmouse-oldposxmouse;}else{velxmouse=oldposxmouse-posxmouse;}
		if (posymouse>oldposymouse){velymouse=posymouse-oldposymouse;}else{velymouse=oldposymouse-posymouse;}
		
		if (velxmouse<0.08f && velymouse<0.08f)
		{	
			if (zoomactivado==false)
			{
				zoomactivado=true;
			}
		
		}
		}
		else
		{
			VariablesGlobales.guardazoomactual=Camera.main.orthographicSize;
		}
		
		oldposxmouse=posxmouse;
		oldposymouse=posymouse;
		
		// Snapping last means the validity check and the release code use this result on the next
		// frame.
		CalculaUbicacionCercanaElementoEscenario();
	}
	
}
