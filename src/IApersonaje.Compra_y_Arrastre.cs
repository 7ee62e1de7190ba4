/*
 * Handles a character's sprite draw order, its removal, clicks and dragging when it is staff, and
 * the bookkeeping of a product purchase; it also handles a maintenance worker's search for an
 * extinguisher and the delayed opening of the employee menu. OnMouseDown only sets flags:
 * clickadomousedown, which ActivaArrastre turns into a drag, and activadapulsacionempleado, which
 * CompruebaMenuEmpleado turns into a short timer that ends in AbreMenuEmpleado. While dragging,
 * DraggingItem moves the character to the mouse and snaps spriteanclaje through
 * CalculaUbicacionCercanaElementoEscenario, which depends on the puntox and plantamascercana set
 * by CalculaPlantaEmpleado. PosicionaElementoenMismoPunto undoes a drag from the values
 * ActivaArrastre saved. Most shared state lives in the static VariablesGlobales tables and
 * counters.
 */
using System;
using UnityEngine;
using Pathfinding.RVO;
using SimpleJSON;
using TMPro;

public partial class IApersonaje : MonoBehaviour
{
	/// <summary>
	/// Sets the main sprite's order to orden, but adds orden to the current order of the shadow and
	/// of every existing part, so each call stacks on the last. tope is 300 for visitors and 200
	/// otherwise, unless nuevotope is nonzero. Overflow is judged only from parte1sprite: with
	/// parte1sprite at 150, orden 100 and tope 200, 250 exceeds 220, so every shifted part and the
	/// shadow then drop by 200, and parte1sprite ends at 50.
	/// </summary>
	private void OrdenaSprite(int orden, string layername, int nuevotope=0)
	{
		
		// Visitors ignore the orden argument and always use 250.
		if (esunvisitante)
		{
			orden=250;
			this.tope=300;

		}else
		{
			this.tope=200;
		}
		
		if (nuevotope!=0)
		{
			this.tope=nuevotope;
		}

		bool desbordado = false;
		// Must be computed before any part is shifted, because parte1sprite's own order changes
		// further down.
		if (parte1sprite.sortingOrder+orden>this.tope+20) desbordado=true;


		// The main sprite gets an absolute value and is never lowered by tope, unlike the shadow
		// and the parts.
		this.spritepersonaje.sortingOrder= orden;
		spritesombrapersonaje.sortingOrder= spritesombrapersonaje.sortingOrder + orden;
		if(desbordado)
		{
			this.spritesombrapersonaje.sortingOrder=this.spritesombrapersonaje.sortingOrder-tope;
		}

		


		// A part's sprite is only touched when its GameObject exists; parts 1 to 17 all follow the
		// same add-then-lower pattern.
		if(parte1 != null)
		{
			parte1sprite.sortingOrder= parte1sprite.sortingOrder + orden;
			if(desbordado)
			{
				this.parte1sprite.sortingOrder=this.parte1sprite.sortingOrder-tope;
			}
		}
		if(parte2 != null)
		{
			parte2sprite.sortingOrder= parte2sprite.sortingOrder + orden;
			if(desbordado)
			{
				this.parte2sprite.sortingOrder=this.parte2sprite.sortingOrder-tope;
			}
		}
		if(parte3 != null)
		{
			parte3sprite.sortingOrder= parte3sprite.sortingOrder + orden;
			if(desbordado)
			{
				this.parte3sprite.sortingOrder=this.parte3sprite.sortingOrder-tope;
			}
		}
		if(parte4 != null)
		{
			parte4sprite.sortingOrder= parte4sprite.sortingOrder + orden;
			if(desbordado)
			{
				this.parte4sprite.sortingOrder=this.parte4sprite.sortingOrder-tope;
			}
		}
		if(parte5 != null)
		{
			parte5sprite.sortingOrder= parte5sprite.sortingOrder + orden;
			if(desbordado)
			{
				this.parte5sprite.sortingOrder=this.parte5sprite.sortingOrder-tope;
			}
		}
		if(parte6 != null)
		{
			parte6sprite.sortingOrder= parte6sprite.sortingOrder + orden;
			if(desbordado)
			{
				this.parte6sprite.sortingOrder=this.parte6sprite.sortingOrder-tope;
			}
		}
		if(parte7 != null)
		{
			parte7sprite.sortingOrder= parte7sprite.sortingOrder + orden;
			if(desbordado)
			{
				this.parte7sprite.sortingOrder=this.parte7sprite.sortingOrder-tope;
			}
		}
		if(parte8 != null)
		{
			parte8sprite.sortingOrder= parte8sprite.sortingOrder + orden;
			if(desbordado)
			{
				this.parte8sprite.sortingOrder=this.parte8sprite.sortingOrder-tope;
			}
		}
		if(parte9 != null)
		{
			parte9sprite.sortingOrder= parte9sprite.sortingOrder + orden;
			if(desbordado)
			{
				this.parte9sprite.sortingOrder=this.parte9sprite.sortingOrder-tope;
			}
		}
		if(parte10 != null)
		{
			parte10sprite.sortingOrder= parte10sprite.sortingOrder + orden;
			if(desbordado)
			{
				this.parte10sprite.sortingOrder=this.parte10sprite.sortingOrder-tope;
			}
		}
		if(parte11 != null)
		{
			parte11sprite.sortingOrder= parte11sprite.sortingOrder + orden;
			if(desbordado)
			{
				this.parte11sprite.sortingOrder=this.parte11sprite.sortingOrder-tope;
			}
		}
		if(parte12 != null)
		{
			parte12sprite.sortingOrder= parte12sprite.sortingOrder + orden;
			if(desbordado)
			{
				this.parte12sprite.sortingOrder=this.parte12sprite.sortingOrder-tope;
			}
		}
		if(parte13 != null)
		{
			parte13sprite.sortingOrder= parte13sprite.sortingOrder + orden;
			if(desbordado)
			{
				this.parte13sprite.sortingOrder=this.parte13sprite.sortingOrder-tope;
			}
		}
		if(parte14 != null)
		{
			parte14sprite.sortingOrder= parte14sprite.sortingOrder + orden;
			if(desbordado)
			{
				this.parte14sprite.sortingOrder=this.parte14sprite.sortingOrder-tope;
			}
		}
		if(parte15 != null)
		{
			parte15sprite.sortingOrder= parte15sprite.sortingOrder + orden;
			if(desbordado)
			{
				this.parte15sprite.sortingOrder=this.parte15sprite.sortingOrder-tope;
			}
		}
		if(parte16 != null)
		{
			parte16sprite.sortingOrder= parte16sprite.sortingOrder + orden;
			if(desbordado)
			{
				this.parte16sprite.sortingOrder=this.parte16sprite.sortingOrder-tope;
			}
		}
		if(parte17 != null)
		{
			parte17sprite.sortingOrder= parte17sprite.sortingOrder + orden;
			if(desbordado)
			{
				this.parte17sprite.sortingOrder=this.parte17sprite.sortingOrder-tope;
			}
		}


		// All renderers move to the same sorting layer so that the relative orders set above still
		// apply between them.
		spritepersonaje.sortingLayerName= layername;
		spritesombrapersonaje.sortingLayerName= layername;

		if(parte1 != null)
		{
			parte1sprite.sortingLayerName= layername;
		}
		if(parte2 != null)
		{
			parte2sprite.sortingLayerName= layername;
		}
		if(parte3 != null)
		{
			parte3sprite.sortingLayerName= layername;
		}
		if(parte4 != null)
		{
			parte4sprite.sortingLayerName= layername;
		}
		if(parte5 != null)
		{
			parte5sprite.sortingLayerName= layername;
		}
		if(parte6 != null)
		{
			parte6sprite.sortingLayerName= layername;
		}
		if(parte7 != null)
		{
			parte7sprite.sortingLayerName= layername;
		}
		if(parte8 != null)
		{
			parte8sprite.sortingLayerName= layername;
		}
		if(parte9 != null)
		{
			parte9sprite.sortingLayerName= layername;
		}
		if(parte10 != null)
		{
			parte10sprite.sortingLayerName= layername;
		}
		if(parte11 != null)
		{
			parte11sprite.sortingLayerName= layername;
		}
		if(parte12 != null)
		{
			parte12sprite.sortingLayerName= layername;
		}
		if(parte13 != null)
		{
			parte13sprite.sortingLayerName= layername;
		}
		if(parte14 != null)
		{
			parte14sprite.sortingLayerName= layername;
		}
		if(parte15 != null)
		{
			parte15sprite.sortingLayerName= layername;
		}
		if(parte16 != null)
		{
			parte16sprite.sortingLayerName= layername;
		}
		if(parte17 != null)
		{
			parte17sprite.sortingLayerName= layername;
		}
		
		// The pet is drawn 80 above the character's base order, on the same layer.
		if (mascota != null)
		{
			OrdenaSpriteMascota ((orden+80),layername);
		}
	}
	
