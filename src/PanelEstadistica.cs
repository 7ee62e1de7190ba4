/*
 * Shows a daily statistics panel built from the shared static state in VariablesGlobales. Start
 * looks up every label once by its path in the scene hierarchy and keeps the references. Update
 * then rewrites all of them every frame from the current global values, so the panel follows
 * changes without any explicit refresh call. Each frame also computes the points needed for the
 * next level through CalculaPuntosProximoNivel, which stores its result in a field that Update
 * reads right after.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelEstadistica : MonoBehaviour
{
    /// <summary>
    /// Label references are filled only in Start; Update dereferences them, so every path looked up
    /// there must resolve.
    /// </summary>
    private Text textodia;
    private Text textobeneficios;
    private Text textomobiliario;
    private Text textodecoracion;
    private Text textosalarios;
    private Text textoproductos;
    private Text textonivel;
    private Text textoventas;
    private Text textoventastotal;

    private Text cantidadbeneficios;
    private Text cantidadbeneficiostarjetas;
    private Text cantidadmobiliario;
    private Text cantidaddecoracion;
    private Text cantidadproductos;
    private Text cantidadsalarios;
    private Text cantidadpositivosextras;
    private Text cantidadventas;
    private Text cantidadventastotal;
    private Text cantidadluz;
    private Text cantidadagua;

    private Text balancepuntos;
    private Text balance;
    private Text cantidadpositivos;
    private Text cantidadnegativos;
    private Text textoavisoeventos;

    /// <summary>
    /// Not read or written by the shown code.
    /// </summary>
    private string diadelasemana;

    /// <summary>
    /// Activated or deactivated every frame to mirror VariablesGlobales.subistedenivel.
    /// </summary>
    private GameObject subesdenivel;

    /// <summary>
    /// Per-level growth rate of the level-up threshold, added once for each level above 1.
    /// </summary>
    float incrementadordenivelfijo = 0.6f;
    /// <summary>
    /// Overwritten on every CalculaPuntosProximoNivel call, so the initial 1f is only the value
    /// before the first frame.
    /// </summary>
    float incrementadordenivel = 1f;

    /// <summary>
    /// Cached result of CalculaPuntosProximoNivel, shown next to the current points.
    /// </summary>
    int puntosdeproximonivel;

    /// <summary>
    /// GameObject.Find returns null for a path that doesn't exist or whose object is inactive, and
    /// calling GetComponent on that null throws, so these objects must exist and be active when
    /// Start runs.
    /// </summary>
    void Start()
    {
        textodia = GameObject.Find("PanelESTADISTICA/textoestedia").GetComponent<Text>();
        textobeneficios = GameObject.Find("PanelESTADISTICA/PanelBeneficios/textobeneficios").GetComponent<Text>();
        textomobiliario = GameObject.Find("PanelESTADISTICA/PanelBeneficios/textomobiliario").GetComponent<Text>();
        textodecoracion = GameObject.Find("PanelESTADISTICA/PanelBeneficios/textodecoracion").GetComponent<Text>();
        textosalarios = GameObject.Find("PanelESTADISTICA/PanelBeneficios/textosalarios").GetComponent<Text>();
        textoproductos = GameObject.Find("PanelESTADISTICA/PanelBeneficios/textoproductos").GetComponent<Text>();
        textonivel = GameObject.Find("PanelESTADISTICA/PanelPuntos/textonivel").GetComponent<Text>();

        cantidadbeneficios = GameObject.Find("PanelESTADISTICA/PanelBeneficios/cantidadbeneficios").GetComponent<Text>();
        cantidadbeneficiostarjetas = GameObject.Find("PanelESTADISTICA/PanelBeneficios/cantidadbeneficiostarjetas").GetComponent<Text>();
        cantidadpositivosextras = GameObject.Find("PanelESTADISTICA/PanelPuntos/cantidadpositivosextras").GetComponent<Text>();
        cantidadmobiliario = GameObject.Find("PanelESTADISTICA/PanelBeneficios/cantidadmobiliario").GetComponent<Text>();
        cantidaddecoracion = GameObject.Find("PanelESTADISTICA/PanelBeneficios/cantidaddecoracion").GetComponent<Text>();
        cantidadproductos = GameObject.Find("PanelESTADISTICA/PanelBeneficios/cantidadproductos").GetComponent<Text>();
        cantidadsalarios = GameObject.Find("PanelESTADISTICA/PanelBeneficios/cantidadsalarios").GetComponent<Text>();

        balance = GameObject.Find("PanelESTADISTICA/PanelBeneficios/balance").GetComponent<Text>();
        balancepuntos = GameObject.Find("PanelESTADISTICA/PanelPuntos/balancepuntos").GetComponent<Text>();
        cantidadpositivos = GameObject.Find("PanelESTADISTICA/PanelPuntos/cantidadpositivos").GetComponent<Text>();
        cantidadnegativos = GameObject.Find("PanelESTADISTICA/PanelPuntos/cantidadnegativos").GetComponent<Text>();

        subesdenivel = GameObject.Find("PanelESTADISTICA/PanelPuntos/subesdenivel");

        textoventas = GameObject.Find("PanelESTADISTICA/PanelRatioDIA/textoventas").GetComponent<Text>();
        textoventastotal = GameObject.Find("PanelESTADISTICA/PanelRatioTOTAL/textoventastotal").GetComponent<Text>();
        cantidadventas = GameObject.Find("PanelESTADISTICA/PanelRatioDIA/cantidadventas").GetComponent<Text>();
        cantidadventastotal = GameObject.Find("PanelESTADISTICA/PanelRatioTOTAL/cantidadventastotal").GetComponent<Text>();
        textoavisoeventos = GameObject.Find("PanelESTADISTICA/PanelAvisoEventos/textoavisoeventos").GetComponent<Text>();

        cantidadluz = GameObject.Find("PanelESTADISTICA/PanelBeneficios/cantidadluz").GetComponent<Text>();
        cantidadagua = GameObject.Find("PanelESTADISTICA/PanelBeneficios/cantidadagua").GetComponent<Text>();

    }

    void Update()
    {
        // The label shows the day before VariablesGlobales.DIA, next to that day's initials, so on
        // day 5 it reads day 4.
        int diaanterior = (VariablesGlobales.DIA - 1);
        textodia.text = VariablesGlobales.TEXT4 + ": " + diaanterior + " - " + VariablesGlobales.inicialesdiaanterior;

        textobeneficios.text = VariablesGlobales.TEXT11;
        textomobiliario.text = VariablesGlobales.TEXT12;
        textodecoracion.text = VariablesGlobales.TEXT13;
        textosalarios.text = VariablesGlobales.TEXT15;
        textoproductos.text = VariablesGlobales.TEXT14;

        // Money values are rounded to two decimals and suffixed with "$"; Math.Round drops
        // trailing zeros, so 12.50 shows as 12.5$.
        cantidadbeneficios.text = System.Math.Round(VariablesGlobales.BeneficiosDiarios, 2) + "$";
        cantidadbeneficiostarjetas.text = System.Math.Round(VariablesGlobales.BeneficiosTarjetasDiarios, 2) + "$";

        cantidadmobiliario.text = System.Math.Round(VariablesGlobales.GastosDiariosMobiliario, 2) + "$";
        cantidaddecoracion.text = System.Math.Round(VariablesGlobales.GastosDiariosDecoracion, 2) + "$";
        cantidadproductos.text = System.Math.Round(VariablesGlobales.GastosDiariosProductos, 2) + "$";
        cantidadsalarios.text = System.Math.Round(VariablesGlobales.GastosDiariosSalarios, 2) + "$";
        cantidadluz.text = System.Math.Round(VariablesGlobales.GastosDiariosLuz, 2) + "$";
        cantidadagua.text = System.Math.Round(VariablesGlobales.GastosDiariosAgua, 2) + "$";

        // Net balance is both income figures minus the six expense figures, e.g. 300 + 50 - (40 +
        // 10 + 100 + 120 + 20 + 10) = 50.
        var diferencia = VariablesGlobales.BeneficiosDiarios + VariablesGlobales.BeneficiosTarjetasDiarios - (VariablesGlobales.GastosDiariosMobiliario + VariablesGlobales.GastosDiariosDecoracion + VariablesGlobales.GastosDiariosProductos + VariablesGlobales.GastosDiariosSalarios + VariablesGlobales.GastosDiariosLuz + VariablesGlobales.GastosDiariosAgua);
        // Only a strictly positive balance gets the first color; a balance of exactly zero gets
        // the same color as a loss.
        if (diferencia > 0)
        {
            balance.color = new Color(0f, 200f, 0f, 255f);
        }
        else
        {
            balance.color = new Color(255f, 0f, 0f, 255f);
        }

        balance.text = System.Math.Round(diferencia, 2) + "$";



        cantidadpositivos.text = VariablesGlobales.PuntosPositivosDiarios + "";
        cantidadnegativos.text = VariablesGlobales.PuntosNegativosDiarios + "";

        // The net is taken from the two daily point counters before the bonus check.
        float diferenciapuntos = VariablesGlobales.PuntosPositivosDiarios - VariablesGlobales.PuntosNegativosDiarios;

        // A bonus line appears only when net points exceed 100, as a tenth of the net with integer
        // division: 250 gives 25 and 105 gives 10; at 100 or below the label is cleared.
        if (diferenciapuntos > 100)
        {
            string positivosextras = ((int)diferenciapuntos / 10).ToString();

            cantidadpositivosextras.text = VariablesGlobales.TEXT589 + ": " + positivosextras;
        }
        else
        {
            cantidadpositivosextras.text = string.Empty;
        }

        textonivel.text = VariablesGlobales.TEXT1 + ": " + VariablesGlobales.NIVEL;

        // Must run before balancepuntos is written, because that label reads the field this call
        // refreshes.
        CalculaPuntosProximoNivel();

        balancepuntos.text = VariablesGlobales.PUNTOSDEAGRADO + " / " + puntosdeproximonivel;

        if (VariablesGlobales.subistedenivel)
        {
            subesdenivel.SetActive(true);
        }
        else
        {
            subesdenivel.SetActive(false);
        }

        textoventas.text = VariablesGlobales.TEXT645 + ":";
        textoventastotal.text = VariablesGlobales.TEXT646 + " " + VariablesGlobales.TEXT645 + "/" + VariablesGlobales.TEXT4 + ":";
        cantidadventas.text = VariablesGlobales.VentasDiarias + "";
        // ToString("0.00") always prints two decimals, unlike the money labels above, so 3.5 shows
        // as 3.50.
        cantidadventastotal.text = System.Math.Round(VariablesGlobales.RatioVentasDiarias, 2).ToString("0.00");
        textoavisoeventos.text = VariablesGlobales.TEXT667 + VariablesGlobales.siguienteevento;
    }

    /// <summary>
    /// Threshold = ceil(NIVEL * 50 * (1 + (NIVEL - 1) * 0.6)), so it grows roughly with the square
    /// of the level: level 1 needs 50, level 2 needs 100 * 1.6 = 160, and level 3 needs 150 * 2.2 =
    /// 330.
    /// </summary>
    public void CalculaPuntosProximoNivel()
    {
        incrementadordenivel = 1f + ((VariablesGlobales.NIVEL - 1) * (incrementadordenivelfijo));
        puntosdeproximonivel = Mathf.CeilToInt(VariablesGlobales.NIVEL * 50 * incrementadordenivel);
    }
}
