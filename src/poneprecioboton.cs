using UnityEngine;
using UnityEngine.UI;

public class poneprecioboton : MonoBehaviour {
	public int idestanteria;
	Text miprecio;

	void Start () {//si estamos en el modo compra
		if (VariablesGlobales.mododejuego!=-1){return;}
		GameObject miobjeto=GameObject.Find("LevelControl");
		miobjeto.GetComponent<CreaItemenBoton>().CreaMiItemenBoton(idestanteria);//creamos el item a la ous¡erda
		miprecio = gameObject.GetComponentInChildren<Text>();
		miprecio.text=(VariablesGlobales.estanteriaacolocar[6]).ToString()+"$";
	}
}
