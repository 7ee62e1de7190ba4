using UnityEngine;

// Recuentos del escenario, electricidad, incendios, gastos del dia, calendario de eventos e informes
public partial class moduloscomunes : MonoBehaviour {

	// Elementos distintos (por su id) de una categoria ya construidos en una matriz del escenario
	private static int CuentaElementos(int[,,] matriz, int categoria)
	{
		int total = 0;
		for (int planta = 1; planta < VariablesGlobales.NumerodePlantasConstruidas + 1; planta++)
		{
			for (int casilla = 0; casilla < VariablesGlobales.limiteplantas * 2; casilla++)
			{
				if (matriz[planta, casilla, 0] != 0 && matriz[planta, casilla, 4] == categoria && matriz[planta, casilla, 12] == 0)
				{
					// cada elemento ocupa varias casillas seguidas: se cuenta en la primera
					if (casilla == 0 || matriz[planta, casilla - 1, 0] != matriz[planta, casilla, 0])
					{
						total++;
					}
				}
			}
		}
		return total;
	}

	public static int CalculaNumeroCajasRegistradoras()
	{
		return CuentaElementos(VariablesGlobales.estanterias, 23);
	}

	public static int CalculaNumeroWC()
	{
		return CuentaElementos(VariablesGlobales.estanterias, 26);
	}

	public static int CalculaNumeroCOMIDA()
	{
		return CuentaElementos(VariablesGlobales.estanterias, 28);
	}

	public static int CalculaNumeroSILLAS()
	{
		return CuentaElementos(VariablesGlobales.sillasmesas, 30);
	}

	// La siguiente planta que se puede comprar, su precio y el nivel que pide
	public static void CalculaNumerodePlantasDisponibles()
	{
		VariablesGlobales.plantaacomprar = Mathf.Min(VariablesGlobales.NumerodePlantasTotales + 1, VariablesGlobales.NumerodePlantasenelNivel);
		VariablesGlobales.niveldecompradeplanta = (VariablesGlobales.plantaacomprar - 1) * 2;
		VariablesGlobales.preciodecompradeplanta = (VariablesGlobales.plantaacomprar - 1) * 5000;
	}

	// Bloques del parking con alguna plaza libre ("00" las dos, "10" y "01" una)
	public static void CalculaPlazasdeParkingLibres()
	{
		int libres = 0;
		for (int i = 0; i < VariablesGlobales.NumerodePlantasTotalesParking; i++)
		{
			for (int x = 0; x < VariablesGlobales.bloquesparkingporplanta; x++)
			{
				string plazas = VariablesGlobales.bloquesparking[i, x, 8];
				if (VariablesGlobales.bloquesparking[i, x, 0] != string.Empty && (plazas == "00" || plazas == "10" || plazas == "01"))
				{
					libres++;
				}
			}
		}
		VariablesGlobales.plazaslibresdeparking = libres;
	}

	// Generador que alimenta la casilla de esa planta: el de su bloque o el del bloque anterior mas cercano
	private static int BuscaGenerador(int planta, int casilla)
	{
		int bloque = DevuelveBloqueenPosicionCasilla(casilla);
		int elegido = -1;
		for (int i = 0; i < VariablesGlobales.generadoresmaximos; i++)
		{
			if (VariablesGlobales.generadores[i, 0] == planta && VariablesGlobales.generadores[i, 1] <= bloque
				&& (elegido == -1 || VariablesGlobales.generadores[i, 1] > VariablesGlobales.generadores[elegido, 1]))
			{
				elegido = i;
			}
		}
		return elegido;
	}

	// Vatios libres del generador de esa casilla (contratados menos necesarios), -1 si no hay generador
	public static int CompruebaPotenciaElectricaDisponible(int planta, int casilla)
	{
		int generador = BuscaGenerador(planta, casilla);
		VariablesGlobales.IdGeneradorActual = generador;
		if (generador == -1)
		{
			return -1;
		}
		return (int)(VariablesGlobales.generadores[generador, 3] - VariablesGlobales.generadores[generador, 4]);
	}

	// Pide al dinamometro del generador de esa casilla que recalcule su consumo
	public static void ActualizaPotenciaElectricaDisponible(int planta, int casilla)
	{
		int generador = BuscaGenerador(planta, casilla);
		if (generador != -1)
		{
			VariablesGlobales.ActualizaGenerador = generador;
		}
	}

