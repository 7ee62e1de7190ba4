/*
 * Declares the per-character state of a shopper or staff AI and prepares its role-specific pieces
 * when Unity wakes the object. The fields hold movement, floor and target bookkeeping,
 * speech-bubble objects, the shopping basket, payment, pet data and data for employees, delivery
 * workers, maintenance staff, thieves and visitors, all on one component. Awake reads the public
 * role flags, which Unity has already applied from the prefab or inspector by then. It then finds
 * named child objects for the roles that use them and copies identifiers out of static
 * VariablesGlobales values, so those globals must hold the right ids before the character is
 * instantiated.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using TMPro;

public partial class IApersonaje: MonoBehaviour {
  private int   IdPersonaje;
  /// <summary>
  /// Public byte state, so its value is limited to 0..255 and other scripts can read or change it
  /// directly; guardaestado on the next line has the same type and range.
  /// </summary>
  public  byte  estado;
  public  byte  guardaestado;
  public  bool  vaaderecha;
  private bool  personajeinvertido;
  /// <summary>
  /// velox is public and can be set per prefab, while veloy starts at 0.9 for every instance.
  /// </summary>
  public  float velox; private float veloy = 0.9f;
  private int   plantadestino;
  private int   casillita;
  private float destinox, destinoy, rotacionsilla;
  /// <summary>
  /// Floors are counted from 1 here, so a character starts on floor 1 rather than floor 0.
  /// </summary>
  private int   plantaactual = 1;
  private GameObject estasilla;
  private GameObject bocadillo;
  private GameObject bocadillopensar;
  private GameObject bocadilloNO;
  private GameObject bocadilloSI;
  private GameObject bocadilloVACIO;
  private GameObject bocadilloprobador;
  private GameObject bocadilloEnfado;
  private GameObject bocadilloNOMONEY;
  private GameObject bocadilloWC;
  private GameObject bocadilloHAMBRE;
  private GameObject bocadilloNOTARJETAS;
  private GameObject bocadilloNOALMACEN;
  private float contadorpensar, bocadilloy = 7.5f, bocadillox, mibocadillox;
  private string nombresprite;
  private float idproducto;
  private string marcaproducto,animaccion,animaccion2,animaccion3;
  private bool sevaasucasa;
  private Animator anim;
  private string animandar;
  private float dinero, saldotarjetadecredito, tipotarjetadecredito;
  /// <summary>
  /// Fixed at 30 rows of three strings each; any code that adds rows must keep its row index
  /// between 0 and 29 or the array access throws IndexOutOfRangeException.
  /// </summary>
  private string[,] cestadelacompra = new string[30,3];
  private bool pagastecontarjeta1, pagastecontarjeta2;
  private GameObject billetito, billetito2;
  private int idcestadelacompra;
  private string estanteriaactual;
  /// <summary>
  /// ultimoobjetivo and objetivoactual start at -1, a value no zero-based array index can take, so
  /// they stay distinguishable from any real index until a target is chosen.
  /// </summary>
  private int ultimoobjetivo = -1, objetivoactual = -1, longitud, compra, entra;
  public float velocidadanimacion = 2.0f;
  private GameObject  sombrapersonaje;
  private bool inicio = true;
  private SpriteRenderer        spritepersonaje;
  private SpriteRenderer spritesombrapersonaje;
  private float spriteHeight;
  private SpriteRenderer imagenproductoB,imagenproductoC;
  private string imagenproducto,imagenproducto2,imagenproducto3,colorredproducto,colorgreenproducto,colorblueproducto,logoproducto,nombremarcaproducto,
  colorredproducto2,colorgreenproducto2,colorblueproducto2,colorredproducto3,colorgreenproducto3,colorblueproducto3;
  /// <summary>
  /// MItiempodecreacion keeps its initial -1 on non-employees, because only the employee branch of
  /// Awake assigns it, where it becomes 0.
  /// </summary>
  private int MItiempodecreacion = -1, objetivoencontrado, indicepuerta, indicepuertawc;
  private float contadoresperapuerta, guardadestinox;
  private int guardacasilla, casilladedestino;
  private bool apagar;
  private float mascotadify = 0.6f;
  private bool semarcha, cajaocupada;
  private int cajautilizada = -1;
  private int rapidezcajaregistradora;
  private int indicecestapagada;
  private float desfaseraroaltura = 1.0f;
  private float distanciaanterioraobjetivo, distanciaaobjetivo;
  private bool cajaencontrada;
  private int numerodecajas;
  private int estadoreponedor = -1;
  private int cajasocupadas, cajaslibres, numerodecajastotales;
  private bool ordendeirapagar;
  private int esperandoencaja;
  private float contadorbusquedaobjetivos = 3.0f;
  private float alfa;
  private bool wc = false, cubiertoWC = false;
  private float posyWC;
  private int   cocheaparcadoenparking = -1;
  private int   categoria1;
  private int   categoria2;
  private int   categoria3;
  private int   categoria4;
  private int   categoria5;
  private int casillasqueocupaest, contadordesagrados, numsillaslibres, numsillasocupados, numsillasentuplantalibres;
  /// <summary>
  /// One entry per floor, sized from VariablesGlobales.plantasmaximas when the instance is created.
  /// </summary>
  private int[] caminobloquesescaleras = new int[VariablesGlobales.plantasmaximas];
  private AudioSource sonido;
  private GameObject objetosonido;
  private AudioClip audioclipsonido;
  private float distanciaanterioraobjetivo3 = 1000.0f;
  private AudioSource gritito1, gritito2, gritito3, gritito4;
  private int plantaintermedia = -1;
  private float destinoxintermedio = -1.0f;
  public bool esunempleado, empleadodecentrocomercial;
  private GameObject objetivoempleado;
  public int funcion;
  public GameObject[] clientes;
  public GameObject[] interrogantes;
  private int efectividadf0, agilidadf0, cansancio, ultimodiadedescanso;
  public int efectividadf1, agilidadf1, efectividadf2, agilidadf2, efectividadf3, agilidadf3, 
  efectividadf4, agilidadf4, efectividadf5, agilidadf5;
  private float pausa = 0.0f;
  private int plantaempleado;
  private int estanteriaarellenar;
  private int IdEmpleado;
  private bool hambre = false, cubiertohambre = false, descanso = false, cubiertodescanso = false;
  private GameObject parte1, parte2, parte3, parte4, parte5, parte6, parte7, parte8, parte9, parte10, parte11, parte12, 
  parte13, parte14, parte15, parte16, parte17, parte18;
  private SpriteRenderer parte1sprite;
  private SpriteRenderer parte2sprite;
  private SpriteRenderer parte3sprite;
  private SpriteRenderer parte4sprite;
  private SpriteRenderer parte5sprite;
  private SpriteRenderer parte6sprite;
  private SpriteRenderer parte7sprite;
  private SpriteRenderer parte8sprite;
  private SpriteRenderer parte9sprite;
  private SpriteRenderer parte10sprite;
  private SpriteRenderer parte11sprite;
  private SpriteRenderer parte12sprite;
  private SpriteRenderer parte13sprite;
  private SpriteRenderer parte14sprite;
  private SpriteRenderer parte15sprite;
  private SpriteRenderer parte16sprite;
  private SpriteRenderer parte17sprite;
  private int orden;
  private int identif;
  private string ultimoproducto;
  private int puntos;
  private int casillaobjetivo;
  private int guardaplantadestinoimposible = -1;
  private float guardadestinoximposible = -1;
  private bool ensuciaste = false;
  private int guardacasilladestino = -1;
  private GameObject[] objetosbolasdepapel;
  private int tiposuciedad;
  private GameObject boladepapel;
  private int suciedadlavabo;
  /// <summary>
  /// These four tables are allocated in Awake for every character, whatever its role, with
  /// VariablesGlobales.maximoWCs rows of 8 ints each, all zero at first.
  /// </summary>
  public int[,]  wclibres, wcocupados, sillalibres, sillaocupados;
  private bool activadapulsacionempleado;
  /// <summary>
  /// Zeroed in Awake for employees, so the progress bar below starts hidden.
  /// </summary>
  private float CONTADORtiempodecreacion;
  private GameObject CONTADORPROGRESO;
  private SpriteRenderer barradeprogreso;
  private TextMesh MESHTEXT;
  private bool encola;
  /// <summary>
  /// All these fields start at -1, outside the range of valid zero-based indices.
  /// </summary>
  private int recuperaPERSONAJEindicepuertaplantadestino = -1, recuperaPERSONAJEtipopuerta = -1, recuperaPERSONAJEindicepuertaplantaactual = -1;
  private int recuperaPERSONAJEcasillapuertaoascensorplantaactual = -1, recuperaPERSONAJEcasillapuertaoascensorplantadestino = -1;
  private bool personajeoculto;
  private float contadornocaja, AbrirMenuEmpleado;
  private float difentrac, difentracy;
  private bool tienemascota = false;
  private int mascotaestado;
  private bool  mascotayaresbalo = false;
  private GameObject mascota;
  private Animator animmascota;
  private string animmascotaandar;
  private SpriteRenderer spritemascota;
  private float mascotacontadorinactividad;
  public  bool  mascotavaaderecha;
  private float velmascota;
  private GameObject mascotaparte1, mascotaparte2, mascotaparte3, mascotaparte4, mascotaparte5, mascotaparte6, mascotaparte7, 
  mascotaparte8, mascotaparte9, mascotaparte10, mascotaparte11, mascotaparte12, mascotaparte13;
  private SpriteRenderer mascotaparte1sprite;
  private SpriteRenderer mascotaparte2sprite;
  private SpriteRenderer mascotaparte3sprite;
  private SpriteRenderer mascotaparte4sprite;
  private SpriteRenderer mascotaparte5sprite;
  private SpriteRenderer mascotaparte6sprite;
  private SpriteRenderer mascotaparte7sprite;
  private SpriteRenderer mascotaparte8sprite;
  private SpriteRenderer mascotaparte9sprite;
  private SpriteRenderer mascotaparte10sprite;
  private SpriteRenderer mascotaparte11sprite;
  private SpriteRenderer mascotaparte12sprite;
  private SpriteRenderer mascotaparte13sprite;
  private float scalemascotax;
  private string   animacionandar;
  private string   animacionsentarse;
  private string   animacionsentado;
  private string   animacioncorrer; 
  private int ordenpersonajeinicial;
  private int tipopuerta;
  private int indicepuertadestino;
  private bool transportado;
  private bool mascotainvertida;
  private int tipomascota;
  private AudioSource mascotasonido1;
  private GameObject miascensor;
  public bool esunvisitante;
  private int contadorcomprasvisitante;
  private int tope;
  private bool modeloinversor = false, esunacelebrity = false;
  private GameObject iconomoverestanteria;
  private bool clickedOn;
  private int contadoractivacion;
  private bool clickadomousedown;
  private float contadordearrastre;
  private bool ocupada;
  private Vector3 posicionoriginal;
  private bool objetomovido;
  private float contadorzoom;
  private bool zoomactivado;
  private float guardazoomactual;
  private SpriteRenderer sprite, spriteanclaje;
  private float spriteWidth;
  private int PLANTAoriginal, CASILLAoriginal;
  private int casillamascercana, plantamascercana;
  private float contadorinicialinactivo;
  private float posxmouse, posymouse, oldposxmouse, oldposymouse, velxmouse, velymouse, posydereferencia;
  private float puntox = 0.0f, puntoy = 0.0f;
  /// <summary>
  /// Public flags, so the values set on the prefab or in the inspector replace these false defaults
  /// before Awake runs.
  /// </summary>
  public bool anclajecentrado=false, graficocentrado=false, graficocentradoy=false;
  private float colr, colg, colb;
  #region REPARTIDOR
  public bool esunrepartidor;
  private int idrepartidor;
  public bool repartidorsinestanterias;
  private int plantadestinopedido;
  private int casilladestinopedido;
  private int idpedidoreponedor;
  private int idestanteriaalmacenaje;
  private int indice1;
  private int indice2;
  private GameObject OBJETOESTANTERIA;
  #endregion
  #region EMPLEADODEMANTENIMIENTO
  private float contadorempleadomantenimiento;
  private bool esunempleadodemantenimiento;
  private int tipoobjetivoempleadodemantenimiento;
  public bool cambiodevelocidad;
  #endregion
  private int MIIdMensajeriaActual;
  private float contadoresperaenpuerta;
  #region VARIABLES SALIDA DE EMERGENCIA Y CAMINO A OTRAS PLANTAS
  private int idcocheaparcadoenparking;
  private float CoordenadaXparkingencoche, CoordenadaYparkingencoche;
  #endregion
  #region EVACUACIÓN
  private bool operariobuscoobjetivo = false, operariomantenimientobombero = false;
  private int tieneextintor;
  private GameObject emisorextintor;
  private bool empleadoevacuado;
  #endregion
  #region CAMINO_DISTANCIAS_ESCALERAS_ENTRADAS_SALIDAS
  private int quejasporesperaWC;
  private int indicecamino;
  private int tipoacceso;
  private float escalerax, escaleray;
  private float escalerax2, escaleray2;
  private bool dentrodecentrocomercial;
  private GameObject A10, A20, A30, A40, A50, A60, A70, A80, A90, A100;
  /// <summary>
  /// Static, so one dictionary is shared by every IApersonaje instance; with no initializer it is
  /// null until something assigns it.
  /// </summary>
  private static Dictionary<string, int> cx;
  #endregion
  #region ENTRADA_JUGADOR_ADN
  private float EntradaCoordenadaX;
  private int   IdMatrizEntrada;
  #endregion
  #region ATRACO_TIENDA
  private bool  esunladron;
  private float dinerorobado;
  private float contadorpersecucion;
  private int estadovigilante;
  private int peticionesparapuertas;
  private bool activadocaminointermedio;
  private bool asignadapuertadesalida;
  #endregion
  #region DESAPARECEDOR_CLIENTES
  private float contadordesaparecedor;
  private float topedesaparecedor;
  private float contadorposiciondesaparecedor;
  private float posiciondesaparecer;
  #endregion
  #region HABIA_BLOQUE_INTERMEDIO_ANTES_DE_LAS_DECISIONES_DEL_CENTRO_COMERCIAL
  private bool existenescalerasmecanicasintermedias;
  private bool haybloqueintermedio;  
  #endregion

  /// <summary>
  /// Unity calls Awake once when the component is created, before Start, so lookups and ids set
  /// here are ready for every later frame. Role flags decide which children are searched; a prefab
  /// whose role flag is set must contain those children.
  /// </summary>
  private void Awake () {

    if (esunempleado) {
      // If the prefab has no child named contadorprogreso, FindChild returns null and reading
      // gameObject throws, so employee prefabs must carry this child and its UIbarradeprogresoC
      // sprite.
      CONTADORPROGRESO = transform.FindChild("contadorprogreso").gameObject;
      barradeprogreso = transform.FindChild("contadorprogreso/UIbarradeprogresoC").GetComponent<SpriteRenderer>();
      // GetComponentInChildren returns the first TextMesh found on this object or its descendants,
      // so an extra TextMesh higher in the hierarchy would be picked instead.
      MESHTEXT = this.gameObject.GetComponentInChildren<TextMesh>();
      // Order 80 is set together with the bar's sorting layer on the next line, so the text sorts
      // inside the same layer as the bar and is drawn above any sprite in that layer with a lower
      // order.
      MESHTEXT.GetComponent<Renderer>().sortingOrder = 80;
      MESHTEXT.GetComponent<Renderer>().sortingLayerName = barradeprogreso.sortingLayerName;
      // A snapshot of the global id at creation time; later changes to
      // VariablesGlobales.IdPersonajeActual do not reach this employee.
      IdEmpleado = VariablesGlobales.IdPersonajeActual;
      if (!VariablesGlobales.EmpleadoNuevo) { MItiempodecreacion = 0; } else { MItiempodecreacion = 0; }
      CONTADORtiempodecreacion = 0.0f;
      // The counter was just set to 0.0, which is below 2.0, so the progress container always
      // starts inactive.
      if (CONTADORtiempodecreacion < 2.0f) { CONTADORPROGRESO.SetActive(false); }
    }

    // Each row is one entry of size 8; because Awake runs once per instance, every character gets
    // its own tables rather than sharing them.
    wclibres    = new int[VariablesGlobales.maximoWCs, 8]; wcocupados   = new int[VariablesGlobales.maximoWCs, 8];
    sillalibres = new int[VariablesGlobales.maximoWCs, 8]; sillaocupados= new int[VariablesGlobales.maximoWCs, 8];
    if ((esunempleado)||(esunempleadodemantenimiento)) {
      // Both this icon and the anclaje child must exist on the prefab for either staff role, or
      // the lookups throw.
      iconomoverestanteria = transform.FindChild("iconomoverestanteria").gameObject;
      iconomoverestanteria.SetActive(false);
      spriteanclaje        = transform.FindChild("anclaje").GetComponentInChildren<SpriteRenderer>();
      // Alpha is 0, so the anchor sprite is fully transparent at spawn even though it stays
      // active.
      spriteanclaje.color  = new Color(0.0f,255.0f,0.0f,0.0f);
    }
    if (esunrepartidor) {
      // Delivery workers copy both the current order id and the current messaging id at spawn, so
      // the globals must already point at this delivery when the object is instantiated.
      idrepartidor      = VariablesGlobales.IdPedidoActual;
      MIIdMensajeriaActual = VariablesGlobales.IdMensajeriaActual;
    }
  }
}