	/// <summary>
	/// Lowers the global pet counter together with the pet, so that it keeps matching the pets that
	/// are in the scene.
	/// </summary>
	private void DestroyPersonaje()
	{
		if (mascota !=null)
		{
			Destroy(mascota);
			VariablesGlobales.MascotasenEscenario-=1;
		}
		Destroy(gameObject);

	}
	
	/// <summary>
	/// Only employees, maintenance staff, or a character with a restocker state other than -1 react
	/// to clicks. In game modes 1 and 12 a click only arms a drag; in mode 0 it either pays a
	/// pending hire or queues the employee menu.
	/// </summary>
	private void OnMouseDown()
	{
		
		if(esunempleado==true || esunempleadodemantenimiento==true || estadoreponedor!=-1)
		{
			if (VariablesGlobales.mododejuego==1 || VariablesGlobales.mododejuego==12 )
			{
				
				if(!clickedOn)
				{
					// A nonzero shelf-click suppression counter means another click is being
					// handled, so no drag is armed.
					if (VariablesGlobales.contadordesactivaclickadossobreestanterias==0)
					{
						clickadomousedown=true;
						// Restarts the one-call delay that ActivaArrastre waits for before it
						// starts the drag.
						contadoractivacion=0;
					}


					
				}
			}else
			{
				clickedOn=false;
			}



			if (VariablesGlobales.mododejuego==0 )
			{

				// A positive creation counter marks an employee whose hire is still unpaid; column
				// 8 of the employee row holds the cost until it is paid.
				if(CONTADORtiempodecreacion>0)
					
				{
					VariablesGlobales.costedelacompraactual=(float)VariablesGlobales.empleados[IdEmpleado,8];
					
					// Both money pools count towards the cost, and RestaDinero decides how the
					// amount is taken from them.
					float TotalDinero=VariablesGlobales.DINEROA + VariablesGlobales.DINEROB;
					
					if (TotalDinero>= VariablesGlobales.costedelacompraactual)
					{
						objetosonido = Instantiate(Resources.Load("AUDIOcash2")) as GameObject;
						sonido=objetosonido.GetComponent<AudioSource>();
						audioclipsonido=sonido.clip;
						sonido.volume=VariablesGlobales.VOLUMENFX;
						sonido.Play();
						moduloscomunes.RestaDinero(VariablesGlobales.costedelacompraactual);
						VariablesGlobales.GastosDiariosSalarios=VariablesGlobales.GastosDiariosSalarios+VariablesGlobales.costedelacompraactual;
						// Moves the creation counter down to a small positive value instead of
						// leaving it at its earlier value.
						CONTADORtiempodecreacion=0.1f;
						
						// Overwrites the cost column with 1 and clears tiredness; the last rest
						// day is set to yesterday, so the new hire counts as rested.
						VariablesGlobales.empleados[IdEmpleado,8]=1;
						VariablesGlobales.empleados[IdEmpleado,6]=0;//CANSANCIO
						VariablesGlobales.empleados[IdEmpleado,7]=VariablesGlobales.DIA-1;//ultimo dia de descanso (ayer)
						
						cansancio=VariablesGlobales.empleados[IdEmpleado,6];
						ultimodiadedescanso=VariablesGlobales.empleados[IdEmpleado,7];
						// Resets the mouse speed that CompruebaMenuEmpleado checks before it
						// accepts a click.
						VariablesGlobales.mousespeedX = 0;
						VariablesGlobales.mousespeedY =0;
					}
					
					else
					{
						VariablesGlobales.mensajenodinero=true;
						objetosonido = Instantiate(Resources.Load("AUDIOnomoney")) as GameObject;
						sonido=objetosonido.GetComponent<AudioSource>();
						audioclipsonido=sonido.clip;
						sonido.volume=VariablesGlobales.VOLUMENFX;
						sonido.Play();
					}
				}else
				{
					
					
					if (VariablesGlobales.contadordesactivaclickadossobreestanterias==0)
					{
						// A click that falls inside the BoxCollider2D of any object tagged
						// Interrogante belongs to that question mark, so the employee menu is not
						// requested.
						bool encontradointerrogante=false;
						interrogantes=GameObject.FindGameObjectsWithTag("Interrogante");
						foreach (GameObject cadainterrogante in interrogantes)
						{
							Vector3 mouseescenario = Camera.main.ScreenToWorldPoint(Input.mousePosition);
							Vector2 mousePosition2D;
							mousePosition2D.x = mouseescenario.x;
							mousePosition2D.y = mouseescenario.y;
							BoxCollider2D cajadeinterrogante = cadainterrogante.GetComponent<BoxCollider2D> ();
							if ( cajadeinterrogante.bounds.Contains(mousePosition2D))
							{
								encontradointerrogante=true;
								break;
							}
						}
						
						if (encontradointerrogante==false)
						{
							// Only a request: CompruebaMenuEmpleado checks it on a later call and
							// may still drop it.
							activadapulsacionempleado=true;
						}
					}
				}
				
				
				
			}
		}
	}
	
