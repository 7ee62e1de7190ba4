/*
 * Keeps the shared game state in VariablesGlobales for money, a split points counter, achievements
 * and the order table. It also spawns scene objects such as characters, the metro and floor dirt.
 * Money and points each keep a first part capped at 5 plus an overflow part. A halved shadow copy
 * (CONFIG2, CONFIG3, and CONFIG1 for DINEROACUMULADO) is re-derived after changes and used to pull
 * a value back when it runs too far above twice its shadow. Orders are rows of
 * VariablesGlobales.pedidos with a shelf id in column 0, -1 marking a free row, and product ids
 * from column 10 onward. EliminaPedidosCaducados walks these rows together with
 * VariablesGlobales.estanterias to drop stale orders and stock.
 */
using UnityEngine;

public partial class moduloscomunes : MonoBehaviour
{
	/// <summary>
	/// Raises the selected shelf's increment by 5, capped by column 4 of a brand row in marcas.
	/// That column must parse as an integer or int.Parse throws.
	/// </summary>
	public void AumentaIncrementoGeneroaComprar()
	{
		ActivaClickadoBoton();

        // Slot 10 of the selected shelf picks the brand row; -1 means the shelf has none, so the
        // current brand MarcaActual is used instead.
        int tipodegenero = VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 10];
        if (tipodegenero != -1)
        {
            topeincremento = int.Parse(VariablesGlobales.marcas[tipodegenero, 4]);
        }
        else
        {
		    topeincremento = int.Parse(VariablesGlobales.marcas[VariablesGlobales.MarcaActual,4]);
        }
        
