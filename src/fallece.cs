using UnityEngine;

public class fallece : MonoBehaviour {

	private float contador;
	public float vida = 3;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		contador+=Time.deltaTime;
		if (contador>vida){
			Destroy(gameObject);
		}
	}
}
