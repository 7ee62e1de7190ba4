using UnityEngine;

// Variables globales
public class VariablesGlobales
{
	public static string USERNAME;         
	public static string CITY;         
	public static string COUNTRY;      
	public static string USERNAMEORIGINAL;      
	public static int ID;
	public static float DINEROCONTADOR;
	public static float DINEROORIGINAL;		// AL CARGAR UN NIVEL, LO RECIBO DE LA VARIABLE DINERO ANTERIOR (ON ENABLE)
	public static float DINEROAORIGINAL;		// AL CARGAR UN NIVEL, LO RECIBO DE LA VARIABLE DINEROA ANTERIOR (ON ENABLE)
	public static float DINEROBORIGINAL;		// AL CARGAR UN NIVEL, LO RECIBO DE LA VARIABLE DINEROB ANTERIOR (ON ENABLE)
	public static int NIVELORIGINAL;			// AL CARGAR UN NIVEL, LO RECIBO DE LA VARIABLE MAXIMO MP NIVEL ANTERIOR (ON ENABLE)
	public static int VISITASMAXIMAS;	// AL CARGAR UN NIVEL, LO RECIBO DE LA VARIABLE VISITAS MAXIMAS ANTERIOR (ON ENABLE)
	public static int proximodiablackfriday;	//ALMACEN DE EL SIGUIENTE DIA QUE SALTA EL BLACK FRIDAY, SE INFORMA CUANDO ENTRAS AL MENU PRINCIPAL, O CUANDO CARGAS UNA PARTIDA (EN LOS 2 SITIOS POR SEGURIDAD)
	public static int PRODUCTOSDESBLOQUEADOS; // VARIABLE PARA GUARDAR LA CANTIDAD DE PRODUCTOS DESBLOQUEADOS POR CELEBRITIES
	public static int notalinea1;	//ALMACEN DE NOTAS
	public static int notalinea2;	//ALMACEN DE NOTAS
	public static int notalinea3;	//ALMACEN DE NOTAS
	public static int notalinea4;	//ALMACEN DE NOTAS
	public static int notalinea5;	//ALMACEN DE NOTAS
	public static int notalinea6;	//ALMACEN DE NOTAS
	public static int premiopuntosdeagrado;	//ALMACEN DEL PUNTOS DE AGRADO GANADOS
	public static int premiodinero;	//ALMACEN DEL DINERO GANADO
	public static int primerlunes;
	public static int diasemana;
	public static int IdentificadorVISIT;
	// ALMACEN DE DATOS DE LA ULTIMA PARTIDA JUGADA PARA VISITARLA
	public static string VISITname;
	public static string VISITcity;
	public static string VISITcountry;
	public static string VISITlevel;
	public static string VISITmoney;
	public static string VISITlevelpoints;
	public static string VISITdia;
	public static string VISITnivelactual;
	public static string VISITOBJETOS;
	public static string VISITCONT;
	public static string VISITILUM;
	public static string VISITORNA;
	public static string VISITPARE;
	public static string VISITSUEL;
	public static string VISITEMPL;
	public static string VISITLOGR;
	public static string VISITratio;
	public static string VISITGUAR;
	public static string VISITAUTO;
	public static string VISITBLOP;
	public static string VISITBLOQ;
	public static string VISITBOLA;
	public static string VISITDISP;
	public static string VISITESCA;
	public static string VISITESTA;
	public static string VISITFUEG;
	public static string VISITINCI;
	public static string VISITMENS;
	public static string VISITMETR;
	public static string VISITPEDI;
	public static string VISITTAXI;
	public static string VISITTEMP;
	public static string VISITVENT;
	public static string VISITGENE;
	public static string VISITSILLA;
	public static string VISITPUERT;
	public static string LOGROS;

	// DATOS DE LA PARTIDA EN FORMATO TEXTO
	public static string ILUMINACION;
	public static string ORNAMENTACION;
	public static string SUELOS;
	public static string PAREDES;
	public static string CONTENIDO;
	public static string ESTANTERIAS;
	public static string EMPLEADOS;
	public static string GUAR;
	public static string BLOQUES;
	public static string PEDIDOS;
	public static string MENSAJERIA;
	public static string AUTOBUSES;
	public static string METROS;
	public static string BLOQUESPARKING;
	public static string VENTILACION;
	public static string TEMPERATURAS;
	public static string ESTADISTICAS;
	public static string GENERADORES;
	public static string DISPLAYS;
	public static string ESCALERAS;
	public static string FUEGOS;
	public static string INCIDENCIAS;
	public static string TAXIS;
	public static string BOLASDEPAPELES;
	public static string SILLASMESAS;
	public static string PUERTASDEENTRADA;
	public static string CONFIG;

	// VARIABLES PARA COMPROBAR SI DISPONEMOS DE LA VERSION PARA WP DESFASADA
	public static bool TIENESVERSIONDESFASADA = false;

	//FOTOSCOMPARTIDASLOGROS
	public static int FOTOSCOMPARTIDAS;
	public static int VIDEOSVISUALIZADOS;
	//ULTIMOMESJUGADO
	public static int ULTIMOMESJUGADO;
	//ULTIMODIAJUGADO
	public static int ULTIMODIAJUGADO;
	//PARTIDASGUARDADAS=(puedes guardar partidas hasta el nivel 60 inclusive)
	public static int PARTIDASGUARDADAS;
	
	//PARTIDA ACTUAL
	public static int IDPARTIDA;

	//COMPRUEBO SI ENTRO AL JUEGO POR PRIMERA VEZ ( O POR HABER PULSADO EL BOTON NEW GAME)
	public static bool NUEVAPARTIDA;

	// VARIABLES PARA PASAR DATOS ENTRE ESCENAS
	public static AudioSource MUSICALEVEL;
	public static AudioSource MUSICAMENUS;
	public static AudioSource MUSICACIUDADAMBIENTE;
	public static Texture2D PANTALLAZO;	//para guardar una captura de la pantalla pasar de escena

	// VERSION DEL JUEGO Y SOPORTE
	public static float TuVersion = 1.035f;
	public static string TuSoporte = string.Empty;

	// COMPRUEBO SI ESTOY EN MODO VERSION POR STEAM
	public static bool VERSIONPARASTEAM = true;

	// VARIABLES PARA CONECTARNOS A STEAM
	public static bool STEAMINICIALIZADO = false;
	public static string STEAMUSERNAME = string.Empty;

	// VARIABLES PARA REINICIAR EL TUTORIAL
	public static bool ReiniciaTutorial = false;

	// VARIABLES PARA REINICIAR EL JUEGO
	public static bool ReiniciaJuego = false;

	// VARIABLES PARA INICIALIZAR FACEBOOK Y TWITTER AL ARRANCAR EL JUEGO
	public static bool InicializaFACEBOOKyTWITTERalarrancarjuego = false;

	// VARIABLES PARA DESACTIVAR ADS EN DETERMINADA VERSIÓN
	public static bool AdsDesactivadas = false;

	//PARA OCULTAR MENUS (sirve para cuando estas viendo el video)
	public static bool ocultamenus = false;

	// PARA SABER SI ESTAN ACTIVADAS O NO LAS AVERIAS DE LA ILUMINACION SEGUN LA VERSION DEL JUEGO
	public static float MaxZoomVertical;
	public static float MaxZoomHorizontal;
	
	public static bool ActivadasAveriasIluminacion = true;
	
	public static bool JOBVERSION = false;
	
	public static float NewZoom;
	
