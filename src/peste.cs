using UnityEngine;
/// <summary>
/// el clico sobre el cigarro que genera humo
/// </summary>
public class peste : MonoBehaviour {
	SpriteRenderer cigarro; //el guego
	GameObject ceniza;
	GameObject humo;
	string miobjeto;

	void Start () {//tiramos el cigarro
		VariablesGlobales.idcolilla ++;
		gameObject.name=gameObject.name+VariablesGlobales.idcolilla;
		miobjeto = gameObject.name;
		ceniza = GameObject.Find(miobjeto+"/ceniza");
		humo = Instantiate(Resources.Load("peste")) as GameObject;
		humo.name="humo"+miobjeto;
		humo.GetComponent< ParticleRenderer >().GetComponent< Renderer > ().sortingLayerName =  ("personajedentro");
		humo.GetComponent< ParticleRenderer >().GetComponent< Renderer > ().sortingOrder = 100;
	}
  
	void Update(){
		humo.transform.position = ceniza.transform.position;
	}
	
	void OnMouseDown() {
		int nuevos = 2;//sumamos 2 al contador diario
		moduloscomunes.SumaPuntosdeAgrado(nuevos);
		VariablesGlobales.PuntosPositivosDiarios+=nuevos;
		for (int conta=0;conta<nuevos;conta++){//mostramos las emociones...positivas evidentemente
			GameObject prefab = Instantiate(Resources.Load("corazon")) as GameObject;
			prefab.transform.position = new Vector3(transform.position.x +Random.Range(-conta,conta), transform.position.y+Random.Range(1f,1f+conta),transform.position.z);
		}
		if (humo!=null){//eliminamos el humo creado
			Destroy(humo);
		}
		//destruimos el gameobject
		Destroy(gameObject);
	}
}
