// The scenes and prefabs of the game, as far as the scripts need them: for each scene the objects
// that carry project scripts, and for each prefab that no script builds the scripts it carries.
// Worked out from the scripts (the paths they Find, the panels their Start looks up). Every other
// object comes into being when a script looks it up.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro.Examples;
using UnityEngine;

public static class Escenas
{
    public const string Primera = "Inicio";

    static readonly Type[] LevelControlComun = { typeof(moduloscomunes), typeof(CargaTextosIdiomas), typeof(CreaProductosDisponibles) };

    static readonly Dictionary<string, (string objeto, Type[] scripts)[]> escenas = new Dictionary<string, (string, Type[])[]>
    {
        [Primera] = new[] {
            ("LevelControl", LevelControlComun),
            ("PantallaInicio", new[] { typeof(EsperaPantallaInicioyCarga) }),
            ("UnityAds", new[] { typeof(ControlUnityAdvertisment) }),
        },
        ["Idioma"] = new[] {
            ("LevelControl", LevelControlComun),
            ("PanelIdioma", new[] { typeof(PanelSceneIdioma) }),
        },
        ["Main"] = new[] {
            ("LevelControl", LevelControlComun),
            ("Canvas", new[] { typeof(ActualizarMenuMain) }),
        },
        ["CrearProfile"] = new[] {
            ("LevelControl", LevelControlComun),
            ("PanelProfile", new[] { typeof(PanelSceneCrearProfile) }),
        },
        ["level1"] = new[] {
            ("PanelDESIGN", new[] { typeof(CreaItemenBoton), typeof(CreaBloqueenBoton), typeof(CreaEscaleraenBoton), typeof(CreaSueloenBoton),
                typeof(CreaParedenBoton), typeof(CreaIluminacionenBoton), typeof(CreaOrnamentacionenBoton), typeof(CreaVentilacionenBoton) }),
            ("LevelControl", new[] { typeof(moduloscomunes), typeof(CargaTextosIdiomas), typeof(CreaProductosDisponibles), typeof(CargaNivel), typeof(LevelControl), typeof(GeneradordePersonajes) }),
            // los paneles que se abren y cierran a si mismos van en el Canvas, siempre activo
            ("Canvas", new[] { typeof(PanelUI), typeof(PanelComprarGenero), typeof(PanelEmpleaditos), typeof(PanelMensajeria),
                typeof(PanelMetro), typeof(PanelVenderGenero), typeof(PanelVenderObjetos), typeof(PanelGenerador), typeof(PanelCompresorVentilacion) }),
            ("Main Camera", new[] { typeof(CameraZoom) }),
            ("cursormano", new[] { typeof(CursorMano) }),
            ("SCREENCAPTURE", new[] { typeof(ScreenCapture) }),
            ("PanelCALENDARIO", new[] { typeof(PanelCALENDARIO) }),
            ("PanelCAPTURA", new[] { typeof(PanelCaptura) }),
            ("PanelCOMPRARPLANTA", new[] { typeof(PanelComprarPlanta) }),
            ("PanelESTADISTICA", new[] { typeof(PanelEstadistica) }),
            ("PanelESTADISTICAACUMULADA", new[] { typeof(PanelEstadisticaAcumulada) }),
            ("PanelINFO", new[] { typeof(PanelINFO) }),
            ("PanelINFORMES", new[] { typeof(PanelINFORMES) }),
            ("PanelINCIDENCIAS", new[] { typeof(PanelIncidencias) }),
            ("PanelINFOBLACKFRIDAY", new[] { typeof(PanelInfoBlackFriday) }),
            ("PanelINFOSUBIDADENIVEL", new[] { typeof(PanelInfoSubidadeNivel) }),
            ("PanelLOGROS", new[] { typeof(PanelLogros) }),
            ("PanelPRODUCTODESBLOQUEADO", new[] { typeof(PanelProductoDesbloqueado) }),
            ("PanelAJUSTES", new[] { typeof(PanelRecovery) }),
            ("PanelVideoJackpot", new[] { typeof(PanelVideoDobleJackpotAndroid) }),
            ("PanelMENU/PanelEveryplay", new[] { typeof(everyplaybotones) }),
            ("PanelBUY", new[] { typeof(FacebookFunciones) }),
            ("cartelentrada", new[] { typeof(PanelCartelEntrada) }),
            ("PanelJACKPOT/jackpotpalanca", new[] { typeof(AudioSource), typeof(jackpotpalanca) }),
            ("PanelJACKPOT/CENTENAS", new[] { typeof(AudioSource), typeof(AudioSource), typeof(jackpotnumeroandroid) }),
            ("PanelJACKPOT/DECENAS", new[] { typeof(AudioSource), typeof(AudioSource), typeof(jackpotnumeroandroid) }),
            ("PanelJACKPOT/UNIDADES", new[] { typeof(AudioSource), typeof(AudioSource), typeof(jackpotnumeroandroid) }),
            ("PanelJACKPOT/jackpotmachine", new[] { typeof(jackpotmachineandroid) }),
            ("cartelpiggyprincess", new[] { typeof(CartelPiggyPrincess) }),
            // efectos de la calle: la parada del bus se oscurece de noche, el letrero del parking parpadea,
            // el REC de la grabacion parpadea, el display de letras de la entrada, y una colilla y un cigarro con humo
            ("AtrezzoAcera/bustop", new[] { typeof(SpriteRenderer), typeof(oscurecespritescoloreados) }),
            ("salidaentradaparking/letreroparking", new[] { typeof(SpriteRenderer), typeof(parpadeosprite) }),
            ("PanelMENU/PanelEveryplay/REC", new[] { typeof(UnityEngine.UI.Text), typeof(parpadeotexto) }),
            ("displayletras", new[] { typeof(letrasdisplay) }),
            ("colilla", new[] { typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(colilla) }),
            ("cigarro", new[] { typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(peste) }),
        },
        ["level1VISIT"] = new[] {
            ("LevelControl", new[] { typeof(moduloscomunes), typeof(CargaTextosIdiomas), typeof(CreaProductosDisponibles), typeof(LevelControlVISIT) }),
            ("Canvas", new[] { typeof(PanelUIVISIT) }),
            ("Main Camera", new[] { typeof(CameraZoom) }),
        },
        ["VideoDoble"] = new[] {
            ("LevelControl", LevelControlComun),
            ("Canvas", new[] { typeof(PanelVideoDoble) }),
        },
        ["VideoDobleLoading"] = new[] {
            ("LevelControl", LevelControlComun),
            ("Canvas", new[] { typeof(CargaLevel1) }),
        },
        // la tragaperras en su propia escena (ningun script la carga: la abre un boton)
        ["Jackpot"] = new[] {
            ("LevelControl", LevelControlComun),
            ("jackpotpalanca", new[] { typeof(AudioSource), typeof(jackpotpalanca) }),
            ("CENTENAS", new[] { typeof(AudioSource), typeof(AudioSource), typeof(jackpotnumero) }),
            ("DECENAS", new[] { typeof(AudioSource), typeof(AudioSource), typeof(jackpotnumero) }),
            ("UNIDADES", new[] { typeof(AudioSource), typeof(AudioSource), typeof(jackpotnumero) }),
            ("jackpotmachine", new[] { typeof(jackpotmachine) }),
        },
        ["Benchmark03"] = new[] {
            ("Benchmark", new[] { typeof(Benchmark03) }),
        },
    };

