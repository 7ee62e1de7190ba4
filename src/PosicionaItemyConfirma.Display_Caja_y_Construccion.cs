using UnityEngine;

// Campos de la clase y los métodos de animación de sus elementos (cajero, camarero, puerta de entrada, displays, rebajas)
public partial class PosicionaItemyConfirma : MonoBehaviour {

	// productos dentro de las macroestanterias
	private GameObject A10, A20, A30, A40, A50, A60, A70, A80, A90, A100;
	private GameObject p10, p10B, p10C, p10D, p20, p20B, p20C, p20D, p30, p30B, p30C, p30D, p40, p40B, p40C, p40D, p50, p50B, p50C, p50D,
		p60, p60B, p60C, p60D, p70, p70B, p70C, p70D, p80, p80B, p80C, p80D, p90, p90B, p90C, p90D, p100, p100B, p100C, p100D;
	private Transform t10B, t10C, t10D, t20B, t20C, t20D, t30B, t30C, t30D, t40B, t40C, t40D, t50B, t50C, t50D,
		t60B, t60C, t60D, t70B, t70C, t70D, t80B, t80C, t80D, t90B, t90C, t90D, t100B, t100C, t100D;
	private GameObject PRODUCTOcolgador, PRODUCTOcolgadorB, PRODUCTOcolgadorC, LOGOPRODUCTOcolgador, logo;
	private Sprite PRODUCTOSprite, PRODUCTOSprite2, PRODUCTOSprite3, PRODUCTOSprite4;
	private SpriteRenderer ROTULOREBAJAS;
	public bool tieneproductos, tieneanimales, muestragenerotipocolgador; // los fija cada prefab
	private bool actualizapiezaderopa;
	private float ultimoporcentaje;

	// datos del elemento
	private int IdEstanteria;
	private int MIitem, MIcategoria, MItipogenero, MIcasillas, MIcapacidad, MIcontenidoactual, MIprecio, MIMarcaActual;
	private int MIincrementoporcentaje, MItiempodecreacion, MInivelactual, MInivelmaximo, MIconsumo;
	private int MIdato9, MIdato10, MIdato11, MIdato15;
	private int CONTADORtiempodecreacion, TENGOELECTRICIDAD, diadeestropeo, estadoestropeo;
	private int tipo, contenido, tope, orderoriginal;
	// el tipo de elemento lo fija cada prefab
	public bool esiluminacion, esornamentacion, esventilacion, essillaomesa, esunacaja, esunapuerta, esunapuertadeentrada;
	public bool esunascensor, esundisplay, esundisplayfijo, esunempleado, esunrestaurante;
	private bool ELEMENTONUEVO, creadoduranteunavisita, encendida;

	// posicion y arrastre
	private int plantamascercana, casillamascercana, PLANTAoriginal, CASILLAoriginal;
	private Vector3 posicionoriginal;
	private float posix, posiy, puntox, puntoy, posydereferencia, spriteWidth, spriteHeight;
	private float posxmouse, posymouse, oldposxmouse, oldposymouse, velxmouse, velymouse;
	private bool ocupada, objetomovido, clickedOn, clickadomousedown, activadapulsacionestanteria, zoomactivado;
	public bool graficocentrado, graficocentradoy, anclajecentrado; // los fija cada prefab
	private int contadoractivacion;
	private float contadordearrastre, contadorinicialinactivo, contadorsegundodecreacion;
	private Transform TOPEDERECHO, TOPEIZQUIERDO;
	private SpriteRenderer sprite, spriteanclaje;
	private Sprite spritem;

	// iconos y barra de progreso
	private GameObject CONTADORPROGRESO, CURSORTUTORIAL, iconomoverestanteria, iconorotarestanteria, iconopedidoenmarcha;
	private GameObject iconoexclamation, iconosuministroelectrico, iconoREPARACION;
	private SpriteRenderer barradeprogreso;
	private TextMesh MESHTEXT;
	private float contadoriconos, contadorstatus, intervalostatus;
	private int actualizaimagenesproductos;

	// iluminacion, camaras, alarmas, sprinklers y fuego
	private SpriteRenderer hazdeluz;
	private GameObject hazdeluzobjeto, ledcamara, led2camara, fuego, InnerCore, OuterCore, Smoke, chispitas;
	private Color colorhaz;
	private float colorhazalfa, contadorparpadeo, intervaloparpadeo;
	private bool alarmaactivada, luzalarmasubiendo;
	private float contadorparpadeoalarma, frecuenciaparpadeoalarma = 0.1f, contadoralarma;
	private Transform emisor;
	private ParticleEmitter emittersprinkler;
	private AudioSource sprinkleraudio;
	private float contadorsprinkler;
	private int contadorsprinklerdeapagado;

	// cajas registradoras y restaurantes
	private Transform cajero, camarero;
	private Animator cajeroanim, camareroanim;
	private float contadoranimacioncajero, inactividad;
	private bool cajaocupada;
	private string camareroandar, camareroaccion, camareroaccion2, camareroaccion3;
	private float contadorcamarero;

	// puertas y ascensores
	private GameObject objetopuerta, ascensor, flechaUP, flechaDOWN, hojaizquierda, hojaderecha;
	private Transform spritepuerta, spritepuerta2;
	private int abriendopuerta, cerrandopuerta;
	private bool puertaabierta, puertaocupada, ascensorinactivo;
	private float puertaabiertacontador, puertaocupadacontador, contadorupdateascensor;
	private TextMesh ASCENSORMESHTEXT;

	// displays
	private string TEXTO = string.Empty;
	private GameObject[] letrasmesh = new GameObject[100];
	private GameObject IZQ, DER;
	private int longitudtexto, letrasemuevehasta;
	private float veldisplay = -3.0f, espaciado = 1.3f;

