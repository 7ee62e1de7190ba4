/*
 * Runs the on-screen controls for recording and sharing gameplay video through Everyplay. Awake
 * subscribes to Everyplay events, finds the REC, PAUSE, SHARE and STOP buttons and their reward
 * labels by scene path, and hides them. Graba starts a recording, and Update reveals STOP and
 * PAUSE after ten seconds. DetieneGrabacion, or the VariablesGlobales.detenerlagrabacion flag
 * polled every half second, stops the recording and brings back REC and SHARE. ShareVideo tags the
 * video with game metadata and opens the sharing modal, and a finished upload pays a reward that
 * shrinks with each shared video, while FixedUpdate blinks the recording indicator.
 */
using UnityEngine;
using UnityEngine.UI;

public class everyplaybotones : MonoBehaviour {

	private GameObject botonREC;
	private Text textoREC;
	private Text textoSHARE;
	public GameObject botonPAUSE;
	public GameObject botonSHARE;
	public GameObject botonSTOP;
	public bool PisRecording;
	public bool PisPaused;
	private GameObject FPScontador;
	private Text Numerorepeslanzamientos;
	private GameObject Piggy;
	private Rigidbody2D PiggyBody;
	private SpringJoint2D springpiggy;
	private int contadorretardoframes;
	private float contador;
	private float contador2;
	private bool semuestra;
	private Text textoparpadeo;
	private bool botonesinicializados;
	private float contadorgrabacionminima;
	private AudioSource sonido;
	private GameObject objetosonido;
	private AudioClip audioclipsonido;

	/// <summary>
	/// Detaches the three handlers attached in Awake, so Everyplay events raised after this object
	/// is gone no longer reach it.
	/// </summary>
	void OnDestroy() {
		Everyplay.RecordingStarted -= RecordingStartedDelegate;
		Everyplay.RecordingStopped -= RecordingStoppedDelegate;
		Everyplay.UploadDidComplete -= UploadDidCompleteDelegate;
	}
	
	/// <summary>
	/// Pays 500 minus 100 per video already shared, never below 100, then raises the count to at
	/// most 4 and shows the next reward. With VIDEOSEVERYPLAY at 2 it pays 300 and shows 200; from
	/// 4 on it pays and shows 100.
	/// </summary>
	public void UploadDidCompleteDelegate(int videoId) {
		Debug.Log("Inicio de subida de video compartido");
		int cantidad = 500-(VariablesGlobales.VIDEOSEVERYPLAY*100);
		if (cantidad<100){
			cantidad=100; 
		}
		moduloscomunes.SumaDinero(cantidad);
		VariablesGlobales.VIDEOSEVERYPLAY++;
		if (VariablesGlobales.VIDEOSEVERYPLAY>4){
			VariablesGlobales.VIDEOSEVERYPLAY=4;
		}
		cantidad = 500-(VariablesGlobales.VIDEOSEVERYPLAY*100);
		textoREC.text = cantidad.ToString();
		objetosonido = Instantiate(Resources.Load("AUDIOcash1")) as GameObject;
		sonido = objetosonido.GetComponent<AudioSource>();
		audioclipsonido = sonido.clip;
		sonido.volume = VariablesGlobales.VOLUMENFX;
		sonido.Play();
	}
	
	public void RecordingStartedDelegate() {
	}

	public void RecordingStoppedDelegate() {
	}
	
	void Awake()
	{
		Everyplay.RecordingStarted += RecordingStartedDelegate;
		Everyplay.RecordingStopped += RecordingStoppedDelegate;
		Everyplay.UploadDidComplete += UploadDidCompleteDelegate;

		botonREC = GameObject.Find("PanelMENU/PanelEveryplay/REC");
		textoREC = GameObject.Find("PanelMENU/PanelEveryplay/REC/PREMIOREC").GetComponent<Text>();
		textoSHARE = GameObject.Find("PanelMENU/PanelEveryplay/SHARE/PREMIOSHARE").GetComponent<Text>();
		botonPAUSE = GameObject.Find("PanelMENU/PanelEveryplay/PAUSE");
		botonSHARE = GameObject.Find("PanelMENU/PanelEveryplay/SHARE");
		botonSTOP = GameObject.Find("PanelMENU/PanelEveryplay/STOP");
		if (botonREC != null){
			textoparpadeo = GameObject.Find("PanelMENU/PanelEveryplay/indicadorrecording").GetComponent<Text>();
			if (!Everyplay.IsRecording() && textoparpadeo!=null){
				textoparpadeo.text = string.Empty;
			}
		}	
		// When recording is unsupported REC is hidden as well, so no Everyplay control stays
		// visible.
		if (Everyplay.IsSupported())
		{
			botonPAUSE.SetActive(false);
			botonSHARE.SetActive(false);
			botonSTOP.SetActive(false);
		} else {
			if (botonPAUSE!=null){
				botonPAUSE.SetActive(false);
			}
			if (botonSHARE!=null){
				botonSHARE.SetActive(false);
			}
			if (botonSTOP!=null){
				botonSTOP.SetActive(false);
			}
			if (botonREC!=null){
				botonREC.SetActive(false);
			}
		}
		PisPaused = false;
		PisRecording = false;
		if (botonREC != null){
			botonesinicializados = true;
		}
	
	}
	