	/// <summary>
	/// Copies this employee's identity, sprite and role into the globals that the employee menu
	/// reads, then switches the level to employee mode.
	/// </summary>
	private void AbreMenuEmpleado()
	{
		activadapulsacionempleado=false;
		
		VariablesGlobales.NombreEmpleadoActual=gameObject.name;
		VariablesGlobales.IdPersonajeActual=IdEmpleado;
		VariablesGlobales.IdEmpleadoActual=IdEmpleado;
		VariablesGlobales.ImagenEmpleadoActual=spritepersonaje.sprite;
		VariablesGlobales.FuncionEmpleado=funcion;
		
		// Severance grows by 5 for each day since the hire day held in column 20, counting that
		// day itself: hired on day 3 and fired on day 7 gives (7-3+1)*5 = 25.
		VariablesGlobales.PrecioDespidoEmpleado=(VariablesGlobales.DIA-VariablesGlobales.empleados[IdEmpleado,20]+1)*5;
		
		GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoEMPLEADO();
	}
	
	/// <summary>
	/// Records one purchase from a shelf. It loads the product's look from the productos row, shows
	/// a speech bubble, moves the money, updates the daily totals and the satisfaction points, and
	/// builds the shelf key that it stores in fuerzamostradogenerocomprado. ultimoelemento must
	/// parse as an integer, or int.Parse throws before any state is changed.
	/// </summary>
	private void CompraProducto(int tipoindicador, int plantadestino, int casillita, int identif, string ultimoelemento, string contenidoestante, float preciocompra, int incrementoestanteria, int puntosextraH)
	{
		
		
		imagenproducto=VariablesGlobales.productos[int.Parse(ultimoelemento),1];
		imagenproducto2=VariablesGlobales.productos[int.Parse(ultimoelemento),10];
		imagenproducto3=VariablesGlobales.productos[int.Parse(ultimoelemento),14];
		colorredproducto=VariablesGlobales.productos[int.Parse(ultimoelemento),5];
		colorgreenproducto=VariablesGlobales.productos[int.Parse(ultimoelemento),6];
		colorblueproducto=VariablesGlobales.productos[int.Parse(ultimoelemento),7];
		colorredproducto2=VariablesGlobales.productos[int.Parse(ultimoelemento),11];
		colorgreenproducto2=VariablesGlobales.productos[int.Parse(ultimoelemento),12];
		colorblueproducto2=VariablesGlobales.productos[int.Parse(ultimoelemento),13];
		colorredproducto3=VariablesGlobales.productos[int.Parse(ultimoelemento),15];
		colorgreenproducto3=VariablesGlobales.productos[int.Parse(ultimoelemento),16];
		colorblueproducto3=VariablesGlobales.productos[int.Parse(ultimoelemento),17];
		logoproducto=VariablesGlobales.productos[int.Parse(ultimoelemento),9];
		marcaproducto=VariablesGlobales.productos[int.Parse(ultimoelemento),8];
		// A product with no brand index shows "--" instead of being looked up in marcas.
		if (marcaproducto==string.Empty || marcaproducto==null)
		{
			nombremarcaproducto="--";
		}else
		{
			nombremarcaproducto=VariablesGlobales.marcas[int.Parse(marcaproducto),0];
		}
		
		// Celebrities and thieves get their own bubble and a pause of 4; other customers get a
		// pause of 2 and a bubble chosen by payment type.
		if (esunacelebrity==true)
		{
			//DECIMOS
			contadorpensar=4;
			CreaBocadilloCELEBRITY();
		}else
		{
			if (esunladron==true)
			{
				//NO DECIMOS NADA
				contadorpensar=4;
				CreaBocadilloVACIO(4,0,true);
			}else
			{
				contadorpensar=2;
				
				// Type 0 is cash. The bubble is only shown when the product has both a brand and a
				// first red colour value.
				if (tipoindicador==0)
				{
					//DINERO
					if (marcaproducto!=string.Empty && marcaproducto!=null && colorredproducto!=string.Empty && colorredproducto!=null)
					{
						CreaBocadilloVACIO(2,0,false);
					}
					
					
				}
				// Card payments of type 1 and 2 set their own paid flag and clear incidence 10 or
				// 11 through EliminaIncidencia.
				if (tipoindicador==1)
				{
					//TARJETA DE CREDITO
					
					if (marcaproducto!=string.Empty && marcaproducto!=null && colorredproducto!=string.Empty && colorredproducto!=null)
					{
						CreaBocadilloVACIO(2,1,false);
					}
					
					//CREAMOS INCIDENCIA
					
					pagastecontarjeta1=true;
					
					moduloscomunes.EliminaIncidencia(10,-1);
					
					
				}
				
				if (tipoindicador==2)
				{
					
					
					if (marcaproducto!=string.Empty && marcaproducto!=null && colorredproducto!=string.Empty && colorredproducto!=null)
					{
						CreaBocadilloVACIO(2,2,false);
					}
					
					//CREAMOS INCIDENCIA
					
					pagastecontarjeta2=true;
					
					moduloscomunes.EliminaIncidencia(11,-1);
				}
				
				
				
				
			}
		}
		// Sets estado to 14 before ActivaDesaparecedor runs.
		estado=14;
		ActivaDesaparecedor();
		
		// Removes the last four characters of the shelf's content string, which takes out one
		// item; the string must hold at least four characters or Substring throws.
		VariablesGlobales.contenidoestanterias[identif]=contenidoestante.Substring(0, (contenidoestante.Length-4));
		GuardaCestadelaCompra(preciocompra.ToString(),ultimoelemento,tipoindicador.ToString());
		
		// Cash comes out of dinero; both card types come out of the same saldotarjetadecredito.
		if(tipoindicador==0)
		{
			dinero=dinero-preciocompra;
		}
		if(tipoindicador==1)
		{
			saldotarjetadecredito=saldotarjetadecredito-preciocompra;
		}
		
		if (tipoindicador==2)
		{
			saldotarjetadecredito=saldotarjetadecredito-preciocompra;
		}
		
		// A thief's take is added to the daily theft total and to dinerorobado, not to sales.
		if (esunladron==true)
		{
			//DIFERENCIAMOS ROBOS DE VENTAS.
			VariablesGlobales.RobosDiarios=VariablesGlobales.RobosDiarios+preciocompra;
			
			//ESTO LO MANTENDREMOS PARA LO DE PAGAR LA CESTA  al ladron
			dinerorobado=dinerorobado+preciocompra;
		}
		
		
		
		
		// Sales are only counted when at least one cash register is in the scene.
		if ((esunladron==false) && (VariablesGlobales.cajasregistradorasenescenario>0))
		{
			VariablesGlobales.VentasDiarias=VariablesGlobales.VentasDiarias+1;
			VariablesGlobales.VentasTotales=VariablesGlobales.VentasTotales+1;
			
		}
		
		
		
		AsignaPuntosAgrado(incrementoestanteria,puntosextraH);
		
		// Builds a fixed-width key of the form ID + 4-digit shelf id + P + 2-digit floor + C +
		// 3-digit cell: shelf 7, floor 2, cell 15 gives "ID0007P02C015". An id with more than four
		// digits matches no case, so estanteriaactual keeps the value it held before.
		string longitud=identif.ToString();
		switch (longitud.Length)
		{	
		case 1:
			estanteriaactual="ID000"+identif.ToString();
			break;
		case 2:
			estanteriaactual="ID00"+identif.ToString();
			break;
		case 3:
			estanteriaactual="ID0"+identif.ToString();
			break;
		case 4:
			estanteriaactual="ID"+identif.ToString();
			break;
		}
		
		if (plantadestino<10)
		{
			estanteriaactual=estanteriaactual+"P0"+plantadestino.ToString();
		}else
		{
			estanteriaactual=estanteriaactual+"P"+plantadestino.ToString();
		}
		
		
		longitud=casillita.ToString();
		
		switch (longitud.Length)
		{	
		case 1:
			estanteriaactual=estanteriaactual+"C00"+casillita.ToString();
			break;
		case 2:
			estanteriaactual=estanteriaactual+"C0"+casillita.ToString();
			break;
		case 3:
			estanteriaactual=estanteriaactual+"C"+casillita.ToString();
			break;
		}
		
		
		
		VariablesGlobales.fuerzamostradogenerocomprado=estanteriaactual;
		// Each sale lowers column 8 of the shelf cell by one.
		int fuerzademostrado=VariablesGlobales.estanterias[plantadestino,casillita,8];
		fuerzademostrado-=1;
		VariablesGlobales.estanterias[plantadestino,casillita,8]=fuerzademostrado;
		
		
	}
	