	public static int jackpotcentenas;
	public static int jackpotdecenas;
	public static int jackpotunidades;
	public static int jackpotpremio;
	public static bool estapartidaesunnuevodia;
	public static int diasdesconectado;
	public static string jackpotfechasinvervideo;
	public static bool inicializapalancajackpot;
	public static bool inicializanumerosjackpot;
	public static bool actualizajackpotvideoandroid;

	public static int numerodelogrostotales;

	public static int NiveldeDificultad;
	public static int IdPersonajeActual;
	public static int minimodiaestropeo;
	public static int maximodiaestropeo;

	// DATOS DEL EMPLEADO ACTUAL
	public static bool EmpleadoNuevo;
	public static int PrecioEmpleado;
	public static Sprite ImagenEmpleadoActual;
	public static int FuncionEmpleado;
	public static int IdEmpleadoActual;
	public static string NombreEmpleadoActual;
	public static int PrecioDespidoEmpleado;

	public static int paredessuelosporplantaNivelActual;
	public static string identificadorsuelo;
	public static string identificadorparedes;

	// ELECTRICIDAD Y TEMPERATURA
	public static int electricidadquedispongoahora;
	public static float potenciageneradorantiguo;
	public static float temperaturaminimaaceptable;
	public static float temperaturamaximaaceptable;

	public static float plantayinicialpuertasdeentrada;
	public static int IdPedidoActual;

	// AUTOBUSES Y METRO
	public static string siguientebus;
	public static int siguientelineabus;
	public static float CoordenadaXsalidametro;
	public static float CoordenadaYsalidametro;
	public static float posicionyalllegarmetro;
	public static string siguientemetro;
	public static int siguientelineametro;

	public static int TipoIncidenciaMostrada;

	// BLOQUES
	public static string nombrebloque;
	public static float plantayinicialbloques;
	public static float bloquesxinicial;
	public static float posbloquex;
	public static float posbloquey;
	public static float posbloquez;

	// PARKING
	public static int idcocheaparcadoenparking;
	public static int plantaparkingdondehasaparcado;
	public static float destinofinalplantaparking;
	public static int plazaslibresdeparking;
	public static string nombrebloqueparking;
	public static float plantayinicialbloquesparking;
	public static float bloquesxinicialparking;
	public static float CoordenadaXsalidaparking;
	public static float CoordenadaYsalidaparking;
	public static float CoordenadaXsalidaparkingcoches;
	public static float CoordenadaYsalidaparkingcoches;
	public static float posbloqueparkingx;
	public static float posbloqueparkingy;
	public static float posbloqueparkingz;

	// GENTE Y PLANTAS
	public static int MaximoGenteenEscenario;
	public static int MascotasenEscenario;
	public static int MaximoGenteenCentroComercial;
	public static int NumerodePlantasTotales;
	public static int NumerodePlantasTotalesParking;
	public static int NumerodePlantasenelNivel;
	public static int limiteplantas;
	public static float plantayinicial;
	public static float alturaporplanta;
	public static float plantayinicialiluminacion;
	public static float plantayinicialornamentacion;
	public static float plantayinicialornamentacionsillasymesas;
	public static float plantayinicialempleados;
	public static float plantayinicialventilacion;
	public static float suelosyinicial;
	public static float paredesyinicial;
	public static float paredessuelosxinicial;

	// ELEMENTO SELECCIONADO
	public static int IdActualSeleccionado;
	public static int PlantaSeleccionada;
	public static int CasillaSeleccionada;
	public static float PrecioProductoaComprar;
	public static float CosteGeneroaComprar;
	public static int ItemActualSeleccionado;
	public static int CasillasActualSeleccionado;
	public static int PrecioEstanteriaActualSeleccionado;
	public static int CapacidadEstanteriaActualSeleccionado;
	public static int ContenidoEstanteriaActualSeleccionado;
	public static int NivelMaximoEstanteriaActual;
	public static int TiempodecreacionEstanteriaActual;
	public static int Dato9;
	public static int Dato10;
	public static int Dato11;

	// CONTROL DE HORAS
	public static float horadesdecargadodenivel;
	public static int horaspasadas;
	public static int horaantigua;
	public static int horaspasadasiniciales;

	public static bool BLACKFRIDAY;
	public static bool ActivaBlackFriday;

	// COMPRA DE PLANTAS
	public static int plantaacomprar;
	public static int preciodecompradeplanta;
	public static int niveldecompradeplanta;

	// ESTADISTICAS DIARIAS
	public static int diaactualestadistica;
	public static float GastosDiariosDecoracion;
	public static float GastosDiariosMobiliario;
	public static float GastosDiariosProductos;
	public static float GastosDiariosSalarios;
	public static float BeneficiosDiarios;
	public static float BeneficiosTarjetasDiarios;
	public static float GastosDiariosLuz;
	public static float GastosDiariosAgua;
	public static float GastosDiariosVentilacion;
	public static float BeneficiosDiariosParking;
	public static float BeneficiosDiariosBus;
	public static float BeneficiosDiariosMetro;
	public static float BeneficiosDiariosTaxis;
	public static float BeneficiosDiariosVisitas;
	public static int PuntosPositivosDiarios;
	public static int PuntosNegativosDiarios;
	public static string DiadelaSemana;
	public static string inicialessemana;
	public static string inicialesdiaanterior;
	public static float RatioVentasDiarias;
	public static int BeneficiosDiariosLogros;

	// GENERO, MARCA Y PRODUCTO ACTUAL
	public static int TipodeGeneroActual;
	public static int MarcaActual;
	public static string NombreMarcaActual;
	public static string ImagenMarcaActual;
	public static int NivelMarcaActual;
	public static int ProductoActual;
	public static string NombreProductoActual;
	public static string ImagenProductoActual;
	public static string ImagenProductoActual2;
	public static string ImagenProductoActual3;
	public static string ImagenProductoActualLogo;
	public static int indiceproductosultimodisponibledeestamarca;
	public static int indiceproductosprimerodisponibledeestamarca;

	// ARRASTRE Y ZOOM
	public static SpriteRenderer itemarrastrado;
	public static float guardazoomactual;
	public static float zoomitem;
	public static int mododejuego;

	// WC Y SILLAS
	public static int numwclibres;
	public static int numwcocupados;
	public static int numwcentuplantalibres;
	public static int numsillaslibres;
	public static int numsillasocupados;
	public static int numsillasentuplantalibres;

	public static GameObject interroganteactivado;

	// ASCENSOR
	public static int casillapuertaascensornueva;
	public static int plantapuertaascensornueva;
	public static bool ascensorsubiendo;

	// ESTANTERIA ACTUAL
	public static string estanteriaactual;
	public static float costedelacompraactual;
	public static int cantidadactualgeneroestanteria;
	public static int cantidadactualgeneroestanteriapendiente;
	public static int capacidadactualestanteria;
	public static bool aumentamarca;
	public static bool disminuyemarca;
	public static bool aumentaproducto;
	public static bool disminuyeproducto;
	public static float precioventaestanteria;
	public static float costeproductoactual;
	public static string nombreproductoactual;
	public static int tipoproductoestanteria1;
	public static int tipoproductoestanteria2;

	public static int PlantaDisplaySeleccionado;
	public static int CasillaDisplaySeleccionado;

	// DESPLAZAMIENTO CON RATON / TOUCH
	public static float TOTALswipeValueX;
	public static float TOTALswipeValueY;
	public static float mousespeedX;
	public static float mousespeedY;
	public static float mouseX;
	public static float mouseY;

	// LECTURA DE FICHEROS
	public static string[] linesFromfile;
	public static string linesFromfileUNALINEA;
	public static string stringFromfile;