	/// <summary>
	/// Every half second of accumulated step time, the indicator toggles between blank and "REC",
	/// or "---" while paused; when not recording it is cleared on each step.
	/// </summary>
	void FixedUpdate () {
		if (PisRecording){
			contador+=Time.deltaTime;
			if (contador>0.5f){
				contador = 0;
				if (semuestra){
					semuestra = false;
					textoparpadeo.text = string.Empty;
					
				} else {
					semuestra = true;
					if (PisPaused){
						textoparpadeo.text = "---";
					} else {
						textoparpadeo.text = "REC";
					}
				} 
			} 
		} else {
			textoparpadeo.text = string.Empty;
		
		}
	}
	
	
	public void Update () {
		if (PisRecording){
			// contadorgrabacionminima starts at 10 in Graba; once it drops below zero STOP and
			// PAUSE appear, and because it then stays negative this runs only once per recording.
			if (contadorgrabacionminima > 0){
				contadorgrabacionminima-=Time.deltaTime;
				if (contadorgrabacionminima <0){
					if (botonSTOP!=null){
						botonSTOP.SetActive(true);
					}
					if (botonPAUSE!=null){
						botonPAUSE.SetActive(true);
					}
				}
			}			
		}

      
		contador2+=Time.deltaTime;
		if (contador2>0.5f){
			contador2=0;
			// The flag is read only every half second, so a stop requested elsewhere can take
			// about 0.5 s to act; it is cleared even when nothing is recording.
			if (VariablesGlobales.detenerlagrabacion){
				VariablesGlobales.detenerlagrabacion = false;
				if (PisRecording || PisPaused){
					Everyplay.StopRecording();
					botonPAUSE.SetActive(false);
					botonSTOP.SetActive(false);
					botonREC.SetActive(true);
					botonSHARE.SetActive(true);
					textoREC.text = string.Empty;
					PisRecording = false;
					PisPaused = false;
				}
			}
		}
	}


	public void Graba(){
		if (Everyplay.IsSupported())
		{
			// Starting is skipped when a recording is already flagged, but REC is still hidden.
			if (!PisRecording){
				PisRecording = true;
				PisPaused = false;
				Everyplay.StartRecording();
				contadorgrabacionminima = 10;
				if (botonSHARE!=null){
					botonSHARE.SetActive(false);
				}
			}
			if (botonREC!=null){
				botonREC.SetActive(false);
			}
		}
	}
	
	public void DetieneGrabacion(){
		if (PisRecording){
			PisRecording = false;
			PisPaused = false;
			Everyplay.StopRecording();
			if (botonPAUSE!=null){
				botonPAUSE.SetActive(false);
			}
			if (botonSTOP!=null){
				botonSTOP.SetActive(false);
			}
			if (botonREC!=null){
				botonREC.SetActive(true);
			}
			if (botonSHARE!=null){
				botonSHARE.SetActive(true);
				textoREC.text = string.Empty;
				// Shows the reward the next share would pay, e.g. 300 after two shared videos.
				int cantidad = 500-(VariablesGlobales.VIDEOSEVERYPLAY*100);
				textoSHARE.text = cantidad.ToString();
			}
		}
	}

	public void PausaGrabacion(){
		if (PisRecording){
			// Each call toggles between paused and resumed; nothing happens unless recording.
			if (!PisPaused){
				PisPaused = true;
				Everyplay.PauseRecording();
			} else if (PisPaused){
				PisPaused = false;
				Everyplay.ResumeRecording();
			}
		}
	}

	public void ShareVideo(){ 
		// Sharing only proceeds with no recording running or paused; the REC label then shows the
		// reward this share will pay.
		if (!PisRecording && !PisPaused){
			Everyplay.SetMetadata("day", VariablesGlobales.DIA.ToString());   
			Everyplay.SetMetadata("level", VariablesGlobales.NIVEL.ToString());
			Everyplay.SetMetadata("username", VariablesGlobales.USERNAME.ToString());
			Everyplay.SetMetadata("accumulatemoney", VariablesGlobales.DINEROACUMULADO.ToString());
			Everyplay.SetMetadata("levelpoints", VariablesGlobales.PUNTOSDEAGRADO.ToString());
			Everyplay.ShowSharingModal();
			botonSHARE.SetActive(false);
			int cantidad = 500-(VariablesGlobales.VIDEOSEVERYPLAY*100);
			textoREC.text = cantidad.ToString();
		}
	}	
}
