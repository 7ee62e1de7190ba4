/*
 * Keeps each shelf's stock, pending orders and contents in step with the shared VariablesGlobales
 * arrays as goods are bought, delivered and removed, and builds the padded text identifiers used
 * for shelves, doors and stairs. A purchase first takes money and raises the shelf's pending count
 * while creating one order per unit, and the shelf's stock column rises only when
 * RepartidorReponeGenero runs for a delivered order. EliminaCajadeAlmacen takes one unit back off
 * the stock and off the shelf's content string. Most methods read the selected floor and slot from
 * PlantaSeleccionada and CasillaSeleccionada rather than from parameters, so callers must set
 * those first. CopiaSEG0enSEG copies each existing save file of the current game to a name ending
 * in SEG.
 */
using UnityEngine;
using TMPro;
using System.IO;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class moduloscomunes : MonoBehaviour {

	/// <summary>
	/// Finds the shelf whose column 0 equals identifestanteria, copies its category, capacity and
	/// stock into the shared globals, then turns the fill level into percentage tiers and calls
	/// ActivaProducto once for each tier reached, using the floor and slot read from the shelf row.
	/// </summary>
	public void FuerzaMostrarGeneroEstanteria(int identifestanteria, GameObject ItemPrefab)
	{
		// Set when the shelf is found, so the outer floor loop also stops after the inner break.
		bool boolsalidadebucle = false;
		// Stays 0 when no shelf matches, which makes the display step below do nothing.
		int localcapacidadestanteria = 0;

		int localplantaestanteria = -1;
		int localcasillaestanteria = -1;


		// Floors are scanned from 1 to NumerodePlantasTotales inclusive, and each floor from slot
		// 0 to limiteplantas * 2 - 1.
		for (int i = 1; i < VariablesGlobales.NumerodePlantasTotales+1; i++)
		{
			for (int j = 0; j < VariablesGlobales.limiteplantas * 2; j++)
			{
				if (VariablesGlobales.estanterias[i, j, 0] == identifestanteria)
				{
					VariablesGlobales.CategoriaActual = VariablesGlobales.estanterias[i, j, 4];
					localcapacidadestanteria = VariablesGlobales.estanterias[i, j, 7];
					VariablesGlobales.cantidadactualgeneroestanteria = VariablesGlobales.estanterias[i, j, 8];
					VariablesGlobales.capacidadactualestanteria = VariablesGlobales.estanterias[i, j, 7];


					// Columns 1 and 2 of the matched row supply the floor and slot passed to every
					// ActivaProducto call.
					localplantaestanteria = VariablesGlobales.estanterias[i, j, 1];
					localcasillaestanteria = VariablesGlobales.estanterias[i, j, 2];



					boolsalidadebucle = true;
					break;
				}                        
			}
			if (boolsalidadebucle == true)
			{
				break;
			}            
		}



		// The capacity check also keeps the division below from dividing by zero, since
		// capacidadactualestanteria was copied from the same column.
		if (localcapacidadestanteria > 0 && ItemPrefab!=null)
		{
			// Both operands are ints, so the percentage is truncated before it becomes a float: 3
			// units in a capacity of 7 gives 300 / 7 = 42, not 42.86.
			float calculoporcentaje = VariablesGlobales.cantidadactualgeneroestanteria * 100 / VariablesGlobales.capacidadactualestanteria;
			// A capacity-5 shelf has its percentage halved, so a full one reaches 100 / 2 = 50 and
			// 3 units give 60 / 2 = 30, showing the 10 to 30 tiers.
			if (VariablesGlobales.capacidadactualestanteria == 5)
			{
				calculoporcentaje = calculoporcentaje / 2;
			}

			// Tiers add up: a shelf at 42 activates the 10, 20, 30 and 40 groups in turn, each a
			// separate ActivaProducto call.
			if (calculoporcentaje >= 10)
			{
				ActivaProducto(p10, p10B, p10C, p10D, calculoporcentaje, localplantaestanteria, localcasillaestanteria);
			}

			if (calculoporcentaje >= 20)
			{
				ActivaProducto(p20, p20B, p20C, p20D, calculoporcentaje, localplantaestanteria, localcasillaestanteria);
			}

			if (calculoporcentaje >= 30)
			{
				ActivaProducto(p30, p30B, p30C, p30D, calculoporcentaje, localplantaestanteria, localcasillaestanteria);
			}

			if (calculoporcentaje >= 40)
			{
				ActivaProducto(p40, p40B, p40C, p40D, calculoporcentaje, localplantaestanteria, localcasillaestanteria);
			}

			if (calculoporcentaje >= 50)
			{
				ActivaProducto(p50, p50B, p50C, p50D, calculoporcentaje, localplantaestanteria, localcasillaestanteria);
			}
			// Tiers from 60 up also need enough capacity, so a full shelf of capacity 6 stops at
			// the 60 tier even though its percentage is 100.
			if (localcapacidadestanteria > 5)
			{
				if (calculoporcentaje >= 60)
				{
					ActivaProducto(p60, p60B, p60C, p60D, calculoporcentaje, localplantaestanteria, localcasillaestanteria);
				}
			}
			if (localcapacidadestanteria > 6)
			{
				if (calculoporcentaje >= 70)
				{
					ActivaProducto(p70, p70B, p70C, p70D, calculoporcentaje, localplantaestanteria, localcasillaestanteria);
				}
			}
			if (localcapacidadestanteria > 7)
			{
				if (calculoporcentaje >= 80)
				{
					ActivaProducto(p80, p80B, p80C, p80D, calculoporcentaje, localplantaestanteria, localcasillaestanteria);
				}
			}
			if (localcapacidadestanteria > 8)
			{
				if (calculoporcentaje >= 90)
				{
					ActivaProducto(p90, p90B, p90C, p90D, calculoporcentaje, localplantaestanteria, localcasillaestanteria);
				}
			}
			if (localcapacidadestanteria > 9)
			{
				if (calculoporcentaje >= 100)
				{
					ActivaProducto(p100, p100B, p100C, p100D, calculoporcentaje, localplantaestanteria, localcasillaestanteria);
				}
			}
		}

	}


	/// <summary>
	/// Marks an order as state 2, records the storage floor and slot on it, then adds
	/// CantidadGeneroaComprar to the selected shelf's stock and appends that many product codes to
	/// the shelf's content string.
	/// </summary>
	public void RepartidorReponeGenero(int IdPedido, int plantaalmacen, int casillaalmacen)
	{

		VariablesGlobales.pedidos [IdPedido, 5] = 2;				// el estado del pedido pasa a 2 (en reparto)
		// Reads estanteriaactual before this method replaces it further down with the text name of
		// the selected shelf.
		VariablesGlobales.pedidos[IdPedido, 7] = int.Parse(VariablesGlobales.estanteriaactual);
		VariablesGlobales.pedidos [IdPedido, 8] = plantaalmacen;				// indicamos planta almacen
		VariablesGlobales.pedidos [IdPedido, 9] = casillaalmacen;				// indicamos casilla almacen




		VariablesGlobales.capacidadactualestanteria = VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 7];


		int valorantanteriorcantidadgenero = VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 8];
		// Stock in column 8 grows by the whole CantidadGeneroaComprar, and the global mirror is
		// refreshed from the array afterwards.
		VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 8] = valorantanteriorcantidadgenero + VariablesGlobales.CantidadGeneroaComprar;
		VariablesGlobales.cantidadactualgeneroestanteria = VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 8];
		VariablesGlobales.CategoriaActual = VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 4];

		// Sets the class field identifestanteria, which indexes contenidoestanterias in the loop
		// below.
		identifestanteria = VariablesGlobales.IdActualSeleccionado;
		VariablesGlobales.estanteriaactual = CalculaNombreEstanteriaMedianteIdentificador(identifestanteria);
		VariablesGlobales.fuerzamostradogenero = VariablesGlobales.estanteriaactual;


		// Each unit appends the product number padded to four digits, so product 7 bought twice
		// adds "00070007"; EliminaCajadeAlmacen relies on this fixed width of four characters.
		for (int j = 0; j < VariablesGlobales.CantidadGeneroaComprar; j++)
		{
			if (VariablesGlobales.ProductoActual < 10)
			{
				VariablesGlobales.contenidoestanterias[identifestanteria] = VariablesGlobales.contenidoestanterias[identifestanteria] + "000" + VariablesGlobales.ProductoActual;
			} else if (VariablesGlobales.ProductoActual>9 && VariablesGlobales.ProductoActual<100)
			{				
				VariablesGlobales.contenidoestanterias[identifestanteria] = VariablesGlobales.contenidoestanterias[identifestanteria] + "00" + VariablesGlobales.ProductoActual;
			} else if (VariablesGlobales.ProductoActual>99 && VariablesGlobales.ProductoActual<1000)
			{				
				VariablesGlobales.contenidoestanterias[identifestanteria] = VariablesGlobales.contenidoestanterias[identifestanteria] + "0" + VariablesGlobales.ProductoActual;
			} else
			{				
				// Numbers from 1000 on are appended without padding, so only up to 9999 keep the
				// four-character width.
				VariablesGlobales.contenidoestanterias[identifestanteria] = VariablesGlobales.contenidoestanterias[identifestanteria] + VariablesGlobales.ProductoActual;
			}            
		}
	}




	/// <summary>
	/// Takes one unit off the selected shelf: decrements column 8 and cuts the last four-character
	/// product code from the content string of shelf idest.
	/// </summary>
	public void EliminaCajadeAlmacen (int idest)
	{

		// ELIMINAR CAJA DE ALMACEN


		VariablesGlobales.capacidadactualestanteria = VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 7];



		int valorantanteriorcantidadgenero = VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 8];
		// The decrement has no lower bound of its own; only the empty-content branch below forces
		// the stock back to 0.
		VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 8] = valorantanteriorcantidadgenero - 1;
		VariablesGlobales.cantidadactualgeneroestanteria = VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 8];


		identifestanteria = idest;
		VariablesGlobales.estanteriaactual = CalculaNombreEstanteriaMedianteIdentificador(identifestanteria);
		VariablesGlobales.fuerzamostradogenerocomprado = VariablesGlobales.estanteriaactual;


		string stringtemporalx3 = VariablesGlobales.contenidoestanterias[identifestanteria];				// cogemos los identificadores de productos existentes en la estanteria

		// A string of exactly four characters leaves this branch with an empty string, for example
		// "0007" becomes "", while the stock is only decremented by one.
		if (stringtemporalx3.Length > 3)
		{																					// mayor de 3 para evitar el error en caso de estanteria vacia
			// "00070012" becomes "0007": the last code added is always the one removed.
			string pedidonuevo = stringtemporalx3.Substring(0, stringtemporalx3.Length - 4);									// eliminamos los 4 caracteres del id del producto que queremos retirar

			VariablesGlobales.contenidoestanterias[identifestanteria] = pedidonuevo;
		} else
		{
			// Content shorter than four characters cannot hold a whole code, so both the content
			// and the stock are reset to empty and 0.
			VariablesGlobales.contenidoestanterias[identifestanteria] = string.Empty;

			VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 8] = 0;
			VariablesGlobales.cantidadactualgeneroestanteria = VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 8];
		}
	}




	/// <summary>
	/// Picks one product at random among those matching the current category, the current brand and
	/// any of the three tipodegenero values, stores its row in ProductoActual and its cost in
	/// costedelacompraactual, and returns 1; returns 0 when nothing matches.
	/// </summary>
	public int EscogeProductoalAzar()
	{
		int cantidadgenerosdiferentes = 0;

		for (int j = 0; j < VariablesGlobales.productosdisponiblestotales; j++)
		{                
			// Product rows hold strings, so CategoriaActual and MarcaActual are compared as text
			// against columns 2 and 8, and column 3 against the three genre values.
			if (VariablesGlobales.productos[j, 0] != null && VariablesGlobales.productos[j, 2] == VariablesGlobales.CategoriaActual.ToString() && VariablesGlobales.productos[j, 8] == VariablesGlobales.MarcaActual.ToString())
			{
				if (VariablesGlobales.productos[j, 3] == VariablesGlobales.tipodegenero1 ||
					VariablesGlobales.productos[j, 3] == VariablesGlobales.tipodegenero2 ||
					VariablesGlobales.productos[j, 3] == VariablesGlobales.tipodegenero3)
				{
					cantidadgenerosdiferentes++;
				}
			}
		}
		if (cantidadgenerosdiferentes > 0)
		{
			// The int overload of Random.Range excludes its upper bound, so escogido runs from 0
			// to the match count minus one.
			int escogido = UnityEngine.Random.Range(0, cantidadgenerosdiferentes);
			int productodentrodedispo = 0;
			// The second pass walks the same filter and stops at the match whose position equals
			// escogido, for example matches in rows 3, 8 and 15 with escogido 1 give row 8; both
			// filters must stay identical for the counts to agree.
			for (int j = 0; j < VariablesGlobales.productosdisponiblestotales; j++)
			{                
				if (VariablesGlobales.productos[j, 0] != null && VariablesGlobales.productos[j, 2] == VariablesGlobales.CategoriaActual.ToString() && VariablesGlobales.productos[j, 8] == VariablesGlobales.MarcaActual.ToString())
				{
					if (VariablesGlobales.productos[j, 3] == VariablesGlobales.tipodegenero1 ||
						VariablesGlobales.productos[j, 3] == VariablesGlobales.tipodegenero2 ||
						VariablesGlobales.productos[j, 3] == VariablesGlobales.tipodegenero3)
					{
						if (productodentrodedispo == escogido)
						{
							VariablesGlobales.ProductoActual = j;
							// Column 4 is parsed with float.Parse, which throws on text that is
							// not a number in the current culture.
							VariablesGlobales.costedelacompraactual = float.Parse(VariablesGlobales.productos[j, 4]);

							return 1;
						}
						productodentrodedispo++;
					}
				}
			}
		} else
		{
			return 0;
		}
		return 0;
	}




	/// <summary>
	/// Buys CantidadGeneroaComprar units one at a time, each a fresh random pick from
	/// EscogeProductoalAzar, so a single purchase can order different products for the same shelf.
	/// </summary>
	public void CompraGeneroAleatorio(bool esunreponedor=false)
	{
		// Takes four characters starting at position 2 of the shelf name, so "ID0012P01C003" gives
		// "0012", parsed to 12 for CreaPedido.
		string stringidestanteria = VariablesGlobales.estanteriaactual.Substring(2, 4);

		for (int j = 0; j < VariablesGlobales.CantidadGeneroaComprar; j++)
		{
			int retornoaleatorio = EscogeProductoalAzar();

			if (retornoaleatorio == 1)				// existe al menos 1 producto con la misma marca y similar categoria
			{
				float DineroTotalActual;
				DineroTotalActual = VariablesGlobales.DINEROA + VariablesGlobales.DINEROB;
				// Money is checked for each unit against that unit's cost only, so a purchase can
				// stop partway once the funds run out.
				if (DineroTotalActual >= VariablesGlobales.costedelacompraactual)
				{
					RestaDinero(VariablesGlobales.costedelacompraactual);
					VariablesGlobales.GastosDiariosProductos += VariablesGlobales.costedelacompraactual;


					CreaPedido(int.Parse(stringidestanteria), VariablesGlobales.ProductoActual, VariablesGlobales.MarcaActual, VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada);
					// Column 16 counts units ordered but not yet delivered, rising by one per
					// order created.
					VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 16] = VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 16] + 1;

				} else
				{
					objetosonido = Instantiate(Resources.Load("AUDIOnomoney")) as GameObject;
					sonido = objetosonido.GetComponent<AudioSource>();
					audioclipsonido = sonido.clip;
					sonido.volume = VariablesGlobales.VOLUMENFX;
					sonido.Play();

					// Running out of money still closes the purchase, so units already ordered are
					// recorded before returning.
					CierraCompraAleatoria(esunreponedor);

					return;
				}
			} else
			{
				// When no product matches, the method returns without CierraCompraAleatoria, even
				// if earlier units in this loop were ordered.
				if (esunreponedor == false)
				{
					ActivaModoJuegoenMarcha();
				}
				return;
			}
		}

		// Reached only when every unit was bought.
		objetosonido = Instantiate(Resources.Load("AUDIOcash2")) as GameObject;
		sonido = objetosonido.GetComponent<AudioSource>();
		audioclipsonido = sonido.clip;
		sonido.volume = VariablesGlobales.VOLUMENFX;
		sonido.Play();
		CierraCompraAleatoria(esunreponedor);
		
	}

	/// <summary>
	/// Finishes a random purchase: records the day and pending count on the shelf, raises an
	/// incident when the floor has no active employee, stores the brand, and returns to play mode
	/// unless the caller is a restocker.
	/// </summary>
	private void CierraCompraAleatoria(bool esunreponedor = false)
	{
		VariablesGlobales.fuerzamostradogeneroPEDIDO = VariablesGlobales.estanteriaactual;
		// Column 17 takes the current DIA as the date of the last order.
		VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 17] = VariablesGlobales.DIA;
		VariablesGlobales.cantidadactualgeneroestanteriapendiente = VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 16];

		bool almenosunreponedor = false;

		// Employees are numbered from 1, and one with column 2 equal to the selected floor and
		// column 3 equal to 1 is enough to set the flag.
		for (int j = 1; j < VariablesGlobales.NumerodeEmpleadosExistentes + 1; j++)
		{
			if (VariablesGlobales.empleados[j, 2] == VariablesGlobales.PlantaSeleccionada)		// comprobamos que el empleado sea de la plantaen la que se ha hecho el pedido
			{
				if (VariablesGlobales.empleados[j, 3] == 1)			// empleado activo
				{
					almenosunreponedor = true;
				}
			}
		}

		// UN EMPLEADO HA EXTRAIDO UN PRODUCTO DE LA ESTANTERÍA. SI NO HAY ALMENOS 1 EMPLEADO REPONEDOR ~ SE LANZAN INCIDENCIAS AUTOMÁTICAS

		if (almenosunreponedor == false)
		{
			// Raised once per call for the floor when no employee matched, with -1 as its third
			// argument.
			CreaIncidencia(22, VariablesGlobales.PlantaSeleccionada, -1);
		}



		// Column 10 records the brand last bought for this shelf.
		VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 10] = VariablesGlobales.MarcaActual;
		VariablesGlobales.comprasteunamarca = true;
		VariablesGlobales.fuerzamostradomarca = VariablesGlobales.IdActualSeleccionado;


		VariablesGlobales.capacidadactualestanteria = VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 7];
		// Restockers skip the return to play mode so the calling flow keeps control.
		if (esunreponedor == false)
		{
			ActivaModoJuegoenMarcha();
		}

	}


	/// <summary>
	/// Buys CantidadGeneroaComprar units of the single product in ProductoActual at
	/// CosteGeneroaComprar each, creating one order per unit and adding them to the shelf's pending
	/// count rather than to its stock.
	/// </summary>
	public void CompraGenero()
	{
		// The whole cost is charged at once: 4 units at 2.5 each costs 10.
		VariablesGlobales.costedelacompraactual = VariablesGlobales.CantidadGeneroaComprar * VariablesGlobales.CosteGeneroaComprar;


		float DineroTotalActual;
		DineroTotalActual = VariablesGlobales.DINEROA + VariablesGlobales.DINEROB;
		// Funds are the sum of DINEROA and DINEROB, and nothing changes if that total falls short.
		if (DineroTotalActual >= VariablesGlobales.costedelacompraactual)
		{

			objetosonido = Instantiate(Resources.Load("AUDIOcash2")) as GameObject;
			sonido = objetosonido.GetComponent<AudioSource>();
			audioclipsonido = sonido.clip;
			sonido.volume = VariablesGlobales.VOLUMENFX;
			sonido.Play();




			RestaDinero(VariablesGlobales.costedelacompraactual);
			VariablesGlobales.GastosDiariosProductos += VariablesGlobales.costedelacompraactual;



			VariablesGlobales.fuerzamostradogeneroPEDIDO = VariablesGlobales.estanteriaactual;														// MOSTRAREMOS EN EL PEDIDOS EL TEXTO PROPORCIONADO



			// Pending column 16 grows by the whole quantity here, unlike the random purchase,
			// which adds one per unit.
			VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 16] = VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 16] + VariablesGlobales.CantidadGeneroaComprar;

			VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 17] = VariablesGlobales.DIA;
			VariablesGlobales.cantidadactualgeneroestanteriapendiente = VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 16];



			// A brand of -1 is only logged; the purchase still goes ahead and stores -1 in column
			// 10.
			if (VariablesGlobales.MarcaActual == -1)
			{
				Debug.Log("DETECTADA CREACION MARCA -1 EN ESTANTERIA PLANTA " + VariablesGlobales.PlantaSeleccionada + "CASILLA: " + VariablesGlobales.CasillaSeleccionada);
			}



			string stringidestanteria = VariablesGlobales.estanteriaactual.Substring(2, 4);
			// Every order carries the same product, brand, floor and slot.
			for (int j = 0; j < VariablesGlobales.CantidadGeneroaComprar; j++)
			{
				CreaPedido(int.Parse(stringidestanteria), VariablesGlobales.ProductoActual, VariablesGlobales.MarcaActual, VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada);
			}


			bool almenosunreponedor = false;
			for (int j = 1; j < VariablesGlobales.NumerodeEmpleadosExistentes + 1; j++)
			{
				if (VariablesGlobales.empleados[j, 2] == VariablesGlobales.PlantaSeleccionada)		// comprobamos que el empleado sea de la plantaen la que se ha hecho el pedido
				{
					if (VariablesGlobales.empleados[j, 3] == 1)			// empleado activo
					{
						almenosunreponedor = true;
					}
				}
			}



			// UN EMPLEADO HA EXTRAIDO UN PRODUCTO DE LA ESTANTERÍA. SI NO HAY ALMENOS 1 EMPLEADO REPONEDOR ~ SE LANZAN INCIDENCIAS AUTOMÁTICAS

			if (almenosunreponedor == false)
			{
				CreaIncidencia(22, VariablesGlobales.PlantaSeleccionada, -1);
			}



			VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 10] = VariablesGlobales.MarcaActual;
			VariablesGlobales.comprasteunamarca = true;
			VariablesGlobales.fuerzamostradomarca = VariablesGlobales.IdActualSeleccionado;


			VariablesGlobales.capacidadactualestanteria = VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 7];
			// Returns to play mode only when stock plus pending fills the shelf: capacity 10 with
			// 3 in stock and 7 pending gives 10 and leaves; with 5 pending the purchase screen
			// stays open; cantidadactualgeneroestanteria is read as last set elsewhere.
			if (VariablesGlobales.cantidadactualgeneroestanteria + VariablesGlobales.cantidadactualgeneroestanteriapendiente >= VariablesGlobales.capacidadactualestanteria)
			{
				ActivaModoJuegoenMarcha();
			}

		} else
		{
			// Only the no-money message flag and sound follow; stock, pending count and money are
			// left as they were.
			VariablesGlobales.mensajenodinero = true;
			VariablesGlobales.mensajenodinero = true;

			objetosonido = Instantiate(Resources.Load("AUDIOnomoney")) as GameObject;
			sonido = objetosonido.GetComponent<AudioSource>();
			audioclipsonido = sonido.clip;
			sonido.volume = VariablesGlobales.VOLUMENFX;
			sonido.Play();
		}
	}


	/// <summary>
	/// Builds "ID" plus a four-digit id, "P" plus a two-digit floor and "C" plus a three-digit slot
	/// from the selected floor and slot, so id 12 on floor 1, slot 3 gives "ID0012P01C003".
	/// </summary>
	public static string CalculaNombreEstanteriaMedianteIdentificador(int identif)
	{
		string stringretorno = string.Empty;

		string idactual = identif.ToString();

		// Ids with more than four characters match no case, leaving the ID part empty.
		switch (idactual.Length)
		{
		case 1:
			stringretorno = "ID000" + identif.ToString();
			break;
		case 2:
			stringretorno = "ID00" + identif.ToString();
			break;
		case 3:
			stringretorno = "ID0" + identif.ToString();
			break;
		case 4:
			stringretorno = "ID" + identif.ToString();
			break;
		}



		// Floors below 10 get a leading zero, so floor 1 becomes "P01" and floor 12 "P12".
		if (VariablesGlobales.PlantaSeleccionada < 10)
		{
			stringretorno = stringretorno + "P0" + VariablesGlobales.PlantaSeleccionada.ToString();
		} else
		{
			stringretorno = stringretorno + "P" + VariablesGlobales.PlantaSeleccionada.ToString();
		}


		string casillaactual = VariablesGlobales.CasillaSeleccionada.ToString();

		// Slots longer than three digits match no case and add no C part.
		switch (casillaactual.Length)
		{
		case 1:
			stringretorno = stringretorno + "C00" + VariablesGlobales.CasillaSeleccionada.ToString();
			break;

		case 2:
			stringretorno = stringretorno + "C0" + VariablesGlobales.CasillaSeleccionada.ToString();
			break;

		case 3:
			stringretorno = stringretorno + "C" + VariablesGlobales.CasillaSeleccionada.ToString();
			break;
		}

		return stringretorno;
	}

	/// <summary>
	/// Same layout as the shelf name with the prefix "PU", so id 5 on floor 2, slot 40 gives
	/// "PU0005P02C040".
	/// </summary>
	public static string CalculaNombrePuertadeEntradaMedianteIdentificador(int identif)
	{
		string stringretorno = string.Empty;

		string idactual = identif.ToString();

		switch (idactual.Length)
		{
		case 1:
			stringretorno = "PU000" + identif.ToString();
			break;
		case 2:
			stringretorno = "PU00" + identif.ToString();
			break;
		case 3:
			stringretorno = "PU0" + identif.ToString();
			break;
		case 4:
			stringretorno = "PU" + identif.ToString();
			break;
		}



		if (VariablesGlobales.PlantaSeleccionada < 10)
		{
			stringretorno = stringretorno + "P0" + VariablesGlobales.PlantaSeleccionada.ToString();
		} else
		{
			stringretorno = stringretorno + "P" + VariablesGlobales.PlantaSeleccionada.ToString();
		}


		string casillaactual = VariablesGlobales.CasillaSeleccionada.ToString();

		switch (casillaactual.Length)
		{
		case 1:
			stringretorno = stringretorno + "C00" + VariablesGlobales.CasillaSeleccionada.ToString();
			break;

		case 2:
			stringretorno = stringretorno + "C0" + VariablesGlobales.CasillaSeleccionada.ToString();
			break;

		case 3:
			stringretorno = stringretorno + "C" + VariablesGlobales.CasillaSeleccionada.ToString();
			break;
		}

		return stringretorno;
	}




	/// <summary>
	/// Uses the prefix "IES" with a four-digit id and two-digit floor, but pads the slot to only
	/// two digits, so id 3 on floor 2, slot 7 gives "IES0003P02C07".
	/// </summary>
	public static string CalculaNombreEscaleraMedianteIdentificador(int identif)
	{	
		string stringretorno = string.Empty;

		string idactual = identif.ToString();

		switch (idactual.Length)
		{
		case 1:
			stringretorno = "IES000" + identif.ToString();
			break;
		case 2:
			stringretorno = "IES00" + identif.ToString();
			break;
		case 3:
			stringretorno = "IES0" + identif.ToString();
			break;
		case 4:
			stringretorno = "IES" + identif.ToString();
			break;
		}


		if (VariablesGlobales.PlantaSeleccionada < 10)
		{
			stringretorno = stringretorno + "P0" + VariablesGlobales.PlantaSeleccionada.ToString();
		} else
		{
			stringretorno = stringretorno + "P" + VariablesGlobales.PlantaSeleccionada.ToString();
		}


		string casillaactual = VariablesGlobales.CasillaSeleccionada.ToString();

		// Only one- and two-digit slots add a C part here; a three-digit slot adds nothing.
		switch (casillaactual.Length)
		{
		case 1:
			stringretorno = stringretorno + "C0" + VariablesGlobales.CasillaSeleccionada.ToString();
			break;

		case 2:
			stringretorno = stringretorno + "C" + VariablesGlobales.CasillaSeleccionada.ToString();
			break;
		}

		return stringretorno;
	}



	/// <summary>
	/// Charges the full cost and puts the goods straight onto the shelf: stock column 8 and the
	/// content string grow at once, with no orders or pending count involved.
	/// </summary>
	public void CompraGeneroOld()
	{
		VariablesGlobales.costedelacompraactual = VariablesGlobales.CantidadGeneroaComprar * VariablesGlobales.CosteGeneroaComprar;


		float DineroTotalActual;
		DineroTotalActual = VariablesGlobales.DINEROA + VariablesGlobales.DINEROB;
		if (DineroTotalActual >= VariablesGlobales.costedelacompraactual)
		{

			objetosonido = Instantiate(Resources.Load("AUDIOcash2")) as GameObject;
			sonido = objetosonido.GetComponent<AudioSource>();
			audioclipsonido = sonido.clip;
			sonido.volume = VariablesGlobales.VOLUMENFX;
			sonido.Play();

			VariablesGlobales.fuerzamostradogenero = VariablesGlobales.estanteriaactual;


			RestaDinero(VariablesGlobales.costedelacompraactual);
			VariablesGlobales.GastosDiariosProductos += VariablesGlobales.costedelacompraactual;


			// Stock rises by the whole quantity immediately, as it does in RepartidorReponeGenero.
			int valorantanteriorcantidadgenero = VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 8];
			VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 8] = valorantanteriorcantidadgenero + VariablesGlobales.CantidadGeneroaComprar;
			VariablesGlobales.cantidadactualgeneroestanteria = VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 8];
			VariablesGlobales.capacidadactualestanteria = VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 7];


			VariablesGlobales.estanterias[VariablesGlobales.PlantaSeleccionada, VariablesGlobales.CasillaSeleccionada, 10] = VariablesGlobales.MarcaActual;
			VariablesGlobales.comprasteunamarca = true;
			VariablesGlobales.fuerzamostradomarca = VariablesGlobales.IdActualSeleccionado;


			identifestanteria = VariablesGlobales.IdActualSeleccionado;

			// Appends the same four-digit padded product codes as RepartidorReponeGenero, so
			// EliminaCajadeAlmacen can remove them.
			for (int j = 0; j < VariablesGlobales.CantidadGeneroaComprar; j++)
			{
				if (VariablesGlobales.ProductoActual < 10)
				{
					VariablesGlobales.contenidoestanterias[identifestanteria] = VariablesGlobales.contenidoestanterias[identifestanteria] + "000" + VariablesGlobales.ProductoActual;
				} else if (VariablesGlobales.ProductoActual>9 && VariablesGlobales.ProductoActual<100)
				{					
					VariablesGlobales.contenidoestanterias[identifestanteria] = VariablesGlobales.contenidoestanterias[identifestanteria] + "00" + VariablesGlobales.ProductoActual;
				} else if (VariablesGlobales.ProductoActual>99 && VariablesGlobales.ProductoActual<1000)
				{					
					VariablesGlobales.contenidoestanterias[identifestanteria] = VariablesGlobales.contenidoestanterias[identifestanteria] + "0" + VariablesGlobales.ProductoActual;
				} else
				{					
					VariablesGlobales.contenidoestanterias[identifestanteria] = VariablesGlobales.contenidoestanterias[identifestanteria] + VariablesGlobales.ProductoActual;
				}
			}

			// Returns to play mode only when stock exactly equals capacity, so a shelf pushed past
			// capacity stays on the purchase screen.
			if (VariablesGlobales.cantidadactualgeneroestanteria == VariablesGlobales.capacidadactualestanteria)
			{
				ActivaModoJuegoenMarcha();
			}




		} else
		{
			VariablesGlobales.mensajenodinero = true;

			objetosonido = Instantiate(Resources.Load("AUDIOnomoney")) as GameObject;
			sonido = objetosonido.GetComponent<AudioSource>();
			audioclipsonido = sonido.clip;
			sonido.volume = VariablesGlobales.VOLUMENFX;
			sonido.Play();
		}
	}


	/// <summary>
	/// For each of the game's save-file suffixes, checks whether the file for the current IDPARTIDA
	/// exists and, if so, copies it to the same name with "SEG" appended.
	/// </summary>
	public void CopiaSEG0enSEG ()
	{				// por si hay corrupcion, usamos archivo SEG0 que no se elimina y copiaremos en SEG

		// Each suffix is appended to IDPARTIDA before the path is resolved, and the empty suffix
		// further down covers the file named by IDPARTIDA alone.
		string documentsPath = pathForDocumentsFile (VariablesGlobales.IDPARTIDA + "GUAR");
		if (System.IO.File.Exists (documentsPath) == true) {
			// The third argument true lets File.Copy overwrite an earlier SEG copy, and an
			// exception from it leaves the method before the later suffixes are copied.
			System.IO.File.Copy (pathForDocumentsFile (documentsPath), pathForDocumentsFile (documentsPath) + "SEG", true);
		}

		documentsPath = pathForDocumentsFile (VariablesGlobales.IDPARTIDA + "");
		if (System.IO.File.Exists (documentsPath) == true) {
			System.IO.File.Copy (pathForDocumentsFile (documentsPath), pathForDocumentsFile (documentsPath) + "SEG", true);
		}

		documentsPath = pathForDocumentsFile (VariablesGlobales.IDPARTIDA + "EMPL");
		if (System.IO.File.Exists (documentsPath) == true) {
			System.IO.File.Copy (pathForDocumentsFile (documentsPath), pathForDocumentsFile (documentsPath) + "SEG", true);
		}

		documentsPath = pathForDocumentsFile (VariablesGlobales.IDPARTIDA + "ILUM");
		if (System.IO.File.Exists (documentsPath) == true) {
			System.IO.File.Copy (pathForDocumentsFile (documentsPath), pathForDocumentsFile (documentsPath) + "SEG", true);
		}

		documentsPath = pathForDocumentsFile (VariablesGlobales.IDPARTIDA + "ORNA");
		if (System.IO.File.Exists (documentsPath) == true) {
			System.IO.File.Copy (pathForDocumentsFile (documentsPath), pathForDocumentsFile (documentsPath) + "SEG", true);
		}

		documentsPath = pathForDocumentsFile (VariablesGlobales.IDPARTIDA + "SUEL");
		if (System.IO.File.Exists (documentsPath) == true) {
			System.IO.File.Copy (pathForDocumentsFile (documentsPath), pathForDocumentsFile (documentsPath) + "SEG", true);
		}

		documentsPath = pathForDocumentsFile (VariablesGlobales.IDPARTIDA + "PARE");
		if (System.IO.File.Exists (documentsPath) == true) {
			System.IO.File.Copy (pathForDocumentsFile (documentsPath), pathForDocumentsFile (documentsPath) + "SEG", true);
		}

		documentsPath = pathForDocumentsFile (VariablesGlobales.IDPARTIDA + "CONT");
		if (System.IO.File.Exists (documentsPath) == true) {
			System.IO.File.Copy (pathForDocumentsFile (documentsPath), pathForDocumentsFile (documentsPath) + "SEG", true);
		}

		documentsPath = pathForDocumentsFile (VariablesGlobales.IDPARTIDA + "LOGR");
		if (System.IO.File.Exists (documentsPath) == true) {
			System.IO.File.Copy (pathForDocumentsFile (documentsPath), pathForDocumentsFile (documentsPath) + "SEG", true);
		}

		documentsPath = pathForDocumentsFile (VariablesGlobales.IDPARTIDA + "BLOQ");
		if (System.IO.File.Exists (documentsPath) == true) {
			System.IO.File.Copy (pathForDocumentsFile (documentsPath), pathForDocumentsFile (documentsPath) + "SEG", true);
		}

		documentsPath = pathForDocumentsFile (VariablesGlobales.IDPARTIDA + "PEDI");
		if (System.IO.File.Exists (documentsPath) == true) {
			System.IO.File.Copy (pathForDocumentsFile (documentsPath), pathForDocumentsFile (documentsPath) + "SEG", true);
		}

		documentsPath = pathForDocumentsFile (VariablesGlobales.IDPARTIDA + "MENS");
		if (System.IO.File.Exists (documentsPath) == true) {
			System.IO.File.Copy (pathForDocumentsFile (documentsPath), pathForDocumentsFile (documentsPath) + "SEG", true);
		}

		documentsPath = pathForDocumentsFile (VariablesGlobales.IDPARTIDA + "BLOP");
		if (System.IO.File.Exists (documentsPath) == true) {
			System.IO.File.Copy (pathForDocumentsFile (documentsPath), pathForDocumentsFile (documentsPath) + "SEG", true);
		}

		documentsPath = pathForDocumentsFile (VariablesGlobales.IDPARTIDA + "METR");
		if (System.IO.File.Exists (documentsPath) == true) {
			System.IO.File.Copy (pathForDocumentsFile (documentsPath), pathForDocumentsFile (documentsPath) + "SEG", true);
		}

		documentsPath = pathForDocumentsFile (VariablesGlobales.IDPARTIDA + "AUTO");
		if (System.IO.File.Exists (documentsPath) == true) {
			System.IO.File.Copy (pathForDocumentsFile (documentsPath), pathForDocumentsFile (documentsPath) + "SEG", true);
		}

		documentsPath = pathForDocumentsFile (VariablesGlobales.IDPARTIDA + "VENT");
		if (System.IO.File.Exists (documentsPath) == true) {
			System.IO.File.Copy (pathForDocumentsFile (documentsPath), pathForDocumentsFile (documentsPath) + "SEG", true);
		}

		documentsPath = pathForDocumentsFile (VariablesGlobales.IDPARTIDA + "TEMP");
		if (System.IO.File.Exists (documentsPath) == true) {
			System.IO.File.Copy (pathForDocumentsFile (documentsPath), pathForDocumentsFile (documentsPath) + "SEG", true);
		}

		documentsPath = pathForDocumentsFile (VariablesGlobales.IDPARTIDA + "ESTA");
		if (System.IO.File.Exists (documentsPath) == true) {
			System.IO.File.Copy (pathForDocumentsFile (documentsPath), pathForDocumentsFile (documentsPath) + "SEG", true);
		}

		documentsPath = pathForDocumentsFile (VariablesGlobales.IDPARTIDA + "DISP");
		if (System.IO.File.Exists (documentsPath) == true) {
			System.IO.File.Copy (pathForDocumentsFile (documentsPath), pathForDocumentsFile (documentsPath) + "SEG", true);
		}

		documentsPath = pathForDocumentsFile (VariablesGlobales.IDPARTIDA + "BOLA");
		if (System.IO.File.Exists (documentsPath) == true) {
			System.IO.File.Copy (pathForDocumentsFile (documentsPath), pathForDocumentsFile (documentsPath) + "SEG", true);
		}

		documentsPath = pathForDocumentsFile (VariablesGlobales.IDPARTIDA + "FUEG");
		if (System.IO.File.Exists (documentsPath) == true) {
			System.IO.File.Copy (pathForDocumentsFile (documentsPath), pathForDocumentsFile (documentsPath) + "SEG", true);
		}

		documentsPath = pathForDocumentsFile (VariablesGlobales.IDPARTIDA + "TAXI");
		if (System.IO.File.Exists (documentsPath) == true) {
			System.IO.File.Copy (pathForDocumentsFile (documentsPath), pathForDocumentsFile (documentsPath) + "SEG", true);
		}

		documentsPath = pathForDocumentsFile (VariablesGlobales.IDPARTIDA + "INCI");
		if (System.IO.File.Exists (documentsPath) == true) {
			System.IO.File.Copy (pathForDocumentsFile (documentsPath), pathForDocumentsFile (documentsPath) + "SEG", true);
		}

		documentsPath = pathForDocumentsFile (VariablesGlobales.IDPARTIDA + "ESCA");
		if (System.IO.File.Exists (documentsPath) == true) {
			System.IO.File.Copy (pathForDocumentsFile (documentsPath), pathForDocumentsFile (documentsPath) + "SEG", true);
		}

		documentsPath = pathForDocumentsFile (VariablesGlobales.IDPARTIDA + "GENE");
		if (System.IO.File.Exists (documentsPath) == true) {
			System.IO.File.Copy (pathForDocumentsFile (documentsPath), pathForDocumentsFile (documentsPath) + "SEG", true);
		}

		documentsPath = pathForDocumentsFile (VariablesGlobales.IDPARTIDA + "SILLA");
		if (System.IO.File.Exists (documentsPath) == true) {
			System.IO.File.Copy (pathForDocumentsFile (documentsPath), pathForDocumentsFile (documentsPath) + "SEG", true);
		}

		// The last suffix in the list; all the blocks follow the same check-then-copy pattern and
		// run in this fixed order.
		documentsPath = pathForDocumentsFile (VariablesGlobales.IDPARTIDA + "PUERT");
		if (System.IO.File.Exists (documentsPath) == true) {
			System.IO.File.Copy (pathForDocumentsFile (documentsPath), pathForDocumentsFile (documentsPath) + "SEG", true);
		}
	}

}
