using UnityEngine;

/// <summary>
/// EL PASO DE CADA FOTOGRAMA DEL PERSONAJE: CAMINA HACIA SU DESTINO (destinox) Y, AL LLEGAR, HACE LO QUE PIDE SU ESTADO.
/// CLIENTES, VISITANTES Y REPARTIDORES: 0 VA POR LA ACERA A LA PUERTA, 3 VA A SU OBJETIVO, 5 A UNA PUERTA O ASCENSOR,
/// 50 A UNA ESCALERA MECANICA, 14 DECIDE QUE HACER TRAS PENSAR, 24 PAGA EN CAJA, 13 SE VA POR LA ACERA.
/// EMPLEADOS: PASEAN POR SU PLANTA, EL REPONEDOR LLEVA LAS CAJAS DEL ALMACEN A SU ESTANTERIA, EL LIMPIADOR RECOGE LA SUCIEDAD,
/// EL VIGILANTE PERSIGUE AL LADRON; SIN DESCANSO UNA SEMANA SE DUERMEN. EN MODO DISEÑO O CONTRATAR SE ARRASTRAN.
/// </summary>
public partial class IApersonaje : MonoBehaviour
{
    void Update()
    {
        if (anim == null)
            return;

        if (VariablesGlobales.mododejuego == 1 || VariablesGlobales.mododejuego == 12)
        {
            if (esunempleado)
                ArrastraEmpleado();
            return;
        }

        UpdateMascota();

        if (esunempleado)
        {
            PasoEmpleado();
            return;
        }

        if (CalculaDesaparecedor() == 1)
            return;

        if (contadorpensar > 0)
        {
            contadorpensar = contadorpensar - Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO;
            if (contadorpensar > 0)
                return;
            contadorpensar = 0;
            anim.speed = velocidadanimacion * VariablesGlobales.VELOCIDADJUEGO;
            anim.Play(animandar);
        }

        switch (estado)
        {
            case 0: // por la acera hacia la puerta de entrada
                if (Camina())
                    EntraenCentroComercial();
                break;
            case 3:
                if (Camina())
                    LlegaaObjetivo();
                break;
            case 5:
                if (Camina())
                    CruzaPuerta();
                break;
            case 50:
                UsaEscaleraMecanica();
                break;
            case 13: // fuera del centro, por la acera hasta salir del escenario
            case 30:
            case 46:
                if (estado != 13)
                {
                    destinox = VariablesGlobales.LimiteBordeDerechoEscenario;
                    if (!vaaderecha)
                    {
                        destinox = -VariablesGlobales.LimiteBordeDerechoEscenario;
                    }
                    estado = 13;
                    DecidesiRota();
                }
                if (Camina())
                    DesaparecePersonaje();
                break;
            case 16: // con el bocadillo de lo que busca (WC, comida, descanso), sigue hacia alli
                estado = guardaestado;
                break;
            case 14: // ya penso: otra compra, la caja o marcharse
            case 22:
                if (wc && cubiertoWC)
                {
                    VariablesGlobales.cerrarpuertawc = indicepuertawc; // sale del WC
                    wc = false;
                }
                if (cajaocupada)
                    LiberaCaja();
                if (apagar)
                    SeMarcha(); // se canso de esperar en la caja
                else
                    DecideSiguienteObjetivo();
                break;
            case 24:
                PagaenCaja();
                break;
            case 35: // del coche del aparcamiento a la acera
                if (Camina())
                {
                    transform.position = new Vector3(transform.position.x, VariablesGlobales.AceraCoordenadaY, transform.position.z);
                    destinox = EntradaCoordenadaX;
                    estado = 0;
                    DecidesiRota();
                }
                break;
            case 42: // de la verja a la acera, hacia la puerta
                estado = 0;
                destinox = EntradaCoordenadaX;
                DecidesiRota();
                break;
            case 56: // ladron pillado
                DesaparecePersonaje();
                break;
            default:
                if (Camina())
                {
                    estado = 14;
                    ActivaDesaparecedor();
                }
                break;
        }
    }

    private float AlturaPlanta(int planta)
    {
        return VariablesGlobales.EntradaCoordenadaY + (planta - 1) * VariablesGlobales.alturaporplanta;
    }

