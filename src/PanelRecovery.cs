/*
 * Fills the VariablesGlobales VISIT fields from one of three sources and then rebuilds the scene
 * through the moduloscomunes component on the LevelControl object. RecuperarDatosLocales reads one
 * text file per field from the save folder using the suffix SEG, and RecuperarDatosLocales2 reads
 * the same set of files using the suffix SEG2. RecuperarDatosWeb starts a coroutine that posts the
 * USERNAME, CITY and COUNTRY values and splits the tab-separated reply. Every path that loads data
 * ends the same way: five clear calls, then CargarNivelVISIT, then ActivaModoJuegoenMarcha, then
 * the AUDIOcash1 sound. A local load with no save file, or a failed web request, plays
 * AUDIOnomoney instead.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using UnityEngine.UI;

public class PanelRecovery : MonoBehaviour
{
    /// <summary>
    /// False while a RecuperarDatosWeb download is running and true once DescargaDatosUsuario
    /// finishes, whether it succeeded, got an error or got no data; it stays at its default false
    /// until a web call completes.
    /// </summary>
    private bool cargado;
    private int minombre;

    /// <summary>
    /// Path of the file most recently passed to CargaStringTexto; each step of the local loaders
    /// overwrites it, so it only ever holds the last path built.
    /// </summary>
    private string fichero;
    /// <summary>
    /// Result of the latest CargaStringTexto call; each load step reads it immediately after its
    /// own call, so no earlier value ever matters.
    /// </summary>
    private bool resultado;

    /// <summary>
    /// The three sound fields are reused by every play: each new clip instance replaces the
    /// previous references, so after several sounds they point only at the latest one.
    /// </summary>
    private AudioSource sonido;
    private GameObject objetosonido;
    private AudioClip audioclipsonido;


    /// <summary>
    /// Loads the SEG save set for the current IDPARTIDA into the VISIT fields and rebuilds the
    /// level from them. If the GUARSEG file is missing, only AUDIOnomoney plays and neither the
    /// VISIT fields nor the scene objects are touched.
    /// </summary>
    public void RecuperarDatosLocales()
    {
        // The folder sits under Application.dataPath; with IDPARTIDA 3, the first path becomes
        // dataPath + "/save/3GUARSEG".
        string carpeta = Application.dataPath + "/save/";
        //comprobamos si existe el fichero
        fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "GUARSEG";
        // Only the GUARSEG file is checked for existence, and it gates the whole load; the other
        // twenty-six files go to CargaStringTexto without a check of their own.
        bool existefile = File.Exists(fichero);
        if (existefile == true)
        {
            // CargaStringTexto is static and returns a bool. The loaded text is taken from
            // VariablesGlobales.linesFromfileUNALINEA only when the call returns true. On false,
            // the matching VISIT field keeps its previous value, so a partial set of files leaves
            // new and old values side by side.
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                // Every step reads the same linesFromfileUNALINEA field, so this copy is taken
                // before the next CargaStringTexto call.
                VariablesGlobales.VISITGUAR = VariablesGlobales.linesFromfileUNALINEA;
            }
            // Each following block repeats this pattern with its own suffix and target field; when
            // a block is added or edited, the suffix and the field must stay paired.
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "ILUMSEG";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITILUM = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "ORNASEG";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITORNA = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "SUELSEG";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITSUEL = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "PARESEG";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITPARE = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "CONTSEG";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITCONT = VariablesGlobales.linesFromfileUNALINEA;
            }
            // This block's suffix is plain SEG with no prefix, so with IDPARTIDA 3 it reads "3SEG"
            // and fills VISITOBJETOS.
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "SEG";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITOBJETOS = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "EMPLSEG";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITEMPL = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "LOGRSEG";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITLOGR = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "AUTOSEG";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITAUTO = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "BLOPSEG";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITBLOP = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "BLOQSEG";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITBLOQ = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "BOLASEG";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITBOLA = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "DISPSEG";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITDISP = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "ESCASEG";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITESCA = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "ESTASEG";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITESTA = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "FUEGSEG";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITFUEG = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "INCISEG";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITINCI = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "MENSSEG";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITMENS = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "METRSEG";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITMETR = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "PEDISEG";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITPEDI = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "TAXISEG";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITTAXI = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "TEMPSEG";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITTEMP = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "VENTSEG";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITVENT = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "GENESEG";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITGENE = VariablesGlobales.linesFromfileUNALINEA;
            }
            // SILLA and PUERT use five-letter prefixes, unlike the four-letter ones above, which
            // gives names such as "3SILLASEG".
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "SILLASEG";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITSILLA = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "PUERTSEG";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITPUERT = VariablesGlobales.linesFromfileUNALINEA;
            }


            // The same seven-call rebuild runs in all three loaders: five clear calls, then
            // CargarNivelVISIT, then ActivaModoJuegoenMarcha. Each call looks up LevelControl
            // again by name. If no active object has that name, Find returns null and the call
            // throws before any sound plays.
            GameObject.Find("LevelControl").GetComponent<moduloscomunes>().EliminaTodoslosObjetosID();
            GameObject.Find("LevelControl").GetComponent<moduloscomunes>().EliminaTodoslosObjetosEMP();
            GameObject.Find("LevelControl").GetComponent<moduloscomunes>().EliminaTodoslosObjetosAscensor();
            GameObject.Find("LevelControl").GetComponent<moduloscomunes>().EliminaTodoslosObjetosESCALERAS();
            GameObject.Find("LevelControl").GetComponent<moduloscomunes>().EliminaTodoslosObjetosPUERTAS();
            // Called only after every VISIT assignment above, so it sees the values just loaded,
            // or the old value for any file whose load returned false.
            GameObject.Find("LevelControl").GetComponent<moduloscomunes>().CargarNivelVISIT();
            GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoJuegoenMarcha();

            // Resources.Load returns the asset and Instantiate places a copy in the scene. The
            // as-cast yields null if that asset is not a GameObject, and GetComponent would then
            // throw.
            objetosonido = Instantiate(Resources.Load("AUDIOcash1")) as GameObject;
            sonido = objetosonido.GetComponent<AudioSource>();
            audioclipsonido = sonido.clip;
            // The volume is read from VOLUMENFX at play time, so a later change to that setting
            // does not reach a sound that has already started.
            sonido.volume = VariablesGlobales.VOLUMENFX;
            sonido.Play();
        }
        else
        {
            // With no GUARSEG file, only the AUDIOnomoney sound plays; the VISIT fields and the
            // scene stay as they were.
            objetosonido = Instantiate(Resources.Load("AUDIOnomoney")) as GameObject;
            sonido = objetosonido.GetComponent<AudioSource>();
            audioclipsonido = sonido.clip;
            sonido.volume = VariablesGlobales.VOLUMENFX;
            sonido.Play();
        }
    }


    /// <summary>
    /// Works like RecuperarDatosLocales, except that every file name ends in SEG2 instead of SEG,
    /// so it reads a second save set for the same IDPARTIDA; with IDPARTIDA 3, the gate file is
    /// "3GUARSEG2".
    /// </summary>
    public void RecuperarDatosLocales2()
    {
        string carpeta = Application.dataPath + "/save/";
        //comprobamos si existe el fichero
        fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "GUARSEG2";
        // As in the first loader, only the GUARSEG2 file is checked, and its absence skips every
        // read below.
        bool existefile = File.Exists(fichero);
        if (existefile == true)
        {
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITGUAR = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "ILUMSEG2";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITILUM = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "ORNASEG2";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITORNA = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "SUELSEG2";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITSUEL = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "PARESEG2";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITPARE = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "CONTSEG2";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITCONT = VariablesGlobales.linesFromfileUNALINEA;
            }
            // The bare SEG2 suffix gives names such as "3SEG2" and fills VISITOBJETOS.
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "SEG2";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITOBJETOS = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "EMPLSEG2";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITEMPL = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "LOGRSEG2";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITLOGR = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "AUTOSEG2";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITAUTO = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "BLOPSEG2";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITBLOP = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "BLOQSEG2";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITBLOQ = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "BOLASEG2";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITBOLA = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "DISPSEG2";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITDISP = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "ESCASEG2";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITESCA = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "ESTASEG2";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITESTA = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "FUEGSEG2";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITFUEG = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "INCISEG2";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITINCI = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "MENSSEG2";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITMENS = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "METRSEG2";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITMETR = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "PEDISEG2";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITPEDI = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "TAXISEG2";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITTAXI = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "TEMPSEG2";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITTEMP = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "VENTSEG2";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITVENT = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "GENESEG2";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITGENE = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "SILLASEG2";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITSILLA = VariablesGlobales.linesFromfileUNALINEA;
            }
            fichero = carpeta + VariablesGlobales.IDPARTIDA.ToString() + "PUERTSEG2";
            resultado = moduloscomunes.CargaStringTexto(fichero);
            if (resultado == true)
            {
                VariablesGlobales.VISITPUERT = VariablesGlobales.linesFromfileUNALINEA;
            }


            // Same rebuild sequence as in RecuperarDatosLocales; the two must be kept in step when
            // either is changed.
            GameObject.Find("LevelControl").GetComponent<moduloscomunes>().EliminaTodoslosObjetosID();
            GameObject.Find("LevelControl").GetComponent<moduloscomunes>().EliminaTodoslosObjetosEMP();
            GameObject.Find("LevelControl").GetComponent<moduloscomunes>().EliminaTodoslosObjetosAscensor();
            GameObject.Find("LevelControl").GetComponent<moduloscomunes>().EliminaTodoslosObjetosESCALERAS();
            GameObject.Find("LevelControl").GetComponent<moduloscomunes>().EliminaTodoslosObjetosPUERTAS();
            GameObject.Find("LevelControl").GetComponent<moduloscomunes>().CargarNivelVISIT();
            GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoJuegoenMarcha();

            objetosonido = Instantiate(Resources.Load("AUDIOcash1")) as GameObject;
            sonido = objetosonido.GetComponent<AudioSource>();
            audioclipsonido = sonido.clip;
            sonido.volume = VariablesGlobales.VOLUMENFX;
            sonido.Play();
        }
        else
        {
            // With no GUARSEG2 file, only the failure sound plays and nothing else changes.
            objetosonido = Instantiate(Resources.Load("AUDIOnomoney")) as GameObject;
            sonido = objetosonido.GetComponent<AudioSource>();
            audioclipsonido = sonido.clip;
            sonido.volume = VariablesGlobales.VOLUMENFX;
            sonido.Play();
        }
    }



    /// <summary>
    /// Returns at once; the download and any rebuild happen later inside the coroutine, so the
    /// VISIT fields are not yet updated when this call returns.
    /// </summary>
    public void RecuperarDatosWeb()
    {
        // Reset before starting, so cargado reads false until this run's coroutine ends. Calling
        // again while a download is in flight starts a second coroutine, and both write the same
        // fields.
        cargado = false;
        StartCoroutine(DescargaDatosUsuario());
    }


    /// <summary>
    /// Posts the player's identity, waits for the reply and, when the record is valid, copies its
    /// tab-separated fields into the VISIT fields and rebuilds the level.
    /// </summary>
    IEnumerator DescargaDatosUsuario()
    {
        // The three form fields are the lookup sent to the server: the USERNAME, CITY and COUNTRY
        // values currently held in VariablesGlobales.
        WWWForm form = new WWWForm();
        form.AddField("name", VariablesGlobales.USERNAME);
        form.AddField("city", VariablesGlobales.CITY);
        form.AddField("country", VariablesGlobales.COUNTRY);

        string visitplayerURL = "http://www.gameserver.example/piggyprincessshoopingcenter/FindUserAndRecoveryDataST.php";

        // Because WWW is given a form, it sends a POST request with those fields as the body.
        WWW hs_get = new WWW(visitplayerURL, form);
        // Yielding the WWW suspends the coroutine until the request completes, so the code below
        // runs some frames later.
        yield return hs_get;

        // A non-null error means the request failed; the failure sound plays and no VISIT field is
        // changed.
        if (hs_get.error != null)
        {
            Debug.Log("There was an error: " + hs_get.error);
            objetosonido = Instantiate(Resources.Load("AUDIOnomoney")) as GameObject;
            sonido = objetosonido.GetComponent<AudioSource>();
            audioclipsonido = sonido.clip;
            sonido.volume = VariablesGlobales.VOLUMENFX;
            sonido.Play();
        }
        else
        {
            // The reply is split on tabs, so no field value may itself contain a tab.
            string[] registro = hs_get.text.Split('\t');
            // Requires at least 36 fields (indices 0 to 35) and a non-blank first field. A reply
            // of 36 fields passes and one of 35 fails. An empty reply splits into a single empty
            // string and fails. Any fields after index 35 are ignored.
            if (registro.Length > 35 && registro[0].Trim() != System.String.Empty)
            {
                // Indices 0 to 7 are copied into the name, city, country, level, money,
                // levelpoints, dia and nivelactual fields as raw strings, without any parsing.
                VariablesGlobales.VISITname = registro[0];
                VariablesGlobales.VISITcity = registro[1];
                VariablesGlobales.VISITcountry = registro[2];
                VariablesGlobales.VISITlevel = registro[3];
                VariablesGlobales.VISITmoney = registro[4];
                VariablesGlobales.VISITlevelpoints = registro[5];
                VariablesGlobales.VISITdia = registro[6];
                VariablesGlobales.VISITnivelactual = registro[7];
                VariablesGlobales.VISITOBJETOS = registro[8];
                VariablesGlobales.VISITCONT = registro[9];
                VariablesGlobales.VISITILUM = registro[10];
                VariablesGlobales.VISITORNA = registro[11];
                VariablesGlobales.VISITPARE = registro[12];
                VariablesGlobales.VISITSUEL = registro[13];
                VariablesGlobales.VISITEMPL = registro[14];
                VariablesGlobales.VISITLOGR = registro[15];
                // Index 16 goes to VISITratio, between LOGR and GUAR, so the layout fields do not
                // form one contiguous block; this order must match the column order of the reply.
                VariablesGlobales.VISITratio = registro[16];
                VariablesGlobales.VISITGUAR = registro[17];
                VariablesGlobales.VISITAUTO = registro[18];
                VariablesGlobales.VISITBLOP = registro[19];
                VariablesGlobales.VISITBLOQ = registro[20];
                VariablesGlobales.VISITBOLA = registro[21];
                VariablesGlobales.VISITDISP = registro[22];
                VariablesGlobales.VISITESCA = registro[23];
                VariablesGlobales.VISITESTA = registro[24];
                VariablesGlobales.VISITFUEG = registro[25];
                VariablesGlobales.VISITGENE = registro[26];
                VariablesGlobales.VISITINCI = registro[27];
                VariablesGlobales.VISITMENS = registro[28];
                VariablesGlobales.VISITMETR = registro[29];
                VariablesGlobales.VISITPEDI = registro[30];
                VariablesGlobales.VISITTAXI = registro[31];
                VariablesGlobales.VISITTEMP = registro[32];
                VariablesGlobales.VISITSILLA = registro[33];
                VariablesGlobales.VISITVENT = registro[34];
                // Index 35 is the highest one read, which is why the length check requires more
                // than 35 fields.
                VariablesGlobales.VISITPUERT = registro[35];

                // Same rebuild as in the local loaders; it runs only for a reply that passed the
                // check.
                GameObject.Find("LevelControl").GetComponent<moduloscomunes>().EliminaTodoslosObjetosID();
                GameObject.Find("LevelControl").GetComponent<moduloscomunes>().EliminaTodoslosObjetosEMP();
                GameObject.Find("LevelControl").GetComponent<moduloscomunes>().EliminaTodoslosObjetosAscensor();
                GameObject.Find("LevelControl").GetComponent<moduloscomunes>().EliminaTodoslosObjetosESCALERAS();
                GameObject.Find("LevelControl").GetComponent<moduloscomunes>().EliminaTodoslosObjetosPUERTAS();
                GameObject.Find("LevelControl").GetComponent<moduloscomunes>().CargarNivelVISIT();
                GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoJuegoenMarcha();

                objetosonido = Instantiate(Resources.Load("AUDIOcash1")) as GameObject;
                sonido = objetosonido.GetComponent<AudioSource>();
                audioclipsonido = sonido.clip;
                sonido.volume = VariablesGlobales.VOLUMENFX;
                sonido.Play();
            }
            else
            {
                // A reply that fails the check is only logged; unlike the error branch, it plays
                // no sound and leaves every VISIT field and the scene unchanged.
                Debug.Log("No data");
            }

        }

        // Reached on every branch, so cargado becomes true after success, a request error or no
        // data alike.
        cargado = true;
    }
}
