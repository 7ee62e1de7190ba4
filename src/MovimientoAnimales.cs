/*
 * Places a pet object on a shelf object and makes it wander between limit markers that are
 * children of that shelf. CargaTopesyAsociayColoca is the public entry point: it parents the pet
 * to the shelf, reads the shelf id from its name and finds the SALIDA and TOPE* markers. It then
 * picks a random start point and direction, and for pet type 3 it collects the sprite parts, sets
 * their sorting and starts the walk animation. Each frame in NORMAL mode, Update may pause the pet
 * for a random idle animation; otherwise it steps toward targetPosition. On arrival it calls
 * BuscaDestino to turn toward the opposite side limit. When the global shelf-moved id matches this
 * shelf, CompruebasihasmovidoEstanteria reloads the markers once.
 */
using UnityEngine;
using System;

/// <summary>
/// Keeps all per-pet state as instance fields, so each pet on a shelf tracks its own direction,
/// idle timer and reload cooldown, while shelf movement is signalled through VariablesGlobales.
/// </summary>
public class MovimientoAnimales : MonoBehaviour {

    public Transform Punto1;
    public Transform Punto2;
    public Transform Punto3;
    public Transform Punto4;
    public Transform Punto5;
    public Transform Punto6;
    public Transform Punto7;
    public Transform Punto8;
    public Transform Punto9;
    public Transform Punto10;
    public Transform Punto11;
    public Transform Punto12;
    public Transform Punto13;
    public Transform Punto14;
    public Transform Punto15;
    public Transform Punto16;
    public Transform Punto17;
    public Transform Punto18;
    public Transform Punto19;
    public Transform Punto20;
    public Transform Punto21;
    public Transform Punto22;
    public Transform Punto23;
    public Transform Punto24;
    public Transform Punto25;
    public Transform Punto26;
    public Transform Punto27;
    public Transform Punto28;
    public Transform Punto29;
    public Transform Punto30;
    public Transform Punto31;
    public Transform Punto32;
    public Transform Punto33;
    public Transform Punto34;
    public Transform Punto35;
    public Transform Punto36;
    public Transform Punto37;
    public Transform Punto38;
    public Transform Punto39;

    private int numerodepuntos;

    /// <summary>
    /// Distance from the current position to targetPosition, recomputed on each moving frame; below
    /// 0.1 it triggers BuscaDestino.
    /// </summary>
    private float distancia;

    /// <summary>
    /// Movement rate in world units per second, multiplied by VariablesGlobales.VELOCIDADJUEGO.
    /// Start and CargaTopesyAsociayColoca each add a random offset of up to ±0.03, so the default
    /// 0.1 ends somewhere between 0.04 and 0.16.
    /// </summary>
    public float speed = 0.1f;
    public float angulodegiro = 3;
    public float distanciaapuntos = 0.2f;
    private bool ascendente = true;
    int puntodeposicion=1;
    private float distanciay;
    public int  girospeed;
    public bool giro180;
    /// <summary>
    /// Point the pet is walking toward. Its x is always taken from TOPEIZQ or TOPEDER. Its y is a
    /// random height between TOPEINF and TOPESUP, or TOPEINF's y for floor walkers.
    /// </summary>
    private Vector3 targetPosition;
    private Vector3 currentPosition;
    private Vector3 oldPosition;
    /// <summary>
    /// True while heading toward TOPEDER. Every place that sets it true also sets a 180 degree Y
    /// rotation, and BuscaDestino resets the rotation when it sets it false, so the sprite faces
    /// the direction of travel.
    /// </summary>
    bool facintRight;
    public bool vuelveapunto1;
    public bool vuelveapunto1sicolisiona;
    public float retardoensalir;
    private float contadorretardo;
    private bool arrancado;
    /// <summary>
    /// When true, Update turns the pet toward the target and moves it along its own up axis,
    /// instead of translating it straight toward the target in world space.
    /// </summary>
    public bool seorientaapuntos;
    public GameObject ParticulasPrefab;
   
    private float orientacioninicialx;
    private float orientacioninicialy;
    private float orientacioninicialz;

    private AudioSource sonido;
    private GameObject objetosonido;
    private AudioClip audioclipsonido;

