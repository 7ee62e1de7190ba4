/*
 * Sets up a placeable item (shelf, light, sprinkler, till, elevator, door, chair or table and
 * others) when it spawns, using global game state and flags on the component such as esiluminacion
 * or esunacaja. Awake takes one of two paths: it restores an existing item from the "selected"
 * globals when VariablesGlobales.indiceactualestanteria holds an index, or it sets up a newly
 * picked item from the VariablesGlobales.estanteriaacolocar array and starts dragging it. Both
 * paths work out MIconsumo, and the restore path also applies the stored electricity state. After
 * that, Awake caches child objects for product slots, doors, the elevator sign and icons.
 * CambiaColorLetrasDisplayyTexto rebuilds letter clones only when the text changes, then recolours
 * them and saves the colour. CompruebaEstadoPedidoEstanteria asks LevelControl whether a restock
 * order exists for this shelf.
 */
using UnityEngine;
using TMPro;

public partial class PosicionaItemyConfirma : MonoBehaviour {

	void Awake () {
		
		
		// Only ever sets the flag to true; Awake never clears it.
		if ( VariablesGlobales.VisitaActivada == true ) {
			creadoduranteunavisita = true;
		}
		
		// The prefab must have a "contadorprogreso" child; if it is missing, FindChild returns
		// null and reading .gameObject throws.
		CONTADORPROGRESO = transform.FindChild ("contadorprogreso").gameObject;
		barradeprogreso = ( transform.FindChild ( "contadorprogreso/UIbarradeprogresoC").GetComponent<SpriteRenderer>() ) ;
		MESHTEXT = CONTADORPROGRESO.GetComponentInChildren<TextMesh>();
		// The text uses the progress bar's sorting layer with a very high order, so it draws on
		// top of the bar.
		MESHTEXT.GetComponent<Renderer>().sortingOrder = 2555;
		MESHTEXT.GetComponent<Renderer>().sortingLayerName = barradeprogreso.sortingLayerName;
		
		// Each instance gets its own pickup and drop sound objects, and their clips are cached for
		// later playback.
		GameObject nuevoobjeto = Instantiate(Resources.Load("AUDIOcogeitem")) as GameObject;
		
		sonido =   nuevoobjeto.GetComponent<AudioSource>() ;
		audioclipsonido = sonido.clip;

		GameObject nuevoobjeto2 = Instantiate(Resources.Load("AUDIOdejaitem")) as GameObject;
		
		sonido2 =   nuevoobjeto2.GetComponent<AudioSource>() ;
		audioclipsonido2 = sonido2.clip;

		// This icon child is optional and starts hidden.
		Transform temp = transform.FindChild ("iconosuministroelectrico");
		if ( temp != null ) {
			iconosuministroelectrico = transform.FindChild ("iconosuministroelectrico").gameObject;
			if ( iconosuministroelectrico != null ) {
				iconosuministroelectrico.SetActive (false);
			}
		}

		
		// -1 is the "new item" marker. The index is reset right after reading, so it applies to
		// one spawn only.
		if ( VariablesGlobales.indiceactualestanteria != -1 ) { // NO es un elemento nuevo
			ELEMENTONUEVO = false;
			IdEstanteria = VariablesGlobales.indiceactualestanteria;
			VariablesGlobales.indiceactualestanteria = -1;
			
			// An existing item's floor and cell come from the current selection, and they index
			// every global table used below.
			plantamascercana = VariablesGlobales.PlantaSeleccionada;
			casillamascercana = VariablesGlobales.CasillaSeleccionada;
			
			MIitem = VariablesGlobales.ItemActualSeleccionado;
			MIcategoria = VariablesGlobales.CategoriaActual;
			MItipogenero = VariablesGlobales.TipodeGeneroActual;
			MIcasillas =  VariablesGlobales.CasillasActualSeleccionado;
			MIprecio = VariablesGlobales.PrecioEstanteriaActualSeleccionado;
			MIcapacidad = VariablesGlobales.CapacidadEstanteriaActualSeleccionado;
			MIincrementoporcentaje = VariablesGlobales.IncrementoGeneroaComprar;
			MIMarcaActual =  VariablesGlobales.MarcaActual;
			MIcontenidoactual = VariablesGlobales.ContenidoEstanteriaActualSeleccionado;
			// Restored items always start at level 1 here, whatever the globals hold.
			MInivelactual =  1;
			MItiempodecreacion = VariablesGlobales.TiempodecreacionEstanteriaActual;
			// The counter is the whole-second part of the build time; for example, 12.7 becomes
			// 12.
			CONTADORtiempodecreacion = Mathf.FloorToInt (MItiempodecreacion);
			MInivelmaximo = VariablesGlobales.NivelMaximoEstanteriaActual;
			
			MIdato9 = VariablesGlobales.Dato9;
			MIdato10 = VariablesGlobales.Dato10;
			MIdato11 = VariablesGlobales.Dato11;
			
			// Category 22 with genre type 1 or 2 has no build time, so its progress counter is
			// hidden at once.
			if ( MIcategoria == 22 ) {
				if ( MItipogenero == 1 || MItipogenero == 2 ) {
					MItiempodecreacion = 0;
					CONTADORtiempodecreacion = 0;
					if ( CONTADORPROGRESO != null ) CONTADORPROGRESO.SetActive (false);
				}
			}

			// Employees skip the build countdown as well.
			if ( esunempleado == true ) {
					MItiempodecreacion = 0;
					CONTADORtiempodecreacion = 0;
					if ( CONTADORPROGRESO != null ) CONTADORPROGRESO.SetActive (false);
			}
			
			// Once no build time is left, a till is counted in the scene straight away instead of
			// after a countdown.
			if (MItiempodecreacion <= 0) {
				CONTADORPROGRESO.SetActive (false);

				if ( esunacaja == true ) {
					// las ponen en firme en oficina clientes y control caja
					VariablesGlobales.cajasregistradorasenescenario += 1; // un anadido mas
				}
			}
			
			if ( esunacaja == true ) {
				// A till whose MIdato10 is 0 defaults to 140, and that value is written back to
				// estanteriaacolocar slot 10.
				if ( MIdato10 == 0 ) {
					MIdato10 = 140;
					VariablesGlobales.estanteriaacolocar[10] = MIdato10;
				}
				cajero = transform.FindChild ("empleadocaja");
				if ( cajero!=null  ) {
					cajeroanim = cajero.gameObject.GetComponentInChildren<Animator>();
				}
				
			}

			if (esiluminacion == true ) {

				if ( MIcapacidad == 0 ) MIcapacidad = 60;
				// MIdato11 holds a breakdown day. When it is 0 or already past (for example, 25
				// while DIA is 30), AsignaDiaEstropeo stores a new day in iluminacion slot 17, and
				// that value is read back.
				if ( MIdato11 == 0 || MIdato11 < VariablesGlobales.DIA ) {
					// ajusta valor de dato 11 a estado de no averiado o reparado
					moduloscomunes.AsignaDiaEstropeo( plantamascercana, casillamascercana );
					MIdato11 = VariablesGlobales.iluminacion[plantamascercana,casillamascercana,17];
				}
				diadeestropeo = MIdato11;

				// Genre type 1 uses a light beam plus spark and flame particles. Inner core, outer
				// core and smoke get orders 120, 119 and 118, so they stack in that order, and the
				// effects start hidden.
				if ( MItipogenero == 1 ) {
					hazdeluz = transform.FindChild ("hazdeluz").GetComponent<SpriteRenderer>();
					hazdeluzobjeto = transform.FindChild ("hazdeluz").gameObject;
					colorhaz = hazdeluz.color;
					colorhazalfa = colorhaz.a;
					chispitas = transform.FindChild("chispas").gameObject;
					chispitas.GetComponent<ParticleRenderer>().GetComponent<Renderer>().sortingLayerName = "iluminacion";
					chispitas.GetComponent<ParticleRenderer>().GetComponent<Renderer>().sortingOrder = 100;
					
					fuego = transform.FindChild("Flame").gameObject;
					InnerCore = transform.FindChild("Flame/InnerCore").gameObject;
					OuterCore = transform.FindChild("Flame/OuterCore").gameObject;
					Smoke = transform.FindChild("Flame/Smoke").gameObject;
					InnerCore.GetComponent<ParticleRenderer>().GetComponent<Renderer>().sortingLayerName = "iluminacion";
					InnerCore.GetComponent<ParticleRenderer>().GetComponent<Renderer>().sortingOrder = 120;
					OuterCore.GetComponent<ParticleRenderer>().GetComponent<Renderer>().sortingLayerName = "iluminacion";
					OuterCore.GetComponent<ParticleRenderer>().GetComponent<Renderer>().sortingOrder = 119;
					Smoke.GetComponent<ParticleRenderer>().GetComponent<Renderer>().sortingLayerName = "iluminacion";
					Smoke.GetComponent<ParticleRenderer>().GetComponent<Renderer>().sortingOrder = 118;
					
					chispitas.SetActive (false);
					fuego.SetActive (false);
				}
				
				// Genre type 2 is a sprinkler: its emitter starts off, and the first AudioSource
				// on this object is used for its sound.
				if ( MItipogenero == 2 ) {
					
					emisor = transform.FindChild ("sprinklerparticulas");
					emisor.GetComponentInChildren<ParticleRenderer>().GetComponent<Renderer>().sortingLayerName = "iluminacion";
					emisor.GetComponentInChildren<ParticleRenderer>().GetComponent<Renderer>().sortingOrder = 180;

					emittersprinkler = emisor.GetComponent<ParticleEmitter>();
					emittersprinkler.emit = false;

					AudioSource[] claves;
					claves = GetComponents<AudioSource>();
					sprinkleraudio = claves[0];

				}
				
				// Genre type 3 caches two LED objects, and it uses the "anclaje" sprite as its
				// beam, with that sprite's starting alpha.
				if ( MItipogenero == 3 ) {
					ledcamara = transform.FindChild ("ledcamara").gameObject;
					led2camara = transform.FindChild ("led2camara").gameObject;
					
					AudioSource[] claves;
					claves = GetComponents<AudioSource>();
					sprinkleraudio = claves[0];
					
					hazdeluz = transform.FindChild ("anclaje").GetComponent<SpriteRenderer>();
					hazdeluzobjeto = transform.FindChild ("anclaje").gameObject;
					colorhaz = hazdeluz.color;
					colorhazalfa = colorhaz.a;
				}
			}
			
			// An elevator whose MIdato10 is 0 defaults to 550, which is written back the same way,
			// before its pivot is created.
			if ( esunascensor == true ) {
				if ( MIdato10 == 0 ) {
					MIdato10 = 550;
					VariablesGlobales.estanteriaacolocar[10] = MIdato10;
				}
				CreasPivoteAscensor();
			}
			
			// MIconsumo comes from MIcapacidad for lighting, ventilation, ornaments and entrance
			// doors, from MIdato10 for elevators and tills, and from MInivelmaximo for category
			// 28; anything else uses 0. For example, a till whose MIdato10 was 0 ends up at 140.
			if ( esiluminacion == true || esventilacion == true || esornamentacion == true || esunapuertadeentrada == true )  {
				MIconsumo = MIcapacidad;
			} else if ( esunascensor == true ) {
				MIconsumo = MIdato10;
			} else if ( esunacaja == true ) {
				MIconsumo = MIdato10;
			} else if ( MIcategoria == 28 ) { // nevera
				MIconsumo = MInivelmaximo;
			} else {
				MIconsumo = 0;
			}
			
			// Only items that consume power read their supply flag. It comes from slot 19 of the
			// table that matches the type, and the entrance door table is indexed by cell only.
			if (MIconsumo > 0) {
				
				if ( esiluminacion == true ) {
					TENGOELECTRICIDAD = VariablesGlobales.iluminacion[plantamascercana,casillamascercana,19]; 
				} else if ( esventilacion == true ) {
					TENGOELECTRICIDAD = VariablesGlobales.ventilacion[plantamascercana,casillamascercana,19]; 
				} else if ( esunapuertadeentrada == true ) {
					TENGOELECTRICIDAD = VariablesGlobales.puertadeentrada[casillamascercana,19]; 
				} else if ( esornamentacion == true ) {
					
					if ( essillaomesa == true ) {
						TENGOELECTRICIDAD = VariablesGlobales.sillasmesas[plantamascercana,casillamascercana,19];
					} else {
						TENGOELECTRICIDAD = VariablesGlobales.ornamentacion[plantamascercana,casillamascercana,19];
					}
					
				}	else {
					TENGOELECTRICIDAD = VariablesGlobales.estanterias[plantamascercana,casillamascercana,19];
				}
				
				
				
				// Only the value 1 counts as powered; any other value switches the item off.
				if ( TENGOELECTRICIDAD == 1 ) {
					
					ActivaPorSuministroElectrico();
					
				} else {
					DesactivaPorNoSuministroElectrico();
				}
				
			}
			
			
			
		} else { // ES UN ELEMENTO NUEVO
			
			// New item: contadordearrastre starts counting from 0.
			ELEMENTONUEVO = true;
			contadordearrastre = 0;
			
			// The pickup sound is recreated so it can play at the current FX volume; the drop
			// sound created earlier is kept.
			Destroy ( nuevoobjeto );
			nuevoobjeto = Instantiate(Resources.Load("AUDIOcogeitem")) as GameObject;
			
			sonido =   nuevoobjeto.GetComponent<AudioSource>() ;
			audioclipsonido = sonido.clip;
			sonido.volume = VariablesGlobales.VOLUMENFX;
			sonido.Play();
			
			// The item starts attached to the pointer, and the global flag tells other code that
			// something is being dragged.
			clickedOn = true;
			VariablesGlobales.arrastrandoitem = true;
			
			// Slot layout read here: 1 item, 2 category, 3 genre type, 4 cells, 5 capacity, 8 max
			// level, and 9 to 11 extra data.
			MIcapacidad = (int)VariablesGlobales.estanteriaacolocar [ 5 ];
			MIdato9 = (int)VariablesGlobales.estanteriaacolocar [ 9 ];
			MIdato10 = (int)VariablesGlobales.estanteriaacolocar [ 10 ];
			MIdato11 = (int)VariablesGlobales.estanteriaacolocar [ 11 ];
			MIcasillas = VariablesGlobales.estanteriaacolocar [ 4 ];
			MItipogenero = VariablesGlobales.estanteriaacolocar [ 3 ];
			MIcategoria = VariablesGlobales.estanteriaacolocar [ 2 ];
			MInivelmaximo = VariablesGlobales.estanteriaacolocar [ 8 ];
			MIitem = (int)VariablesGlobales.estanteriaacolocar [ 1 ];
			
			if (esiluminacion == true ) {
				
				// New lights get a breakdown day 8 to 19 days ahead, because the integer
				// Random.Range excludes its upper bound. For example, with DIA at 100 the day
				// falls between 108 and 119.
				MIdato11 = VariablesGlobales.DIA + UnityEngine.Random.Range ( 8, 20 );
				
				if ( MItipogenero == 2 ) {
					// SPRINKLER
					emisor = transform.FindChild ("sprinklerparticulas");
					emisor.GetComponentInChildren<ParticleRenderer>().GetComponent<Renderer>().sortingLayerName = "iluminacion";
					emisor.GetComponentInChildren<ParticleRenderer>().GetComponent<Renderer>().sortingOrder = 180;
					emittersprinkler = emisor.GetComponent<ParticleEmitter>();
					emittersprinkler.emit = false;

					AudioSource[] claves;
					claves = GetComponents<AudioSource>();
					sprinkleraudio = claves[0];
					
				} else if ( MItipogenero == 3 ) {
					// TORRE
					ledcamara = transform.FindChild ("ledcamara").gameObject;
					led2camara = transform.FindChild ("led2camara").gameObject;
					
					AudioSource[] claves;
					claves = GetComponents<AudioSource>();
					sprinkleraudio = claves[0];
					
					hazdeluz = transform.FindChild ("anclaje").GetComponent<SpriteRenderer>();
					hazdeluzobjeto = transform.FindChild ("anclaje").gameObject;
					colorhaz = hazdeluz.color;
					colorhazalfa = colorhaz.a;
					
				}

				
				
			}
			
			
			
			
			
			// Slot 6 set to 0 marks a moved item. It has no build time, and dragging is cancelled
			// at once.
			if ( VariablesGlobales.estanteriaacolocar[6] == 0 ) {
				// ES UN ELEMENTO NUEVO TRASLADADO
				
				MItiempodecreacion = 0;
				CONTADORtiempodecreacion = 0;
				if ( CONTADORPROGRESO != null ) CONTADORPROGRESO.SetActive (false);
				clickedOn = false;
				VariablesGlobales.arrastrandoitem = false;
				
				// A moved entrance door takes its id from slot 0, its consumption and capacity
				// from slot 5, and its position from the current selection.
				if ( esunapuertadeentrada == true ) {
					IdEstanteria = (int)VariablesGlobales.estanteriaacolocar[0];
					MIconsumo = (int)VariablesGlobales.estanteriaacolocar [ 5 ];
					MIcapacidad = (int)VariablesGlobales.estanteriaacolocar [ 5 ];
					plantamascercana = VariablesGlobales.PlantaSeleccionada;
					casillamascercana = VariablesGlobales.CasillaSeleccionada;
					
				}
				
			} else {
				// ES ELEMENTO NUEVO PERO SUMA TIEMPO DE CREACION
				if ( CONTADORPROGRESO != null ) CONTADORPROGRESO.SetActive (true);
				
			}
			
			// SETEO CAPACIDADES
			if ( esunapuertadeentrada == true ) {
				// This is the same consumption rule as on the restore path. Testing the entrance
				// door first gives the same result.
				MIconsumo = MIcapacidad;
			} else if ( esiluminacion == true || esventilacion == true || esornamentacion == true ) {
				MIconsumo = MIcapacidad;
			} else if ( esunascensor == true ) {
				MIconsumo = MIdato10;
			} else if ( esunacaja == true ) {
				MIconsumo = MIdato10;
			} else if ( MIcategoria == 28 ) { // nevera
				MIconsumo = MInivelmaximo;
			} else {
				MIconsumo = 0;
			}
			
		}
		
		
		// The waiter child is optional. Without it, no animation state is set up.
		if ( esunrestaurante==true ) {
			camarero = transform.FindChild ("chicacamarera1");
			if ( camarero != null ) {

				TOPEDERECHO = transform.FindChild("TOPEDERECHO");
				TOPEIZQUIERDO = transform.FindChild("TOPEIZQUIERDO");

				camareroanim = camarero.gameObject.GetComponentInChildren<Animator>();
	
				// Walking, cleaning and rest-1 states are shared by all variants. The second rest
				// state depends on MIitem 110, 111 or 112, and any other item leaves
				// camareroaccion3 unchanged.
				camareroandar = "chica7camarera1andar";
				camareroaccion = "chica7camarera1limpiar";
				camareroaccion2 = "chica7camarera1reposo1";
				
				switch ( MIitem ) { // variantes de oficio de camarera
				case 110: // camarera
					camareroaccion3 = "chica7camarera1reposo2";
					break;
				case 111: // ayudante mesero
					camareroaccion3 = "chica7camarera1reposo4";
					break;
				case 112: // bartender
					camareroaccion3 = "chica7camarera1reposo3";
					break;
				}
				// The waiter plays at 0.7 speed and starts in the first rest state.
				camareroanim.speed = 0.7f;
				camareroanim.Play(camareroaccion2);
				
			}
		}
		
		sprite = GetComponent<SpriteRenderer>();
		// The sprite's sorting order is saved before anything else in this component changes it.
		orderoriginal = sprite.sortingOrder;
		
		
		// Every prefab needs an "anclaje" child. If a drag is active at spawn, its sprite becomes
		// the globally dragged item.
		spriteanclaje = transform.FindChild ("anclaje").GetComponentInChildren<SpriteRenderer>();
		if ( VariablesGlobales.arrastrandoitem == true )
			VariablesGlobales.itemarrastrado = spriteanclaje;
		
		// Stores the pointer's world position at spawn.
		oldposxmouse = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
		oldposymouse = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
		
		
		spritem = GetComponent<SpriteRenderer>().sprite;
		
		// World size equals texture pixels divided by pixels per unit, times scale. For example,
		// 256 px at 100 PPU and scale 0.5 gives 1.28 units.
		spriteWidth = spritem.textureRect.width / spritem.pixelsPerUnit * transform.localScale.x;
		spriteHeight = spritem.textureRect.height / spritem.pixelsPerUnit * transform.localScale.y;

		//
		// Productos dentro de las macroestanterias
		//
		if ( tieneproductos == true ) { 
			
			// The exclamation icon shows when the content is below 1, which covers empty and
			// negative values.
			Transform temporal = transform.FindChild ("iconoexclamation");
			if ( temporal != null ) {
				iconoexclamation = transform.FindChild ("iconoexclamation").gameObject;
				if ( MIcontenidoactual < 1 ) {
					if ( iconoexclamation != null ) iconoexclamation.SetActive (true);
				} else {
					if ( iconoexclamation != null ) iconoexclamation.SetActive (false);
				}
			}
			
			// Slots "10" to "50" must exist. Slots "60" to "100" are looked up only when capacity
			// exceeds 5 to 9; for example, capacity 7 finds "60" and "70" and leaves the rest
			// unset.
			p10 = transform.FindChild ("10").gameObject;
			p20 = transform.FindChild ("20").gameObject;
			p30 = transform.FindChild ("30").gameObject;
			p40 = transform.FindChild ("40").gameObject;
			p50 = transform.FindChild ("50").gameObject;
			
			if ( MIcapacidad > 5 ) p60 = transform.FindChild ("60").gameObject;
			if ( MIcapacidad > 6 ) p70 = transform.FindChild ("70").gameObject;
			if ( MIcapacidad > 7 ) p80 = transform.FindChild ("80").gameObject;
			if ( MIcapacidad > 8 ) p90 = transform.FindChild ("90").gameObject;
			if ( MIcapacidad > 9 ) p100 = transform.FindChild ("100").gameObject;
			
			// The B, C and D variants of each slot are optional, and a missing one leaves its
			// field unset.
			t10B = p10.transform.FindChild("10B");
			if ( t10B != null ) p10B = t10B.gameObject;
			
			t20B = p20.transform.FindChild("20B");
			if ( t20B != null ) p20B = t20B.gameObject;
			
			t30B = p30.transform.FindChild("30B");
			if ( t30B != null ) p30B = t30B.gameObject;
			
			t40B = p40.transform.FindChild("40B");
			if ( t40B != null ) p40B = t40B.gameObject;
			
			t50B = p50.transform.FindChild("50B");
			if ( t50B != null ) p50B = t50B.gameObject;
			if ( MIcapacidad > 5 ) {
				t60B = p60.transform.FindChild("60B");
				if ( t60B != null ) p60B = t60B.gameObject;
			}
			if ( MIcapacidad > 6 ) {
				t70B = p70.transform.FindChild("70B");
				if ( t70B != null ) p70B = t70B.gameObject;
			}
			if ( MIcapacidad > 7 ) {
				t80B = p80.transform.FindChild("80B");
				if ( t80B != null ) p80B = t80B.gameObject;
			}
			if ( MIcapacidad > 8 ) {
				t90B = p90.transform.FindChild("90B");
				if ( t90B != null ) p90B = t90B.gameObject;
			}
			if ( MIcapacidad > 9 ) {
				t100B = p100.transform.FindChild("100B");
				if ( t100B != null ) p100B = t100B.gameObject;
			}
			
			t10C = p10.transform.FindChild("10C");
			if ( t10C != null ) p10C = t10C.gameObject;
			
			t20C = p20.transform.FindChild("20C");
			if ( t20C != null ) p20C = t20C.gameObject;
			
			t30C = p30.transform.FindChild("30C");
			if ( t30C != null ) p30C = t30C.gameObject;
			
			t40C = p40.transform.FindChild("40C");
			if ( t40C != null ) p40C = t40C.gameObject;
			
			t50C = p50.transform.FindChild("50C");
			if ( t50C != null ) p50C = t50C.gameObject;
			if ( MIcapacidad > 5 ) {
				t60C = p60.transform.FindChild("60C");
				if ( t60C != null ) p60C = t60C.gameObject;
			}
			if ( MIcapacidad > 6 ) {
				t70C = p70.transform.FindChild("70C");
				if ( t70C != null ) p70C = t70C.gameObject;
			}
			if ( MIcapacidad > 7 ) {
				t80C = p80.transform.FindChild("80C");
				if ( t80C != null ) p80C = t80C.gameObject;
			}
			if ( MIcapacidad > 8 ) {
				t90C = p90.transform.FindChild("90C");
				if ( t90C != null ) p90C = t90C.gameObject;
			}
			if ( MIcapacidad > 9 ) {
				t100C = p100.transform.FindChild("100C");
				if ( t100C != null ) p100C = t100C.gameObject;
			}
			
			t10D = p10.transform.FindChild("10D");
			if ( t10D != null ) p10D = t10D.gameObject;
			
			t20D = p20.transform.FindChild("20D");
			if ( t20D != null ) p20D = t20D.gameObject;
			
			t30D = p30.transform.FindChild("30D");
			if ( t30D != null ) p30D = t30D.gameObject;
			
			t40D = p40.transform.FindChild("40D");
			if ( t40D != null ) p40D = t40D.gameObject;
			
			t50D = p50.transform.FindChild("50D");
			if ( t50D != null ) p50D = t50D.gameObject;
			if ( MIcapacidad > 5 ) {
				t60D = p60.transform.FindChild("60D");
				if ( t60D != null ) p60D = t60D.gameObject;
			}
			if ( MIcapacidad > 6 ) {
				t70D = p70.transform.FindChild("70D");
				if ( t70D != null ) p70D = t70D.gameObject;
			}
			if ( MIcapacidad > 7 ) {
				t80D = p80.transform.FindChild("80D");
				if ( t80D != null ) p80D = t80D.gameObject;
			}
			if ( MIcapacidad > 8 ) {
				t90D = p90.transform.FindChild("90D");
				if ( t90D != null ) p90D = t90D.gameObject;
			}
			if ( MIcapacidad > 9 ) {
				t100D = p100.transform.FindChild("100D");
				if ( t100D != null ) p100D = t100D.gameObject;
			}

			// Product shelves must have "LOGO" and "ROTULOREBAJAS" children.
			logo = transform.FindChild ("LOGO").gameObject;
			ROTULOREBAJAS = transform.FindChild ("ROTULOREBAJAS").GetComponent<SpriteRenderer>();
		}
		
		//
		//
		// puertas
		//
		if ( esunapuerta == true ) {
			objetopuerta = gameObject;
			spritepuerta = transform.FindChild("puertafrontal");
		}
		
		if ( esunascensor == true ) {
			// The elevator sign starts showing floor "1", with both direction arrows hidden.
			GameObject temp4 = transform.FindChild ("puertaletrero1").gameObject;
			spritepuerta = transform.FindChild("puertafrontalder");
			spritepuerta2 = transform.FindChild("puertafrontalizq");
			ASCENSORMESHTEXT = temp4.GetComponentInChildren<TextMesh>();
			ASCENSORMESHTEXT.GetComponent<Renderer>().sortingOrder = 2;
			ASCENSORMESHTEXT.GetComponent<Renderer>().sortingLayerName = "mobiliario";
			ASCENSORMESHTEXT.text = "1";
			flechaUP = transform.FindChild ("puertaletrero1/flechaUP").gameObject;
			flechaDOWN = transform.FindChild ("puertaletrero1/flechaDOWN").gameObject;
			flechaUP.SetActive (false);
			flechaDOWN.SetActive (false);
		}
		
		// The tutorial cursor is hidden once tutorial 4 has been seen.
		if ( transform.FindChild("cursor")!=null ) {
			CURSORTUTORIAL = transform.FindChild ("cursor").gameObject;
			if ( CURSORTUTORIAL!=null && VariablesGlobales.TUTORIAL4VISTO == 1 ) 
				CURSORTUTORIAL.SetActive(false);
		}

		iconomoverestanteria = transform.FindChild("iconomoverestanteria").gameObject;
		// Category 30 chairs and tables rotate their root around Y by MIdato9 degrees, and
		// incident 25 is cleared.
		if ( essillaomesa == true && MIcategoria == 30 ) {
			iconorotarestanteria = transform.FindChild("iconomoverestanteria/iconorotarestanteria").gameObject;
			
			GameObject temporal2 = transform.root.gameObject;
			temporal2.transform.eulerAngles = new Vector3 ( 0, MIdato9, 0 );
			
			moduloscomunes.EliminaIncidencia(25,-1);
		}

		// The order icon is hidden when MIdato10 is 0; otherwise the order state is checked
		// against LevelControl.
		Transform temporal3 = transform.FindChild ("iconopedidoenmarcha");
		if ( temporal3 != null ) {
			iconopedidoenmarcha = transform.FindChild ("iconopedidoenmarcha").gameObject;
			if ( iconopedidoenmarcha != null ) {
				if ( MIdato10 == 0 ) {
					iconopedidoenmarcha.SetActive (false);
				} else {
					CompruebaEstadoPedidoEstanteria();
				}
			}
		}

		if ( esunapuertadeentrada == true ) {
			hojaizquierda = transform.FindChild("puertaizquierda").gameObject;
			hojaderecha = transform.FindChild("puertaderecha").gameObject;
		}

	}
	