	// sonidos
	private GameObject objetosonido;
	private AudioSource sonido, sonido2;
	private AudioClip audioclipsonido, audioclipsonido2;

	// Crea las letras del display con el texto guardado y su color
	void CreaLetrasDisplay () {
		IZQ = transform.FindChild ("IZQ").gameObject;
		DER = transform.FindChild ("DER").gameObject;
		CargaTextoDisplaydeMatrizDisplays (IdEstanteria);
		longitudtexto = TEXTO.Length;
		ClonaLetras ();
		CambiaColorLetrasDisplayyTexto (VariablesGlobales.ornamentacion [plantamascercana, casillamascercana, 13] / 255f,
			VariablesGlobales.ornamentacion [plantamascercana, casillamascercana, 14] / 255f,
			VariablesGlobales.ornamentacion [plantamascercana, casillamascercana, 15] / 255f, TEXTO);
	}

	// Clona una letra por caracter de TEXTO, todas a la derecha del display
	void ClonaLetras () {
		if ( longitudtexto > letrasmesh.Length ) longitudtexto = letrasmesh.Length;
		for ( int i = 0; i < longitudtexto; i++ ) {
			letrasmesh [i] = Instantiate (Resources.Load ("letramesh")) as GameObject;
			letrasmesh [i].transform.position = new Vector3 (DER.transform.position.x, transform.position.y, transform.position.z);
			letrasmesh [i].GetComponent<Renderer>().sortingLayerName = "ornamentacion";
			letrasmesh [i].GetComponent<Renderer>().sortingOrder = 1;
			letrasmesh [i].GetComponent<TextMesh>().text = TEXTO.Substring (i, 1);
		}
		letrasemuevehasta = 0;
	}

	// El camarero alterna entre limpiar y sus reposos
	void ActualizaCamarero () {
		if ( camareroanim == null ) return;
		contadorcamarero -= Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO;
		if ( contadorcamarero > 0 ) return;
		contadorcamarero = Random.Range (4f, 8f);
		camareroanim.speed = 0.7f * VariablesGlobales.VELOCIDADJUEGO;
		switch ( Random.Range (0, 3) ) {
		case 0: camareroanim.Play (camareroaccion); break;
		case 1: camareroanim.Play (camareroaccion2); break;
		default: camareroanim.Play (camareroaccion3); break;
		}
	}

	// Las hojas de la puerta de entrada las abre y cierra el script puertasdeentrada
	void ActualizaPuertadeEntrada () {
		if ( hojaizquierda != null && GetComponent<puertasdeentrada>() == null ) {
			gameObject.AddComponent<puertasdeentrada>();
		}
	}

	// El cajero cobra durante dos segundos y vuelve al reposo
	void ActivaAnimacionCajero () {
		if ( cajeroanim == null ) return;
		cajeroanim.speed = VariablesGlobales.VELOCIDADJUEGO;
		cajeroanim.Play ("chico1cajerocobrar");
		contadoranimacioncajero = 2f;
	}

	// Rotulo de rebajas segun el incremento del precio (por debajo de 100 es rebaja)
	void MuestraRebaja () {
		if ( ROTULOREBAJAS == null ) return;
		if ( MIincrementoporcentaje < 100 ) {
			ROTULOREBAJAS.sprite = Resources.Load<Sprite>("ROTULOREBAJAS" + (100 - MIincrementoporcentaje).ToString());
		} else {
			ROTULOREBAJAS.sprite = null;
		}
	}

	// Si no queda ninguna caja con banco de tarjetas 1 o 2, se quita esa opcion de pago
	void Compruebasihadeeliminaropciontarjetadecredito () {
		bool tarjetas1 = false, tarjetas2 = false;
		for ( int m = 1; m < VariablesGlobales.NumerodePlantasConstruidas + 1; m++ ) {
			for ( int n = 0; n < VariablesGlobales.limiteplantas * 2; n++ ) {
				if ( VariablesGlobales.estanterias [m, n, 4] == 23 ) {
					int banco = VariablesGlobales.estanterias [m, n, 15];
					if ( banco == 1 || banco == 3 ) tarjetas1 = true;
					if ( banco == 2 || banco == 3 ) tarjetas2 = true;
				}
			}
		}
		if ( tarjetas1 == false ) VariablesGlobales.tarjetasdecreditodisponible1 = false;
		if ( tarjetas2 == false ) VariablesGlobales.tarjetasdecreditodisponible2 = false;
	}

	// Cada segundo de juego resta uno al tiempo de construccion que guarda la matriz del elemento (el contador y la barra lo leen de alli)
	void DescuentaTiempodeCreacion () {
		contadorsegundodecreacion += Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO;
		if ( contadorsegundodecreacion < 1f ) return;
		contadorsegundodecreacion -= 1f;
		if ( esunapuertadeentrada ) {
			VariablesGlobales.puertadeentrada [casillamascercana, 12] = Mathf.Max (0, VariablesGlobales.puertadeentrada [casillamascercana, 12] - 1);
			return;
		}
		int[,,] matriz = VariablesGlobales.estanterias;
		if ( esiluminacion ) {
			matriz = VariablesGlobales.iluminacion;
		} else if ( esornamentacion && essillaomesa ) {
			matriz = VariablesGlobales.sillasmesas;
		} else if ( esornamentacion ) {
			matriz = VariablesGlobales.ornamentacion;
		} else if ( esventilacion ) {
			matriz = VariablesGlobales.ventilacion;
		}
		matriz [plantamascercana, casillamascercana, 12] = Mathf.Max (0, matriz [plantamascercana, casillamascercana, 12] - 1);
	}
}