	public static void ActivaIncendio(int planta, int casilla)
	{
		VariablesGlobales.INCENDIO = true;
		CreaIncidencia(13, planta, casilla);
	}

	// Un ladron roba en la planta: el vigilante de esa planta sale a perseguirlo (el de uniforme, modelo 904,
	// que anda y corre como vigilante, o el que tenga la funcion 5)
	public static void CompruebaExistenciadePoliciasyAlarmas(GameObject ladron, int planta, float posx)
	{
		for (int i = 1; i < VariablesGlobales.empleadosmaximos; i++)
		{
			bool esvigilante = VariablesGlobales.empleados[i, 1] == 904 || VariablesGlobales.empleados[i, 3] == 5;
			if (VariablesGlobales.empleados[i, 0] == 0 || !esvigilante || VariablesGlobales.empleados[i, 2] != planta)
			{
				continue;
			}
			string nombre = "EM" + VariablesGlobales.empleados[i, 0].ToString("0000");
			foreach (IApersonaje vigilante in FindObjectsOfType<IApersonaje>())
			{
				if (vigilante.name.StartsWith(nombre))
				{
					Debug.Log("POLICIA: " + vigilante.name + " persigue a " + ladron.name);
					vigilante.ActivaPersecucion(ladron, posx);
					return;
				}
			}
		}
	}

	// Pone la textura arrastrada en la pared o, si es la del prefab de ese suelo, en el suelo (PAS en vez de PAP)
	public static void PoneTexturaenPared(int bloque, int planta, int casilla, Sprite sprite, int idtextura, float r, float g, float b)
	{
		string rutasuelo = VariablesGlobales.texturassuelos[idtextura];
		GameObject prefabsuelo = null;
		if (!string.IsNullOrEmpty(rutasuelo))
		{
			prefabsuelo = Resources.Load(rutasuelo, typeof(GameObject)) as GameObject;
		}
		bool essuelo = prefabsuelo != null && prefabsuelo.GetComponent<SpriteRenderer>().sprite == sprite;
		int casillaenbloque = casilla % VariablesGlobales.casillasparedsueloporbloque;
		string tipo = "PAP";
		if (essuelo)
		{
			tipo = "PAS";
		}
		string nombre = "B" + bloque.ToString("00") + tipo + planta.ToString("00") + "C" + casillaenbloque.ToString("00");
		GameObject pared = GameObject.Find(nombre);
		if (pared != null)
		{
			pared.GetComponent<SpriteRenderer>().sprite = sprite;
			pared.GetComponent<SpriteRenderer>().color = new Color(r, g, b);
		}
		int posicion = bloque * VariablesGlobales.casillasparedsueloporbloque + casillaenbloque;
		moduloscomunes modulos = GameObject.Find("LevelControl").GetComponent<moduloscomunes>();
		if (essuelo)
		{
			VariablesGlobales.suelos[planta, posicion] = nombre + "T" + idtextura.ToString("000");
			modulos.GuardaTodoslosSuelos();
		}
		else
		{
			VariablesGlobales.paredes[planta, posicion] = nombre + "T" + idtextura.ToString("000");
			modulos.GuardaTodaslasParedes();
		}
	}

	public static bool AnimatorIsPlaying(Animator animador)
	{
		return animador.GetCurrentAnimatorStateInfo(0).normalizedTime < 1f;
	}

	// Imagen del empleado para el panel, la del modelo que se contrata con ese tipo
	public static string EscogeImagenEmpleadoSegunTipo(int tipo)
	{
		return VariablesGlobales.items[tipo];
	}

	// Oscuridad (0 a 200) segun las horas pasadas desde la apertura (las 10): anochece desde las 16
	// y es maxima al cierre, a las 23
	public static float DevuelvePorcentajeOscurecimiento()
	{
		int horas = VariablesGlobales.horaspasadas;
		if (horas <= 5)
		{
			return 0f;
		}
		return Mathf.Min(200f, (horas - 5) * 25f);
	}

