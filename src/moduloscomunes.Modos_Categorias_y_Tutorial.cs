using UnityEngine;
using System.Collections.Generic;
using System.Security.Cryptography;

// Modos de juego, categorias del menu de diseño y pasos del tutorial
public partial class moduloscomunes : MonoBehaviour {

	// Entra en un modo que sirve el switch de LevelControl.Update
	private void ActivaModo(int modo)
	{
		ActivaClickadoBoton();
		VariablesGlobales.mododejuego = modo;
		VariablesGlobales.actualizamenu = true;
	}

	public void ActivaModoEdicion()
	{
		ActivaModo(1);
		VariablesGlobales.cargartodaslasparedes = true;
	}

	public void ActivaModoCONTRATAR()
	{
		ActivaModo(12);
	}

	public void ActivaModoEMPLEADO()
	{
		ActivaModo(13);
	}

	public void ActivaModoJACKPOTVIDEO()
	{
		ActivaModo(20);
		VariablesGlobales.actualizajackpotvideoandroid = true;
	}

	public void ActivaModoDINERO()
	{
		ActivaModo(2);
	}

	// El panel ofrece la siguiente planta cada vez que se abre
	public void ActivaModoCOMPRARPLANTA()
	{
		CalculaNumerodePlantasDisponibles();
		ActivaModo(7);
	}

	// El panel de videos y tragaperras: el modo 11 cierra los demas paneles
	public void ActivaModoJACKPOT()
	{
		ActivaModo(11);
		GameObject.Find("PanelBUY").SetActive(true);
	}

	public void ActivaModoAJUSTES()
	{
		ActivaModo(16);
	}

	// La tragaperras del nivel: la palanca y los rodillos vuelven a su inicio para otra tirada
	public void ActivaModoCODEJACKPOT()
	{
		ActivaModo(19);
		VariablesGlobales.inicializapalancajackpot = true;
		VariablesGlobales.inicializanumerosjackpot = true;
	}

	public void ActivaModoCALENDARIO()
	{
		ActivaModo(21);
		VariablesGlobales.actualizamenucalendario = VariablesGlobales.diasemana;
	}

	public void ActivaModoINFORMES()
	{
		ActivaModo(22);
	}

	public void ActivaModoMETRO()
	{
		ActivaModo(24);
	}

	public void ActivaModoBUS()
	{
		ActivaModo(25);
	}

	public void ActivaModoTAXIS()
	{
		ActivaModo(26);
	}

	// Estadisticas acumuladas: la pestaña por defecto y, para el informe, el ultimo dia acabado
	public void ActivaModoESTADISTICAACUMULADA()
	{
		ActivaModo(29);
		VariablesGlobales.diaactualestadistica = VariablesGlobales.DIA - 1;
		VariablesGlobales.actualizapanelestadisticas = VariablesGlobales.tipodeestadistica;
	}

	// Pestañas del panel de estadisticas: 0 estado, 1 dinero, 2 balance, 3 informe del dia
	public void ActualizaPanelEstadisticas(int tipo)
	{
		ActivaClickadoBoton();
		VariablesGlobales.tipodeestadistica = tipo;
		VariablesGlobales.actualizapanelestadisticas = tipo;
	}

	// Botones izquierda y derecha del informe: el dia anterior o el siguiente
	public void DisminuyeDiaEstadistica()
	{
		VariablesGlobales.diaactualestadistica--;
		ActualizaPanelEstadisticas(3);
	}

	public void AumentaDiaEstadistica()
	{
		VariablesGlobales.diaactualestadistica++;
		ActualizaPanelEstadisticas(3);
	}

	public void ActivaModoINCIDENCIAS()
	{
		ActivaModo(30);
	}

	// Flechas del panel de compra de genero: otra marca u otro producto para la estanteria
	public void AumentaMarcaEstanteria()
	{
		ActivaClickadoBoton();
		VariablesGlobales.aumentamarca = true;
	}

	public void DisminuyeMarcaEstanteria()
	{
		ActivaClickadoBoton();
		VariablesGlobales.disminuyemarca = true;
	}

	public void AumentaProductoEstanteria()
	{
		ActivaClickadoBoton();
		VariablesGlobales.aumentaproducto = true;
	}

	public void DisminuyeProductoEstanteria()
	{
		ActivaClickadoBoton();
		VariablesGlobales.disminuyeproducto = true;
	}

	public void ActivaModoMensajeria()
	{
		ActivaModo(23);
	}

	public void ActivaModoCOMPRESORVENTILACION()
	{
		ActivaModo(27);
	}

	public void ActivaModoGENERADORLUZ()
	{
		ActivaModo(28);
	}