    /// <summary>
    /// Marker transforms found by name under the shelf. SALIDA is the centre of the spawn area,
    /// TOPEIZQ and TOPEDER are the horizontal turn points, and TOPEINF and TOPESUP bound the
    /// height.
    /// </summary>
    private Transform SALIDA;
    private Transform TOPEDER;
    private Transform TOPEIZQ;
    private Transform TOPEINF;
    private Transform TOPESUP;
    private GameObject miestanteria;
    /// <summary>
    /// Four digits parsed from the shelf name starting at index 2, compared each moving frame
    /// against VariablesGlobales.estanteriaanimalesdesplazada.
    /// </summary>
    private int IdEstanteria;
    private GameObject miobjeto;

    private bool sube = false;

    /// <summary>
    /// When true, the start point and every target use TOPEINF's y, so the pet stays on one
    /// horizontal line.
    /// </summary>
    public bool semueveenelsuelo;

    /// <summary>
    /// Animator state names; only the type 3 setup assigns them, and Update plays them only for
    /// that type.
    /// </summary>
    private string animandar;
    private string animreposo1;
    private string animreposo2;
    private Animator anim;
    /// <summary>
    /// Set by CargaTopesyAsociayColoca. Only value 3 gets part, animation and scale setup and idle
    /// behaviour; other values still move every frame because semueve stays true.
    /// </summary>
    int tipomascota;

    /// <summary>
    /// Body part objects of the pet. The type 3 setup fills parts 1 to 10; OrdenaSpriteMascota
    /// skips any part that is null.
    /// </summary>
    GameObject mascotaparte1;
    GameObject mascotaparte2;
    GameObject mascotaparte3;
    GameObject mascotaparte4;
    GameObject mascotaparte5;
    GameObject mascotaparte6;
    GameObject mascotaparte7;
    GameObject mascotaparte8;
    GameObject mascotaparte9;
    GameObject mascotaparte10;
    GameObject mascotaparte11;
    GameObject mascotaparte12;
    GameObject mascotaparte13;

    /// <summary>
    /// Renderer of each part, taken with GetComponentInChildren from the matching part object.
    /// </summary>
    SpriteRenderer mascotaparte1sprite;
    SpriteRenderer mascotaparte2sprite;
    SpriteRenderer mascotaparte3sprite;
    SpriteRenderer mascotaparte4sprite;
    SpriteRenderer mascotaparte5sprite;
    SpriteRenderer mascotaparte6sprite;
    SpriteRenderer mascotaparte7sprite;
    SpriteRenderer mascotaparte8sprite;
    SpriteRenderer mascotaparte9sprite;
    SpriteRenderer mascotaparte10sprite;
    SpriteRenderer mascotaparte11sprite;
    SpriteRenderer mascotaparte12sprite;
    SpriteRenderer mascotaparte13sprite;

    SpriteRenderer spritemascota;

    GameObject mascota;

    /// <summary>
    /// Whether this frame moves the pet; it is false while an idle animation is counting down.
    /// </summary>
    bool semueve;
    /// <summary>
    /// Seconds of game-scaled time left in the current idle animation; 0 means the pet is walking
    /// or may start an idle.
    /// </summary>
    float contadoranimacion;
    /// <summary>
    /// Cooldown after a shelf-move reload. It is set to 1 and then decreases by deltaTime only
    /// while the shelf flag does not match, so at most one reload happens per move signal and a new
    /// one can start about a second after the flag clears.
    /// </summary>
    float timeultimomovimiento;



