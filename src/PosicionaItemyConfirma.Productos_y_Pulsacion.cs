/*
 * Turns the current product's data into sprites on an item as its stock rises, and builds the
 * object name that encodes id, planta and casilla. It also converts mouse presses into either a
 * drag start or a pending press, opens the purchase panel, and writes or blanks rows of the shared
 * matrices in VariablesGlobales. OnMouseDown only sets clickadomousedown or calls
 * ActivaPulsacionEstanteria; Update later calls ActivaArrastre and AbreMenuCompraGenero on the
 * flags these leave. The name written by PoneNombrealObjeto is read back with fixed Substring
 * offsets, so both sides must keep the same layout. Picking an item up copies its matrix row into
 * the MI fields before the Vacia methods zero that row.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using TMPro;

using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using DevionGames.UIWidgets;
using Object = UnityEngine.Object;


#pragma warning disable 0219
#pragma warning disable 0414
public partial class PosicionaItemyConfirma : MonoBehaviour {


	/// <summary>
	/// Shows stock for one fill level and has two paths. Items with tieneanimales instantiate
	/// copies of the prefab named by the brand folder, the product image and the suffix "O" as
	/// children named A10 to A100, one per 10 step up to porcenti. Other items enable objeto and
	/// load sprites and tints for it and for the optional objeto2 to objeto4 from the current
	/// product row. Update calls this once per level reached, passing the same porcenti each time.
	/// </summary>
	void ActivaProducto(GameObject objeto, GameObject objeto2, GameObject objeto3, GameObject objeto4, float porcenti){
		if (tieneanimales == true) {

			// An unchanged porcenti adds nothing. Within one Update pass every call compares
			// against the previous pass's value, because Update stores ultimoporcentaje only after
			// its last call.
			if (porcenti!=ultimoporcentaje){
			
			if (porcenti >= 10){


					// FindChild on the name is what stops duplicates, so each A child is created
					// once however often this runs. The name must be set straight after
					// Instantiate, because a clone otherwise carries the prefab name with
					// "(Clone)" appended and would not be found on the next call.
					if (transform.FindChild ("A10") == null) {
						A10 = (GameObject)Instantiate (Resources.Load (VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual + "O"));
						A10.name = "A10";
						A10.transform.parent = transform;

					}
				
			}
			if (porcenti >= 20){
				if (transform.FindChild ("A20") == null) {
					A20 = (GameObject)Instantiate (Resources.Load (VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual + "O"));
					A20.name = "A20";
					A20.transform.parent = transform;

				}
				}
			if (porcenti >= 30){
				if (transform.FindChild ("A30") == null) {
					A30 = (GameObject)Instantiate (Resources.Load (VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual + "O"));
					A30.name = "A30";
					A30.transform.parent = transform;

				}
				}
			if (porcenti >= 40){
				if (transform.FindChild ("A40") == null) {
					A40 = (GameObject)Instantiate (Resources.Load (VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual + "O"));
					A40.name = "A40";
					A40.transform.parent = transform;

				}
				}
			if (porcenti >= 50){
				if (transform.FindChild ("A50") == null) {
					A50 = (GameObject)Instantiate (Resources.Load (VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual + "O"));
					A50.name = "A50";
					A50.transform.parent = transform;

				}
				}
				// Levels from 60 upward also need MIcapacidad above 5, 6, 7, 8 and 9 respectively,
				// the same gates Update applies before calling. With MIcapacidad 5 at most A10 to
				// A50 can ever appear.
				if (MIcapacidad > 5) {
					if (porcenti >= 60) {
						if (transform.FindChild ("A60") == null) {
							A60 = (GameObject)Instantiate (Resources.Load (VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual + "O"));
							A60.name = "A60";
							A60.transform.parent = transform;

						}
					}
				}

				if (MIcapacidad > 6) {
					if (porcenti >= 70) {
						if (transform.FindChild ("A70") == null) {
							A70 = (GameObject)Instantiate (Resources.Load (VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual + "O"));
							A70.name = "A70";
							A70.transform.parent = transform;

						}
					}
				}

				if (MIcapacidad > 7) {
					if (porcenti >= 80) {
						if (transform.FindChild ("A80") == null) {
							A80 = (GameObject)Instantiate (Resources.Load (VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual + "O"));
							A80.name = "A80";
							A80.transform.parent = transform;

						}
					}
				}

				if (MIcapacidad > 8) {
					if (porcenti >= 90) {
						if (transform.FindChild ("A90") == null) {
							A90 = (GameObject)Instantiate (Resources.Load (VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual + "O"));
							A90.name = "A90";
							A90.transform.parent = transform;

						}
					}
				}

				if (MIcapacidad > 9) {
					if (porcenti >= 100) {
						if (transform.FindChild ("A100") == null) {
							A100 = (GameObject)Instantiate (Resources.Load (VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual + "O"));
							A100.name = "A100";
							A100.transform.parent = transform;

						}
					}
				}
			}

		} else {


			// Without tieneanimales, work happens only while objeto is still inactive, so a level
			// already shown is left as it is; nothing in this method hides it again.
			if (objeto.activeInHierarchy == false) {
				// Only a changed porcenti reloads the main sprite. tipo takes column 3 of this
				// item's estanterias row, and with muestragenerotipocolgador set,
				// actualizapiezaderopa is raised and PRODUCTOSprite is loaded from brand folder
				// plus product image. Nothing here clears actualizapiezaderopa, so after the first
				// load the sprite branches below keep running on later calls.
				if (porcenti != ultimoporcentaje) {


					tipo = (VariablesGlobales.estanterias [plantamascercana, casillamascercana, 3]);
					if (muestragenerotipocolgador == true) {
						actualizapiezaderopa = true;
						PRODUCTOSprite = Resources.Load <Sprite> (VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.ImagenProductoActual);
					}

				}





				objeto.SetActive (true);
				if (actualizapiezaderopa == true) {
					objeto.GetComponent<SpriteRenderer> ().sprite = PRODUCTOSprite;
				}
				// Columns 5, 6 and 7 of the current product row hold red, green and blue as text
				// in the 0 to 255 range. Each is parsed and divided by 255 to fit Color's 0 to 1
				// range, so "128" becomes about 0.502. float.Parse throws on an empty or
				// non-numeric cell.
				float cifra = float.Parse (VariablesGlobales.productos [VariablesGlobales.ProductoActual, 5]);
				cifra /= 255f;



				float cifra2 = float.Parse (VariablesGlobales.productos [VariablesGlobales.ProductoActual, 6]);
				cifra2 /= 255f;

				float cifra3 = float.Parse (VariablesGlobales.productos [VariablesGlobales.ProductoActual, 7]);
				cifra3 /= 255f;

				// Products of category 29 keep the sprite's own colour, and every other category
				// gets the tint.
				if (VariablesGlobales.CategoriaActual != 29) {
					objeto.GetComponent<SpriteRenderer> ().color = new Color (cifra, cifra2, cifra3, 255);
				}
				// When a sprite set was loaded, objeto2 takes the sprite named in column 10 with
				// its own tint from columns 11 to 13. An empty column 10 sets a null sprite, so
				// the previous product's image does not linger. A null objeto2 is skipped.
				if (actualizapiezaderopa == true) {
					if (objeto2 != null) {
						objeto2.SetActive (true);
						if (VariablesGlobales.productos [VariablesGlobales.ProductoActual, 10] != string.Empty) {
							objeto2.SetActive (true);
							PRODUCTOSprite2 = Resources.Load <Sprite> (VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.productos [VariablesGlobales.ProductoActual, 10]);
							objeto2.GetComponent<SpriteRenderer> ().sprite = PRODUCTOSprite2;

							float cifra4 = float.Parse (VariablesGlobales.productos [VariablesGlobales.ProductoActual, 11]);
							cifra4 /= 255f;
							float cifra5 = float.Parse (VariablesGlobales.productos [VariablesGlobales.ProductoActual, 12]);
							cifra5 /= 255f;
							float cifra6 = float.Parse (VariablesGlobales.productos [VariablesGlobales.ProductoActual, 13]);
							cifra6 /= 255f;
							objeto2.GetComponent<SpriteRenderer> ().color = new Color (cifra4, cifra5, cifra6, 255);
						} else {
							PRODUCTOSprite2 = null;
							objeto2.GetComponent<SpriteRenderer> ().sprite = PRODUCTOSprite2;
						}


					}

				}


				// objeto3 follows the objeto2 pattern, using column 14 for the sprite name and
				// columns 15 to 17 for its tint.
				if (actualizapiezaderopa == true) {
					if (objeto3 != null) {
						objeto3.SetActive (true);
						if (VariablesGlobales.productos [VariablesGlobales.ProductoActual, 14] != string.Empty) {
							objeto3.SetActive (true);
							PRODUCTOSprite3 = Resources.Load <Sprite> (VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.productos [VariablesGlobales.ProductoActual, 14]);
							objeto3.GetComponent<SpriteRenderer> ().sprite = PRODUCTOSprite3;
							float cifra7 = float.Parse (VariablesGlobales.productos [VariablesGlobales.ProductoActual, 15]);
							cifra7 /= 255f;
							float cifra8 = float.Parse (VariablesGlobales.productos [VariablesGlobales.ProductoActual, 16]);
							cifra8 /= 255f;
							float cifra9 = float.Parse (VariablesGlobales.productos [VariablesGlobales.ProductoActual, 17]);
							cifra9 /= 255f;
							objeto3.GetComponent<SpriteRenderer> ().color = new Color (cifra7, cifra8, cifra9, 255);
						} else {
							PRODUCTOSprite3 = null;
							objeto3.GetComponent<SpriteRenderer> ().sprite = PRODUCTOSprite3;
						}


					}

				}


				if (actualizapiezaderopa == true) {



					// objeto4 takes the sprite named in column 9 with no tint, and an empty column
					// clears it. The Debug.Log prints the full Resources path being loaded.
					if (objeto4 != null) {
						objeto4.SetActive (true);
						if(VariablesGlobales.productos [VariablesGlobales.ProductoActual, 9] != string.Empty){
							objeto4.SetActive (true);
							Debug.Log(VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.productos [VariablesGlobales.ProductoActual, 9]+" Marca: "+VariablesGlobales.NombreMarcaActual+" prod: "+VariablesGlobales.ProductoActual);
							PRODUCTOSprite4 = Resources.Load <Sprite> (VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.productos [VariablesGlobales.ProductoActual, 9]);
							objeto4.GetComponent<SpriteRenderer> ().sprite = PRODUCTOSprite4;
						}else {
							PRODUCTOSprite4 = null;
							objeto4.GetComponent<SpriteRenderer> ().sprite = PRODUCTOSprite4;
						}


					}
				}else{

					// Without a freshly loaded set, the extra pieces are only enabled and keep
					// whatever sprite they already carry. objeto2 and objeto3 are tinted with the
					// main colour from columns 5 to 7 instead of their own columns.
					if (objeto2 != null) {
						objeto2.SetActive (true);
						objeto2.GetComponent<SpriteRenderer> ().color = new Color (cifra, cifra2, cifra3, 255);
					}


					if (objeto3 != null) {
						objeto3.SetActive (true);
						objeto3.GetComponent<SpriteRenderer> ().color = new Color (cifra, cifra2, cifra3, 255);
					}


					if (objeto4 != null) {
						objeto4.SetActive (true);
					}
				}
			}




		}


	}

	/// <summary>
	/// Builds the name as "ID", then IdEstanteria padded to four digits, "P", plantamascercana
	/// padded to two digits, "C", and casillamascercana padded to three digits. For example, id 57,
	/// planta 3 and casilla 12 give "ID0057P03C012". ActivaPulsacionEstanteria and
	/// AbreMenuCompraGenero read it back with Substring(2,4), (7,2) and (10,3), so those offsets
	/// rely on these exact widths.
	/// </summary>
	void PoneNombrealObjeto(){
		string textoID = "";
		textoID = IdEstanteria.ToString ();
		// An id of five or more digits matches no case, so the previous name stays in place and
		// the P and C parts are appended to it.
		switch (textoID.Length) { 
		case 1: 
			transform.name ="ID000"+textoID;
			break;
		case 2:
			transform.name = "ID00"+textoID;
			
			break;
		case 3:
			transform.name = "ID0"+textoID;
			
			break;
		case 4:
			transform.name = "ID"+textoID;
			break;
			
		}
		// Planta 0 to 9 gets a leading zero and larger values are written as they are, so the
		// two-character field read by Substring(7,2) fits values up to 99.
		if (plantamascercana < 10) {
			transform.name = transform.name + "P0" + plantamascercana;
		} else {
			transform.name = transform.name + "P" + plantamascercana;
		}
		
		
		// A casilla of four or more digits matches no case and adds no C part at all.
		textoID = casillamascercana.ToString ();
		switch (textoID.Length) { 
		case 1: 
			transform.name = transform.name + "C00" + casillamascercana;
			break;
		case 2:
			transform.name = transform.name + "C0" + casillamascercana;
			break;
		case 3:
			transform.name = transform.name + "C" + casillamascercana;
			break;
		}
	}



	/// <summary>
	/// Runs every editor-mode frame from Update. OnMouseDown sets clickadomousedown with
	/// contadoractivacion at 0, and the first pass here only counts it to 1, so the pickup happens
	/// one frame after the press. If VariablesGlobales.clickboton is set by then, the press is
	/// dropped without a pickup.
	/// </summary>
	void ActivaArrastre()
	{
		if (clickadomousedown == true) {

			if (contadoractivacion < 1) {
				contadoractivacion += 1;
			} else {
				if (VariablesGlobales.clickboton == true) {
					clickadomousedown = false;

				} else {


					// Starting the drag marks the item as globally dragged, with its anchor sprite
					// as itemarrastrado. objetomovido tells the drop code in Update that this is
					// an existing item, so a refused drop puts it back instead of destroying it.
					// The position, planta and casilla saved here are what it returns to.
					if (clickedOn == false) {
						clickadomousedown = false;
						clickedOn = true;

						VariablesGlobales.arrastrandoitem = true;
						VariablesGlobales.itemarrastrado = spriteanclaje; 
						objetomovido = true;
						
						posicionoriginal = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
						PLANTAoriginal = plantamascercana;
						CASILLAoriginal = casillamascercana;
					
						// Each kind copies its matrix row into the MI fields before the loop
						// blanks the row, because the Vacia methods zero every column. The row
						// supplies column 8 content, 10 brand, 11 increment and 6 width. The loop
						// then blanks every slot on this planta whose column 0 holds IdEstanteria,
						// which covers all slots of a wide item. xeta runs to limiteplantas*2, the
						// slot bound used by the scans in this class.
						if (esiluminacion == true) {
							MIcontenidoactual = VariablesGlobales.iluminacion [plantamascercana, casillamascercana, 8];
							MIMarcaActual = VariablesGlobales.iluminacion [plantamascercana, casillamascercana, 10];
						
							MIincrementoporcentaje = VariablesGlobales.iluminacion [plantamascercana, casillamascercana, 11];
							MIcasillas = VariablesGlobales.iluminacion [plantamascercana, casillamascercana, 6];
							int encontrado;
							for (int xeta=0;xeta<VariablesGlobales.limiteplantas*2;xeta++){
								encontrado = VariablesGlobales.iluminacion [plantamascercana, xeta, 0];
								if (encontrado == IdEstanteria) {
									VaciaElementoIluminacionMatrizdelEscenario (plantamascercana, xeta);
								} else {
									
								}
								
							}
						}else{
							if (esornamentacion == true) {
								if (essillaomesa == true) {
									MIcontenidoactual = VariablesGlobales.sillasmesas[plantamascercana, casillamascercana, 8];
									MIMarcaActual = VariablesGlobales.sillasmesas[plantamascercana, casillamascercana, 10];
									
									MIincrementoporcentaje = VariablesGlobales.sillasmesas[plantamascercana, casillamascercana, 11];
									MIcasillas = VariablesGlobales.sillasmesas[plantamascercana, casillamascercana, 6];
									
									int encontrado;
									for (int xeta=0;xeta<VariablesGlobales.limiteplantas*2;xeta++){
										encontrado = VariablesGlobales.sillasmesas[plantamascercana, xeta, 0];
										
										
										if (encontrado == IdEstanteria) {
											VaciaElementoOrnamentacionMatrizdelEscenario (plantamascercana, xeta);
										} else {
											
										}
										
									}
								} else {
									
									// Displays also keep columns 13 to 15 in MInivelactual,
									// MInivelmaximo and MIdato15. AbreMenuCompraGenero reads the
									// same three columns as the display's red, green and blue.
									if (esundisplay==true) {
										MInivelactual = VariablesGlobales.ornamentacion[plantamascercana, casillamascercana, 13];
										MInivelmaximo = VariablesGlobales.ornamentacion[plantamascercana, casillamascercana, 14];
										MIdato15 = VariablesGlobales.ornamentacion[plantamascercana, casillamascercana, 15];
									}
									
									MIcontenidoactual = VariablesGlobales.ornamentacion[plantamascercana, casillamascercana, 8];
									MIMarcaActual = VariablesGlobales.ornamentacion[plantamascercana, casillamascercana, 10];
									
									MIincrementoporcentaje = VariablesGlobales.ornamentacion[plantamascercana, casillamascercana, 11];
									MIcasillas = VariablesGlobales.ornamentacion[plantamascercana, casillamascercana, 6];
									
									int encontrado;
									for (int xeta=0;xeta<VariablesGlobales.limiteplantas*2;xeta++){
										encontrado = VariablesGlobales.ornamentacion[plantamascercana, xeta, 0];
										
										
										if (encontrado == IdEstanteria) {
											VaciaElementoOrnamentacionMatrizdelEscenario (plantamascercana, xeta);
										} else {
											
										}
										
									}
									
									// Displays of either kind are also removed by id from the
									// separate display matrix, in addition to the ornamentacion
									// rows.
									if (esundisplay == true || esundisplayfijo==true) {
										VaciaElementoDisplayenMatrizDisplays(IdEstanteria );
										
										
									}
								}
							}else{
								if (esventilacion == true) {
									MIcontenidoactual = VariablesGlobales.ventilacion[plantamascercana, casillamascercana, 8];
									MIMarcaActual = VariablesGlobales.ventilacion[plantamascercana, casillamascercana, 10];
									
									MIincrementoporcentaje = VariablesGlobales.ventilacion[plantamascercana, casillamascercana, 11];
									MIcasillas = VariablesGlobales.ventilacion[plantamascercana, casillamascercana, 6];
									int encontrado;
									for (int xeta=0;xeta<VariablesGlobales.limiteplantas*2;xeta++){
										encontrado = VariablesGlobales.ventilacion [plantamascercana, xeta, 0];
										if (encontrado == IdEstanteria) {
											VaciaElementoVentilacionMatrizdelEscenario (plantamascercana, xeta);
										} else {
											
										}
									}
								}else{
									// The puertadeentrada matrix is indexed by casilla only, with
									// no planta dimension. So only width (column 6) and build time
									// (column 12) are kept, and the id scan runs over slots alone.
									if (esunapuertadeentrada == true) {
										MIcasillas = VariablesGlobales.puertadeentrada [casillamascercana, 6];
										MItiempodecreacion = VariablesGlobales.puertadeentrada[casillamascercana,12];
									
										int encontrado;
										for (int xeta=0;xeta<VariablesGlobales.limiteplantas*2;xeta++){
											encontrado = VariablesGlobales.puertadeentrada [xeta, 0];
											if (encontrado == IdEstanteria) {
												VaciaElementoPuertadeEntradaMatrizdelEscenario (xeta);
											} else {

											}
										}
									}else{
								// For plain items, ArreglaEstanteriaAlmacenInicial runs before the
								// row is read. The remaining build time is rounded up, so 29.2
								// becomes 30, then written to column 12 and kept in
								// MItiempodecreacion, which Update divides by for the progress
								// bar. The loop after it then clears the row.
								ArreglaEstanteriaAlmacenInicial();
								MIcontenidoactual = VariablesGlobales.estanterias [plantamascercana, casillamascercana, 8];
								MIcapacidad = VariablesGlobales.estanterias [plantamascercana, casillamascercana, 7];
								MIMarcaActual = VariablesGlobales.estanterias [plantamascercana, casillamascercana, 10];
								
								MIincrementoporcentaje = VariablesGlobales.estanterias [plantamascercana, casillamascercana, 11];
								MIcasillas = VariablesGlobales.estanterias [plantamascercana, casillamascercana, 6];
								int tiempomoverlo= Mathf.CeilToInt(CONTADORtiempodecreacion);
								VariablesGlobales.estanterias [plantamascercana, casillamascercana, 12] =tiempomoverlo;
								MItiempodecreacion=tiempomoverlo;
								int encontrado;
								for (int xeta=0;xeta<VariablesGlobales.limiteplantas*2;xeta++){
									encontrado = VariablesGlobales.estanterias [plantamascercana, xeta, 0];
									if (encontrado == IdEstanteria) {
										VaciaElementoMatrizdelEscenario (plantamascercana, xeta);
									} else {
										
									}
								}
									}
								}
							}
							
						}
						
						// RestasyRedistribuyeElectricidad receives the planta and casilla being
						// left, after the item's rows are already blank.
						RestasyRedistribuyeElectricidad (plantamascercana, casillamascercana);
					}
				}
			}
		}
	}

	/// <summary>
	/// Unity calls this when the pointer presses over this object's collider. Nothing reacts during
	/// a visit or while TUTORIAL1VISTO is 0. Mode 4 appears in both lists below, so in mode 4 a
	/// single press can arm a drag and also register an item press.
	/// </summary>
	void OnMouseDown() {
		if (VariablesGlobales.VisitaActivada == true) {
			return;
		}
		if (VariablesGlobales.TUTORIAL1VISTO==0){
			return;
		}
		if (VariablesGlobales.mododejuego == 1 || VariablesGlobales.mododejuego == 12 || VariablesGlobales.mododejuego == 4) {
		
			// A drag is armed only when none is in progress and
			// contadordesactivaclickadossobreestanterias is exactly zero. Resetting
			// contadoractivacion restarts the one-frame wait in ActivaArrastre.
			if (clickedOn == false && VariablesGlobales.contadordesactivaclickadossobreestanterias == 0f) {
				clickadomousedown = true;
			
				contadoractivacion = 0;
			}
		}
		if (VariablesGlobales.mododejuego == 0 || VariablesGlobales.mododejuego == 15 || VariablesGlobales.mododejuego == 4) {
			// An item still counting build time ignores the press. This return comes after the
			// drag arming above, so it does not cancel an armed drag in mode 4.
			if (CONTADORtiempodecreacion > 0) {
			

				return;
			}
			ActivaPulsacionEstanteria ();
		}
				
			}

			/// <summary>
			/// Marks a press that Update turns into a panel open on mouse release. Each check
			/// recovers planta and casilla from the root object's name and refuses while column 12
			/// is above zero. A fixed display checks ornamentacion and, when refused, returns from
			/// the whole method before the second check. Items with esunacaja, esunapuerta or
			/// esunascensor never set the mark.
			/// </summary>
			void ActivaPulsacionEstanteria ()
			{
				if (esundisplayfijo == true) {
					VariablesGlobales.estanteriaactual = transform.root.gameObject.name;
					string textoplanta = VariablesGlobales.estanteriaactual.Substring (7, 2);
					string textocasilla = VariablesGlobales.estanteriaactual.Substring (10, 3);
				
					if (VariablesGlobales.ornamentacion [int.Parse (textoplanta), int.Parse (textocasilla), 12] > 0) {
						return;
					} else {
						//PULSANDO SOBRE LA ESTANTERIA
						activadapulsacionestanteria = true;
					}
				}
				if (tieneproductos == true || esundisplay == true) {
					VariablesGlobales.estanteriaactual = transform.root.gameObject.name;
					string textoplanta = VariablesGlobales.estanteriaactual.Substring (7, 2);
					string textocasilla = VariablesGlobales.estanteriaactual.Substring (10, 3);
				
					if (VariablesGlobales.estanterias [int.Parse (textoplanta), int.Parse (textocasilla), 12] > 0) {
						return;
					} else {
						if (esunacaja == true || esunapuerta == true || esunascensor == true) {
							//NO ES NECESARIO, YA QUE AL LLENARSE SE GENERA UN EFECTO EN LA PARED....
						} else {
							//PULSANDO SOBRE LA ESTANTERIA
							activadapulsacionestanteria = true;
						}
					}
				}
				
				
			}

			/// <summary>
			/// Recomputes this item's stock from the order table by counting rows of
			/// VariablesGlobales.pedidos whose column 7 equals IdEstanteria, so three such rows
			/// give 3. The count goes both to the shared cantidadactualgeneroestanteria and to
			/// column 8 of the row, and capacity from column 7 is copied alongside before
			/// ActualizaFuerzaMostrarGeneroComprado runs.
			/// </summary>
			void ActualizaEstanteriaAlmacen(){
		int conteo=0;
		for (int i = 0; i<VariablesGlobales.pedidosmaximos; i++){
			if(VariablesGlobales.pedidos[i,7]==IdEstanteria) conteo++;
		}
		VariablesGlobales.cantidadactualgeneroestanteria=conteo;
		VariablesGlobales.estanterias [plantamascercana,casillamascercana,8] = conteo;
		VariablesGlobales.capacidadactualestanteria=VariablesGlobales.estanterias [plantamascercana,casillamascercana,7];
					ActualizaFuerzaMostrarGeneroComprado();
			}

			/// <summary>
			/// Runs on a confirmed press from Update and clears the press flag first. A category 29
			/// row only refreshes its count and returns, without touching VelocidadJuego or
			/// mododejuego. Every other item calls VelocidadJuego(0) on LevelControl's
			/// moduloscomunes, switches mododejuego to 3, and publishes the id, planta and casilla
			/// parsed from its name. The flag raised afterwards tells the matching panel which data
			/// to load.
			/// </summary>
			void AbreMenuCompraGenero ()
			{
				activadapulsacionestanteria = false;
				
				VariablesGlobales.estanteriaactual = transform.root.gameObject.name;
				string textoplanta = VariablesGlobales.estanteriaactual.Substring (7, 2);
				string textocasilla = VariablesGlobales.estanteriaactual.Substring (10, 3);
				
				if (VariablesGlobales.estanterias [int.Parse (textoplanta), int.Parse (textocasilla), 4] == 29) {
			ActualizaEstanteriaAlmacen();
			return;
				}
				
				
				GameObject.Find ("LevelControl").GetComponent<moduloscomunes> ().VelocidadJuego (0);

				
				VariablesGlobales.mododejuego = 3;
				string textoid = VariablesGlobales.estanteriaactual.Substring (2, 4);
				VariablesGlobales.IdActualSeleccionado = int.Parse (textoid);
				VariablesGlobales.PlantaSeleccionada = int.Parse (textoplanta);
				VariablesGlobales.CasillaSeleccionada = int.Parse (textocasilla);
				int idactual = VariablesGlobales.estanterias [int.Parse (textoplanta), int.Parse (textocasilla), 0];
				// Display colours are columns 13 to 15 divided by 255. They are read through this
				// instance's plantamascercana and casillamascercana rather than the values parsed
				// from the name.
				if (esundisplay == true) {
					VariablesGlobales.actualizapaneldisplay = true;
					VariablesGlobales.textodisplay = TEXTO;
					VariablesGlobales.colordisplayR=VariablesGlobales.ornamentacion[plantamascercana, casillamascercana, 13]/255f;
					VariablesGlobales.colordisplayG=VariablesGlobales.ornamentacion[plantamascercana, casillamascercana, 14]/255f;
					VariablesGlobales.colordisplayB=VariablesGlobales.ornamentacion[plantamascercana, casillamascercana, 15]/255f;

				}else{
					if (esundisplayfijo==true) {
						VariablesGlobales.actualizapaneldisplaybloque = true;
						CargaTextoDisplaydeMatrizDisplays(IdEstanteria);
						Debug.Log("abre display con TEXTO: "+TEXTO);
						VariablesGlobales.textodisplay = TEXTO;
					} else {
						// For plain items the panel gets content, capacity, the pending quantity
						// from column 16, a purchase quantity of 1, category, type, brand and the
						// column 11 increment. A brand of -1 leaves comprasteunamarca as it was,
						// while any value from 0 up sets it to true.
						VariablesGlobales.cantidadactualgeneroestanteria=VariablesGlobales.estanterias [int.Parse (textoplanta), int.Parse (textocasilla), 8];
				VariablesGlobales.capacidadactualestanteria=VariablesGlobales.estanterias [int.Parse (textoplanta), int.Parse (textocasilla), 7];
				VariablesGlobales.cantidadactualgeneroestanteriapendiente=VariablesGlobales.estanterias [int.Parse (textoplanta), int.Parse (textocasilla), 16];
				VariablesGlobales.CantidadGeneroaComprar=1;
				
						Vector3 phonexyz = new Vector3 (0f, 0f, 0f);

				VariablesGlobales.CategoriaActual = VariablesGlobales.estanterias [int.Parse (textoplanta), int.Parse (textocasilla), 4];
				VariablesGlobales.TipodeGeneroActual= VariablesGlobales.estanterias [int.Parse (textoplanta), int.Parse (textocasilla), 5];
						VariablesGlobales.MarcaActual = VariablesGlobales.estanterias [int.Parse (textoplanta), int.Parse (textocasilla), 10];
				if (VariablesGlobales.MarcaActual > -1) {
							VariablesGlobales.comprasteunamarca = true;
						}
				
				VariablesGlobales.actualizapanelcomprargenero = true;
				
				VariablesGlobales.IncrementoGeneroaComprar = VariablesGlobales.estanterias [int.Parse (textoplanta), int.Parse (textocasilla), 11];
				}
			}
			}

				/// <summary>
				/// Returns one estanterias slot to the empty state by zeroing all 25 columns. A
				/// zero in column 0 is what the id scans in ActivaArrastre and the neighbour check
				/// in Update treat as a free slot. Column 19 ends at 0 here, whereas
				/// CreaElementoMatrizdelEscenario starts it at 1.
				/// </summary>
				public static void VaciaElementoMatrizdelEscenario (int planta, int elemento)
		{
				VariablesGlobales.estanterias [planta, elemento, 0] = 0;	//id actualito
				VariablesGlobales.estanterias [planta, elemento, 1] = 0;	//planta
				VariablesGlobales.estanterias [planta, elemento, 2] = 0;	//elemento identificador de ese bloque 0 bloque 1 el piso 2 la pared antes planta (no sirve para nada en muktijugador)
				VariablesGlobales.estanterias [planta, elemento, 3] = 0;	//item
				VariablesGlobales.estanterias [planta, elemento, 4] = 0;	//categoria
				VariablesGlobales.estanterias [planta, elemento, 5] = 0;	//tipo
				VariablesGlobales.estanterias [planta, elemento, 6] = 0;	//casillas
				VariablesGlobales.estanterias [planta, elemento, 7] = 0;	//capacidad
				VariablesGlobales.estanterias [planta, elemento, 8] = 0;	//contenidoactual
				VariablesGlobales.estanterias [planta, elemento, 9] = 0;	//precio
				VariablesGlobales.estanterias [planta, elemento, 10] = 0;	//marca
				VariablesGlobales.estanterias [planta, elemento, 11] = 0;	//incremento de porcentaje de llenado
				VariablesGlobales.estanterias [planta, elemento, 12] = 0;	//tiempo de creacion de una nueva
				VariablesGlobales.estanterias [planta, elemento, 13] = 0;
				VariablesGlobales.estanterias [planta, elemento, 14] = 0;
				VariablesGlobales.estanterias [planta, elemento, 15] = 0;
				VariablesGlobales.estanterias [planta, elemento, 16] = 0;
				VariablesGlobales.estanterias [planta, elemento, 17] = 0;
				VariablesGlobales.estanterias [planta, elemento, 18] = 0;
				VariablesGlobales.estanterias [planta, elemento, 19] = 0;	//si esta libre la estanteria o caja (es donde se almacenaran los productos)esta libre 1 si esta llena 0
				VariablesGlobales.estanterias [planta, elemento, 20] = 0;	//es usado para saber los niuveles del efecto anteriormente considerado neveldestino
				VariablesGlobales.estanterias [planta, elemento, 21] = 0;	//se usa para saber si el nivel de infestacion, fuego etc esta actualmente al 100%
				VariablesGlobales.estanterias [planta, elemento, 22] = 0;	//es usado para almacenar la capacidad actual originaria de la estanteria y que no se vea cadenciada por los efectos de fuego quet ray
				VariablesGlobales.estanterias [planta, elemento, 23] = 0;	//dejado libre para usarlo
				VariablesGlobales.estanterias [planta, elemento, 24] = 0;	//dejado libre para usarlo
		}

		/// <summary>
		/// Writes a complete estanterias slot in one call, overwriting whatever was there without
		/// checking that it was free. Columns 1 and 2 repeat the planta and slot index passed in,
		/// evolution values and the three extra data go to columns 13 to 17, and columns 18 and 20
		/// to 24 start at zero. Being static, it needs no instance.
		/// </summary>
		public static void CreaElementoMatrizdelEscenario (int planta, int elemento, int idactualito, int item, int categoria, int tipogenero, int casillas, int capacidad, int contenidoactual, int precio, int marca, int incrementoporcentaje, int tiempodecreacion, int evolucionactual, int evolucionmaxima, int dato9, int dato10, int dato11)
		{
				VariablesGlobales.estanterias [planta, elemento, 0] = idactualito;	//id actualito
				VariablesGlobales.estanterias [planta, elemento, 1] = planta;	//planta
				VariablesGlobales.estanterias [planta, elemento, 2] = elemento;	//elemento identificador de ese bloque 0 bloque 1 el piso 2 la pared (antes planta)
				VariablesGlobales.estanterias [planta, elemento, 3] = item;	//item
				VariablesGlobales.estanterias [planta, elemento, 4] = categoria;	//categoria
				VariablesGlobales.estanterias [planta, elemento, 5] = tipogenero;	//tipo
				VariablesGlobales.estanterias [planta, elemento, 6] = casillas;	//casillas
				VariablesGlobales.estanterias [planta, elemento, 7] = capacidad;	//capacidad
				VariablesGlobales.estanterias [planta, elemento, 8] = contenidoactual;	//contenidoactual
				VariablesGlobales.estanterias [planta, elemento, 9] = precio;	//precio
				VariablesGlobales.estanterias [planta, elemento, 10] = marca;	//marca
				VariablesGlobales.estanterias [planta, elemento, 11] = incrementoporcentaje;	//incremento de porcentaje de llenado
				VariablesGlobales.estanterias [planta, elemento, 12] = tiempodecreacion;	//tiempo de creacion de una nueva
				VariablesGlobales.estanterias [planta, elemento, 13] = evolucionactual;
				VariablesGlobales.estanterias [planta, elemento, 14] = evolucionmaxima;
				VariablesGlobales.estanterias [planta, elemento, 15] = dato9;
				VariablesGlobales.estanterias [planta, elemento, 16] = dato10;
				VariablesGlobales.estanterias [planta, elemento, 17] = dato11;
				VariablesGlobales.estanterias [planta, elemento, 18] = 0;
				VariablesGlobales.estanterias [planta, elemento, 19] = 1;	//si esta libre la estanteria o caja (es donde se almacenaran los productos)esta libre 1 si esta llena 0
				VariablesGlobales.estanterias [planta, elemento, 20] = 0;	//es usado para saber los niuveles del efecto anteriormente considerado neveldestino
				VariablesGlobales.estanterias [planta, elemento, 21] = 0;	//se usa para saber si el nivel de infestacion, fuego etc esta actualmente al 100%
				VariablesGlobales.estanterias [planta, elemento, 22] = 0;	//es usado para almacenar la capacidad actual originaria de la estanteria y que no se vea cadenciada por los efectos de fuego quet ray
				VariablesGlobales.estanterias [planta, elemento, 23] = 0;	//dejado libre para usarlo
				VariablesGlobales.estanterias [planta, elemento, 24] = 0;	//dejado libre para usarlo
		}

		/// <summary>
		/// Performs the same clearing as VaciaElementoMatrizdelEscenario on the puertadeentrada
		/// matrix, which has one row per casilla and no planta dimension. Callers run it once for
		/// every casilla the item spans.
		/// </summary>
		public static void VaciaElementoPuertadeEntradaMatrizdelEscenario (int elemento)
		{
				VariablesGlobales.puertadeentrada [elemento, 0] = 0;	//id actualito
				VariablesGlobales.puertadeentrada [elemento, 1] = 0;	//planta
				VariablesGlobales.puertadeentrada [elemento, 2] = 0;	//elemento identificador de ese bloque 0 bloque 1 el piso 2 la pared antes planta (no sirve para nada en muktijugador)
				VariablesGlobales.puertadeentrada [elemento, 3] = 0;	//item
				VariablesGlobales.puertadeentrada [elemento, 4] = 0;	//categoria
				VariablesGlobales.puertadeentrada [elemento, 5] = 0;	//tipo
				VariablesGlobales.puertadeentrada [elemento, 6] = 0;	//casillas
				VariablesGlobales.puertadeentrada [elemento, 7] = 0;	//capacidad
				VariablesGlobales.puertadeentrada [elemento, 8] = 0;	//contenidoactual
				VariablesGlobales.puertadeentrada [elemento, 9] = 0;	//precio
				VariablesGlobales.puertadeentrada [elemento, 10] = 0;	//marca
				VariablesGlobales.puertadeentrada [elemento, 11] = 0;	//incremento de porcentaje de llenado
				VariablesGlobales.puertadeentrada [elemento, 12] = 0;	//tiempo de creacion de una nueva
				VariablesGlobales.puertadeentrada [elemento, 13] = 0;
				VariablesGlobales.puertadeentrada [elemento, 14] = 0;
				VariablesGlobales.puertadeentrada [elemento, 15] = 0;
				VariablesGlobales.puertadeentrada [elemento, 16] = 0;
				VariablesGlobales.puertadeentrada [elemento, 17] = 0;
				VariablesGlobales.puertadeentrada [elemento, 18] = 0;
				VariablesGlobales.puertadeentrada [elemento, 19] = 0;	//si esta libre la estanteria o caja (es donde se almacenaran los productos)esta libre 1 si esta llena 0
				VariablesGlobales.puertadeentrada [elemento, 20] = 0;	//es usado para saber los niuveles del efecto anteriormente considerado neveldestino
				VariablesGlobales.puertadeentrada [elemento, 21] = 0;	//se usa para saber si el nivel de infestacion, fuego etc esta actualmente al 100%
				VariablesGlobales.puertadeentrada [elemento, 22] = 0;	//es usado para almacenar la capacidad actual originaria de la estanteria y que no se vea cadenciada por los efectos de fuego quet ray
				VariablesGlobales.puertadeentrada [elemento, 23] = 0;	//dejado libre para usarlo
				VariablesGlobales.puertadeentrada [elemento, 24] = 0;	//dejado libre para usarlo
		}
}
