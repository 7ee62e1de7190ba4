using UnityEngine;

public class layersistemadeparticulas : MonoBehaviour
{
	private ParticleRenderer misprite;

	// Use this for initialization
	void Start ()
	{
		misprite = GetComponent("ParticleRenderer") as ParticleRenderer;
		misprite.sortingLayerName = "coches";
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
