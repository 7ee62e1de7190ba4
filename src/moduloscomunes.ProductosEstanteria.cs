/*
 * Shows how full a shelf is by switching the numbered slot objects of a shelf prefab on and off.
 * CargaElementosGraficosEstanteria must run first, because it clears and then caches the slot
 * children "10" to "100" and their optional B, C and D layers in shared fields. It loads only as
 * many slots as VariablesGlobales.CapacidadEstanteriaActualSeleccionado allows.
 * ActivaDesactivaProducto then walks the slots in steps of ten percent, passing each one either to
 * ActivaProducto, which shows it and paints it from the current product row, or to
 * DesActivaProducto, which hides it. DesactivaTodoslosProductos hides every cached slot, and in
 * category 6 hiding means destroying the matching A10 to A100 object instead.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public partial class moduloscomunes : MonoBehaviour {
	/// <summary>
	/// Every cached slot is reset to null before anything else, so slots from a previous prefab or
	/// a larger capacity never survive a reload; for categories 22, 23 and 26 the method ends with
	/// all of them still null. A non-null Objeto replaces ItemPrefab, while a null one reuses the
	/// prefab kept from an earlier call.
	/// </summary>
	public void CargaElementosGraficosEstanteria (GameObject Objeto = null)
	{
		p10 = null;
		p20 = null;
		p30 = null;
		p40 = null;
		p50 = null;
		p60 = null;
		p70 = null;
		p80 = null;
		p90 = null;
		p100 = null;

		p10B = null;
		p20B = null;
		p30B = null;
		p40B = null;
		p50B = null;
		p60B = null;
		p70B = null;
		p80B = null;
		p90B = null;
		p100B = null;

		p10C = null;
		p20C = null;
		p30C = null;
		p40C = null;
		p50C = null;
		p60C = null;
		p70C = null;
		p80C = null;
		p90C = null;
		p100C = null;

		p10D = null;
		p20D = null;
		p30D = null;
		p40D = null;
		p50D = null;
		p60D = null;
		p70D = null;
		p80D = null;
		p90D = null;
		p100D = null;

		if (VariablesGlobales.CategoriaActual != 22 && VariablesGlobales.CategoriaActual != 23 && VariablesGlobales.CategoriaActual != 26) {
		if (Objeto != null) {
			ItemPrefab = Objeto;
		}

		if (ItemPrefab != null) {
				// Slots 10 to 50 are read with no null check, so the prefab needs those five
				// children. Higher slots load only when capacity exceeds 5 through 9: for example,
				// a capacity of 7 loads 60 and 70 and leaves 80, 90 and 100 null.
				p10 = ItemPrefab.transform.FindChild ("10").gameObject;
				p20 = ItemPrefab.transform.FindChild ("20").gameObject;
				p30 = ItemPrefab.transform.FindChild ("30").gameObject;
				p40 = ItemPrefab.transform.FindChild ("40").gameObject; 
				p50 = ItemPrefab.transform.FindChild ("50").gameObject;
				if (VariablesGlobales.CapacidadEstanteriaActualSeleccionado > 5) {
					p60 = ItemPrefab.transform.FindChild ("60").gameObject;
				}
				if (VariablesGlobales.CapacidadEstanteriaActualSeleccionado > 6) {
					p70 = ItemPrefab.transform.FindChild ("70").gameObject;
				}
				if (VariablesGlobales.CapacidadEstanteriaActualSeleccionado > 7) {
					p80 = ItemPrefab.transform.FindChild ("80").gameObject;
				}
				if (VariablesGlobales.CapacidadEstanteriaActualSeleccionado > 8) {
					p90 = ItemPrefab.transform.FindChild ("90").gameObject;
				}
				if (VariablesGlobales.CapacidadEstanteriaActualSeleccionado > 9) {
					p100 = ItemPrefab.transform.FindChild ("100").gameObject;
				}
			
				// The B layers are optional, and a missing child leaves its field null, which the
				// showing and hiding code tests before use. The guards on slots 60 to 100 repeat
				// the capacity checks above, so those slots are only read here when they were
				// actually loaded.
				t10B = p10.transform.FindChild ("10B");
				if (t10B != null) {
					p10B = t10B.gameObject;
				}
				t20B = p20.transform.FindChild ("20B"); 
				if (t20B != null) {
					p20B = t20B.gameObject;
				}
				t30B = p30.transform.FindChild ("30B"); 
				if (t30B != null) {
					p30B = t30B.gameObject;
				}
				t40B = p40.transform.FindChild ("40B"); 
				if (t40B != null) {
					p40B = t40B.gameObject;
				}
				t50B = p50.transform.FindChild ("50B"); 
				if (t50B != null) {
					p50B = t50B.gameObject; 
				}
				if (VariablesGlobales.CapacidadEstanteriaActualSeleccionado > 5) {
					t60B = p60.transform.FindChild ("60B");
					if (t60B != null) {
						p60B = t60B.gameObject;
					}
				}
				if (VariablesGlobales.CapacidadEstanteriaActualSeleccionado > 6) {
					t70B = p70.transform.FindChild ("70B");
					if (t70B != null) {
						p70B = t70B.gameObject;
					}
				}
				if (VariablesGlobales.CapacidadEstanteriaActualSeleccionado > 7) {
					t80B = p80.transform.FindChild ("80B");
					if (t80B != null) {
						p80B = t80B.gameObject;
					}
				}
				if (VariablesGlobales.CapacidadEstanteriaActualSeleccionado > 8) {
					t90B = p90.transform.FindChild ("90B");
					if (t90B != null) {
						p90B = t90B.gameObject;
					}
				}
				if (VariablesGlobales.CapacidadEstanteriaActualSeleccionado > 9) {
					t100B = p100.transform.FindChild ("100B");
					if (t100B != null) {
						p100B = t100B.gameObject;
					}
				}
				t10C = p10.transform.FindChild ("10C"); 
				if (t10C != null) {
					p10C = t10C.gameObject;
				}
				t20C = p20.transform.FindChild ("20C"); 
				if (t20C != null) {
					p20C = t20C.gameObject;
				}
				t30C = p30.transform.FindChild ("30C"); 
				if (t30C != null) {
					p30C = t30C.gameObject;
				}
				t40C = p40.transform.FindChild ("40C");
				if (t40C != null) {
					p40C = t40C.gameObject;
				}
				t50C = p50.transform.FindChild ("50C"); 
				if (t50C != null) {
					p50C = t50C.gameObject;
				}
				if (VariablesGlobales.CapacidadEstanteriaActualSeleccionado > 5) {
					t60C = p60.transform.FindChild ("60C");
					if (t60C != null) {
						p60C = t60C.gameObject;
					}
				}
				if (VariablesGlobales.CapacidadEstanteriaActualSeleccionado > 6) {
					t70C = p70.transform.FindChild ("70C");
					if (t70C != null) {
						p70C = t70C.gameObject;
					}
				}
				if (VariablesGlobales.CapacidadEstanteriaActualSeleccionado > 7) {
					t80C = p80.transform.FindChild ("80C");
					if (t80C != null) {
						p80C = t80C.gameObject;
					}
				}
				if (VariablesGlobales.CapacidadEstanteriaActualSeleccionado > 8) {
					t90C = p90.transform.FindChild ("90C");
					if (t90C != null) {
						p90C = t90C.gameObject;
					}
				}
				if (VariablesGlobales.CapacidadEstanteriaActualSeleccionado > 9) {
					t100C = p100.transform.FindChild ("100C");
					if (t100C != null) {
						p100C = t100C.gameObject;
					}
				}
				// Each D layer is later passed to ActivaProducto as its fourth object, which for a
				// real product gets only a sprite from product column 9 and never a tint.
				t10D = p10.transform.FindChild ("10D"); 
				if (t10D != null) {
					p10D = t10D.gameObject;
				}
				t20D = p20.transform.FindChild ("20D"); 
				if (t20D != null) {
					p20D = t20D.gameObject;
				}
				t30D = p30.transform.FindChild ("30D"); 
				if (t30D != null) {
					p30D = t30D.gameObject;
				}
				t40D = p40.transform.FindChild ("40D"); 
				if (t40D != null) {
					p40D = t40D.gameObject;
				}
				t50D = p50.transform.FindChild ("50D"); 
				if (t50D != null) {
					p50D = t50D.gameObject;
				}
				if (VariablesGlobales.CapacidadEstanteriaActualSeleccionado > 5) {
					t60D = p60.transform.FindChild ("60D");
					if (t60D != null) {
						p60D = t60D.gameObject;
					}
				}
				if (VariablesGlobales.CapacidadEstanteriaActualSeleccionado > 6) {
					t70D = p70.transform.FindChild ("70D");
					if (t70D != null) {
						p70D = t70D.gameObject; 
					}
				}
				if (VariablesGlobales.CapacidadEstanteriaActualSeleccionado > 7) {
					t80D = p80.transform.FindChild ("80D");
					if (t80D != null) {
						p80D = t80D.gameObject; 
					}
				}
				if (VariablesGlobales.CapacidadEstanteriaActualSeleccionado > 8) {
					t90D = p90.transform.FindChild ("90D");
					if (t90D != null) {
						p90D = t90D.gameObject;
					}
				}
				if (VariablesGlobales.CapacidadEstanteriaActualSeleccionado > 9) {
					t100D = p100.transform.FindChild ("100D");
					if (t100D != null) {
						p100D = t100D.gameObject;
					}
				}
				logo = ItemPrefab.transform.FindChild ("LOGO").gameObject;  // Obtiene el logo
			
			
			}
	}
	}


	
	/// <summary>
	/// porcenti is the fill level in percent: every slot whose threshold (10, 20 … 100) it reaches
	/// is shown, and the rest go to DesActivaProducto, which only hides them when porcenti &gt;=
	/// porcentifinal. For example, porcenti 35 with porcentifinal 0 shows 10, 20 and 30 and hides
	/// 40, 50 and any higher loaded slot. With porcentifinal 40, the same call shows 10 to 30 and
	/// hides nothing.
	/// </summary>
	private void ActivaDesactivaProducto (float porcenti, float porcentifinal)
	{
		// ActivaProducto is called without plant and element, so it reads the shelf entry from the
		// planta and elemento fields left by the last call that set them.
		if (porcenti >= 10f) {
			ActivaProducto(p10,p10B, p10C, p10D, porcenti);
		} else {
			// The layers are passed one by one; in category 6 only the names 10 to 100 match a
			// destroy case, so for the B, C and D layers DesActivaProducto does nothing there.
			DesActivaProducto(p10,porcenti, porcentifinal);
			if (p10B != null) {
				DesActivaProducto(p10B,porcenti, porcentifinal);
			}
			if (p10C != null) {
				DesActivaProducto(p10C,porcenti, porcentifinal);
			}
			if (p10D != null) {
				DesActivaProducto(p10D,porcenti, porcentifinal);
			}
		}
		if (porcenti >= 20f) {
			ActivaProducto(p20,p20B, p20C, p20D, porcenti);
		} else {
			DesActivaProducto(p20,porcenti, porcentifinal);
			if (p20B != null) {
				DesActivaProducto(p20B,porcenti, porcentifinal);
			}
			if (p20C != null) {
				DesActivaProducto(p20C,porcenti, porcentifinal);
			}
			if (p20D != null) {
				DesActivaProducto(p20D,porcenti, porcentifinal);
			}
		}
		if (porcenti >= 30f) {
			ActivaProducto(p30,p30B, p30C, p30D, porcenti);
		} else {
			DesActivaProducto(p30,porcenti, porcentifinal);
			if (p30B != null) {
				DesActivaProducto(p30B,porcenti, porcentifinal);
			}
			if (p30C != null) {
				DesActivaProducto(p30C,porcenti, porcentifinal);
			}
			if (p30D != null) {
				DesActivaProducto(p30D,porcenti, porcentifinal);
			}
		}
		if (porcenti >= 40f) {
			ActivaProducto(p40,p40B, p40C, p40D,porcenti);
		} else {
			DesActivaProducto(p40,porcenti, porcentifinal);
			if (p40B != null) {
				DesActivaProducto(p40B,porcenti, porcentifinal);
			}
			if (p40C != null) {
				DesActivaProducto(p40C,porcenti, porcentifinal);
			}
			if (p40D != null) {
				DesActivaProducto(p40D,porcenti, porcentifinal);
			}
		}
		if (porcenti >= 50f) {
			ActivaProducto(p50,p50B, p50C, p50D, porcenti);
		} else {
			DesActivaProducto(p50,porcenti, porcentifinal);
			if (p50B != null) {
				DesActivaProducto(p50B,porcenti, porcentifinal);
			}
			if (p50C != null) {
				DesActivaProducto(p50C,porcenti, porcentifinal);
			}
			if (p50D != null) {
				DesActivaProducto(p50D,porcenti, porcentifinal);
			}
		}

		// From 60 upward, each slot is gated by capacity, and the method returns at the first slot
		// the shelf cannot hold. With capacity 5 it stops here, so p60 to p100, which the loader
		// left null, are never touched.
		if (VariablesGlobales.CapacidadEstanteriaActualSeleccionado >= 6) {
			if (porcenti >= 60f) {
				ActivaProducto (p60,p60B, p60C, p60D, porcenti);
			} else {
				DesActivaProducto (p60, porcenti, porcentifinal);
				if (p60B != null) {
					DesActivaProducto(p60B,porcenti, porcentifinal);
				}
				if (p60C != null) {
					DesActivaProducto(p60C,porcenti, porcentifinal);
				}
				if (p60D != null) {
					DesActivaProducto(p60D,porcenti, porcentifinal);
				}
			}
		} else {
			return;
		}


		// A capacity of 6 returns here after handling slot 60, and each later block stops the next
		// capacity in the same way.
		if (VariablesGlobales.CapacidadEstanteriaActualSeleccionado >= 7) {
			if (porcenti >= 70f) {
				ActivaProducto (p70,p70B, p70C, p70D, porcenti);
			} else {
				DesActivaProducto (p70, porcenti, porcentifinal);
				if (p70B != null) {
					DesActivaProducto(p70B,porcenti, porcentifinal);
				}
				if (p70C != null) {
					DesActivaProducto(p70C,porcenti, porcentifinal);
				}
				if (p70D != null) {
					DesActivaProducto(p70D,porcenti, porcentifinal);
				}
			}
		} else {
			return;
		}


		if (VariablesGlobales.CapacidadEstanteriaActualSeleccionado >= 8) {
			if (porcenti >= 80f) {
				ActivaProducto (p80,p80B, p80C, p80D, porcenti);
			} else {
				DesActivaProducto (p80, porcenti, porcentifinal);
				if (p80B != null) {
					DesActivaProducto(p80B,porcenti, porcentifinal);
				}
				if (p80C != null) {
					DesActivaProducto(p80C,porcenti, porcentifinal);
				}
				if (p80D != null) {
					DesActivaProducto(p80D,porcenti, porcentifinal);
				}
			}
		} else {
			return;
		}


		if (VariablesGlobales.CapacidadEstanteriaActualSeleccionado >= 9) {
			if (porcenti >= 90f) {
				ActivaProducto (p90,p90B, p90C, p90D, porcenti);
			} else {
				DesActivaProducto (p90, porcenti, porcentifinal);
				if (p90B != null) {
					DesActivaProducto(p90B,porcenti, porcentifinal);
				}
				if (p90C != null) {
					DesActivaProducto(p90C,porcenti, porcentifinal);
				}
				if (p90D != null) {
					DesActivaProducto(p90D,porcenti, porcentifinal);
				}
			}
		} else {
			return;
		}


		// Only a capacity of 10 or more reaches slot 100, which is shown only when porcenti is 100
		// or above.
		if (VariablesGlobales.CapacidadEstanteriaActualSeleccionado >= 10) {
			if (porcenti >= 100f) {
				ActivaProducto (p100,p100B, p100C, p100D, porcenti);
			} else {
				DesActivaProducto (p100, porcenti, porcentifinal);
				if (p100B != null) {
					DesActivaProducto(p100B,porcenti, porcentifinal);
				}
				if (p100C != null) {
					DesActivaProducto(p100C,porcenti, porcentifinal);
				}
				if (p100D != null) {
					DesActivaProducto(p100D,porcenti, porcentifinal);
				}
			}
		} else {
			return;
		}
	}

	/// <summary>
	/// Forgets the A10 to A100 objects that DesActivaProducto destroys in category 6; it only
	/// clears the fields and destroys nothing itself.
	/// </summary>
	public void InicializaVariablesPeces ()
	{
		A10 = null;
		A20 = null;
		A30 = null;
		A40 = null;
		A50 = null;
		A60 = null;
		A70 = null;
		A80 = null;
		A90 = null;
		A100 = null;
	}

	/// <summary>
	/// Passes 0 as both percentages, which always satisfies the porcenti &gt;= porcentifinal test
	/// in DesActivaProducto, so every cached slot and layer is hidden. Fields the loader left null,
	/// such as slots beyond the capacity or missing layers, are skipped. In category 6 this
	/// destroys the A objects of the main slots instead of hiding anything.
	/// </summary>
	private void DesactivaTodoslosProductos ()
	{
		
		float porcenti = 0f; // 0 para desactivarlos
		if (p10 != null) {
			DesActivaProducto (p10, porcenti, 0f);
		}
		if (p10B != null) {
			DesActivaProducto (p10B, porcenti, 0f);
		}
		if (p10C != null) {
			DesActivaProducto (p10C, porcenti, 0f);
		}
		if (p10D != null) {
			DesActivaProducto (p10D, porcenti, 0f);
		}

		if (p20 != null) {
			DesActivaProducto (p20, porcenti, 0f);
		}
		if (p20B != null) {
			DesActivaProducto (p20B, porcenti, 0f);
		}
		if (p20C != null) {
			DesActivaProducto (p20C, porcenti, 0f);
		}
		if (p20D != null) {
			DesActivaProducto (p20D, porcenti, 0f);
		}

		if (p30 != null) {
			DesActivaProducto (p30, porcenti, 0f);
		}
		if (p30B != null) {
			DesActivaProducto (p30B, porcenti, 0f);
		}
		if (p30C != null) {
			DesActivaProducto (p30C, porcenti, 0f);
		}
		if (p30D != null) {
			DesActivaProducto (p30D, porcenti, 0f);
		}

		if (p40 != null) {
			DesActivaProducto (p40, porcenti, 0f);
		}
		if (p40B != null) {
			DesActivaProducto (p40B, porcenti, 0f);
		}
		if (p40C != null) {
			DesActivaProducto (p40C, porcenti, 0f);
		}
		if (p40D != null) {
			DesActivaProducto (p40D, porcenti, 0f);
		}

		if (p50 != null) {
			DesActivaProducto (p50, porcenti, 0f);
		}
		if (p50B != null) {
			DesActivaProducto (p50B, porcenti, 0f);
		}
		if (p50C != null) {
			DesActivaProducto (p50C, porcenti, 0f);
		}
		if (p50D != null) {
			DesActivaProducto (p50D, porcenti, 0f);
		}

		if (p60 != null) {
			DesActivaProducto (p60, porcenti, 0f);
		}
		if (p60B != null) {
			DesActivaProducto (p60B, porcenti, 0f);
		}
		if (p60C != null) {
			DesActivaProducto (p60C, porcenti, 0f);
		}
		if (p60D != null) {
			DesActivaProducto (p60D, porcenti, 0f);
		}

		if (p70 != null) {
			DesActivaProducto (p70, porcenti, 0f);
		}
		if (p70B != null) {
			DesActivaProducto (p70B, porcenti, 0f);
		}
		if (p70C != null) {
			DesActivaProducto (p70C, porcenti, 0f);
		}
		if (p70D != null) {
			DesActivaProducto (p70D, porcenti, 0f);
		}

		if (p80 != null) {
			DesActivaProducto (p80, porcenti, 0f);
		}
		if (p80B != null) {
			DesActivaProducto (p80B, porcenti, 0f);
		}
		if (p80C != null) {
			DesActivaProducto (p80C, porcenti, 0f);
		}
		if (p80D != null) {
			DesActivaProducto (p80D, porcenti, 0f);
		}

		if (p90 != null) {
			DesActivaProducto (p90, porcenti, 0f);
		}
		if (p90B != null) {
			DesActivaProducto (p90B, porcenti, 0f);
		}
		if (p90C != null) {
			DesActivaProducto (p90C, porcenti, 0f);
		}
		if (p90D != null) {
			DesActivaProducto (p90D, porcenti, 0f);
		}

		if (p100 != null) {
			DesActivaProducto (p100, porcenti, 0f);
		}
		if (p100B != null) {
			DesActivaProducto (p100B, porcenti, 0f);
		}
		if (p100C != null) {
			DesActivaProducto (p100C, porcenti, 0f);
		}
		if (p100D != null) {
			DesActivaProducto (p100D, porcenti, 0f);
		}
	}

	/// <summary>
	/// Shows a slot and paints it from the current product, but only when objeto is non-null and
	/// not yet active in the hierarchy, so calling it again for a visible slot changes nothing.
	/// plant and element, when not -1, are stored into the planta and elemento fields and so also
	/// apply to later calls that omit them.
	/// </summary>
	private void ActivaProducto (GameObject objeto, GameObject objeto2, GameObject objeto3, GameObject objeto4, float porcenti, int plant = -1, int element = -1)
	{
		if (VariablesGlobales.CategoriaActual == 6) { // Por ahora es el único que no quiero que se generen elementos
			return;
		}

		if (objeto != null) {
			if (objeto.activeInHierarchy == false) { 
					objeto.SetActive (true);
					// Actualiza el sprite de acuerdo con el catálogo de sprites
					actualizapiezaderopa = false;
					if(plant != -1){
						planta = plant;
					}
					if(element != -1){
						elemento = element;
					}
					// Column 3 of the shelf entry holds the model passed to
					// CompruebaArticuloRealenEstanteria. Only when that returns true is the
					// product sprite loaded from the Resources path NombreMarcaActual, a slash,
					// then ImagenProductoActual.
					int modelo = VariablesGlobales.estanterias[planta,elemento,3];
					bool prod_real = CompruebaArticuloRealenEstanteria(modelo);
					if(prod_real == true){
						actualizapiezaderopa = true;
						
						PRODUCTOSprite = Resources.Load<Sprite>(VariablesGlobales.NombreMarcaActual+"/"+VariablesGlobales.ImagenProductoActual);
						
					}
					
					// When the check fails, the main sprite stays as it was and only the tint
					// below changes.
					if (actualizapiezaderopa) {
						objeto.GetComponent<SpriteRenderer> ().sprite = PRODUCTOSprite;
					}
					// Actualiza el color del sprite
					float r = float.Parse (VariablesGlobales.productos [VariablesGlobales.ProductoActual, 5]);
					// Columns 5, 6 and 7 of the product row hold 0-255 color channels as text, and
					// dividing by 255 maps them to Unity's 0-1 range. For example, "255", "128"
					// and "0" give about (1, 0.502, 0).
					r /= 255F;
					float g = float.Parse (VariablesGlobales.productos [VariablesGlobales.ProductoActual, 6]);
					g /= 255F;
					float b = float.Parse (VariablesGlobales.productos [VariablesGlobales.ProductoActual, 7]);
					b /= 255F;
					
					// Category 29 keeps the main sprite's existing color, although its B and C
					// layers are still tinted in the branch for products that are not real.
					if (VariablesGlobales.CategoriaActual != 29) {
						objeto.GetComponent<SpriteRenderer> ().color = new Color (r, g, b, 255f);
					}
					
					// A real product gives each layer its own art. The B layer uses columns 10 to
					// 13 (sprite name, then red, green and blue), the C layer uses columns 14 to
					// 17, and the D layer uses only the sprite named in column 9.
					if (actualizapiezaderopa) {
						if (objeto2 != null) {
							objeto2.SetActive (true);
							
							// An empty sprite name sets the layer's sprite to null rather than
							// keeping the previous one, while the layer itself stays active.
							if (VariablesGlobales.productos [VariablesGlobales.ProductoActual, 10] != string.Empty) {
								PRODUCTOSprite2 = Resources.Load < Sprite > (VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.productos [VariablesGlobales.ProductoActual, 10]);
								objeto2.GetComponent<SpriteRenderer> ().sprite = PRODUCTOSprite2;
								float r1 = float.Parse (VariablesGlobales.productos [VariablesGlobales.ProductoActual, 11]);
								r1 /= 255F;
								float g1 = float.Parse (VariablesGlobales.productos [VariablesGlobales.ProductoActual, 12]);
								g1 /= 255F;
								float b1 = float.Parse (VariablesGlobales.productos [VariablesGlobales.ProductoActual, 13]);
								b1 /= 255F;
								objeto2.GetComponent<SpriteRenderer> ().color = new Color (r1, g1, b1, 255f);
							} else {
								PRODUCTOSprite2 = null;
								objeto2.GetComponent<SpriteRenderer> ().sprite = PRODUCTOSprite2;
							}
						}
						if (objeto3 != null) {
							objeto3.SetActive (true); 
							if (VariablesGlobales.productos [VariablesGlobales.ProductoActual, 14] != string.Empty) {
								PRODUCTOSprite3 = Resources.Load < Sprite > (VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.productos [VariablesGlobales.ProductoActual, 14]);
								objeto3.GetComponent<SpriteRenderer> ().sprite = PRODUCTOSprite3;
								float r2 = float.Parse (VariablesGlobales.productos [VariablesGlobales.ProductoActual, 15]);
								r2 /= 255F;
								float g2 = float.Parse (VariablesGlobales.productos [VariablesGlobales.ProductoActual, 16]);
								g2 /= 255F;
								float b2 = float.Parse (VariablesGlobales.productos [VariablesGlobales.ProductoActual, 17]);
								b2 /= 255F;
								objeto3.GetComponent<SpriteRenderer> ().color = new Color (r2, g2, b2, 255f);
							} else {
								PRODUCTOSprite3 = null;
								objeto3.GetComponent<SpriteRenderer> ().sprite = PRODUCTOSprite3;
							}
						}
						if (objeto4 != null) {
							objeto4.SetActive (true); // Logo
							if (VariablesGlobales.productos [VariablesGlobales.ProductoActual, 9] != string.Empty) {
								PRODUCTOSprite4 = Resources.Load < Sprite > (VariablesGlobales.NombreMarcaActual + "/" + VariablesGlobales.productos [VariablesGlobales.ProductoActual, 9]);
								objeto4.GetComponent<SpriteRenderer> ().sprite = PRODUCTOSprite4;
							} else {
								PRODUCTOSprite4 = null;
								objeto4.GetComponent<SpriteRenderer> ().sprite = PRODUCTOSprite4;
							}
						}
					} else {
						// Without a real product, the B and C layers reuse the main slot's tint
						// from columns 5 to 7 and keep their current sprites, while the D layer is
						// only switched on.
						if (objeto2 != null) {
							objeto2.SetActive (true);
							objeto2.GetComponent<SpriteRenderer> ().color = new Color (r, g, b, 255f);
						}
						if (objeto3 != null) {
							objeto3.SetActive (true); 
							objeto3.GetComponent<SpriteRenderer> ().color = new Color (r, g, b, 255f);
						}
						if (objeto4 != null) {
							objeto4.SetActive (true); // Logo
						}
					}
			}
		}
	}

	/// <summary>
	/// Does nothing unless porcenti has reached porcentifinal. For example, porcenti 30 with
	/// porcentifinal 50 leaves the slot as it is, while 60 with 50 hides or destroys it.
	/// </summary>
	private void DesActivaProducto (GameObject objeto, float porcenti, float porcentifinal)
	{
		if (porcenti >= porcentifinal) {
			// In category 6, slots are not hidden. Instead, the object name prefixed with "p"
			// picks the matching A field to destroy, so a slot named 40 destroys A40, and names
			// that match no case do nothing.
			if (VariablesGlobales.CategoriaActual == 6) {
				switch ("p" + objeto.name) {
				case "p10":
					if (A10 != null) {
						Destroy (A10);
					}
					break;
				case "p20":
					if (A20 != null) {
						Destroy (A20);
					}
					break;
				case "p30":
					if (A30 != null) {
						Destroy (A30);
					}
					break;
				case "p40":
					if (A40 != null) {
						Destroy (A40);
					}
					break;
				case "p50":
					if (A50 != null) {
						Destroy (A50);
					}
					break;
				case "p60":
					if (A60 != null) {
						Destroy (A60);
					}
					break;
				case "p70":
					if (A70 != null) {
						Destroy (A70);
					}
					break;
				case "p80":
					if (A80 != null) {
						Destroy (A80);
					}
					break;
				case "p90":
					if (A90 != null) {
						Destroy (A90);
					}
					break;
				case "p100":
					if (A100 != null) {
						Destroy (A100);
					}
					break;
				}
			} else {
				// Outside category 6, the slot is only deactivated and keeps its sprites and
				// colors; ActivaProducto repaints them the next time it activates the slot.
				if (objeto.activeInHierarchy == true) { 
					objeto.SetActive (false);
				}
			} 
			
		}
	}
	}