    // un paso hacia destinox; true al llegar
    private bool Camina()
    {
        if (DetectaDistanciaaObjetivo())
            return true;

        if ((destinox > transform.position.x) != vaaderecha)
            DecidesiRota();

        if (anim.speed == 0)
        {
            anim.speed = velocidadanimacion * VariablesGlobales.VELOCIDADJUEGO;
            anim.Play(animandar);
        }
        transform.Translate(new Vector3(velox * Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO, 0, 0));

        if (!esunempleado && estadoreponedor == -1)
            CalculaPosicionDesaparecer();
        return false;
    }

    private void Piensa(float segundos)
    {
        estado = 14;
        ActivaDesaparecedor();
        contadorpensar = segundos;
        anim.speed = 0;
    }

    private void EntraenCentroComercial()
    {
        if (!esunrepartidor && VariablesGlobales.GenteenCentroComercial >= VariablesGlobales.MaximoGenteenCentroComercial)
        {
            // lleno: sigue por la acera
            AsignaPuntosDesagrado(1);
            destinox = VariablesGlobales.LimiteBordeDerechoEscenario;
            if (!vaaderecha)
            {
                destinox = -VariablesGlobales.LimiteBordeDerechoEscenario;
            }
            estado = 13;
            ActivaDesaparecedor();
            return;
        }

        VariablesGlobales.abrepuertasdeentrada = 1; // se abren las puertas a su paso
        dentrodecentrocomercial = true;
        VariablesGlobales.GenteenCentroComercial++;
        plantaactual = 1;
        transform.position = new Vector3(transform.position.x, AlturaPlanta(1), transform.position.z);
        compra = Random.Range(1, 4);

        if (esunrepartidor)
        {
            int camino = BuscasObjetivo();
            if (camino != 1 && camino != 4 && camino != 5)
            {
                // sin almacen al que llegar: el pedido espera otra furgoneta
                CreaBocadilloNOALMACEN();
                VariablesGlobales.pedidos[idrepartidor, 5] = 0;
                SeMarcha();
            }
            return;
        }
        if (!esunvisitante)
            CreaBocadilloPensar(); // piensa a que ha venido antes de echar a andar
        DecideSiguienteObjetivo();
    }

    private void DecideSiguienteObjetivo()
    {
        if (semarcha)
        {
            SeMarcha();
            return;
        }
        if (idcestadelacompra < compra)
        {
            int camino = BuscasObjetivo();
            if (camino == 1 || camino == 4 || camino == 5)
                return;
        }
        if (idcestadelacompra > 0 && !esunladron)
        {
            apagar = true;
            cajautilizada = -1;
            Busca1Caja();
            if (cajautilizada != -1)
                return;
        }
        SeMarcha();
    }

    private void SeMarcha()
    {
        apagar = false;
        semarcha = true;
        BuscaCaminoparamarcharse();
        if (estado != 3 && estado != 5 && estado != 50)
        {
            destinox = EntradaCoordenadaX;
            estado = 3;
            ActivaDesaparecedor();
            DecidesiRota();
        }
    }

    private void LlegaaObjetivo()
    {
        if (semarcha)
        {
            if (plantaactual == 1)
                SaledelCentroComercial();
            else
            {
                asignadapuertadesalida = false;
                SeMarcha();
            }
            return;
        }
        if (esunrepartidor)
        {
            DejaCajaenAlmacen();
            return;
        }
        if (apagar)
        {
            estado = 24;
            ActivaDesaparecedor();
            anim.speed = 0;
            return;
        }
        if (wc || hambre || descanso)
        {
            UsaServicio();
            return;
        }
        CompraEnEstanteria();
    }

    private void SaledelCentroComercial()
    {
        if (dentrodecentrocomercial)
            VariablesGlobales.GenteenCentroComercial--;
        dentrodecentrocomercial = false;
        VariablesGlobales.abrepuertasdeentrada = 1;
        transform.position = new Vector3(transform.position.x, VariablesGlobales.AceraCoordenadaY, transform.position.z);

        if (esunrepartidor)
        {
            // vuelve a su furgoneta, que se pone en marcha
            VariablesGlobales.camionetasemarcha = idrepartidor;
            DestroyPersonaje();
            return;
        }
        destinox = VariablesGlobales.LimiteBordeDerechoEscenario;
        if (transform.position.x < 0)
        {
            destinox = -VariablesGlobales.LimiteBordeDerechoEscenario;
        }
        estado = 13;
        ActivaDesaparecedor();
        DecidesiRota();
    }