	/// <summary>
	/// Turns an armed click into a drag. The first call after OnMouseDown only moves
	/// contadoractivacion from 0 to 1, and a later call starts the drag unless a UI button took the
	/// click. It saves the position, floor and cell that PosicionaElementoenMismoPunto later
	/// restores.
	/// </summary>
	private void ActivaArrastre()
	{
		
		
		if(clickadomousedown==true)
		{
			
			if(contadoractivacion<1)
			{
				contadoractivacion=contadoractivacion+1;
			}else
			{
				
				
				if (VariablesGlobales.clickboton==true)
				{
					clickadomousedown=false;
				}else
				{
					
					if(!clickedOn)
					{
						clickadomousedown=false;
						clickedOn=true;
						// Marks a drag as running for the whole game and hands over spriteanclaje
						// as the dragged item.
						VariablesGlobales.arrastrandoitem=true;
						VariablesGlobales.itemarrastrado=spriteanclaje;
						objetomovido=true;
						posicionoriginal=new Vector3(transform.position.x,transform.position.y,transform.position.z);
						
						PLANTAoriginal=plantamascercana;
						CASILLAoriginal=casillamascercana;
						
						
						
						
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Runs each frame of a drag. It colours the anchor red when the cell under it has no block or
	/// no aisle (column 5 is "0") and green otherwise, moves the character to the mouse at z 0, and
	/// snaps the anchor to the nearest floor and cell.
	/// </summary>
	private void DraggingItem()
	{
		
		contadorinicialinactivo=contadorinicialinactivo+Time.deltaTime;
		
		ocupada=false;
		//COORDENADAS COMPRA
		
		int casi=moduloscomunes.DevuelveBloqueenPosicionCasilla(casillamascercana);
		
		// plantamascercana is 1-based, while the block table is indexed from 0, so one is taken
		// off; the index is clamped so it never goes below 0.
		int pla=plantamascercana-1;
		if (pla<0) pla=0;
		
		if (VariablesGlobales.bloques[pla,casi,0]==string.Empty || VariablesGlobales.bloques[pla,casi,0]==null)
		{
			ocupada=true;
		}
		
		else if(VariablesGlobales.bloques[pla,casi,5]=="0")//no hay pasillo
		{
			ocupada=true;
		}	
		
		if (ocupada==true)
		{
			spriteanclaje.color=new Color(255,0,0,255);		
			
		}else
		{
			spriteanclaje.color=new Color(0,255,0,255);
			
		}
		
		
		posxmouse=Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
		posymouse=Camera.main.ScreenToWorldPoint(Input.mousePosition).y;	
		transform.position = new Vector3(posxmouse,posymouse, 0);
		
		spriteanclaje.sortingLayerName="UI";
		
		
		
		
		
		// For the first half second of a drag only the current camera zoom is saved; after that, a
		// frame in which the mouse moves less than 0.08 world units on both axes sets
		// zoomactivado.
		if (contadorinicialinactivo>0.5)
			
		{
			
			// Each branch gives the absolute distance moved since the last frame.
			if (posxmouse>oldposxmouse)
			{
				velxmouse=posxmouse-oldposxmouse;
			}else
			{
				velxmouse=oldposxmouse-posxmouse;	
			}
			
			
			if (posymouse>oldposymouse)
			{
				velymouse=posymouse-oldposymouse;
			}else
			{
				velymouse=oldposymouse-posymouse;	
			}
			
			
			
			if ((velxmouse<0.08f) && (velymouse<0.08f))
			{
				if (zoomactivado==false)
				{
					zoomactivado=true;
					
				}
			}
			
			
			
			
		}else
		{
			VariablesGlobales.guardazoomactual=Camera.main.orthographicSize;
		}
		
		// Stores this frame's position for the next frame's speed check.
		oldposxmouse=posxmouse;
		oldposymouse=posymouse;
		
		
		CalculaUbicacionCercanaElementoEscenario();
		
	}
	
	/// <summary>
	/// Undoes a drag: it puts back the position, cell and floor that ActivaArrastre saved, and
	/// places the anchor at z 0.
	/// </summary>
	private void PosicionaElementoenMismoPunto()
	{
		
		
		transform.position = new Vector3(posicionoriginal.x,posicionoriginal.y,posicionoriginal.z);
		spriteanclaje.transform.position = new Vector3(transform.position.x, transform.position.y, 0);
		casillamascercana=CASILLAoriginal;
		plantamascercana=PLANTAoriginal;
	}
	
	/// <summary>
	/// Returns the 1-based floor nearest the character and also stores it in plantamascercana;
	/// puntox is set to the sprite's left edge for the cell search. Anything below the reference
	/// height is floor 1. Otherwise half a floor height is added before rounding up: with a floor
	/// height of 4, a rise of 5 gives ceil(7/4) = 2 and a rise of 1 gives ceil(3/4) = 1. There is
	/// no upper limit.
	/// </summary>
	private int CalculaPlantaEmpleado()
	{
		
		posydereferencia=VariablesGlobales.plantayinicialempleados;
		
		puntoy=transform.position.y;
		puntox=transform.position.x-spriteWidth/2;
		
		if (puntoy<posydereferencia)
		{
			plantamascercana=1;
			
		}else
		{
			float numeroplantas=puntoy-posydereferencia;
			
			plantamascercana=(Mathf.CeilToInt((numeroplantas+(VariablesGlobales.alturaporplanta/2))/VariablesGlobales.alturaporplanta));
			
		}
		return plantamascercana;
		
	}
	
	/// <summary>
	/// Snaps the anchor to a grid cell. Cells run from 0 at x = -limiteplantas, and a right-hand
	/// limit keeps a piece of width estanteriaacolocar[4] inside the floor. With a limit of 20 and
	/// a puntox of -17.3, ceil(2.7)-1 gives cell 2. The target x is shifted by half the sprite
	/// width when the graphic is not centred and by another half when the anchor is centred;
	/// employees are also raised by half their height plus desfaseraroaltura.
	/// </summary>
	private void CalculaUbicacionCercanaElementoEscenario()
	{
		//CALCULAR PLANTA MAS CERCANA
		
		CalculaPlantaEmpleado();

		//CALCULA CASILLA MAS CERCANA
		
		if(puntox<(VariablesGlobales.limiteplantas*-1))
		{
			casillamascercana=0;
			
		}else
		{
			
			int tamanox=VariablesGlobales.estanteriaacolocar[4];
			
			
			if (puntox>(VariablesGlobales.limiteplantas-tamanox))
			{
				casillamascercana=(VariablesGlobales.limiteplantas*2)-tamanox;
			}else
			{
				
				casillamascercana=Mathf.CeilToInt(puntox+VariablesGlobales.limiteplantas)-1;
				
			}
		}
		
		
		float xdestino=-VariablesGlobales.limiteplantas+casillamascercana;
		if (graficocentrado==false) xdestino=xdestino+(spriteWidth/2);
		float ydestino=(VariablesGlobales.plantayinicialempleados +((plantamascercana-1)* VariablesGlobales.alturaporplanta));
		
		if (esunempleado==true)
		{
			ydestino=ydestino+(spriteHeight/2)+(desfaseraroaltura);
		}
		
		if (anclajecentrado) xdestino=xdestino+spriteWidth/2;
		
		spriteanclaje.transform.position = new Vector3(xdestino,ydestino,0);		
	}
	
	/// <summary>
	/// Works from plantayinicial, not from the employee reference height, and rounds up and adds 1:
	/// with a floor height of 4, a rise of 5 gives ceil(1.25)+1 = 3. The result is capped at the
	/// number of floors built, but it has no lower bound.
	/// </summary>
	private void CompruebaPlantaEmpleado()
	{
		float resta=transform.position.y-VariablesGlobales.plantayinicial;
		
		plantaempleado = (Mathf.CeilToInt(resta/VariablesGlobales.alturaporplanta)+1);
		
		if (plantaempleado>VariablesGlobales.NumerodePlantasConstruidas) 
		{
			plantaempleado=VariablesGlobales.NumerodePlantasConstruidas;
		}
		
	}
	
	/// <summary>
	/// Looks for an extinguisher that is present, active (column 12), of type 12 (column 3) and
	/// reachable, and sets this worker walking to it; it returns true on the first one found and
	/// false if none is found. The first pass only scans the worker's current floor. The second
	/// pass rescans every built floor, including the current one, and a hit there on another floor
	/// turns the worker into a maintenance worker routed through the access door.
	/// </summary>
	private bool BuscaExtintor()
	{
		
		CalculaPlantaEmpleado();
		
		plantaempleado=plantamascercana;
		
		bool haybuscado=false;
		
		//BUSCAMOS EN PLANTA ACTUAL DEL GUARDIA
		
		for (int i=0;i<VariablesGlobales.limiteplantas*2;i++){
			
			// Column 0 holds the decoration id, with 0 meaning an empty cell; column 1 is the
			// floor the item stands on.
			if (VariablesGlobales.ornamentacion[plantaempleado,i,0]!=0)
			{
				if (VariablesGlobales.ornamentacion[plantaempleado,i,12]!=0)
				{
					if (VariablesGlobales.ornamentacion[plantaempleado,i,3]==12)
					{
						
						
						
						
						if (VariablesGlobales.ornamentacion[plantaempleado,i,1]==plantaempleado)
						{
							//ES EN EL MISMO PISO DONDE ESTA EL QUE LO VA A ARREGLAR
							int bloque=moduloscomunes.DevuelveBloqueentuPosicion(transform.position.x);
							int bloque2=moduloscomunes.DevuelveBloqueenPosicionCasilla(i);
							
							// Only a target that HayBloquesenRecorrido reports as true between the
							// worker's block and the target's block is taken.
							bool haybloques=moduloscomunes.HayBloquesenRecorrido(bloque,bloque2,plantaempleado);
							if (haybloques==true)
							{
								casillaobjetivo=i;
								//tipo =4
								tipoobjetivoempleadodemantenimiento=4;
								estanteriaarellenar=VariablesGlobales.ornamentacion[plantaempleado,i,0];
								
								objetivoempleado=gameObject;
								// The walk target is the item's cell (column 2), moved into world
								// x and then to the centre of its width (column 6).
								destinox=VariablesGlobales.ornamentacion[plantaempleado,i,2]-VariablesGlobales.limiteplantas;
								destinox=destinox+(VariablesGlobales.ornamentacion[plantaempleado,i,6]/2);		//RELLENAMOS
								
								DecidesiRota();
								anim.speed=velocidadanimacion*VariablesGlobales.VELOCIDADJUEGO;
								anim.Play(animandar);
								haybuscado=true;
								return true;
								
								
							}
							
						}
					}
				}
			}
		}
		
		
		
		
		
		
		//BUSCAMOS EN OTROS PISOS
		
		if (haybuscado==false)
		{
			for (int pla=1;pla<VariablesGlobales.NumerodePlantasConstruidas+1;pla++){
				
				
				for (int i=0;i<VariablesGlobales.limiteplantas*2;i++){
					
					if (VariablesGlobales.ornamentacion[pla,i,0]!=0)
					{
						if (VariablesGlobales.ornamentacion[pla,i,12]!=0)//SIGNIFICA QUE ESTA ACTIVO Y VISIBLE EL EXTINTOR
						{
							if (VariablesGlobales.ornamentacion[pla,i,3]==12)//TIPO
							{
								
								
								
								if (VariablesGlobales.ornamentacion[pla,i,1]==plantaempleado)
								{
									//ES EN EL MISMO PISO DONDE ESTA EL QUE LO VA A ARREGLAR
									int bloque=moduloscomunes.DevuelveBloqueentuPosicion(transform.position.x);
									int bloque2=moduloscomunes.DevuelveBloqueenPosicionCasilla(i);
									
									bool haybloques=moduloscomunes.HayBloquesenRecorrido(bloque,bloque2,plantaempleado);
									if (haybloques==true)
									{
										casillaobjetivo=i;
										//tipo =4
										tipoobjetivoempleadodemantenimiento=4;
										estanteriaarellenar=VariablesGlobales.ornamentacion[pla,i,0];
										
										objetivoempleado=gameObject;
										destinox=VariablesGlobales.ornamentacion[pla,i,2]-VariablesGlobales.limiteplantas;
										destinox=destinox+(VariablesGlobales.ornamentacion[pla,i,6]/2);		//RELLENAMOS
										
										DecidesiRota();
										anim.speed=velocidadanimacion*VariablesGlobales.VELOCIDADJUEGO;
										anim.Play(animandar);
										return true;
										
										
									}
									
								}else
								{
									//NO ESTA EN EL MISMO PISO.
									
									//pla es donde esta el extintor.
									
									int planta1=plantaempleado;
									// For another floor, reachability is checked through
									// HayBloquesenRecorridoDesdePuerta between the two floors and
									// blocks, and the target block comes from the item's stored
									// cell, not from the loop index.
									int bloque1=moduloscomunes.DevuelveBloqueentuPosicion(transform.position.x);
									int planta2=VariablesGlobales.ornamentacion[pla,i,1];
									int bloque2=moduloscomunes.DevuelveBloqueenPosicionCasilla(VariablesGlobales.ornamentacion[pla,i,2]);
									
									
									bool haybloques=moduloscomunes.HayBloquesenRecorridoDesdePuerta(planta1,bloque1,planta2,bloque2);
									if (haybloques==true)
									{
										casillaobjetivo=i;
										//tipo =4
										tipoobjetivoempleadodemantenimiento=4;
										
										
										
										plantadestinopedido=VariablesGlobales.ornamentacion[pla,i,1];
										casilladestinopedido=VariablesGlobales.ornamentacion[pla,i,2];
										
										anim.Play(animandar);
										anim.speed=velocidadanimacion*VariablesGlobales.VELOCIDADJUEGO;
										
										casillasqueocupaest=VariablesGlobales.ornamentacion[pla,i,6];
										destinox=casilladestinopedido-VariablesGlobales.limiteplantas+(casillasqueocupaest/2);
										
										plantadestino=plantadestinopedido;
										casillita=casilladestinopedido;
										
										CalculaPlantaEmpleado();
										
										plantaactual=plantamascercana;
										// Switches to state 3 and clears the other needs, so that
										// the worker goes straight to the door and to the other
										// floor.
										estado=3;
										ActivaDesaparecedor();
										apagar=false;
										semarcha=false;
										cubiertoWC=true;
										cubiertohambre=true;
										ensuciaste=true;
										
										
										
										objetivoempleado=gameObject;
										
										objetivoactual=VariablesGlobales.ornamentacion[plantadestino,casilladestinopedido,0];
										
										
										//NO ES EMPLEADO
										esunempleado=false;
										esunempleadodemantenimiento=true;
										
										
										DecidesiRota();
										
										SedirigeaPuertaAccesoparairaotraplanta();
										operariobuscoobjetivo=false;
										
										return true;
										
										
										
										
										
									}
									
									
								}
							}
						}
					}
				}
				
				
				
			}
			
		}
		
		return false;
	}
	
	/// <summary>
	/// Two stages, a click request and then a timer. A request becomes a 0.2 second timer when no
	/// question-mark click, shelf-click suppression or employee-click lock is active and the mouse
	/// is nearly still. The timer opens the menu once it drops below zero, unless a question-mark
	/// click turns up in between.
	/// </summary>
	private void CompruebaMenuEmpleado()
	{
		
		
		if(AbrirMenuEmpleado>0)
		{
			AbrirMenuEmpleado=AbrirMenuEmpleado-Time.deltaTime;
			
			// A question-mark click while the timer runs cancels the menu.
			if ((VariablesGlobales.contadorpinchastesobreinterrogantepersonaje>0 || VariablesGlobales.pinchastesobreinterrogantepersonaje!=0))
			{
				//PARAMOS
				AbrirMenuEmpleado=0;
			}else
			{
				if (AbrirMenuEmpleado<0)
				{
					AbrirMenuEmpleado=0;
					AbreMenuEmpleado();
				}
			}
		}
		
		
		
		
		
		if (activadapulsacionempleado==true)
		{
			
			if (VariablesGlobales.contadorpinchastesobreinterrogantepersonaje==0 && VariablesGlobales.pinchastesobreinterrogantepersonaje==0 && VariablesGlobales.contadordesactivaclickadossobreestanterias==0 && (VariablesGlobales.desactivaclickadossobreempleados==false))
			{
				// Only clicks with the mouse moving less than 0.2 per axis start the timer, so
				// that a pan of the camera is not read as a tap.
				if(Mathf.Abs(VariablesGlobales.mousespeedX)<0.2 && Mathf.Abs(VariablesGlobales.mousespeedY)<0.2)
				{
					
					AbrirMenuEmpleado=0.2f;
				}
				
				
				
			}else
			{
				activadapulsacionempleado=false;
			}
			// The request is always used up after one check, whatever the outcome, and the mouse
			// speed is reset for the next click.
			activadapulsacionempleado=false;
			VariablesGlobales.mousespeedX=0;
			VariablesGlobales.mousespeedY=0;
		}
	}
	
	
	
}
