/*
 * Spins one reel of a three-reel jackpot and reports the digit it lands on. The reel has ten child
 * sprites named "0" to "9". When the jackpot starts, Update gives the reel a random downward speed
 * that shrinks each frame, moving every digit, wrapping those that fall too low back above the
 * stack and hiding those outside the visible band. When the speed is nearly zero it picks the
 * digit nearest the centre line, nudges the whole reel until that digit reaches the pay line, and
 * plays a cash sound. pasaresultado then writes the result into VariablesGlobales, where the
 * jackpot machine scripts read it.
 */
using System;
using UnityEngine;

public class jackpotnumero : MonoBehaviour
{
    /// <summary>
    /// Vertical step applied to every digit each frame while spinning; negative means downward. It
    /// is overwritten with a random value on launch.
    /// </summary>
    private float veloy = -2f;
    /// <summary>
    /// Gap kept between a wrapped digit and the digit it is stacked above.
    /// </summary>
    private float disty = 8.3f;
    /// <summary>
    /// Local y of the centre line, used only to pick the landing digit.
    /// </summary>
    private float posicioncentral = -12.8f;
    private AudioSource jackpot;
    private AudioSource cash;
    private GameObject n1;
    private GameObject n2;
    private GameObject n3;
    private GameObject n4;
    private GameObject n5;
    private GameObject n6;
    private GameObject n7;
    private GameObject n8;
    private GameObject n9;
    private GameObject n0;
    private GameObject mascercano;
    private float midist;
    private bool calculadistancia;
    private bool finalizado;
    private float deceleration;
    private bool lanzado;
    private SpriteRenderer n1s;
    private SpriteRenderer n2s;
    private SpriteRenderer n3s;
    private SpriteRenderer n4s;
    private SpriteRenderer n5s;
    private SpriteRenderer n6s;
    private SpriteRenderer n7s;
    private SpriteRenderer n8s;
    private SpriteRenderer n9s;
    private SpriteRenderer n0s;

