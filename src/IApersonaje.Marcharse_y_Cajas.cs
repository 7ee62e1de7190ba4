/*
 * Holds three IApersonaje routines that steer the character using shared globals in
 * VariablesGlobales and helpers in moduloscomunes. BuscaCaminoparamarcharseOld picks an entrance
 * door, checks whether it can be reached on the same planta or only through an access to another
 * planta, and then sets the walking state and animation. Busca1Caja scans
 * VariablesGlobales.estanterias planta by planta for entries with slot 4 equal to 23 that suit the
 * character's payment flags and can be reached. It picks one of them at random, stores that
 * entry's data in fields and hands off to SedirigeasuObjetivo, or sends the character away when
 * numerodecajastotales is 0. OrdenaSpriteMascota shifts the sorting order and layer of the mascota
 * sprite, its shadow and up to thirteen part sprites.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class IApersonaje : MonoBehaviour
{

    /// <summary>
    /// Routes the character to an entrance door, keeping the door x in EntradaCoordenadaX and
    /// destinox and setting plantadestino to 1. Every route except the escalator one ends in the
    /// shared tail that sets estado 3 and starts the walking animation.
    /// </summary>
    private void BuscaCaminoparamarcharseOld()
    {

        // The value -99 is treated as no door and is handled just below.
        EntradaCoordenadaX=moduloscomunes.EscogePuertadeEntrada();
        IdMatrizEntrada=VariablesGlobales.puertadeentradaescogida;
        // Without this fallback, destinox below would be computed from -99. The incidencia records
        // that the fallback was used.
        if (EntradaCoordenadaX==-99)
        {
            EntradaCoordenadaX=VariablesGlobales.EntradaCoordenadaX;
            moduloscomunes.CreaIncidencia(5,1,-1);
        };
        // Rounded up so destinox and the block lookups below use the same whole coordinate, e.g.
        // 12.3 becomes 13.
        destinox=Mathf.CeilToInt(EntradaCoordenadaX);
        plantadestino=1;
        // Same-planta case: the block holding the character's x and the block holding the door x
        // are passed to HayBloquesenRecorrido, and a true result is taken as a direct path.
        if (plantaactual==1)
        {

            int bloquedestino=moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x);
            int bloque2destino=moduloscomunes.DevuelveBloqueentuPosicion(Mathf.CeilToInt(EntradaCoordenadaX));

            bool caminohallado=moduloscomunes.HayBloquesenRecorrido(bloquedestino,bloque2destino,plantaactual);

                    // With a direct path only the facing is updated here; the tail below sets the
                    // state and the animation.
                    if (caminohallado)
                    {
                       DecidesiRota();

                    }
                    else
                    {

                        // Fallback check through doors. The target planta is passed as 1, which
                        // equals plantaactual inside this branch.
                        int ceiledo=plantaactual;
                        int bloquedestinoayuda=moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x);
                        int ceiledo2=1;
                        int bloque2destinoayuda=moduloscomunes.DevuelveBloqueentuPosicion(Mathf.CeilToInt(EntradaCoordenadaX));
                        bool caminohalladoayuda=moduloscomunes.HayBloquesenRecorridoDesdePuerta(ceiledo,bloquedestinoayuda,ceiledo2,bloque2destinoayuda);

                        // If neither check finds a path, no route is set here, but the tail below
                        // still runs.
                        if (caminohalladoayuda)//camino hallado en MISMA PLANTA
                        {

                            // The direct check failed and only the door check succeeded, so the
                            // character is sent to the door access first.
                            SedirigeaPuertaAccesoparairaotraplanta();
                        }

                    }


        }
        else
        {

            // Other planta: the return value of HayCaminoenPlantasDiferentes is ignored here. The
            // sixth argument is true only for esunrepartidor.
            if (esunrepartidor)
            {
               HayCaminoenPlantasDiferentes(plantaactual,moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x),1,moduloscomunes.DevuelveBloqueentuPosicion(Mathf.CeilToInt(EntradaCoordenadaX)),true,true,true);
            }
            else
            {
                   HayCaminoenPlantasDiferentes(plantaactual,moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x),1,moduloscomunes.DevuelveBloqueentuPosicion(Mathf.CeilToInt(EntradaCoordenadaX)),true,false,true);
            }

                // tipoacceso is read as it stands after the call above. A value of 1 leads to the
                // escalator route, and any other value leads to the door route.
                if (tipoacceso==1)
                {
                    // distanciaanterioraobjetivo is reset to a large value first. The early return
                    // skips the tail, so estado, facing and animation are not set here on this
                    // route.
                    distanciaanterioraobjetivo=10000;
                    SedirigeaEscaleraMecanicaAccesoparairaotraplanta(0);
                    return;
                }
                else
                {
                    SedirigeaPuertaAccesoparairaotraplanta();
                }

        }


        // Shared tail: the animator speed is scaled by VELOCIDADJUEGO, so the game speed sets the
        // walk animation rate.
        estado=3;
        ActivaDesaparecedor();
        DecidesiRota();
        anim.speed=velocidadanimacion*VariablesGlobales.VELOCIDADJUEGO;
        anim.Play(animandar);

    }


    /// <summary>
    /// Sends the character to one reachable entry with slot 4 equal to 23 and slot 12 equal to 0,
    /// returning the result of SedirigeasuObjetivo. The method returns 0 in every other case. Free
    /// entries (slot 8 equal to 0) are used while cajaslibres is above 0; otherwise the draw covers
    /// all matching entries, using numerodecajas as its range. cajaencontrada tells whether a
    /// choice was made.
    /// </summary>
    private int Busca1Caja()
    {
        // esunladron skips the search and sends the character away with apagar false.
        if (esunladron)
        {
             apagar=false;
             semarcha=true;
             BuscaCaminoparamarcharse();
             return 0;
        }
        // Runs before the draw, whose ranges are read from cajaslibres and numerodecajas.
        RecuentoCajasLibresyOcupadas();

        if (cajaslibres>0)
        {

                cajaencontrada=false;
                // Random.Range with ints excludes the upper bound, so this draws from 1 to
                // cajaslibres inclusive. For example, 3 free entries yield 1, 2 or 3. The scan
                // counts qualifying entries in planta-then-cell order and stops at the matching
                // count.
                int cualbuscoEnLibres=UnityEngine.Random.Range(1,cajaslibres+1);
                int numerolibresvisitadas=1;
                  // Plantas run from 1 to NumerodePlantasConstruidas inclusive, and cells run from
                  // 0 to limiteplantas*2-1 on each planta.
                  for (int k=1;k<VariablesGlobales.NumerodePlantasConstruidas+1;k++)
                  {
                      for (int m=0;m<VariablesGlobales.limiteplantas*2;m++)
                      {
                          if (VariablesGlobales.estanterias [k, m, 4] == 23 && VariablesGlobales.estanterias [k, m, 12]==0)
                          {
                              // Payment filter: with neither card flag set, any entry fits.
                              // pagastecontarjeta1 accepts slot 15 values 1 and 3, and
                              // pagastecontarjeta2 accepts 2 and 3. With both flags set, 1, 2 and
                              // 3 all pass, and any other value always fails.
                              bool cajavalidaporpago=false;
                              if (pagastecontarjeta1==false && pagastecontarjeta2==false)
                              {
                                  cajavalidaporpago=true;
                              };


                              if (pagastecontarjeta1==true && VariablesGlobales.estanterias[k,m,15]==1)
                              {
                                  cajavalidaporpago=true;
                              };

                               if (pagastecontarjeta1==true && VariablesGlobales.estanterias[k,m,15]==3)
                              {
                                  cajavalidaporpago=true;
                              };


                              if (pagastecontarjeta2==true && VariablesGlobales.estanterias[k,m,15]==2)
                              {
                                  cajavalidaporpago=true;
                              };

                              if (pagastecontarjeta2==true && VariablesGlobales.estanterias[k,m,15]==3)
                              {
                                  cajavalidaporpago=true;
                              };




                              if (cajavalidaporpago)
                              {
                                  // Only free entries are counted here, matching the cajaslibres
                                  // range of the draw.
                                  if (VariablesGlobales.estanterias[k,m,8]==0)//estanteria libre
                                  {

                                      bool caminohallado=false;


                                      // Same planta: a direct block run is tried first, and
                                      // failing that a route through doors on that planta.
                                      if (k==plantaactual)//CAJA DE MI MISMA PLANTA
                                      {
                                          int bloquedestino=moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x);
                                          int bloque2destino=moduloscomunes.DevuelveBloqueenPosicionCasilla(m);

                                          bool hayrecorrido=moduloscomunes.HayBloquesenRecorrido(bloquedestino,bloque2destino,plantaactual);


                                          if (hayrecorrido)
                                          {
                                              caminohallado=true;
                                          }
                                          else
                                          {
                                              caminohallado=HayCaminoenPuertasMismaPlanta(plantaactual,moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x),moduloscomunes.DevuelveBloqueenPosicionCasilla(m),false);
                                          }




                                      }
                                      else//CAJA QUE NO ESTA EN MI PLANTA
                                      {
                                          // Entries on another planta need a route across plantas,
                                          // and here the call's return value decides it.
                                          caminohallado=HayCaminoenPlantasDiferentes(plantaactual,moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x),k,moduloscomunes.DevuelveBloqueenPosicionCasilla(m),false,true,false);

                                      }

                                      // Only reachable entries advance the counter. If fewer
                                      // entries are reachable than the drawn number, the loops end
                                      // without a choice and cajaencontrada stays false.
                                      if (caminohallado)
                                      {

                                          if (numerolibresvisitadas==cualbuscoEnLibres)
                                          {
                                              // Slots read: 0 into cajautilizada, 2 into
                                              // casillita, 14 into rapidezcajaregistradora (raised
                                              // to at least 1) and 6 into casillasqueocupaest.
                                              cajautilizada=VariablesGlobales.estanterias [k, m, 0];
                                              casillita=VariablesGlobales.estanterias [k, m, 2];
                                              plantadestino=k;
                                              rapidezcajaregistradora=VariablesGlobales.estanterias [k,m,14];
                                              if (rapidezcajaregistradora<1)
                                              {
                                                  rapidezcajaregistradora=1;
                                              }
                                              casillasqueocupaest=VariablesGlobales.estanterias [k,m,6];
                                              // The cell becomes an x by subtracting limiteplantas
                                              // and adding half the span. For example, casillita
                                              // 130, limiteplantas 100 and a span of 4 give
                                              // 130-100+2 = 32.
                                              destinox=casillita-VariablesGlobales.limiteplantas+casillasqueocupaest/2;

                                              // Animation stops, and the character enters estado
                                              // 14 with contadorpensar 1.0 here, against 2.0 when
                                              // an occupied entry is picked.
                                              anim.speed=0;
                                              contadorpensar=1.0f;
                                              estado=14;
                                              ActivaDesaparecedor();
                                              CreaBocadilloApagar();
                                              DecidesiRota();
                                              cajaencontrada=true;
                                              Destroy(bocadillopensar);

                                              // Every field above is already set when
                                              // SedirigeasuObjetivo runs, and its result becomes
                                              // this method's return value.
                                              return SedirigeasuObjetivo(casillita,false);
                                          }
                                          else
                                          {

                                              numerolibresvisitadas++;

                                          }

                                      }




                                  };
                              }
                          };




                      };



                  };

        }
        else
        {





            cajaencontrada=false;
            // No free entry: the draw uses numerodecajas instead, and this scan has no slot 8
            // check, so occupied entries count too.
            int cualbuscoEnOcupadas=UnityEngine.Random.Range(1,numerodecajas+1);
            int numeroocupadasvisitadas=1;


            for (int k=1;k<VariablesGlobales.NumerodePlantasConstruidas+1;k++)
            {
                for (int m=0;m<VariablesGlobales.limiteplantas*2;m++)
                {
                    if (VariablesGlobales.estanterias [k, m, 4] == 23 && VariablesGlobales.estanterias [k, m, 12]==0)
                    {
                        bool cajavalidaporpago=false;
                        if (pagastecontarjeta1==false && pagastecontarjeta2==false)
                        {
                            cajavalidaporpago=true;
                        };


                        if (pagastecontarjeta1==true && VariablesGlobales.estanterias[k,m,15]==1)
                        {
                            cajavalidaporpago=true;
                        };

                        if (pagastecontarjeta1==true && VariablesGlobales.estanterias[k,m,15]==3)
                        {
                            cajavalidaporpago=true;
                        };


                        if (pagastecontarjeta2==true && VariablesGlobales.estanterias[k,m,15]==2)
                        {
                            cajavalidaporpago=true;
                        };

                        if (pagastecontarjeta2==true && VariablesGlobales.estanterias[k,m,15]==3)
                        {
                            cajavalidaporpago=true;
                        };



                        if (cajavalidaporpago)
                        {

                            bool caminohallado=false;

                            if (k==plantaactual)//CAJA DE MI MISMA PLANTA
                            {
                                int bloquedestino=moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x);
                                int bloque2destino=moduloscomunes.DevuelveBloqueenPosicionCasilla(m);

                                bool hayrecorrido=moduloscomunes.HayBloquesenRecorrido(bloquedestino,bloque2destino,plantaactual);


                                if (hayrecorrido)
                                {
                                    caminohallado=true;
                                }
                                else
                                {
                                    caminohallado=HayCaminoenPuertasMismaPlanta(plantaactual,moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x),moduloscomunes.DevuelveBloqueenPosicionCasilla(m),false);
                                }




                                                      } else//CAJA QUE NO ESTA EN MI PLANTA
                            {
                                caminohallado=HayCaminoenPlantasDiferentes(plantaactual,moduloscomunes.DevuelveBloqueentuPosicion(this.transform.position.x),k,moduloscomunes.DevuelveBloqueenPosicionCasilla(m),false,true,false);

                            }
                            // As in the free scan, only reachable entries advance
                            // numeroocupadasvisitadas.
                            if (caminohallado)
                            {
                              if (numeroocupadasvisitadas==cualbuscoEnOcupadas)
                              {
                                cajautilizada=VariablesGlobales.estanterias [k, m, 0];
                                casillita=VariablesGlobales.estanterias [k, m, 2];
                                plantadestino=k;
                                rapidezcajaregistradora=VariablesGlobales.estanterias [k,m,14];
                                if (rapidezcajaregistradora<1)
                                {
                                    rapidezcajaregistradora=1;
                                }
                                casillasqueocupaest=VariablesGlobales.estanterias [k,m,6];
                                destinox=casillita-VariablesGlobales.limiteplantas+casillasqueocupaest/2;

                                // Same fields and calls as the free branch, but with a longer
                                // contadorpensar.
                                contadorpensar=2.0f;
                                estado=14;
                                ActivaDesaparecedor();
                                CreaBocadilloApagar();
                                anim.speed=0;
                                DecidesiRota();
                                cajaencontrada=true;
                                Destroy(bocadillopensar);
                                return SedirigeasuObjetivo(casillita,false);
                            }
                            else
                            {
                                numeroocupadasvisitadas++;

                            }

                        }

                        }
                    };

                };

            };


        };



        // Reached only when no entry was chosen, since both scans return on success. Only
        // numerodecajastotales 0 sends the character away; otherwise 0 is returned with
        // cajaencontrada false.
        if (numerodecajastotales==0)
        {
                //NO HAY CAJAS
                if (VariablesGlobales.TUTORIAL7VISTO==0)
                {
                   // Tutorial block 7 is shown once. The flag is set to 1 and then saved through
                   // GuardaPlayerPrefsenFicheroGUAR, so the tutorial is not triggered again while
                   // the flag stays 1.
                   GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoTutorialBLOQUE7();
                   VariablesGlobales.TUTORIAL7VISTO=1;	      
                    GameObject.Find("LevelControl").GetComponent<moduloscomunes>().GuardaPlayerPrefsenFicheroGUAR();
                }
            // Both semarcha and apagar are set true here, against apagar false on the esunladron
            // path, before BuscaCaminoparamarcharse picks the exit route.
            semarcha=true;

            apagar=true;
            anim.speed=velocidadanimacion*VariablesGlobales.VELOCIDADJUEGO;
            anim.Play(animandar);
            BuscaCaminoparamarcharse();
            CreaBocadilloNOCAJA();
            Destroy(bocadillopensar);
        }






      return 0;
    }



    /// <summary>
    /// Sets spritemascota to sorting order orden and moves the shadow and each non-null part
    /// relative to their current order, then puts spritemascota and the parts on layer layername.
    /// Parts get orden added, so every call shifts them again, while spritemascota is set
    /// absolutely. The shadow gets no orden and keeps its layer.
    /// </summary>
    private void OrdenaSpriteMascota(int orden, string layername)
    {
        // Orders above layerOffset 480 are pulled down by a random amount from 80 to 199, because
        // Random.Range excludes 200. One value is shared by every piece in this call.
        int layerOffset=480;
        int offsetpersonaje=UnityEngine.Random.Range(80,200);
        bool mascotavaenpenultimo=false;
        // Decided once, from part 1 alone, before any order changes. If its order plus orden
        // passes 510, every piece drops by 480. For example, part 1 at 40 with orden 500 gives
        // 540, ends at 540-480 = 60, and the later check above 480 leaves it there.
        if (mascotaparte1sprite.sortingOrder+orden>(layerOffset+30))
        {
            mascotavaenpenultimo=true;
        }
        // Absolute, and not touched by either drop rule.
        spritemascota.sortingOrder=orden;
        if (mascotavaenpenultimo)
        {

            // The shadow gets only the two drops, in this order. After a 480 drop it is checked
            // against 480 again, so an order of 1000 would end at 520 minus the random amount.
            spritesombrapersonaje.sortingOrder=spritesombrapersonaje.sortingOrder-layerOffset;
        }
        if (spritesombrapersonaje.sortingOrder>layerOffset)
        {
            spritesombrapersonaje.sortingOrder=spritesombrapersonaje.sortingOrder-offsetpersonaje;
        }


        // Each part takes the same three steps: add orden, drop 480 if the flag is set, then drop
        // the random amount if it is still above 480. For example, a part at 5 with orden 490 and
        // no flag reaches 495, and with an amount of 100 it ends at 395. A part whose mascotaparte
        // object is null is left alone.
        if (mascotaparte1!=null)
        {
            mascotaparte1sprite.sortingOrder=mascotaparte1sprite.sortingOrder+orden;

            if (mascotavaenpenultimo)
            {

                mascotaparte1sprite.sortingOrder=mascotaparte1sprite.sortingOrder-layerOffset;
            }
            if (mascotaparte1sprite.sortingOrder>layerOffset)
            {
                mascotaparte1sprite.sortingOrder=mascotaparte1sprite.sortingOrder-offsetpersonaje;
            }
        };

        if (mascotaparte2!=null)
        {
            mascotaparte2sprite.sortingOrder=mascotaparte2sprite.sortingOrder+orden;
            if (mascotavaenpenultimo)
            {

                mascotaparte2sprite.sortingOrder=mascotaparte2sprite.sortingOrder-layerOffset;
            }
            if (mascotaparte2sprite.sortingOrder>layerOffset)
            {
                mascotaparte2sprite.sortingOrder=mascotaparte2sprite.sortingOrder-offsetpersonaje;
            }
        };

        if (mascotaparte3!=null)
        {
            mascotaparte3sprite.sortingOrder=mascotaparte3sprite.sortingOrder+orden;
            if (mascotavaenpenultimo)
            {

                mascotaparte3sprite.sortingOrder=mascotaparte3sprite.sortingOrder-layerOffset;
            }
            if (mascotaparte3sprite.sortingOrder>layerOffset)
            {
                mascotaparte3sprite.sortingOrder=mascotaparte3sprite.sortingOrder-offsetpersonaje;
            }
        };

        if (mascotaparte4!=null)
        {
            mascotaparte4sprite.sortingOrder=mascotaparte4sprite.sortingOrder+orden;
            if (mascotavaenpenultimo)
            {

                mascotaparte4sprite.sortingOrder=mascotaparte4sprite.sortingOrder-layerOffset;
            }
            if (mascotaparte4sprite.sortingOrder>layerOffset)
            {
                mascotaparte4sprite.sortingOrder=mascotaparte4sprite.sortingOrder-offsetpersonaje;
            }
        };

        if (mascotaparte5!=null)
        {
            mascotaparte5sprite.sortingOrder=mascotaparte5sprite.sortingOrder+orden;
            if (mascotavaenpenultimo)
            {

                mascotaparte5sprite.sortingOrder=mascotaparte5sprite.sortingOrder-layerOffset;
            }
            if (mascotaparte5sprite.sortingOrder>layerOffset)
            {
                mascotaparte5sprite.sortingOrder=mascotaparte5sprite.sortingOrder-offsetpersonaje;
            }
        };


        if (mascotaparte6!=null)
        {
            mascotaparte6sprite.sortingOrder=mascotaparte6sprite.sortingOrder+orden;
            if (mascotavaenpenultimo)
            {

                mascotaparte6sprite.sortingOrder=mascotaparte6sprite.sortingOrder-layerOffset;
            }
            if (mascotaparte6sprite.sortingOrder>layerOffset)
            {
                mascotaparte6sprite.sortingOrder=mascotaparte6sprite.sortingOrder-offsetpersonaje;
            }
        };

        if (mascotaparte7!=null)
        {
            mascotaparte7sprite.sortingOrder=mascotaparte7sprite.sortingOrder+orden;
            if (mascotavaenpenultimo)
            {

                mascotaparte7sprite.sortingOrder=mascotaparte7sprite.sortingOrder-layerOffset;
            }
            if (mascotaparte7sprite.sortingOrder>layerOffset)
            {
                mascotaparte7sprite.sortingOrder=mascotaparte7sprite.sortingOrder-offsetpersonaje;
            }
        };

        if (mascotaparte8!=null)
        {
            mascotaparte8sprite.sortingOrder=mascotaparte8sprite.sortingOrder+orden;
            if (mascotavaenpenultimo)
            {

                mascotaparte8sprite.sortingOrder=mascotaparte8sprite.sortingOrder-layerOffset;
            }
            if (mascotaparte8sprite.sortingOrder>layerOffset)
            {
                mascotaparte8sprite.sortingOrder=mascotaparte8sprite.sortingOrder-offsetpersonaje;
            }
        };

        if (mascotaparte9!=null)
        {
            mascotaparte9sprite.sortingOrder=mascotaparte9sprite.sortingOrder+orden;
            if (mascotavaenpenultimo)
            {

                mascotaparte9sprite.sortingOrder=mascotaparte9sprite.sortingOrder-layerOffset;
            }
            if (mascotaparte9sprite.sortingOrder>layerOffset)
            {
                mascotaparte9sprite.sortingOrder=mascotaparte9sprite.sortingOrder-offsetpersonaje;
            }
        };

        if (mascotaparte10!=null)
        {
            mascotaparte10sprite.sortingOrder=mascotaparte10sprite.sortingOrder+orden;
            if (mascotavaenpenultimo)
            {

                mascotaparte10sprite.sortingOrder=mascotaparte10sprite.sortingOrder-layerOffset;
            }
            if (mascotaparte10sprite.sortingOrder>layerOffset)
            {
                mascotaparte10sprite.sortingOrder=mascotaparte10sprite.sortingOrder-offsetpersonaje;
            }
        };

        if (mascotaparte11!=null)
        {
            mascotaparte11sprite.sortingOrder=mascotaparte11sprite.sortingOrder+orden;

            if (mascotavaenpenultimo)
            {

                mascotaparte11sprite.sortingOrder=mascotaparte11sprite.sortingOrder-layerOffset;
            }
            if (mascotaparte11sprite.sortingOrder>layerOffset)
            {
                mascotaparte11sprite.sortingOrder=mascotaparte11sprite.sortingOrder-offsetpersonaje;
            }
        };

        if (mascotaparte12!=null)
        {
            mascotaparte12sprite.sortingOrder=mascotaparte12sprite.sortingOrder+orden;
            if (mascotavaenpenultimo)
            {

                mascotaparte12sprite.sortingOrder=mascotaparte12sprite.sortingOrder-layerOffset;
            }
            if (mascotaparte12sprite.sortingOrder>layerOffset)
            {
                mascotaparte12sprite.sortingOrder=mascotaparte12sprite.sortingOrder-offsetpersonaje;
            }
        };

        if (mascotaparte13!=null)
        {
            mascotaparte13sprite.sortingOrder=mascotaparte13sprite.sortingOrder+orden;
            if (mascotavaenpenultimo)
            {

                mascotaparte13sprite.sortingOrder=mascotaparte13sprite.sortingOrder-layerOffset;
            }
            if (mascotaparte13sprite.sortingOrder>layerOffset)
            {
                mascotaparte13sprite.sortingOrder=mascotaparte13sprite.sortingOrder-offsetpersonaje;
            }
        };



        // The shadow's layer is not set here, so only the mascota and its parts move to layername.
        spritemascota.sortingLayerName=layername;


        // Same null gate as the order pass, so a part skipped there also keeps its old layer.
        if (mascotaparte1!=null)
        {
            mascotaparte1sprite.sortingLayerName=layername;
        };

        if (mascotaparte2!=null)
        {
            mascotaparte2sprite.sortingLayerName=layername;
        };

        if (mascotaparte3!=null)
        {
            mascotaparte3sprite.sortingLayerName=layername;
        };

        if (mascotaparte4!=null)
        {
            mascotaparte4sprite.sortingLayerName=layername;
        };

        if (mascotaparte5!=null)
        {
            mascotaparte5sprite.sortingLayerName=layername;
        };

        if (mascotaparte6!=null)
        {
            mascotaparte6sprite.sortingLayerName=layername;
        };

        if (mascotaparte7!=null)
        {
            mascotaparte7sprite.sortingLayerName=layername;
        };

        if (mascotaparte8!=null)
        {
            mascotaparte8sprite.sortingLayerName=layername;
        };

        if (mascotaparte9!=null)
        {
            mascotaparte9sprite.sortingLayerName=layername;
        };

        if (mascotaparte10!=null)
        {
            mascotaparte10sprite.sortingLayerName=layername;
        };

        if (mascotaparte11!=null)
        {
            mascotaparte11sprite.sortingLayerName=layername;
        };

        if (mascotaparte12!=null)
        {
            mascotaparte12sprite.sortingLayerName=layername;
        };

        if (mascotaparte13!=null)
        {
            mascotaparte13sprite.sortingLayerName=layername;
        };



    }










}
