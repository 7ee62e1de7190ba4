/*
 * Shows an accumulated statistics screen with a status sheet, two line charts (money and points
 * balance) and a per-day report, all read from the shared table VariablesGlobales.estadisticas,
 * where each row is one recorded day, column 0 holds its day number and a 0 there marks an empty
 * row. Awake must run first: it looks up every label, button and panel by its scene path and fills
 * the status sheet. Update then waits for another script to put a view number in
 * VariablesGlobales.actualizapanelestadisticas, consumes it, and redraws once for that view. The
 * charts are built from instantiated point and quad prefabs placed in world space over the chart
 * panel, each quad laid between two points by Strech.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;
using UnityEngine.Serialization;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

/// <summary>
/// Needs a scene with the PanelESTADISTICAACUMULADA hierarchy and a LevelControl object; every
/// lookup is by name, so a renamed or missing child makes Awake or Update throw when GetComponent
/// is called on the null result.
/// </summary>
public class PanelEstadisticaAcumulada : MonoBehaviour {

	private Text textotitulo;
	private Text textotituloejex;
	private Text t0;
	private Text t100;
	private Text t50;
	private Text tm50;
	private Text tm100;
	private Text D1;
	private Text D10;
	private Text D20;
	private Text D30;
	private RectTransform PanelEstadisticas;
	/// <summary>
	/// Set in Awake from the panel's local rect, then overwritten on each redraw with the
	/// world-space distance between the panel's left and right corners.
	/// </summary>
	private float anchopanelestadisticas;
	private float altopanelestadisticas;
	private float bordeizquierdopanelestadisticas;
	private float bordeinferiorpanelestadisticas;
	/// <summary>
	/// Number of day slots across the chart's width and the size of raya; each slot is
	/// anchopanelestadisticas / 30 wide.
	/// </summary>
	private int diasmasximosestadisticas=30;
	private bool activado;
	public Camera camera;
	public Canvas canvas;
	/// <summary>
	/// World y of the previous chart point; each new segment starts here and it is updated after
	/// every segment. Being a field, it keeps its value between redraws.
	/// </summary>
	private float guardaposy;
	/// <summary>
	/// One line quad per plotted row, indexed by row number.
	/// </summary>
	private GameObject[] raya=new GameObject[30];
	public Material lineaverde;
	public Material linearoja;
	public Material lineablanca;
	/// <summary>
	/// View chosen by the last request, as the switch in Update reads it: 0 status, 1 money, 2
	/// balance, 3 report.
	/// </summary>
	private int tipodeestadistica;
	private float valormaximo;
	private float valorminimo;
	/// <summary>
	/// Running value while scanning rows: the cumulative money result in the money view, the
	/// current row's points in the balance view.
	/// </summary>
	private float valormed;
	/// <summary>
	/// Scale for the chart's full half or full height: the largest absolute cumulative money result
	/// in the money view, the largest points value in the balance view; 0 keeps every point on the
	/// baseline.
	/// </summary>
	private float valormedio;
	/// <summary>
	/// Day number of row 0, used as the first x-axis label.
	/// </summary>
	private int primerdia;
	private GameObject lineacentral;
	private GameObject boton0;
	private GameObject boton1;
	private GameObject boton2;
	private GameObject boton3;
	private GameObject boton4;
	private GameObject PanelDetallado;
	private GameObject PanelEstadoGeneral;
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
	private Text cantidadbeneficiostransporte;
	private Text cantidadbeneficiosparking;
	private Text textobeneficioslogros;
	private Text cantidadbeneficioslogros;
	private Text cantidadbeneficiosvisitas;
	private Text balancepuntos;
	private Text balance;
	private Text cantidadpositivos;
	private Text cantidadnegativos;
	private Text textoavisoeventos;
	private Text totalbeneficios;
	private Text totalgastos;
	private Text cantidadventilacion;
	private string diadelasemana;
	private GameObject botonizqest;
	private GameObject botonderest;
	private Text textonombre;
	private Text nombre;
	private Text ciudad;
	private Text textociudad;
	private Text textopais;
	private Text pais;
	private Text textodineroacumulado;
	private Text dineroacumulado;
	private Text dineroactual;
	private Text textodiaactual;
	private Text diaactual;
	private Text niveldificultad;
	private Text textoniveldificultad;

	private Text cantidadrobos;


	/// <summary>
	/// Caches every UI reference by scene path. GameObject.Find only finds active objects, so each
	/// one must be active when Awake runs.
	/// </summary>
	void Awake()
	{
		textotitulo = GameObject.Find ("PanelESTADISTICAACUMULADA/titulo").GetComponent<Text>();
		textotituloejex = GameObject.Find ("PanelESTADISTICAACUMULADA/tituloejex").GetComponent<Text>();
		PanelEstadisticas = GameObject.Find ("PanelESTADISTICAACUMULADA/PanelEstadisticas").GetComponent<RectTransform>();
		PanelDetallado=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado");
		PanelEstadoGeneral=GameObject.Find("PanelESTADISTICAACUMULADA/PanelEstadoGeneral");
		
		// These local-rect values are cached once here; Update recomputes the width from world
		// corners before drawing.
		anchopanelestadisticas=PanelEstadisticas.rect.width;
		altopanelestadisticas=PanelEstadisticas.rect.height;
		bordeizquierdopanelestadisticas=PanelEstadisticas.rect.x;
		bordeinferiorpanelestadisticas=PanelEstadisticas.rect.y;
		t0 = GameObject.Find ("PanelESTADISTICAACUMULADA/PanelEstadisticas/0").GetComponent<Text>();
		t100 = GameObject.Find ("PanelESTADISTICAACUMULADA/PanelEstadisticas/100").GetComponent<Text>();
		t50 = GameObject.Find ("PanelESTADISTICAACUMULADA/PanelEstadisticas/50").GetComponent<Text>();
		tm50 = GameObject.Find ("PanelESTADISTICAACUMULADA/PanelEstadisticas/-50").GetComponent<Text>();
		tm100 = GameObject.Find ("PanelESTADISTICAACUMULADA/PanelEstadisticas/-100").GetComponent<Text>();
		D1 = GameObject.Find ("PanelESTADISTICAACUMULADA/PanelEstadisticas/DIA1").GetComponent<Text>();
		D10 = GameObject.Find ("PanelESTADISTICAACUMULADA/PanelEstadisticas/DIA10").GetComponent<Text>();
		D20 = GameObject.Find ("PanelESTADISTICAACUMULADA/PanelEstadisticas/DIA20").GetComponent<Text>();
		D30 = GameObject.Find ("PanelESTADISTICAACUMULADA/PanelEstadisticas/DIA30").GetComponent<Text>();
		lineacentral=GameObject.Find("PanelESTADISTICAACUMULADA/PanelEstadisticas/lineacentral");
		boton0=GameObject.Find("PanelESTADISTICAACUMULADA/PanelBotones/ButtonSTATUS");
		boton1=GameObject.Find("PanelESTADISTICAACUMULADA/PanelBotones/ButtonMONEY");
		boton2=GameObject.Find("PanelESTADISTICAACUMULADA/PanelBotones/ButtonLEVEL");
		boton3=GameObject.Find("PanelESTADISTICAACUMULADA/PanelBotones/ButtonREPORT");
		textodia=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado/textoestedia").GetComponent<Text>();
		textobeneficios=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado/PanelBeneficios/textobeneficios").GetComponent<Text>();
		textomobiliario=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado/PanelBeneficios/textomobiliario").GetComponent<Text>();
		textodecoracion=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado/PanelBeneficios/textodecoracion").GetComponent<Text>();
		textosalarios=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado/PanelBeneficios/textosalarios").GetComponent<Text>();
		textoproductos=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado/PanelBeneficios/textoproductos").GetComponent<Text>();
		cantidadbeneficios=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado/PanelBeneficios/cantidadbeneficios").GetComponent<Text>();
		cantidadbeneficiostarjetas=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado/PanelBeneficios/cantidadbeneficiostarjetas").GetComponent<Text>();
		cantidadmobiliario=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado/PanelBeneficios/cantidadmobiliario").GetComponent<Text>();
		cantidaddecoracion=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado/PanelBeneficios/cantidaddecoracion").GetComponent<Text>();
		cantidadproductos=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado/PanelBeneficios/cantidadproductos").GetComponent<Text>();
		cantidadsalarios=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado/PanelBeneficios/cantidadsalarios").GetComponent<Text>();
		totalbeneficios=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado/PanelBalance/totalbeneficios").GetComponent<Text>();
		totalgastos=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado/PanelBalance/totalgastos").GetComponent<Text>();
		balance=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado/PanelBalance/balance").GetComponent<Text>();
		cantidadpositivos=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado/PanelPuntos/cantidadpositivos").GetComponent<Text>();
		cantidadnegativos=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado/PanelPuntos/cantidadnegativos").GetComponent<Text>();
		textoventas=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado/PanelRatioDIA/textoventas").GetComponent<Text>();
	
		cantidadventas=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado/PanelRatioDIA/cantidadventas").GetComponent<Text>();

		
		cantidadluz=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado/PanelBeneficios/cantidadluz").GetComponent<Text>();
		cantidadagua=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado/PanelBeneficios/cantidadagua").GetComponent<Text>();
		cantidadventilacion=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado/PanelBeneficios/cantidadventilacion").GetComponent<Text>();
		botonizqest=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado/ButtonIZQest");
		botonderest=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado/ButtonDERest");

		cantidadbeneficiostransporte=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado/PanelBeneficios/cantidadbeneficiostransporte").GetComponent<Text>();
		cantidadbeneficiosparking=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado/PanelBeneficios/cantidadbeneficiosparking").GetComponent<Text>();

		textobeneficioslogros=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado/PanelBeneficios/textobeneficioslogros").GetComponent<Text>();
		cantidadbeneficioslogros=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado/PanelBeneficios/cantidadbeneficioslogros").GetComponent<Text>();
		cantidadbeneficiosvisitas=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado/PanelBeneficios/cantidadbeneficiosvisitas").GetComponent<Text>();

		cantidadrobos=GameObject.Find("PanelESTADISTICAACUMULADA/PanelDetallado/PanelBeneficios/cantidadrobos").GetComponent<Text>();
		
		// Hiding must come after all PanelDetallado lookups above, since GameObject.Find skips
		// inactive objects.
		PanelDetallado.SetActive(false);
		textonombre=GameObject.Find("PanelESTADISTICAACUMULADA/PanelEstadoGeneral/textonombre").GetComponent<Text>();
		nombre=GameObject.Find("PanelESTADISTICAACUMULADA/PanelEstadoGeneral/nombre").GetComponent<Text>();
		ciudad=GameObject.Find("PanelESTADISTICAACUMULADA/PanelEstadoGeneral/ciudad").GetComponent<Text>();
		textociudad=GameObject.Find("PanelESTADISTICAACUMULADA/PanelEstadoGeneral/textociudad").GetComponent<Text>();
		textopais=GameObject.Find("PanelESTADISTICAACUMULADA/PanelEstadoGeneral/textopais").GetComponent<Text>();
		pais=GameObject.Find("PanelESTADISTICAACUMULADA/PanelEstadoGeneral/pais").GetComponent<Text>();
		textodineroacumulado=GameObject.Find("PanelESTADISTICAACUMULADA/PanelEstadoGeneral/textodineroacumulado").GetComponent<Text>();
		dineroacumulado=GameObject.Find("PanelESTADISTICAACUMULADA/PanelEstadoGeneral/dineroacumulado").GetComponent<Text>();
		dineroactual=GameObject.Find("PanelESTADISTICAACUMULADA/PanelEstadoGeneral/dineroactual").GetComponent<Text>();
		textodiaactual=GameObject.Find("PanelESTADISTICAACUMULADA/PanelEstadoGeneral/textodia").GetComponent<Text>();
		diaactual=GameObject.Find("PanelESTADISTICAACUMULADA/PanelEstadoGeneral/diaactual").GetComponent<Text>();
		niveldificultad=GameObject.Find("PanelESTADISTICAACUMULADA/PanelEstadoGeneral/niveldificultad").GetComponent<Text>();
		textoniveldificultad=GameObject.Find("PanelESTADISTICAACUMULADA/PanelEstadoGeneral/textoniveldificultad").GetComponent<Text>();

		// Clears every line slot so no stale quad reference is held before the first chart is
		// drawn.
		for(int d=0;d<diasmasximosestadisticas;d++){
			raya[d]=null;
		}
		// Starts on the status view: the first button is highlighted and the status sheet filled.
		EscalaBotones(1,0);
		ActualizaEstado();
	}
	/// <summary>
	/// Resets the four view buttons to scale tamany and full white, then enlarges the one at index
	/// resaltado by 0.2 and drops its blue channel; an index outside 0-3 leaves all four
	/// unhighlighted. For example EscalaBotones(1,2) leaves three buttons at scale 1 and sets the
	/// third to 1.2.
	/// </summary>
	private void EscalaBotones(float tamany,int resaltado){
		boton0.transform.localScale=new Vector3(tamany,tamany,tamany);
		boton0.GetComponent<Image>().color=new Color(255,255,255,255);
		boton1.transform.localScale=new Vector3(tamany,tamany,tamany);
		boton1.GetComponent<Image>().color=new Color(255,255,255,255);
		boton2.transform.localScale=new Vector3(tamany,tamany,tamany);
		boton2.GetComponent<Image>().color=new Color(255,255,255,255);
		boton3.transform.localScale=new Vector3(tamany,tamany,tamany);
		boton3.GetComponent<Image>().color=new Color(255,255,255,255);
		switch(resaltado){
		case 0:
			boton0.transform.localScale=new Vector3(tamany+0.2f,tamany+0.2f,tamany+0.2f);
			boton0.GetComponent<Image>().color=new Color(255,255,0,255);
			break;
		case 1:
			boton1.transform.localScale=new Vector3(tamany+0.2f,tamany+0.2f,tamany+0.2f);
			boton1.GetComponent<Image>().color=new Color(255,255,0,255);
			break;
		case 2:
			boton2.transform.localScale=new Vector3(tamany+0.2f,tamany+0.2f,tamany+0.2f);
			boton2.GetComponent<Image>().color=new Color(255,255,0,255);
			break;
		case 3:
			boton3.transform.localScale=new Vector3(tamany+0.2f,tamany+0.2f,tamany+0.2f);
			boton3.GetComponent<Image>().color=new Color(255,255,0,255);
			break;
		}
	}
	/// <summary>
	/// Fills the status sheet from VariablesGlobales: captions end in ": ", money shows two
	/// decimals and a "$", and current money is DINEROA plus DINEROB, so 10.5 and 2 show as 12.50$.
	/// A difficulty outside 1-3 leaves the difficulty label as it was.
	/// </summary>
	private void ActualizaEstado(){
		textonombre.text=VariablesGlobales.TEXT599+": ";
		nombre.text=VariablesGlobales.USERNAME;
		ciudad.text=VariablesGlobales.CITY;
		textociudad.text=VariablesGlobales.TEXT600+": ";
		textopais.text=VariablesGlobales.TEXT601+": ";
		pais.text=VariablesGlobales.COUNTRY;
		textodineroacumulado.text=VariablesGlobales.TEXT648+": ";
		dineroacumulado.text=VariablesGlobales.DINEROACUMULADO.ToString("F2")+"$";
		dineroactual.text=(VariablesGlobales.DINEROA+VariablesGlobales.DINEROB).ToString("F2")+"$";
		textodiaactual.text=VariablesGlobales.TEXT4+": ";
		diaactual.text=VariablesGlobales.DIA.ToString();
		switch(VariablesGlobales.NiveldeDificultad){
		case 1: niveldificultad.text=VariablesGlobales.TEXT694;break; //MODO HISTORIA
		case 2: niveldificultad.text=VariablesGlobales.TEXT695;break; //MODO MALETERO
		case 3: niveldificultad.text=VariablesGlobales.TEXT696;break; //MODO SUPERVIVENCIA
		}
		textoniveldificultad.text=VariablesGlobales.TEXT1+": ";
	}
	/// <summary>
	/// Redraws only when VariablesGlobales.actualizapanelestadisticas is not -1; the value is
	/// copied into tipodeestadistica and reset to -1 at once, so each request causes exactly one
	/// redraw and later frames do nothing until another script sets it again.
	/// </summary>
	void Update ()
	{		
		if(VariablesGlobales.actualizapanelestadisticas!=-1){
			tipodeestadistica=VariablesGlobales.actualizapanelestadisticas;
			VariablesGlobales.actualizapanelestadisticas=-1;
			textotitulo.text=VariablesGlobales.TEXT724; //INFORME GENERAL
			// Called before any points or quads are created for the new view, on the LevelControl
			// object's moduloscomunes component; this also happens for the status and report
			// views.
			GameObject.Find("LevelControl").GetComponent<moduloscomunes>().EliminaLineasEstadisticas();
			RectTransform rectTransform = PanelEstadisticas;
			Vector3[] corners = new Vector3[4];
			Vector3[] screenCorners = new Vector3[2];		
			// World corners come in the order bottom-left, top-left, top-right, bottom-right; the
			// chart math below uses indices 0, 1 and 3.
			rectTransform.GetWorldCorners(corners);		
			if ( (canvas.renderMode == RenderMode.ScreenSpaceCamera ) || ( canvas.renderMode == RenderMode.WorldSpace))
			{
				screenCorners[0] = RectTransformUtility.WorldToScreenPoint(canvas.worldCamera, corners[1]);
				screenCorners[1] = RectTransformUtility.WorldToScreenPoint(canvas.worldCamera, corners[3]);
			}
			else
			{
				screenCorners[0] = RectTransformUtility.WorldToScreenPoint(null, corners[1]);
				screenCorners[1] = RectTransformUtility.WorldToScreenPoint(null, corners[3]);
			}
			anchopanelestadisticas=rectTransform.rect.width;	
			// ynulo is minus half the panel's height and yorigen its vertical centre: with the
			// bottom at y 0 and the top at 100, ynulo is -50 and yorigen 50. Because ynulo is
			// negative, subtracting value * ynulo / scale moves a point up for positive values.
			float ynulo=(corners[0].y-corners[1].y)/2;
			float yorigen=corners[0].y-ynulo;
			anchopanelestadisticas=corners[3].x-corners[0].x;
			// Each of the 30 day slots gets an equal share of the width; a 300-unit panel gives
			// incx 10, so row i is plotted at xorigen + 10 * (i + 1).
			float incx=anchopanelestadisticas/diasmasximosestadisticas;
			float xorigen=corners[0].x;
			switch(tipodeestadistica){
			case 0://STATUS	
			EscalaBotones(1,0);
			PanelDetallado.SetActive(false);
			PanelEstadoGeneral.SetActive(true);
			ActualizaEstado();
			// The status view has no chart, so the centre line is moved to y -5000, far from the
			// panel.
			lineacentral.transform.position=new Vector3(lineacentral.transform.position.x,-5000,lineacentral.transform.position.z);
			break;
			case 1://MONEY
				EscalaBotones(1,1);
				PanelDetallado.SetActive(false);
				PanelEstadoGeneral.SetActive(false);
				// Money is drawn around a zero line at the panel's vertical centre, with gains
				// above it and losses below.
				lineacentral.transform.position=new Vector3(lineacentral.transform.position.x,yorigen,lineacentral.transform.position.z);
				textotituloejex.text=VariablesGlobales.TEXT11; //DINERO (EURO)
				//primero buscamos valores maximos
				valormaximo=0;
				valorminimo=0;
				valormed=0;
				valormedio=0;
				// Scans rows in order, adding each day's income (columns 1, 2, 7 and 19-22) minus
				// expenses (columns 12-18 and 24) into valormed, and keeps the largest absolute
				// running total in valormedio. For daily results +100, -300, +50 the running
				// totals are 100, -200, -150 and valormedio ends at 200.
				for(int d=0;d<VariablesGlobales.diasacumuladosenestadisticas;d++){
					if(VariablesGlobales.estadisticas[d,0]!=0){
						float beneficios=VariablesGlobales.estadisticas[d,1]+VariablesGlobales.estadisticas[d,2]+VariablesGlobales.estadisticas[d,19]+VariablesGlobales.estadisticas[d,20]+VariablesGlobales.estadisticas[d,21]+VariablesGlobales.estadisticas[d,22]+VariablesGlobales.estadisticas[d,7];
						if(beneficios>valormaximo){
							valormaximo=beneficios;
						}
						float desembolsos=VariablesGlobales.estadisticas[d,12]+VariablesGlobales.estadisticas[d,13]+VariablesGlobales.estadisticas[d,14]+VariablesGlobales.estadisticas[d,15]+VariablesGlobales.estadisticas[d,16]+VariablesGlobales.estadisticas[d,17]+VariablesGlobales.estadisticas[d,18] +VariablesGlobales.estadisticas[d,24];
						valormed=valormed+(beneficios-desembolsos);
						if(Mathf.Abs(valormed)>valormedio){
							valormedio=Mathf.Abs(valormed);
						}
					}
					else{
						// At the first empty row the loop adds row 0's result once more to
						// valormed and stops; valormedio is not updated by that step.
						Debug.Log("no hay datos en primer registro de la estadistica de evolucion del dinero");
						float beneficios=VariablesGlobales.estadisticas[0,1]+VariablesGlobales.estadisticas[0,2]+VariablesGlobales.estadisticas[0,19]+VariablesGlobales.estadisticas[0,20]+VariablesGlobales.estadisticas[0,21]+VariablesGlobales.estadisticas[0,22]+VariablesGlobales.estadisticas[0,7];
						if(beneficios>valormaximo){
							valormaximo=beneficios;
						}
						float desembolsos=VariablesGlobales.estadisticas[0,12]+VariablesGlobales.estadisticas[0,13]+VariablesGlobales.estadisticas[0,14]+VariablesGlobales.estadisticas[0,15]+VariablesGlobales.estadisticas[0,16]+VariablesGlobales.estadisticas[0,17]+VariablesGlobales.estadisticas[0,18] +VariablesGlobales.estadisticas[0,24];
						valormed=valormed+(beneficios-desembolsos);
						break;
					}
				}
				// The five axis labels show 0 at the centre and valormedio and its half on both
				// the gain and loss sides, as unsigned numbers.
				t0.text="0";
				t100.text=valormedio.ToString("F0");
				tm100.text=valormedio.ToString("F0");
				t50.text=(valormedio/2f).ToString("F0");
				tm50.text=(valormedio/2f).ToString("F0");
				tm100.color=new Color(200,0,0,255);
				tm50.color=new Color(200,0,0,255);
				t0.color=new Color(20,20,20,255);
				t50.color=new Color(0,200,0,255);
				t100.color=new Color(0,200,0,255);
				primerdia=(int)VariablesGlobales.estadisticas[0,0];
				// X-axis labels assume one row per day starting at primerdia, marking the days 10,
				// 20 and 30 slots after it.
				D1.text=VariablesGlobales.TEXT4+" "+primerdia.ToString();
				D10.text=VariablesGlobales.TEXT4+" "+(primerdia+10).ToString();
				D20.text=VariablesGlobales.TEXT4+" "+(primerdia+20).ToString();
				D30.text=VariablesGlobales.TEXT4+" "+(primerdia+30).ToString();
				// When the record starts on day 1 the chart begins with a point at the left edge
				// on the zero line; otherwise the first segment starts at row 0's own daily
				// result, scaled like the others.
				if(VariablesGlobales.estadisticas[0,0]==1)
				{
					GameObject punto=Instantiate(Resources.Load("puntoestadistica")) as GameObject;
					punto.transform.position=new Vector3(xorigen,yorigen,1);
					guardaposy=yorigen;
				}
				else{//valor del ultimo dato
					int ultimoindice=0;
					float beneficios=VariablesGlobales.estadisticas[ultimoindice,1]+VariablesGlobales.estadisticas[ultimoindice,2]+VariablesGlobales.estadisticas[ultimoindice,19]+VariablesGlobales.estadisticas[ultimoindice,20]+VariablesGlobales.estadisticas[ultimoindice,21]+VariablesGlobales.estadisticas[ultimoindice,22]+VariablesGlobales.estadisticas[ultimoindice,7];
					float desembolsos=VariablesGlobales.estadisticas[ultimoindice,12]+VariablesGlobales.estadisticas[ultimoindice,13]+VariablesGlobales.estadisticas[ultimoindice,14]+VariablesGlobales.estadisticas[ultimoindice,15]+VariablesGlobales.estadisticas[ultimoindice,16]+VariablesGlobales.estadisticas[ultimoindice,17]+VariablesGlobales.estadisticas[ultimoindice,18] +VariablesGlobales.estadisticas[ultimoindice,24];
					float diferencia=beneficios-desembolsos;
					// With ynulo -50 and valormedio 200, a result of 100 gives yorigen + 25; a
					// result equal to valormedio reaches the panel's top or bottom edge. A zero
					// valormedio keeps the point on the zero line.
					float valory=valormedio!=0?yorigen-diferencia*ynulo/valormedio:yorigen;
					guardaposy=valory;
				}
				float valordesembolsos=0;
				// Plots the running total up to and including row i at the end of slot i, joins it
				// to the previous point with a quad, and stops at the first empty row. When the
				// record does not start on day 1, the first segment runs from row 0's result to
				// the same value, so it is flat.
				for(int i=0;i<VariablesGlobales.diasacumuladosenestadisticas;i++){
					if(VariablesGlobales.estadisticas[i,0]!=0){
						GameObject punto=Instantiate(Resources.Load("puntoestadistica")) as GameObject;
						float beneficios=VariablesGlobales.estadisticas[i,1]+VariablesGlobales.estadisticas[i,2]+VariablesGlobales.estadisticas[i,19]+VariablesGlobales.estadisticas[i,20]+VariablesGlobales.estadisticas[i,21]+VariablesGlobales.estadisticas[i,22]+VariablesGlobales.estadisticas[i,7];
						float desembolsos=VariablesGlobales.estadisticas[i,12]+VariablesGlobales.estadisticas[i,13]+VariablesGlobales.estadisticas[i,14]+VariablesGlobales.estadisticas[i,15]+VariablesGlobales.estadisticas[i,16]+VariablesGlobales.estadisticas[i,17]+VariablesGlobales.estadisticas[i,18] +VariablesGlobales.estadisticas[i,24];
						valordesembolsos=valordesembolsos+beneficios-desembolsos;
						float valory=valormedio!=0?yorigen-valordesembolsos*ynulo/valormedio:yorigen;
						punto.transform.position=new Vector3(xorigen+incx*(i+1),valory,1);
						Vector3 posini=new Vector3(xorigen+incx*(i),guardaposy,1);
						Vector2 pos2Dini=new Vector2(xorigen+incx*(i),guardaposy);		
						Vector2 pos2Dfin=new Vector2(xorigen+incx*(i+1),valory);	
						//creamos una raya nueva trazada entre los dos puntos
						GameObject raya1 = Instantiate(Resources.Load("Quad")) as GameObject;
						raya[i]=raya1;
						// The quads sit at z -2 while the points are placed at z 1.
						int z=-2;
						Vector3 pos1=new Vector3(xorigen+incx*(i), guardaposy,z);
						Vector3 pos2=new Vector3(xorigen+incx*(i+1), valory,z);
						bool mirrorz=false;//true si ponemos este parámentro true serán dos líneas secantes
						// Centres the quad between the two points and stretches it to their
						// distance, with a thickness of 0.2.
						Strech(raya[i],pos1,pos2,mirrorz,0.2f);
						// Rising segments are green; falling and flat ones are red, since a flat
						// step fails the < test.
						if(guardaposy<valory){
							raya[i].GetComponent<Renderer>().material=lineaverde;
						}else{
							raya[i].GetComponent<Renderer>().material=linearoja;
						}
						// The end of this segment becomes the start of the next.
						guardaposy=valory;
					}else break;
				}
				break;
			case 2://BALANCE
				EscalaBotones(1,2);
				PanelDetallado.SetActive(false);
				PanelEstadoGeneral.SetActive(false);
				// The balance chart has no negative half: its baseline is the panel's bottom edge,
				// yorigen + ynulo.
				lineacentral.transform.position=new Vector3(lineacentral.transform.position.x,yorigen+ynulo,lineacentral.transform.position.z);
				textotituloejex.text=VariablesGlobales.TEXT531; //BALANCE (PUNTOS)
				valormaximo=0;
				valorminimo=0;
				valormed=0;
				valormedio=0;
				// valormedio becomes the largest column 10 value in the leading run of filled
				// rows; it starts at 0, so if all are negative or zero it stays 0.
				for(int d=0;d<VariablesGlobales.diasacumuladosenestadisticas;d++){
					if(VariablesGlobales.estadisticas[d,0]!=0){
						valormed = VariablesGlobales.estadisticas[d,10];
						if(valormed>valormedio){
							valormedio=valormed;
						}
					}else{break;}
				}
				// tm100 shows 0, tm50 a quarter, t50 half, t0 three quarters and t100 the maximum;
				// with a maximum of 40 these read 0, 10, 20, 30 and 40.
				t100.text=valormedio.ToString("F0");
				tm100.text="0";
				t0.text=(valormedio/4f*3).ToString("F0");
				t50.text=(valormedio/2f).ToString("F0");
				tm50.text=(valormedio/4f).ToString("F0");
				tm100.color=new Color(0,200,0,255);
				tm50.color=new Color(0,200,0,255);
				t0.color=new Color(0,200,0,255);
				t50.color=new Color(0,200,0,255);
				t100.color=new Color(0,200,0,255);
				primerdia=(int)VariablesGlobales.estadisticas[0,0];
				D1.text=VariablesGlobales.TEXT4+" "+primerdia.ToString();
				D10.text=VariablesGlobales.TEXT4+" "+(primerdia+10).ToString();
				D20.text=VariablesGlobales.TEXT4+" "+(primerdia+20).ToString();
				D30.text=VariablesGlobales.TEXT4+" "+(primerdia+30).ToString();
				// Starts from a point at the bottom-left only when the record begins on day 1;
				// otherwise guardaposy still holds the last y from the previous drawing, and the
				// first segment starts there.
				if(VariablesGlobales.estadisticas[0,0]==1){
					GameObject punto=Instantiate(Resources.Load("puntoestadistica")) as GameObject;
					punto.transform.position=new Vector3(xorigen,yorigen+ynulo,1);
					guardaposy=yorigen+ynulo;
				}
				for(int i=0;i<VariablesGlobales.diasacumuladosenestadisticas;i++){
					if(VariablesGlobales.estadisticas[i,0]!=0){
						GameObject punto=Instantiate(Resources.Load("puntoestadistica")) as GameObject;
						float diferencia=VariablesGlobales.estadisticas[i,10];
						// Points scale over the full height from the bottom: with bottom 0, ynulo
						// -50 and valormedio 40, a value of 10 sits at y 25 and 40 reaches the top
						// at 100. A valormedio of 0 keeps every point on the baseline.
						float valory=valormedio>0?yorigen+ynulo-diferencia*ynulo*2/valormedio:yorigen+ynulo;
						punto.transform.position=new Vector3(xorigen+incx*(i+1),valory,1);
						Vector3 posini=new Vector3(xorigen+incx*(i),guardaposy,1);
						Vector2 pos2Dini=new Vector2(xorigen+incx*(i),guardaposy);		
						Vector2 pos2Dfin=new Vector2(xorigen+incx*(i+1),valory);	
						//creamos una raya nueva trazada entre los dos puntos
						GameObject raya1 = Instantiate(Resources.Load("Quad")) as GameObject;
						raya[i]=raya1;
						int z=-2;
						Vector3 pos1=new Vector3(xorigen+incx*(i), guardaposy,z);
						Vector3 pos2=new Vector3(xorigen+incx*(i+1), valory,z);
						bool mirrorz=false;//true si ponemos este parámentro true serán dos líneas secantes
						Strech(raya[i],pos1,pos2,mirrorz,0.2f);
						if(guardaposy<valory){
							raya[i].GetComponent<Renderer>().material=lineaverde;
						}else{
							raya[i].GetComponent<Renderer>().material=linearoja;
						}
						guardaposy=valory;
					}else break;
				}
				break;
			case 3: //INFORME
				EscalaBotones(1,3);
				// Shows the detail panel that Awake hid, for the day held in
				// VariablesGlobales.diaactualestadistica.
				PanelDetallado.SetActive(true);
				PanelEstadoGeneral.SetActive(false);
				lineacentral.transform.position=new Vector3(lineacentral.transform.position.x,yorigen+ynulo,lineacentral.transform.position.z);
				//primero determinamos el primer y el último día registrados
				int ultimoidia=(int)VariablesGlobales.estadisticas[0,0];
				int maximodia=(int)VariablesGlobales.estadisticas[0,0];
				for(int i=0;i<VariablesGlobales.diasacumuladosenestadisticas;i++){
					for(int z=0;z<VariablesGlobales.longitudmatrizestadisticas;z++){
						if(VariablesGlobales.estadisticas[i,0]!=0){
							maximodia=(int)VariablesGlobales.estadisticas[i,0]; //último día recogido
						}else break;
					}
				}
				// With a single day both arrows are hidden here, but the two checks below set each
				// arrow again on its own: the left one hides only on the first day, the right one
				// only on the last.
				if(ultimoidia==maximodia){
					botonizqest.SetActive(false);
					botonderest.SetActive(false);
				}else{
					botonizqest.SetActive(true);
					botonderest.SetActive(true);
				}
				if(VariablesGlobales.diaactualestadistica==ultimoidia){
					botonizqest.SetActive(false);
				}else{
					botonizqest.SetActive(true);
				}
				if(VariablesGlobales.diaactualestadistica==maximodia){
					botonderest.SetActive(false);
				}else{
					botonderest.SetActive(true);
				}
				// Finds the row whose day matches the selected day, fills every label from it and
				// returns from Update at once; if no row matches, the labels keep their previous
				// values.
				for(int i=0;i<VariablesGlobales.diasacumuladosenestadisticas;i++){
					for(int z=0;z<VariablesGlobales.longitudmatrizestadisticas;z++){
						if(VariablesGlobales.estadisticas[i,0]==VariablesGlobales.diaactualestadistica){//estamos apuntando a los datos del día seleccionado
							textodia.text=VariablesGlobales.TEXT4+": "+VariablesGlobales.estadisticas[i,0];
							textobeneficios.text=VariablesGlobales.TEXT11; //DINERO (EURO)
							textomobiliario.text=VariablesGlobales.TEXT12; //GASTO MOBILIARIO
							textodecoracion.text=VariablesGlobales.TEXT706; //GASTO DECORACIÓN
							textosalarios.text=VariablesGlobales.TEXT15; //GASTO SALARIOS
							textoproductos.text=VariablesGlobales.TEXT14; //GASTO STOCK
							textobeneficioslogros.text=VariablesGlobales.TEXT547; //DINERO LOGROS
							cantidadbeneficios.text=System.Math.Round(VariablesGlobales.estadisticas[i,1], 2).ToString()+"$";
							cantidadbeneficiostarjetas.text=System.Math.Round(VariablesGlobales.estadisticas[i,2], 2).ToString()+"$";
							// Columns 20, 21 and 22 are shown as one transport figure.
							float dineroporbeneficiostransporte=VariablesGlobales.estadisticas[i,20]+VariablesGlobales.estadisticas[i,21]+VariablesGlobales.estadisticas[i,22];
							cantidadbeneficiostransporte.text=System.Math.Round(dineroporbeneficiostransporte, 2).ToString()+"$";
							cantidadbeneficiosparking.text=System.Math.Round(VariablesGlobales.estadisticas[i,19], 2).ToString()+"$";
							cantidadmobiliario.text=System.Math.Round(VariablesGlobales.estadisticas[i,14], 2).ToString()+"$";
							cantidaddecoracion.text=System.Math.Round(VariablesGlobales.estadisticas[i,13], 2).ToString()+"$";
							cantidadproductos.text=System.Math.Round(VariablesGlobales.estadisticas[i,15], 2).ToString()+"$";
							cantidadsalarios.text=System.Math.Round(VariablesGlobales.estadisticas[i,12], 2).ToString()+"$";
							cantidadluz.text=System.Math.Round(VariablesGlobales.estadisticas[i,16], 2).ToString()+"$";
							cantidadagua.text=System.Math.Round(VariablesGlobales.estadisticas[i,17], 2).ToString()+"$";
							cantidadventilacion.text=System.Math.Round(VariablesGlobales.estadisticas[i,18], 2).ToString()+"$";
							cantidadbeneficioslogros.text=System.Math.Round(VariablesGlobales.estadisticas[i,7], 2).ToString()+"$";
							cantidadbeneficiosvisitas.text=System.Math.Round(VariablesGlobales.estadisticas[i,23], 2).ToString()+"$";
							cantidadrobos.text=System.Math.Round(VariablesGlobales.estadisticas[i,24], 2).ToString()+"$";
							// The totals use the same income and expense columns as the money
							// chart; column 23 is displayed but is in neither total. Income 120
							// and expenses 150 give a balance of -30.
							float totalben=VariablesGlobales.estadisticas[i,1]+VariablesGlobales.estadisticas[i,2]+dineroporbeneficiostransporte+VariablesGlobales.estadisticas[i,19]+VariablesGlobales.estadisticas[i,7];	
							float totalgas=VariablesGlobales.estadisticas[i,14]+VariablesGlobales.estadisticas[i,13]+VariablesGlobales.estadisticas[i,15]+VariablesGlobales.estadisticas[i,12]+VariablesGlobales.estadisticas[i,16]+VariablesGlobales.estadisticas[i,17]+VariablesGlobales.estadisticas[i,18]+VariablesGlobales.estadisticas[i,24];	
							totalbeneficios.text=System.Math.Round(totalben, 2).ToString()+"$";
							totalgastos.text=System.Math.Round(totalgas,2).ToString()+"$";
							float balancegeneral=totalben-totalgas;
							balance.text=System.Math.Round(balancegeneral,2).ToString()+"$";
							// Only a strictly positive balance is green; zero shows in red.
							if(balancegeneral>0){
								balance.color=new Color(0f,200f,0f,255f);							
							}else{
								balance.color=new Color(255f,0f,0f,255f);
							}
							// Columns 8, 9 and 6 are shown as plain numbers, without rounding or a
							// currency sign.
							cantidadpositivos.text=VariablesGlobales.estadisticas[i,8].ToString();
							cantidadnegativos.text=VariablesGlobales.estadisticas[i,9].ToString();
							textoventas.text=VariablesGlobales.TEXT645+":";
							cantidadventas.text=VariablesGlobales.estadisticas[i,6].ToString();
							return;
						}
					}
				}
				break;
			}
		}
	}
	/// <summary>
	/// Lays a quad between two points: it moves the object to their midpoint, turns its local x
	/// axis toward the end point, and sets its x scale to the distance between them with scalef on
	/// y and z. From (0,0,-2) to (3,4,-2) with scalef 0.2 it lands at (1.5,2,-2) with scale
	/// (5,0.2,0.2); equal points give an x scale of 0. The caller chooses the material.
	/// </summary>
	public void Strech(GameObject _sprite, Vector3 _initialPosition, Vector3 _finalPosition, bool _mirrorZ, float scalef) {
        /*The first thing we need is a point right in the middle of our line. 
        // That is where we will place our sprite. This one is easy to find.  By adding the end and beginning points, and divinding by 2
        //, we can find the midpoint of our line.*/
       Vector3 fullVector = (_initialPosition + _finalPosition) / 2.0f;
        //Then we just set the position of our sprite
       _sprite.transform.position = fullVector;
       /*Now we need a vector representing the direction and distance from our beginning point to our end point
        *  We can get this by subtracting our initial point from our final point.*/
       Vector3 directionVector = _finalPosition - _initialPosition;
       /*Now we just normalize this vector. */
		directionVector = Vector3.Normalize(directionVector);
       //Then we set our right, which in Unity is the positive X direction
       _sprite.transform.right = directionVector;
	   //then we just flip it towards the camera
		if (_mirrorZ) {
         // Both callers in this file pass false, so this reversal is not used by the charts.
         _sprite.transform.right *= -1;         
		}
		//Finally, all we have to do is scale our sprite to the right size, using difference
        //We then just scale our object along the X axis, so that it fits nicely between the 2 posts.
        //The Y and Z axis (width and height) we can leave alone, unless we want a thicker line.
        Vector3 scale = new Vector3(scalef, scalef, scalef);
        // The distance is in world units but goes into localScale; the quads made in Update are
        // instantiated with no parent, so the two agree.
        scale.x = Vector3.Distance(_initialPosition, _finalPosition);
        _sprite.transform.localScale = scale;
	}	
}