    // Valores que la escena guarda en los scripts (el editor los fija; sin ellos el script no funciona)
    static readonly Dictionary<Type, Action<Component>> valoresDeEscena = new Dictionary<Type, Action<Component>>
    {
        [typeof(CameraZoom)] = c => ((CameraZoom)c).MinToClamp = 4f, // zoom minimo de la camara
        [typeof(GeneradordePersonajes)] = c => ((GeneradordePersonajes)c).intervalodecreacion = 10f, // segundos entre clientes
        [typeof(oscurecespritescoloreados)] = c => c.GetComponent<SpriteRenderer>().color = new Color(0.9f, 0.3f, 0.2f, 1f), // un sprite de color
        [typeof(parpadeotexto)] = c => c.GetComponent<UnityEngine.UI.Text>().text = "REC",
        [typeof(letrasdisplay)] = c =>
        {
            // sobre la entrada, las letras corren de su extremo derecho al izquierdo
            c.transform.position = new Vector3(0f, 10f, 0f);
            c.transform.Find("IZQ").localPosition = new Vector3(-6f, 0f, 0f);
            c.transform.Find("DER").localPosition = new Vector3(6f, 0f, 0f);
        },
        [typeof(colilla)] = c => c.transform.position = new Vector3(-20f, 0f, 0f),
        [typeof(peste)] = c => c.transform.position = new Vector3(20f, 0f, 0f),
    };