    // la ultima unidad de la estanteria objetivo, pagada en efectivo o con la tarjeta que acepten las cajas
    private void CompraEnEstanteria()
    {
        int identificador = VariablesGlobales.estanterias[plantadestino, casillita, 0];
        string contenido = VariablesGlobales.contenidoestanterias[identificador];
        if (identificador == objetivoactual && !string.IsNullOrEmpty(contenido) && VariablesGlobales.estanterias[plantadestino, casillita, 12] == 0)
        {
            string producto = contenido.Substring(contenido.Length - 4, 4);
            int porcentaje = VariablesGlobales.estanterias[plantadestino, casillita, 11];
            float coste = float.Parse(VariablesGlobales.productos[int.Parse(producto), 4]) * (100 + porcentaje) / 100f;
            if (dinero >= coste)
            {
                CompraProducto(0, plantadestino, casillita, identificador, producto, contenido, coste, porcentaje, 0);
                return;
            }
            if (saldotarjetadecredito >= coste)
            {
                if (tipotarjetadecredito == 1 && VariablesGlobales.tarjetasdecreditodisponible1 && TienesCajasTarjetasCredito1())
                {
                    CompraProducto(1, plantadestino, casillita, identificador, producto, contenido, coste, porcentaje, 0);
                    return;
                }
                if (tipotarjetadecredito == 2 && VariablesGlobales.tarjetasdecreditodisponible2 && TienesCajasTarjetasCredito2())
                {
                    CompraProducto(2, plantadestino, casillita, identificador, producto, contenido, coste, porcentaje, 0);
                    return;
                }
            }
            CreaBocadilloNOMONEY();
        }
        else
        {
            CreaBocadilloNO();
        }
        AsignaPuntosDesagrado(1);
        Piensa(2);
    }

    private void UsaServicio()
    {
        if (hambre)
        {
            hambre = false;
            cubiertohambre = true;
            if (BuscaAlimentacionCercaSilla() != 0)
                return;
        }
        if (wc)
        {
            VariablesGlobales.abrirpuertawc = indicepuertawc; // entra: se abre la puerta del WC
            cubiertoWC = true;
        }
        if (descanso)
        {
            descanso = false;
            cubiertodescanso = true;
        }
        AsignaPuntosAgrado(0);
        Piensa(3);
    }

    // en la caja: espera a que quede libre, paga la cesta y se marcha
    private void PagaenCaja()
    {
        if (!cajaocupada)
        {
            if (VariablesGlobales.estanterias[plantadestino, casillita, 8] == 1)
                return;
            VariablesGlobales.estanterias[plantadestino, casillita, 8] = 1;
            cajaocupada = true;
            CreaBocadilloPagando();
            return;
        }
        PagaCestadelaCompra();
        LiberaCaja();
        AsignaPuntosAgrado(0);
        SeMarcha();
    }

    private void LiberaCaja()
    {
        VariablesGlobales.estanterias[plantadestino, casillita, 8] = 0;
        cajaocupada = false;
    }

    // el repartidor deja en el almacen la caja de su pedido
    private void DejaCajaenAlmacen()
    {
        VariablesGlobales.estanteriaactual = idestanteriaalmacenaje.ToString();
        VariablesGlobales.IdActualSeleccionado = idestanteriaalmacenaje;
        VariablesGlobales.PlantaSeleccionada = plantadestino;
        VariablesGlobales.CasillaSeleccionada = casillita;
        VariablesGlobales.CantidadGeneroaComprar = 1;
        VariablesGlobales.ProductoActual = VariablesGlobales.pedidos[idrepartidor, 10];
        GameObject.Find("LevelControl").GetComponent<moduloscomunes>().RepartidorReponeGenero(idrepartidor, plantadestino, casillita);
        semarcha = true;
        Piensa(2);
    }