    // Use this for initialization
    private void Start()
    {
        n1 = transform.FindChild("1").gameObject;
        n2 = transform.FindChild("2").gameObject;
        n3 = transform.FindChild("3").gameObject;
        n4 = transform.FindChild("4").gameObject;
        n5 = transform.FindChild("5").gameObject;
        n6 = transform.FindChild("6").gameObject;
        n7 = transform.FindChild("7").gameObject;
        n8 = transform.FindChild("8").gameObject;
        n9 = transform.FindChild("9").gameObject;
        n0 = transform.FindChild("0").gameObject;
        // The first AudioSource on this object is the wrap sound and the second the landing sound,
        // so the object needs at least two, in that order.
        AudioSource[] dar = GetComponents<AudioSource>();
        this.jackpot = dar[0] as AudioSource;
        this.cash = dar[1] as AudioSource;
        n1s = n1.GetComponent<SpriteRenderer>();
        n2s = n2.GetComponent<SpriteRenderer>();
        n3s = n3.GetComponent<SpriteRenderer>();
        n4s = n4.GetComponent<SpriteRenderer>();
        n5s = n5.GetComponent<SpriteRenderer>();
        n6s = n6.GetComponent<SpriteRenderer>();
        n7s = n7.GetComponent<SpriteRenderer>();
        n8s = n8.GetComponent<SpriteRenderer>();
        n9s = n9.GetComponent<SpriteRenderer>();
        n0s = n0.GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    private void Update()
    {
        // Nothing in this class resets lanzado, so each reel spins once per component lifetime
        // even after the global flag goes back to false.
        if (VariablesGlobales.jackpotactivado && !this.lanzado)
        {
            this.deceleration = UnityEngine.Random.Range(0.004f, 0.007f);
            this.veloy = UnityEngine.Random.Range(-3f, -2f);
            this.lanzado = true;
        }
        if (this.lanzado)
        {
            // Speed starts between -3 and -2 and rises by 0.004 to 0.007 per frame; e.g. from -2.5
            // at 0.005 it takes 480 frames to reach -0.1, when spinning stops.
            this.veloy += this.deceleration;
            if (this.veloy < -0.1f)
            {
                // Each digit is re-stacked against its neighbour's current position, so this call
                // order decides whether that neighbour has already moved this frame. n0 is stacked
                // above n1, n9 above n0, and so on down to n1 above n2, closing the loop.
                this.muevenumero(this.n0, this.n1);
                this.muevenumero(this.n9, this.n0);
                this.muevenumero(this.n8, this.n9);
                this.muevenumero(this.n7, this.n8);
                this.muevenumero(this.n6, this.n7);
                this.muevenumero(this.n5, this.n6);
                this.muevenumero(this.n4, this.n5);
                this.muevenumero(this.n3, this.n4);
                this.muevenumero(this.n2, this.n3);
                this.muevenumero(this.n1, this.n2);
            }
            else if (!this.calculadistancia)
            {
                // Runs once as a plain minimum search over the ten digits by distance from the
                // centre line. The start value 1000 lets the first digit win, and strict < keeps
                // the earlier digit on a tie; e.g. n3 at -12.5 (0.3 away) beats n4 at -20.8 (8.0
                // away).
                this.calculadistancia = true;
                float num = 1000f;
                this.midist = Mathf.Abs(this.posicioncentral - this.n0.transform.localPosition.y);
                if (this.midist < num)
                {
                    num = this.midist;
                    this.mascercano = this.n0;
                }
                this.midist = Mathf.Abs(this.posicioncentral - this.n1.transform.localPosition.y);
                if (this.midist < num)
                {
                    num = this.midist;
                    this.mascercano = this.n1;
                }
                this.midist = Mathf.Abs(this.posicioncentral - this.n2.transform.localPosition.y);
                if (this.midist < num)
                {
                    num = this.midist;
                    this.mascercano = this.n2;
                }
                this.midist = Mathf.Abs(this.posicioncentral - this.n3.transform.localPosition.y);
                if (this.midist < num)
                {
                    num = this.midist;
                    this.mascercano = this.n3;
                }
                this.midist = Mathf.Abs(this.posicioncentral - this.n4.transform.localPosition.y);
                if (this.midist < num)
                {
                    num = this.midist;
                    this.mascercano = this.n4;
                }
                this.midist = Mathf.Abs(this.posicioncentral - this.n5.transform.localPosition.y);
                if (this.midist < num)
                {
                    num = this.midist;
                    this.mascercano = this.n5;
                }
                this.midist = Mathf.Abs(this.posicioncentral - this.n6.transform.localPosition.y);
                if (this.midist < num)
                {
                    num = this.midist;
                    this.mascercano = this.n6;
                }
                this.midist = Mathf.Abs(this.posicioncentral - this.n7.transform.localPosition.y);
                if (this.midist < num)
                {
                    num = this.midist;
                    this.mascercano = this.n7;
                }
                this.midist = Mathf.Abs(this.posicioncentral - this.n8.transform.localPosition.y);
                if (this.midist < num)
                {
                    num = this.midist;
                    this.mascercano = this.n8;
                }
                this.midist = Mathf.Abs(this.posicioncentral - this.n9.transform.localPosition.y);
                if (this.midist < num)
                {
                    num = this.midist;
                    this.mascercano = this.n9;
                }
            }
            else if (!this.finalizado)
            {
                // Direction comes from the digit's local y against the centre line, but stopping
                // is tested on its world y against -0.6: above the centre the reel steps down 0.04
                // per frame until the digit's world y drops below -0.6.
                if (this.mascercano.transform.localPosition.y > this.posicioncentral)
                {
                    base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y - 0.04f, 0f);
                    if (this.mascercano.transform.position.y < -0.6f)
                    {
                        // finalizado ends all movement for this reel, so the result is reported
                        // once.
                        this.finalizado = true;
                        this.cash.volume = VariablesGlobales.VOLUMENFX;
                        this.cash.Play();
                        this.pasaresultado();
                    }
                }
                else
                {
                    // Below the centre the reel steps up 0.04 per frame until the digit's world y
                    // rises above -0.6.
                    base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y + 0.04f, 0f);
                    if (this.mascercano.transform.position.y > -0.6f)
                    {
                        this.finalizado = true;
                        this.cash.volume = VariablesGlobales.VOLUMENFX;
                        this.cash.Play();
                        this.pasaresultado();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Which global is written depends on this object's name; an object with any other name reports
    /// nothing.
    /// </summary>
    private void pasaresultado()
    {
        if (base.gameObject.name == "CENTENAS")
        {
            // The hundreds reel folds its ten digits into 0 to 3: 1, 5 and 8 give 1; 0, 4 and 7
            // give 0; 2 and 9 give 2; 3 and 6 give 3. Landing on 9 yields 2, and the combined
            // prize never exceeds 399.
            if (int.Parse(this.mascercano.name) == 1 || int.Parse(this.mascercano.name) == 5 || int.Parse(this.mascercano.name) == 8)
            {
                VariablesGlobales.jackpotcentenas = 1;
            }
            if (int.Parse(this.mascercano.name) == 0 || int.Parse(this.mascercano.name) == 4 || int.Parse(this.mascercano.name) == 7)
            {
                VariablesGlobales.jackpotcentenas = 0;
            }
            if (int.Parse(this.mascercano.name) == 2 || int.Parse(this.mascercano.name) == 9)
            {
                VariablesGlobales.jackpotcentenas = 2;
            }
            if (int.Parse(this.mascercano.name) == 3 || int.Parse(this.mascercano.name) == 6)
            {
                VariablesGlobales.jackpotcentenas = 3;
            }
        }
        if (base.gameObject.name == "DECENAS")
        {
            // Tens and units take the landed digit's name as it is.
            VariablesGlobales.jackpotdecenas = int.Parse(this.mascercano.name);
        }
        if (base.gameObject.name == "UNIDADES")
        {
            VariablesGlobales.jackpotunidades = int.Parse(this.mascercano.name);
        }
    }

    private void muevenumero(GameObject numero, GameObject numeroenlacola)
    {
        // The digit's world y shifts by veloy; outside the band from -10 to 8 its sprite is hidden
        // so digits outside the reel window are not drawn, e.g. a digit at 8.5 is turned off.
        numero.transform.position = new Vector3(numero.transform.position.x, numero.transform.position.y + this.veloy, 0f);
        if (numero.transform.position.y > 8f || numero.transform.position.y < -10f)
        {
            if (numero == this.n1)
            {
                this.n1s.enabled = false;
            }
            if (numero == this.n2)
            {
                this.n2s.enabled = false;
            }
            if (numero == this.n3)
            {
                this.n3s.enabled = false;
            }
            if (numero == this.n4)
            {
                this.n4s.enabled = false;
            }
            if (numero == this.n5)
            {
                this.n5s.enabled = false;
            }
            if (numero == this.n6)
            {
                this.n6s.enabled = false;
            }
            if (numero == this.n7)
            {
                this.n7s.enabled = false;
            }
            if (numero == this.n8)
            {
                this.n8s.enabled = false;
            }
            if (numero == this.n9)
            {
                this.n9s.enabled = false;
            }
            if (numero == this.n0)
            {
                this.n0s.enabled = false;
            }
        }
        else
        {
            if (numero == this.n1)
            {
                this.n1s.enabled = true;
            }
            if (numero == this.n2)
            {
                this.n2s.enabled = true;
            }
            if (numero == this.n3)
            {
                this.n3s.enabled = true;
            }
            if (numero == this.n4)
            {
                this.n4s.enabled = true;
            }
            if (numero == this.n5)
            {
                this.n5s.enabled = true;
            }
            if (numero == this.n6)
            {
                this.n6s.enabled = true;
            }
            if (numero == this.n7)
            {
                this.n7s.enabled = true;
            }
            if (numero == this.n8)
            {
                this.n8s.enabled = true;
            }
            if (numero == this.n9)
            {
                this.n9s.enabled = true;
            }
            if (numero == this.n0)
            {
                this.n0s.enabled = true;
            }
        }
        // A digit below -53 is moved to 8.3 above its queue neighbour, keeping the strip
        // continuous; wrapping n0 or n5 plays the jackpot sound, twice per full cycle of the
        // strip.
        if (numero.transform.position.y < -53f)
        {
            numero.transform.position = new Vector3(numero.transform.position.x, numeroenlacola.transform.position.y + this.disty, 0f);
            if (numero == this.n0 || numero == this.n5)
            {
                this.jackpot.volume = VariablesGlobales.VOLUMENFX;
                this.jackpot.Play();
            }
        }
    }
}
