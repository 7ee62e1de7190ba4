/*
 * Chooses where a character walks next and prepares it to go there. BuscasObjetivo is the entry
 * point. It returns 0 at once while a visit is active. Otherwise it sends a delivery character to
 * a reachable type-29 shelf, or passes an explicit or randomly rolled WC, hunger or rest need to
 * its helper, or picks a random customer shelf. Data read from the chosen row of
 * VariablesGlobales.estanterias fills the shared fields casillita, plantadestino, destinox and
 * objetivoactual before SedirigeasuObjetivo runs. SedirigeaHAMBRE and SedirigeaWC turn a search
 * code into state, speech bubble and animation changes, and return a code that BuscasObjetivo
 * passes back unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.EventSystems;

public partial class IApersonaje : MonoBehaviour
{    
    /// <summary>
    /// Runs the hunger search and maps its code to character state. Code 0 gives the need up: state
    /// 22, incident 9, a refusal bubble, and cubiertohambre set so the random roll in
    /// BuscasObjetivo stops choosing hunger. Codes 1 and 2 both return 1. Code 4 returns 4 and
    /// starts walking. Code 5 returns 5 untouched. Any other code returns 3 with no change.
    /// </summary>
    private int SedirigeaHAMBRE()
       {
        objetivoencontrado = BuscaObjetivoHAMBRE(28);

        if (objetivoencontrado == 0)
        {
            estado = 22;
            ActivaDesaparecedor();
            // The sort order is random in 0..98, and the sprite keeps its current sorting layer
            // name.
            OrdenaSprite(UnityEngine.Random.Range(0, 99), spritepersonaje.sortingLayerName, 0);
            moduloscomunes.CreaIncidencia(9, -1, -1);
            CreaBocadillo("BocadilloNOHAMBRE", 3);
            // Animation is frozen and contadorpensar is set to 2 in every branch here that shows a
            // bubble.
            anim.speed = 0;
            contadorpensar = 2;
            hambre = false;
            cubiertohambre = true;

            // Tutorial block 7 appears only the first time a hunger or WC search returns 0. The
            // flag is set to 1 before saving, so the save stores it as seen and later calls skip
            // the block.
            if (VariablesGlobales.TUTORIAL7VISTO == 0)
            {
                GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoTutorialBLOQUE7();

                VariablesGlobales.TUTORIAL7VISTO = 1;

                GameObject.Find("LevelControl").GetComponent<moduloscomunes>().GuardaPlayerPrefsenFicheroGUAR();
            }

            return 0;

        }       
        if (objetivoencontrado == 1 || objetivoencontrado == 2)
        {         
            // The previous estado is kept in guardaestado before the switch to state 16.
            guardaestado = estado;
            estado = 16;//un estado wander
            ActivaDesaparecedor(); 
            OrdenaSprite(UnityEngine.Random.Range(0, 99), spritepersonaje.sortingLayerName, 0);
            CreaBocadillo("BocadilloHAMBRE", 2);
            anim.speed = 0;
            contadorpensar = 2;
            return 1;
        }
       
       if (objetivoencontrado == 4)
        {
            estado = 50;
            ActivaDesaparecedor();            
            // Walk speed scales with the global game speed. For example, velocidadanimacion 1.5
            // with VELOCIDADJUEGO 2 plays at 3.
            anim.speed = velocidadanimacion * VariablesGlobales.VELOCIDADJUEGO;
            anim.Play(animandar);
           
            // DecidesiRota runs only after the walk animation has started.
            DecidesiRota();
           
            return 4;
        }

        if(objetivoencontrado == 5)
        {
            return 5;
        }

        // Codes with no branch above, such as 3, leave every field unchanged.
        return 3;
    }

    /// <summary>
    /// Mirrors SedirigeaHAMBRE for the WC need, with these differences. Codes 4 and 5 return before
    /// any state change, so no walk animation starts here. The sort order is set directly. Code 3
    /// gives the need up like code 0 (incident 12, cubiertoWC set) but never triggers the tutorial.
    /// </summary>
    private int SedirigeaWC()
      {
        objetivoencontrado = BuscaObjetivoWC(26);

        if (objetivoencontrado == 4)
        {
            return objetivoencontrado;
        }

        if (objetivoencontrado == 5)
        {
            return objetivoencontrado;
        }

        if (objetivoencontrado == 0)
        {
            estado = 22;            
            ActivaDesaparecedor();
            // Random.Range with int bounds excludes the upper bound, so the order falls in 0..48.
            spritepersonaje.sortingOrder = UnityEngine.Random.Range(0, 49);
            moduloscomunes.CreaIncidencia(12, -1, -1);
            CreaBocadillo("BocadilloNOWC", 3);
            anim.speed = 0;
            contadorpensar = 2;
            wc = false;
            cubiertoWC = true;

            if (VariablesGlobales.TUTORIAL7VISTO == 0)
            {
                GameObject.Find("LevelControl").GetComponent<moduloscomunes>().ActivaModoTutorialBLOQUE7();

                VariablesGlobales.TUTORIAL7VISTO = 1;

                GameObject.Find("LevelControl").GetComponent<moduloscomunes>().GuardaPlayerPrefsenFicheroGUAR();
            }

           return 0;            
        }

        // Codes 1 and 2 both end in wander state 16 and return 1. The earlier state is saved in
        // guardaestado.
        if (objetivoencontrado == 1 || objetivoencontrado == 2)
        {
            guardaestado = estado;
            estado = 16;//un estado wander
            ActivaDesaparecedor();
            spritepersonaje.sortingOrder = UnityEngine.Random.Range(0, 49);
            CreaBocadillo("BocadilloWC", 2);
            anim.speed = 0;
            contadorpensar = 2;
            return 1;
        }

        // Code 3 repeats the give-up steps of code 0 without the tutorial, and the method returns
        // 3 instead of 0.
        if (objetivoencontrado == 3) // no hay wc
        {
            estado = 22;
            ActivaDesaparecedor();
            spritepersonaje.sortingOrder = UnityEngine.Random.Range(0, 49);
            moduloscomunes.CreaIncidencia(12, -1, -1);
            CreaBocadillo("BocadilloNOWC", 3);
            anim.speed = 0;
            contadorpensar = 2;
            wc = false;
            cubiertoWC = true;         
            return 3;
        }

        return 3;
    }   

    /// <summary>
    /// The flags are checked in a fixed order: buscaWC first, then buscaHAMBRE, then buscaDESCANSO.
    /// With all three false, a random roll picks a need or a customer shelf. Delivery characters
    /// ignore the flags entirely. Codes returned by SedirigeaWC, SedirigeaHAMBRE, SedirigeaDESCANSO
    /// and SedirigeasuObjetivo pass through unchanged. The method itself returns 0 when there is
    /// nothing to visit and 3 when the chosen shelf has no route.
    /// </summary>
    private int BuscasObjetivo(bool buscaWC = false, bool buscaHAMBRE = false, bool buscaDESCANSO = false)
    {
        // While a visit is active, nothing is searched and no fields change.
        if (VariablesGlobales.VisitaActivada)
        {           
            return 0;
        }

        // A delivery character only ever targets slots whose column 4 is 29 and whose column 12 is
        // 0. The first pass counts the reachable ones. A second pass then picks one.
        if (esunrepartidor == true)
        {
            bool solovasitiosconpedidosrecibidos = false;
            int nochageneran = 0;
            int hageneran = 0;
            int hageneranymipedido = 0;

            int temporal = 0;
            // temporal holds column 3 of this delivery character's row in pedidos. The code later
            // compares it with the floor index P.
            temporal = VariablesGlobales.pedidos[idrepartidor, 3];

            // Floors are indexed from 1 to NumerodePlantasConstruidas inclusive, and each floor
            // has limiteplantas * 2 slots starting at 0.
            for (int P = 1; P < VariablesGlobales.NumerodePlantasConstruidas + 1; P++)
            {
                for (int I = 0; I < VariablesGlobales.limiteplantas * 2; I++)
                {
                    if (VariablesGlobales.estanterias[P, I, 4] == 29 && VariablesGlobales.estanterias[P, I, 12] == 0)
                    {
                        bool hayruta = false;
                        // plantaactual is forced to 1 before every route check, so routes are
                        // always measured from floor 1 and from the block under the character's x
                        // position.
                        plantaactual = 1;
                        int bloqueactual = moduloscomunes.DevuelveBloqueentuPosicion(transform.position.x);
                        int bloquedestino = moduloscomunes.DevuelveBloqueenPosicionCasilla(I);
                        if (P == 1)
                        {
                            // On floor 1, a true result from HayBloquesenRecorrido counts as a
                            // route, and only a false result falls back to the door check. Shelves
                            // on other floors use the cross-floor check starting from floor 1.
                            bool existencollider = moduloscomunes.HayBloquesenRecorrido(bloqueactual, bloquedestino, plantaactual);

                            if (existencollider)
                            {
                                hayruta = true;
                            }
                            else
                            {
                                hayruta = HayCaminoenPuertasMismaPlanta(plantaactual, bloqueactual, bloquedestino, false);
                            }
                        }
                        else
                        {
                            hayruta = HayCaminoenPlantasDiferentes(1, bloqueactual, P, bloquedestino, true, true);
                        }

                        if (hayruta)
                        {
                            // A reachable slot with column 7 greater than column 8 counts in
                            // nochageneran. When it is also on floor temporal, it counts in
                            // hageneranymipedido. Every other reachable slot counts in hageneran.
                            if (VariablesGlobales.estanterias[P, I, 7] > VariablesGlobales.estanterias[P, I, 8])
                            {
                                nochageneran++;
                                if (P == temporal) hageneranymipedido++;
                            }
                            else
                            {
                                hageneran++;
                            }
                        }
                    }
                }
            }
            // With no reachable candidate, the method returns 0 before touching indice1, indice2
            // or any destination field.
            if (nochageneran == 0 && hageneran == 0) return 0;

            bool sisale = false;

            // When a matching slot exists on floor temporal, no random choice is made. The first
            // reachable one in scan order (floor, then slot) is taken.
            if (hageneranymipedido > 0)
            {
                //busca una estanteria que genere porque yq ue ve alguna
                for (int P = 1; P < VariablesGlobales.NumerodePlantasConstruidas + 1; P++)
                {
                    for (int I = 0; I < VariablesGlobales.limiteplantas * 2; I++)
                    {
                        {
                            if (VariablesGlobales.estanterias[P, I, 4] == 29 && VariablesGlobales.estanterias[P, I, 12] == 0 &&
                            VariablesGlobales.estanterias[P, I, 7] > VariablesGlobales.estanterias[P, I, 8]
                            && P == temporal)
                            {
                                bool hayruta = false;
                                plantaactual = 1;
                                int bloqueactual = moduloscomunes.DevuelveBloqueentuPosicion(transform.position.x);
                                int bloquedestino = moduloscomunes.DevuelveBloqueenPosicionCasilla(I);
                                if (P == 1)
                                {
                                    bool existencollider = moduloscomunes.HayBloquesenRecorrido(bloqueactual, bloquedestino, plantaactual);

                                    if (existencollider)
                                    {
                                        hayruta = true;
                                    }
                                    else
                                    {
                                        hayruta = HayCaminoenPuertasMismaPlanta(plantaactual, bloqueactual, bloquedestino, true);
                                    }
                                }
                                else
                                {
                                    hayruta = HayCaminoenPlantasDiferentes(1, bloqueactual, P, bloquedestino, true, true);
                                }

                                if (hayruta == true)
                                {
                                    indice1 = P;
                                    indice2 = I;
                                    sisale = true;
                                    // This break leaves only the inner loop. sisale is checked
                                    // again below to leave the floor loop.
                                    break;
                                }

                            }
                        }
                    }
                    if (sisale == true) break;
                }
            }
            else
            {
                // If any reachable slot has column 7 above column 8, only those slots are
                // eligible. If none does, every reachable candidate is eligible.
                if (nochageneran > 0)
                {
                    solovasitiosconpedidosrecibidos = false;
                }
                else
                {
                    solovasitiosconpedidosrecibidos = true;
                }

                // total starts at 1, so it ends as the eligible count plus one. Because
                // Random.Range excludes its upper bound, that yields 1..count. For example, 3
                // eligible slots give total 4 and aleat 1, 2 or 3.
                int total = 1;
                for (int P = 1; P < VariablesGlobales.NumerodePlantasConstruidas + 1; P++)
                {
                    for (int I = 0; I < VariablesGlobales.limiteplantas * 2; I++)
                    {
                        {
                            if (VariablesGlobales.estanterias[P, I, 4] == 29 && VariablesGlobales.estanterias[P, I, 12] == 0)
                            {
                                bool hayruta = false;
                                plantaactual = 1;
                                int bloqueactual = moduloscomunes.DevuelveBloqueentuPosicion(transform.position.x);
                                int bloquedestino = moduloscomunes.DevuelveBloqueenPosicionCasilla(I);
                                if (P == 1)
                                {
                                    bool existencollider = moduloscomunes.HayBloquesenRecorrido(bloqueactual, bloquedestino, plantaactual);

                                    if (existencollider)
                                    {
                                        hayruta = true;
                                    }
                                    else
                                    {
                                        hayruta = HayCaminoenPuertasMismaPlanta(plantaactual, bloqueactual, bloquedestino, false);
                                    }
                                }
                                else
                                {
                                    hayruta = HayCaminoenPlantasDiferentes(1, bloqueactual, P, bloquedestino, true, true);
                                }

                                if (hayruta == true)
                                {                                   

                                    if (solovasitiosconpedidosrecibidos)
                                    {
                                        total++;
                                        
                                    }
                                    else
                                    if (VariablesGlobales.estanterias[P, I, 7] > VariablesGlobales.estanterias[P, I, 8])
                                    {
                                      total++;

                                    }


                                }
                            }
                        }
                    }
                }

                int aleat = UnityEngine.Random.Range(1, total);

                // size counts eligible reachable slots in the same scan order as the counting
                // pass, so the slot where size equals aleat is the aleat-th one counted.
                int size = 1;
                indice1 = 0;
                indice2 = 0;
                sisale = false;              

                // The two selection loops mirror the two eligibility rules used while counting.
                if (solovasitiosconpedidosrecibidos == true)
                {

                    for (int P = 1; P < VariablesGlobales.NumerodePlantasConstruidas + 1; P++)
                    {
                        for (int I = 0; I < VariablesGlobales.limiteplantas * 2; I++)
                        {
                            {
                                if (VariablesGlobales.estanterias[P, I, 4] == 29 && VariablesGlobales.estanterias[P, I, 12] == 0)
                                {
                                    bool hayruta = false;
                                    plantaactual = 1;
                                    int bloqueactual = moduloscomunes.DevuelveBloqueentuPosicion(transform.position.x);
                                    int bloquedestino = moduloscomunes.DevuelveBloqueenPosicionCasilla(I);
                                    if (P == 1)
                                    {
                                        bool existencollider = moduloscomunes.HayBloquesenRecorrido(bloqueactual, bloquedestino, plantaactual);

                                        if (existencollider)
                                        {
                                            hayruta = true;
                                        }
                                        else
                                        {
                                            hayruta = HayCaminoenPuertasMismaPlanta(plantaactual, bloqueactual, bloquedestino, true);
                                        }
                                    }
                                    else
                                    {
                                        hayruta = HayCaminoenPlantasDiferentes(1, bloqueactual, P, bloquedestino, true, true);
                                    }

                                    if (hayruta == true)
                                    {
                                        if (aleat == size)
                                        {
                                            indice1 = P;
                                            indice2 = I;
                                            sisale = true;
                                            break;
                                        }
                                        size++;
                                    }

                                }
                            }
                        }
                        if (sisale == true) break;
                    }
                }
                else
                {
                    // hallado plays the same role as sisale: it lets the floor loop stop once the
                    // inner loop finds the slot.
                    bool hallado = false;
                    for (int P = 1; P < VariablesGlobales.NumerodePlantasConstruidas + 1; P++)
                    {
                        for (int I = 0; I < VariablesGlobales.limiteplantas * 2; I++)
                        {
                            if (VariablesGlobales.estanterias[P, I, 4] == 29 && VariablesGlobales.estanterias[P, I, 12] == 0 &&
                            VariablesGlobales.estanterias[P, I, 7] > VariablesGlobales.estanterias[P, I, 8])
                            {
                                bool hayruta = false;
                                plantaactual = 1;
                                int bloqueactual = moduloscomunes.DevuelveBloqueentuPosicion(transform.position.x);
                                int bloquedestino = moduloscomunes.DevuelveBloqueenPosicionCasilla(I);
                                if (P == 1)
                                {
                                    bool existencollider = moduloscomunes.HayBloquesenRecorrido(bloqueactual, bloquedestino, plantaactual);

                                    if (existencollider)
                                    {
                                        hayruta = true;
                                    }
                                    else
                                    {
                                        hayruta = HayCaminoenPuertasMismaPlanta(plantaactual, bloqueactual, bloquedestino, true);
                                    }
                                }
                                else
                                {
                                    hayruta = HayCaminoenPlantasDiferentes(1, bloqueactual, P, bloquedestino, true, true);
                                }

                                if (hayruta == true)
                                {
                                    if (aleat == size)
                                    {
                                        indice1 = P;
                                        indice2 = I;
                                        hallado = true;
                                        break;
                                    }
                                    size++;
                                }

                            }
                        }
                        if (hallado == true) break;
                    }
                }
            }


          
            // The destination is read from the selected row. Column 0 gives the shelf id, column 1
            // the floor, column 2 the cell, column 3 the product and column 6 the number of cells
            // the shelf spans.
            int idestanteria = VariablesGlobales.estanterias[indice1, indice2, 0];
            identif = idestanteria;
            casillita = VariablesGlobales.estanterias[indice1, indice2, 2];
            plantadestino = VariablesGlobales.estanterias[indice1, indice2, 1];
            int escaleraoascensorestanteria = VariablesGlobales.estanterias[indice1, indice2, 3];
            casillasqueocupaest = VariablesGlobales.estanterias[indice1, indice2, 6];
            // The target x is a random cell across the shelf, shifted down by limiteplantas. For
            // example, casillita 30, limiteplantas 20 and a 3-cell shelf give destinox 10, 11, 12
            // or 13.
            destinox = casillita - VariablesGlobales.limiteplantas + UnityEngine.Random.Range(0, casillasqueocupaest + 1);
            idproducto = VariablesGlobales.estanterias[indice1, indice2, 3];
            objetivoactual = VariablesGlobales.estanterias[indice1, indice2, 0];
            idestanteriaalmacenaje = objetivoactual;

            DecidesiRota();
            // plantaactual is set to 1 again before SedirigeasuObjetivo, which then works from the
            // fields filled above.
            plantaactual = 1;          
            return SedirigeasuObjetivo(casillita, true);

        }//fin de if es un repartidor        

        // Explicit requests set their need flag before calling the matching helper, and the
        // helper's code is returned as is.
        if (buscaWC)
        {
            wc = true;
            return SedirigeaWC();
        }
        else if (buscaHAMBRE)
        {
            hambre = true;

            return SedirigeaHAMBRE();
        }
        else if (buscaDESCANSO)
        {
            descanso = true;

            return SedirigeaDESCANSO();
        }
        else
        {
            #region busca, aqui se decide si va a WC/Comer/Descansar/irAleatorio           
            // With nothing covered, the roll gives WC 10%, hunger 9%, rest 9%, and
            // AsignaCategoriaObjetivo plus a customer shelf 72%. Once WC is covered, hunger and
            // rest get 10% each.
            if (!cubiertoWC)
            {
                wc = false;
                // Range(0, 10) yields 0..9, so only a 0 (1 in 10) sends the character to the WC.
                int wc1 = UnityEngine.Random.Range(0, 10);
                if (wc1 == 0)
                {
                    wc = true;
                    return SedirigeaWC();
                }
                else
                {
                    // A coin flip decides whether hunger or rest gets its 1-in-5 roll. A covered
                    // need goes straight to AsignaCategoriaObjetivo.
                    int aleat = UnityEngine.Random.Range(0, 2);
                    if (aleat == 0)
                    {
                        if (!cubiertohambre)
                        {
                            hambre = false;
                            int hambre1 = UnityEngine.Random.Range(0, 5);
                            if (hambre1 == 0)
                            {
                                hambre = true;
                                return SedirigeaHAMBRE();
                            }
                            else AsignaCategoriaObjetivo();
                        }
                        else AsignaCategoriaObjetivo();
                    }
                    else
                    {
                        if (!cubiertodescanso)
                        {
                            descanso = false;
                            int des = UnityEngine.Random.Range(0, 5);
                            if (des == 0)
                            {
                                descanso = true;
                                return SedirigeaDESCANSO();
                            }
                            else AsignaCategoriaObjetivo();
                        }
                        else AsignaCategoriaObjetivo();
                    }
                }

            }
            else
            {
                // When WC is covered, wc is not reset here. Any earlier true value stays and
                // affects the destinox choice below.
                int aleat = UnityEngine.Random.Range(0, 2);
                if (aleat == 0)
                {
                    if (!cubiertohambre)
                    {
                        hambre = false;
                        int hambre1 = UnityEngine.Random.Range(0, 5);
                        if (hambre1 == 0)
                        {
                            hambre = true;
                            return SedirigeaHAMBRE();
                        }
                        else AsignaCategoriaObjetivo();
                    }
                    else AsignaCategoriaObjetivo();
                }
                else
                {
                    if (!cubiertodescanso)
                    {
                        descanso = false;
                        int des = UnityEngine.Random.Range(0, 5);
                        if (des == 0)
                        {
                            descanso = true;
                            return SedirigeaDESCANSO();
                        }
                        else AsignaCategoriaObjetivo();
                    }
                    else AsignaCategoriaObjetivo();
                }
            }


            // The previous objetivoactual is kept in ultimoobjetivo before a new shelf replaces
            // it.
            ultimoobjetivo = objetivoactual;
            #endregion      



            bool hayruta = false;
            // With no customer shelves, the method returns 0. This also keeps Random.Range below
            // from getting an empty range.
            if (VariablesGlobales.ESTANTERIASPARACLIENTES == 0) return 0;
            // randint is in 1..ESTANTERIASPARACLIENTES inclusive.
            int randint = UnityEngine.Random.Range(1, VariablesGlobales.ESTANTERIASPARACLIENTES + 1);
            int size = 1;

            #region busca estanteria con el randint (planta y fila)

            for (int P = 1; P < VariablesGlobales.NumerodePlantasConstruidas + 1; P++)
            {
                for (int I = 0; I < VariablesGlobales.limiteplantas * 2; I++)
                {

                    // Only slots whose column 4 is nonzero and below 8 are counted. size numbers
                    // them in scan order.
                    if (VariablesGlobales.estanterias[P, I, 4] != 0 && VariablesGlobales.estanterias[P, I, 4] < 8)
                    {
                        // Only the randint-th matching slot is examined. If it has no route, the
                        // method returns 3 without trying any other shelf.
                        if (size == randint)
                        {
                            int bloqueactual = moduloscomunes.DevuelveBloqueentuPosicion(transform.position.x);
                            int bloquedestino = moduloscomunes.DevuelveBloqueenPosicionCasilla(I);

                            int idestanteria = VariablesGlobales.estanterias[P, I, 0];
                            casillita = VariablesGlobales.estanterias[P, I, 2];
                            plantadestino = VariablesGlobales.estanterias[P, I, 1];
                            int escaleraoascensorestanteria = VariablesGlobales.estanterias[P, I, 3];
                            casillasqueocupaest = VariablesGlobales.estanterias[P, I, 6];

                            // With wc set, the target is the last cell the shelf spans, and its id
                            // is stored in indicepuertawc. For example, casillita 30,
                            // limiteplantas 20 and 3 cells give destinox 12.
                            if (wc)
                            {
                                destinox = casillita - VariablesGlobales.limiteplantas + casillasqueocupaest - 1;
                                indicepuertawc = VariablesGlobales.estanterias[P, I, 0];
                            }
                            else destinox = casillita - VariablesGlobales.limiteplantas + UnityEngine.Random.Range(0, casillasqueocupaest + 1);

                            idproducto = VariablesGlobales.estanterias[P, I, 3];

                            objetivoactual = VariablesGlobales.estanterias[P, I, 0]; //para ponder comprobar otras veces si este objetivo ya no quiere tener visita


                            // Unlike the delivery branch, the current plantaactual is used as it
                            // is, so the route starts from the character's own floor.
                            if (P == plantaactual)
                            {
                                bool existencollider = moduloscomunes.HayBloquesenRecorrido(bloqueactual, bloquedestino, plantaactual);

                                if (existencollider)
                                {
                                    hayruta = true;
                                }
                                else
                                {
                                    hayruta = HayCaminoenPuertasMismaPlanta(plantaactual, moduloscomunes.DevuelveBloqueentuPosicion(transform.position.x), moduloscomunes.DevuelveBloqueenPosicionCasilla(I), true);
                                }
                            }
                            else
                            {
                                int origen = plantaactual;
                                int destino = P;
                                // The cross-floor check gets false as its last argument here,
                                // where the delivery branch passes true.
                                hayruta = HayCaminoenPlantasDiferentes(origen, bloqueactual, destino, bloquedestino, true, false);
                            }

                            if (hayruta)
                            {
                                Debug.Log("" + IdPersonaje + " escoge objetivo estanteria: " + randint +
                                    "  plantaactual " + plantaactual + " y bloque " + bloqueactual +
                                    " hasta planta " + plantadestino + " y bloque destino " + bloquedestino);
                                
                                // The destination fields are filled before this call, and its
                                // result becomes the method's result.
                                return SedirigeasuObjetivo(casillita, false);
                            }
                            else
                            {
                                Debug.Log("" + IdPersonaje + " objetivo: " + randint + "  sin camino de planta " + plantaactual + " y bloque " + bloqueactual +
                                    " hasta planta " + plantadestino + " y bloque destino " + bloquedestino);
                               
                                return 3; // sin camino
                            }

                        }

                        
                          size++;
                    }
                }
            }
            #endregion

            // Reached when randint is larger than the number of matching slots, so no shelf is
            // chosen.
            return 3;// sin camino
        }
    }

}