		// Steps up and then undoes the step if it passes the cap. With cap 40, 40 becomes 45 and
		// then goes back to 40. A value already above the cap, such as 43, stays at 43.
		VariablesGlobales.IncrementoGeneroaComprar += 5;
		if (VariablesGlobales.IncrementoGeneroaComprar > topeincremento)
		{
			VariablesGlobales.IncrementoGeneroaComprar -= 5;
		}
		// Slot 11 stores the value on the shelf itself, so each shelf keeps its own increment.
		VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada,11] = VariablesGlobales.IncrementoGeneroaComprar;
		
        // These two globals ask the current shelf to display the new value.
        VariablesGlobales.fuerzamostrarrebajaestanteria = VariablesGlobales.estanteriaactual;
        VariablesGlobales.rebajaestanteriaamostrar = VariablesGlobales.IncrementoGeneroaComprar;

	}

	/// <summary>
	/// Lowers the increment by 5 with a floor of 20, and needs no brand lookup. For example, 22
	/// becomes 17 and is then clamped to 20.
	/// </summary>
	public void ReduceIncrementoGeneroaComprar()
	{
		ActivaClickadoBoton();
		
		VariablesGlobales.IncrementoGeneroaComprar -= 5;
		if (VariablesGlobales.IncrementoGeneroaComprar < 20)
		{
			VariablesGlobales.IncrementoGeneroaComprar = 20;
		}
		VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada,11] = VariablesGlobales.IncrementoGeneroaComprar;

        VariablesGlobales.fuerzamostrarrebajaestanteria = VariablesGlobales.estanteriaactual;
        VariablesGlobales.rebajaestanteriaamostrar = VariablesGlobales.IncrementoGeneroaComprar;
	}

    
    /// <summary>
    /// Credits the shelf's sale price through SumaDinero and to the daily profits, and marks the
    /// selected id as sold. When a cash register is sold, the register count drops by one, clamped
    /// at 0. Every order row tied to that shelf id is then cleared before returning to edit mode.
    /// </summary>
    public void VendeGenero()
    {
        SumaDinero(VariablesGlobales.precioventaestanteria);
        VariablesGlobales.BeneficiosDiarios += VariablesGlobales.precioventaestanteria;

        VariablesGlobales.vendeestanteria = VariablesGlobales.IdActualSeleccionado;

		if (VariablesGlobales.vendesunacaja == true)
		{
            VariablesGlobales.cajasregistradorasenescenario--;
  		    if (VariablesGlobales.cajasregistradorasenescenario < 0)
		    {
			    VariablesGlobales.cajasregistradorasenescenario = 0;
      		}
        }
        EliminaPedidoExistenteEstanteria(VariablesGlobales.IdActualSeleccionado);
        ActivaModoEdicion();
    }

    /// <summary>
    /// With 3 floors the mall cap is 2 + 60 = 62 and the scene cap is 124.
    /// </summary>
    public void CalculaGenteenEscenario()
    {
     VariablesGlobales.MaximoGenteenCentroComercial = 2 + (VariablesGlobales.NumerodePlantasTotales * 20);
     VariablesGlobales.MaximoGenteenEscenario = VariablesGlobales.MaximoGenteenCentroComercial * 2;   
    }

    /// <summary>
    /// Takes points from PUNTOSDEAGRADOB first, then from PUNTOSDEAGRADOA. It returns 0 when the
    /// cost is covered or on level 1, and 1 when the total is short. Example: A=5, B=3, cost 5
    /// gives sobra=2, so B=0 and A=3.
    /// </summary>
    public static int RestaPuntosdeAgrado(int puntosarestar)
	{
	    // A zero CONFIG3 means no shadow yet, so it is seeded from half of B. The integer division
	    // leaves a gap of at most 1 for odd B, far below the 50 threshold.
	    if (VariablesGlobales.CONFIG3 == 0)
	    {
	          VariablesGlobales.CONFIG3 = VariablesGlobales.PUNTOSDEAGRADOB / 2; 
	    }     
	    else
	    {
	        // If B exceeds twice the shadow by more than 50, B is reset to twice the shadow. With
	        // shadow 10 and B=80, dif is 60, so B becomes 20.
	        float dif = VariablesGlobales.PUNTOSDEAGRADOB - (VariablesGlobales.CONFIG3 * 2);
	        if (dif > 50f)
	        {
    	        Debug.Log("Detectado pirateria puntos de agrado de: " + VariablesGlobales.PUNTOSDEAGRADOB);
  	            VariablesGlobales.PUNTOSDEAGRADOB = Mathf.CeilToInt(VariablesGlobales.CONFIG3 * 2);
	        }
	    }   
	
	
	      // On level 1 nothing is charged, but the shadow check above still runs.
	      if (VariablesGlobales.NIVEL == 1)
         {
             return 0;
         }
      
      // On level 2 the cost drops by one whenever it is above 1, so 3 becomes 2 and 1 stays 1.
      if ((VariablesGlobales.NIVEL == 2) && (puntosarestar >1))
         {
           puntosarestar --;
         }
			float totaldebasedepuntos = VariablesGlobales.PUNTOSDEAGRADOA + VariablesGlobales.PUNTOSDEAGRADOB;
			if (totaldebasedepuntos >= puntosarestar)
			{
				if (VariablesGlobales.PUNTOSDEAGRADOB > puntosarestar)
				{
					VariablesGlobales.PUNTOSDEAGRADOB -= puntosarestar;
				}
				else
				{
					int sobra = puntosarestar - VariablesGlobales.PUNTOSDEAGRADOB;
					VariablesGlobales.PUNTOSDEAGRADOB = 0;
					VariablesGlobales.PUNTOSDEAGRADOA -= sobra;
				}
				// Refreshing the shadow after a legitimate decrease keeps the next call's check
				// from resetting B.
				VariablesGlobales.CONFIG3 = VariablesGlobales.PUNTOSDEAGRADOB / 2;
				return 0;
			}
			else
			{
				// When the total is short, both parts are zeroed and CONFIG3 keeps its old value.
				// The next check then sees a negative difference and changes nothing.
				VariablesGlobales.PUNTOSDEAGRADOA = 0;
				VariablesGlobales.PUNTOSDEAGRADOB = 0;
				return 1;
			}
	}

	/// <summary>
	/// Fills PUNTOSDEAGRADOA up to 5 and puts the rest in PUNTOSDEAGRADOB. Example: A=3, add 4
	/// gives sobra = 4 - 2 = 2, so A=5 and B=2.
	/// </summary>
	public static void SumaPuntosdeAgrado(int puntosasumar)
	{
	    if (VariablesGlobales.CONFIG3 == 0)
	    {
	          VariablesGlobales.CONFIG3 = VariablesGlobales.PUNTOSDEAGRADOB / 2; 
	    }     
	    else
	    {
	        float dif = VariablesGlobales.PUNTOSDEAGRADOB - (VariablesGlobales.CONFIG3 * 2);
	        if (dif > 50f)
	        {
    	        Debug.Log("Detectado pirateria puntos de agrado de: " + VariablesGlobales.PUNTOSDEAGRADOB);
  	            VariablesGlobales.PUNTOSDEAGRADOB = Mathf.CeilToInt(VariablesGlobales.CONFIG3 * 2);
	        }
	    }   
	
	
		// Once A is exactly 5, every added point goes into B.
		if (VariablesGlobales.PUNTOSDEAGRADOA == 5)
		{
            VariablesGlobales.PUNTOSDEAGRADOB += puntosasumar;
 		}
        else
        {
			if ((VariablesGlobales.PUNTOSDEAGRADOA + puntosasumar) <= 5)
			{
				VariablesGlobales.PUNTOSDEAGRADOA += puntosasumar;
			}
			else
			{
				int sobra = puntosasumar - (5 - VariablesGlobales.PUNTOSDEAGRADOA);
				VariablesGlobales.PUNTOSDEAGRADOA = 5;
				VariablesGlobales.PUNTOSDEAGRADOB = sobra;
			}
        }
       // The shadow follows every addition, so large legitimate gains are never pulled back on the
       // next call.
       VariablesGlobales.CONFIG3 = VariablesGlobales.PUNTOSDEAGRADOB / 2;
	}


	/// <summary>
	/// Applies the same split scheme with floats, taking from DINEROB before DINEROA. It returns 0
	/// on success, and 1 with no state change when A plus B is below the amount. Example: A=5,
	/// B=2.5, subtract 4 gives sobra=1.5, so B=0 and A=3.5.
	/// </summary>
	public static int RestaDinero(float dineroarestar)
	{
			float totaldebasededinero = VariablesGlobales.DINEROA + VariablesGlobales.DINEROB;
			if (totaldebasededinero >= dineroarestar)
			{
				if (VariablesGlobales.DINEROB > dineroarestar)
				{
					VariablesGlobales.DINEROB -= dineroarestar;
				}
				else
				{
					float sobra = dineroarestar - VariablesGlobales.DINEROB;
					VariablesGlobales.DINEROB = 0;
					VariablesGlobales.DINEROA -= sobra;
				}
				
				// The shadow comparison runs after the subtraction, uses a threshold of 1000 and
				// is skipped when JOBVERSION is true.
				if (VariablesGlobales.JOBVERSION == false)
                {
                    if (VariablesGlobales.CONFIG2 == 0)
                    {
                        VariablesGlobales.CONFIG2 = VariablesGlobales.DINEROB / 2;
                    }
                    else
                    {
                        float dif = VariablesGlobales.DINEROB - (VariablesGlobales.CONFIG2 * 2);
                        if (dif > 1000f)
                        {
                            Debug.Log("ajustado pirateo DINEROB de: " + VariablesGlobales.DINEROB + " por: " + VariablesGlobales.CONFIG2 * 2);
                            VariablesGlobales.DINEROB = VariablesGlobales.CONFIG2 * 2;
                        }
                    }
                }

				// The shadow is refreshed whether or not the check ran, so it always matches the
				// new B.
				VariablesGlobales.CONFIG2 = VariablesGlobales.DINEROB / 2;
            	return 0;
			}
			else
			{
				return 1;
			}
	}

	/// <summary>
	/// Runs the shadow checks before adding money. B is compared with twice CONFIG2 (threshold
	/// 3000), and A is clamped to 5. The amount then fills A up to 5 and overflows into B. Example:
	/// A=4, add 10 gives sobra=9, so A=5 and B=9.
	/// </summary>
	public static void SumaDinero(float dineroasumar)
	{
				if (VariablesGlobales.JOBVERSION == false)
                {
				if (VariablesGlobales.CONFIG2 == 0)
				{
                    VariablesGlobales.CONFIG2 = VariablesGlobales.DINEROB / 2;
				}
				else
				{
                    float dif = VariablesGlobales.DINEROB - ((VariablesGlobales.CONFIG2 * 2));
                    if (dif > 3000f)
                    {
                        Debug.Log("ajustado pirateo DINEROB de: " + VariablesGlobales.DINEROB + " por: " + VariablesGlobales.CONFIG2 * 2);
			            VariablesGlobales.DINEROB = VariablesGlobales.CONFIG2 * 2;
                    }
                }

                    // A above its cap of 5 is pulled back to 5 before the addition.
                    if (VariablesGlobales.DINEROA > 5f)
                    {
                        Debug.Log("ajustado pirateo DINEROA de: " + VariablesGlobales.DINEROA);
                        VariablesGlobales.DINEROA = 5;
                    }


                }

                // Exact float equality works because every path that fills A assigns exactly 5.
                if (VariablesGlobales.DINEROA == 5)
				{
    				VariablesGlobales.DINEROB += dineroasumar;
				}
				else
				{
					if ((VariablesGlobales.DINEROA + dineroasumar) <= 5)
					{
						VariablesGlobales.DINEROA += dineroasumar;
					}
					else
					{
						float sobra = dineroasumar - (5 - VariablesGlobales.DINEROA);
						VariablesGlobales.DINEROA = 5;
						VariablesGlobales.DINEROB = sobra;
					}
				}

                // DINEROACUMULADO has its own shadow CONFIG1, checked before the addition with a
                // 3000 threshold.
                if (VariablesGlobales.JOBVERSION == false)
                {
                    if (VariablesGlobales.CONFIG1 == 0)
                    {
                        VariablesGlobales.CONFIG1 = VariablesGlobales.DINEROACUMULADO / 2;
                    }
                    else
                    {
                        float dif = VariablesGlobales.DINEROACUMULADO - (VariablesGlobales.CONFIG1 * 2);
                        if (dif > 3000f)
                        {
                            Debug.Log("ajustado pirateo DINEROACUMULADO de: " + VariablesGlobales.DINEROACUMULADO + " por: " + VariablesGlobales.CONFIG1 * 2);
                            VariablesGlobales.DINEROACUMULADO = VariablesGlobales.CONFIG1 * 2;
                        }
                    }
                }

                // The accumulated total grows by the full amount, regardless of how it was split
                // between A and B.
                VariablesGlobales.DINEROACUMULADO += dineroasumar;

				// Both shadows are refreshed last, so the next call compares against values that
				// already include this gain.
				VariablesGlobales.CONFIG2 = VariablesGlobales.DINEROB / 2;
            	VariablesGlobales.CONFIG1 = VariablesGlobales.DINEROACUMULADO / 2;
	}


	
	/// <summary>
	/// Buys the floor number held in plantaacomprar only if A plus B covers the price. The floor
	/// count is set to that number rather than increased, the state is saved and the people caps
	/// are recalculated. Without enough money it raises mensajenodinero and plays a different
	/// sound.
	/// </summary>
	public void CompraPlanta()
	{
			float totaldebasededinero = VariablesGlobales.DINEROA + VariablesGlobales.DINEROB;
			if (totaldebasededinero >= VariablesGlobales.preciodecompradeplanta)
			{
			  RestaDinero(VariablesGlobales.preciodecompradeplanta);
			  VariablesGlobales.NumerodePlantasTotales = VariablesGlobales.plantaacomprar;
			  // Saving goes through the moduloscomunes component on the LevelControl object, not
			  // through this instance.
			  GameObject.Find("LevelControl").GetComponent<moduloscomunes>().GuardaPlayerPrefsenFicheroGUAR();
              CalculaGenteenEscenario();

              // The thresholds add up, so buying floor 6 requests achievements 10, 12 and 17.
              // ActivaLogroConseguido ignores any that are already unlocked.
              if (VariablesGlobales.plantaacomprar >= 2)
              {
                  ActivaLogroConseguido(10);
              }
             if (VariablesGlobales.plantaacomprar >= 4)
             {
                 ActivaLogroConseguido(12);
             }
             if (VariablesGlobales.plantaacomprar >= 6)
             {
                 ActivaLogroConseguido(17);
             }
             if (VariablesGlobales.plantaacomprar >= 8)
             {
                 ActivaLogroConseguido(21);
             }
             if (VariablesGlobales.plantaacomprar >= 10)
             {
                 ActivaLogroConseguido(24);
             }

                // Each purchase instantiates a fresh sound object from Resources at the FX volume.
                objetosonido = (GameObject)Instantiate(Resources.Load("AUDIOcash2"));
                sonido = objetosonido.GetComponent<AudioSource>();
                audioclipsonido = sonido.clip;
                sonido.volume = VariablesGlobales.VOLUMENFX;
                sonido.Play();
            }
			else
			{
				VariablesGlobales.mensajenodinero = true;
				objetosonido = (GameObject)Instantiate(Resources.Load("AUDIOnomoney"));
				sonido = objetosonido.GetComponent<AudioSource>();
				audioclipsonido = sonido.clip;
				sonido.Play();
			}
	}
	
	
	/// <summary>
	/// Fills the three tipodegenero slots used by other code, with "-" marking an unused slot.
	/// </summary>
	public static void ProductosqueEnglobanvariostiposdeproductos()
	{
		//PRODUCTOS QUE CONSTAN DE DIFERENTES TIPOS DE PRODUCTOS SE HA DESARROLLADO UNA LOGICA QUE INTENTA ABARCAR TANTO SI SE TRATA DE <//PRODUCTOS PICADOS/CRUDOS O N

		if ((VariablesGlobales.CategoriaActual==1) & (VariablesGlobales.TipodeGeneroActual==4)) 
		{
			//esta o no picado (segundo parametro)
			VariablesGlobales.tipodegenero1 = "1";
			VariablesGlobales.tipodegenero2 = "2";
			VariablesGlobales.tipodegenero3 = "-";		
		}
		else
		{
			// Any other category and type pair gets a single slot holding the numeric type as
			// text.
			VariablesGlobales.tipodegenero1 = VariablesGlobales.TipodeGeneroActual.ToString();
			VariablesGlobales.tipodegenero2 = "-";
			VariablesGlobales.tipodegenero3 = "-";
		}
	}


    /// <summary>
    /// Unlocks an achievement only on its first transition from "0" to "1" in column 2, so repeat
    /// calls do nothing. RecogeLogro later moves it to "2". Nothing happens while VisitaActivada is
    /// true.
    /// </summary>
    public static void ActivaLogroConseguido(int numerodelogro)
    {
      if (VariablesGlobales.VisitaActivada == true)
      { return; }

      if (VariablesGlobales.logros[numerodelogro,2]=="0")
      {
        VariablesGlobales.logros[numerodelogro,2]="1";
        // Records which achievement changed so the achievement display can refresh.
        VariablesGlobales.actualizalogros = numerodelogro; 

            if (VariablesGlobales.STEAMINICIALIZADO)
            {
                ActivaAchievementSteam(numerodelogro);
            }
        }
    }

    /// <summary>
    /// Builds the Steam achievement key by zero-padding the number to two digits. 7 becomes
    /// NEW_ACHIEVEMENT_07 and 24 becomes NEW_ACHIEVEMENT_24.
    /// </summary>
    public static void  ActivaAchievementSteam(int num)
    {
      //segun el  num de logro y con el identificador dado en el panel de control de steam del logro activarlo
       string nlogro =  string.Empty; 
       
       if (num < 10)
       {
          nlogro = "0" + num.ToString();
       }
       else
       {
         nlogro = num.ToString();
       }
       // SteamManager.Initialized is checked again here, so direct callers also skip Steam when it
       // is not ready.
       if (SteamManager.Initialized) 
	   {
		   string nombredelalogo = string.Format("NEW_ACHIEVEMENT_{0}", nlogro.ToString());   
		   Steamworks.SteamUserStats.SetAchievement(nombredelalogo);
		   // StoreStats sends the achievement change to Steam after SetAchievement.
		   Steamworks.SteamUserStats.StoreStats();
		   
		   // GetAchievement writes the unlock state into active through the out parameter. The log
		   // prints the call's success flag.
		   bool active = true;
		   Debug.Log(nombredelalogo +": "+ Steamworks.SteamUserStats.GetAchievement(nombredelalogo, out active));
		}  
		
    }
 
    /// <summary>
    /// Plays the reward sound, marks the achievement as collected ("2") and credits its reward from
    /// column 1 through SumaDinero and the daily achievement profits.
    /// </summary>
    public void RecogeLogro(int numerodelogro)
	{
	    objetosonido = (GameObject)Instantiate(Resources.Load("AUDIOcash2"));
        sonido = objetosonido.GetComponent<AudioSource>();
        audioclipsonido = sonido.clip;
        sonido.volume = VariablesGlobales.VOLUMENFX;
        sonido.Play();
	    VariablesGlobales.logros[numerodelogro,2]="2";
	
	
	    VariablesGlobales.actualizalogros = numerodelogro;
	    // Column 1 is parsed as a float here and as an int below, so it must hold integer text.
	    // Otherwise the int.Parse throws after the money has already been added.
	    SumaDinero(float.Parse(VariablesGlobales.logros[numerodelogro,1]));
	    VariablesGlobales.BeneficiosDiariosLogros += int.Parse(VariablesGlobales.logros[numerodelogro,1]);
	    
	    
	}


	/// <summary>
	/// These wrappers pass the quantity through the CantidadGeneroaComprar global rather than as a
	/// parameter.
	/// </summary>
	public void CompraGenero1()
	{
		VariablesGlobales.CantidadGeneroaComprar = 1;
		CompraGenero();
	}
	
	public void CompraGenero5()
	{
		VariablesGlobales.CantidadGeneroaComprar = 5;
		CompraGenero();
	}



    /// <summary>
    /// Counts product entries in every order row whose shelf id matches this shelf. If that count
    /// is positive and no larger than the stock in slot 16, stock is trimmed down to exactly that
    /// count. The request date in slot 17 is then cleared and the shelf is flagged for display.
    /// </summary>
    public void EliminaProductosCaducadosEnPeticiondeEstanteria(int i,int j)
    { //ELIMINA PRODUCTOS DOBLADOS POR PEDIDOS NO REMOVIDOS EN LA ESTANTERIA
   
     int productosenpedidos = 0;
     
     for (int k = 0; k < VariablesGlobales.longitudmatrizpedidos; k++)
     {
        
        if (VariablesGlobales.pedidos[k,0] == VariablesGlobales.estanterias[i,j,0])
        {
           // Product ids start at column 10, so earlier columns such as day, hour and location are
           // not counted.
           for (int c = 10; c < VariablesGlobales.longitudmatrizpedidos; c++)
           {
              if (VariablesGlobales.pedidos[k,c] != -1)
              {
                 productosenpedidos += 1;
              }
           }
        }

     }
     
     if (productosenpedidos > 0)
     {
       if (productosenpedidos > VariablesGlobales.estanterias[i,j,16])
       {
          // When orders list more products than the shelf holds, nothing is changed.
          return;
       }
	   //RETIRA STOCK PEDIDO PARA LA ESTANTERIA
       int eliminasstock = VariablesGlobales.estanterias[i,j,16] - productosenpedidos;

	   VariablesGlobales.estanterias[i,j,16] -= eliminasstock;
       VariablesGlobales.estanterias[i,j,17] = -1; //PONE LA FECHA DE PETCION DEL PRODUCTO A -1
       string nomestanteria = CalculaNombreEstanteriaMedianteIdentificador(VariablesGlobales.estanterias[i,j,0]);
       VariablesGlobales.fuerzamostradogenerocomprado = nomestanteria;
       Debug.Log("Eliminados estado de petición de productos de la estanteria: " + nomestanteria );

      }
	  
     
     
    }



    /// <summary>
    /// Locates the shelf from columns 3 and 4 (floor and cell) of order row i, and removes the
    /// given quantity from its slot 16 stock.
    /// </summary>
    public void EliminaProductoEnPeticiondeEstanteria(int i,int cantidadpedidopendienteaeliminar)
    {   //QUITA UN PEDIDO Y LO ANULA
      
        int stocktotalestanteria = VariablesGlobales.estanterias[VariablesGlobales.pedidos[i,3],VariablesGlobales.pedidos[i,4],16];//PRODUCTOS EN LA ESTANTERIA
        if (stocktotalestanteria >= cantidadpedidopendienteaeliminar)
        {
         // retira productos ejem: 3 productos, cantidad a retirar 1, se queda con 2
         VariablesGlobales.estanterias[VariablesGlobales.pedidos[i,3],VariablesGlobales.pedidos[i,4],16] = stocktotalestanteria - cantidadpedidopendienteaeliminar;  
        }
        else
        {
         // hay mas producto a retirar que en la estanteria
         VariablesGlobales.estanterias[VariablesGlobales.pedidos[i,3],VariablesGlobales.pedidos[i,4],16] = 0;      
        }
        
        // The display name comes from the shelf id in column 0 of the order row.
        string nomestanteria = CalculaNombreEstanteriaMedianteIdentificador(VariablesGlobales.pedidos[i,0]);
        VariablesGlobales.fuerzamostradogenerocomprado = nomestanteria;
        Debug.Log("Eliminados productos de la estanteria: " + nomestanteria );
    }


    /// <summary>
    /// Runs three cleanup passes. First it expires old orders with status 0 or 2 and removes their
    /// storage boxes and requested stock. Next it removes storage boxes when type 29 shelves report
    /// more items in slot 8 than there are status 2 orders. Finally it trims requested stock on
    /// shelves whose request date is too old.
    /// </summary>
    public void EliminaPedidosCaducados()
    {
         int diasparacaducarpedidos = 2; //PEDIDOS MAXIMO CON 2 DIAS DE ANTELACION
         
         
        for (int l = 0; l < VariablesGlobales.pedidosmaximos; l++)
        {
           if ((VariablesGlobales.pedidos[l,5] == 2) || (VariablesGlobales.pedidos[l,5] == 0))    // 2 reclamado 1 entregado 0 venta
           {
               // An order made on day 10 is kept on day 12 (difference 2) and expires on day 13
               // (difference 3).
               int diferencia = VariablesGlobales.DIA - VariablesGlobales.pedidos[l,1];
               if (diferencia > diasparacaducarpedidos)
               {
                   if (VariablesGlobales.pedidos[l,7] != -1)
                   { //si el pedido tuviera asociado cajas en un almacen eliminaria primero estas cajas

                     // Columns 8 and 9 overwrite the selection globals before EliminaCajadeAlmacen
                     // is called, replacing whatever selection was active.
                     VariablesGlobales.PlantaSeleccionada = VariablesGlobales.pedidos[l,8];
                     VariablesGlobales.CasillaSeleccionada = VariablesGlobales.pedidos[l,9];

                     EliminaCajadeAlmacen(VariablesGlobales.pedidos[l,7]); //lo normal es que no aya cajas ya que el pedido desaparece pero es por si alguna de estas estubiera con la caja> seria un tema de seguridad
                   }

                   if (VariablesGlobales.pedidos[l,0] != -1)
                   {       //si el pedido tuviera asociado stock en estanterias elimina ese stock 
                     
                      bool existenpedidos = CompruebaExistenciaPedido(VariablesGlobales.pedidos[l,0]);
                      if (existenpedidos == true)
                      {
                         // Stock must be removed before EliminaPedido clears the row, because the
                         // removal reads columns 3, 4 and 10 onward of row l.
                         EliminaPeticionGeneroExistenteEnEstanteria(l);
                      }                   
                   }
                    Debug.Log("ELIMINADO PEDIDO CADUCADO: " + l + " de la estanteria: " + VariablesGlobales.pedidos[l,0] + " en almacen: " + VariablesGlobales.pedidos[l,7]);
                    EliminaPedido(l);   
               }
           }           
        }
        
       //COMPRUEBA SI EN LAS ESTANTERIAS EXISTEN PRODUCTOS EN PETICION QUE NO SE ASIGNARON A UN PEDIDO CREADO, LO QUE SUPONDRIA ELIMINARLOS
        
      int contadorestanteriasconrecogidapendiente = 0;
      
      //CAJAS EXISTENTES EN ESTANTERIAS SIN ASIGNAR UN PEDIDO REALIZADO
	  //EDIFICIOS 29 SON ESTANTERIAS
		 for (int i = 1; i < VariablesGlobales.NumerodePlantasTotales + 1; i++)
		 {
				 // Floors 1 through NumerodePlantasTotales are scanned across limiteplantas * 2
				 // cells each, so floor 0 is skipped.
				 for (int j = 0; j < VariablesGlobales.limiteplantas * 2; j++)
				 {				  
				  if ((VariablesGlobales.estanterias[i, j, 4] == 29) && ( VariablesGlobales.estanterias[i, j, 12] == 0)) 				  
				  {
				      contadorestanteriasconrecogidapendiente += VariablesGlobales.estanterias[i,j,8];
				  }
				 }
         }
        
        // Only rows with status 2 count as active orders here.
        int contadorpedidosactivos = 0;
        for (int k = 0; k < VariablesGlobales.longitudmatrizpedidos; k++)
        {
           if (VariablesGlobales.pedidos[k,5] == 2)
           {
              contadorpedidosactivos += 1;
           }

        }
         
         
        if (contadorestanteriasconrecogidapendiente > contadorpedidosactivos)
        {
          // Example: 5 pending items against 3 active orders repeats the full shelf scan 2 times.
          int bucle = contadorestanteriasconrecogidapendiente - contadorpedidosactivos;
          for (int j = 0; j < bucle; j++)
		  {
            
            for (int i = 1; i < VariablesGlobales.NumerodePlantasTotales + 1; i++)
		    {
				for (int k = 0; k < VariablesGlobales.limiteplantas * 2; k++)
				{				  
				   if ((VariablesGlobales.estanterias[i, k, 4] == 29) && ( VariablesGlobales.estanterias[i, k, 12] == 0)) 				  
				   {
				       int nproductosaeliminarenestanteria = VariablesGlobales.estanterias[i,k,8]; 
				       if (nproductosaeliminarenestanteria > 0)
				       {
					      int pedidosasignadosporidestanteria = 0;
						  //CONMPRUEBA CUANTAS CAJAS YA TIENE ASIGNADO UN PEDIDO MEDIANTE EL ID DE ESTANTERIA, a la que faltaria luego comprobar si la caja ya esta asignada a un pedido en curso
				          for (int l = 0; l < VariablesGlobales.longitudmatrizpedidos; l++)
						  {
						     if (VariablesGlobales.pedidos[l,0] == VariablesGlobales.estanterias[i,k,0])
						     {
							    pedidosasignadosporidestanteria++; 
						     }
						  }
						  
						  // A box is removed only when the shelf's slot 8 count is higher than the
						  // number of order rows carrying its id.
						  if (nproductosaeliminarenestanteria > pedidosasignadosporidestanteria)
						  {  //ELIMINA LA ESTANTERIA   
                             
                             VariablesGlobales.PlantaSeleccionada = i;
                             VariablesGlobales.CasillaSeleccionada = k;
                             
						     EliminaCajadeAlmacen(VariablesGlobales.estanterias[i,k,0]);
						   
						  }
				
				       }
				   }			   
				}
			}
          }
        }
    
    //TAMBIEN HAY QUE ELIMINAR PRODUCTOS EN PETICION SIN CAJAS ASIGNADAS
    for (int i = 1; i < VariablesGlobales.NumerodePlantasTotales + 1; i++)
		 {
				for (int j = 0; j < VariablesGlobales.limiteplantas * 2; j++)
				{				  
				   // Requires stock in slot 16, a zero slot 12 and a set request date in slot 17.
				   // The same two-day window as the orders then applies.
				   if ((VariablesGlobales.estanterias[i, j, 16]>0) && ( VariablesGlobales.estanterias[i, j, 12] == 0) && (VariablesGlobales.estanterias[i,j,17]>0)) 				  
				   {
				      int diferencia = VariablesGlobales.DIA - VariablesGlobales.estanterias[i,j,17];
                      if (diferencia > diasparacaducarpedidos)
                      {
                          EliminaProductosCaducadosEnPeticiondeEstanteria(i,j);
                      }
                   }
                }
         }


    }
    
    
    /// <summary>
    /// Counts the used product columns (from 10 on) in order row i and removes that many items from
    /// the shelf. Nothing happens when the row lists no products.
    /// </summary>
    public void EliminaPeticionGeneroExistenteEnEstanteria(int i)
    {
      int pedidos = 0;
      for (int j = 10; j < VariablesGlobales.longitudmatrizpedidos; j++)
      {
        if (VariablesGlobales.pedidos[i,j] != -1) 
        {
          pedidos++;
        }
      }
     
     if (pedidos > 0)
     {
       EliminaProductoEnPeticiondeEstanteria(i,pedidos);
      }
            
     
     
    }
    
    
    /// <summary>
    /// Returns true on the first row whose column 0 holds the id. Passing -1 would match any free
    /// row, so callers check for -1 first.
    /// </summary>
    public bool CompruebaExistenciaPedido(int IdEstanteria)
    {
       for (int a=0; a < VariablesGlobales.longitudmatrizpedidos; a++)
       {
          if (VariablesGlobales.pedidos[a,0] == IdEstanteria)
          {
             return true;
          }
       }
      
      return false;
    }


    /// <summary>
    /// Clears every row tied to the shelf id, not just the first one.
    /// </summary>
    public void EliminaPedidoExistenteEstanteria(int idestant)
    {
          for (int a=0; a < VariablesGlobales.pedidosmaximos; a++)
          {
             if (VariablesGlobales.pedidos[a,0] == idestant) 
             {
                 EliminaPedido(a);
             }
          }
    
    }
    
    /// <summary>
    /// Setting every column to -1 frees the row, so CreaPedido's second loop can reuse it.
    /// </summary>
    public void EliminaPedido(int indicepedido)
    {
       for (int a=0; a < VariablesGlobales.longitudmatrizpedidos; a++)
       {
         VariablesGlobales.pedidos[indicepedido,a] = -1;
       }
    
    }

    /// <summary>
    /// First looks for an open row (status 0) for the same shelf. If found, it refreshes the day,
    /// hour and location and appends the product to the first free column from 10. If no such row
    /// has room, the first free row gets a full new order with the product in column 10. When every
    /// row is taken, nothing is recorded.
    /// </summary>
    public void CreaPedido(int idestant,int idproducto,int marca,int planta,int casilla)
    {
       for (int a=0; a < VariablesGlobales.pedidosmaximos; a++)
       {
         if ((VariablesGlobales.pedidos[a,0] == idestant) && (VariablesGlobales.pedidos[a,5] == 0))
         { //ACTUALIZA FECHA PEDIDO
             
            VariablesGlobales.pedidos[a,1] = VariablesGlobales.DIA;
            // The hour is floored, so 14.7 is stored as 14.
            VariablesGlobales.pedidos[a,2] = Mathf.FloorToInt(VariablesGlobales.HORA);

            VariablesGlobales.pedidos[a,3] = planta;
            VariablesGlobales.pedidos[a,4] = casilla;
            
            for (int j = 10; j < VariablesGlobales.longitudmatrizpedidos; j++)
            {
               if (VariablesGlobales.pedidos[a,j]==-1)
               {
                 VariablesGlobales.pedidos[a,j] = idproducto;
                 return;
               }
            }
         }
       
       }

       for (int a=0; a < VariablesGlobales.pedidosmaximos; a++)
       {
         if (VariablesGlobales.pedidos[a,0] == -1)
         {
            VariablesGlobales.pedidos[a,0] = idestant;
            VariablesGlobales.pedidos[a,1] = VariablesGlobales.DIA;
            VariablesGlobales.pedidos[a,2] = Mathf.FloorToInt(VariablesGlobales.HORA);

            VariablesGlobales.pedidos[a,3] = planta;
            VariablesGlobales.pedidos[a,4] = casilla;

            VariablesGlobales.pedidos[a,5] = 0;
            VariablesGlobales.pedidos[a,6] = marca;
            VariablesGlobales.pedidos[a,7] = -1; //identificador unico caja en almacen > al ser creado no hay asociada una caja de almacen
            VariablesGlobales.pedidos[a,8] = -1; 
            VariablesGlobales.pedidos[a,9] = -1; 
            VariablesGlobales.pedidos[a,10] = idproducto;
            return;
         }
       }
       
    }

  /// <summary>
  /// Random.Range with ints excludes 8, so values run from 0 to 7. Values 0 to 4 pick one of five
  /// prefabs, and 5, 6 and 7 all fall to the default, giving it a 3-in-8 chance.
  /// </summary>
  public static void CreaPersonaje(float posx = 0, float posy = 0, bool creadopersonajeenparking = false)
  {
    int personaje = Random.Range(0,8);
    GameObject personajec = null;
    
	switch (personaje)
	{
	case 0:
	    personajec = (GameObject)Instantiate(Resources.Load("chica3"));
	    break;
	case 1:
		personajec = (GameObject)Instantiate(Resources.Load("chica4"));
	    break;
	case 2:
		personajec = (GameObject)Instantiate(Resources.Load("chica5"));
	    break;
	case 3:
		personajec = (GameObject)Instantiate(Resources.Load("chica6"));
	    break;
	case 4:
		personajec = (GameObject)Instantiate(Resources.Load("chica7"));
	    break;
	default:
		personajec = (GameObject)Instantiate(Resources.Load("chico3"));
	    break;
	}
	
	VariablesGlobales.GenteenEscenario += 1;

    if (creadopersonajeenparking == true)
    {
      VariablesGlobales.creadopersonajeenparking = true; 
    }

	Animator animacionpersonaje;
	// Each prefab needs an Animator in its hierarchy. Its speed is set to 0, so the animation
	// starts frozen.
	animacionpersonaje = personajec.GetComponentInChildren<Animator>(); 
	animacionpersonaje.speed = 0;
	
	// A position of (0,0) means "keep the prefab's position", so a character cannot be placed
	// exactly at the origin through this call.
	if ((posx != 0) || (posy != 0))
	{
	    personajec.transform.position = new Vector3(posx,posy,0);
	}
	
	
	
  }

	
	/// <summary>
	/// Viewport coordinates run from 0 to 1 across the main camera's view. The strict comparisons
	/// treat a pivot exactly on an edge as not visible, and only the object's pivot is tested.
	/// </summary>
	public static bool ObjetoEsVisibleaCamara(GameObject objeto)
	{
		Vector3 screenPos = Camera.main.WorldToViewportPoint(objeto.transform.position);
		if (screenPos.x > 0f && screenPos.x < 1f && screenPos.y > 0f && screenPos.y < 1f)
		{
		   return true;
		}
		return false;
	} //fin de ObjetoEsVisibleaCamara