    /// <summary>
    /// Scans every GameObject in the scene for a shelf whose name holds the id
    /// VariablesGlobales.IdActualSeleccionado, parents this pet under it and finds its markers. It
    /// then places the pet as CargaTopesyAsociayColoca does, but without the floor-walking option.
    /// </summary>
    void NOAwake ()
    {
        GameObject[] gameObjects = FindObjectsOfType<GameObject>() as GameObject[];

        foreach (GameObject pObjeto in gameObjects)
        {
            // Requires more than 8 characters, which also guarantees that Substring(2, 4) below
            // has the 6 characters it needs.
            if (pObjeto.name.Length>8)
                {
                    string pIDbuscado = pObjeto.name.Substring(0, 3);
                    // The "IDB" prefix is tested first and skipped, because such names would also
                    // pass the "ID" test below.
                    if (pIDbuscado.Contains("IDB"))
                    {
                        continue;
                    }
                    pIDbuscado = pObjeto.name.Substring(0, 2);
                    if (pIDbuscado.Contains("ID"))
                    {
                        string pNumeroID = pObjeto.name.Substring(2, 4);
                        // int.Parse throws a FormatException if the four characters after "ID" are
                        // not an integer.
                        IdEstanteria = int.Parse(pNumeroID);
                        if (int.Parse(pNumeroID) == VariablesGlobales.IdActualSeleccionado)
                    {
                        Debug.Log(pObjeto.name);
                        Debug.Log(int.Parse(pNumeroID));
                        Debug.Log(VariablesGlobales.IdActualSeleccionado);
                        miestanteria = pObjeto;
                        miobjeto = this.gameObject;
                        miobjeto.transform.parent = miestanteria.transform;
                        Debug.Log(miestanteria);
                        SALIDA = miestanteria.transform.FindChild("SALIDA");
                        TOPEIZQ = miestanteria.transform.FindChild("TOPEIZQ");
                        TOPEDER = miestanteria.transform.FindChild("TOPEDER");
                        TOPESUP = miestanteria.transform.FindChild("TOPESUP");
                        TOPEINF = miestanteria.transform.FindChild("TOPEINF");
                    }
                }
                }

        }

        

        // The start point is SALIDA plus a random offset of up to the SALIDA-to-TOPEIZQ distance
        // in x and the SALIDA-to-TOPESUP distance in y. For example, SALIDA.x = 0 and TOPEIZQ.x =
        // -2 give an x between -2 and 2. TOPEIZQ, TOPESUP and TOPEDER are dereferenced unchecked,
        // so they must exist whenever SALIDA does.
        if (SALIDA != null)
        {
            float diferencia = Mathf.Abs(SALIDA.transform.position.x - TOPEIZQ.transform.position.x);
            float pposicionx = SALIDA.transform.position.x + UnityEngine.Random.Range(-diferencia, diferencia);
            float diferenciay = Mathf.Abs(SALIDA.transform.position.y - TOPESUP.transform.position.y);
            float pposiciony = SALIDA.transform.position.y + UnityEngine.Random.Range(-diferenciay, diferenciay);
            transform.position = new Vector3(pposicionx, pposiciony, 0);
            Debug.Log(pposicionx + " " + diferencia);
            Debug.Log(pposiciony + " " + diferenciay);
            // The integer form of Random.Range excludes its maximum, so rnd is 0 or 1 and each
            // direction has an even chance.
            int rnd = UnityEngine.Random.Range(0, 2);
            if (rnd == 0)
            {
                facintRight = false;
                targetPosition = new Vector3(TOPEIZQ.transform.position.x, TOPEIZQ.transform.position.y, 0);
            }
            else
            {
                // Facing right is expressed as a 180 degree turn about Y, which mirrors the 2D
                // sprite.
                transform.eulerAngles = new Vector3(0, 180, 0);
                facintRight = true;
                targetPosition = new Vector3(TOPEDER.transform.position.x, TOPEDER.transform.position.y, 0);
            }
        }

    }

   
    // Use this for initialization
    void Start()
    {
        // Adds per-instance jitter so pets on the same shelf drift out of step.
        speed = speed + UnityEngine.Random.Range(-0.03f, 0.03f);
    }