	public static string descripcionestanteria;
	public static string modeloestanteria;
	public static bool muestradescripcionestanteria;
	public static bool itemestabloqueado;
	public static int FPS;
	public static int estadoINFOsiguiente;
	public static int estadoINFOanterior;
	public static int velocidadcajaregistradora;
	public static string tipodegenero1;
	public static string tipodegenero2;
	public static string tipodegenero3;
	public static string LINKYOUTUBER;

	// TEXTOS
	public static string TEXT1;
	public static string TEXT2;
	public static string TEXT3;
	public static string TEXT4;
	public static string TEXT5;
	public static string TEXT6;
	public static string TEXT7;
	public static string TEXT8;
	public static string TEXT9;
	public static string TEXT10;
	public static string TEXT11;
	public static string TEXT12;
	public static string TEXT13;
	public static string TEXT14;
	public static string TEXT15;
	public static string TEXT16;
	public static string TEXT17;
	public static string TEXT18;
	public static string TEXT19;
	public static string TEXT20;
	public static string TEXT500;
	public static string TEXT501;
	public static string TEXT502;
	public static string TEXT503;
	public static string TEXT504;
	public static string TEXT505;
	public static string TEXT506;
	public static string TEXT507;
	public static string TEXT508;
	public static string TEXT509;
	public static string TEXT510;
	public static string TEXT511;
	public static string TEXT512;
	public static string TEXT513;
	public static string TEXT514;
	public static string TEXT515;
	public static string TEXT516;
	public static string TEXT517;
	public static string TEXT518;
	public static string TEXT519;
	public static string TEXT520;
	public static string TEXT521;
	public static string TEXT522;
	public static string TEXT523;
	public static string TEXT524;
	public static string TEXT525;
	public static string TEXT526;
	public static string TEXT527;
	public static string TEXT528;
	public static string TEXT529;
	public static string TEXT530;
	public static string TEXT531;
	public static string TEXT532;
	public static string TEXT533;
	public static string TEXT534;
	public static string TEXT535;
	public static string TEXT536;
	public static string TEXT537;
	public static string TEXT538;
	public static string TEXT539;
	public static string TEXT540;
	public static string TEXT541;
	public static string TEXT542;
	public static string TEXT543;
	public static string TEXT544;
	public static string TEXT545;
	public static string TEXT546;
	public static string TEXT547;
	public static string TEXT548;
	public static string TEXT549;
	public static string TEXT550;
	public static string TEXT551;
	public static string TEXT552;
	public static string TEXT553;
	public static string TEXT554;
	public static string TEXT555;
	public static string TEXT556;
	public static string TEXT557;
	public static string TEXT558;
	public static string TEXT559;
	public static string TEXT560;
	public static string TEXT561;
	public static string TEXT562;
	public static string TEXT563;
	public static string TEXT564;
	public static string TEXT565;
	public static string TEXT566;
	public static string TEXT567;
	public static string TEXT568;
	public static string TEXT569;
	public static string TEXT570;
	public static string TEXT571;
	public static string TEXT572;
	public static string TEXT573;
	public static string TEXT574;
	public static string TEXT575;
	public static string TEXT576;
	public static string TEXT577;
	public static string TEXT578;
	public static string TEXT579;
	public static string TEXT580;
	public static string TEXT581;
	public static string TEXT582;
	public static string TEXT583;
	public static string TEXT584;
	public static string TEXT585;
	public static string TEXT586;
	public static string TEXT587;
	public static string TEXT588;
	public static string TEXT589;
	public static string TEXT590;
	public static string TEXT591;
	public static string TEXT592;
	public static string TEXT593;
	public static string TEXT594;
	public static string TEXT595;
	public static string TEXT596;
	public static string TEXT597;
	public static string TEXT598;
	public static string TEXT599;
	public static string TEXT600;
	public static string TEXT601;
	public static string TEXT602;
	public static string TEXT603;
	public static string TEXT604;
	public static string TEXT605;
	public static string TEXT606;
	public static string TEXT607;
	public static string TEXT608;
	public static string TEXT609;
	public static string TEXT610;
	public static string TEXT611;
	public static string TEXT612;
	public static string TEXT613;
	public static string TEXT614;
	public static string TEXT615;
	public static string TEXT616;
	public static string TEXT617;
	public static string TEXT618;
	public static string TEXT619;
	public static string TEXT620;
	public static string TEXT621;
	public static string TEXT622;
	public static string TEXT623;
	public static string TEXT624;
	public static string TEXT625;
	public static string TEXT626;
	public static string TEXT627;
	public static string TEXT628;
	public static string TEXT629;
	public static string TEXT630;
	public static string TEXT631;
	public static string TEXT632;
	public static string TEXT633;
	public static string TEXT634;
	public static string TEXT635;
	public static string TEXT636;
	public static string TEXT637;
	public static string TEXT638;
	public static string TEXT639;
	public static string TEXT640;
	public static string TEXT641;
	public static string TEXT642;
	public static string TEXT643;
	public static string TEXT644;
	public static string TEXT645;
	public static string TEXT646;
	public static string TEXT647;
	public static string TEXT648;
	public static string TEXT649;
	public static string TEXT650;
	public static string TEXT651;
	public static string TEXT652;
	public static string TEXT653;
	public static string TEXT654;
	public static string TEXT655;
	public static string TEXT656;
	public static string TEXT657;
	public static string TEXT658;
	public static string TEXT659;
	public static string TEXT660;
	public static string TEXT661;
	public static string TEXT662;
	public static string TEXT663;
	public static string TEXT664;
	public static string TEXT665;
	public static string TEXT666;
	public static string TEXT667;
	public static string TEXT668;
	public static string TEXT669;
	public static string TEXT670;
	public static string TEXT671;
	public static string TEXT672;
	public static string TEXT673;
	public static string TEXT674;
	public static string TEXT675;
	public static string TEXT676;
	public static string TEXT677;
	public static string TEXT678;
	public static string TEXT679;
	public static string TEXT680;
	public static string TEXT681;
	public static string TEXT682;
	public static string TEXT683;
	public static string TEXT684;
	public static string TEXT685;
	public static string TEXT686;
	public static string TEXT687;
	public static string TEXT688;
	public static string TEXT689;
	public static string TEXT690;
	public static string TEXT691;
	public static string TEXT692;
	public static string TEXT693;
	public static string TEXT694;
	public static string TEXT695;
	public static string TEXT696;
	public static string TEXT697;
	public static string TEXT698;
	public static string TEXT699;
	public static string TEXT700;
	public static string TEXT701;
	public static string TEXT702;
	public static string TEXT703;
	public static string TEXT704;
	public static string TEXT705;
	public static string TEXT706;
	public static string TEXT707;
	public static string TEXT708;
	public static string TEXT709;
	public static string TEXT710;
	public static string TEXT711;
	public static string TEXT712;
	public static string TEXT713;
	public static string TEXT714;
	public static string TEXT715;
	public static string TEXT716;
	public static string TEXT717;
	public static string TEXT718;
	public static string TEXT719;
	public static string TEXT720;
	public static string TEXT721;
	public static string TEXT722;
	public static string TEXT723;
	public static string TEXT724;
	public static string TEXT725;
	public static string TEXT726;
	public static string TEXT727;
	public static string TEXT728;
	public static string TEXT729;
	public static string TEXT730;
	public static string TEXT731;
	public static string TEXT732;
	public static string TEXT733;
	public static string TEXT734;
	public static string TEXT735;
	public static string TEXT736;
	public static string TEXT737;
	public static string TEXT738;
	public static string TEXT739;
	public static string TEXT740;
	public static string TEXT741;
	public static string TEXT742;
	public static string TEXT743;
	public static string TEXT744;
	public static string TEXT745;
	public static string TEXT746;
	public static string TEXT747;
	public static string TEXT748;
	public static string TEXT749;
	public static string TEXT750;
	public static string TEXT751;
	public static string TEXT752;
	public static string TEXT753;
	public static string TEXT754;
	public static string TEXT755;
	public static string TEXT756;
	public static string TEXT757;
	public static string TEXT758;
	public static string TEXT759;
	public static string TEXT760;
	public static string TEXT761;
	public static string TEXT762;
	public static string TEXT763;
	public static string TEXT764;
	public static string TEXT765;
	public static string TEXT766;
	public static string TEXT767;
	public static string TEXT768;
	public static string TEXT769;
	public static string TEXT770;