	// Fija color para letras display TEXTMESH para parte posterior de display puerta entrada
	void CambiaColorLetrasDisplayyTexto ( float r, float g, float b, string texti ) {
		
		// Letters are rebuilt only when the text changes. Old clones up to the previous length are
		// destroyed and their slots nulled, then ClonaLetras fills in clones for the new length.
		if ( texti != TEXTO ) {
			// elimina textos anteriores si los hubiera
			for ( int cuentam = 0; cuentam < longitudtexto; cuentam++ ) {
				if ( letrasmesh[cuentam] != null ) {
					Destroy ( letrasmesh[cuentam] );
					letrasmesh[cuentam] = null;
				}
			}
			// asigna nuevos textos y clona
			TEXTO = texti;
			longitudtexto = TEXTO.Length;
			ClonaLetras();
		}
		
		// Every existing letter clone gets the colour with full opacity, even when the text did
		// not change.
		for ( int cuentam = 0; cuentam < longitudtexto; cuentam++ ) {
			if ( letrasmesh [ cuentam ] != null ) {
				letrasmesh [ cuentam ].GetComponent<TextMesh>().color = new Color ( r, g, b, 1 );
			}
		}
		
		// Guarda colores actuales del texto cartelero puerta entrada
		VariablesGlobales.ornamentacion [ plantamascercana, casillamascercana, 13 ] = (int)(r*255);
		VariablesGlobales.ornamentacion [ plantamascercana, casillamascercana, 14 ] = (int)(g*255);
		VariablesGlobales.ornamentacion [ plantamascercana, casillamascercana, 15 ] = (int)(b*255);
	}
	

	/// <summary>
	/// Does nothing for items without products. Category 29 goes to the storage update instead of
	/// the order lookup.
	/// </summary>
	void CompruebaEstadoPedidoEstanteria () {
		if ( tieneproductos == true) {
			if ( MIcategoria != 29 ) {
				
				// Looks up the LevelControl object on every call.
				bool resultadobusquedaexistenciapedido = GameObject.Find ("LevelControl").GetComponent<moduloscomunes>().CompruebaExistenciaPedido( IdEstanteria );
				if ( resultadobusquedaexistenciapedido == false ) {
					// natural.  al construir o R e b u i l d s el plugin no tiene info del pedido a reponer
					if ( iconopedidoenmarcha != null ) iconopedidoenmarcha.SetActive (false);
					
					// Si no hay pedido, flag en estanteria pedido ahora debe de ser 0
					MIdato10 = 0;
					// With no order found, both the cached flag and estanterias slot 16 are
					// cleared so the two stay in step.
					VariablesGlobales.estanterias [ plantamascercana, casillamascercana, 16 ] = 0;
					
				}
				
			} else {
				// es un estudio almacen c i a bebidas
				ActualizaEstanteriaAlmacen();
			}
		}
	}

}