    /// <summary>
    /// Shifts every existing part's sortingOrder by the same amount, then applies the same
    /// adjustments to all parts, then moves them to the given sorting layer. mascotaparte1sprite
    /// must be assigned before the call, because it decides the shared shift.
    /// </summary>
    void OrdenaSpriteMascota(int orden, string layername)
    {
        int pOrdenmedio = 480;
        // Integer Random.Range gives 80 to 199; one value is drawn per call and used for every
        // part.
        int pOrdenRandom = UnityEngine.Random.Range(80, 200);
        bool pmarcadoparacambiar = false;
        // The test uses part 1's order plus orden against 510. For example, part 1 at 20 with
        // orden 500 gives 520, so every part later loses 480 after being shifted.
        if ((mascotaparte1sprite.sortingOrder + orden) > pOrdenmedio + 30)
        {
            pmarcadoparacambiar = true;
        }
        if (mascotaparte1 != null)

        {
            mascotaparte1sprite.sortingOrder = mascotaparte1sprite.sortingOrder + orden;
            if (pmarcadoparacambiar == true)
            {
                mascotaparte1sprite.sortingOrder = mascotaparte1sprite.sortingOrder - pOrdenmedio;
            }
            // Checked per part after the shift. A part whose order is still above 480 drops by the
            // random amount. For example, 500 becomes 350 when pOrdenRandom is 150, while parts at
            // or below 480 keep their order.
            if (mascotaparte1sprite.sortingOrder > pOrdenmedio)
            {
                mascotaparte1sprite.sortingOrder = mascotaparte1sprite.sortingOrder - pOrdenRandom;
            }
        }
        if (mascotaparte2 != null)

        {
            mascotaparte2sprite.sortingOrder = mascotaparte2sprite.sortingOrder + orden;
            if (pmarcadoparacambiar == true)
            {
                mascotaparte2sprite.sortingOrder = mascotaparte2sprite.sortingOrder - pOrdenmedio;
            }
            if (mascotaparte2sprite.sortingOrder > pOrdenmedio)
            {
                mascotaparte2sprite.sortingOrder = mascotaparte2sprite.sortingOrder - pOrdenRandom;
            }
        }
        if (mascotaparte3 != null)

        {
            mascotaparte3sprite.sortingOrder = mascotaparte3sprite.sortingOrder + orden;
            if (pmarcadoparacambiar == true)
            {
                mascotaparte3sprite.sortingOrder = mascotaparte3sprite.sortingOrder - pOrdenmedio;
            }
            if (mascotaparte3sprite.sortingOrder > pOrdenmedio)
            {
                mascotaparte3sprite.sortingOrder = mascotaparte3sprite.sortingOrder - pOrdenRandom;
            }
        }
        if (mascotaparte4 != null)

        {
            mascotaparte4sprite.sortingOrder = mascotaparte4sprite.sortingOrder + orden;
            if (pmarcadoparacambiar == true)
            {
                mascotaparte4sprite.sortingOrder = mascotaparte4sprite.sortingOrder - pOrdenmedio;
            }
            if (mascotaparte4sprite.sortingOrder > pOrdenmedio)
            {
                mascotaparte4sprite.sortingOrder = mascotaparte4sprite.sortingOrder - pOrdenRandom;
            }
        }
        if (mascotaparte5 != null)

        {
            mascotaparte5sprite.sortingOrder = mascotaparte5sprite.sortingOrder + orden;
            if (pmarcadoparacambiar == true)
            {
                mascotaparte5sprite.sortingOrder = mascotaparte5sprite.sortingOrder - pOrdenmedio;
            }
            if (mascotaparte5sprite.sortingOrder > pOrdenmedio)
            {
                mascotaparte5sprite.sortingOrder = mascotaparte5sprite.sortingOrder - pOrdenRandom;
            }
        }
        if (mascotaparte6 != null)

        {
            mascotaparte6sprite.sortingOrder = mascotaparte6sprite.sortingOrder + orden;
            if (pmarcadoparacambiar == true)
            {
                mascotaparte6sprite.sortingOrder = mascotaparte6sprite.sortingOrder - pOrdenmedio;
            }
            if (mascotaparte6sprite.sortingOrder > pOrdenmedio)
            {
                mascotaparte6sprite.sortingOrder = mascotaparte6sprite.sortingOrder - pOrdenRandom;
            }
        }
        if (mascotaparte7 != null)

        {
            mascotaparte7sprite.sortingOrder = mascotaparte7sprite.sortingOrder + orden;
            if (pmarcadoparacambiar == true)
            {
                mascotaparte7sprite.sortingOrder = mascotaparte7sprite.sortingOrder - pOrdenmedio;
            }
            if (mascotaparte7sprite.sortingOrder > pOrdenmedio)
            {
                mascotaparte7sprite.sortingOrder = mascotaparte7sprite.sortingOrder - pOrdenRandom;
            }
        }
        if (mascotaparte8 != null)

        {
            mascotaparte8sprite.sortingOrder = mascotaparte8sprite.sortingOrder + orden;
            if (pmarcadoparacambiar == true)
            {
                mascotaparte8sprite.sortingOrder = mascotaparte8sprite.sortingOrder - pOrdenmedio;
            }
            if (mascotaparte8sprite.sortingOrder > pOrdenmedio)
            {
                mascotaparte8sprite.sortingOrder = mascotaparte8sprite.sortingOrder - pOrdenRandom;
            }
        }
        if (mascotaparte9 != null)

        {
            mascotaparte9sprite.sortingOrder = mascotaparte9sprite.sortingOrder + orden;
            if (pmarcadoparacambiar == true)
            {
                mascotaparte9sprite.sortingOrder = mascotaparte9sprite.sortingOrder - pOrdenmedio;
            }
            if (mascotaparte9sprite.sortingOrder > pOrdenmedio)
            {
                mascotaparte9sprite.sortingOrder = mascotaparte9sprite.sortingOrder - pOrdenRandom;
            }
        }
        if (mascotaparte10 != null)

        {
            mascotaparte10sprite.sortingOrder = mascotaparte10sprite.sortingOrder + orden;
            if (pmarcadoparacambiar == true)
            {
                mascotaparte10sprite.sortingOrder = mascotaparte10sprite.sortingOrder - pOrdenmedio;
            }
            if (mascotaparte10sprite.sortingOrder > pOrdenmedio)
            {
                mascotaparte10sprite.sortingOrder = mascotaparte10sprite.sortingOrder - pOrdenRandom;
            }
        }
        if (mascotaparte11 != null)

        {
            mascotaparte11sprite.sortingOrder = mascotaparte11sprite.sortingOrder + orden;
            if (pmarcadoparacambiar == true)
            {
                mascotaparte11sprite.sortingOrder = mascotaparte11sprite.sortingOrder - pOrdenmedio;
            }
            if (mascotaparte11sprite.sortingOrder > pOrdenmedio)
            {
                mascotaparte11sprite.sortingOrder = mascotaparte11sprite.sortingOrder - pOrdenRandom;
            }
        }
        if (mascotaparte12 != null)

        {
            mascotaparte12sprite.sortingOrder = mascotaparte12sprite.sortingOrder + orden;
            if (pmarcadoparacambiar == true)
            {
                mascotaparte12sprite.sortingOrder = mascotaparte12sprite.sortingOrder - pOrdenmedio;
            }
            if (mascotaparte12sprite.sortingOrder > pOrdenmedio)
            {
                mascotaparte12sprite.sortingOrder = mascotaparte12sprite.sortingOrder - pOrdenRandom;
            }
        }
        if (mascotaparte13 != null)

        {
            mascotaparte13sprite.sortingOrder = mascotaparte13sprite.sortingOrder + orden;
            if (pmarcadoparacambiar == true)
            {
                mascotaparte13sprite.sortingOrder = mascotaparte13sprite.sortingOrder - pOrdenmedio;
            }
            if (mascotaparte13sprite.sortingOrder > pOrdenmedio)
            {
                mascotaparte13sprite.sortingOrder = mascotaparte13sprite.sortingOrder - pOrdenRandom;
            }
        }





        // The layer is applied only after all orders are settled; parts that are null keep
        // whatever layer they had.
        if (mascotaparte1 != null)

        {
            mascotaparte1sprite.sortingLayerName = layername;
        }
        if (mascotaparte2 != null)

        {
            mascotaparte2sprite.sortingLayerName = layername;
        }
        if (mascotaparte3 != null)

        {
            mascotaparte3sprite.sortingLayerName = layername;
        }
        if (mascotaparte4 != null)

        {
            mascotaparte4sprite.sortingLayerName = layername;
        }
        if (mascotaparte5 != null)

        {
            mascotaparte5sprite.sortingLayerName = layername;
        }
        if (mascotaparte6 != null)

        {
            mascotaparte6sprite.sortingLayerName = layername;
        }
        if (mascotaparte7 != null)

        {
            mascotaparte7sprite.sortingLayerName = layername;
        }
        if (mascotaparte8 != null)

        {
            mascotaparte8sprite.sortingLayerName = layername;
        }
        if (mascotaparte9 != null)

        {
            mascotaparte9sprite.sortingLayerName = layername;
        }
        if (mascotaparte10 != null)

        {
            mascotaparte10sprite.sortingLayerName = layername;
        }
        if (mascotaparte11 != null)

        {
            mascotaparte11sprite.sortingLayerName = layername;
        }
        if (mascotaparte12 != null)

        {
            mascotaparte12sprite.sortingLayerName = layername;
        }
        if (mascotaparte13 != null)

        {
            mascotaparte13sprite.sortingLayerName = layername;
        }

    }