/// <summary>
/// Stores the line id in a global before instantiating the metro prefab and playing its arrival
/// sound. It always returns true.
/// </summary>
public static bool CreaMetro(int numerolinea)
{
	
     VariablesGlobales.IdLineaMetroActual = numerolinea;
	
     GameObject Metroc = (GameObject)Instantiate(Resources.Load("coches/metro1")); 
		
	 GameObject objetosonido = (GameObject)Instantiate(Resources.Load("AUDIOmetrollega"));
     AudioSource sonido = objetosonido.GetComponent<AudioSource>();
     AudioClip audioclipsonido = sonido.clip;
     sonido.volume = VariablesGlobales.VOLUMENFX;
     sonido.Play();

	return true;
}



/// <summary>
/// Reads the slot index from characters 4 to 6 of the object name, so "BOLA012T3" gives slot 12.
/// The name must be at least 7 characters long or Substring throws. The object is destroyed only
/// when its slot is still filled.
/// </summary>
public static void EliminaBoladePapel(GameObject objeto,string nombre)
{

string identabola = nombre.Substring(4,3);
int iden = int.Parse(identabola);

if (VariablesGlobales.bolasdepapel[iden,0] != string.Empty)
{
	VariablesGlobales.bolasdepapel[iden,0] = string.Empty;
    VariablesGlobales.bolasdepapel[iden,1] = string.Empty;
    VariablesGlobales.bolasdepapel[iden,2] = string.Empty;
    VariablesGlobales.bolasdepapel[iden,3] = string.Empty; 
    VariablesGlobales.bolasdepapel[iden,4] = string.Empty; 
	VariablesGlobales.BOLASDEPAPEL -= 1;
	// The counter is clamped at zero so repeated removals cannot push it negative.
	if (VariablesGlobales.BOLASDEPAPEL < 0)
	{
	  VariablesGlobales.BOLASDEPAPEL = 0;
	}
	Destroy(objeto);
	
}	
}