	public static int IDIOMA = 0; //0-ingles  1-castellano 2-catalan

	// VARIABLES PARA COMPROBAR SI SE HA CAMBIADO EL IDIOMA EN EL MENU PPAL (para saber si tenemos que cargar los nuevos items o no)
	public static bool IDIOMACAMBIADO = false;

	//para multiplicar o dividir la duracion de hora normal (ej: si nuesta hora normal son 60 segundos la siguiente sentencia lo convertira en 120 segundos --> es decir, una hora durara el doble de la normal,
	//asi mismo, si pongo 30 una hora durara la mitad de los 60 segundos por hora ordinaria)
	public static int SEGUNDOSPORCADAHORA = 60; //si quiere usar el valor original debe poner 60
	
	public static int VISITASCELEBRITIESEXISTENTES = 4;
	
	//para cambiar la velocidad del juego en general (para pruebas, por defecto es 1)
	public static int VELOCIDADJUEGO = 1;

	//dinero de inicio al arrancar nueva partida y sacarme al menu tienda
	public static bool NUEVOJUGADOR = false;
	public static float DINERO = 5000;
	public static float DINEROA = 0;		//es la variable que va a ir monitorizando la cantidad de dinero que se va ganando o gastando y mostrando en pantalla
	public static float DINEROB = 0;		//es la variable que va a ir monitorizando el total de dinero que se va a poner en dinero, cuando pasa el dia
	public static float DINEROACUMULADO = 0;		//es la variable que va a ir monitorizando el acumulado de dinero que ha ido ganando / gastando para sacar el RATIO (aumenta / disminuye de forma instantanea)
	public static float CONFIG1 = 0;
	public static float CONFIG2 = 0;
	public static float CONFIG3 = 0;
	public static float CONFIG4 = 0;
	public static int PUNTOSDEAGRADO = 0; //es la variable que va a ir monitorizando los PUNTOSDEAGRADO = 0 que se van ganando o gastando y mostrando en pantalla
	public static int PUNTOSDEAGRADOA = 0; //es la variable que va a ir monitorizando los PUNTOSDEAGRADO = 0 que se van ganando o gastando y mostrando en pantalla
	public static int PUNTOSDEAGRADOB = 0; //es la variable que va a ir monitorizando los PUNTOSDEAGRADO = 0 que se van ganando o gastando y mostrando en pantalla
	public static int NIVEL = 1;
	public static int NIVELMAXIMO = 60; //nivel maximo de dificultad
	public static int DIA = 0;
	public static float HORA = 0;
	public static bool subistedenivel = false;
	public static int BOLASDEPAPEL = 0; //monitoriza el total de papeles en el suelo
	public static int VISITAS = 0; //monitoriza el total de visitas

	//PARA MOSTRAR UN POP UP QUE INDIQUE QUE HEMOS DESBLOQUEADO PRODUCTOS VIP
	public static bool mostrardesbloqueodeproductosexclusivos = false;

	// PARA ACTUALIZAR LOS PRODUCTOS BLOQUEADOS POR CELEBRITIES EN CATEGORIA VIP DESACTIVADA (regalo_sorpresa)
	public static bool actualizaproductoexclusivodesbloqueado = false;

	// PARA ACTUALIZAR EL MENU DESBLOQUEO BOLSA REGALO VIA VIDEO AD
	public static bool actualizamenubolsaregalo = false;

	// PARA ACTUALIZAR EL MENU AL CAMBIAR EL IDIOMA
	public static bool actualizaidiomamenus = false;
	public static bool actualizaidiomalogros = false;

	//Para actualizar la barra de un paso y avanzado y que no aparezca la cruz que indica que esta cerrado
	public static int actualizamenuINFORME = -1;

	//Para actualizar la barra de un paso y avanzado y que no aparezca la cruz que indica que esta cerrado
	public static int actualizamenucalendario = -1;

	//Para datos de calendario de eventos diarios
	public static string siguienteevento = string.Empty;
	public static string textoeventocalendario = string.Empty;
	public static int tipopersonajeeventocalendario = -1;

	//Para datos de eventos diarios
	public static string eventodehoy = string.Empty;
	public static int activaevento = -1;
	public static int diaeventoactivado = -1; //dia cuyo evento ya se activo (el coche sale una vez al dia)

	//Para datos del dia del proximo evento
	public static int diaproximoevento = -1;

	//Para el texto del evento en curso
	public static string eventoencurso = string.Empty;

	//Para mostrar informe al finalizar el evento
	public static bool muestrainformeevento = false;

	//Para el tipo de personaje que ha generado el evento
	public static int tipopersonajeevento = -1;
	

	public static int PROXIMAVISITAINSPECTOR = -1;
	public static int PROXIMAVISITACELEBRITY = -1;
	public static int VISITASCELEBRITIES = 1; //monitorizo las celebrity visits
	public static string nombrecelebrity = string.Empty;
	public static int intentoscompracelebrity = 0; //monitorizo los intentos al comprar sus productos
	public static int desilusionescelebrity = 0; //monitorizo las desilusiones al no encontrar disponible los productos
	public static int tipopersonajeeventoactual = -1;	//monitorizo tipos de personajes para los eventos cuando se activen
	public static int tipopersonajeeventohoy = -1;	//monitorizo tipos de personajes para los eventos cuando se activen

	public static bool cochesemarcha = false;
	public static bool saliendodeljuego = false;
	public static int CENTROSCOMERCIALESVISITADOS = 0; //monitorizo los centros comerciales visitados (para desbloquear un personaje)
	public static int VIDEOSEVERYPLAY = 0; //monitorizo los videos realizados (para desbloquear un personaje)
	public static bool VisitaActivada = false; //indicador de que estoy en modo visita celebrity
	public static bool EliminaEstanteriasParaVisitar = false; //sistema que elimina las estanterias provisionales para que no den error en visitas, antes de cargar visita.

	//PARA DESACTIVAR EL TUTORIAL
	public static int TUTORIAL1VISTO = 0;
	public static int TUTORIAL1bVISTO = 0;
	public static int TUTORIAL2VISTO = 0;
	public static int TUTORIAL3VISTO = 0;
	public static int TUTORIAL4VISTO = 0;
	public static int TUTORIAL5VISTO = 0;
	public static int TUTORIAL6VISTO = 0;
	public static int TUTORIAL7VISTO = 0;
	public static int TUTORIAL8VISTO = 0;
	public static int TUTORIAL9VISTO = 0;
	public static int TUTORIAL10VISTO = 0;
	public static int TUTORIAL11VISTO = 0;
	public static int TUTORIAL12VISTO = 0;
	public static int TUTORIAL13VISTO = 0;
	public static int TUTORIAL14VISTO = 0;
	public static int TUTORIAL15VISTO = 0;
	public static int TUTORIAL16VISTO = 0;
	public static int TUTORIAL17VISTO = 0;
	public static int TUTORIAL18VISTO = 0;
	public static int TUTORIAL19VISTO = 0;
	public static int TUTORIAL20VISTO = 0;
	public static int TUTORIAL21VISTO = 0;
	public static int TUTORIAL22VISTO = 0;
	public static int TUTORIAL23VISTO = 0;
	public static int TUTORIAL24VISTO = 0;
	public static bool activaflechacerrarDESING = false;
	