    /// <summary>
    /// Re-reads the five markers from miestanteria, which must already be set. FindChild looks only
    /// among direct children, so a renamed or nested marker comes back as null.
    /// </summary>
    void LocalizaTopes()
    {
        SALIDA = miestanteria.transform.FindChild("SALIDA");
        TOPEIZQ = miestanteria.transform.FindChild("TOPEIZQ");
        TOPEDER = miestanteria.transform.FindChild("TOPEDER");
        TOPESUP = miestanteria.transform.FindChild("TOPESUP");
        TOPEINF = miestanteria.transform.FindChild("TOPEINF");
    }

    /// <summary>
    /// Entry point that attaches this pet to a shelf and configures it as the given type. It must
    /// run before Update can do useful work, since it supplies the markers, the target and the
    /// type. The shelf name must have at least 6 characters with digits at positions 2 to 5;
    /// otherwise Substring or int.Parse throws.
    /// </summary>
    public void CargaTopesyAsociayColoca(GameObject miestanter, int mitipomascota)
    {
       

            miobjeto = this.gameObject;
            miobjeto.transform.parent = miestanter.transform;
            miestanteria = miestanter;
            Debug.Log(miestanteria);
            Debug.Log(miobjeto.name);
            Debug.Log(miestanteria.name.Substring(2, 4));
            string pNumeroID = miestanteria.name.Substring(2, 4);
            IdEstanteria = int.Parse(pNumeroID);
            LocalizaTopes();

            // Without a SALIDA marker, the position, direction and target are left as they were.
            if (SALIDA != null)
        {
            float diferencia = Mathf.Abs(SALIDA.transform.position.x - TOPEIZQ.transform.position.x);
            float pposicionx = SALIDA.transform.position.x + UnityEngine.Random.Range(-diferencia, diferencia);
            float diferenciay = Mathf.Abs(SALIDA.transform.position.y - TOPESUP.transform.position.y);
            float pposiciony = SALIDA.transform.position.y + UnityEngine.Random.Range(-diferenciay, diferenciay);
            // Floor walkers keep the random x but are placed on TOPEINF's height.
            if (!semueveenelsuelo)
            {
                transform.position = new Vector3(pposicionx, pposiciony, 0);
            }
            else
            {
                transform.position = new Vector3(pposicionx, TOPEINF.transform.position.y, 0);
            }
            Debug.Log(pposicionx + " " + diferencia);
            Debug.Log(pposiciony + " " + diferenciay);
            // Picks the first direction at random; the 180 degree turn keeps the sprite facing the
            // chosen side.
            int rnd = UnityEngine.Random.Range(0, 2);
            if (rnd == 0)
            {
                facintRight = false;
                if (!semueveenelsuelo)
                {
                    targetPosition = new Vector3(TOPEIZQ.transform.position.x, TOPEIZQ.transform.position.y, 0);
                }
                else
                {
                    targetPosition = new Vector3(TOPEIZQ.transform.position.x, TOPEINF.transform.position.y, 0);
                }
            }
            else
            {
                transform.eulerAngles = new Vector3(0, 180, 0);
                facintRight = true;
                if (!semueveenelsuelo)
                {
                    targetPosition = new Vector3(TOPEDER.transform.position.x, TOPEDER.transform.position.y, 0);
                }
                else
                {
                    targetPosition = new Vector3(TOPEDER.transform.position.x, TOPEINF.transform.position.y, 0);
                }
            }
        }
        // This jitter adds to the one from Start, so the total offset can reach ±0.06.
        speed = speed + UnityEngine.Random.Range(-0.03f, 0.03f);
        tipomascota = mitipomascota;

        // Types 1 and 2 have no setup here, so their parts, animator and names stay unset.
        switch (tipomascota)
        {
            case 1:
                break;

            case 2:
                break;
            case 3:
                // Each part is looked up by its child name on the pet itself. If a child is
                // missing, FindChild returns null and reading .gameObject throws, so the prefab
                // must contain all ten.
                mascota = miobjeto;
                mascotaparte1 = mascota.transform.FindChild("perro2_patatrasera1").gameObject;
                mascotaparte1sprite = mascotaparte1.GetComponentInChildren<SpriteRenderer>();
                mascotaparte2 = mascota.transform.FindChild("perro2_patatrasera2").gameObject;
                mascotaparte2sprite = mascotaparte2.GetComponentInChildren<SpriteRenderer>();
                mascotaparte3 = mascota.transform.FindChild("perro2_orejaizq").gameObject;
                mascotaparte3sprite = mascotaparte3.GetComponentInChildren<SpriteRenderer>();
                mascotaparte4 = mascota.transform.FindChild("perro2_orejader").gameObject;
                mascotaparte4sprite = mascotaparte4.GetComponentInChildren<SpriteRenderer>();
                mascotaparte5 = mascota.transform.FindChild("perro2_rabo").gameObject;
                mascotaparte5sprite = mascotaparte5.GetComponentInChildren<SpriteRenderer>();
                mascotaparte6 = mascota.transform.FindChild("perro2_cabeza").gameObject;
                mascotaparte6sprite = mascotaparte6.GetComponentInChildren<SpriteRenderer>();
                mascotaparte7 = mascota.transform.FindChild("perro2_patadelantera1").gameObject;
                mascotaparte7sprite = mascotaparte7.GetComponentInChildren<SpriteRenderer>();
                mascotaparte8 = mascota.transform.FindChild("perro2_patadelantera2").gameObject;
                mascotaparte8sprite = mascotaparte8.GetComponentInChildren<SpriteRenderer>();
                mascotaparte9 = mascota.transform.FindChild("perro2_cuerpo").gameObject;
                mascotaparte9sprite = mascotaparte9.GetComponentInChildren<SpriteRenderer>();
                mascotaparte10 = mascota.transform.FindChild("sombra").gameObject;
                mascotaparte10sprite = mascotaparte10.GetComponentInChildren<SpriteRenderer>();
                // Called after every part is assigned, since it reads them. The random offset of 5
                // to 449 spreads pets across sorting orders on the "mobiliario" layer.
                OrdenaSpriteMascota(UnityEngine.Random.Range(5, 450), "mobiliario");
                anim = miobjeto.GetComponentInChildren<Animator>();
                animandar = "bulldogOandar";
                animreposo1 = "bulldogOreposo1";
                animreposo2 = "bulldogOreposo2";
                // The initial speed is not multiplied by VELOCIDADJUEGO; Update applies that
                // factor on the next animation change.
                anim.speed =0.9f;
                anim.Play(animandar);
                // One random factor between 0.25 and 0.5 scales x and y equally, so pets vary in
                // size without distortion; z stays 1.
                float pgrande = UnityEngine.Random.Range(0.25f, 0.5f);
                miobjeto.transform.localScale = new Vector3(pgrande, pgrande, 1);
                break;

        }
    }

