/*
 * Hides the system cursor in Awake, then moves the scene object named cursormano, scaled 3x in
 * Start, to the mouse's world X and Y every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class CursorMano : MonoBehaviour {

	private GameObject cursormano;

	void Awake(){
		Cursor.visible = false;  
	}

	void Start () {
	 cursormano=GameObject.Find("cursormano");
	cursormano.transform.localScale=new Vector3(3,3,3);
	}
	
	void Update () {
	float posicionxraton=Camera.main.ScreenToWorldPoint(Input.mousePosition).x;	
	float posicionyraton=Camera.main.ScreenToWorldPoint(Input.mousePosition).y;	
	cursormano.transform.position=new Vector2(posicionxraton,posicionyraton);
	}
}
