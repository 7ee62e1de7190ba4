/*
 * Drives every placed item each frame. It handles the build countdown, removal on request, the
 * estadoestropeo chain, sprinkler emission, display text scrolling, ascensor and puerta animation,
 * caja occupancy, stock and brand sprites and, in editor modes, dragging, dropping, paying and
 * registering. Other objects coordinate with an item through VariablesGlobales fields that hold an
 * IdEstanteria or a transform.name. The matching instance acts and usually resets the field to -1
 * or empty, so most requests are handled once. Which blocks run depends on mododejuego, and
 * several blocks return early, so their order matters.
 */
using UnityEngine;

public partial class PosicionaItemyConfirma : MonoBehaviour
{

    /** 
     * ////////////////////////////////////////////////////////////////////////
     * UPDATE
     */
    void Update()
    {
        // The move icon is visible only in mode 1 and is refreshed every frame, so it hides as
        // soon as the mode changes.
        if( iconomoverestanteria != null )
        {
            if( VariablesGlobales.mododejuego == 1 )
            {
                iconomoverestanteria.SetActive( true );
            }
            else
            {
                iconomoverestanteria.SetActive( false );
            }
        }

        if( CURSORTUTORIAL != null )
        {
            // The tutorial cursor shows only between the third and fourth tutorials, with
            // TUTORIAL3VISTO at 1 and TUTORIAL4VISTO still at 0.
            if( VariablesGlobales.TUTORIAL4VISTO == 0 && VariablesGlobales.TUTORIAL3VISTO == 1 )
            {
                CURSORTUTORIAL.SetActive( true );
            }
            else
            {
                CURSORTUTORIAL.SetActive( false );
            }
        }

        // While EliminaEstanteriasParaVisitar is set, every instance not flagged
        // creadoduranteunavisita removes itself, and this code never clears the flag. Destroy
        // takes effect at the end of the frame, so the rest of this Update still runs once.
        if( VariablesGlobales.EliminaEstanteriasParaVisitar == true && creadoduranteunavisita == false )
        {
            Destroy(transform.gameObject);
        }

        // A global cancel drops a pending press. The first instance holding one also clears the
        // global flag, so one cancel consumes at most one press, while instances without a pending
        // press leave the flag for others.
        if( VariablesGlobales.desactivaclickadossobreestanterias == true && activadapulsacionestanteria == true )
        {
            activadapulsacionestanteria = false;
            VariablesGlobales.desactivaclickadossobreestanterias = false;
        }

        // esta animado el ascensor?
        if( VariablesGlobales.mododejuego == 5 && esunascensor == true )
        {
            ASCENSORMESHTEXT.text = "1";
            cerrandopuerta = 5;
            if( cerrandopuerta > 0 )
            {
                // Movement is scaled by frame time and VELOCIDADJUEGO. At 0.02 s per frame and
                // speed 1, cantidad is 0.03, so spritepuerta moves 0.06 and spritepuerta2 0.03
                // each frame, the first covering twice the distance.
                float cantidad = Time.deltaTime * 1.5f * VariablesGlobales.VELOCIDADJUEGO;
                spritepuerta.transform.Translate( cantidad * 2,0,0 );
                spritepuerta2.transform.Translate( cantidad,0,0 );
                puertaocupada = true;
                Vector3 localPos = spritepuerta.transform.localPosition;
                // On reaching local x 0.16, both sprites are snapped to exactly 0.16 so overshoot
                // does not build up. The close then ends, clearing the busy and open flags and
                // hiding both arrows.
                if( localPos.x >= 0.16f )
                {
                    spritepuerta.transform.localPosition = new Vector3( 0.16f,0,0 );
                    spritepuerta2.transform.localPosition = new Vector3( 0.16f,0,0 );
                    cerrandopuerta = 0;
                    puertaocupada = false;
                    puertaabierta = false;
                    flechaDOWN.SetActive( false );
                    flechaUP.SetActive( false );
                }
            }
        }

        // Modes 0, 15 and 4 run the build countdown and, once built, the camera and alarm effects
        // and the press-to-open gesture.
        if( VariablesGlobales.mododejuego == 0 || VariablesGlobales.mododejuego == 15 || VariablesGlobales.mododejuego == 4 )
        {
            // While building, clickedOn is forced off so the item cannot be dragged mid-build.
            // After DescuentaTiempodeCreacion, the counter is reloaded from column 12 of the
            // matrix that holds this item, so the matrix value decides progress. The
            // puertadeentrada matrix is indexed by casilla alone.
            if( CONTADORtiempodecreacion > 0 )
            {
                clickedOn = false;
                DescuentaTiempodeCreacion();
                if( esiluminacion == true )
                {
                    CONTADORtiempodecreacion = VariablesGlobales.iluminacion[plantamascercana,casillamascercana,12];
                }
                else if( esornamentacion == true )
                {
                    if( essillaomesa == true )
                    {
                        CONTADORtiempodecreacion = VariablesGlobales.sillasmesas[plantamascercana,casillamascercana,12];
                    }
                    else
                    {
                        CONTADORtiempodecreacion = VariablesGlobales.ornamentacion[plantamascercana,casillamascercana,12];   
                    }
                }
                else if( esventilacion == true )
                {
                    CONTADORtiempodecreacion = VariablesGlobales.ventilacion[plantamascercana,casillamascercana,12];
                }
                else if( esunapuertadeentrada == true )
                {
                    CONTADORtiempodecreacion = VariablesGlobales.puertadeentrada[casillamascercana,12];
                }
                else
                {
                    CONTADORtiempodecreacion = VariablesGlobales.estanterias[plantamascercana,casillamascercana,12];
                }

                // The bar width is the built fraction. Remaining time is rounded up, turned into a
                // percentage of MItiempodecreacion, subtracted from 100 and scaled to 0 to 1. With
                // MItiempodecreacion 40 and 29.3 remaining, 30*100/40 is 75 and the bar is 0.25
                // wide.
                int auxTiempodecreacion = Mathf.CeilToInt( (float)CONTADORtiempodecreacion );
                float anchobarrapequeña = ((100 - auxTiempodecreacion * 100 / MItiempodecreacion) * 0.01f);
                barradeprogreso.transform.localScale = new Vector3( (anchobarrapequeña), 1.5f, 1f);

                // The label shows the same rounded-up remaining value used for the bar, for
                // example 30 for 29.3.
                MESHTEXT.text = auxTiempodecreacion.ToString();
                // On completion the counter is clamped at zero and column 12 of the matching
                // matrix is zeroed. ActivaPulsacionEstanteria checks that column before accepting
                // presses.
                if( CONTADORtiempodecreacion <= 0 )
                {
                    CONTADORtiempodecreacion = 0;
                    // A finished esiluminacion item gets its breakdown day from AsignaDiaEstropeo,
                    // read back from column 17 into diadeestropeo and MIdato11. The estadoestropeo
                    // block below starts once DIA reaches that value. MItipogenero 1 also caches
                    // the renderer, object and alpha of its hazdeluz child for later blinking.
                    if( esiluminacion == true )
                    {
                        CONTADORPROGRESO.SetActive( false );
                        VariablesGlobales.iluminacion[plantamascercana,casillamascercana,12] = 0;
                        moduloscomunes.AsignaDiaEstropeo( plantamascercana,casillamascercana );
                        diadeestropeo = VariablesGlobales.iluminacion[plantamascercana,casillamascercana,17];
                        MIdato11 = diadeestropeo;
                        if( MItipogenero == 1 )
                        {
                            hazdeluz = transform.FindChild( "hazdeluz" ).GetComponent<SpriteRenderer>();
                            hazdeluzobjeto = transform.FindChild( "hazdeluz" ).gameObject;
                            colorhaz = hazdeluz.color;
                            colorhazalfa = colorhaz.a;
                        }

                    }
                    else if( esornamentacion == true )
                    {
                        if( essillaomesa == true )
                        {
                            VariablesGlobales.sillasmesas[plantamascercana,casillamascercana,12] = 0;
                        }
                        else
                        {
                            VariablesGlobales.ornamentacion[plantamascercana,casillamascercana,12] = 0;
                        }
                    }
                    else if( esventilacion == true )
                    {
                        VariablesGlobales.ventilacion[plantamascercana,casillamascercana,12] = 0;
                    }
                    else if( esunapuertadeentrada == true )
                    {
                        VariablesGlobales.puertadeentrada[casillamascercana,12] = 0;
                    }
                    else
                    {
                        VariablesGlobales.estanterias[plantamascercana,casillamascercana,12] = 0;
                    }
                    CONTADORPROGRESO.SetActive( false );

                    // An AUDIOdejaitem prefab is loaded from Resources and instantiated, and its
                    // AudioSource is played at VOLUMENFX. Every sound in this class follows the
                    // same four steps with a different prefab name.
                    objetosonido = Instantiate(Resources.Load("AUDIOdejaitem")) as GameObject;
                    sonido = objetosonido.GetComponent<AudioSource>();
                    audioclipsonido = sonido.clip;
                    sonido.volume = VariablesGlobales.VOLUMENFX;
                    sonido.Play();
                    
                    // Finishing an item calls EliminaIncidencia with a code chosen by its kind,
                    // MIitem 12, or category 28, 26, 29 or 30. The planta is passed for some codes
                    // and -1 for others.
                    if( esornamentacion == true && MIitem == 12 )
                    {
                        // comprueba incidencias de plantas que tengan la media
                        moduloscomunes.EliminaIncidencia( 8,plantamascercana );
                    }

                    if( MIcategoria == 28 )
                    {
                        // comprueba incidencias de caja registradora
                        moduloscomunes.EliminaIncidencia( 9,-1 );
                    }

                    if( esiluminacion == true )
                    {
                        // comprueba incidencias de plantas que tengan la media
                        moduloscomunes.EliminaIncidencia( 3,plantamascercana );
                    }

                    if( MIcategoria == 26 )
                    {
                        moduloscomunes.EliminaIncidencia( 16,plantamascercana );
                        moduloscomunes.EliminaIncidencia( 12,-1 );
                    }

                    if( MIcategoria == 29 )
                    {
                        // comprueba incidencias de exposiciones y cartelerias
                        moduloscomunes.EliminaIncidencia( 6,-1 );
                    }

                    if( MIcategoria == 30 )
                    {
                        // comprueba incidencias de expendedores de tarjetas de credito
                        moduloscomunes.EliminaIncidencia( 25,-1 );
                    }

                    // A finished esunacaja item also increments cajasregistradorasenescenario. A
                    // finished display builds its letter objects now, and the scrolling block
                    // further down needs them before it can move anything.
                    if( esunacaja == true )
                    {
                        moduloscomunes.EliminaIncidencia( 7,-1 );
                        VariablesGlobales.cajasregistradorasenescenario++;
                    }

                    if( esundisplay == true )
                    {
                        CreaLetrasDisplay();
                    }
                }
                // This return skips every block below, including the vendeestanteria check and
                // editor handling, on each frame of modes 0, 15 and 4 in which the item is still
                // building, including the frame it finishes.
                return;
            }
            else
            {
                // Once built, an esiluminacion item of MItipogenero 3 turns ledcamara about Y by
                // one degree times VELOCIDADJUEGO. The step is per frame rather than per second,
                // so its speed follows the frame rate.
                if( esiluminacion == true && MItipogenero == 3 )
                {
                    if( ledcamara != null )
                    {
                        ledcamara.transform.Rotate(0, 1*VariablesGlobales.VELOCIDADJUEGO, 0);
                    }
                    // While alarmaactivada is set, the hazdeluz alpha steps by 0.2 whenever
                    // contadorparpadeoalarma passes frecuenciaparpadeoalarma. Rising turns to
                    // falling once above 0.06, and falling turns back once below 0.2, so from 0
                    // the alpha runs 0.2, 0.0, 0.2 and so on. After more than 10 unscaled seconds
                    // the alarm counter resets, sprinkleraudio stops and the beam object is
                    // hidden.
                    if( alarmaactivada == true )
                    {
                        contadorparpadeoalarma += Time.deltaTime;
                        if( contadorparpadeoalarma > frecuenciaparpadeoalarma )
                        {
                            contadorparpadeoalarma = 0;
                            if( luzalarmasubiendo == true )
                            {
                                colorhazalfa = colorhazalfa + 0.2f;
                                if( colorhazalfa > 0.06f )
                                {
                                    luzalarmasubiendo = false;
                                }
                            }
                            else
                            {
                                colorhazalfa = colorhazalfa - 0.2f;
                                if( colorhazalfa < 0.2f )
                                {
                                    luzalarmasubiendo = true;
                                }
                            }
                        }
                        hazdeluz.color = new Color( 255,0,0,colorhazalfa );
                        contadoralarma += Time.deltaTime;
                        if( contadoralarma > 10 )
                        {
                            contadoralarma = 0;
                            sprinkleraudio.Stop();
                            hazdeluzobjeto.SetActive( false );
                        }
                    }
                }

                // si hubiese un clicado sobre el elemento, mostraria su informacion
                if( activadapulsacionestanteria == true && Input.GetMouseButtonUp(0) == true )
                {
                    // when player finish moving use activapulsacionestanteria to not open 
                    if( Mathf.Abs( VariablesGlobales.mousespeedX ) < 0.2f && Mathf.Abs( VariablesGlobales.mousespeedY ) < 0.2f )
                    {
                        // Displays of both kinds publish their planta and casilla for the display
                        // panel before AbreMenuCompraGenero reads the rest.
                        if( esundisplay == true )
                        {
                            VariablesGlobales.PlantaDisplaySeleccionado = plantamascercana;
                            VariablesGlobales.CasillaDisplaySeleccionado = casillamascercana;
                        }

                        if( esundisplayfijo == true )
                        {
                            VariablesGlobales.PlantaDisplaySeleccionado = plantamascercana;
                            VariablesGlobales.CasillaDisplaySeleccionado = casillamascercana;
                        }
                        AbreMenuCompraGenero();
                        
                    }
                    
                    // The press flag and both mouse speeds are cleared on every release, opened or
                    // not, so a stale press cannot fire on a later release.
                    activadapulsacionestanteria = false;
                    VariablesGlobales.mousespeedX = 0;
                    VariablesGlobales.mousespeedY = 0;
                }
            }
        }

        // The estadoestropeo case 8 and the sprinkler scan below write ids into vendeestanteria.
        // The matching instance resets it to -1, blanks every slot it spans, destroys itself and
        // returns. tope is read before each loop because the first iteration zeroes column 6 of
        // the starting slot. An item at casilla 10 with width 3 clears slots 10, 11 and 12.
        if( VariablesGlobales.vendeestanteria == IdEstanteria )
        {
            VariablesGlobales.vendeestanteria = -1;
            if( esiluminacion == true )
            {
                // elimina todas sus casillas ocupadas
                tope = casillamascercana + VariablesGlobales.iluminacion[plantamascercana,casillamascercana,6];
                for( int i = casillamascercana; i < tope; i++ )
                {
                    VaciaElementoIluminacionMatrizdelEscenario( plantamascercana,i );
                }
            }
            else if( esornamentacion == true )
            {
                if( essillaomesa == true )
                {
                    Debug.Log( "vende silla o mesa id "+IdEstanteria+" p "+plantamascercana+" c "+casillamascercana+" ocupa "+VariablesGlobales.sillasmesas[plantamascercana,casillamascercana,6] );
                    // elimina todas sus casillas ocupadas
                    tope = casillamascercana + VariablesGlobales.sillasmesas[plantamascercana,casillamascercana,6];
                    for( int i = casillamascercana; i < tope; i++ )
                    {
                        VaciaElementoOrnamentacionMatrizdelEscenario( plantamascercana,i );
                    }
                }
                else
                {
                   Debug.Log( "vende ornam id "+IdEstanteria+" p "+plantamascercana+" c "+casillamascercana+" ocupa "+VariablesGlobales.ornamentacion[plantamascercana,casillamascercana,6] ); 
                    // elimina todas sus casillas ocupadas
                    tope = casillamascercana + VariablesGlobales.ornamentacion[plantamascercana,casillamascercana,6];
                    for( int i = casillamascercana; i < tope; i++ )
                    {
                        VaciaElementoOrnamentacionMatrizdelEscenario( plantamascercana,i );
                    }
                    // si eliminamos un display quitamos su referencia al array de displays
                    if( esundisplay == true || esundisplayfijo == true )
                    {
                        VaciaElementoDisplayenMatrizDisplays( IdEstanteria );
                    }
                }
            }
            else if( esventilacion == true )
            {
                // elimina todas sus casillas ocupadas
                tope = casillamascercana + VariablesGlobales.ventilacion[plantamascercana,casillamascercana,6];
                for( int i = casillamascercana; i < tope; i++ )
                {
                    VaciaElementoVentilacionMatrizdelEscenario( plantamascercana,i );
                }
            }
            else if( esunapuertadeentrada == true )
            {
                // elimina todas sus casillas ocupadas
                Debug.Log( "Mueves puerta casilla "+casillamascercana+" a "+casillamascercana+VariablesGlobales.puertadeentrada[casillamascercana,6]+" ocupa "+VariablesGlobales.puertadeentrada[casillamascercana,6]+" IdEstanteria "+IdEstanteria );
                // An item with esunapuertadeentrada reads its width from the casilla-only
                // puertadeentrada matrix, so tope depends on casillamascercana alone.
                tope = casillamascercana + VariablesGlobales.puertadeentrada[casillamascercana,6];
                for( int i = casillamascercana; i < tope; i++ )
                {
                    VaciaElementoPuertadeEntradaMatrizdelEscenario( i );
                }
            }
            else
            {
                // elimina todas sus casillas ocupadas
                tope = casillamascercana + VariablesGlobales.estanterias[plantamascercana,casillamascercana,6];
                // Only plain items also clear their contenidoestanterias string and lower
                // NumerodeEstanteriasExistentes. This matches the placement code, which raises
                // that count only for the same kinds.
                for( int i = casillamascercana; i < tope; i++ )
                {
                    VaciaElementoMatrizdelEscenario( plantamascercana,i );
                }
                VariablesGlobales.contenidoestanterias[IdEstanteria] = string.Empty;
                VariablesGlobales.NumerodeEstanteriasExistentes--;
            }
            // Destroy is deferred to the end of the frame, so the return stops the remaining
            // blocks from acting on an item whose rows are already blank.
            Destroy( transform.gameObject );
            return;
        }

        // In modes 0, -1, 3, 6 and 4, clickedOn is forced off every frame. Drag handling at the
        // end of Update runs only in modes 1, 12 and 15.
        if( VariablesGlobales.mododejuego == 0 || VariablesGlobales.mododejuego == -1 || VariablesGlobales.mododejuego == 3 || VariablesGlobales.mododejuego == 6 || VariablesGlobales.mododejuego == 4 )
        {
            clickedOn = false;
        }

        // TIENDA O EDITOR
        if( VariablesGlobales.mododejuego == 0 || VariablesGlobales.mododejuego == 1 || VariablesGlobales.mododejuego == 3 || VariablesGlobales.mododejuego == 4 || VariablesGlobales.mododejuego == 15 )
        {
            // In mode 0 each item checks its order status at a random interval that is re-rolled
            // after each check. Random.Range with integer bounds excludes the top, so the gap is
            // 55 to 64 unscaled seconds.
            if( VariablesGlobales.mododejuego == 0 )
            {
                contadorstatus += Time.deltaTime;
                if( contadorstatus > intervalostatus )
                {
                    contadorstatus = 0;
                    intervalostatus = Random.Range( 55,65 );
                    CompruebaEstadoPedidoEstanteria();
                }

                // Items with esunrestaurante or esunapuertadeentrada run their own per-frame
                // updates, and only in mode 0.
                if( esunrestaurante == true )
                {
                    ActualizaCamarero();
                }

                if( esunapuertadeentrada == true )
                {
                    ActualizaPuertadeEntrada();
                }

            }
            
            // es un sprinkler?
            if( emittersprinkler != null )
            {
                contadorsprinkler += Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;
                if( contadorsprinkler > 8f )
                {
                    contadorsprinkler = 0;
                    // si estamos emitiendo agua al rociador, lo apagamos??
                    if( emittersprinkler.emit == true )
                    {
                        contadorsprinklerdeapagado += 1;
                        if( contadorsprinklerdeapagado > 2 )
                        {
                            contadorsprinklerdeapagado = 0;

                            // Shutting off adds 1.6 to GastosDiariosAgua and deals with every
                            // object tagged Fuego within 8 units vertically of the planta height
                            // from DevuelvePosicionYsueloentuPlantaSprinkler and within 12
                            // horizontally of this item. Those objects have their child
                            // ParticleEmitters stopped and are then passed to EliminaFuego.
                            emittersprinkler.emit = false;
                            sprinkleraudio.Stop();
                            VariablesGlobales.GastosDiariosAgua += 1.6f;
                            float ysuelo = moduloscomunes.DevuelvePosicionYsueloentuPlantaSprinkler( plantamascercana );

                            GameObject[] fuegos = GameObject.FindGameObjectsWithTag( "Fuego" );
                            // comprueba objetos con tag fuego
                            foreach (GameObject objEnEscena in fuegos)
                            {
                                
                                float ACTUALy = objEnEscena.transform.position.y;
                                float ytest = ACTUALy - ysuelo;
                                if( Mathf.Abs( ytest ) < 8.0f )
                                {
                                    // fuego de tu planta, se apaga
                                    float ACTUALx = objEnEscena.transform.position.x;
                                    float xtest = ACTUALx - transform.position.x;
                                    
                                    if( Mathf.Abs( xtest ) < 12.0f )
                                    {
                                        // DESTRUYE PARTICLES ASOCIADAS
                                        ParticleEmitter[] misparticulas = objEnEscena.GetComponentsInChildren<ParticleEmitter>();
                                        foreach( var misparticulita in misparticulas )
                                        {
                                            misparticulita.emit = false;
                                        }
                                        Debug.Log( "FUEGO APAGADO "+ objEnEscena );
                                        moduloscomunes.EliminaFuego( objEnEscena );
                                    }
                                }
                            }
                            // if por incidentes de iluminacion
                            int CASILLAprevision = moduloscomunes.DevuelveCasillaentuPosicionX( this.transform.position.x );
                            int principiocheck = CASILLAprevision - 6; // poniendo 8 se pasaba un poco por la derecha
                            if( principiocheck < 0 ){ principiocheck = 0; }
                            int finalcheck = CASILLAprevision + 6;
                            if( finalcheck > VariablesGlobales.limiteplantas*2 ){ finalcheck = VariablesGlobales.limiteplantas*2; }
                            for( int i = principiocheck; i < finalcheck; i++ )
                            {
                                if( VariablesGlobales.iluminacion[plantamascercana,i,17] == -2 )
                                {
                                    int borrable = VariablesGlobales.iluminacion[plantamascercana,i,0];
                                    VariablesGlobales.vendeestanteria = borrable;

                                }
                            }
                            // Three CreaBoladePapel objects of pattern 4 are placed on each side,
                            // one unit above the planta height, at 0.8, 1.6 and 2.4 units from the
                            // item. CompruebaExistenciadeFuego then runs once.
                            for( int i = 1; i < 4; i++ )
                            {
                                int patron = 4;
                                moduloscomunes.CreaBoladePapel( patron,((this.transform.position.x) + (i*0.8f)),ysuelo+1,plantamascercana );
                                moduloscomunes.CreaBoladePapel( patron,((this.transform.position.x) - (i*0.8f)),ysuelo+1,plantamascercana );
                            }
                            moduloscomunes.CompruebaExistenciadeFuego();
                        }
                    }
                    else
                    {
                        // comprueba existencia de fuego en planta y autoactiva
                        if( VariablesGlobales.INCENDIO == true || VariablesGlobales.EVACUACION == true )
                        {
                            float ysuelo = moduloscomunes.DevuelvePosicionYsueloentuPlantaSprinkler( plantamascercana );
                            GameObject[] fuegos = GameObject.FindGameObjectsWithTag( "Fuego" );
                            // comprueba objetos con tag fuego
                            foreach (GameObject objEnEscena in fuegos)
                            {
                                float ACTUALy = objEnEscena.transform.position.y;
                                float ytest = ACTUALy - ysuelo;
                                if( Mathf.Abs( ytest ) < 5.0f )
                                {
                                    // fuego de tu planta, se apaga
                                    float ACTUALx = objEnEscena.transform.position.x;
                                    float xtest = ACTUALx - transform.position.x;
                                    if( Mathf.Abs( xtest ) < 8.0f )
                                    {
                                        Debug.Log( "AUTOACTIVACION DE SPRINKLER" );
                                        emittersprinkler.emit = true;
                                        sprinkleraudio.Play();
                                        break;
                                    }
                                }
                            }
                        }


                    }
                }
            }


            // es un display?
            
            if( esundisplay == true && CONTADORtiempodecreacion <= 0 && clickedOn == false )
            {                
                /** RECUPERA LETRAS ANTERIORES Y AJUSTA AL NUEVO MENSAJE */
                if( VariablesGlobales.menudisplayactivado == true && VariablesGlobales.estanteriaactual == transform.root.gameObject.name )
                {
                    CambiaColorLetrasDisplayyTexto( VariablesGlobales.colordisplayR,VariablesGlobales.colordisplayG,VariablesGlobales.colordisplayB,VariablesGlobales.textodisplay );
                }
                /** SE MUEVE */    
                for( int i = 0; i < longitudtexto; i++ )
                {
                    if( letrasemuevehasta >= i )
                    {
                        if( letrasmesh[i] != null && IZQ != null )
                        {
                            if( letrasmesh[i].transform.position.x > IZQ.transform.position.x )
                            {
                                letrasmesh[i].transform.Translate( new Vector3(    veldisplay*Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO,    0,    0    ));
                            }

                            if( letrasmesh[i].transform.position.x < DER.transform.position.x - espaciado )
                            {
                                if( i == letrasemuevehasta )
                                {
                                    letrasemuevehasta = letrasemuevehasta + 1;
                                }                               
                            }
                        }
                    }
                }

                /** COMPROBAR SI SE SALIERON DE IZQUIERDA, DEVOLVERLAS A DERECHA Y PONER letrasemuevehasta = 0 */
                // *** solo comprueba la ultima letra
                if( longitudtexto > 0 && letrasemuevehasta >= longitudtexto )
                {
                    if( letrasmesh[ longitudtexto - 1 ].transform.position.x < IZQ.transform.position.x )
                    {
                        for( int i = 0; i < longitudtexto; i++ )
                        {
                            letrasmesh[i].transform.position = new Vector3( DER.transform.position.x,base.transform.position.y,base.transform.position.z );
                            letrasemuevehasta = 0;
                        }
                    }
                }
            }
            /** COMPRUEBA SI HAY QUE ACTIVAR LA AVERIA (SOLO LAS NUEVAS QUE ALEATORIAMENTE NATURALEZA COLOQUE)*/
            if( esiluminacion == true && VariablesGlobales.DIA >= VariablesGlobales.iluminacion[plantamascercana,casillamascercana,17] )
            {
                if( CONTADORtiempodecreacion <= 0 )
                {
                    // For MItipogenero other than 2, estadoestropeo moves from 0 to 9 one step at
                    // a time. Every step waits on its own random roll except 2 and 4, which pass
                    // in a single frame.
                    if( MItipogenero != 2 )
                    {
                            switch( estadoestropeo )
                            {
                                case 0:
                                // si no estas construyendo te puede hechar la mala suerte
                                    if( !VariablesGlobales.arrastrandoitem ) 
                                    {
                                        int suertemLampara = Random.Range( 0,2000 );
                                        if( suertemLampara == 0 )
                                        {
                                            int fuegosactivos = 0;
                                            for( int i = 0; i < VariablesGlobales.fuegosmaximos; i++ )
                                            {
                                                if( VariablesGlobales.fuegos[i,0] != string.Empty )
                                                {
                                                    fuegosactivos++;
                                                }
                                            }
                                            Debug.Log( "fuegos activos: "+fuegosactivos );
                                            /** si hay fuegos, posponer la aparicion de estropeos */
                                            if( fuegosactivos > 0 )
                                            {
                                                diadeestropeo = VariablesGlobales.DIA + Random.Range( 2,10 );
                                                VariablesGlobales.iluminacion[plantamascercana,casillamascercana,17] = diadeestropeo;
                                                Debug.Log( "AVERIA pospuesta por incendios a dia: "+diadeestropeo );
                                            }
                                            else
                                            {
                                                // cuenta cuantas lamparas estan rotas en escenario, si mas de 2 posponer estropeo
                                                int rotasenescenario = 0;
                                                for( int i = 0; i < VariablesGlobales.NumerodePlantasConstruidas; i++ )
                                                {
                                                    for( int j = 0; j < VariablesGlobales.limiteplantas*2; j++ )
                                                    {
                                                        if( VariablesGlobales.iluminacion[i,j,17] < 0 )
                                                        {
                                                            rotasenescenario++;
                                                        }
                                                    }
                                                }
                                                if( rotasenescenario > 2 )
                                                {
                                                    diadeestropeo = VariablesGlobales.DIA + Random.Range( 2,10 );
                                                    VariablesGlobales.iluminacion[plantamascercana,casillamascercana,17] = diadeestropeo;
                                                    Debug.Log( "AVERIA pospuesta por lamparas estropeadas a dia: "+diadeestropeo );
                                                }
                                                else
                                                {
                                                    // Entering state 1 writes -1 to column 17, the value
                                                    // the later cases compare against. It also creates a
                                                    // repair icon and incidence 24 unless an icon
                                                    // already exists.
                                                    estadoestropeo = 1;
                                                    VariablesGlobales.iluminacion[plantamascercana,casillamascercana,17] = -1;
                                                    Debug.Log( "activado estropeo iluminacion "+IdEstanteria );
                                                    if( iconoREPARACION == null )
                                                    {
                                                        iconoREPARACION = moduloscomunes.CreaIconoReparacion( this.gameObject,8 );
                                                        moduloscomunes.CreaIncidencia( 24,plantamascercana,casillamascercana );
                                                    }
                                                }
                                            }
                                        }
                                    }
                                break;

                                case 1:
                                    // If column 17 no longer holds -1, ArreglaIluminacion is
                                    // called. The same check opens states 2 and 3 here, and states
                                    // 1 and 2 for MItipogenero 2.
                                    if( VariablesGlobales.iluminacion[plantamascercana,casillamascercana,17] != -1 )
                                    {
                                        ArreglaIluminacion();
                                    }

                                    if( hazdeluz != null )
                                    {
                                        // The beam object toggles every 0.1 to 0.3 scaled seconds.
                                        // Each toggle made without a repair icon has a 1 in 500
                                        // chance of creating the icon and incidence.
                                        contadorparpadeo+=Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;
                                        if( contadorparpadeo > intervaloparpadeo )
                                        {
                                            if( encendida == true )
                                            {
                                                encendida = false;
                                                if( hazdeluzobjeto != null )
                                                {
                                                    hazdeluzobjeto.SetActive( false );
                                                }
                                            }
                                            else
                                            {
                                                encendida = true;
                                                if( hazdeluzobjeto != null )
                                                {
                                                    hazdeluzobjeto.SetActive( true );
                                                }
                                            }
                                            intervaloparpadeo = Random.Range(0.1f,0.3f);
                                            contadorparpadeo = 0;
                                            if( iconoREPARACION == null )
                                            {
                                                int suertemLampara = Random.Range( 0,500 );
                                                if( suertemLampara == 0 )
                                                {
                                                    iconoREPARACION = moduloscomunes.CreaIconoReparacion( this.gameObject,8 );
                                                    moduloscomunes.CreaIncidencia( 24,plantamascercana,casillamascercana );
                                                }
                                            }
                                        }
                                    }                               
                                    // Separately from the flicker, each frame has a 1 in 2000
                                    // chance of moving to state 2 with the beam hidden, but only
                                    // while ActivadasAveriasIluminacion is true.
                                    int suerteApagon = Random.Range( 0,2000 );
                                    if( suerteApagon == 0 && VariablesGlobales.ActivadasAveriasIluminacion == true )
                                    {
                                        estadoestropeo = 2;
                                        if( hazdeluzobjeto != null )
                                        {
                                            hazdeluzobjeto.SetActive( false );
                                        }
                                    }
                                break;

                                // State 2 lasts one frame: it enables chispitas when present and
                                // moves straight on to state 3.
                                case 2:    
                                    if( VariablesGlobales.iluminacion[plantamascercana,casillamascercana,17] != -1 )
                                    {
                                        ArreglaIluminacion();
                                    }
                                    if( chispitas != null )
                                    {
                                        chispitas.SetActive( true );
                                    }
                                    estadoestropeo = 3;
                                break;

                                case 3:
                                // onoff hasta sufrir cortocircuito and fuego
                                    if( VariablesGlobales.iluminacion[plantamascercana,casillamascercana,17] != -1 )
                                    {
                                        ArreglaIluminacion();
                                    }
                                    // State 3 waits for a 1 in 2000 roll to reach state 4, and
                                    // each frame also has a 1 in 500 chance of creating a missing
                                    // repair icon.
                                    int probabilidadfuego = Random.Range( 0,2000 );
                                    if( probabilidadfuego == 0 )
                                    {
                                        estadoestropeo = 4;
                                    }

                                    if( iconoREPARACION == null )
                                    {
                                        int suertemLampara = Random.Range( 0,500 );
                                        if( suertemLampara == 0 )
                                        {
                                            iconoREPARACION = moduloscomunes.CreaIconoReparacion( this.gameObject,8 );
                                            moduloscomunes.CreaIncidencia( 24,plantamascercana,casillamascercana );
                                        }
                                    }
                                break;

                                // State 4 writes -2 to column 17, which the sprinkler scan above
                                // looks for. It enables the fuego child and tags it Fuego so tag
                                // searches find it, and makes the Rigidbody2D non-kinematic so
                                // physics moves the object. It then calls ActivaIncendio and
                                // passes to state 5 in the same frame.
                                case 4:
                                    VariablesGlobales.iluminacion[plantamascercana,casillamascercana,17] = -2;
                                    if( fuego != null )
                                    {
                                        fuego.SetActive( true );
                                        fuego.tag = "Fuego";
                                    }
                                    estadoestropeo = 5;
                                    GetComponent<Rigidbody2D>().isKinematic = false;

                                    // *** acitva el incendio
                                    moduloscomunes.ActivaIncendio( plantamascercana,casillamascercana );
                                break;

                                // States 5 to 7 each wait on their own roll to call CreaFuego near
                                // hazdeluz. State 5 places one at hazdeluz, raises EVACUACION and
                                // calls RetrasaDiasdeEstropeoLuces. State 6 places two, 2 units
                                // either side. State 7 places one of kind 2, 2 units right and
                                // half a unit up.
                                case 5:
                                    int probabilidadFuegoEspacio = Random.Range( 0,2500 );
                                    if( probabilidadFuegoEspacio == 0 )
                                    {
                                        // creaFuego en misma posicion que la lampara
                                        moduloscomunes.CreaFuego( 1,hazdeluz.transform.position.x,hazdeluz.transform.position.y,plantamascercana );
                                        estadoestropeo = 6;
                                        VariablesGlobales.EVACUACION = true;
                                        moduloscomunes.RetrasaDiasdeEstropeoLuces();
                                    }
                                break;

                                case 6:
                                    int probabilidadFuegoGrande = Random.Range( 0,2500 );
                                    if( probabilidadFuegoGrande == 0 )
                                    {
                                        // creaFuego en misma posicion que la lampara
                                        moduloscomunes.CreaFuego( 1,(hazdeluz.transform.position.x+2),hazdeluz.transform.position.y,plantamascercana );
                                        moduloscomunes.CreaFuego( 1,(hazdeluz.transform.position.x-2),hazdeluz.transform.position.y,plantamascercana );
                                        estadoestropeo = 7;
                                    }
                                break;

                                case 7:
                                    int suertemCreaFuegoSuelo = Random.Range( 0,2000 );
                                    if( suertemCreaFuegoSuelo == 0 )
                                    {
                                        // creaFuego en misma posicion que la lampara
                                        moduloscomunes.CreaFuego( 2,(hazdeluz.transform.position.x+2),(hazdeluz.transform.position.y+0.5f),plantamascercana );
                                        Debug.Log( "crea fuego en estanteria " );
                                        estadoestropeo = 8;
                                    }
                                break;

                                // On a 1 in 2000 roll, estanterias slots casilla-8, -4, +0 and +4
                                // on this planta that hold an id are requested for removal. Slot 0
                                // and slots at or beyond elementosporplanta are skipped. Each hit
                                // overwrites vendeestanteria, so the last one checked wins. State
                                // 9 follows only if some slot held an id; otherwise the roll
                                // repeats on later frames.
                                case 8:
                                    int suertemDestruyeEstanteria = Random.Range( 0,2000 );
                                    if( suertemDestruyeEstanteria == 0 )
                                    {
                                        for( int i = -8; i < 8; i+=4 )
                                        {
                                            int principiocheck = casillamascercana + i;
                                            if( principiocheck > 0 && principiocheck < VariablesGlobales.elementosporplanta && VariablesGlobales.estanterias[plantamascercana,principiocheck,0] != 0 )
                                            {
                                                VariablesGlobales.vendeestanteria = VariablesGlobales.estanterias[plantamascercana,principiocheck,0];
                                                Debug.Log( "Destruye estanteria "+VariablesGlobales.estanterias[plantamascercana,principiocheck,0] );
                                                estadoestropeo = 9;
                                            }
                                        }
                                    }
                                break;

                                // A 1 in 200 roll per frame calls DestruyeIluminacionIncendiada
                                // and returns, so no later block touches this object in that
                                // frame.
                                case 9:
                                    // DESTRUYE LAMPARA DESPUES DE UN TIEMPO
                                    int probabilidadDestruyeLampara = Random.Range( 0,200 );
                                    if( probabilidadDestruyeLampara == 0 )
                                    {
                                        DestruyeIluminacionIncendiada();
                                        return;
                                    }
                                break;
                            }
                    }
                    else
                    {
                        // MItipogenero 2 follows a shorter chain built around emittersprinkler
                        // instead of the beam, with states 0 to 2.
                        switch( estadoestropeo )
                            {
                                // Here there is no drag or fuegos check. A 1 in 2000 roll per
                                // frame writes -1 to column 17 and adds an icon and incidence if
                                // none exists.
                                case 0:
                                    int suertemLampara = Random.Range( 0,2000 );
                                    if( suertemLampara == 0 )
                                    {
                                        estadoestropeo = 1;
                                        VariablesGlobales.iluminacion[plantamascercana,casillamascercana,17] = -1;
                                        if( iconoREPARACION == null )
                                        {
                                            iconoREPARACION = moduloscomunes.CreaIconoReparacion( this.gameObject,8 );
                                            moduloscomunes.CreaIncidencia( 24,plantamascercana,casillamascercana );
                                        }
                                    }
                                break;

                                case 1:
                                if( VariablesGlobales.iluminacion[plantamascercana,casillamascercana,17] != -1 )
                                    {
                                        ArreglaIluminacion();
                                    }
                                    // Each time the interval runs out, the emitter toggles.
                                    // Switching off stops the sound, picks the next interval from
                                    // 0.5 to 2 seconds, and has a 1 in 30 chance of a pattern-4
                                    // CreaBoladePapel up to 5 units either side, one unit above
                                    // the planta height. Switching on adds 0.05 to
                                    // GastosDiariosAgua and lasts 0.5 to 0.8 seconds. Without an
                                    // emitter only encendida toggles.
                                    contadorparpadeo+=Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;
                                    if( contadorparpadeo > intervaloparpadeo )
                                    {
                                        if( encendida == true )
                                        {
                                            encendida = false;
                                            if( emittersprinkler != null )
                                            {
                                                emittersprinkler.emit = false;
                                                sprinkleraudio.Stop();
                                                intervaloparpadeo = Random.Range(0.5f,2f);
                                                int probabilidadGota = Random.Range( 0,30 );
                                                if( probabilidadGota == 0 )
                                                {
                                                    float mipos = Random.Range(-5f,5f);
                                                    float ysuelo = moduloscomunes.DevuelvePosicionYsueloentuPlantaSprinkler( plantamascercana );                                                        
                                                    moduloscomunes.CreaBoladePapel( 4,(this.transform.position.x + mipos),ysuelo+1,plantamascercana );
                                                    
                                                }
                                            }
                                        }
                                        else
                                        {
                                            encendida = true;
                                            if( emittersprinkler != null )
                                            {
                                                emittersprinkler.emit = true;
                                                sprinkleraudio.Play();
                                                VariablesGlobales.GastosDiariosAgua += 0.05f;
                                                intervaloparpadeo = Random.Range(0.5f,0.8f);
                                            }
                                        }
                                        contadorparpadeo = 0;
                                    }
                                    // A 1 in 3000 roll per frame moves to state 2 with the emitter
                                    // on. The 8-second block above still counts this emission and
                                    // stops it on its third tick, and nothing in state 2 turns it
                                    // back on.
                                    int suertemAveria2 = Random.Range( 0,3000 );
                                    if( suertemAveria2 == 0 )
                                    {
                                        estadoestropeo = 2;
                                        if( emittersprinkler != null )
                                        {
                                            emittersprinkler.emit = true;
                                            sprinkleraudio.Play();
                                            VariablesGlobales.GastosDiariosAgua += 0.05f;
                                            if( iconoREPARACION == null )
                                            {
                                                iconoREPARACION = moduloscomunes.CreaIconoReparacion( this.gameObject,8 );
                                                moduloscomunes.CreaIncidencia( 24,plantamascercana,casillamascercana );
                                            }
                                        }
                                    }
                                break;

                            // State 2 has no exit in this code. Every 4 scaled seconds after its
                            // first interval, it adds 0.05 to GastosDiariosAgua and has a 1 in 30
                            // chance of one pattern-4 object near the item.
                            case 2:
                            if( VariablesGlobales.iluminacion[plantamascercana,casillamascercana,17] != -1 )
                                {
                                    ArreglaIluminacion();
                                }
                                    contadorparpadeo+=Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;
                                    if( contadorparpadeo > intervaloparpadeo )
                                    {
                                        int probabilidadGota = Random.Range( 0,30 );
                                        if( probabilidadGota == 0 )
                                        {
                                            float mipos = Random.Range(-5f,5f);
                                            float ysuelo = moduloscomunes.DevuelvePosicionYsueloentuPlantaSprinkler( plantamascercana );    
                                            moduloscomunes.CreaBoladePapel( 4,(this.transform.position.x + mipos),ysuelo+1,plantamascercana );  
                                        }
                                        contadorparpadeo = 0;
                                        intervaloparpadeo = 4;
                                        VariablesGlobales.GastosDiariosAgua += 0.05f;
                                    }
                            break;
                            }
                    }
                }
            }
            /** GESTIONA LA ANIMACION DEL ASCENSOR Y SU ESTADO */
            if( esunascensor == true )
            {
                if( this.ascensor != null )
                {
                    if( abriendopuerta > 0 )
                    {
                        float cantidad = Time.deltaTime * 1.5f * VariablesGlobales.VELOCIDADJUEGO;
                        spritepuerta.transform.Translate( (-cantidad)*2,0,0 );
                        spritepuerta2.transform.Translate( (-cantidad),0,0 );
                        if( spritepuerta.transform.localPosition.x < -2.0f )
                        {
                            abriendopuerta = 0;
                            puertaabierta = true;
                        }
                        puertaocupada = true;
                    }
                    
                    if( cerrandopuerta > 0 )
                    {
                        float cantidad = Time.deltaTime * 1.5f * VariablesGlobales.VELOCIDADJUEGO;
                        spritepuerta.transform.Translate( cantidad*2,0,0 );
                        spritepuerta2.transform.Translate( cantidad,0,0 );
                        puertaocupada = true;
                        Vector3 localPos = spritepuerta.transform.localPosition;
                        if( localPos.x >= 0.16f )
                        {
                            spritepuerta.transform.localPosition = new Vector3( 0.16f,0,0 );
                            spritepuerta2.transform.localPosition = new Vector3( 0.16f,0,0 );
                            cerrandopuerta = 0;
                            puertaocupada = false;
                            puertaabierta = false;
                        }
                    }
                }
                // The ascensor state is polled every 0.5 seconds of time scaled by VELOCIDADJUEGO
                // rather than every frame.
                contadorupdateascensor += Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO;
                if( contadorupdateascensor > 0.5f )
                {
                    contadorupdateascensor = 0;
                    // actualizacion estado
                    if( this.ascensor != null )
                    {
                        // When the ascensor component reports a label change for this item's
                        // casilla, the label shows plantaacambiaridentificadorplantaascensor plus
                        // one, so 0 reads "1". The arrow shown follows ascensorsubiendo.
                        if( this.ascensor.GetComponent<ascensor>().peticioncambiaridentificadorplantaascensor == casillamascercana )
                        {
                            ASCENSORMESHTEXT.text = ( this.ascensor.GetComponent<ascensor>().plantaacambiaridentificadorplantaascensor + 1 ).ToString();
                            if( this.ascensor.GetComponent<ascensor>().ascensorsubiendo == false )
                            {
                                flechaDOWN.SetActive( true );
                                flechaUP.SetActive( false );
                            }
                            else
                            {
                                flechaDOWN.SetActive( false );
                                flechaUP.SetActive( true );
                            }
                        } 
                    }

                    // Outside mode 1 this item answers the ascensor's open and close requests that
                    // name its IdEstanteria. Each request is reset to -1 once taken, and the chime
                    // or close sound plays only when ObjetoEsVisibleaCamara reports the ascensor
                    // visible.
                    if( VariablesGlobales.mododejuego != 1 )
                    {
                        // animacion puerta ascensor
                        if( this.ascensor != null )
                        {
                            if( this.ascensor.GetComponent<ascensor>().abrirpuertaascensor == IdEstanteria )
                            {
                                abriendopuerta = 45;
                                this.ascensor.GetComponent<ascensor>().abrirpuertaascensor = -1;
                                puertaocupada = true;
                                bool males = moduloscomunes.ObjetoEsVisibleaCamara( this.ascensor );
                                if( males == true )
                                {
                                    objetosonido = Instantiate(Resources.Load("AUDIOtimbreascensor")) as GameObject;
                                    sonido = objetosonido.GetComponent<AudioSource>();
                                    audioclipsonido = sonido.clip;
                                    sonido.volume = VariablesGlobales.VOLUMENFX;
                                    sonido.Play();
                                }
                                flechaUP.SetActive( false );
                                flechaDOWN.SetActive( false );
                            }
                            if( this.ascensor.GetComponent<ascensor>().cerrarpuertaascensor == IdEstanteria )
                            {
                                cerrandopuerta = 45;
                                this.ascensor.GetComponent<ascensor>().cerrarpuertaascensor = -1;
                                puertaocupada = true;
                                bool males = moduloscomunes.ObjetoEsVisibleaCamara( this.ascensor );
                                if( males == true )
                                {
                                    objetosonido = Instantiate(Resources.Load("AUDIOcierrapuertaascensor")) as GameObject;
                                    sonido = objetosonido.GetComponent<AudioSource>();
                                    audioclipsonido = sonido.clip;
                                    sonido.volume = VariablesGlobales.VOLUMENFX;
                                    sonido.Play();
                                }                            
                            }
                            // On about one poll in twenty, the arrows are refreshed from the
                            // component's estado. A value of 3 or more clears ascensorinactivo and
                            // shows the direction arrow, while anything lower sets it and hides
                            // both arrows.
                            int suertemAveria = Random.Range( 0,20 );
                            if( suertemAveria == 0 )
                            {
                                if( this.ascensor.GetComponent<ascensor>().estado >= 3 )
                                {
                                    ascensorinactivo = false;
                                    if( this.ascensor.GetComponent<ascensor>().ascensorsubiendo == false )
                                    {
                                        flechaDOWN.SetActive( true );
                                        flechaUP.SetActive( false );
                                    }
                                    else
                                    {
                                        flechaDOWN.SetActive( false );
                                        flechaUP.SetActive( true );
                                    }
                                }
                                else
                                {
                                    ascensorinactivo = true;
                                    flechaDOWN.SetActive( false );
                                    flechaUP.SetActive( false );
                                }
                            }
                        }
                    }
                }
            }

            /** GESTIONA LA ANIMACION DE LA PUERTA (ESCENARIO) */
            if( esunapuerta == true )
            {
                // Items with esunapuerta take open and close requests through the global
                // abrirpuerta and cerrarpuerta ids and reset each to -1 once taken. Opening turns
                // spritepuerta about Y at 200 degrees per scaled second until the reported angle
                // exceeds 90, then snaps it to 90.
                if( VariablesGlobales.abrirpuerta == IdEstanteria )
                {
                    abriendopuerta = 45;
                    VariablesGlobales.abrirpuerta = -1;
                    puertaocupada = true;
                }
                if( VariablesGlobales.cerrarpuerta == IdEstanteria )
                {
                    cerrandopuerta = 45;
                    VariablesGlobales.cerrarpuerta = -1;
                    puertaocupada = true;
                }
                // apertura
                if( abriendopuerta > 0 )
                {
                    float cantidad = Time.deltaTime * 200f * VariablesGlobales.VELOCIDADJUEGO;
                    spritepuerta.transform.Rotate( 0,cantidad,0 );
                    if( spritepuerta.transform.eulerAngles.y > 90f )
                    {
                        spritepuerta.transform.eulerAngles = new Vector3( 0,90,0 );
                        abriendopuerta = 0;
                        puertaabierta = true;
                    }
                    puertaocupada = true;
                }
                // cierre
                if( cerrandopuerta > 0 )
                {
                    // Closing turns the other way and relies on eulerAngles reporting values in 0
                    // to 360: once the sprite passes 0 it reads near 360, which is above 90, and
                    // is snapped to 0. From 5 degrees, a step of 8 gives -3, read as 357, so the
                    // close ends there.
                    float cantidad = Time.deltaTime * 200f * VariablesGlobales.VELOCIDADJUEGO;
                    spritepuerta.transform.Rotate( 0,(-cantidad),0 );
                    puertaocupada = true;
                    if( spritepuerta.transform.eulerAngles.y > 90f )
                    {
                        spritepuerta.transform.eulerAngles = new Vector3( 0,0,0 );
                        cerrandopuerta = 0;
                        puertaocupada = false;
                        puertaabierta = false;
                        bool males = moduloscomunes.ObjetoEsVisibleaCamara( objetopuerta );
                        if( males == true )
                        {
                            objetosonido = Instantiate(Resources.Load("AUDIOcierrapuerta")) as GameObject;
                            sonido = objetosonido.GetComponent<AudioSource>();
                            audioclipsonido = sonido.clip;
                            sonido.volume = VariablesGlobales.VOLUMENFX;
                            sonido.Play();
                        }
                    }
                }

                // GESTION DE LAS PETICIONES DE PERSONAJES PARA ABRIR LA PUERTA
                // si no estoy ocupado y recibo la peticion me quedo ocupado y autorizo a que abra al personaje
                if( VariablesGlobales.peticionabrirpuerta == IdEstanteria && puertaocupada == false )
                {
                    // A character's request naming this item is granted through
                    // aceptacionabrirpuerta only while it is not busy. While busy, the request
                    // stays in peticionabrirpuerta and is tried again on later frames.
                    VariablesGlobales.aceptacionabrirpuerta = IdEstanteria;
                    VariablesGlobales.peticionabrirpuerta = -1;
                }
                // si ya esta pasando gente, cierro el tiempo de vuelta para evacuar
                if( puertaabierta == true )
                {
                    // An open item asks for its own close after 3 scaled seconds by writing its id
                    // to cerrarpuerta, but only if no close request is pending. The request block
                    // above picks this up on the next frame and starts the rotation.
                    puertaabiertacontador += Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;
                    if( puertaabiertacontador > 3f && VariablesGlobales.cerrarpuerta == -1 )
                    {
                        VariablesGlobales.cerrarpuerta = IdEstanteria;
                        puertaabiertacontador = 0;
                        cerrandopuerta = 0;
                        puertaocupada = false;
                        puertaabierta = false;
                    }
                }
                else
                {
                    puertaabiertacontador = 0;
                }

                // si alguien ocupa la puerta y despues no se a abierto, cerrarla y liberar
                if( puertaocupada == true && puertaabierta == false )
                {
                    // An item that is busy but not open for more than 2 scaled seconds is forced
                    // to close. The counter is not reset here, so cerrandopuerta is set again
                    // every frame until the close completes and clears puertaocupada.
                    puertaocupadacontador += Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;
                    if( puertaocupadacontador > 2f )
                    {
                        cerrandopuerta = 45;
                        puertaocupada = true;
                        abriendopuerta = 0;
                    }
                }
                else
                {
                    puertaocupadacontador = 0;
                }
            }

            /** GESTION DE LAS CAJAS REGISTRADORAS */
            if( esunacaja == true )
            {
                // ANIMATE THE CASHIER
                if( contadoranimacioncajero > 0 )
                {
                    // The animation counter runs down in scaled time. Once it drops below zero it
                    // is clamped, and the animator returns to chico1cajeroreposo at normal speed.
                    contadoranimacioncajero -= Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;
                    if( contadoranimacioncajero < 0 )
                    {
                        contadoranimacioncajero = 0;
                        cajeroanim.speed = 1;
                        cajeroanim.Play("chico1cajeroreposo");
                    }
                }
                // A trigger naming this item runs ActivaAnimacionCajero, resets the trigger to -1
                // and restarts the inactividad timer.
                if( VariablesGlobales.activaanimacioncaja == IdEstanteria )
                {
                    ActivaAnimacionCajero();
                    VariablesGlobales.activaanimacioncaja = -1; 
                    inactividad = 0;                               
                }

                // ocupacaja and desocupacaja each name one item to mark busy or free. The state is
                // mirrored as 1 or 0 in column 8 of its estanterias row.
                if( VariablesGlobales.ocupacaja == IdEstanteria )
                {
                    VariablesGlobales.ocupacaja = -1;
                    cajaocupada = true;
                    VariablesGlobales.estanterias[plantamascercana,casillamascercana,8] = 1; //NO VALE SI MUEVO LAS ESTANTERIAS DE SITIO
                }

                if( VariablesGlobales.desocupacaja == IdEstanteria )
                {
                    VariablesGlobales.desocupacaja = -1;
                    cajaocupada = false;
                    VariablesGlobales.estanterias[plantamascercana,casillamascercana,8] = 0;
                }
                if( cajaocupada == true )
                {
                    // A busy item with no animation trigger for more than 4 scaled seconds frees
                    // itself. It hides its anchor sprite with zero alpha and sortingOrder -1, and
                    // zeroes column 8.
                    inactividad += Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;
                    if( inactividad > 4f )
                    {
                        cajaocupada = false;
                        spriteanclaje.color = new Color( 0,255,0,0 ); 
                        spriteanclaje.sortingOrder = -1;
                        VariablesGlobales.estanterias[plantamascercana,casillamascercana,8] = 0;
                    }
                }
                else
                {
                    inactividad = 0;
                }

                
            }

            // In modes 0, 3 and 4, an item with tieneproductos whose name is in
            // fuerzamostradogenerocomprado calls ActualizaFuerzaMostrarGeneroComprado every frame,
            // and this code does not clear that name.
            if( VariablesGlobales.mododejuego == 0 || VariablesGlobales.mododejuego == 3 || VariablesGlobales.mododejuego == 4 )
            {
                if( tieneproductos && VariablesGlobales.fuerzamostradogenerocomprado == transform.name )
                {
                    ActualizaFuerzaMostrarGeneroComprado();
                }
            }

            if( VariablesGlobales.mododejuego == 0 || VariablesGlobales.mododejuego == 3 || VariablesGlobales.mododejuego == 4 )
            {
                // Every 4 scaled seconds the order icon is hidden once column 16 is 0, and the
                // warning icon is hidden once column 8 is above 0.
                contadoriconos += Time.deltaTime*VariablesGlobales.VELOCIDADJUEGO;
                if( contadoriconos > 4 )
                {
                    contadoriconos = 0;
                    // comprueba su caja estanteria cancelada, si no tiene genero pendiente desactivar su icono
                    if( iconopedidoenmarcha != null && VariablesGlobales.estanterias[plantamascercana,casillamascercana,16] == 0 )
                    {
                        iconopedidoenmarcha.SetActive( false );
                    }
                    if( VariablesGlobales.estanterias[plantamascercana,casillamascercana,8] > 0 && iconoexclamation != null )
                    {
                        iconoexclamation.SetActive( false );
                    }
                }


                // A name in fuerzamostradogeneroPEDIDO shows this item's order icon, and the name
                // is then cleared so only one frame acts on it.
                if( VariablesGlobales.fuerzamostradogeneroPEDIDO == transform.name )
                {
                    if( iconopedidoenmarcha != null )
                    {
                        iconopedidoenmarcha.SetActive( true );
                    }
                    
                    VariablesGlobales.fuerzamostradogeneroPEDIDO = string.Empty;
                }
                if( tieneproductos == true )
                {
                    // A name in fuerzamostrarrebajaestanteria sets MIincrementoporcentaje from
                    // rebajaestanteriaamostrar and shows it through MuestraRebaja.
                    if( VariablesGlobales.fuerzamostrarrebajaestanteria == transform.name ) 
                    {
                        VariablesGlobales.fuerzamostrarrebajaestanteria = string.Empty;
                        MIincrementoporcentaje = VariablesGlobales.rebajaestanteriaamostrar;
                        MuestraRebaja();
                    }
                    // The percentage uses the shared cantidadactualgeneroestanteria and
                    // capacidadactualestanteria, which AbreMenuCompraGenero and
                    // ActualizaEstanteriaAlmacen fill, not this object's own row. For example, 3
                    // of 5 gives 60, which is halved to 30 at capacity 5, so only levels 10 to 30
                    // are called. 10 of 10 gives 100 and reaches all ten levels when MIcapacidad
                    // is above 9.
                    if( VariablesGlobales.fuerzamostradogenero == transform.name )
                    {
                        if( VariablesGlobales.cantidadactualgeneroestanteriapendiente == 0 && iconopedidoenmarcha != null )
                        {
                            iconopedidoenmarcha.SetActive( false );
                        }
                        VariablesGlobales.fuerzamostradogenero = string.Empty;
                        float porcentaje = VariablesGlobales.cantidadactualgeneroestanteria * 100 / VariablesGlobales.capacidadactualestanteria;
                        if( VariablesGlobales.capacidadactualestanteria == 5 ) // si es una estanteria pequeña, reducimos el valor en practica para mostrar mas generos 
                        {
                            porcentaje = porcentaje / 2;
                        }
                        if( porcentaje >= 10.0f )
                        {
                            ActivaProducto( p10,p10B,p10C,p10D,porcentaje );
                        }
                        if( porcentaje >= 20.0f )
                        {
                            ActivaProducto( p20,p20B,p20C,p20D,porcentaje );
                        }
                        if( porcentaje >= 30.0f )
                        {
                            ActivaProducto( p30,p30B,p30C,p30D,porcentaje );
                        }
                        if( porcentaje >= 40.0f )
                        {
                            ActivaProducto( p40,p40B,p40C,p40D,porcentaje );
                        }
                        if( porcentaje >= 50.0f )
                        {
                            ActivaProducto( p50,p50B,p50C,p50D,porcentaje );
                        }
                        if( MIcapacidad > 5 && porcentaje >= 60.0f )
                        { 
                            ActivaProducto( p60,p60B,p60C,p60D,porcentaje );
                        }
                        if( MIcapacidad > 6 && porcentaje >= 70.0f )
                        {
                            ActivaProducto( p70,p70B,p70C,p70D,porcentaje );
                        }
                        if( MIcapacidad > 7 && porcentaje >= 80.0f )
                        {
                            ActivaProducto( p80,p80B,p80C,p80D,porcentaje );
                        }
                        if( MIcapacidad > 8 && porcentaje >= 90.0f )
                        {
                            ActivaProducto( p90,p90B,p90C,p90D,porcentaje );
                        }
                        if( MIcapacidad > 9 && porcentaje >= 100.0f )
                        {
                            ActivaProducto( p100,p100B,p100C,p100D,porcentaje );
                        }
                        
                        
                        
                        // ultimoporcentaje is stored only after every ActivaProducto call, so each
                        // call in this pass compares against the previous refresh.
                        ultimoporcentaje = porcentaje;
                        // muestra la exclamacion si se esta quedando sin genero
                        if( VariablesGlobales.cantidadactualgeneroestanteria < 1 )
                        {
                            if( iconoexclamation != null )
                            {
                                iconoexclamation.SetActive( true );
                            }  
                        }
                        else
                        {
                            if( iconoexclamation != null )
                            {
                                iconoexclamation.SetActive( false );
                            }
                        }

                    }
                    

                    // A brand change naming this id shows the logo from the brand folder, then
                    // works out which product sprites to refresh. A PRODUCTO2 child means two
                    // sprite sets, a PRODUCTO child means one, and neither means only the logo
                    // changes. The GameObject.Find path starts from this object's name, which
                    // PoneNombrealObjeto builds from its id.
                    if( VariablesGlobales.fuerzamostradomarca == IdEstanteria )
                    {
                        VariablesGlobales.fuerzamostradomarca = -1;
                    
                        // PONE SPRITE DE LOGOTIPO
                        logo.SetActive( true );
                        Sprite marcaSprite = Resources.Load<Sprite>(VariablesGlobales.NombreMarcaActual+"/"+VariablesGlobales.ImagenMarcaActual);
                        logo.GetComponent<SpriteRenderer>().sprite = marcaSprite;


                        /** ACTUALIZA IMAGENES DE PRODUCTOS */
                        actualizaimagenesproductos = 0;
                        if( GameObject.Find( gameObject.name+"/PRODUCTO2" ) != null )
                        {
                            actualizaimagenesproductos = 2;
                        }
                        else if( GameObject.Find( gameObject.name+"/PRODUCTO" ) != null )
                        {
                            actualizaimagenesproductos = 1;
                        }

                        if( actualizaimagenesproductos == 1 )
                        {
                            PRODUCTOcolgador = transform.FindChild( "PRODUCTO" ).gameObject;
                            PRODUCTOcolgadorB = transform.FindChild( "PRODUCTOB" ).gameObject;
                            PRODUCTOcolgadorC = transform.FindChild( "PRODUCTOC" ).gameObject;
                            LOGOPRODUCTOcolgador = transform.FindChild( "PRODUCTOLOGO" ).gameObject;
                        }
                        // With two sets, CargaVariablesTiposdeGenero runs first. Column 3 of the
                        // current product row is then compared with tipoproductoestanteria1 and
                        // tipoproductoestanteria2 to pick the PRODUCTO or PRODUCTO2 children. A
                        // value matching neither keeps the references held from before.
                        if( actualizaimagenesproductos == 2 )
                        {
                            moduloscomunes.CargaVariablesTiposdeGenero( VariablesGlobales.TipodeGeneroActual );
                            int cualSprite = int.Parse(VariablesGlobales.productos[VariablesGlobales.ProductoActual,3]);
                            if( cualSprite == VariablesGlobales.tipoproductoestanteria1 )
                            {
                                PRODUCTOcolgador = transform.FindChild( "PRODUCTO" ).gameObject;
                                PRODUCTOcolgadorB = transform.FindChild( "PRODUCTOB" ).gameObject;
                                PRODUCTOcolgadorC = transform.FindChild( "PRODUCTOC" ).gameObject;
                                LOGOPRODUCTOcolgador = transform.FindChild( "PRODUCTOLOGO" ).gameObject;
                            }
                            if( cualSprite == VariablesGlobales.tipoproductoestanteria2 )
                            {
                                PRODUCTOcolgador = transform.FindChild( "PRODUCTO2" ).gameObject;
                                PRODUCTOcolgadorB = transform.FindChild( "PRODUCTO2B" ).gameObject;
                                PRODUCTOcolgadorC = transform.FindChild( "PRODUCTO2C" ).gameObject;
                                LOGOPRODUCTOcolgador = transform.FindChild( "PRODUCTOLOGO2" ).gameObject;
                            }
                        }

                        // The product row is read with the same column layout as ActivaProducto. A
                        // non-empty column 1 gates the main sprite, tinted from columns 5 to 7,
                        // column 10 gives B with 11 to 13, column 14 gives C with 15 to 17, and
                        // column 9 gives the logo. An empty column sets a null sprite instead of
                        // keeping the old image.
                        if( actualizaimagenesproductos > 0 )
                        {
                            if( VariablesGlobales.productos[VariablesGlobales.ProductoActual,1] != string.Empty )
                            {
                                // cambia sprite principal
                                PRODUCTOSprite = Resources.Load<Sprite>(VariablesGlobales.NombreMarcaActual+"/"+VariablesGlobales.ImagenProductoActual);
                                PRODUCTOcolgador.GetComponent<SpriteRenderer>().sprite = PRODUCTOSprite;
                                // modifica RGB
                                float rc = float.Parse( VariablesGlobales.productos[VariablesGlobales.ProductoActual,5] );
                                rc = rc / 255;
                                float gc = float.Parse( VariablesGlobales.productos[VariablesGlobales.ProductoActual,6] );
                                gc = gc / 255;
                                float bc = float.Parse( VariablesGlobales.productos[VariablesGlobales.ProductoActual,7] );
                                bc = bc / 255;
                                PRODUCTOcolgador.GetComponent<SpriteRenderer>().color = new Color( rc,gc,bc,255 );
                            }
                            else
                            {
                                if( PRODUCTOcolgador != null )
                                {
                                    PRODUCTOcolgador.GetComponent<SpriteRenderer>().sprite = null;
                                } 
                            }
                            
                            if( VariablesGlobales.productos[VariablesGlobales.ProductoActual,10] != string.Empty )
                            {
                                if( PRODUCTOcolgadorB != null )
                                {
                                    // cambia sprite B
                                    PRODUCTOSprite2 = Resources.Load<Sprite>(VariablesGlobales.NombreMarcaActual+"/"+VariablesGlobales.productos[VariablesGlobales.ProductoActual,10]);
                                    PRODUCTOcolgadorB.GetComponent<SpriteRenderer>().sprite = PRODUCTOSprite2;
                                    // modifica RGB
                                    float rc = float.Parse( VariablesGlobales.productos[VariablesGlobales.ProductoActual,11] );
                                    rc = rc / 255;
                                    float gc = float.Parse( VariablesGlobales.productos[VariablesGlobales.ProductoActual,12] );
                                    gc = gc / 255;
                                    float bc = float.Parse( VariablesGlobales.productos[VariablesGlobales.ProductoActual,13] );
                                    bc = bc / 255;
                                    PRODUCTOcolgadorB.GetComponent<SpriteRenderer>().color = new Color( rc,gc,bc,255 );
                                }
                            }
                            else
                            {
                                if( PRODUCTOcolgadorB != null )
                                {
                                    PRODUCTOcolgadorB.GetComponent<SpriteRenderer>().sprite = null;
                                }
                            }
                            
                            if( VariablesGlobales.productos[VariablesGlobales.ProductoActual,14] != string.Empty )
                            {
                                if( PRODUCTOcolgadorC != null )
                                {
                                    // cambia sprite C
                                    PRODUCTOSprite3 = Resources.Load<Sprite>(VariablesGlobales.NombreMarcaActual+"/"+VariablesGlobales.productos[VariablesGlobales.ProductoActual,14]);
                                    PRODUCTOcolgadorC.GetComponent<SpriteRenderer>().sprite = PRODUCTOSprite3;
                                    // modifica RGB
                                    float rc = float.Parse( VariablesGlobales.productos[VariablesGlobales.ProductoActual,15] );
                                    rc = rc / 255;
                                    float gc = float.Parse( VariablesGlobales.productos[VariablesGlobales.ProductoActual,16] );
                                    gc = gc / 255;
                                    float bc = float.Parse( VariablesGlobales.productos[VariablesGlobales.ProductoActual,17] );
                                    bc = bc / 255;
                                    PRODUCTOcolgadorC.GetComponent<SpriteRenderer>().color = new Color( rc,gc,bc,255 );
                                }
                            }
                            else
                            {
                                if( PRODUCTOcolgadorC != null )
                                {
                                    PRODUCTOcolgadorC.GetComponent<SpriteRenderer>().sprite = null;
                                }
                            }
                            
                            if( VariablesGlobales.productos[VariablesGlobales.ProductoActual,9] != string.Empty )
                            {
                                // cambia sprite logo
                                Sprite logoSprite = Resources.Load<Sprite>(VariablesGlobales.NombreMarcaActual+"/"+VariablesGlobales.productos[VariablesGlobales.ProductoActual,9]);
                                LOGOPRODUCTOcolgador.GetComponent<SpriteRenderer>().sprite = logoSprite;
                            }
                            else
                            {
                                LOGOPRODUCTOcolgador.GetComponent<SpriteRenderer>().sprite = null;
                            }
                        }
                        
                        /** ACTUALIZA IMAGENES DE PRODUCTOS - FIN */

                    }
                } 
            }
            

        }

        // TIENDA
        if( VariablesGlobales.mododejuego == 2 )
        {
            // Mode 2 also forces clickedOn off, like the non-editor modes above.
            clickedOn = false;
        }

        // EDITOR
        if( VariablesGlobales.mododejuego == 1 || VariablesGlobales.mododejuego == 12 || VariablesGlobales.mododejuego == 15 )
        {
            // si no ha sido puesta, al ir a moverla por el escenario comprobara que todas las casillas por las que pasa estan hábiles
            ActivaArrastre();
            if( clickedOn == true )
            {
                contadordearrastre += Time.deltaTime;
                DraggingItem();
                // Mouse release ends the drag and decides the outcome. clickboton is cleared first
                // so the next press starts clean.
                if( Input.GetMouseButtonUp(0) == true )
                {
                    VariablesGlobales.clickboton = false;
                    // si esta ocupada no la pone, se la lleva
                    if( ocupada == true )
                    {
                        // si la estas arrastrando sobre su mismo elemento la pones igual
                        if( objetomovido == true )
                        {
                            // A refused drop sends an existing item back to its saved position
                            // through PosicionaElementoenMismoPunto.
                            PosicionaElementoenMismoPunto();
                        }
                        else
                        {
                            // A refused new item is discarded. The drag and zoom flags are cleared
                            // and Compruebasihadeeliminaropciontarjetadecredito runs before
                            // Destroy, the same sequence every discard below uses.
                            VariablesGlobales.arrastrandoitem = false;
                            VariablesGlobales.zoomitemactivado = false;
                            zoomactivado = false;
                            Compruebasihadeeliminaropciontarjetadecredito();
                            Destroy( transform.gameObject );
                            return;
                        }
                    }
                    else
                    {
                        // si no ha sido arrastrado menos de un tiempo, no la coloca
                        if( contadordearrastre < 0.5f && objetomovido == false )
                        {
                            // A new item released less than half a second after the drag began is
                            // discarded as a click rather than a placement. Existing items are
                            // exempt because ActivaArrastre sets objetomovido for them.
                            VariablesGlobales.arrastrandoitem = false;
                            VariablesGlobales.zoomitemactivado = false;
                            zoomactivado = false;
                            Compruebasihadeeliminaropciontarjetadecredito();
                            Destroy( transform.gameObject );
                            contadordearrastre = 0;
                            return;
                        }
                        contadordearrastre = 0;
                        // Items with esunempleado or esunapuertadeentrada skip this check. For the
                        // others, CompruebaqueMatrizestaVacia must report the target slots free;
                        // otherwise the same put-back or discard as a refused drop applies.
                        if( esunempleado == false && esunapuertadeentrada == false )
                        {
                            // comprueba si la casilla esta vacia, sino, borrala
                            bool estavacia = CompruebaqueMatrizestaVacia();
                            if( estavacia == false )
                            {
                                Debug.Log( "intento de poner estante donde ya esta ocupada la matriz: "+gameObject );
                                if( objetomovido == true )
                                {
                                    PosicionaElementoenMismoPunto();
                                }
                                else
                                {
                                    VariablesGlobales.arrastrandoitem = false;
                                    VariablesGlobales.zoomitemactivado = false;
                                    zoomactivado = false;
                                    Compruebasihadeeliminaropciontarjetadecredito();
                                    Destroy( transform.gameObject );
                                    return;
                                }
                            }
                        }


                        // comprueba que tienes pasta y pillala de la cuenta
                        if( objetomovido == false )
                        {
                            // Only new items are charged; moving an existing one costs nothing.
                            // The sum of DINEROA and DINEROB must reach estanteriaacolocar[6],
                            // which RestaDinero then takes and which is added to
                            // GastosDiariosDecoracion for esiluminacion and esornamentacion items,
                            // or to GastosDiariosMobiliario otherwise. Short of that, the
                            // AUDIOnomoney sound plays, mensajenodinero is raised and the item is
                            // discarded.
                            float dineroactual = VariablesGlobales.DINEROA + VariablesGlobales.DINEROB;
                            if( dineroactual >= VariablesGlobales.estanteriaacolocar[6] ) 
                            {
                                moduloscomunes.RestaDinero( VariablesGlobales.estanteriaacolocar[6] );
                                if( esiluminacion == true )
                                {
                                    VariablesGlobales.GastosDiariosDecoracion += VariablesGlobales.estanteriaacolocar[6];
                                }
                                else if( esornamentacion == true )
                                {
                                    VariablesGlobales.GastosDiariosDecoracion += VariablesGlobales.estanteriaacolocar[6];
                                }
                                else
                                {
                                    VariablesGlobales.GastosDiariosMobiliario += VariablesGlobales.estanteriaacolocar[6];   
                                }
                                
                                // cargar audio
                                objetosonido = Instantiate(Resources.Load("AUDIOcash2")) as GameObject;
                                sonido = objetosonido.GetComponent<AudioSource>();
                                audioclipsonido = sonido.clip;
                                sonido.volume = VariablesGlobales.VOLUMENFX;
                                sonido.Play();
                            }
                            else
                            {
                                objetosonido = Instantiate(Resources.Load("AUDIOnomoney")) as GameObject;
                                sonido = objetosonido.GetComponent<AudioSource>();
                                audioclipsonido = sonido.clip;
                                sonido.volume = VariablesGlobales.VOLUMENFX;
                                sonido.Play();
                                VariablesGlobales.mensajenodinero = true;
                                VariablesGlobales.arrastrandoitem = false;
                                VariablesGlobales.zoomitemactivado = false;
                                zoomactivado = false;
                                Compruebasihadeeliminaropciontarjetadecredito();
                                Destroy( transform.gameObject );
                                return;
                            }
                        }
                        

                        // coloca al personaje en la casilla
                        // combrueba si tiene que centrarlo respecto a su ancho
                        if( esunempleado == true )
                        {
                            // reajustamos un poco la posicion x ya que pivotea la esquina inferior izquierda
                            transform.position = new Vector3( spriteanclaje.transform.position.x,spriteanclaje.transform.position.y - spriteHeight/2 ,0 );
                            // The item snaps to its anchor, with an esunempleado item lowered by
                            // half its sprite height and a graficocentrado item shifted by half
                            // its width. The anchor is then moved onto the final position so both
                            // agree.
                            spriteanclaje.transform.position = new Vector3( this.transform.position.x,this.transform.position.y,0 );
                        }
                        else if( graficocentrado == false )
                        {
                            transform.position = new Vector3( spriteanclaje.transform.position.x,spriteanclaje.transform.position.y,0 );
                            spriteanclaje.transform.position = new Vector3( this.transform.position.x,this.transform.position.y,0 );
                        }
                        else // para ascensores despues de reposicionar el ascensor habria que volver a crear el pivote
                        {
                            transform.position = new Vector3( spriteanclaje.transform.position.x + spriteWidth/2,spriteanclaje.transform.position.y,0 );
                            spriteanclaje.transform.position = new Vector3( this.transform.position.x,this.transform.position.y,0 );
                        }
                        




                        // IdEstanteria 0 marks a new item. It takes its id from IdActual, which is
                        // advanced once set-up is done, and copies its attributes from
                        // estanteriaacolocar.
                        if( IdEstanteria == 0 )
                        {
                            IdEstanteria = VariablesGlobales.IdActual;
                            // remodelacion para estanterias multitipo, no se usa mas Sprite estanteria o estanteriaAUX
                            //EL ORDEN DE CADA ATRIBUTO SERIA
                            // 0 = 0; 1 = estanteria, 2 = categoria, 3 = tipo, 4 = caras, 5 = capacidad, 6 = precio, 
                            // 7 = contenido, 8 = marca, 9 = margen, 10 = nivel, 11 = max niv, 
                            // 12: el dato de tiempo de creacion que lo irá restando
                            // 13 = plantamascercana; 14 = casillamascercana 15 = dato15 que uso el display para decir cuantos caben en chars
                            // 16: pedido a la tenida (giada caja registradora), 17: dato recambiable que uso para guardar la ultima posicion de personaje it use
                            // 18 = aux para angulo maximo precio alto
                            MIitem = VariablesGlobales.estanteriaacolocar[1];
                            MIcategoria = VariablesGlobales.estanteriaacolocar[2];
                            MItipogenero = VariablesGlobales.estanteriaacolocar[3];
                            MIcasillas = VariablesGlobales.estanteriaacolocar[4];
                            MIcapacidad = VariablesGlobales.estanteriaacolocar[5];
                            MIprecio = VariablesGlobales.estanteriaacolocar[6];
                            MIcontenidoactual = 0;
                            MIMarcaActual = -1;
                            // Category 26 starts with an increment of 0, and every other category
                            // starts with 100.
                            if( MIcategoria == 26 )
                            {
                                MIincrementoporcentaje = 0;
                            }
                            else
                            {
                                MIincrementoporcentaje = 100;
                            }
                            // Build time is level times price, and the level starts at 1, so the
                            // countdown equals the price: an item costing 40 starts its countdown
                            // at 40.
                            MInivelactual = 1;
                            MItiempodecreacion = MInivelactual*MIprecio;
                            CONTADORtiempodecreacion = Mathf.FloorToInt( (float)MItiempodecreacion );
                            MInivelmaximo = VariablesGlobales.estanteriaacolocar[8];
                            MIdato9 = VariablesGlobales.estanteriaacolocar[9];
                            MIdato10 = VariablesGlobales.estanteriaacolocar[10];
                            MIdato11 = VariablesGlobales.estanteriaacolocar[11];


                            // si es multipropósito
                            if( MIcategoria == 22 )
                            {
                                // Category 22 items of type 1 or 2, and esunempleado items below,
                                // need no building. Both time values become 0, and
                                // CONTADORPROGRESO is hidden when present.
                                if( MItipogenero == 1 || MItipogenero == 2 )
                                {
                                    MItiempodecreacion = 0;
                                    CONTADORtiempodecreacion = 0;
                                    if( CONTADORPROGRESO != null )
                                    {
                                        CONTADORPROGRESO.SetActive( false );
                                    }
                                }
                            }

                            if( esunempleado == true )
                            {
                                MItiempodecreacion = 0;
                                CONTADORtiempodecreacion = 0;
                                if( CONTADORPROGRESO != null )
                                {
                                    CONTADORPROGRESO.SetActive( false );
                                }
                            }

                            // A new display starts with 255, 0 and 0 in the three fields that
                            // ActivaArrastre fills from columns 13 to 15, the columns
                            // AbreMenuCompraGenero reads as red, green and blue.
                            if( esundisplay == true )
                            {
                                MInivelactual = 255;
                                MInivelmaximo = 0;
                                MIdato15 = 0;
                            }

                            // Only plain items count towards NumerodeEstanteriasExistentes, which
                            // the removal block lowers for the same kinds.
                            if( esiluminacion == true || esornamentacion == true || esunempleado == true || esventilacion == true || esunapuertadeentrada == true )
                            {

                            }
                            else
                            {
                                VariablesGlobales.NumerodeEstanteriasExistentes++;
                                // The first esunacaja item placed while TUTORIAL2VISTO is 0 starts
                                // tutorial block 2, marks it seen, saves the preferences and skips
                                // building. Any other plain item placed while TUTORIAL3VISTO is 0
                                // also skips building, raises activaflechacerrarDESING and saves
                                // preferences and level. TUTORIAL3VISTO is not set here, so this
                                // repeats for every such placement until it changes.
                                if( esunacaja == true )
                                {
                                    /** CONTROL DE ACTIVACION DE TUTORIAL 2 */
                                    Debug.Log( "posicionaitemyconfirma activatutorial2 al colocar una caja" );
                                    if( VariablesGlobales.TUTORIAL2VISTO == 0 )
                                    {
                                        GameObject.Find( "LevelControl" ).GetComponent<moduloscomunes>().ActivaModoTutorialBLOQUE2();
                                        VariablesGlobales.TUTORIAL2VISTO = 1;
                                        GameObject.Find( "LevelControl" ).GetComponent<moduloscomunes>().GuardaPlayerPrefsenFicheroGUAR();
                                        CONTADORtiempodecreacion = 0;
                                        MItiempodecreacion = 0;
                                        CONTADORPROGRESO.SetActive( false );
                                    }
                                }
                                else
                                {
                                    if( VariablesGlobales.TUTORIAL3VISTO == 0 )
                                    {
                                        CONTADORtiempodecreacion = 0;
                                        MItiempodecreacion = 0;
                                        CONTADORPROGRESO.SetActive( false );
                                        VariablesGlobales.activaflechacerrarDESING = true;
                                        GameObject.Find( "LevelControl" ).GetComponent<moduloscomunes>().GuardaPlayerPrefsenFicheroGUAR();
                                        GameObject.Find( "LevelControl" ).GetComponent<moduloscomunes>().GuardarNivel();
                                    }
                                }
                            }
                            
                            // Each new placement advances IdActual by one after taking its value,
                            // so this code hands out ids in placement order.
                            VariablesGlobales.IdActual++;


                            /** CREA LOS PIVOTES PARA EL ASCENSOR SIGUIENDO SUS VALORES DE ORIGEN NO DE VARIABLEACTUAL */
                            if( esunascensor == true )
                            {
                                CreasPivoteAscensor();
                            }
                        }
                        else // si has movido una estanteria ya existente, calcula de nuevo su casilla en la matriz
                        {
                            /** RECALCULA LOS PIVOTES DEL ASCENSOR */
                            if( esunascensor == true )
                            {
                                // A moved esunascensor item recomputes its pivots. A moved item
                                // with tieneanimales publishes its id and the current Time.time in
                                // estanteriaanimalesdesplazada and timedesplazamientoestanteria.
                                MuevesPivoteAscensor();
                            }
                            // si es un expendedor con personajes colgados, se los lleva de paseo
                            if( tieneanimales == true )
                            {
                                VariablesGlobales.estanteriaanimalesdesplazada = IdEstanteria;
                                Debug.Log( "estanteria animales desplazada "+IdEstanteria );
                                VariablesGlobales.timedesplazamientoestanteria = Time.time;
                            }
                        }
                        // coloca al empleado sobre el suelo o la estanteria
                        if( esunempleado == false )
                        {
                            // Every item that is not esunempleado is written into its matrix by
                            // CreaElementoenMatriz and then renamed from its new planta and
                            // casilla. esunapuertadeentrada items use PoneNombreaPuertaEntrada
                            // with pareja 1, and all others use PoneNombrealObjeto, whose fixed
                            // layout the Substring parsing in the press and panel code needs.
                            CreaElementoenMatriz();
                            if( esunapuertadeentrada == true )
                            {
                                int pareja = 1;
                                Debug.Log("pone nombre a puerta "+gameObject+" idestanteria "+IdEstanteria+" casilla "+casillamascercana );
                                moduloscomunes.PoneNombreaPuertaEntrada( gameObject,IdEstanteria,pareja,casillamascercana );
                            }
                            else
                            {
                                PoneNombrealObjeto();
                            }
                        }
                        else
                        {
                            // An esunempleado placement object is only a placeholder. Under
                            // empleadosmaximos it raises the count, calls CreaEmpleadoenMatriz and
                            // asks LevelControl to create the character at this x, then destroys
                            // itself. At the limit it is destroyed without creating one.
                            if( VariablesGlobales.NumerodeEmpleadosExistentes < VariablesGlobales.empleadosmaximos )
                            {
                                VariablesGlobales.NumerodeEmpleadosExistentes++;
                                // coloca al empleado en su posición habitual, la planta 0
                                // vigila que la matriz de casillas ocupadas quede actualizada
                                CreaEmpleadoenMatriz( MIitem );
                                Debug.Log( "ejecuta este codigo idpersonaje"+VariablesGlobales.IdPersonajeActual+" empleados exist "+VariablesGlobales.NumerodeEmpleadosExistentes );
                                VariablesGlobales.EmpleadoNuevo = true;
                                GameObject.Find( "LevelControl" ).GetComponent<moduloscomunes>().CreaEmpleado( VariablesGlobales.IdPersonajeActual,this.transform.position.x,false );
                                VariablesGlobales.arrastrandoitem = false;
                                VariablesGlobales.zoomitemactivado = false;
                                zoomactivado = false;
                                Destroy( transform.gameObject );
                                return;
                            }
                            else
                            {
                                VariablesGlobales.arrastrandoitem = false;
                                VariablesGlobales.zoomitemactivado = false;
                                zoomactivado = false;
                                Destroy( transform.gameObject );
                                return;
                            }
                        }

                        // SI ES UN ELEMENTO ELECTRICO COMPRUEBA ELECTRICIDAD
                        if( ELEMENTONUEVO == true )
                        {
                            // For ELEMENTONUEVO items, a -1 from
                            // CompruebaPotenciaElectricaDisponible skips the check. Otherwise the
                            // item is activated when MIconsumo fits in what is available, for
                            // example 120 within 500, and deactivated when it does not.
                            // ActualizaPotenciaElectricaDisponible runs after activation and
                            // before deactivation.
                            int mipotenciaelectricdisp = moduloscomunes.CompruebaPotenciaElectricaDisponible( plantamascercana,casillamascercana );
                            if( mipotenciaelectricdisp != -1 )
                            {
                                if( MIconsumo <= mipotenciaelectricdisp )
                                {
                                    ActivaPorSuministroElectrico();
                                    moduloscomunes.ActualizaPotenciaElectricaDisponible( plantamascercana,casillamascercana );
                                }
                                else
                                {
                                    moduloscomunes.ActualizaPotenciaElectricaDisponible( plantamascercana,casillamascercana );
                                    DesactivaPorNoSuministroElectrico();
                                } 
                            }
                            
                        }
                        else if( MIconsumo > 0 )
                        {
                            // Other items with MIconsumo above 0 set ActualizaGenerador to
                            // IdGeneradorActual and store 1 or 0 in column 19 of their own row, 1
                            // when available power covers consumption. That value is read back
                            // into TENGOELECTRICIDAD and decides activation, so 500 available
                            // against 120 stores 1 and activates.
                            int mipotenciaelectricdisp = moduloscomunes.CompruebaPotenciaElectricaDisponible( plantamascercana,casillamascercana );
                            Debug.Log( "wativos en tu planta: "+mipotenciaelectricdisp+" y tu consumo: "+MIconsumo );
                            VariablesGlobales.ActualizaGenerador = VariablesGlobales.IdGeneradorActual;
                            int valorelectricidad = 0;
                            if( mipotenciaelectricdisp >= MIconsumo )
                            {
                                valorelectricidad = 1;
                            }
                            if( esiluminacion == true )
                            {
                                VariablesGlobales.iluminacion[plantamascercana,casillamascercana,19] = valorelectricidad;
                            }
                            else if( esventilacion == true )
                            {
                                VariablesGlobales.ventilacion[plantamascercana,casillamascercana,19] = valorelectricidad;
                            }
                            else if( esornamentacion == true )
                            {
                                if( essillaomesa == true )
                                {
                                    VariablesGlobales.sillasmesas[plantamascercana,casillamascercana,19] = valorelectricidad;
                                }
                                else
                                {
                                    VariablesGlobales.ornamentacion[plantamascercana,casillamascercana,19] = valorelectricidad;
                                }
                            }
                            else
                            {
                                VariablesGlobales.estanterias[plantamascercana,casillamascercana,19] = valorelectricidad;
                            }
                            if( esiluminacion == true )
                            {
                                TENGOELECTRICIDAD = VariablesGlobales.iluminacion[plantamascercana,casillamascercana,19];
                            }
                            else if( esventilacion == true )
                            {
                                TENGOELECTRICIDAD = VariablesGlobales.ventilacion[plantamascercana,casillamascercana,19];
                            }
                            else if( esornamentacion == true )
                            {
                                if( essillaomesa == true )
                                {
                                    TENGOELECTRICIDAD = VariablesGlobales.sillasmesas[plantamascercana,casillamascercana,19];
                                }
                                else
                                {
                                    TENGOELECTRICIDAD = VariablesGlobales.ornamentacion[plantamascercana,casillamascercana,19];
                                }
                            }
                            else
                            {
                                TENGOELECTRICIDAD = VariablesGlobales.estanterias[plantamascercana,casillamascercana,19];
                                Debug.Log( "tengo electricidad: "+TENGOELECTRICIDAD+" planta "+plantamascercana+" casilla "+casillamascercana );
                            }
                            if( TENGOELECTRICIDAD == 1 )
                            {
                                if( (mipotenciaelectricdisp-MIconsumo) < 0 )
                                {
                                    DesactivaPorNoSuministroElectrico();
                                }
                                else
                                {
                                    ActivaPorSuministroElectrico();
                                }
                            }
                            else
                            {
                                DesactivaPorNoSuministroElectrico();    
                            }  
                        }


                    }

                    // Every completed drop plays AUDIOdejaitem and resets clickedOn and
                    // contadoractivacion, so the next press waits its frame in ActivaArrastre
                    // again.
                    objetosonido = Instantiate(Resources.Load("AUDIOdejaitem")) as GameObject;
                    sonido = objetosonido.GetComponent<AudioSource>();
                    audioclipsonido = sonido.clip;
                    sonido.volume = VariablesGlobales.VOLUMENFX;
                    sonido.Play();
                    
                    clickedOn = false;
                    contadoractivacion = 0;


                    // comprueba incidencias de caja registradora
                    if( esunacaja == true )
                    {
                        // Placing an esunacaja item calls EliminaIncidencia(7, -1), the same call
                        // made when one finishes building.
                        moduloscomunes.EliminaIncidencia( 7,-1 );
                    }

                    // recoloca sprites de vuelta al suelo o estanterias
                    if( esunapuerta == true )
                    {
                        sprite.sortingLayerName = "escaleras"; 

                        // comprueba incidencias de puertas
                        moduloscomunes.EliminaIncidencia( 5,-1 );
                    }
                    else if( esiluminacion == true )
                    {
                        sprite.sortingLayerName = "iluminacion";  

                        // comprueba incidencias de plantas que tengan la media iluminacion
                        moduloscomunes.EliminaIncidencia( 3,plantamascercana );
                    }
                    else if( esornamentacion == true )
                    {
                        if( esundisplay == true )
                        {
                            sprite.sortingLayerName = "escalerasmecanicas"; 
                        }
                        else if( essillaomesa == true )
                        {
                            sprite.sortingLayerName = "sillasmesas";
                        }
                        else
                        {
                            sprite.sortingLayerName = "ornamentacion"; 
                        }
                        
                        
                        // comprueba incidencias de plantas que tengan la media
                        if( MIitem == 12 )
                        {
                            moduloscomunes.EliminaIncidencia( 8,plantamascercana );
                        }
                    }
                    else if( esventilacion == true )
                    {
                        sprite.sortingLayerName = "estructura"; 
                    }
                    else if( esunapuertadeentrada == true )
                    {
                        sprite.sortingLayerName = "personajeentrando";

                        // comprueba incidencias de puertas
                        moduloscomunes.EliminaIncidencia( 5,-1 );
                    }
                    else
                    {
                        sprite.sortingLayerName = "mobiliario";     
                    }

                    // After the kind-specific layer, the sprite gets back orderoriginal. The
                    // anchor below also picks a layer by kind, but a display's anchor goes to
                    // ornamentacion and an esunapuertadeentrada anchor goes to escaleras rather
                    // than the sprite's layer.
                    sprite.sortingOrder = orderoriginal;

                    VariablesGlobales.arrastrandoitem = false;

                    if( esunapuerta == true )
                    {
                        spriteanclaje.sortingLayerName = "escaleras";    
                    }
                    else if( esiluminacion == true )
                    {
                        spriteanclaje.sortingLayerName = "iluminacion";   
                    }
                    else if( esornamentacion == true )
                    {
                        if( essillaomesa == true )
                        {
                            spriteanclaje.sortingLayerName = "sillasmesas";   
                        }
                        else
                        {
                            spriteanclaje.sortingLayerName = "ornamentacion";   
                        }
                    }
                    else if( esventilacion == true )
                    {
                        spriteanclaje.sortingLayerName = "estructura";   
                    }
                    else if( esunapuertadeentrada == true )
                    {
                        spriteanclaje.sortingLayerName = "escaleras";   
                    }
                    else
                    {
                        spriteanclaje.sortingLayerName = "mobiliario";     
                    }
                    
                    // The anchor is hidden with order -1 and a zero-alpha colour, the same state a
                    // freed esunacaja item gives it.
                    spriteanclaje.sortingOrder = -1;
                    spriteanclaje.color = new Color(0,255,0,0);

                    VariablesGlobales.zoomitemactivado = false;
                    zoomactivado = false;

                }
            }
            else
            {
                // With no active drag, a mouse release still clears clickboton so a stale value
                // cannot block the next pickup in ActivaArrastre.
                if( VariablesGlobales.clickboton == true && Input.GetMouseButtonUp(0) == true )
                {
                    VariablesGlobales.clickboton = false;
                }
            }
        }
    }
}