    /// <summary>
    /// Reverses direction: the target x becomes the opposite side marker and facing and facintRight
    /// flip with it. If that marker is null, the direction stays as it is. Pets not on the floor
    /// then get a fresh random height between TOPEINF and TOPESUP.
    /// </summary>
    void BuscaDestino()
    {
        if (facintRight == false)
        {
            if (TOPEDER != null)
            {
                if (!semueveenelsuelo)
                {
                    // The old y is only carried over briefly; the block at the end of the method
                    // replaces it for pets that are not on the floor.
                    targetPosition = new Vector3(TOPEDER.transform.position.x, targetPosition.y, 0);
                }
                else
                {
                    targetPosition = new Vector3(TOPEDER.transform.position.x, TOPEINF.transform.position.y, 0);
                }
                transform.eulerAngles = new Vector3(0, 180, 0);
                facintRight = true;
            }
        }
        else if (TOPEIZQ != null)
        {
            if (!semueveenelsuelo)
            {
                targetPosition = new Vector3(TOPEIZQ.transform.position.x, targetPosition.y, 0);
            }
            else
            {
                targetPosition = new Vector3(TOPEIZQ.transform.position.x, TOPEINF.transform.position.y, 0);
            }
            transform.eulerAngles = new Vector3(0, 0, 0);
            facintRight = false;
        }
        // TOPEINF and TOPESUP are read unchecked here, so both must exist for pets that are not on
        // the floor.
        if (!semueveenelsuelo)
        {
            targetPosition = new Vector3(targetPosition.x, UnityEngine.Random.Range(TOPEINF.transform.position.y, TOPESUP.transform.position.y), 0);
        }
    }