	//ESTO DEBE IR EN PLAYERPREFS YA QUE EL PLAYER llamA A LAS PARTIDAS EN BASE A ESTA VARIABLE
	public static float turecord = 0;
	
	//VOLUMEN GENERAL
	public static float VOLUMENFX = 0.5f;
	public static float VOLUMENMUSIC = 0.5f;
	
	//DIAS REALES JUGADOS
	public static int DIASJUGADOS = 0;
	//NIVEL DE DIFICULTAD DESBLOQUEADO FIJO
	public static int NIVELDIFICULTADDESBLOQUEADO = 1;
	
	//total de productos existentes
	public static int productosdisponiblestotales = 1700; //LA ESTANTERIA 78 CONTABILIZA 100 PRODUCTOS DIFERENTES, AL IGUAL QUE LA 357, 42, 43, 80 Y 81
	public static string[,] productos = new string[productosdisponiblestotales, 25];
	
	public static int marcasdisponiblestotales = 60;
	public static string[,] marcas = new string[marcasdisponiblestotales, 15];
	
	// ARRAY PARA EL RANKING
	public static bool jackpotactivado = false;
	public static bool rankingactivo = false;
	public static int rankingseleccionado = 0;
	public static bool rankingnivelmenos = false;
	public static bool rankingnivelmas = false;
	public static int rankingnivelseleccionado = 1;
	public static int jackpotactivadossinvervideo = 0;
	
	// VARIABLES PARA UTILIZAR EN DINERO GANADO SI ACTIVO VIDEO
	public static bool muestradineroganado = false;
	public static float dineroganadoacumulado = 0;
	
	// PARA LAS PARTIDAS GUARDADAS
	public static bool ficherobaseexiste = false;
	public static bool fichero1existe = false;
	public static bool fichero2existe = false;
	public static bool detenerlagrabacion = false;
	
	//indica si hay o no incendio (cuando lo desactivamos se acaba el fuego que exista en pantalla)
	public static bool INCENDIO = false;
	public static bool EVACUACION = false;
	
	//SISTEMA ARRAYS DE LOGROS GANADOS         0-->id del logro     1-->cantidad de logros conseguidos(si algunos logros son en decimal, en esta variable sustituye el decimal por el numero de seguidillas superadas de 0 al...? lo que establezca el número que aparece en el LOG11 despues de los logros numericos)      2-->logrado = 1
	public static int longitudmatrizlogros = 3;
	public static string[,] logros = new string[50, longitudmatrizlogros];
	//comienzo a chequear logros
	// Atencion hay logro con id 42 no existente_hay que correr en el fuente los logros siguientes
	public static int actualizalogros = 0;
	public static bool logrospendientesporvisitausuario = false;
	
	//SISTEMA DE ARRAYS DE ESTANTERIAS SELECCIONADAS
	public static int[] estanteriaacolocar = new int[20]; //00-sombra de la estanteria a colocar  01-estanteria mural a colocar (solo existe la 16)
	public static int[] estanteriaseleccionada = new int[20]; //00-sombra de la estanteria seleccionada  01-estanteria mural seleccionada (solo existe la 16)  02-Iluminacion seleccionada  03-Ornamentacion seleccionada  04-Suelos seleccionados  05-Paredes seleccionadas ...   07-Pared en que esta pinchado   08-plantayinicial de suelos/paredes   16-Planta Seleccionada   17-casilla de suelos/paredes seleccionados  18-sombra aire acondicionado a colocar  19-aire acondicionado seleccionado
	
	public static int itemsdisponibles = 1000;
	public static string[] items = new string[itemsdisponibles];
	
	//estas variables solo sirven para poder mostrar el nivel actual en el menu de construccion
	public static int NivelActual = 1;
	public static int IdActual = 1;
	public static int IdPersonajes = 1;
	
	public static int plantasmaximas = 26;
	public static int elementosporplanta = 300;
	
	//SISTEMA ARRAYS PARA ONE piso 1(0)
	public static int longitudmatrizestanterias = 25;
	//array tridimensional, primera dimensión plantas, segunda elementos por planta y tercera atributos de la estanteria
	public static int[,,] estanterias = new int[plantasmaximas + 1, elementosporplanta, longitudmatrizestanterias];
	public static int NumerodeEstanteriasExistentes = 0;
	
	//SISTEMA ARRAYS EMPLEADOS
	public static int NumerodeEmpleadosExistentes = 0;
	public static int actualizaempleado = 0;
	public static int costeeficaciaempleadoactual = 0;
	public static int costeagilidadempleadoactual = 0;
	public static int cansancioempleadoactual = 0;
	public static bool actualizapanelempleados = false;
	public static int cambiadeplantaaempleado = -1;
	
	public static float pausadependiente = 4;
	public static float pausareponedor = 4.5f;
	public static float pausalimpiador = 4;
	public static float pausarecepcionista = 4;
	
	
	//coste máximo de la compra de clientes
	public static float maximocestadelacompra = 5;

	//SISTEMA ARRAYS CONTENIDO ONE piso 1(0)
	public static int estanteriasdisponiblestotales = 1000;
	public static string[] contenidoestanterias = new string[estanteriasdisponiblestotales];

	public static int ESTANTERIASPARACLIENTES = 0; // MONITORIZA EL NUMERO DE ESTANTERIAS QUE PUEDEN USAR LOS CLIENTES, AUNQUE A VECES NO TODAS SON PARA EL MISMO NIVEL (ORNAMENTACION, MURAL, ETC)
	
	
	//SISTEMA PERSONAJE
	public static int PERSONAJEindicepuertaplantadestino = -1; //LO RECIBO DESDE GESTORPUERTAS
	public static int PERSONAJEtipopuerta = -1; //LO RECIBO DESDE GESTORPUERTAS
	public static int PERSONAJEindicepuertaplantaactual = -1; //LO RECIBO DESDE GESTORPUERTAS
	public static int PERSONAJEcasillapuertaoascensorplantaactual = -1; //LO RECIBO DESDE GESTORPUERTAS
	public static int PERSONAJEcasillapuertaoascensorplantadestino = -1; //LO RECIBO DESDE GESTORPUERTAS
	
	//SISTEMA PARA CARGAR EL TOTAL DE LAS PAREDES DE LAS PLANTAS (NO ME SIRVE EN EL START YA QUE ESTOY CAMBIANDO CONTINUAMENTE LAS TEXTURAS A LAS PAREDES)
	public static bool cargartodaslasparedes = false;
	public static int cargarsoloplantaparedes = -1;
	public static float contadorcargarparedes = 0;
	
	//SISTEMA ARRAYS PAREDES Y SUELOS
	public static int paredessuelosporplanta = 40; // es el numero de casillas que quiero assignar por planta
	public static string[,] paredes = new string[plantasmaximas + 1, paredessuelosporplanta]; //columnas es el numero de plantas, filas el numero de paredes disponibles
	public static string[,] suelos = new string[plantasmaximas + 1, paredessuelosporplanta]; //columnas es el numero de plantas, filas el numero de suelos disponibles
	public static float anchoparedessuelos = 5.1f;
	public static int texturassuelosdisponibles = 100;
	public static string[] texturassuelos = new string[texturassuelosdisponibles];
	public static int texturasparedesdisponibles = 100;
	public static string[] texturasparedes = new string[texturasparedesdisponibles];	