    // por la puerta o el ascensor a la planta de destino, y de alli a su objetivo
    private void CruzaPuerta()
    {
        if (tipopuerta == 2 && !EsperaAscensor())
            return;
        plantaactual = plantadestino;
        float x = transform.position.x;
        if (casilladedestino != -1)
        {
            x = moduloscomunes.DevuelvePosicionXentuCasilla(casilladedestino);
        }
        transform.position = new Vector3(x, AlturaPlanta(plantaactual), transform.position.z);
        casillita = guardacasilla;
        destinox = guardadestinox;
        estado = 3;
        ActivaDesaparecedor();
        DecidesiRota();
    }

    // en la puerta del ascensor: lo llama, entra cuando abre en su planta y sale cuando abre en la de destino
    private bool EsperaAscensor()
    {
        ascensor elascensor = null;
        foreach (ascensor a in FindObjectsOfType<ascensor>())
        {
            for (int p = 0; p < VariablesGlobales.plantasmaximas; p++)
            {
                if (a.plantasllamadas[p, 0] == indicepuerta)
                {
                    elascensor = a;
                }
            }
        }
        if (elascensor == null)
            return true;

        int puerta = indicepuerta;
        if (transportado)
        {
            puerta = indicepuertadestino;
        }
        anim.speed = 0;
        if (elascensor.aceptacionabrirpuertaascensor == puerta)
        {
            encola = false;
            transportado = !transportado; // entra, o sale en la planta de destino
            return !transportado;
        }
        if (!encola)
        {
            elascensor.CreaPeticionAbrirPuertaAscensor(puerta);
            encola = true;
        }
        return false;
    }

    // camina hasta la escalera (escalerax) y sube o baja por ella hasta su salida (escalerax2) en la otra planta
    private void UsaEscaleraMecanica()
    {
        if (!transportado)
        {
            if (Mathf.Abs(escalerax - transform.position.x) > 0.8f)
            {
                float guarda = destinox;
                destinox = escalerax;
                Camina();
                destinox = guarda;
                return;
            }
            transportado = true;
        }

        int siguiente = plantaactual - 1;
        if (plantadestino > plantaactual)
        {
            siguiente = plantaactual + 1;
        }
        Vector3 salida = new Vector3(escalerax2, AlturaPlanta(siguiente), transform.position.z);
        transform.position = Vector3.MoveTowards(transform.position, salida, Mathf.Abs(velox) * Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO);
        if (transform.position != salida)
            return;

        transportado = false;
        plantaactual = siguiente;
        if (plantaactual == plantadestino)
        {
            estado = 3;
            ActivaDesaparecedor();
            DecidesiRota();
        }
        else
        {
            indicecamino++;
            SedirigeaEscaleraMecanicaAccesoparairaotraplanta(indicecamino);
        }
    }

    private void PasoEmpleado()
    {
        CompruebaMenuEmpleado();

        // tras siete dias sin descanso se queda dormido hasta que se le paga el descanso pulsandolo
        cansancio = VariablesGlobales.DIA - VariablesGlobales.empleados[IdEmpleado, 7] - 1;
        if (cansancio >= 7)
        {
            if (CONTADORtiempodecreacion <= 0)
                CONTADORtiempodecreacion = 1f;
            if (bocadilloEnfado == null)
                CreaBocadilloDurmiendo();
            anim.speed = 0;
            return;
        }
        if (CONTADORtiempodecreacion > 0)
        {
            CONTADORtiempodecreacion = CONTADORtiempodecreacion - Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO;
            return;
        }
        if (VariablesGlobales.actualizaempleado == IdEmpleado)
            ActualizaEmpleado();

        if (estadovigilante == 1)
        {
            PersigueLadron();
            return;
        }
        if (funcion == 2 && LimpiaSuciedad())
            return;
        if (funcion == 1 && estadoreponedor == -1)
            BuscaPedidoparaReponer();
        if (estadoreponedor != -1)
        {
            if (Camina())
            {
                if (estadoreponedor == 0)
                    ReponedorCojeCajaySeVaaEstanteria();
                else
                    ReponedorDejaGeneroCajaenEstanteria();
            }
            return;
        }
        CaminaSinoTienesObjetivo();
    }