	// Selecciona la categoria del menu de diseño: su boton se resalta y PanelComprarGenero muestra sus elementos
	private void ActivaCategoria(int categoria, int boton)
	{
		ActivaClickadoBoton();
		VariablesGlobales.CategoriaActual = categoria;
		VariablesGlobales.cambiarpanelcategoria = true;
		GetComponent<LevelControl>().SizeBotones(boton);
	}

	public void ActivaCategoriaTextil()
	{
		ActivaCategoria(1, 1);
	}

	public void ActivaCategoriaCalzado()
	{
		ActivaCategoria(2, 2);
	}

	public void ActivaCategoriaInformatica()
	{
		ActivaCategoria(11, 3);
	}

	public void ActivaCategoriaJoyeria()
	{
		ActivaCategoria(12, 4);
	}

	public void ActivaCategoriaCosmetica()
	{
		ActivaCategoria(13, 13);
	}

	public void ActivaCategoriaAnimales()
	{
		ActivaCategoria(14, 14);
	}

	public void ActivaCategoriaParedes()
	{
		ActivaCategoria(20, 7);
	}

	public void ActivaCategoriaSuelos()
	{
		ActivaCategoria(21, 8);
	}

	public void ActivaCategoriaVentilacion()
	{
		ActivaCategoria(30, 17);
	}

	public void ActivaCategoriaDeportes()
	{
		ActivaCategoria(31, 18);
	}

	public void ActivaCategoriaAlimentacion()
	{
		ActivaCategoria(10, 5);
	}

	public void ActivaCategoriaBloques()
	{
		ActivaCategoria(15, 15);
	}

	public void ActivaCategoriaPuertas()
	{
		ActivaCategoria(22, 9);
	}

	public void ActivaCategoriaCajasRegistradoras()
	{
		ActivaCategoria(23, 10);
	}

	public void ActivaCategoriaIluminacion()
	{
		ActivaCategoria(24, 11);
	}

	public void ActivaCategoriaOrnamentacion()
	{
		ActivaCategoria(25, 12);
	}

	public void ActivaCategoriaWC()
	{
		ActivaCategoria(26, 6);
	}

	public void ActivaCategoriaAlmacen()
	{
		ActivaCategoria(29, 16);
	}

	public void ActivaCategoriaPrevencion()
	{
		ActivaCategoria(32, 19);
	}

	// Abre el panel INFO (modo 15) en la primera pagina del bloque del tutorial
	private static void ActivaModoTutorial(int pagina)
	{
		VariablesGlobales.mododejuego = 15;
		VariablesGlobales.estadoINFO = pagina;
		VariablesGlobales.actualizamenu = true;
	}

	public void ActivaModoTutorialBLOQUE1()
	{
		ActivaModoTutorial(20);
	}

	public void ActivaModoTutorialBLOQUE2()
	{
		ActivaModoTutorial(22);
	}

	public void ActivaModoTutorialBLOQUE3()
	{
		ActivaModoTutorial(23);
	}

	public void ActivaModoTutorialBLOQUE4()
	{
		ActivaModoTutorial(30);
	}

	public void ActivaModoTutorialBLOQUE7()
	{
		ActivaModoTutorial(60);
	}

	public static void ActivaModoTutorialBLOQUE11()
	{
		ActivaModoTutorial(111);
	}

	public static void ActivaModoTutorialBLOQUE12()
	{
		ActivaModoTutorial(112);
	}

	public void ActivaModoTutorialBLOQUE14()
	{
		ActivaModoTutorial(114);
	}

	public void ActivaModoTutorialBLOQUE15()
	{
		ActivaModoTutorial(115);
	}

	public void ActivaModoTutorialBLOQUE16()
	{
		ActivaModoTutorial(116);
	}

	public void ActivaModoTutorialBLOQUE17()
	{
		ActivaModoTutorial(117);
	}

	public static void ActivaModoTutorialBLOQUE18()
	{
		ActivaModoTutorial(118);
	}

	public void ActivaModoTutorialBLOQUE19()
	{
		ActivaModoTutorial(119);
	}

	public void ActivaModoTutorialBLOQUE20()
	{
		ActivaModoTutorial(120);
	}

	public static void ActivaModoTutorialBLOQUE21()
	{
		ActivaModoTutorial(121);
	}

	public static void ActivaModoTutorialBLOQUE23()
	{
		ActivaModoTutorial(123);
	}

	public static void ActivaModoTutorialBLOQUE24()
	{
		ActivaModoTutorial(124);
	}

	// Botones siguiente y anterior del panel INFO: la pagina que PanelINFO dejo preparada
	public void ActivaINFOSiguiente()
	{
		ActivaClickadoBoton();
		VariablesGlobales.estadoINFO = VariablesGlobales.estadoINFOsiguiente;
	}

