/*
 * Handles how a character leaves the scene and how its companion is spawned. ActivaDesaparecedor
 * sets a time limit chosen from estado and zeroes the timer. CalculaDesaparecedor advances that
 * timer by Time.deltaTime on each call and, once past the limit, either moves a character in
 * estado 24 to estado 14 with a fresh limit or calls DesaparecePersonaje.
 * CalculaPosicionDesaparecer is a second route to DesaparecePersonaje, taken when the character's
 * x position stays exactly the same for more than 20 seconds. DesaparecePersonaje updates the
 * shared counters in VariablesGlobales and destroys the character, returning 1 when it did so;
 * CreaMascota instantiates one of eight companion prefabs, caches their parts and animation names,
 * and adds to the global pet count.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class IApersonaje : MonoBehaviour
{
    /// <summary>
    /// Starts or restarts the leave timer by zeroing contadordesaparecedor and choosing
    /// topedesaparecedor, the number of seconds CalculaDesaparecedor counts before acting. The
    /// limit is read from the current estado, so this must be called after estado has been set;
    /// CalculaDesaparecedor relies on that order when it switches to estado 14.
    /// </summary>
    void ActivaDesaparecedor()
    {
        // Zeroing here means a restart always gets the full new limit, not what was left of the
        // previous one.
        contadordesaparecedor = 0;

        switch (estado)
        {
            // Estado 0 gets the longest limit, 120 seconds.
            case 0:
                topedesaparecedor = 120;
                break;
            // In estado 11 the limit depends on idcestadelacompra: 0 gives a short 20-second
            // limit, and any other value gives 120 seconds.
            case 11:
                if (idcestadelacompra == 0)
                {
                    topedesaparecedor = 20;
                }
                else
                {
                    topedesaparecedor = 120;
                }
                break;
            // Estado 24 gets 30 seconds; when it runs out, CalculaDesaparecedor does not remove
            // the character but moves it to estado 14.
            case 24:
                topedesaparecedor = 30;
                break;
            // Every other estado, including the 14 set by CalculaDesaparecedor, gets 60 seconds.
            default:
                topedesaparecedor = 60;
                break;
        }
    }

    /// <summary>
    /// Detects a character that has stopped moving sideways; call it once per frame. It compares
    /// the current x with the x stored in posiciondesaparecer and adds Time.deltaTime while the two
    /// match, so any change in x restarts the count. Returns 1 only when DesaparecePersonaje was
    /// called from here; shopping-centre employees are never checked and always get 0.
    /// </summary>
    int CalculaPosicionDesaparecer()
    {
        if (empleadodecentrocomercial)
            return 0;

        // Exact float equality: the count runs only while x is exactly unchanged between calls.
        if (posiciondesaparecer == transform.position.x)
        {
            contadorposiciondesaparecedor = contadorposiciondesaparecedor + Time.deltaTime;

            // Example: at 60 frames per second each call adds about 0.0167, so roughly 1200
            // stationary frames in a row pass before this branch runs.
            if (contadorposiciondesaparecedor > 20)
            {
                // A stuck character in estado 7 gets one recovery step instead of removal: it
                // moves to estado 10 and veloy is set to 1.9.
                if (estado == 7)
                {
                    estado = 10;
                    // Taking off 5 leaves the counter above 15, so if x still does not change,
                    // about 5 more seconds push it past 20 again; unless estado changed in the
                    // meantime it is then 10, and the else branch removes the character.
                    contadorposiciondesaparecedor = contadorposiciondesaparecedor - 5f;
                    veloy = 1.9f;
                    return 0;
                }
                else
                {
                    // Any other estado is removed at once. Employees never get here because of the
                    // first check, so DesaparecePersonaje destroys the character and 1 is
                    // returned.
                    DesaparecePersonaje();
                    return 1;
                }
            }

        }
        else
        {
            // Movement detected: restart the count and store the new x as the reference for the
            // next call.
            contadorposiciondesaparecedor = 0;
            posiciondesaparecer = transform.position.x;
        }
        return 0;
    }
    /// <summary>
    /// Removes the character and keeps the global tallies in step. Shopping-centre employees that
    /// are not delivery workers get 0 and nothing changes; every other character is destroyed
    /// through DestroyPersonaje and the method returns 1. All counter updates run before the
    /// destroy call.
    /// </summary>
    int DesaparecePersonaje()
    {
        // Non-delivery employees stay; none of the counters below are touched for them.
        if (empleadodecentrocomercial && !esunrepartidor)
        {
            return 0;
        }        

        // This decrement applies to delivery workers as well as everyone else inside, while
        // GenteenEscenario below is decremented only for non-employees.
        if (dentrodecentrocomercial)
            VariablesGlobales.GenteenCentroComercial--;        
        
        // Visitors close their visit through FinalizaVisita before the object is destroyed.
        if (esunvisitante)        
           FinalizaVisita();

        if (empleadodecentrocomercial)
        {
            // Only delivery workers can reach this branch, since other employees returned at the
            // top; idrepartidor is published through VariablesGlobales.camionetasemarcha before
            // the destroy.
            if (esunrepartidor == true)
            {
                VariablesGlobales.camionetasemarcha = idrepartidor;
                DestroyPersonaje();
                return 1;
            }
            else
                return 0;
        }
        else
        {
            // Non-employees are taken off the GenteenEscenario count.
            VariablesGlobales.GenteenEscenario--;

            // A value of -1 in cocheaparcadoenparking skips this step; any other value publishes
            // idcocheaparcadoenparking through VariablesGlobales.cochesemarchadeparking.
            if (cocheaparcadoenparking != -1)
                VariablesGlobales.cochesemarchadeparking = idcocheaparcadoenparking;

            DestroyPersonaje();
            return 1;
        }

       
    }

    /// <summary>
    /// Advances the timer started by ActivaDesaparecedor; call it once per frame. It returns 1 only
    /// when the character was destroyed. Example: estado 24 has a limit of 30, so just after 30
    /// seconds the character gets one displeasure point, moves to estado 14 and gets a new
    /// 60-second limit; if nothing else changes, about 60 seconds later it is removed.
    /// </summary>
    int CalculaDesaparecedor()
    {
        contadordesaparecedor = contadordesaparecedor + Time.deltaTime;

        // Strictly greater: with a limit of 60 the action happens on the first call after the
        // total passes 60, not at exactly 60.
        if (contadordesaparecedor > topedesaparecedor)
        {            
            if (estado == 24)
            {
                // Estado 24 leads to estado 14 instead of removal, with one point from
                // AsignaPuntosDesagrado and contadorpensar set to 1.
                AsignaPuntosDesagrado(1);
                contadorpensar = 1;
                estado = 14;
                // Comes after estado = 14 so the new limit is the default 60 seconds; it also
                // zeroes the counter, so this branch does not fire again on the next call.
                ActivaDesaparecedor();
                return 0;
            }
            else
            {                
                // If DesaparecePersonaje returns 0 (a non-delivery employee), the counter stays
                // above the limit, so this call repeats on each later frame and keeps returning 0.
                return DesaparecePersonaje();
            }
        }
        return 0;
    }

    /// <summary>
    /// Spawns the companion for this character at its current position and fills the shared mascota
    /// fields. tipmascota picks the prefab loaded from Resources, and only the values 1 to 8 have a
    /// case: two dog prefabs, three nen prefabs and three guardaespaldas prefabs. Each named child
    /// looked up with FindChild must exist in the prefab, because .gameObject is read straight from
    /// the result.
    /// </summary>
    void CreaMascota(int tipmascota)
    {
        // Reset first so that only the nen cases, which set it back to true, leave the companion
        // inverted; without this, the value from an earlier nen call would carry over.
        mascotainvertida = false;
        tipomascota = tipmascota;
        // The global pet count goes up once per call, before the prefab is created.
        VariablesGlobales.MascotasenEscenario++;
        switch (tipmascota)
        {
            case 1: // perro1
                // Instantiate on the loaded resource returns an Object, so the cast to GameObject
                // gives the usable reference; the copy is placed at the owner's position with no
                // rotation.
                mascota = Instantiate(Resources.Load("perro1"), transform.position, Quaternion.identity) as GameObject;
                mascotaparte1 = mascota.transform.FindChild("perro1_patatrasera1").gameObject;
                mascotaparte1sprite = mascotaparte1.GetComponentInChildren<SpriteRenderer>();
                mascotaparte2 = mascota.transform.FindChild("perro1_patatrasera2").gameObject;
                mascotaparte2sprite = mascotaparte2.GetComponentInChildren<SpriteRenderer>();
                mascotaparte3 = mascota.transform.FindChild("perro1_oreja1").gameObject;
                mascotaparte3sprite = mascotaparte3.GetComponentInChildren<SpriteRenderer>();
                mascotaparte4 = mascota.transform.FindChild("perro1_oreja2").gameObject;
                mascotaparte4sprite = mascotaparte4.GetComponentInChildren<SpriteRenderer>();
                mascotaparte5 = mascota.transform.FindChild("perro1_rabo").gameObject;
                mascotaparte5sprite = mascotaparte5.GetComponentInChildren<SpriteRenderer>();
                mascotaparte6 = mascota.transform.FindChild("perro1_cabeza").gameObject;
                mascotaparte6sprite = mascotaparte6.GetComponentInChildren<SpriteRenderer>();
                mascotaparte7 = mascota.transform.FindChild("perro1_patadelantera1").gameObject;
                mascotaparte7sprite = mascotaparte7.GetComponentInChildren<SpriteRenderer>();
                mascotaparte8 = mascota.transform.FindChild("perro1_patadelantera2").gameObject;
                mascotaparte8sprite = mascotaparte8.GetComponentInChildren<SpriteRenderer>();
                mascotaparte9 = mascota.transform.FindChild("perro1_cuerpo").gameObject;
                mascotaparte9sprite = mascotaparte9.GetComponentInChildren<SpriteRenderer>();
                // Dog prefabs use ten parts, the tenth being the shadow; mascotaparte11 to
                // mascotaparte13 are not assigned in the dog cases.
                mascotaparte10 = mascota.transform.FindChild("sombra").gameObject;
                mascotaparte10sprite = mascotaparte10.GetComponentInChildren<SpriteRenderer>();
                // This first dog type always uses a fixed scalemascotax of 0.5.
                scalemascotax = 0.5f;
                animacionandar = "perro1andar";
                animacionsentarse = "perro1sentarse";
                animacionsentado = "perro1sentado";
                animacioncorrer = "perro1correr";
                mascotadify = 0.6f;
                break;
            case 2: // perro2
                mascota = Instantiate(Resources.Load("perro2"), transform.position, Quaternion.identity) as GameObject;
                mascotaparte1 = mascota.transform.FindChild("perro2_patatrasera1").gameObject;
                mascotaparte1sprite = mascotaparte1.GetComponentInChildren<SpriteRenderer>();
                mascotaparte2 = mascota.transform.FindChild("perro2_patatrasera2").gameObject;
                mascotaparte2sprite = mascotaparte2.GetComponentInChildren<SpriteRenderer>();
                mascotaparte3 = mascota.transform.FindChild("perro2_orejaizq").gameObject;
                mascotaparte3sprite = mascotaparte3.GetComponentInChildren<SpriteRenderer>();
                mascotaparte4 = mascota.transform.FindChild("perro2_orejader").gameObject;
                mascotaparte4sprite = mascotaparte4.GetComponentInChildren<SpriteRenderer>();
                mascotaparte5 = mascota.transform.FindChild("perro2_rabo").gameObject;
                mascotaparte5sprite = mascotaparte5.GetComponentInChildren<SpriteRenderer>();
                mascotaparte6 = mascota.transform.FindChild("perro2_cabeza").gameObject;
                mascotaparte6sprite = mascotaparte6.GetComponentInChildren<SpriteRenderer>();
                mascotaparte7 = mascota.transform.FindChild("perro2_patadelantera1").gameObject;
                mascotaparte7sprite = mascotaparte7.GetComponentInChildren<SpriteRenderer>();
                mascotaparte8 = mascota.transform.FindChild("perro2_patadelantera2").gameObject;
                mascotaparte8sprite = mascotaparte8.GetComponentInChildren<SpriteRenderer>();
                mascotaparte9 = mascota.transform.FindChild("perro2_cuerpo").gameObject;
                mascotaparte9sprite = mascotaparte9.GetComponentInChildren<SpriteRenderer>();
                mascotaparte10 = mascota.transform.FindChild("sombra").gameObject;
                mascotaparte10sprite = mascotaparte10.GetComponentInChildren<SpriteRenderer>();
                // Random.Range with float arguments returns a value between 0.4 and 0.5, both ends
                // included, so each dog of this type gets its own size.
                scalemascotax = UnityEngine.Random.Range(0.4f, 0.5f);
                animacionandar = "perro2andar";
                animacionsentarse = "perro2sentarse";
                animacionsentado = "perro2sentado";
                animacioncorrer = "perro2correr";
                mascotadify = 0.6f;
                break;
            case 3: //nen1
                // The three nen prefabs are the only cases that set mascotainvertida.
                mascotainvertida = true;
                mascota = Instantiate(Resources.Load("nen1"), transform.position, Quaternion.identity) as GameObject;
                // The nen and guardaespaldas prefabs use thirteen parts, with the shadow as the
                // thirteenth.
                mascotaparte1 = mascota.transform.FindChild("cabeza").gameObject;
                mascotaparte1sprite = mascotaparte1.GetComponentInChildren<SpriteRenderer>();
                mascotaparte2 = mascota.transform.FindChild("pecho").gameObject;
                mascotaparte2sprite = mascotaparte2.GetComponentInChildren<SpriteRenderer>();
                mascotaparte3 = mascota.transform.FindChild("brazoizq").gameObject;
                mascotaparte3sprite = mascotaparte3.GetComponentInChildren<SpriteRenderer>();
                mascotaparte4 = mascota.transform.FindChild("brazoder").gameObject;
                mascotaparte4sprite = mascotaparte4.GetComponentInChildren<SpriteRenderer>();
                mascotaparte5 = mascota.transform.FindChild("manoizq").gameObject;
                mascotaparte5sprite = mascotaparte5.GetComponentInChildren<SpriteRenderer>();
                mascotaparte6 = mascota.transform.FindChild("manoder").gameObject;
                mascotaparte6sprite = mascotaparte6.GetComponentInChildren<SpriteRenderer>();
                mascotaparte7 = mascota.transform.FindChild("pantalonizq").gameObject;
                mascotaparte7sprite = mascotaparte7.GetComponentInChildren<SpriteRenderer>();
                mascotaparte8 = mascota.transform.FindChild("pantalonder").gameObject;
                mascotaparte8sprite = mascotaparte8.GetComponentInChildren<SpriteRenderer>();
                mascotaparte9 = mascota.transform.FindChild("piernaizq").gameObject;
                mascotaparte9sprite = mascotaparte9.GetComponentInChildren<SpriteRenderer>();
                mascotaparte10 = mascota.transform.FindChild("piernader").gameObject;
                mascotaparte10sprite = mascotaparte10.GetComponentInChildren<SpriteRenderer>();
                mascotaparte11 = mascota.transform.FindChild("bambaizq").gameObject;
                mascotaparte11sprite = mascotaparte11.GetComponentInChildren<SpriteRenderer>();
                mascotaparte12 = mascota.transform.FindChild("bambader").gameObject;
                mascotaparte12sprite = mascotaparte12.GetComponentInChildren<SpriteRenderer>();
                mascotaparte13 = mascota.transform.FindChild("sombra").gameObject;
                mascotaparte13sprite = mascotaparte13.GetComponentInChildren<SpriteRenderer>();
                scalemascotax = 1.5f;
                animacionandar = "nen1andar";
                animacionsentarse = "nen1sentarse";
                animacionsentado = "nen1sentado";
                animacioncorrer = "nen1correr";
                mascotadify = 1.3f;
                break;
            case 4: //nen2 
                mascotainvertida = true;
                mascota = Instantiate(Resources.Load("nen2"), transform.position, Quaternion.identity) as GameObject;
                mascotaparte1 = mascota.transform.FindChild("cabeza").gameObject;
                mascotaparte1sprite = mascotaparte1.GetComponentInChildren<SpriteRenderer>();
                mascotaparte2 = mascota.transform.FindChild("pecho").gameObject;
                mascotaparte2sprite = mascotaparte2.GetComponentInChildren<SpriteRenderer>();
                mascotaparte3 = mascota.transform.FindChild("brazoizq").gameObject;
                mascotaparte3sprite = mascotaparte3.GetComponentInChildren<SpriteRenderer>();
                mascotaparte4 = mascota.transform.FindChild("brazoder").gameObject;
                mascotaparte4sprite = mascotaparte4.GetComponentInChildren<SpriteRenderer>();
                mascotaparte5 = mascota.transform.FindChild("manoizq").gameObject;
                mascotaparte5sprite = mascotaparte5.GetComponentInChildren<SpriteRenderer>();
                mascotaparte6 = mascota.transform.FindChild("manoder").gameObject;
                mascotaparte6sprite = mascotaparte6.GetComponentInChildren<SpriteRenderer>();
                mascotaparte7 = mascota.transform.FindChild("pantalonizq").gameObject;
                mascotaparte7sprite = mascotaparte7.GetComponentInChildren<SpriteRenderer>();
                mascotaparte8 = mascota.transform.FindChild("pantalonder").gameObject;
                mascotaparte8sprite = mascotaparte8.GetComponentInChildren<SpriteRenderer>();
                mascotaparte9 = mascota.transform.FindChild("piernaizq").gameObject;
                mascotaparte9sprite = mascotaparte9.GetComponentInChildren<SpriteRenderer>();
                mascotaparte10 = mascota.transform.FindChild("piernader").gameObject;
                mascotaparte10sprite = mascotaparte10.GetComponentInChildren<SpriteRenderer>();
                mascotaparte11 = mascota.transform.FindChild("bambaizq").gameObject;
                mascotaparte11sprite = mascotaparte11.GetComponentInChildren<SpriteRenderer>();
                mascotaparte12 = mascota.transform.FindChild("bambader").gameObject;
                mascotaparte12sprite = mascotaparte12.GetComponentInChildren<SpriteRenderer>();
                mascotaparte13 = mascota.transform.FindChild("sombra").gameObject;
                mascotaparte13sprite = mascotaparte13.GetComponentInChildren<SpriteRenderer>();
                scalemascotax = 1.3f;
                // This prefab reuses the nen1 animation names; only the prefab, scalemascotax and
                // mascotadify differ from the previous case.
                animacionandar = "nen1andar";
                animacionsentarse = "nen1sentarse";
                animacionsentado = "nen1sentado";
                animacioncorrer = "nen1correr";
                mascotadify = 1.1f;
                break;
            case 5: // nen3
                mascotainvertida = true;
                mascota = Instantiate(Resources.Load("nen3"), transform.position, Quaternion.identity) as GameObject;
                mascotaparte1 = mascota.transform.FindChild("cabeza").gameObject;
                mascotaparte1sprite = mascotaparte1.GetComponentInChildren<SpriteRenderer>();
                mascotaparte2 = mascota.transform.FindChild("pecho").gameObject;
                mascotaparte2sprite = mascotaparte2.GetComponentInChildren<SpriteRenderer>();
                mascotaparte3 = mascota.transform.FindChild("brazoizq").gameObject;
                mascotaparte3sprite = mascotaparte3.GetComponentInChildren<SpriteRenderer>();
                mascotaparte4 = mascota.transform.FindChild("brazoder").gameObject;
                mascotaparte4sprite = mascotaparte4.GetComponentInChildren<SpriteRenderer>();
                mascotaparte5 = mascota.transform.FindChild("manoizq").gameObject;
                mascotaparte5sprite = mascotaparte5.GetComponentInChildren<SpriteRenderer>();
                mascotaparte6 = mascota.transform.FindChild("manoder").gameObject;
                mascotaparte6sprite = mascotaparte6.GetComponentInChildren<SpriteRenderer>();
                mascotaparte7 = mascota.transform.FindChild("pantalonizq").gameObject;
                mascotaparte7sprite = mascotaparte7.GetComponentInChildren<SpriteRenderer>();
                mascotaparte8 = mascota.transform.FindChild("pantalonder").gameObject;
                mascotaparte8sprite = mascotaparte8.GetComponentInChildren<SpriteRenderer>();
                mascotaparte9 = mascota.transform.FindChild("piernaizq").gameObject;
                mascotaparte9sprite = mascotaparte9.GetComponentInChildren<SpriteRenderer>();
                mascotaparte10 = mascota.transform.FindChild("piernader").gameObject;
                mascotaparte10sprite = mascotaparte10.GetComponentInChildren<SpriteRenderer>();
                mascotaparte11 = mascota.transform.FindChild("bambaizq").gameObject;
                mascotaparte11sprite = mascotaparte11.GetComponentInChildren<SpriteRenderer>();
                mascotaparte12 = mascota.transform.FindChild("bambader").gameObject;
                mascotaparte12sprite = mascotaparte12.GetComponentInChildren<SpriteRenderer>();
                mascotaparte13 = mascota.transform.FindChild("sombra").gameObject;
                mascotaparte13sprite = mascotaparte13.GetComponentInChildren<SpriteRenderer>();
                scalemascotax = 1.1f;
                // Again the nen1 names; across the three nen cases scalemascotax goes 1.5, 1.3,
                // 1.1 and mascotadify goes 1.3, 1.1, 1.05.
                animacionandar = "nen1andar";
                animacionsentarse = "nen1sentarse";
                animacionsentado = "nen1sentado";
                animacioncorrer = "nen1correr";
                mascotadify = 1.05f;
                break;
            case 6: // guardaespaldas1
                mascota = Instantiate(Resources.Load("guardaespaldas1"), transform.position, Quaternion.identity) as GameObject;
                // The parts of these prefabs sit under a seguratamodelo child, so each lookup uses
                // a path.
                mascotaparte1 = mascota.transform.FindChild("seguratamodelo/cabeza").gameObject;
                mascotaparte1sprite = mascotaparte1.GetComponentInChildren<SpriteRenderer>();
                mascotaparte2 = mascota.transform.FindChild("seguratamodelo/cuerpo").gameObject;
                mascotaparte2sprite = mascotaparte2.GetComponentInChildren<SpriteRenderer>();
                mascotaparte3 = mascota.transform.FindChild("seguratamodelo/brazoizq").gameObject;
                mascotaparte3sprite = mascotaparte3.GetComponentInChildren<SpriteRenderer>();
                mascotaparte4 = mascota.transform.FindChild("seguratamodelo/brazoder").gameObject;
                mascotaparte4sprite = mascotaparte4.GetComponentInChildren<SpriteRenderer>();
                mascotaparte5 = mascota.transform.FindChild("seguratamodelo/antebrazoizq").gameObject;
                mascotaparte5sprite = mascotaparte5.GetComponentInChildren<SpriteRenderer>();
                mascotaparte6 = mascota.transform.FindChild("seguratamodelo/antebrazoder").gameObject;
                mascotaparte6sprite = mascotaparte6.GetComponentInChildren<SpriteRenderer>();
                mascotaparte7 = mascota.transform.FindChild("seguratamodelo/piernaizq").gameObject;
                mascotaparte7sprite = mascotaparte7.GetComponentInChildren<SpriteRenderer>();
                mascotaparte8 = mascota.transform.FindChild("seguratamodelo/piernader").gameObject;
                mascotaparte8sprite = mascotaparte8.GetComponentInChildren<SpriteRenderer>();
                mascotaparte9 = mascota.transform.FindChild("seguratamodelo/tibiaizq").gameObject;
                mascotaparte9sprite = mascotaparte9.GetComponentInChildren<SpriteRenderer>();
                mascotaparte10 = mascota.transform.FindChild("seguratamodelo/tibiader").gameObject;
                mascotaparte10sprite = mascotaparte10.GetComponentInChildren<SpriteRenderer>();
                mascotaparte11 = mascota.transform.FindChild("seguratamodelo/pieizq").gameObject;
                mascotaparte11sprite = mascotaparte11.GetComponentInChildren<SpriteRenderer>();
                mascotaparte12 = mascota.transform.FindChild("seguratamodelo/pieder").gameObject;
                mascotaparte12sprite = mascotaparte12.GetComponentInChildren<SpriteRenderer>();
                mascotaparte13 = mascota.transform.FindChild("seguratamodelo/sombra").gameObject;
                mascotaparte13sprite = mascotaparte13.GetComponentInChildren<SpriteRenderer>();
                scalemascotax = 1.4f;
                animacionandar = "segurataandar";
                // These prefabs have no separate sitting or running animations: both sitting names
                // map to seguratareposo, and running reuses segurataandar.
                animacionsentarse = "seguratareposo";
                animacionsentado = "seguratareposo";
                animacioncorrer = "segurataandar";
                // mascotadify is 0 in all three guardaespaldas cases.
                mascotadify = 0f;
                break;
            case 7: // guardaespaldas2
                // Same as the previous case apart from the prefab name.
                mascota = Instantiate(Resources.Load("guardaespaldas2"), transform.position, Quaternion.identity) as GameObject;
                mascotaparte1 = mascota.transform.FindChild("seguratamodelo/cabeza").gameObject;
                mascotaparte1sprite = mascotaparte1.GetComponentInChildren<SpriteRenderer>();
                mascotaparte2 = mascota.transform.FindChild("seguratamodelo/cuerpo").gameObject;
                mascotaparte2sprite = mascotaparte2.GetComponentInChildren<SpriteRenderer>();
                mascotaparte3 = mascota.transform.FindChild("seguratamodelo/brazoizq").gameObject;
                mascotaparte3sprite = mascotaparte3.GetComponentInChildren<SpriteRenderer>();
                mascotaparte4 = mascota.transform.FindChild("seguratamodelo/brazoder").gameObject;
                mascotaparte4sprite = mascotaparte4.GetComponentInChildren<SpriteRenderer>();
                mascotaparte5 = mascota.transform.FindChild("seguratamodelo/antebrazoizq").gameObject;
                mascotaparte5sprite = mascotaparte5.GetComponentInChildren<SpriteRenderer>();
                mascotaparte6 = mascota.transform.FindChild("seguratamodelo/antebrazoder").gameObject;
                mascotaparte6sprite = mascotaparte6.GetComponentInChildren<SpriteRenderer>();
                mascotaparte7 = mascota.transform.FindChild("seguratamodelo/piernaizq").gameObject;
                mascotaparte7sprite = mascotaparte7.GetComponentInChildren<SpriteRenderer>();
                mascotaparte8 = mascota.transform.FindChild("seguratamodelo/piernader").gameObject;
                mascotaparte8sprite = mascotaparte8.GetComponentInChildren<SpriteRenderer>();
                mascotaparte9 = mascota.transform.FindChild("seguratamodelo/tibiaizq").gameObject;
                mascotaparte9sprite = mascotaparte9.GetComponentInChildren<SpriteRenderer>();
                mascotaparte10 = mascota.transform.FindChild("seguratamodelo/tibiader").gameObject;
                mascotaparte10sprite = mascotaparte10.GetComponentInChildren<SpriteRenderer>();
                mascotaparte11 = mascota.transform.FindChild("seguratamodelo/pieizq").gameObject;
                mascotaparte11sprite = mascotaparte11.GetComponentInChildren<SpriteRenderer>();
                mascotaparte12 = mascota.transform.FindChild("seguratamodelo/pieder").gameObject;
                mascotaparte12sprite = mascotaparte12.GetComponentInChildren<SpriteRenderer>();
                mascotaparte13 = mascota.transform.FindChild("seguratamodelo/sombra").gameObject;
                mascotaparte13sprite = mascotaparte13.GetComponentInChildren<SpriteRenderer>();
                scalemascotax = 1.4f;
                animacionandar = "segurataandar";
                animacionsentarse = "seguratareposo";
                animacionsentado = "seguratareposo";
                animacioncorrer = "segurataandar";
                mascotadify = 0f;
                break;
            case 8: // guardaespaldas3
                // Same again apart from the prefab name.
                mascota = Instantiate(Resources.Load("guardaespaldas3"), transform.position, Quaternion.identity) as GameObject;
                mascotaparte1 = mascota.transform.FindChild("seguratamodelo/cabeza").gameObject;
                mascotaparte1sprite = mascotaparte1.GetComponentInChildren<SpriteRenderer>();
                mascotaparte2 = mascota.transform.FindChild("seguratamodelo/cuerpo").gameObject;
                mascotaparte2sprite = mascotaparte2.GetComponentInChildren<SpriteRenderer>();
                mascotaparte3 = mascota.transform.FindChild("seguratamodelo/brazoizq").gameObject;
                mascotaparte3sprite = mascotaparte3.GetComponentInChildren<SpriteRenderer>();
                mascotaparte4 = mascota.transform.FindChild("seguratamodelo/brazoder").gameObject;
                mascotaparte4sprite = mascotaparte4.GetComponentInChildren<SpriteRenderer>();
                mascotaparte5 = mascota.transform.FindChild("seguratamodelo/antebrazoizq").gameObject;
                mascotaparte5sprite = mascotaparte5.GetComponentInChildren<SpriteRenderer>();
                mascotaparte6 = mascota.transform.FindChild("seguratamodelo/antebrazoder").gameObject;
                mascotaparte6sprite = mascotaparte6.GetComponentInChildren<SpriteRenderer>();
                mascotaparte7 = mascota.transform.FindChild("seguratamodelo/piernaizq").gameObject;
                mascotaparte7sprite = mascotaparte7.GetComponentInChildren<SpriteRenderer>();
                mascotaparte8 = mascota.transform.FindChild("seguratamodelo/piernader").gameObject;
                mascotaparte8sprite = mascotaparte8.GetComponentInChildren<SpriteRenderer>();
                mascotaparte9 = mascota.transform.FindChild("seguratamodelo/tibiaizq").gameObject;
                mascotaparte9sprite = mascotaparte9.GetComponentInChildren<SpriteRenderer>();
                mascotaparte10 = mascota.transform.FindChild("seguratamodelo/tibiader").gameObject;
                mascotaparte10sprite = mascotaparte10.GetComponentInChildren<SpriteRenderer>();
                mascotaparte11 = mascota.transform.FindChild("seguratamodelo/pieizq").gameObject;
                mascotaparte11sprite = mascotaparte11.GetComponentInChildren<SpriteRenderer>();
                mascotaparte12 = mascota.transform.FindChild("seguratamodelo/pieder").gameObject;
                mascotaparte12sprite = mascotaparte12.GetComponentInChildren<SpriteRenderer>();
                mascotaparte13 = mascota.transform.FindChild("seguratamodelo/sombra").gameObject;
                mascotaparte13sprite = mascotaparte13.GetComponentInChildren<SpriteRenderer>();
                scalemascotax = 1.4f;
                animacionandar = "segurataandar";
                animacionsentarse = "seguratareposo";
                animacionsentado = "seguratareposo";
                animacioncorrer = "segurataandar";
                mascotadify = 0f;
                break;
        }

        // Shared setup after the switch, which needs mascota set by one of the cases. The Animator
        // is taken from anywhere in the prefab's hierarchy and frozen at speed 0 until other code
        // changes it.
        animmascota = mascota.GetComponentInChildren<Animator>();
        animmascota.speed = 0;
        // GetComponentInChildren returns the first SpriteRenderer it finds, starting with the root
        // object, so only that one is moved to the personajes layer here.
        spritemascota = mascota.GetComponentInChildren<SpriteRenderer>();
        mascotaestado = 0;
        spritemascota.sortingLayerName = "personajes";
        // The companion's sorting order starts 80 above ordenpersonajeinicial, on the same layer
        // name just set.
        OrdenaSpriteMascota(ordenpersonajeinicial + 80,spritemascota.sortingLayerName);

        // Celebrities skip the sound lookup, so mascotasonido1 is not assigned for them; for
        // everyone else the prefab root needs at least one AudioSource for clips[0] to exist.
        if (!esunacelebrity)
        {
            // GetComponents searches only the root object, not its children, unlike the lookups
            // above.
            AudioSource[] clips = mascota.GetComponents<AudioSource>();
            mascotasonido1 = clips[0];
        }
    }
}