	//SISTEMA ARRAY ILUMINACION
	public static int longitudmatrizornamentacion = 25;
	//array tridimensional, primera dimensión plantas, segunda elementos por planta y tercera atributos del elemento
	public static int[,,] iluminacion = new int[plantasmaximas + 1, elementosporplanta, longitudmatrizornamentacion];
	public static int iluminaciondisponible = 100;
	public static string[] texturasiluminacion = new string[iluminaciondisponible];

	//SISTEMA ARRAYS ORNAMENTACION
	public static int ornamentaciondisponible = 200;
	public static string[] texturasornamentacion = new string[ornamentaciondisponible];
	//array tridimensional, primera dimensión plantas, segunda elementos por planta y tercera atributos del elemento
	public static int[,,] ornamentacion = new int[plantasmaximas + 1, elementosporplanta, longitudmatrizornamentacion];

	//SISTEMA ARRAYS SILLAS Y MESAS PARA OCUPAR (SEATS AND TABLES)
	public static int[,,] sillasmesas = new int[plantasmaximas + 1, elementosporplanta, longitudmatrizornamentacion];

	//SISTEMA ARRAY VENTILACION
	public static int ventilaciondisponible = 10;
	public static string[] texturasventilacion = new string[ventilaciondisponible];
	//array tridimensional, primera dimensión plantas, segunda elementos por planta y tercera atributos del elemento
	public static int[,,] ventilacion = new int[plantasmaximas + 1, elementosporplanta, longitudmatrizornamentacion];


	// SISTEMA PANEL GENERADOR
	public static int actualizaPanelGenerador = -1;
	
	public static int RedistribuyeElectricidad = -1;
	public static int ActualizaGenerador = -1;
	public static int IdGeneradorActual = -1;
	public static int generadoresmaximos = plantasmaximas*4;
	public static int generadoreselementosdisponibles = 15;
	public static float[,] generadores = new float[generadoresmaximos,generadoreselementosdisponibles];

	// SISTEMA PANEL TERMOMETROS
	public static int IdTermometroActual = -1;
	public static int termometrosmaximos = plantasmaximas*4;
	public static int termometroselementosdisponibles = 15;
	//10=consumo cada hora    11=min temperatura   12=max temperatura   13=consumo adicional de electricidad por grado    14=ultima temperatura
	public static float [,] termometros = new float[termometrosmaximos,termometroselementosdisponibles];


	//SISTEMA ARRAYS BOLAS DE PAPEL
	public static int bolasdepapelmaximas = 300;
	public static int longitudmatrizbolasdepapel = 15;
	//0= escena actual --> if (true) tenemos que mostrarla  1= escena destino --> pasamos a detruirla = true;  2= escena 1  3=escena 2   4=Posx  5=Posy  6=Posz   7=rotx  8=roty  9=rotz  10=-1 and creado == 0, +1 and creado == 1   11=personaje  12-plantaactual   13=plantadestino  14-pinturadegarabateada  
	public static string[,] bolasdepapel = new string[bolasdepapelmaximas,longitudmatrizbolasdepapel];

		
	//SISTEMA ARRAYS FUEGOS
	public static int fuegosmaximos = 30;
	public static int longitudmatrizfuegos = 8;
	public static string[,] fuegos = new string[fuegosmaximos,longitudmatrizfuegos];
	
	//SISTEMA ARRAYS PUERTAS DE ENTRADA
	public static int puertadeentradamaximas = elementosporplanta;
	public static int puertadeentradaelementosdisponibles = 25;
	//20=NECESIDAD   21=IDANIMAL   22=NOMBRE  23=DATOS_ENTRADOS  es for library usage (carga de estanterias con el decimal)
	public static int[,] puertadeentrada = new int[puertadeentradamaximas,puertadeentradaelementosdisponibles];
	public static int puertadeentradaescogida = -1;
	
	//guardaestanteria desplazada de los animales
	public static int estanteriaanimalesdesplazada = -1;
	public static float timedesplazamientoestanteria = 0;


	//SISTEMA ARRAYS EMPLEADOS
	public static int empleadosmaximos = 60;
	public static int longitudmatrizempleados = 25;
	public static int[,] empleados = new int[empleadosmaximos,longitudmatrizempleados];
	
	//SISTEMA ARRAYS PEDIDOS
	public static int pedidosmaximos = 100;
	public static int longitudmatrizpedidos = 100;
	public static int[,] pedidos = new int[pedidosmaximos,longitudmatrizpedidos];
	
	//SISTEMA FLUJO CAMIONETAS EN LA LINEA
	public static int camionetasemarcha = -1;
	public static float frecuenciallegadacoches = 8; //frecuencia de llegada de coches
	
	
	//SISTEMA FLUJO AUTOBUSES EN LA LINEA
	public static bool actualizaPanelBUS = false;
	//10 * SEGUNDOSPORCADAHORA / 23 PARA QUE EMPIECE A ENTRAR BUSES A LAS 10 DE LA MAÑANA, 23 SON LOS PASAJEROS QUE OCUPAN LAS DOS LINEAS MAXIMAS EN TODA LA MAÑANA HASTA QUE LLEGUE YA LA TARDE
	public static int frecuenciallegadaautobus = (10 * SEGUNDOSPORCADAHORA) / 23;
	public static int lineasbusmaximas = 12;
	public static int longitudmatrizbus = 10;
	public static int[,] autobuses = new int[lineasbusmaximas,longitudmatrizbus];
	public static int IdLineaBusActual = 0;

	
	//SISTEMA FLUJO METROS EN LA LINEA
	public static int abrepuertasdelmetro = 0; //0-no por estar dentro de la estacion 1-si para entrar personas 2-si para salir personas 
	public static bool ordendeirsemetro = false;
	public static bool actualizaPanelMETRO = false;
	public static int frecuenciallegadametro = 10 * SEGUNDOSPORCADAHORA / 22;
	public static int lineasmetromaximas = 10;
	public static int longitudmatrizmetro = 10;
	public static int[,] metros = new int[lineasmetromaximas,longitudmatrizmetro];
	public static int IdLineaMetroActual = 0;
	
	
	//SISTEMA MENSAJERIA (VAN APAREICENDO EN PARKING EN BASE A LA NECESIDAD DE PEDIDOS, ESTO ES, APARCAR EN LA MISMA PLAZA QUE ESTA EN EL MENU COMPRAS)
	public static int maximofurgonetaspormensajeria = 5;
	public static int furgonetasenpantalla = 0;
	public static int plazasdeparkingparafurgonetas = 7; //las que haya en parking, podria ser la suma de todas las furgonetas
	public static int empresasdemensajeriaexistentes = 4;
	
	public static bool actualizaPanelMENSAJERIA = false;
	public static int empresasdemensajeriamaximas = 20;
	public static int longitudmatrizmensajeria = 10;
	public static int[,] mensajeria = new int[empresasdemensajeriamaximas,longitudmatrizmensajeria];
	public static int IdMensajeriaActual = 0;
	
	
	//SISTEMA TAXIS
	public static int empresasdetaxisexistentes = 4;
	public static int maximotaxiscontratablesporempresa = 4;
	public static int taxiscontratados = 0;
	public static int frecuenciallegadataxi = (10 * SEGUNDOSPORCADAHORA) / (maximotaxiscontratablesporempresa * empresasdetaxisexistentes * 2);
	public static int taxisenpantalla = 0;
	public static int plazasdeparkingparataxis = 2;
	public static bool actualizaPanelTAXIS = false;
	public static int empresasdetaxismaximas = 20;
	public static int longitudmatriztaxis = 10;
	public static int[,] taxis = new int[empresasdetaxismaximas,longitudmatriztaxis];
	public static int IdTaxisActual = 0;
	