    /// <summary>
    /// Reacts to the global signal that this pet's shelf was moved, so targets follow the shelf's
    /// new marker positions. It is called only on frames when the pet moves, so a pet in an idle
    /// animation does not see the signal during that time.
    /// </summary>
    void CompruebasihasmovidoEstanteria()
    {
        if (VariablesGlobales.estanteriaanimalesdesplazada == IdEstanteria)

        {

            // Whichever pet on that shelf runs this first after 0.5 seconds from the recorded move
            // time clears the shared signal for all of them.
            float diferenciadetiempo = UnityEngine.Time.time - VariablesGlobales.timedesplazamientoestanteria;
            if (diferenciadetiempo > 0.5f)
            {
                VariablesGlobales.estanteriaanimalesdesplazada = -1;
                VariablesGlobales.timedesplazamientoestanteria = 0;
            }

            // Reloads and redirects only when the cooldown is at zero, so one signal causes a
            // single reload per pet even though the flag stays set over several frames.
            if (timeultimomovimiento == 0)
            {
                LocalizaTopes();
                BuscaDestino();
                timeultimomovimiento = 1;
                Debug.Log(miobjeto + " movido topes");
            }
        }
        else
        {
            // The cooldown runs down only after the signal has cleared, and it is clamped at 0 so
            // the equality test above can match again.
            if (timeultimomovimiento > 0)
            {
                timeultimomovimiento = timeultimomovimiento - UnityEngine.Time.deltaTime;
                if (timeultimomovimiento < 0)
                {
                    timeultimomovimiento = 0;
                }
            }
        }

    }