/// <summary>
/// tiposuciedad must be 0 to 4; any other value leaves boladeplpapelc null and the position
/// assignment below throws. The new object is recorded in the first empty slot and named after that
/// slot.
/// </summary>
public static void CreaBoladePapel(int tiposuciedad,float posx,float posy,int planta)
{
	GameObject boladeplpapelc = null;
	switch (tiposuciedad)
	{
        case 0:
		   boladeplpapelc = (GameObject)Instantiate(Resources.Load("boladepapel"));
		   break;
        case 1:
        
          	boladeplpapelc = (GameObject)Instantiate(Resources.Load("platano"));
        
		   break;
        case 2:
        
           boladeplpapelc = (GameObject)Instantiate(Resources.Load("caca"));
             
		   break;    
        case 3:
        
           boladeplpapelc = (GameObject)Instantiate(Resources.Load("pipi"));
         
		   break;    
         case 4:
        
           boladeplpapelc = (GameObject)Instantiate(Resources.Load("charcodeagua"));
           // The water puddle gets independent random x and y scales between 0.8 and 1.2.
           boladeplpapelc.transform.localScale = new Vector3((Random.Range(0.8f, 1.2f)),(Random.Range(0.8f, 1.2f)),1);
		   break;    
    }
     
	boladeplpapelc.transform.position = new Vector3(posx,posy,0);
	
    
    VariablesGlobales.BOLASDEPAPEL += 1;

	for (int i = 0; i < VariablesGlobales.bolasdepapelmaximas; i++)
	{
		if (VariablesGlobales.bolasdepapel[i,0] == string.Empty)
		{
		   VariablesGlobales.bolasdepapel[i,0] = tiposuciedad.ToString();	
           VariablesGlobales.bolasdepapel[i,1] = posx.ToString();
           VariablesGlobales.bolasdepapel[i,2] = posy.ToString();
           VariablesGlobales.bolasdepapel[i,3] = planta.ToString();

		   // Columns from 4 onward are cleared so values from an earlier occupant of the slot do
		   // not remain.
		   for (int j = 4; j < VariablesGlobales.longitudmatrizbolasdepapel; j++)
           {
            VariablesGlobales.bolasdepapel[i,j] = string.Empty;
           }
           
           
           string nombrebs = string.Empty;
           // The index is padded to three digits (5 becomes "005", 42 becomes "042") so
           // EliminaBoladePapel can read it back with Substring(4,3).
           if (i > 99) 
           {
              nombrebs = i.ToString();
           }
           else
           {        
            if (i > 9)
            {
               nombrebs = "0" + i.ToString();
            }
            else
            {
               nombrebs = "00" + i.ToString();
            }
           }
           
           boladeplpapelc.name = "BOLA" + nombrebs + "T" + tiposuciedad.ToString();//Formato BOLA + ubicacion en la matriz + T + tipo de suciedad
           break;
		}
	}



}



}