	public void ActivaINFOAnterior()
	{
		ActivaClickadoBoton();
		VariablesGlobales.estadoINFO = VariablesGlobales.estadoINFOanterior;
	}

	// Velocidad de las animaciones de todos los personajes segun la velocidad del juego
	public void DaOrdendeAjustarVelocidadAnimaciondeTodoslosPersonajes()
	{
		foreach (IApersonaje personaje in FindObjectsOfType<IApersonaje>())
		{
			Animator animador = personaje.GetComponentInChildren<Animator>();
			if (animador != null)
			{
				animador.speed = personaje.velocidadanimacion * VariablesGlobales.VELOCIDADJUEGO;
			}
		}
	}

	public void MuestraTodoslosPersonajes()
	{
		VariablesGlobales.personajesocultos = false;
		foreach (IApersonaje personaje in FindObjectsOfType<IApersonaje>())
		{
			foreach (SpriteRenderer sprite in personaje.GetComponentsInChildren<SpriteRenderer>(true))
			{
				sprite.enabled = true;
			}
		}
	}

	// Quita los puntos y rayas de la grafica de estadisticas acumuladas
	public void EliminaLineasEstadisticas()
	{
		foreach (GameObject objeto in FindObjectsOfType<GameObject>())
		{
			if (objeto.name == "puntoestadistica(Clone)" || objeto.name == "Quad(Clone)")
			{
				Destroy(objeto);
			}
		}
	}

	// Crea en escena el empleado de esa fila de la matriz de empleados (el modelo "B" que camina), en la posicion x dada de su planta
	public void CreaEmpleado(int fila, float posx, bool cargado)
	{
		VariablesGlobales.IdPersonajeActual = fila;
		VariablesGlobales.EmpleadoNuevo = !cargado;
		int planta = VariablesGlobales.empleados[fila, 2];
		float posy = VariablesGlobales.plantayinicialempleados + (planta - 1) * VariablesGlobales.alturaporplanta;
		GameObject empleado = Instantiate(Resources.Load(VariablesGlobales.items[VariablesGlobales.empleados[fila, 1]] + "B"), new Vector3(posx, posy, 0), Quaternion.identity) as GameObject;
		Debug.Log("EMPLEADO creado: " + empleado.name + " fila " + fila + " planta " + planta);
	}

	// Tras cargar la partida recalcula lo que depende de lo cargado
	public void Rebuildinteriordepartamento(bool recalculagente)
	{
		CalculaNumerodePlantasDisponibles();
		if (recalculagente)
		{
			CalculaGenteenEscenario();
		}
	}

	// Los dias sin jugar los clientes siguen comprando: cada estanteria pierde una unidad de su contenido por dia,
	// la ultima como en una compra; cada dia se cuenta una sola vez
	public void CalculaConsumoProductosDiasDesconectado(int dias)
	{
		if (dias <= 0)
		{
			return;
		}
		for (int planta = 1; planta < VariablesGlobales.NumerodePlantasConstruidas + 1; planta++)
		{
			for (int casilla = 0; casilla < VariablesGlobales.limiteplantas * 2; casilla++)
			{
				int id = VariablesGlobales.estanterias[planta, casilla, 0];
				if (id == 0 || (casilla > 0 && VariablesGlobales.estanterias[planta, casilla - 1, 0] == id))
				{
					continue;
				}
				string contenido = VariablesGlobales.contenidoestanterias[id];
				if (string.IsNullOrEmpty(contenido))
				{
					continue;
				}
				for (int dia = 0; dia < dias && contenido.Length >= 4; dia++)
				{
					contenido = contenido.Substring(0, contenido.Length - 4);
				}
				VariablesGlobales.contenidoestanterias[id] = contenido;
				for (int k = casilla; k < casilla + Mathf.Max(1, VariablesGlobales.estanterias[planta, casilla, 6]) && k < VariablesGlobales.limiteplantas * 2; k++)
				{
					VariablesGlobales.estanterias[planta, k, 8] = contenido.Length / 4;
				}
			}
		}
		VariablesGlobales.diasdesconectado = 0;
		Debug.Log("consumo de productos de " + dias + " dias desconectado");
	}

	// Hash MD5 en hexadecimal, el que se envia con los records
	public string Md5Sum(string texto)
	{
		byte[] octetos = new System.Text.UTF8Encoding().GetBytes(texto);
		byte[] resumen = MD5.Create().ComputeHash(octetos);
		string codigo = string.Empty;
		for (int i = 0; i < resumen.Length; i++)
		{
			codigo += System.Convert.ToString(resumen[i], 16).PadLeft(2, '0');
		}
		return codigo.PadLeft(32, '0');
	}
}
