/*
 * On a click with both mouse speeds under 0.2, stores the root object's name in
 * VariablesGlobales.bloqueademoler, which EliminaBloque.OnMouseUp requires to match before
 * demolishing. Floor and cell are parsed from the same name positions first, so a malformed name
 * throws before the mark is stored.
 */
using UnityEngine;

public class EliminaBloqueActivaConfirmacion : MonoBehaviour {

	private AudioSource sonido;
	private GameObject objetosonido; 
	private AudioClip audioclipsonido;  
	
	private int plantamascercana;
	private int casillamascercana;
	private int casillabloqueizq;
	private int casillabloqueder; 
	private string tipodebloque;
	private int MIPLANTA;
	
	private Sprite spritepared1;
	private Sprite spritepared2;
	private Sprite spritepared3;
	private Sprite spritepared4;
	private Color colorspritepared1;
	private Color colorspritepared2;
	private Color colorspritepared3;
	private Color colorspritepared4;	
	
	public void OnMouseUp (){				

		if (Mathf.Abs (VariablesGlobales.mousespeedX) < 0.2f && Mathf.Abs (VariablesGlobales.mousespeedY) < 0.2f){
			string nombrebloqueactual=transform.root.gameObject.name; 			
			string letraplanta=nombrebloqueactual.Substring(8,2);				
			plantamascercana=int.Parse(letraplanta);			
			casillamascercana=int.Parse(nombrebloqueactual.Substring(11,2));			
			VariablesGlobales.bloqueademoler=nombrebloqueactual;	
							
		}
	}
}