	//SISTEMA INCIDENCIAS
	public static int incidenciasmaximas = 50;
	public static int longitudmatrizincidencias = 20;
	public static string[,] incidencias = new string[incidenciasmaximas,longitudmatrizincidencias];
	public static int incidenciasactivas = 0; //mantener actualizado
	public static bool panelincidenciasactivo = false; //para no dejar abierto el panel en la escena principic al cambiar de escenaal mover camara o cambiar de escena de forma impredecible
	
	
	
	//SISTEMA ARRAYS BLOQUES
	public static int longitudmatrizbloques = 10;
	public static int bloquesporplanta = 9; //maximo elementos por planta
	public static int casillasporbloque = 20; //maximo de casillas en planosuelisuperiorprimerobjeto que puede tener un objeto
	public static int casillasparedsueloporbloque = 4; //maximo de casillas en paredsuelosuperior que puede tener un objeto
	public static string[,,] bloques = new string[plantasmaximas + 1, bloquesporplanta, longitudmatrizbloques];
	public static float anchobloque = 20.48f; // ancho del bloque
	public static float anchomediobloque = 10.24f; // medio bloque
	
	public static int modelosbloquesdisponibles = 100;
	public static string[] modelosbloques = new string[modelosbloquesdisponibles];
	public static string bloqueademoler = string.Empty; //alamceno el bloque a moler

	
	//SISTEMA ARRAYS ESCALERAS
	public static int modelosescalerasdisponibles = 10;
	public static int escalerasporplanta = bloquesporplanta; //maximo elementos por planta
	public static string[] modelosescaleras = new string[modelosescalerasdisponibles];
	public static int longitudmatrizescaleras = 20; //---->3 (GAMEOBJECT) + (casillasporbloque * 2) (definicion de planoya y filatys en cada casillasporbloque) + casillasparedsueloporbloque (definicion de filatys en cada casillasparedsueloporbloque)
	public static string[,,] escaleras = new string[plantasmaximas + 1, escalerasporplanta, longitudmatrizescaleras];
	public static int[] caminobloquesescaleras = new int[plantasmaximas + 1]; // ES PARA CREAR EL BLOQUE UTILIZANDO EL PATRON PAREJA DE (3 BLOQUES O 1 BLOQUE + 2 ESCALERAS) PARA DISPONER DE UN CAMINO
	public static bool actualizaletreroparking = false;
	
	
	//VARIABLES PARA EL PARKING
	public static int IdCocheParking = 0;
	public static int cochesemarchadeparking = -1;
	public static bool creadopersonajeenparking = false;
	
	public static int plantasmaximasparking = 7;
	public static int longitudmatrizbloquesparking = 10;
	public static int bloquesparkingporplanta = 9; //maximo elementos por planta
	public static int casillasporbloqueparking = 20; //maximo de casillas en planosuelisuperiorprimerobjeto que puede tener un objeto
	public static int casillasparedsueloporbloqueparking = 4; //maximo de casillas en paredsuelosuperior que puede tener un objeto
	public static string[,,] bloquesparking = new string[plantasmaximasparking, bloquesparkingporplanta, longitudmatrizbloquesparking]; 
	public static float anchobloqueparking = 20.48f; // ancho del bloque
	public static float anchomediobloqueparking = 10.24f; // medio bloque
	public static int modelosbloquesparkingdisponibles = 100;
	public static string[] modelosbloquesparking = new string[modelosbloquesparkingdisponibles];
	public static int abrepuertasdeentrada = -1;
	public static bool personajesocultos = false;
	public static float AceraCoordenadaY = -13.2f;
	public static float EntradaCoordenadaX = -25f;
	public static float EntradaCoordenadaY = -11.2f;
	public static int GenteenEscenario = 0;	//sistema de cantidad de personas en escenario para controlar cuando hay demasiadas
	public static int GenteenCentroComercial = 0; //sistema de cantidad de personas en centro comercial en total para controlar cuando hay demasiadas

	//PARA FIJAR EN UNA VARIABLE EL LIMITE POR DERECHA DEL ESCENARIO (render de los colliders IZQUIERDO Y DERECHO EN PLOSUELISUPERIORPRIMEROBJETO)
	public static float LimiteBordeDerechoEscenario = 60f; 
	
	//Para saber cuantas plantas han construido y cuantas plantas de parking
	public static int NumerodePlantasConstruidas = 0;
	public static int NumerodePlantasParkingConstruidas = 0;
	public static float paredessuelosancho = 5.1f;
	
	//el item de estanterias que estoy comparando
	public static int CantidadGeneroaComprar = 1;
	public static int IncrementoGeneroaComprar = 100;
	
	
	//SISTEMA ARRAYS ESTADISTICAS
	public static int tipodeestadistica = 1; //por defecto muestra la primera
	public static int actualizapanelestadisticas = -1;
	public static int longitudmatrizestadisticas = 40;
	public static int diasacumuladosenestadisticas = 30;
	public static float[,] estadisticas = new float[diasacumuladosenestadisticas,longitudmatrizestadisticas];
	//0=dia  1=mes  2=hora  3=dia de semana en curso  4=gastos en decoracion diarios 5= Gastos en estanterias  6= gastos en producto comprado  7=Salarios.   8=Beneficios DIARIOS  9= Beneficios tarjetas DIARIOS 10= Gastos en comunidad  11= Gastos en luz  12= Gastos en agua  13= Gastos en ventilacion  14=Beneficios en parking  15=Beneficios en buses  16=Beneficios en metro  17=Beneficios en taxis  18=Beneficios en visitas  19=puntos positivos diarios  20=puntos negativos diarios  21=ventas realizadas hoy  22=Posible perdida por robo+ tipos de productos en bolsa    23=conocido el motivo de luz apagada   24=conocido el motivo de agua apagada
	//27-numero de atributos del producto    30-dia de la semana    31--mes     32-gastos realizados en empleados    33-Beneficios en celebrities     34--Consumo en generadores     35--Coste en decoracion diario    36--Mobiliario comprado diario     37--Ratio ventas diarios


	//VENTAS
	public static int VentasTotales = 0; //monitoriza el total de ventas
	public static int VentasDiarias = 0; //monitoriza el total de ventas de los productos (no sumamos nuestras compras, porque para saber cuantas hemos hecho solo tenemos que mirar el  submenu comprar y sumar los productos) 
	public static float RobosDiarios = 0f; //monitoriza los roboas sufridos teiendo en cuenta los productos que han robado y su cuota de riesgo por robo
	
	//VARIABLES MENU VENDER
	public static int CategoriaActual = 1;
	public static bool Solounproducto = false;
	
	
	//VARIABLE PARA SABER SI ESTOY ARRASTRANDO (si ARRASTRANDO == true) =cuando arrastro estanterias o productos el pointer sobre la estanteria detecta que estoy pinchado sobre una estanteria y me hace muestra el menu de comprar
	public static bool arrastrandoitem = false;
	
	//FLAG PARA INDICAR SI ESTOY PINCHADO SOBRE ALGUN ITEM Y DESATIVAR ZOOM HASTA QUE SUELTE EL ITEM
	public static bool zoomitemactivado = false;
	

	//PARA ACTUALIZAR EL PANEL CATEGORIA CUANDO CAMBIO DE MODO
	public static bool cambiarpanelcategoria = false;
	
	//guarda arrastrando antes de mostrar la puerta
	public static int guardamododejuego = -1;
	public static int guardacategoria = -1;
	
	//VARIABLES PARA ABRIR Y ACERRAR PUERTAS DEL ASCENSOR
	public static int peticionabrirpuerta = -1;
	public static int aceptacionabrirpuerta = -1;
	public static int abrirpuerta = -1;
	public static int cerrarpuerta = -1;

