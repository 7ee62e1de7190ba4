/*
 * Scrolls the text in TEXTO as a marquee from the DER marker to the IZQ marker. Start creates one
 * letramesh object per character at DER, and Update releases the letters one by one, then sends
 * them all back to DER once the last one passes IZQ.
 */
using UnityEngine;

public class letrasdisplay : MonoBehaviour
{
	private string TEXTO="Shopping Tycoon";
	/// <summary>
	/// The array has a fixed 100 slots, so TEXTO must not be longer than 100 characters.
	/// </summary>
	private GameObject[] letrasmesh = new GameObject[100];
	private float veldisplay=-3.0f;
	private int longitudtexto;
	private GameObject IZQ,DER;
	private float espaciado=1.3f;
	private int letrasemuevehasta;

	// Use this for initialization
	void Start ()
	{		
		string mynombre = this.name;

		IZQ = GameObject.Find (mynombre + "/IZQ");
		DER = GameObject.Find (mynombre + "/DER");		

		longitudtexto = TEXTO.Length;
		
		for (int i=0; i<100; i++) {
			letrasmesh [i] = null;
		}

		for (int i=0; i<longitudtexto; i++) {
			letrasmesh [i] = Instantiate (Resources.Load ("letramesh")) as GameObject;
			letrasmesh[i].transform.position = new Vector3(DER.transform.position.x,this.transform.position.y,this.transform.position.z);
			letrasmesh[i].GetComponent<Renderer>().sortingLayerName="ornamentacion";
			letrasmesh[i].GetComponent<Renderer>().sortingOrder=1;
			letrasmesh[i].GetComponentInChildren<TextMesh>().text=TEXTO.Substring(i,1);			
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		for (int i=0; i<longitudtexto; i++) {
			// letrasemuevehasta is the index of the newest released letter, and the next letter is
			// released once that one is espaciado left of DER; at speed 3 and VELOCIDADJUEGO 1,
			// this takes about 0.43 seconds.
			if (letrasemuevehasta>=i){
			if (letrasmesh [i].transform.position.x > IZQ.transform.position.x) {						
				letrasmesh[i].transform.Translate( new Vector3(veldisplay*Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO,0,0));
									
			}

				if (letrasmesh[i].transform.position.x < DER.transform.position.x-espaciado && i==letrasemuevehasta)
				{
					letrasemuevehasta+=1;
				}

			}
		}
		
		if (letrasemuevehasta >= longitudtexto)
		{	

			if(letrasmesh[longitudtexto-1].transform.position.x < IZQ.transform.position.x)
			{
				for (int i=0; i<longitudtexto; i++)
				{
					letrasmesh [i].transform.position = new Vector3(DER.transform.position.x,this.transform.position.y,this.transform.position.z);
					letrasemuevehasta=0;
				}
			}
		}
	}
}