    /// <summary>
    /// Drives animation and movement once per frame. Any mode other than NORMAL returns at once,
    /// which freezes both the idle timer and the position.
    /// </summary>
    void Update()
    {
        

        if (VariablesGlobales.mododejuego != VariablesGlobales.EMODOJUEGO.NORMAL)
        {
            return;
        }

        semueve = true;
        switch (tipomascota)
        {
            case 1:
                break;
            case 2:
                break;
            case 3:
                // While walking, each frame has a 1 in 80 chance to start an idle animation.
                // Random.Range(1, 3) then picks idle 1 or idle 2 evenly, and the pet holds still
                // for 4 seconds of game-scaled time.
                if (contadoranimacion == 0)
                {
                    int rnd = UnityEngine.Random.Range(0, 80);
                    if (rnd == 0)
                    {

                        int rnd1 = UnityEngine.Random.Range(1, 3);
                        if (rnd1 == 1)
                        {
                            anim.speed = 0.9f * VariablesGlobales.VELOCIDADJUEGO;
                            anim.Play(animreposo1);
                        }
                        else
                        {
                            anim.speed = 0.9f * VariablesGlobales.VELOCIDADJUEGO;
                            anim.Play(animreposo2);
                        }
                        contadoranimacion = 4f;


                    }
                    else
                    {
                        // Restarts the walk animation when the moduloscomunes helper reports that
                        // the animator is not playing.
                        if (!moduloscomunes.AnimatorIsPlaying(anim))
                        {
                            anim.speed = 0.9f * VariablesGlobales.VELOCIDADJUEGO;
                            anim.Play(animandar);
                            semueve = true;
                        }
                    }
                }
                else
                {
                    // The timer runs in game-scaled time: at VELOCIDADJUEGO 2, a 4 second idle
                    // lasts 2 real seconds.
                    contadoranimacion = contadoranimacion - UnityEngine.Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO;
                    if (contadoranimacion < 0)
                    {
                        contadoranimacion = 0;
                        anim.speed = 0.9f * VariablesGlobales.VELOCIDADJUEGO;
                        anim.Play(animandar);
                        semueve = true;
                    }
                    else
                    {
                        // Setting this false skips both movement and the shelf-move check for the
                        // rest of this frame.
                        semueve = false;
                    }
                }

                break;

        }


        if (semueve == true)
        {
            CompruebasihasmovidoEstanteria();
            oldPosition = transform.position;
            currentPosition = transform.position;
            distancia = Vector3.Distance(currentPosition, targetPosition);
            // The arrival threshold is 0.1 units. The new destination is picked before the step
            // below, so the same frame already moves toward it.
            if (distancia < 0.1f)

            {
                BuscaDestino();
               

            }

            if (seorientaapuntos==false)
            {

                // Moves along the normalized direction in world space with z held at 0. For
                // example, speed 0.1 at 60 frames per second and VELOCIDADJUEGO 1 moves about
                // 0.0017 units per frame.
                Vector3 v_diff = (targetPosition - currentPosition);
                v_diff.Normalize();
                transform.Translate((v_diff.x * speed) * Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO, (v_diff.y * speed) * Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO, 0, Space.World);
            }
            else
            {
                //rotar hacia el objetivo
                Quaternion targetRotation = Quaternion.LookRotation(currentPosition - targetPosition, Vector3.forward);
                // Zeroing the x and y components leaves only z and w, so the blended rotation
                // turns the pet about the Z axis toward the target.
                targetRotation.x = 0.0f;
                targetRotation.y = 0.0f;
                // Eases toward the target angle at a rate of 3 per second, scaled by game speed,
                // instead of snapping.
                transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 3f * VariablesGlobales.VELOCIDADJUEGO);
                // Translate without a Space argument moves along the pet's own up axis, so the pet
                // advances in whatever direction it currently faces.
                transform.Translate(Vector3.up * Time.deltaTime * speed* (float)VariablesGlobales.VELOCIDADJUEGO);
            }

        }

    }
}