    // Prefabs de Resources cuyos scripts ningun codigo añade, por la carpeta o el nombre de la ruta
    static Type[] ScriptsDelPrefab(string ruta)
    {
        string nombre = ruta.Substring(ruta.LastIndexOf('/') + 1);
        if (ruta.StartsWith("EMPLEADOS/") && !nombre.EndsWith("B")) return new[] { typeof(PosicionaItemyConfirma) };
        if (ruta.StartsWith("EMPLEADOS/") || nombre.StartsWith("chica") || nombre.StartsWith("chico")
            || nombre.StartsWith("repartidor") || nombre == "inversor" || nombre == "inspector" || nombre.StartsWith("celebrity"))
            return new[] { typeof(IApersonaje) };
        if (ruta.StartsWith("coches/")) return new[] { typeof(coches) };
        if (ruta.StartsWith("PUERTAS/escaleramecanica")) return new[] { typeof(PosicionaEscalerayConfirma) };
        if (ruta.StartsWith("WC/")) return new[] { typeof(PosicionaItemyConfirma), typeof(WC) };
        if (ruta.StartsWith("ESTANTERIAS") || ruta.StartsWith("ORNAMENTACION") || ruta.StartsWith("ILUMINACION") || ruta.StartsWith("CAJASREGISTRADORAS")
            || ruta.StartsWith("VENTILACION") || ruta.StartsWith("PUERTAS") || ruta.StartsWith("RESTAURANTES"))
            return new[] { typeof(PosicionaItemyConfirma) };
        if (ruta.StartsWith("BLOQUES/MODULO")) return new[] { typeof(ActualizaBloque) };
        if (ruta.StartsWith("BLOQUES/BLOQUEP")) return new[] { typeof(PosicionaBloqueParkingyConfirma) };
        if (ruta.StartsWith("BLOQUES/")) return new[] { typeof(PosicionaBloqueyConfirma) };
        if (ruta.StartsWith("PAREDES") || ruta.StartsWith("SUELOS")) return new[] { typeof(PosicionaParedyConfirma) };
        switch (nombre)
        {
            case "billetito": case "corazon": case "corazonroto": return new[] { typeof(billetitoascendente) };
            // la explosion de los fuegos artificiales se apaga sola
            case "fuegosartificialesrojo": case "fuegosartificialesazul": case "fuegosartificialesamarillo": case "fuegosartificialesverde":
                return new[] { typeof(fallece) };
            case "boladepapel": case "platano": case "caca": case "pipi": case "charcodeagua": return new[] { typeof(boladepapel) };
            // el polvo del bloque derribado y el de la camara al arrastrar dejan de salir al rato
            case "Derrumbe": return new[] { typeof(detieneemisor), typeof(layersistemadeparticulas) };
            case "plow": return new[] { typeof(detieneemisor) };
            case "fuegosartificialesestelarojo": case "fuegosartificialesestelaazul": case "fuegosartificialesestelaamarillo": case "fuegosartificialesestelaverde":
                return new[] { typeof(fuegosartificiales) };
            case "bocadillointerrogante": return new[] { typeof(BoxCollider2D), typeof(bocadillointerrogante) };
        }
        if (nombre.StartsWith("AUDIO")) return new[] { typeof(AudioSource), typeof(fallece) };
        return new Type[0];
    }