	// Gastos del dia: 24 horas de los vatios de iluminacion o de ventilacion, a 0,15 $ el kWh
	private static float CuestaVatios(int[,,] matriz)
	{
		int vatios = 0;
		for (int planta = 1; planta < VariablesGlobales.NumerodePlantasConstruidas + 1; planta++)
		{
			for (int casilla = 0; casilla < VariablesGlobales.limiteplantas * 2; casilla++)
			{
				if (matriz[planta, casilla, 0] != 0 && (casilla == 0 || matriz[planta, casilla - 1, 0] != matriz[planta, casilla, 0]))
				{
					vatios += matriz[planta, casilla, 7];
				}
			}
		}
		return vatios * 24 / 1000f * 0.15f;
	}

	public static void CalculaGastoLuz()
	{
		VariablesGlobales.GastosDiariosLuz = CuestaVatios(VariablesGlobales.iluminacion);
		RestaDinero(VariablesGlobales.GastosDiariosLuz);
	}

	public static void CalculaGastoVentilacion()
	{
		VariablesGlobales.GastosDiariosVentilacion = CuestaVatios(VariablesGlobales.ventilacion);
		RestaDinero(VariablesGlobales.GastosDiariosVentilacion);
	}

	// Semanas de 5 dias: el lunes de la semana del dia en curso
	public static void CalculaPrimerLunes()
	{
		VariablesGlobales.diasemana = VariablesGlobales.DIA % 5;
		int desde = VariablesGlobales.diasemana - 1;
		if (VariablesGlobales.diasemana == 0)
		{
			desde = 4;
		}
		VariablesGlobales.primerlunes = VariablesGlobales.DIA - desde;
	}

	// Evento de un dia: 0 visita de marca (inversor, el miercoles), 1 inspector, 2 celebrity; -1 ninguno
	private static int TipoEventodelDia(int dia)
	{
		if (dia == VariablesGlobales.PROXIMAVISITAINSPECTOR)
		{
			return 1;
		}
		if (dia == VariablesGlobales.PROXIMAVISITACELEBRITY)
		{
			return 2;
		}
		if (dia % 5 == 3 && VariablesGlobales.VISITAS < VariablesGlobales.marcasdisponiblestotales)
		{
			return 0;
		}
		return -1;
	}

	private static string TextoEvento(int tipo)
	{
		switch (tipo)
		{
		case 0: return VariablesGlobales.TEXT668 + ": " + VariablesGlobales.marcas[VariablesGlobales.VISITAS, 0];
		case 1: return VariablesGlobales.TEXT689;
		case 2: CalculaNombreCelebrity(); return VariablesGlobales.TEXT538 + ": " + VariablesGlobales.nombrecelebrity;
		}
		return string.Empty;
	}

	public static void Compruebasihoyhayevento()
	{
		CalculaPrimerLunes();
		VariablesGlobales.tipopersonajeeventohoy = TipoEventodelDia(VariablesGlobales.DIA);
		VariablesGlobales.tipopersonajeeventoactual = VariablesGlobales.tipopersonajeeventohoy;
		VariablesGlobales.eventoencurso = TextoEvento(VariablesGlobales.tipopersonajeeventohoy);
		if (VariablesGlobales.diaeventoactivado != VariablesGlobales.DIA && VariablesGlobales.tipopersonajeeventohoy != -1)
		{
			VariablesGlobales.diaeventoactivado = VariablesGlobales.DIA;
			VariablesGlobales.activaevento = VariablesGlobales.tipopersonajeeventohoy;
			VariablesGlobales.intentoscompracelebrity = 0;
			VariablesGlobales.desilusionescelebrity = 0;
		}
	}

	// Texto del proximo evento (hoy incluido) y su dia
	public static void ActualizaCalendarioEvento()
	{
		for (int dia = VariablesGlobales.DIA; dia < VariablesGlobales.DIA + 15; dia++)
		{
			int tipo = TipoEventodelDia(dia);
			if (tipo != -1 || dia == VariablesGlobales.proximodiablackfriday)
			{
				VariablesGlobales.diaproximoevento = dia;
				VariablesGlobales.tipopersonajeeventocalendario = tipo;
				string evento = "BLACK FRIDAY";
				if (tipo != -1)
				{
					evento = TextoEvento(tipo);
				}
				VariablesGlobales.siguienteevento = VariablesGlobales.TEXT4 + " " + dia + "\n" + evento;
				return;
			}
		}
		VariablesGlobales.diaproximoevento = -1;
		VariablesGlobales.tipopersonajeeventocalendario = -1;
		VariablesGlobales.siguienteevento = string.Empty;
	}

