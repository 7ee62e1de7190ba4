/*
 * Gives each instance a unique numbered name, spawns a smoke particle object from Resources on a
 * fixed sorting layer, and each frame moves that smoke onto this object's child ceniza.
 */
using UnityEngine;


//tabaco
public class colilla : MonoBehaviour {

	private SpriteRenderer cigarro;
	private GameObject ceniza;
    private GameObject humo;
	private string miobjeto;


	// Use this for initialization
	void Start () {

        VariablesGlobales.idcolilla++;
        // The suffix keeps the child path lookup and the smoke object's name distinct per
        // instance.
        gameObject.name = gameObject.name + VariablesGlobales.idcolilla;
        miobjeto = gameObject.name;
        ceniza = GameObject.Find(miobjeto + "/ceniza");

            humo = Instantiate(Resources.Load("humo")) as GameObject;
            humo.name = "humo" + miobjeto;
            humo.GetComponent<ParticleRenderer>().GetComponent<Renderer>().sortingLayerName = "personajedentro";
            humo.GetComponent<ParticleRenderer>().GetComponent<Renderer>().sortingOrder = 100;

	
	}
	
	// Update is called once per frame
	void Update () {
	
      
        humo.transform.position = ceniza.transform.position;

	}
}