    /// Pone el motor a cargar estas escenas y prefabs.
    public static void Instala()
    {
        Motor.ConstructorEscena = Construye;
        Motor.PreparaPlantilla = (plantilla, ruta) =>
        {
            string nombre = ruta.Substring(ruta.LastIndexOf('/') + 1);
            Type[] scripts = ScriptsDelPrefab(ruta);
            // los sonidos que los scripts leen por indice (GetComponents<AudioSource>()[n])
            int sonidos = Array.IndexOf(scripts, typeof(IApersonaje)) >= 0 ? 4 : Array.IndexOf(scripts, typeof(WC)) >= 0 ? 3 : 1;
            // las mascotas y acompañantes de los clientes llevan su sonido
            bool mascota = nombre.StartsWith("perro") || nombre.StartsWith("nen") || nombre.StartsWith("guardaespaldas");
            if (scripts.Length > 0 || mascota)
                for (int i = 0; i < sonidos; i++) plantilla.AddComponent<AudioSource>().clip = new AudioClip { name = ruta };
            foreach (Type t in scripts) EnlazaHijos(plantilla.GetComponent(t));
            if (ruta.StartsWith("EMPLEADOS/") && nombre.EndsWith("B")) plantilla.GetComponent<IApersonaje>().esunempleado = true;
            // el mensajero que baja de la furgoneta y los que llegan a un evento
            if (nombre.StartsWith("repartidor")) plantilla.GetComponent<IApersonaje>().esunrepartidor = true;
            if (nombre == "inversor" || nombre == "inspector" || nombre.StartsWith("celebrity")) plantilla.GetComponent<IApersonaje>().esunvisitante = true;
            // las texturas de paredes y suelos son un sprite, el mismo en el prefab y en sus copias
            if (ruta.StartsWith("PAREDES") || ruta.StartsWith("SUELOS")) plantilla.GetComponent<SpriteRenderer>();
            if (scripts.Contains(typeof(PosicionaItemyConfirma))) MarcaElemento(plantilla.GetComponent<PosicionaItemyConfirma>(), ruta);
            if (ruta.StartsWith("coches/")) MarcaVehiculo(plantilla, nombre);
            if (nombre == "bocadillointerrogante") plantilla.tag = "Interrogante";
            if (nombre == "Derrumbe") plantilla.GetComponent<detieneemisor>().topecontador = 3f;
            if (nombre == "plow") plantilla.GetComponent<detieneemisor>().topecontador = 0.5f;
            // las lamparas se encienden al anochecer (16:00) si estan construidas
            if (ruta.StartsWith("ILUMINACION/lampara") || ruta.StartsWith("ORNAMENTACION/lampara"))
            {
                activaspritenocturno luz = plantilla.GetComponent<activaspritenocturno>();
                luz.esunalampara = ruta.StartsWith("ILUMINACION");
                luz.esunalamparaornamental = ruta.StartsWith("ORNAMENTACION");
                luz.horadeencendido = 6;
                EnlazaHijos(luz);
            }
            if (scripts.Contains(typeof(boladepapel))) plantilla.tag = "Boladepapel";
            if (nombre == "Fire1" || nombre == "Flame") plantilla.tag = "Fuego";
            if (ruta.StartsWith("ESTANTERIASANIMALES"))
            {
                // el hueco por donde se mueven los animales de la estanteria
                foreach (var (hijo, x, y) in new[] { ("SALIDA", 0f, 1.5f), ("TOPEIZQ", -2f, 1.5f), ("TOPEDER", 2f, 1.5f), ("TOPESUP", 0f, 3f), ("TOPEINF", 0f, 0.5f) })
                    plantilla.transform.Find(hijo).localPosition = new Vector3(x, y, 0f);
            }
            if (ruta.StartsWith("BLOQUES/MODULO"))
            {
                // los botones de demoler del bloque
                plantilla.transform.Find("BOTONdemoler").GetComponent<EliminaBloqueActivaConfirmacion>();
                plantilla.transform.Find("BOTONconfirmardemoler").GetComponent<EliminaBloque>();
                // el bloque del extremo izquierdo de cada tramo ("10", o "11" si va solo) lleva el generador del tramo
                if (!nombre.StartsWith("MODULOP") && (nombre.EndsWith("10") || nombre.EndsWith("11"))) plantilla.transform.Find("generador").GetComponent<dinamometro>();
                // el foco de la azotea se enciende de noche y lanza fuegos artificiales
                if (!nombre.StartsWith("MODULOP"))
                {
                    activaspritenocturno foco = plantilla.transform.Find("focoazotea").GetComponent<activaspritenocturno>();
                    foco.esunfocodeazotea = true;
                    foco.horadeencendido = 9;
                    EnlazaHijos(foco);
                }
                // y el del extremo derecho ("01", o "11" si va solo), el termometro del tramo
                if (!nombre.StartsWith("MODULOP") && (nombre.EndsWith("01") || nombre.EndsWith("11"))) plantilla.transform.Find("termometro").GetComponent<termometro>();
            }
        };
    }

    // Lo que el prefab de cada elemento dice de si mismo (casillas del inspector), por su carpeta
    static void MarcaElemento(PosicionaItemyConfirma e, string ruta)
    {
        e.tieneproductos = ruta.StartsWith("ESTANTERIAS") || ruta.StartsWith("RESTAURANTES");
        e.tieneanimales = ruta.StartsWith("ESTANTERIASANIMALES");
        e.esiluminacion = ruta.StartsWith("ILUMINACION");
        e.esornamentacion = ruta.StartsWith("ORNAMENTACION");
        e.esventilacion = ruta.StartsWith("VENTILACION");
        e.esunacaja = ruta.StartsWith("CAJASREGISTRADORAS");
        e.esunrestaurante = ruta.StartsWith("RESTAURANTES");
        e.esunempleado = ruta.StartsWith("EMPLEADOS/");
        e.esunapuertadeentrada = ruta == "PUERTAS/PUERTAENTRADA";
        e.esunascensor = ruta.StartsWith("PUERTAS/ascensor");
        e.esunapuerta = ruta.StartsWith("PUERTAS/puerta");
    }