	public static void CalculaTextosEventos()
	{
		ActualizaCalendarioEvento();
		VariablesGlobales.textoeventocalendario = VariablesGlobales.siguienteevento;
	}

	// Notas de 0 a 10 y premio del informe de una visita
	private static void PoneNotas(int n1, int n2, int n3, int n4, int n5, int multiplicador)
	{
		VariablesGlobales.notalinea1 = Mathf.Clamp(n1, 0, 10);
		VariablesGlobales.notalinea2 = Mathf.Clamp(n2, 0, 10);
		VariablesGlobales.notalinea3 = Mathf.Clamp(n3, 0, 10);
		VariablesGlobales.notalinea4 = Mathf.Clamp(n4, 0, 10);
		VariablesGlobales.notalinea5 = Mathf.Clamp(n5, 0, 10);
		int total = VariablesGlobales.notalinea1 + VariablesGlobales.notalinea2 + VariablesGlobales.notalinea3 + VariablesGlobales.notalinea4 + VariablesGlobales.notalinea5;
		VariablesGlobales.premiopuntosdeagrado = total * multiplicador;
		VariablesGlobales.premiodinero = total * multiplicador * 10;
	}

	private static int NotaLimpieza()
	{
		return 10 - GameObject.FindGameObjectsWithTag("Boladepapel").Length;
	}

	private static int NotaAgrado()
	{
		int total = VariablesGlobales.PuntosPositivosDiarios + VariablesGlobales.PuntosNegativosDiarios;
		if (total == 0)
		{
			return 5;
		}
		return 10 * VariablesGlobales.PuntosPositivosDiarios / total;
	}

	private static int NotaIncidencias()
	{
		return 10 - VariablesGlobales.incidenciasactivas;
	}

	// Notas del inversor: productos de su marca, agrado, limpieza, cajas y mensajeria
	public static void CalculaINFORMEINVERSOR()
	{
		int estanteriasdemarca = 0;
		for (int planta = 1; planta < VariablesGlobales.NumerodePlantasConstruidas + 1; planta++)
		{
			for (int casilla = 0; casilla < VariablesGlobales.limiteplantas * 2; casilla++)
			{
				if (VariablesGlobales.estanterias[planta, casilla, 0] != 0 && VariablesGlobales.estanterias[planta, casilla, 10] == VariablesGlobales.VISITAS && VariablesGlobales.estanterias[planta, casilla, 8] > 0)
				{
					estanteriasdemarca++;
				}
			}
		}
		int mensajeria = VariablesGlobales.mensajeria[VariablesGlobales.IdMensajeriaActual, 0] + VariablesGlobales.mensajeria[VariablesGlobales.IdMensajeriaActual, 1] + VariablesGlobales.mensajeria[VariablesGlobales.IdMensajeriaActual, 2];
		PoneNotas(estanteriasdemarca * 2, NotaAgrado(), NotaLimpieza(), CalculaNumeroCajasRegistradoras() * 3, mensajeria * 2, 5);
	}

	// Notas del inspector: servicios (WC), agrado, limpieza, personal e incidencias
	public static void CalculaINFORMEINSPECTOR()
	{
		PoneNotas(CalculaNumeroWC() * 3, NotaAgrado(), NotaLimpieza(), VariablesGlobales.NumerodeEmpleadosExistentes * 2, NotaIncidencias(), 5);
	}

	// Notas de la celebrity: compras logradas, agrado, limpieza, servicios (comida) e incidencias
	public static void CalculaINFORMECELEBRITY()
	{
		int intentos = VariablesGlobales.intentoscompracelebrity;
		int compras = 10 * (intentos - VariablesGlobales.desilusionescelebrity) / Mathf.Max(1, intentos);
		PoneNotas(compras, NotaAgrado(), NotaLimpieza(), CalculaNumeroCOMIDA() * 3, NotaIncidencias(), 10);
	}
}