	//VARIABLES PARA ABRIR Y ACERRAR PUERTAS DE LOS WC
	public static int abrirpuertawc = -1;
	public static int cerrarpuertawc = -1;
	public static int wcocupado = -1;
	public static int wclibre = -1;

	//OCUPACION DE LAS CAJAS REGISTRADORAS
	public static int ocupacaja = -1;
	public static int desocupacaja = -1;

	//Disparador de la animacion de cajas registradoras
	public static int activaanimacioncaja = -1;
	
	//SISTEMA DE INTERROGANTES
	public static int pinchastesobreinterrogantepersonaje = 0; //guarda la pulsacion para activar interrogantes y bocadillos
	public static float contadorpinchastesobreinterrogantepersonaje = 0; //es el contador para contar 1 sg y resetear la variable anterior
	
	public static int bocadilloorder = 1;
	
	//variable para pasar el identificador que acuando sobre el personaje, pinchando sobre la puerta del ascensor
	public static int identificadorpuertaascensor = -1;
	public static int casillapuertaascensor = -1;
	public static int plantapuertaascensor = -1;
	public static int aceptacionabrirpuertaascensor = -1;
	public static int peticionabrirpuertaascensor = -1;
	public static int peticioncambiaridentificadorplantaascensor = -1;
	public static int plantaacambiaridentificadorplantaascensor = -1;
	public static int abrirpuertaascensor = -1;
	public static int cerrarpuertaascensor = -1;
	
	
	//variable para pasar de menu apertura de puertas a gestor de puertas
	public static int confirmacionpuertacreada = -1;
	
	//PARA CUANDO YA TIENES UNA MARCA Y TE FALTAN 3 O MENOS PRODUCTOS DE ESTA SOLO TE MUESTRA LO QUE TE FALTA
	public static string fuerzamostradogenero = string.Empty;

	//PARA CUANDO LA MARCA YA EXISTE EN PEDIDOS
	public static string fuerzamostradogeneroPEDIDO = string.Empty;

	//PARA CUANDO TE COMPRAN UN PRODUCTO QUE AL TOCAR ESTE PRODUCTO NOS LO MUESTRA EN LUGAR DE LA MARCA
	public static string fuerzamostradogenerocomprado = string.Empty;
	
	//PARA MOSTRAR EL MENSAJE DE NO HAY DINERO
	public static bool mensajenodinero = false; //lo activo al pinchar sobre "comprar" para que avise que no tenemos dinero
	
	//PARA ACTUALIZAR EL PANEL DE COMPRAR GENERO
	public static bool actualizapanelcomprargenero = false;
	
	//PARA INDICAR QUE SE HA COMPRADO UNA MARCA Y ME VUELVO A MOSTRAR EL PANEL PARA COMPRAR NORMAL
	public static bool comprasteunamarca = false;
	
	//SISTEMA ARRAYS DISPLAYS
	public static int displaysmaximos = 100;
	public static int longitudmatrizdisplays = 10;
	public static string[,] displays = new string[displaysmaximos,longitudmatrizdisplays];

	//PARA SABER SI ESTOY CREANDO UN DISPLAY
	public static bool actualizapaneldisplay = false;

	//PARA INDICAR SI DEBO ACTUALIZAR EL PANEL BASEDISPLAY
	public static bool actualizapaneldisplaybloque = false;
	public static string textodisplay = string.Empty;
	public static float colordisplayR = 1f;
	public static float colordisplayG = 0.0f;
	public static float colordisplayB = 0.0f;

	//guarda el display sobre el que estamos pulsando para mostrar el menu vender
	public static bool menudisplayactivado = false;
	
	//PARA CUANDO CAMBIO DE PAGINA EN EL PANEL VENDER GENERO
	public static bool actualizapanelvendergenero = false;

	//PARA CUANDO CAMBIO DE PAGINA EN EL PANEL VENDER OBJETOS
	public static bool actualizapanelvenderobjetos = false;

	//PARA CUANDO SELECCIONO ENTRE MARCAS EN LAS PESTAÑAS
	public static int fuerzamostradomarca = -1;

	//PARA CUANDO COMPRAMOS O VENDEMOS ESTANTERIAS o ESTANTERIAS EMPLEADOS
	public static int indiceactualestanteria = -1;

	//PARA ACTUALIZAR EL PANEL AL COMPRAR, BORRAR, VENDER O COL-LOCAR UNA ESTANTERIA
	public static bool actualizamenu = false;
	public static int vendeestanteria = -1;

	//PARA CUANDO ESTOY PULSANDO SOBRE UN BOTON (EN PANELCOMPRAR POR EJEMPLO)
	public static bool clickboton = false;
	
	//PARA NO ACTIVAR A LA VEZ LOS TOUCH SOBRE DISPLAYS Y ESTANTERIAS (se desactivan de manera cruzada durante 0.4 sg.)
	public static bool desactivaclickadossobreestanterias = false;
	public static bool desactivaclickadossobreempleados = false;
	public static float contadordesactivaclickadossobreestanterias = 0;

	//PARA MOSTRAR SI LA ESTANTERIA TIENE REBAJA
	public static string fuerzamostrarrebajaestanteria = string.Empty;
	public static int rebajaestanteriaamostrar = 0;

	//PARA SABER SI ESTOY CREANDO POR PRIMERA VEZ LOS personajes
	public static bool generacioninicialdepersonajes = false;

	//PARA EVITAR LOS SALTOS EN EL JUEGO CUANDO PULSO SOBRE LA PANTALLA DE ANDROID EN VZ DE SOBRE LA ESTANTERIA (en lugar de desactivar el boxcollider de la pantalla, asi me permite usar el comando colocar estantería sobre la pantalla)
	public static bool pulsacionANDROID = false;

	//VARIABLES PARA DESTACAR LICENCIA ONLINE O OFFLINE (Android e IOS)
	public static int lavaboensuciado = -1;
	public static int limpiaWC = -1;
	public static int PACKCOMPRADO = 0;
	public static bool PROFILElisto = false;
	public static int PROFILEresultado = 0;
	
	//nuevo sistema de colillas
	public static int idcolilla = 0;

	//nuevo sistema de wc
	public static int maximoWCs = 100; 
	public static int IdMatrizWC = 0;

	//estado de mostrado del menú de información preguntando si quieres vender "Persons Moods" y "Feelings"
	public static int estadoINFO = 0; // 0-no comprado  1-no y menu arrastrado  2-si y no seguir menu arrastrado  3-comprado y seguir mostrando menarrastrado en el ultimo mes

	//PARA GUARDAR EL NUMERO DE IDENTIFICADOR DE LA ESTSNTERIA NUMERO 1 (si me reubican estantería sabre que consiedero caja registradora a la estanteria nueva moviendola)
	public static bool vendesunacaja = false;  //comprueba si acabas de vender una caja para recomprobar el numero de cajas registradoras
	
	public static int cajasregistradorasenescenario = 0;	//se actualiza en hablapersonajes1capa3.cs para saber cuantas lineas abrir en paralelo
	public static bool tarjetasdecreditodisponible1 = false;
	public static bool tarjetasdecreditodisponible2 = false;

	

	// objetos de la escena que agrupan las plantas y las paredes en juego
	public static GameObject _plantasenjuego { get { return GameObject.Find("plantasenjuego"); } }
	public static GameObject _paredesenjuego { get { return GameObject.Find("paredesenjuego"); } }

	// modos de juego con nombre (mododejuego es un int)
	public static class EMODOJUEGO {
		public const int NORMAL = 0;
	}
}
