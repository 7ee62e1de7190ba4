/*
 * Builds a list of clickable incident rows from the global `VariablesGlobales.incidencias` table
 * and sends each click to the matching game screen. `Update` runs only while `mododejuego` is 30.
 * It rebuilds the list whenever the active-incident count or a signature of the table's displayed
 * fields differs from the last values it stored. `CreaBotonesIncidencia` destroys the old rows,
 * sizes the container and stacks one prefab instance per non-empty slot. Each button handler
 * either opens a mode on the `moduloscomunes` component of LevelControl, or re-checks its
 * condition first and removes the incident with `EliminaIncidencia` when the condition no longer
 * holds. `Start` must have found the container and the panel before the first rebuild.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class PanelIncidencias : MonoBehaviour
{
    private SpriteRenderer espaciofoto; 
    private GameObject Panel;
    private AudioSource sonido;
    private GameObject objetosonido;
    private AudioClip audioclipsonido;
    public GameObject itemPrefab;
    public int itemCount = 10;
    public int columnCount = 1;
    private GameObject linea;

    /// <summary>
    /// Fixed capacity of 50 rows. Rows are stored from index 0 in creation order, so only the first
    /// `numerodeincidencia` entries hold rows from the latest build.
    /// </summary>
    private GameObject[] newItem = new GameObject[50];
    private GameObject contenedor;
    private GameObject nivelmenos;
    private GameObject nivelmas;
    private string id;
    private float posy;
    private float incy;
    /// <summary>
    /// The value -1 differs from any non-negative count, so the first `Update` in mode 30 always
    /// builds the list.
    /// </summary>
    private int incidenciaspanel = -1;
    /// <summary>
    /// Last signature returned by `FirmaIncidencias`. It lets a change in the table's contents
    /// trigger a rebuild even when the count stays the same.
    /// </summary>
    private string incidenciasfirma = string.Empty;
    private bool rankingmoneydesplazado;
    private bool rankingdesplazado;
    private bool cargando;
    private bool activado;
    private int numerodeincidencia;
    private GameObject EstePanel;


    // Use this for initialization
    void Start () {
        // These lookups only happen here. `CreaBotonesIncidencia` and the handlers that hide the
        // panel depend on them.
        contenedor = GameObject.Find("PanelINCIDENCIAS/PanelINCIDENCIASprincipal/Contenedor");
        EstePanel = GameObject.Find("PanelINCIDENCIAS");
    }

    private void CreaBotonesIncidencia()
    {
        // Clears rows from the previous build before creating new ones. Unity's `Destroy` takes
        // effect at the end of the frame, so old and new rows briefly coexist.
        for (int i = 0; i < VariablesGlobales.incidenciasmaximas; i++)
        {
            if (newItem[i] != null)
            {
                Destroy(newItem[i]);
            }
        }
        numerodeincidencia = 0;

        RectTransform rowRectTransform = itemPrefab.GetComponent<RectTransform>();
        RectTransform containerRectTransform = contenedor.GetComponent<RectTransform>();

        //calculate the width and height of each child item.
        float width = containerRectTransform.rect.width / columnCount;
        // Scales the prefab's height by the same factor that stretches its width to fill one
        // column. Example: container width 400, one column, prefab 200x50 gives a ratio of 2 and a
        // height of 100.
        var ratio = width / rowRectTransform.rect.width;
        var height = rowRectTransform.rect.height * ratio;
        // Total content height is one row plus a 5-unit gap per active incident. Example: 3 active
        // rows of height 100 give 300 + 15 = 315.
        var fitY = height * VariablesGlobales.incidenciasactivas + (VariablesGlobales.incidenciasactivas * 5);

        // The height comes from `incidenciasactivas`, not from counting non-empty slots, so the
        // two must agree for the rows to fit the container.
        containerRectTransform.sizeDelta = new Vector2(containerRectTransform.rect.width, fitY);

        // Vertical step between row centres: one row height plus the 5-unit gap.
        incy = height + 5;
        // Reads the rect after the resize above. With a centred pivot and height 315,
        // `rect.position.y` is -157.5, so the first row centre is 157.5 - 50 - 5 = 102.5.
        float posys = -containerRectTransform.rect.position.y - (float)height / 2 - 5;

        for (int i = 0; i < VariablesGlobales.incidenciasmaximas; i++)
        {
            // An empty type column marks a free slot. Column 4 holds the label, column 5 a
            // `Resources` sprite path, column 3 the floor and column 8 the tile.
            if (VariablesGlobales.incidencias[i, 0] != string.Empty)
            {
                newItem[numerodeincidencia] = Instantiate(itemPrefab);
                newItem[numerodeincidencia].transform.SetParent(contenedor.transform);
                newItem[numerodeincidencia].transform.localScale = new Vector3(1, 1, 1);
                int posx = 10;
                newItem[numerodeincidencia].transform.localPosition = new Vector3(posx, posys, 0);
                

                var Boton = newItem[numerodeincidencia].GetComponentInChildren<Button>();
                
                var tipo = newItem[numerodeincidencia].transform.FindChild("Button/texto1").GetComponent<Text>();
                var tipo2 = newItem[numerodeincidencia].transform.FindChild("Button/Image").GetComponent<Image>();
                tipo.text = VariablesGlobales.incidencias[i, 4];
                tipo2.sprite = Resources.Load<Sprite>(VariablesGlobales.incidencias[i, 5]);

                // `int.Parse` throws on non-numeric text. For every non-empty slot, columns 0, 3
                // and 8 must hold integers, or the build stops at that row.
                int IDinciencia = int.Parse(VariablesGlobales.incidencias[i, 0]);
                int planta = int.Parse(VariablesGlobales.incidencias[i, 3]);
                int casilla = int.Parse(VariablesGlobales.incidencias[i, 8]);
                // Maps the incident type to its handler, and several types share one. `planta` and
                // `casilla` are declared inside the loop body, so each closure captures that row's
                // own values. A type outside 1–25 produces a button with no listener.
                switch (IDinciencia)
                {
                    case 1:
                        Boton.onClick.AddListener(delegate { AbreMenuCompresorVentilacionCalor(planta); });
                        break;
                    case 2:
                        Boton.onClick.AddListener(delegate { AbreMenuCompresorVentilacionFrio(planta); });
                        break;
                    case 3:
                        Boton.onClick.AddListener(delegate { AbreMenuIluminacion(); });
                        break;
                    case 4:
                        Boton.onClick.AddListener(delegate { AbreMenuContratar(); });
                        break;
                    case 5:
                        Boton.onClick.AddListener(delegate { AbreMenuPuertas(); });
                        break;
                    case 6:
                        Boton.onClick.AddListener(delegate { AbreMenuAlmacen(); });
                        break;
                    case 7:
                        Boton.onClick.AddListener(delegate { AbreMenuCajasRegistradoras(); });
                        break;
                    case 8:
                        Boton.onClick.AddListener(delegate { AbreMenuPrevencion(); });
                        break;
                    case 9:
                        Boton.onClick.AddListener(delegate { AbreMenuAlimentacion(); });
                        break;
                    case 10:
                        Boton.onClick.AddListener(delegate { AbreMenuCajasRegistradoras(); });
                        break;
                    case 11:
                        Boton.onClick.AddListener(delegate { AbreMenuCajasRegistradoras(); });
                        break;
                    case 12:
                        Boton.onClick.AddListener(delegate { AbreMenuWC(); });
                        break;
                    case 13:
					Boton.onClick.AddListener(delegate { AbreMenuPrevencion();});
					break;
				case 14:
					Boton.onClick.AddListener(delegate { AbreMenuEmpleadoCansado(planta);});
					break;
				case 15:
					Boton.onClick.AddListener(delegate { AbreMenuCajasRegistradoras();});
					break;
				case 16:
					Boton.onClick.AddListener(delegate { AbreMenuWC();});
					break;
				case 17:
					Boton.onClick.AddListener(delegate { AbreMenuPuertas();});
					break;
                case 18:
                    Boton.onClick.AddListener(delegate { AbreMenuPuertas(); });
                    break;
                case 19:
                    Boton.onClick.AddListener(delegate { AbreMenuAlmacen(); });
                    break;
                case 20:
                    Boton.onClick.AddListener(delegate { AbreMenuBloques(); });
                    break;
                case 21:
                    Boton.onClick.AddListener(delegate { AbreMenuContratarMensajeria(); });
                    break;
                case 22:
                    Boton.onClick.AddListener(delegate { AbreMenuContratar(); });
                    break;
                case 23:
                    Boton.onClick.AddListener(delegate { AbreMenuGenerador(planta); });
                    break;
                case 24:
                    Boton.onClick.AddListener(delegate { EnfocaCamara(planta,casilla); });
                    break;
                case 25:
                    Boton.onClick.AddListener(delegate { AbreMenuOrnamentacion(); });
                    break;
                }
               
                // Advances to the next row's position and array slot only when a row was actually
                // created.
                posys = posys - incy;
                numerodeincidencia = numerodeincidencia + 1;
            }
        }
    }

    /// <summary>
    /// A tile of -1 means there is no target. In that case nothing happens and the panel stays
    /// open.
    /// </summary>
    private void EnfocaCamara(int planta,int casilla)
    {
        if (casilla != -1)
        {
            int casillax = moduloscomunes.DevuelvePosicionXentuCasilla(casilla);
            // Camera height is the floor's lighting-ceiling Y rounded up to a whole unit. X is the
            // tile's X position, and the camera's Z is kept.
            int camy = Mathf.CeilToInt(moduloscomunes.DevuelvePosicionYtechoiluminacionentuPlanta(planta));
            Camera.main.transform.position = new Vector3(casillax, camy, Camera.main.transform.position.z);
            Camera.main.orthographicSize = 12f;
            EstePanel.SetActive(false);
            GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoJuegoenMarcha();

        }
    }

    /// <summary>
    /// Opens the first generator on this floor whose column 2 is at least 100. If none qualifies,
    /// removes incident 23 for the floor, and the next `Update` sees the table change and rebuilds
    /// the list. This handler does not hide the panel itself.
    /// </summary>
    private void AbreMenuGenerador(int planta)
    {
       
        for (int i = 0; i < VariablesGlobales.generadoresmaximos; i++)
        {
            if (VariablesGlobales.generadores[i, 0] == planta)
            {
                if (VariablesGlobales.generadores[i, 2] >= 100)
                {
                    VariablesGlobales.IdGeneradorActual = i;
                    GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoGENERADORLUZ();
                    return;
                }
            }
        }

        moduloscomunes.EliminaIncidencia(23, planta);
        
    }

    /// <summary>
    /// Opens the first thermometer on the floor reading at or above the maximum acceptable
    /// temperature. Otherwise it removes incident 1 for that floor.
    /// </summary>
    private void AbreMenuCompresorVentilacionCalor(int planta)
    {
        for (int i = 0; i < VariablesGlobales.termometrosmaximos; i++)
        {
            if (VariablesGlobales.termometros[i, 0] == planta)
            {
                if (VariablesGlobales.termometros[i, 2] >= VariablesGlobales.temperaturamaximaaceptable)
                {
                    VariablesGlobales.IdTermometroActual = i;
                    GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoCOMPRESORVENTILACION();
                    return;
                }
            }
        }
        moduloscomunes.EliminaIncidencia(1, planta);
    }

    /// <summary>
    /// Cold counterpart: the reading must be at or below the minimum acceptable temperature,
    /// otherwise incident 2 is removed.
    /// </summary>
    private void AbreMenuCompresorVentilacionFrio(int planta)
    {
        for (int i = 0; i < VariablesGlobales.termometrosmaximos; i++)
        {
            if (VariablesGlobales.termometros[i, 0] == planta)
            {
                if (VariablesGlobales.termometros[i, 2] <= VariablesGlobales.temperaturaminimaaceptable)
                {

                    VariablesGlobales.IdTermometroActual = i;
                    GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoCOMPRESORVENTILACION();
                    return;
                }
            }
        }
        moduloscomunes.EliminaIncidencia(2, planta);

    }

    /// <summary>
    /// The editing handlers share one pattern: hide the panel, switch to edit mode, then select a
    /// category. The category is chosen only after edit mode is active.
    /// </summary>
    private void AbreMenuOrnamentacion()
    {

        EstePanel.SetActive(false);
        GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoEdicion();
        GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaCategoriaOrnamentacion();

    }

    private void AbreMenuIluminacion()
    {
      
        EstePanel.SetActive(false);
        GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoEdicion();
        GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaCategoriaIluminacion();
     
    }

    /// <summary>
    /// Hiring opens its own mode directly, with no edit category.
    /// </summary>
    private void AbreMenuContratar()
    {

        EstePanel.SetActive(false);
        GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoCONTRATAR();
    }

    private void AbreMenuPuertas()
    {
        EstePanel.SetActive(false);
        GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoEdicion();
        GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaCategoriaPuertas();
    }

    private void AbreMenuAlmacen()
    {
        EstePanel.SetActive(false);
        GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoEdicion();
        GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaCategoriaAlmacen();
    }

    private void AbreMenuCajasRegistradoras()
    {
        EstePanel.SetActive(false);
        GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoEdicion();
        GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaCategoriaCajasRegistradoras();
    }

    private void AbreMenuPrevencion()
    {
        EstePanel.SetActive(false);
        GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoEdicion();
        GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaCategoriaPrevencion();

    }

    private void AbreMenuAlimentacion()
    {
        EstePanel.SetActive(false);
        GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoEdicion();
        GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaCategoriaAlimentacion();

    }

    private void AbreMenuWC()
    {
        EstePanel.SetActive(false);
        GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoEdicion();
        GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaCategoriaWC();

    }

    private void AbreMenuBloques()
    {
        EstePanel.SetActive(false);
        GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoEdicion();
        GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaCategoriaBloques();

    }




    /// <summary>
    /// Opens the messaging-hire mode directly after hiding the panel.
    /// </summary>
    private void AbreMenuContratarMensajeria()
    {

        EstePanel.SetActive(false);
        GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoMensajeria();
    }

	

	/// <summary>
	/// Employees are scanned with 1-based indices up to `NumerodeEmpleadosExistentes`. The first
	/// match on this floor with a non-zero id is selected.
	/// </summary>
	private void AbreMenuEmpleadoCansado(int planta)
	{
        for (int j = 1; j < VariablesGlobales.NumerodeEmpleadosExistentes + 1; j++)
           
        {
            int microtime = VariablesGlobales.empleados[j, 7];
            // Time since the value in column 7, minus one. Example: `DIA` 20 and column 7 equal to
            // 10 give 9, which passes the threshold of 7.
            int miHORA = VariablesGlobales.DIA - microtime-1;
            Debug.Log("idempleado " + VariablesGlobales.empleados[j, 0] + " planta: " + VariablesGlobales.empleados[j, 2] + " cansancio: " + VariablesGlobales.empleados[j, 6] + " micansancio: " + miHORA);
            
            if (VariablesGlobales.empleados[j, 2] == planta && miHORA >= 7 && VariablesGlobales.empleados[j, 0]!=0)
            {
                VariablesGlobales.IdPersonajeActual = j;
                VariablesGlobales.IdEmpleadoActual = j;
                Debug.Log("idempleado " + VariablesGlobales.empleados[j, 0]);
                string nombregeneralempleado = string.Empty;
                string numeroTemporal = j.ToString();
                // Zero-pads the index to three digits after "EM", so 7 becomes "EM007" and 42
                // becomes "EM042".
                switch (numeroTemporal.Length)
                {
                    case 1:
                        nombregeneralempleado = "EM00" + numeroTemporal;
                        break;
                    case 2:
                        nombregeneralempleado = "EM0" + numeroTemporal;
                        break;
                    case 3:
                        nombregeneralempleado = "EM" + numeroTemporal;
                        break;

                }
                Debug.Log(nombregeneralempleado);
                // Searches every active GameObject and takes the first whose name contains that
                // tag.
                var temporal = FindObjectsOfType<GameObject>();
                for (int i = 0; i < temporal.Length; i++)
                {
                    if (temporal[i].name.Contains(nombregeneralempleado))
                    {
                        VariablesGlobales.NombreEmpleadoActual = temporal[i].name;
                        break;
                    }
                }
                Debug.Log(VariablesGlobales.NombreEmpleadoActual);
                VariablesGlobales.ImagenEmpleadoActual = null;
                VariablesGlobales.FuncionEmpleado = VariablesGlobales.empleados[j, 3];
                // Dismissal cost is 5 per day counted inclusively from column 20. Example: `DIA`
                // 20 and column 20 equal to 15 give (20 - 15 + 1) * 5 = 30.
                VariablesGlobales.PrecioDespidoEmpleado = (VariablesGlobales.DIA - VariablesGlobales.empleados[VariablesGlobales.IdEmpleadoActual, 20]+1) * 5;
                GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoEMPLEADO();
                EstePanel.SetActive(false);
                return;
            }
        }
        // No tired employee remains on the floor, so incident 14 is removed and play resumes.
        moduloscomunes.EliminaIncidencia(14, planta);
        EstePanel.SetActive(false);
        GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoJuegoenMarcha();

    }

    /// <summary>
    /// Joins the fields that shape a button (type, floor, tile, label, sprite) for every slot, with
    /// '|' between fields and ';' after each slot. Any edit to those fields changes the result.
    /// </summary>
    private string FirmaIncidencias()
    {
        var firma = new System.Text.StringBuilder();
        for (int i = 0; i < VariablesGlobales.incidenciasmaximas; i++)
        {
            firma.Append(VariablesGlobales.incidencias[i, 0]).Append('|').Append(VariablesGlobales.incidencias[i, 3]).Append('|').Append(VariablesGlobales.incidencias[i, 8]).Append('|').Append(VariablesGlobales.incidencias[i, 4]).Append('|').Append(VariablesGlobales.incidencias[i, 5]).Append(';');
        }
        return firma.ToString();
    }

    // Update is called once per frame
    void Update () {
        // The signature is rebuilt every frame while in mode 30. A rebuild happens only when it or
        // the count differs from the stored values.
        if (VariablesGlobales.mododejuego == 30)
        {
            string firma = FirmaIncidencias();
            if (VariablesGlobales.incidenciasactivas != incidenciaspanel || firma != incidenciasfirma)
            {
                incidenciaspanel = VariablesGlobales.incidenciasactivas;
                incidenciasfirma = firma;
                activado = true;
                CreaBotonesIncidencia();

            }
        }

    }
}