    // Lo que cada vehiculo dice de si mismo: su clase y su velocidad (unidades por segundo); los que
    // llegan por la derecha (metro, coche del aparcamiento) estan girados, de cara a la izquierda
    static void MarcaVehiculo(GameObject plantilla, string nombre)
    {
        coches c = plantilla.GetComponent<coches>();
        c.esunrepartidor = nombre.StartsWith("camioneta");
        c.esunbus = nombre.StartsWith("bus");
        c.esunmetro = nombre.StartsWith("metro");
        c.esuntaxi = nombre.StartsWith("taxi");
        c.esuncocheparaparking = nombre.StartsWith("cocheparking");
        c.velox = c.esunmetro ? 25f : 10f;
        // las dos hojas de la puerta de cada metro
        if (c.esunmetro)
        {
            plantilla.transform.Find("puertametro1").GetComponent<puertasdelmetro>();
            plantilla.transform.Find("puertametro2").GetComponent<puertasdelmetro>();
        }
        if (c.esunmetro || c.esuncocheparaparking) plantilla.transform.eulerAngles = new Vector3(0, 180f, 0);
        if (c.esunrepartidor) plantilla.tag = "Camioneta";
    }

    // Las referencias publicas a objetos y componentes (GameObject, Transform, Canvas…) que el editor
    // enlazaba: el hijo del mismo nombre
    static void EnlazaHijos(Component c)
    {
        if (!(c is MonoBehaviour)) return;
        foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (f.GetValue(c) is UnityEngine.Object o && o) continue;
            if (f.FieldType == typeof(GameObject)) f.SetValue(c, c.transform.Find(f.Name).gameObject);
            else if (typeof(Component).IsAssignableFrom(f.FieldType) && !typeof(MonoBehaviour).IsAssignableFrom(f.FieldType))
                f.SetValue(c, c.transform.Find(f.Name).GetComponent(f.FieldType));
        }
    }

    static void Construye(string escena)
    {
        if (escena == "level1")
        {
            // una fila por logro en el panel de logros; su nombre lleva el numero ("PanelLogro07")
            for (int logro = 1; logro <= 40; logro++)
                GameObject.Find("PanelLOGROS/Contenedor/PanelLogro" + logro.ToString("00")).GetComponent<PanelLogrosBoton>();
            // el aviso de incidencia aparece encima de su boton y baja hasta el
            GameObject.Find("PanelWARNING/PanelINCIDENCIA").transform.localPosition = new Vector3(0f, 10f, 0f);
            // el asfalto de la acera se oscurece de noche con el fondo
            GameObject.Find("AtrezzoAcera").GetComponent<SpriteRenderer>();
            GameObject.Find("AtrezzoAcera").tag = "SeOscurece";
            // los coches de las visitas esperan en la calle, a la izquierda: el de la marca del inversor (evento 0),
            // el del inspector (1) y la limusina de banderas de la celebrity (300; su evento es el 2)
            foreach (var (nombre, evento1, evento2) in new[] { ("cocheinversor", 0, 0), ("cocheinspector", 1, 0), ("limusina", 300, 2) })
            {
                GameObject coche = GameObject.Find(nombre);
                coche.AddComponent<AudioSource>();
                coches c = coche.GetComponent<coches>();
                c.esunevento = true;
                c.velox = 10f;
                c.evento1 = evento1;
                c.evento2 = evento2;
                coche.transform.position = new Vector3(-130f, -92f, 0f);
            }
        }
        if (escena == "level1" || escena == "level1VISIT")
        {
            // la imagen de fondo en blanco, del tamaño del centro comercial (la camara se limita a ella):
            // de las 26 plantas de arriba al aparcamiento y al metro de abajo
            GameObject fondo = GameObject.Find("imagendefondo");
            fondo.GetComponentInChildren<SpriteRenderer>();
            fondo.transform.localScale = new Vector3(460f, 460f, 1f);
        }
        if (!escenas.TryGetValue(escena, out var objetos))
        {
            Debug.Log("Escena sin scripts: " + escena);
            return;
        }
        foreach (var (objeto, scripts) in objetos)
        {
            GameObject g = GameObject.Find(objeto);
            foreach (Type t in scripts)
            {
                // la añade si un script aun no la ha pedido; los sonidos van uno por entrada
                Component c = t == typeof(AudioSource) ? g.AddComponent(t) : g.GetComponent(t);
                EnlazaHijos(c);
                if (valoresDeEscena.TryGetValue(t, out var valores)) valores(c);
            }
        }
    }
}
