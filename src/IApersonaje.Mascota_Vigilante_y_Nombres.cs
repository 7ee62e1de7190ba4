/*
 * Runs per-frame behaviour for a game character's pet and also holds the character's guard,
 * naming, visit-ending and wandering helpers. UpdateMascota reacts to nearby paper balls, then
 * drives the pet through its movement states (walk, run, sit down, seated, stand up, kick, fall).
 * The fields mascotaestado and mascotacontadorinactividad carry that state machine across frames.
 * CaminaSinoTienesObjetivo and CaminasinObjetivoInicial pick wander targets in destinox, with 0
 * meaning none, and check them against floor blocks. DesactivaPersecucion, ActivaPersecucion and
 * ActivaPilladaLadron switch the guard chase on or off.
 */
using UnityEngine;

public partial class IApersonaje : MonoBehaviour
{
    /// <summary>
    /// Called per frame with the pet in mascota. Pet states are numbers: 1 walks, 5 runs, 2 sits
    /// down, 3 is seated, 4 replays the sit clip backwards to stand up, 6 plays "nen1patada" and 7
    /// plays "nen1caida". While mascotacontadorinactividad is positive, only the paper-ball check
    /// and the countdown run.
    /// </summary>
    void UpdateMascota()
    {
        if (mascota == null)
        {
            return;
        }
       
        if (VariablesGlobales.mododejuego == 1)
        {
            return;
        }

        // The paper-ball reaction can happen only while mascotayaresbalo is false, because it is
        // set true once a ball is hit. It also needs estado above 2, pet type 3, 4 or 5, and the
        // pet not already in the kick or fall state.
        if (!mascotayaresbalo)
        {           
            if (estado>2)
            {
                if (tipomascota == 3 || tipomascota == 4 || tipomascota == 5)
                {
                    if(mascotaestado != 6 && mascotaestado != 7)
                    {
                        // Random.Range on ints excludes the top value, so this yields 0, 1 or 2.
                        // The tagged-object search therefore runs on about one frame in three.
                        int balonpapel = Random.Range(0, 3);
                        if (balonpapel == 0)
                        {
                            objetosbolasdepapel = GameObject.FindGameObjectsWithTag("Boladepapel");

                            foreach (GameObject laBola in objetosbolasdepapel)
                            {
                                float posybola = laBola.transform.position.y;
                                float dify = posybola - mascota.transform.position.y;
                                // A ball counts only when it lies within 2 units of the pet on
                                // both axes. For example, a ball 1.5 up and 2.5 across is ignored.
                                if (Mathf.Abs(dify) < 2f)
                                {
                                    float posxbola = laBola.transform.position.x;
                                    float difx = posxbola - mascota.transform.position.x;
                                    if (Mathf.Abs(difx) < 2f)
                                    {
                                        // This is a 50/50 pick between the kick reaction (0) and
                                        // the fall reaction (1).
                                        int patada = Random.Range(0, 2);

                                        Rigidbody2D laBolarigidbody = laBola.GetComponent<Rigidbody2D>();
                                        if (laBolarigidbody != null)
                                        {
                                            // Every hit ball is lifted first. Both reactions then
                                            // push it sideways, with the sign taken from the pet's
                                            // facing flag.
                                            laBolarigidbody.AddForce(transform.up * 500);
                                        }

                                        if (patada == 0)
                                        {
                                            animmascota.speed = 1f;
                                            animmascota.Play("nen1patada");
                                            velmascota = 0f;
                                            // The kick state lasts 4 game-time units because the
                                            // inactivity counter blocks the movement code below
                                            // until it runs out.
                                            mascotaestado = 6;
                                            mascotacontadorinactividad = 4;
                                            if (laBolarigidbody != null)
                                            {
                                                if (!mascotavaaderecha)
                                                {
                                                    laBolarigidbody.AddForce(transform.right * 500);
                                                }
                                                else
                                                {
                                                    laBolarigidbody.AddForce(transform.right * -500);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            animmascota.speed = 1f;
                                            animmascota.Play("nen1caida");
                                            velmascota = 0f;
                                            mascotaestado = 7;
                                            mascotacontadorinactividad = 4;
                                            if (laBolarigidbody != null)
                                            {
                                                if (!mascotavaaderecha)
                                                {
                                                    laBolarigidbody.AddForce(transform.right * 500);
                                                }
                                                else
                                                {
                                                    laBolarigidbody.AddForce(transform.right * -500);
                                                }
                                            }

                                            // apagar makes the owner's angry reaction (box search,
                                            // anger bubble, frozen animation, 2 displeasure
                                            // points, thinking timer) happen only once, even if
                                            // the pet falls again.
                                            if (apagar == false)
                                            {
                                                apagar = true;
                                                Busca1Caja();

                                                CreaBocadilloEnfado();
                                                anim.speed = 0f;
                                                AsignaPuntosDesagrado(2);
                                                contadorpensar = 4f;
                                            }
                                        }

                                        // These steps run for both reactions. The owner gets 5
                                        // displeasure points, an incident of type 4 is raised on
                                        // the floor found from the pet's height, and the pet's
                                        // sound plays. The break stops the search at the first
                                        // qualifying ball.
                                        AsignaPuntosDesagrado(5);
                                        int plantaincidencia = moduloscomunes.DevuelvePlantaentuPosicionY(mascota.transform.position.y, VariablesGlobales.plantayinicial);
                                        moduloscomunes.CreaIncidencia(4, plantaincidencia, -1);
                                        mascotasonido1.volume = VariablesGlobales.VOLUMENFX;
                                        mascotasonido1.Play();
                                        mascotayaresbalo = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        if (mascotacontadorinactividad > 0)
        {
            // The countdown is scaled by game speed. With VELOCIDADJUEGO at 2, a value of 4 runs
            // out after 2 real seconds. It is clamped at 0 so the positive check stays exact.
            mascotacontadorinactividad = mascotacontadorinactividad - Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO;
            if (mascotacontadorinactividad < 0)
            {
                mascotacontadorinactividad = 0;
            }
            // Returning here skips all following and sitting logic while a pose or reaction is
            // still running.
            return;
        }

        // comprobamos distancia a la mascota
        if (mascota.transform.position.x > gameObject.transform.position.x)
        {
            difentrac = mascota.transform.position.x - gameObject.transform.position.x;
        }
        else
        {
            difentrac = gameObject.transform.position.x - mascota.transform.position.x;
        }

        // Vertical distance is measured to the owner's y plus mascotadify, so the pet aims at an
        // offset height rather than the owner's pivot.
        if (mascota.transform.position.y > gameObject.transform.position.y + mascotadify)
        {
            difentracy = mascota.transform.position.y - (gameObject.transform.position.y + mascotadify);
        }
        else
        {
            difentracy = gameObject.transform.position.y + mascotadify - mascota.transform.position.y;
        }


        // These three thresholds bound the horizontal distance: above distmaxcorrer the pet runs,
        // above distmaxparado it walks, between distmaxsentarse and distmaxparado it only drifts,
        // and below distmaxsentarse it may sit.
        float distmaxcorrer = 0;
        float distmaxparado = 0;
        float distmaxsentarse = 0;
        
                
        // A celebrity's pet keeps a wider gap (run 4, stop 2, sit 1.8). When estado is 24 or 6, or
        // wc is set, the gap tightens to 2, 1 and 0.3. Other owners' pets use 2, 1 and 0.2.
        if(esunacelebrity)
        {
            distmaxcorrer = 4f;
            distmaxparado = 2f;
            if(estado == 24 || estado == 6)
            {
                distmaxsentarse = 0.3f;
                distmaxcorrer = 2;
                distmaxparado = 1f;
            }
            else if(wc)
            {
                distmaxsentarse = 0.3f;
                distmaxcorrer = 2f;
                distmaxparado = 1f;
            }
            else
            {
                distmaxsentarse = 1.8f;
            }
        }

        else
        {
            distmaxcorrer = 2f;
            distmaxparado = 1f;
            distmaxsentarse = 0.2f;
        }

        // si el dueño está lejos sigue desplazándose hacia el
        if (difentracy > 0.1f)
        {
            if (mascotaestado == 0 || mascotaestado == 3 || mascotaestado == 4)
            {
                if (difentrac > distmaxcorrer)
                {                   
                    animmascota.speed = 1.5f;
                    animmascota.Play(animacioncorrer);
                    // Only non-celebrity pets bark, on a 1-in-3 roll when they start running.
                    if(esunacelebrity==false)
                    {
                        int ladrido = Random.Range(0, 3);
                        if (ladrido == 0)
                        {
                            mascotasonido1.volume = VariablesGlobales.VOLUMENFX;
                            mascotasonido1.Play();
                        }
                    }
                }
                else
                {
                    animmascota.speed = 1.5f;
                    animmascota.Play(animacionandar);
                }
                mascotaestado = 1;

            }
            if (mascota.transform.position.y > gameObject.transform.position.y + mascotadify)
            {
                mascota.transform.Translate(new Vector3(0, -veloy * Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO, 0));
            }
            else
            {
                mascota.transform.Translate(new Vector3(0, veloy * Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO, 0));
            }
        }

        // Beyond the stop distance, a sitting or seated pet first plays the sit clip backwards at
        // -0.4. It enters state 4 and waits 0.5 before it may walk again.
        if (difentrac > distmaxparado)
        {
            if (mascotaestado == 2 || mascotaestado == 3)
            {
                animmascota.Play(animacionsentarse);
                animmascota.speed = -0.4f;
                mascotaestado = 4;
                mascotacontadorinactividad = 0.5f;
                return;
            }
            // velmascota is recomputed every frame before the move, at 1.5 past the run distance
            // and 0.95 otherwise.
            if (difentrac > distmaxcorrer)
            {
                velmascota = 1.5f;
            }
            else
            {
                velmascota = 0.95f;
            }

            // The sign of the step comes from the facing flag. When the owner's side differs from
            // that flag, the flag flips and the x scale is mirrored. mascotainvertida swaps which
            // scale sign counts as facing right.
            if (mascota.transform.position.x > gameObject.transform.position.x)
            {
                if (!mascotavaaderecha)
                {
                    mascota.transform.Translate(new Vector3(velox * velmascota * Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO, 0f, 0));
                }
                else
                {
                    mascota.transform.Translate(new Vector3(-velox * velmascota * Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO, 0f, 0));
                }

                if (mascotavaaderecha == true)
                {
                    mascotavaaderecha = false;
                    if (mascotainvertida)
                        mascota.transform.localScale = new Vector3(-scalemascotax, scalemascotax, 1f);
                    else
                        mascota.transform.localScale = new Vector3(scalemascotax, scalemascotax, 1f);
                }
            }
            else
            {

                if (!mascotavaaderecha)
                {
                    mascota.transform.Translate(new Vector3(velox * velmascota * Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO, 0f, 0));
                }
                else
                {
                    mascota.transform.Translate(new Vector3(-velox * velmascota * Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO, 0f, 0));
                }

                if (mascotavaaderecha == false)
                {
                    mascotavaaderecha = true;
                    if (mascotainvertida)
                        mascota.transform.localScale = new Vector3(scalemascotax, scalemascotax, 1f);
                    else
                        mascota.transform.localScale = new Vector3(-scalemascotax, scalemascotax, 1f);
                }
            }

            if (difentrac > distmaxcorrer)
            {
                if (mascotaestado != 5)
                {

                    // A walking pet switches to running only past the run distance plus 1. With
                    // the celebrity value 4, it keeps walking until the gap exceeds 5. Pets in
                    // other states switch as soon as the gap exceeds the run distance, and may
                    // bark.
                    if (mascotaestado == 1)
                    {
                        if (difentrac > distmaxcorrer + 1f)
                        {
                            velmascota = 2.5f;
                            animmascota.speed = 1.5f;
                            animmascota.Play(animacioncorrer);
                            mascotaestado = 5;
                        }
                    }
                    else
                    {
                        velmascota = 2.5f;
                        animmascota.speed = 1.5f;
                        animmascota.Play(animacioncorrer);
                        mascotaestado = 5;

                        if (esunacelebrity == false)
                        {
                            int ladrido = Random.Range(0, 3);
                            if (ladrido == 0)
                            {
                                mascotasonido1.volume = VariablesGlobales.VOLUMENFX;
                                mascotasonido1.Play();
                            }
                        }
                    }
                }
            }
            else
            {
                if (mascotaestado != 1)
                {
                    velmascota = .9f;
                    animmascota.speed = 1.5f;
                    animmascota.Play(animacionandar);
                    mascotaestado = 1;
                }
            }
        }
        else
        {

            // This is the band between the sit and stop distances. A sitting pet stands up here
            // instead, using a slower backwards clip and a 0.8 wait. That is also the only point
            // where MascotaEnsucia is called.
            if (difentrac > distmaxsentarse)
            {
                if (mascotaestado == 2 || mascotaestado == 3)
                {
                    animmascota.Play(animacionsentarse);
                    animmascota.speed = -0.2f;
                    mascotaestado = 4;
                    mascotacontadorinactividad = 0.8f;
                    MascotaEnsucia();
                    return;
                }
                // A pet that finished standing up resumes walking. A walking pet keeps moving in
                // its current facing without re-aiming, until it enters the sit distance.
                if (mascotaestado == 4)
                {
                    velmascota = .8f;
                    animmascota.speed = 1.5f;
                    animmascota.Play(animacionandar);
                    mascotaestado = 1;
                }
                if (mascotaestado == 1)
                {
                    if (!mascotavaaderecha)
                    {
                        mascota.transform.Translate(new Vector3(velox * velmascota * Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO, 0f, 0));
                    }
                    else
                    {
                        mascota.transform.Translate(new Vector3(-velox * velmascota * Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO, 0f, 0));
                    }
                }
            }
            else
            {
                // While estado is 51, the pet is pinned to the owner's position with the walk clip
                // frozen on its current frame.
                if (estado == 51) // pasear mascota
                {
                    mascota.transform.position = transform.position;
                    animmascota.Play(animacionandar);
                    animmascota.speed = 0f;
                }
                else
                {
                    animmascota.speed = 1.5f;
                    // Sitting needs both axes close. Walking or running leads to sitting down for
                    // 1 unit of time, and the next eligible frame moves to the seated clip.
                    if (difentracy < 0.1f)
                    {
                        if (mascotaestado == 1 || mascotaestado == 5)
                        {                      
                            animmascota.Play(animacionsentarse);
                            animmascota.speed = 0.2f;
                            mascotaestado = 2;
                            mascotacontadorinactividad = 1;
                        }
                                                
                        else if (mascotaestado == 2)
                        {                       
                            animmascota.Play(animacionsentado);
                            animmascota.speed = 0.8f;
                            mascotaestado = 3;
                            mascotacontadorinactividad = 1;
                        }  
                    }
                }
            }
        }

    }

    /// <summary>
    /// Ends a guard chase. distanciaanterioraobjetivo returns to the 1000 sentinel so the next
    /// distance check cannot count as an overshoot. The walk clip is set at speed 0, and
    /// CaminaSinoTienesObjetivo restarts it when it next moves the character.
    /// </summary>
    public void DesactivaPersecucion()
    {
        estadovigilante = 0;
        objetivoempleado = null;
        destinox = 0f;
        distanciaanterioraobjetivo = 1000f;
        anim.speed = 0f;
        anim.Play(animandar);
        CaminaSinoTienesObjetivo();
        Debug.Log("desactiva persecución");
    }

    /// <summary>
    /// Puts the character into state 56, starts the disappearing routine and plays the caught-thief
    /// clip at game-scaled speed.
    /// </summary>
    public void ActivaPilladaLadron()
    {
        estado = 56;
        ActivaDesaparecedor();
        contadorpensar = 4f;
        anim.speed = velocidadanimacion * VariablesGlobales.VELOCIDADJUEGO;
        anim.Play("ladronpillado");
    }

    /// <summary>
    /// Starts a chase toward destinoxrobo with ladron as target. It is skipped when the current day
    /// equals column 7 of this employee's record and the day is positive. DecidesiRota runs after
    /// destinox is set so the character turns toward the new destination.
    /// </summary>
    public void ActivaPersecucion(GameObject ladron, float destinoxrobo)
    {
        if (VariablesGlobales.DIA == VariablesGlobales.empleados[IdEmpleado, 7] && VariablesGlobales.DIA > 0)
        {
            return;
        }

        estadovigilante = 1;
        gritito1.volume = VariablesGlobales.VOLUMENFX;
        gritito1.Play();
        anim.speed = velocidadanimacion * VariablesGlobales.VELOCIDADJUEGO;
        anim.Play(animaccion);
        destinox = destinoxrobo;
        DecidesiRota();
        objetivoempleado = ladron;
    }

    /// <summary>
    /// Drops one paper ball at the pet's position on plantaactual, at most once because ensuciaste
    /// stays set. It requires objetivoencontrado to be non-zero.
    /// </summary>
    void MascotaEnsucia()
    {
        if (ensuciaste == false)
        {
            if(objetivoencontrado != 0)
            {
                // Random.Range(0, 1) on ints returns only 0, so this branch is taken whenever it
                // is reached.
                int probabilidad = Random.Range(0, 1);
                if (probabilidad == 0)
                {
                    ensuciaste = true;
                    // This is a 50/50 choice of ball kind. Pet types 1 and 2 drop kinds 2 or 3,
                    // and every other type drops kinds 0 or 1.
                    int eslaraspa = Random.Range(0, 2);
                    if(tipomascota==1 || tipomascota == 2)
                    {
                        if(eslaraspa == 0)
                        {
                            moduloscomunes.CreaBoladePapel(2, mascota.transform.position.x, mascota.transform.position.y, plantaactual);
                        }

                        if (eslaraspa == 1)
                        {
                            moduloscomunes.CreaBoladePapel(3, mascota.transform.position.x, mascota.transform.position.y, plantaactual);
                        }
                        
                    }

                    else
                    {
                        if (eslaraspa == 0)
                        {
                            moduloscomunes.CreaBoladePapel(0, mascota.transform.position.x, mascota.transform.position.y, plantaactual);
                        }

                        if (eslaraspa == 1)
                        {
                            moduloscomunes.CreaBoladePapel(1, mascota.transform.position.x, mascota.transform.position.y, plantaactual);
                        }
                    }                                       
                }
            }
        }
    }

    /// <summary>
    /// Sets the walking speed velox and the work pause from the role in funcion and its stats.
    /// velox is negative and grows in size with agility. For example, role 1 with agility 2 gets
    /// about -3.0 - 0.8 = -3.8.
    /// </summary>
    private void AsignaAtributosaEmpleados() //ATRIBUTOS QUE LLEVAN LOS EMPLEADOS EN SU "CARNET"
    {
        if (funcion == 0)
        {
            velox = Random.Range(-3.15f, -3.05f) - (agilidadf0 * 0.4f);
            // Pause is the role's base from VariablesGlobales minus a stat times a factor, floored
            // at 0. Role 0 uses agility, roles 1 and 2 use effectiveness, and roles 3 to 5 share
            // the recepcionista base with factor 1.3.
            pausa = VariablesGlobales.pausadependiente - (agilidadf0 * 0.8f);
            if (pausa < 0) pausa = 0;
        }

        if (funcion == 1)
        {
            velox = Random.Range(-3.05f, -2.95f) - (agilidadf1 * 0.4f);
            pausa = VariablesGlobales.pausareponedor - (efectividadf1 * 0.8f);
            if (pausa < 0) pausa = 0;
        }

        if (funcion == 2)
        {
            velox = Random.Range(-3.05f, -2.95f) - (agilidadf2 * 0.4f);
            pausa = VariablesGlobales.pausalimpiador - (efectividadf2 * 0.8f);
            if (pausa < 0) pausa = 0;
        }

        if (funcion == 3)
        {
            velox = Random.Range(-3.05f, -2.95f) - (agilidadf3 * 0.4f);
            pausa = VariablesGlobales.pausarecepcionista - (agilidadf3 * 1.3f);
            if (pausa < 0) pausa = 0;
        }

        if (funcion == 4)
        {
            velox = Random.Range(-3.05f, -2.95f) - (agilidadf4 * 0.4f);
            pausa = VariablesGlobales.pausarecepcionista - (agilidadf4 * 1.3f);
            if (pausa < 0) pausa = 0;
        }

        if (funcion == 5)
        {
            // Role 5 walks far slower, at roughly -1 plus 0.2 per agility point. A funcion outside
            // 0 to 5 leaves velox and pausa unchanged.
            velox = Random.Range(-1.05f, -0.85f) - (agilidadf5 * 0.2f);
            pausa = VariablesGlobales.pausarecepcionista - (agilidadf5 * 1.3f);
            if (pausa < 0) pausa = 0;
        }

    }

    /// <summary>
    /// Zero-pads the id to three characters. For example, 7 becomes "CLIENTE-007" and 45 becomes
    /// "CLIENTE-045". Strings of four or more characters leave the object's name as it was.
    /// </summary>
    private void PoneNombrealCliente(int Id)
    {
        string valor = Id.ToString();

        switch (valor.Length)
        {
            case 1:
                transform.name = "CLIENTE-" + "00" + valor;
                break;
            case 2:
                transform.name = "CLIENTE-" + "0" + valor;
                break;
            case 3:
                transform.name = "CLIENTE-" + valor;
                break;
        }
    }

    /// <summary>
    /// Builds a name of the form EM + 4-digit id + P + 2-digit floor + TIPO + 3-digit type. For
    /// example, 12, 3 and 5 give "EM0012P03TIPO005".
    /// </summary>
    private void PoneNombrealEmpleado(int IdEstanteria, int plantamascercana, int tipoempleado)
    {
        string valor = IdEstanteria.ToString();

        switch (valor.Length)
        {
            case 1:
                transform.name = "EM" + "000" + valor;
                break;
            case 2:
                transform.name = "EM" + "00" + valor;
                break;
            case 3:
                transform.name = "EM" + "0" + valor;
                break;
            case 4:
                transform.name = "EM" + valor;
                break;
        }

        // The floor and type suffixes are always appended. If the id has five or more digits, the
        // first switch does not reset the name, so they attach to whatever name the object already
        // had.
        if (plantamascercana < 10)
            transform.name = transform.name + "P" + "0" + plantamascercana.ToString();
        else
            transform.name = transform.name + "P" + plantamascercana.ToString();

        string valor2 = tipoempleado.ToString();

        switch (valor2.Length)
        {
            case 1:
                transform.name = transform.name + "TIPO" + "00" + valor2;
                break;
            case 2:
                transform.name = transform.name + "TIPO" + "0" + valor2;
                break;
            case 3:
                transform.name = transform.name + "TIPO" + valor2;
                break;
        }

    }

    /// <summary>
    /// Ends a visiting character. The report is chosen by the instantiated object name, and any
    /// name besides the inversor and inspector clones produces the celebrity report. The report and
    /// the week bookkeeping run before DestroyPersonaje removes the object.
    /// </summary>
    private void FinalizaVisita()
    {
        if(nombresprite == "inversor(Clone)")
        {
            moduloscomunes.CalculaINFORMEINVERSOR();
        }
        else if(nombresprite== "inspector(Clone)")
        {
            moduloscomunes.CalculaINFORMEINSPECTOR();
        }
        else
        {
            moduloscomunes.CalculaINFORMECELEBRITY();
        }
         
        moduloscomunes.CalculaPrimerLunes();
        VariablesGlobales.actualizamenuINFORME = VariablesGlobales.diasemana;
        VariablesGlobales.cochesemarcha = true;
        DestroyPersonaje();
    }

    /// <summary>
    /// Moves an employee without a target toward destinox, choosing a new one when destinox is 0.
    /// Each call by a role-2 employee first clears type-4 incidents on its floor, the same type
    /// raised when a pet hits a paper ball.
    /// </summary>
    private void CaminaSinoTienesObjetivo()
    {
        if (funcion == 2)
            moduloscomunes.EliminaIncidencia(4, plantaempleado);

        if (objetivoempleado == null)
        {
            if (funcion == 1)
            {
                CompruebaPlantaEmpleado();
            }

            // Role 3 never wanders through this method.
            if (funcion != 3)
            {
                if (destinox == 0)
                {
                    // ABSTRACCCION
                    int miposicionporbloques = moduloscomunes.DevuelveBloqueentuPosicion(transform.position.x);
                    // A position counts as walkable only if a floor block exists there on this
                    // employee's floor.
                    bool hayAbstraccion = moduloscomunes.HayBloqueentuPosicion(miposicionporbloques, plantaempleado);//comprueba que el punto donde te encuentras es un punto abstracto (tienes flooring)

                    // When standing off the floor, the employee first heads for the safe x stored
                    // in column 19 of its record, if that point still has a block. The stored
                    // value is rewritten as the floor of that block's centre.
                    if (hayAbstraccion == false)
                    {
                        int puntoseguroporbloques = moduloscomunes.DevuelveBloqueentuPosicion(VariablesGlobales.empleados[IdEmpleado, 19]);
                        bool hayAbstraccionenpuntoseguro = moduloscomunes.HayBloqueentuPosicion(puntoseguroporbloques, plantaempleado);
                        if (hayAbstraccionenpuntoseguro)
                        {
                            Debug.Log(IdEmpleado + " DIRIGE EMPLEADO HACIA PUNTO SEGURO PORQUE FLOTABA a bloque " + puntoseguroporbloques + " pos " + VariablesGlobales.empleados[IdEmpleado, 19]);
                            destinox = moduloscomunes.DevuelvePosicionCentraentuBloque(puntoseguroporbloques);
                            VariablesGlobales.empleados[IdEmpleado, 19] = Mathf.FloorToInt(destinox);//actualizo carnet
                            DecidesiRota();//miro a donde voy
                            distanciaanterioraobjetivo = 1000f;
                            return;//no se hace nada porque todavía queda distancia que te distancias con destino                                
                        }
                        else
                        {
                            //YA ESTAS....PUNTO SEGURO EN OTRA PARTE.........DECIDE DONDE IRTE                                
                            destinox = Random.Range(transform.position.x - 25f, transform.position.x + 25f);
                            int destinoporbloques = moduloscomunes.DevuelveBloqueentuPosicion(destinox);
                            bool hayAbstraccionendestino = moduloscomunes.HayBloqueentuPosicion(destinoporbloques, plantaempleado);

                            if (hayAbstraccionendestino == true)
                            {
                                VariablesGlobales.empleados[IdEmpleado, 19] = Mathf.CeilToInt(destinox); //sustituyes el anterior punto seguro porque movieron el suelo                             
                                Debug.Log(IdEmpleado + " SUSTITUYE PUNTO SEGURO PORQUE FLOTABA");//actualizo carnet
                                DecidesiRota();//miro a donde voy
                                distanciaanterioraobjetivo = 1000f;
                                return;//no se hace nada porque todavía queda distancia que te distancias con destino                                
                            }
                            else
                            {
                                destinox = 0;//no hay posición buena aun ni punto seguro
                                return;
                            }
                        }
                    }
                    else
                    {


                        //BUSCO UN PUNTO ALEATORIO EN EL QUE HAYA FLOORING
                        destinox = Random.Range(transform.position.x - 40f, transform.position.x + 40f);
                        int destinoporbloques = moduloscomunes.DevuelveBloqueentuPosicion(Mathf.CeilToInt(destinox));
                        bool hayBloquesquecomprobar = moduloscomunes.HayBloquesenRecorrido(miposicionporbloques, destinoporbloques, plantaempleado);

                        if (hayBloquesquecomprobar)
                        {
                            DecidesiRota();//miro a donde voy
                            distanciaanterioraobjetivo = 1000f;

                            // The target is pulled 1 unit back toward the current position in both
                            // cases. For example, a target at 10.0 from x 4 becomes 9.0.
                            if (destinox > transform.position.x)
                            {
                                if (destinox > 0f) destinox = destinox - 1f;
                                else destinox = destinox - 1f; //no quiero que te pares en la separacion de un bloque   
                            }
                            else
                            {
                                if (destinox > 0f) destinox = destinox + 1f;
                                else destinox = destinox + 1f; //no quiero que te pares en la separacion de un bloque   
                            }
                        }
                        else
                        {
                            destinox = 0;
                            return;
                        }
                    }

                }

                float distancia = Mathf.Abs(destinox - transform.position.x);

                //comprobamos que no te has pasado, si te has pasado cambia el ángulo                
                if (distancia > distanciaanterioraobjetivo)
                {
                    DecidesiRota2(destinox);
                }
                distanciaanterioraobjetivo = distancia;

                // Within 1 unit counts as arrival. Clearing destinox makes the next call choose a
                // new target.
                if (Mathf.Abs(distancia) < 1)
                {
                    destinox = 0;
                    distanciaanterioraobjetivo = 1000f;
                    return; //no se hace nada porque todavía queda distancia que te distancias con destino                                
                }

                // Speed 0 marks a frozen walk clip, as left by DesactivaPersecucion, so the clip
                // restarts at game-scaled speed before the step.
                if (anim.speed == 0)
                {
                    anim.speed = velocidadanimacion * VariablesGlobales.VELOCIDADJUEGO;
                    anim.Play(animandar);
                }
                transform.Translate(new Vector3(velox * Time.deltaTime * VariablesGlobales.VELOCIDADJUEGO, 0, 0));

            }
        }
    }

    /// <summary>
    /// Picks a first wander target within 5 units and keeps it only when blocks cover the whole
    /// path. Otherwise destinox becomes 0, which CaminaSinoTienesObjetivo treats as no target.
    /// </summary>
    private void CaminasinObjetivoInicial()
    {
        float miposicionx = transform.position.x;

        destinox = Random.Range(miposicionx - 5, miposicionx + 5);

        //ABSTRACCCION
        int miposicionporbloques = moduloscomunes.DevuelveBloqueentuPosicion(transform.position.x);

        int destinoporbloques = moduloscomunes.DevuelveBloqueentuPosicion(Mathf.CeilToInt(destinox));
        bool hayAbstraccion = moduloscomunes.HayBloquesenRecorrido(miposicionporbloques, destinoporbloques, plantaempleado);
        if (hayAbstraccion)
        {
            DecidesiRota();//miro a donde voy
            distanciaanterioraobjetivo = 1000f;
        }
        else
        {
            destinox = 0;
            return;
        }
    }
}