    // el panel del empleado le cambio la funcion o le compro eficacia
    private void ActualizaEmpleado()
    {
        VariablesGlobales.actualizaempleado = 0;
        funcion = VariablesGlobales.FuncionEmpleado;
        VariablesGlobales.empleados[IdEmpleado, 3] = funcion;
        efectividadf0 = VariablesGlobales.empleados[IdEmpleado, 4];
        efectividadf1 = VariablesGlobales.empleados[IdEmpleado, 11];
        efectividadf2 = VariablesGlobales.empleados[IdEmpleado, 13];
        efectividadf3 = VariablesGlobales.empleados[IdEmpleado, 15];
        efectividadf4 = VariablesGlobales.empleados[IdEmpleado, 17];
        AsignaAtributosaEmpleados();
    }

    // el limpiador va a la suciedad mas cercana de su planta y la recoge; false si no hay ninguna
    private bool LimpiaSuciedad()
    {
        if (objetivoempleado == null)
        {
            float distancia = float.MaxValue;
            foreach (GameObject suciedad in GameObject.FindGameObjectsWithTag("Boladepapel"))
            {
                float d = Mathf.Abs(suciedad.transform.position.x - transform.position.x);
                if (Mathf.Abs(suciedad.transform.position.y - transform.position.y) < VariablesGlobales.alturaporplanta / 2 && d < distancia)
                {
                    distancia = d;
                    objetivoempleado = suciedad;
                }
            }
            if (objetivoempleado == null)
                return false;
            distanciaanterioraobjetivo = 1000f;
        }
        destinox = objetivoempleado.transform.position.x;
        if (Camina())
        {
            moduloscomunes.EliminaBoladePapel(objetivoempleado, objetivoempleado.name);
            objetivoempleado = null;
            destinox = 0;
        }
        return true;
    }

    // el reponedor toma una caja que el repartidor dejo en el almacen de su planta
    private void BuscaPedidoparaReponer()
    {
        for (int i = 0; i < VariablesGlobales.pedidosmaximos; i++)
        {
            if (VariablesGlobales.pedidos[i, 0] != -1 && VariablesGlobales.pedidos[i, 5] == 2 && VariablesGlobales.pedidos[i, 8] == plantaempleado)
            {
                idpedidoreponedor = i;
                idestanteriaalmacenaje = VariablesGlobales.pedidos[i, 7];
                VariablesGlobales.pedidos[i, 5] = 3; // un reponedor va a por ella
                plantadestinopedido = VariablesGlobales.pedidos[i, 8];
                casilladestinopedido = VariablesGlobales.pedidos[i, 9];
                plantaactual = plantaempleado;
                estadoreponedor = 0;
                destinox = casilladestinopedido - VariablesGlobales.limiteplantas + VariablesGlobales.estanterias[plantadestinopedido, casilladestinopedido, 6] / 2;
                DecidesiRota();
                return;
            }
        }
    }

    private void PersigueLadron()
    {
        if (objetivoempleado == null || objetivoempleado == gameObject)
        {
            DesactivaPersecucion();
            return;
        }
        destinox = objetivoempleado.transform.position.x;
        if (!DetectaDistanciaaObjetivo())
        {
            // corre: el doble de rapido que andando
            if ((destinox > transform.position.x) != vaaderecha)
                DecidesiRota();
            transform.Translate(new Vector3(2 * velox * Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO, 0, 0));
        }
        else
        {
            IApersonaje ladron = objetivoempleado.GetComponent<IApersonaje>();
            ladron.ActivaPilladaLadron();
            ladron.CreaBocadilloTicketLadron();
            CreaBocadilloTicketPolicia(ladron.dinerorobado);
            DesactivaPersecucion();
        }
    }

    // en modo diseño o contratar el empleado se arrastra a otro sitio de una planta con bloque
    private void ArrastraEmpleado()
    {
        ActivaArrastre();
        if (!clickedOn)
            return;

        DraggingItem();
        if (Input.GetMouseButtonUp(0))
        {
            VariablesGlobales.clickboton = false;
            VariablesGlobales.arrastrandoitem = false;
            clickedOn = false;
            if (ocupada)
            {
                PosicionaElementoenMismoPunto();
                return;
            }
            transform.position = spriteanclaje.transform.position;
            plantaempleado = plantamascercana;
            VariablesGlobales.empleados[IdEmpleado, 2] = plantamascercana;
            VariablesGlobales.empleados[IdEmpleado, 19] = Mathf.FloorToInt(transform.position.x);
            destinox = 0;
        }
    }
}
