/*
 * Sets up a freshly spawned character when Unity starts it: it chooses an entrance door,
 * identifies the character by its instance name, caches its animations and body-part sprites, and
 * rolls its cash and card balance from the current level. Then it branches on the employee,
 * visitor, courier and client flags, together with the spawn position, to set the facing, sorting
 * layer, depth order and starting estado. It also decides whether a pet comes along, adjusts
 * courier speed, and grabs the audio sources. Several VariablesGlobales values are read and some
 * are written back: the IdPersonajes counter and the creadopersonajeenparking flag. Each call to
 * Start therefore affects the next spawn. The name switch has to run before everything that
 * follows, because the shadow, sprite and part fields it fills are dereferenced later on.
 */
using System;
using UnityEngine;
public partial class IApersonaje : MonoBehaviour
{
    /// <summary>
    /// Unity calls this once, before the character's first Update, so every field that later
    /// per-frame code reads is filled here. One archetype, the waitress instance, returns from
    /// inside the name switch. For it, everything after that switch is skipped: sprite lookups,
    /// money, placement, pets and audio all stay at their field defaults.
    /// </summary>
    void Start()
    {
        // Starting from estado 0 means any branch below that chooses a different state simply
        // overwrites it. A character that matches no such branch keeps 0.
        estado = 0;//nace pensando;
		// ActivaDesaparecedor is called here with the initial estado, and again right after every
		// later reassignment of estado in this method.
		ActivaDesaparecedor ();
		// The chosen door's coordinate is also used as the first walking target. The same call is
		// what makes VariablesGlobales.puertadeentradaescogida meaningful, so that value is read
		// only after this line.
		EntradaCoordenadaX=moduloscomunes.EscogePuertadeEntrada ();
		destinox=EntradaCoordenadaX;
		// This global is read right after the door chooser runs, so it pairs with the coordinate
		// returned above. Moving this line before the call would pick up the previous spawn's
		// door.
		IdMatrizEntrada=VariablesGlobales.puertadeentradaescogida;

		// -99 is the value the door chooser returns for this case. The character is then sent back
		// off stage instead of toward a door, and destinox, which was set to -99 just above, is
		// replaced.
		if (EntradaCoordenadaX == -99)
		{
			//no hay puertas disponibles
			moduloscomunes.CreaIncidencia (5,1,-1);
			// With apagar false and semarcha true, the character starts moving toward the edge it
			// did not come from, instead of waiting.
			apagar=false;
			semarcha=true;//para que se ponga en marcha y se vaya por donde ha salido
			// The exit edge is the one opposite the spawn side. For example, with
			// LimiteBordeDerechoEscenario = 60, a character at x = -5 gets destinox = 60, and one
			// at x = 12 gets destinox = -60.
			if (this.transform.position.x < 0)
			{
				destinox = VariablesGlobales.LimiteBordeDerechoEscenario;
			}
			else
			{
				destinox=-VariablesGlobales.LimiteBordeDerechoEscenario;
			}
			// Later branches in this method can still assign estado 30, 46, 42 or 35 to a client.
			// When that happens, this 13 is replaced.
			estado=13;
			ActivaDesaparecedor ();
		}

		// DecidesiRota runs only after destinox has its final value for the door or no-door case.
		// The rotation choice therefore sees the real target.
		DecidesiRota ();

		// The global counter hands out sequential ids. If IdPersonajes is 7, this character takes
		// 7 and the next spawn gets 8. Employees later overwrite this id with their own row index,
		// but the counter has already advanced by then.
		IdPersonaje=VariablesGlobales.IdPersonajes;
        VariablesGlobales.IdPersonajes++;

        // Objects created with Instantiate get "(Clone)" appended to their name. Only instantiated
        // objects match the cases below, and a renamed object falls through with nothing set.
        nombresprite=this.name;
		// The Animator is taken from the first one found on this object or its children. Every
		// archetype freezes it on animandar at the end, so animandar must be set for every name
		// that reaches that point.
		anim=GetComponentInChildren<Animator>();
		// Each case sets the walk animation name and usually a playback rate and the shadow, then
		// caches body parts as parteN and parteNsprite. An unmatched name sets nothing here. In
		// that case sombrapersonaje must already hold an object, or reading its renderer further
		// down throws.
		switch(nombresprite)
		{

		// The first two archetypes set only a walk animation and a shadow. velocidadanimacion and
		// the parteN fields keep whatever value they had.
		case "chica1(Clone)":
			animandar="andar";//nombre de la animacion que usaran
			sombrapersonaje=this.transform.FindChild("chica1/sombra").gameObject;
				break;
		case "chica2(Clone)":
			animandar="andarchica2";
			sombrapersonaje=this.transform.FindChild("chica2/sombra").gameObject;
				break;
		// FindChild paths must exist in the hierarchy; a missing child makes .gameObject throw.
		// GetComponentInChildren then takes the first SpriteRenderer on or under each part.
		case "chica3(Clone)":
			velocidadanimacion=1.5f;
			animandar="chica3andar";
			animacionsentarse="chica3sentarse";
			sombrapersonaje=this.transform.FindChild("chica3/sombra").gameObject;
			parte1=this.transform.FindChild("chica3/chica3_cabeza").gameObject;//head
			parte1sprite=parte1.GetComponentInChildren<SpriteRenderer>();
			parte2=this.transform.FindChild("chica3/chica3_brazoizq").gameObject;//arm_l
			parte2sprite=parte2.GetComponentInChildren<SpriteRenderer>();
			parte3=this.transform.FindChild("chica3/chica3_brazoder").gameObject;//arm_r
			parte3sprite=parte3.GetComponentInChildren<SpriteRenderer>();
			parte4=this.transform.FindChild("chica3/chica3_cuerpo").gameObject;//body
			parte4sprite=parte4.GetComponentInChildren<SpriteRenderer>();
			parte5=this.transform.FindChild("chica3/chica3_musloizq").gameObject;//thigh_l
			parte5sprite=parte5.GetComponentInChildren<SpriteRenderer>();
			parte6=this.transform.FindChild("chica3/chica3_piernaizq").gameObject;//leg_l
			parte6sprite=parte6.GetComponentInChildren<SpriteRenderer>();
			parte7=this.transform.FindChild("chica3/chica3_pieizq").gameObject;//foot_l
			parte7sprite=parte7.GetComponentInChildren<SpriteRenderer>();
			parte8=this.transform.FindChild("chica3/chica3_musloder").gameObject;//thigh_r
			parte8sprite=parte8.GetComponentInChildren<SpriteRenderer>();
			parte9=this.transform.FindChild("chica3/chica3_piernader").gameObject;//leg_r
			parte9sprite=parte9.GetComponentInChildren<SpriteRenderer>();
			parte10=this.transform.FindChild("chica3/chica3_pieder").gameObject;//foot_r
			parte10sprite=parte10.GetComponentInChildren<SpriteRenderer>();
				break;
		// This rig reuses the chica3_* child names under its own root, so the same part layout
		// serves several archetypes. It also borrows the chica7 walk and sit animations.
		case "chica4(Clone)":
			velocidadanimacion=1.5f;
			animandar="chica7andar";
			animacionsentarse="chica7sentarse";
			sombrapersonaje=this.transform.FindChild("chica4/sombra").gameObject;
			parte1=this.transform.FindChild("chica4/chica3_cabeza").gameObject;//head
			parte1sprite=parte1.GetComponentInChildren<SpriteRenderer>();
			parte2=this.transform.FindChild("chica4/chica3_brazoizq").gameObject;//arm_l
			parte2sprite=parte2.GetComponentInChildren<SpriteRenderer>();
			parte3=this.transform.FindChild("chica4/chica3_brazoder").gameObject;//arm_r
			parte3sprite=parte3.GetComponentInChildren<SpriteRenderer>();
			parte4=this.transform.FindChild("chica4/chica3_cuerpo").gameObject;//body
			parte4sprite=parte4.GetComponentInChildren<SpriteRenderer>();
			parte5=this.transform.FindChild("chica4/chica3_musloizq").gameObject;//thigh_l
			parte5sprite=parte5.GetComponentInChildren<SpriteRenderer>();
			parte6=this.transform.FindChild("chica4/chica3_piernaizq").gameObject;//leg_l
			parte6sprite=parte6.GetComponentInChildren<SpriteRenderer>();
			parte7=this.transform.FindChild("chica4/chica3_pieizq").gameObject;//foot_l
			parte7sprite=parte7.GetComponentInChildren<SpriteRenderer>();
			parte8=this.transform.FindChild("chica4/chica3_musloder").gameObject;//thigh_r
			parte8sprite=parte8.GetComponentInChildren<SpriteRenderer>();
			parte9=this.transform.FindChild("chica4/chica3_piernader").gameObject;//leg_r
			parte9sprite=parte9.GetComponentInChildren<SpriteRenderer>();
			parte10=this.transform.FindChild("chica4/chica3_pieder").gameObject;//foot_r
			parte10sprite=parte10.GetComponentInChildren<SpriteRenderer>();
			// Each channel is drawn between 0.2 and 1, so no channel of the tint is ever below
			// 0.2. The three values are also stored in fields, where later code can read them
			// back.
			colr=UnityEngine.Random.Range (0.2f, 1f);
			colg=UnityEngine.Random.Range (0.2f, 1f);
			colb=UnityEngine.Random.Range (0.2f, 1f);
			// The four parts at slots 5, 6, 8 and 9 all receive the same colour, which keeps the
			// limbs the same shade. Parts that are not tinted keep the colour set on the sprite.
			parte5sprite.color = new Color (colr, colg, colb);
			parte6sprite.color = new Color (colr, colg, colb);
			parte8sprite.color = new Color (colr, colg, colb);
			parte9sprite.color = new Color (colr, colg, colb);
				break;
		// This archetype matches chica4 in parts and animations but applies no random tint.
		case "chica5(Clone)":
			velocidadanimacion=1.5f;
			animandar="chica7andar";
			animacionsentarse="chica7sentarse";
			sombrapersonaje=this.transform.FindChild("chica5/sombra").gameObject;
			parte1=this.transform.FindChild("chica5/chica3_cabeza").gameObject;//head
			parte1sprite=parte1.GetComponentInChildren<SpriteRenderer>();
			parte2=this.transform.FindChild("chica5/chica3_brazoizq").gameObject;//arm_l
			parte2sprite=parte2.GetComponentInChildren<SpriteRenderer>();
			parte3=this.transform.FindChild("chica5/chica3_brazoder").gameObject;//arm_r
			parte3sprite=parte3.GetComponentInChildren<SpriteRenderer>();
			parte4=this.transform.FindChild("chica5/chica3_cuerpo").gameObject;//body
			parte4sprite=parte4.GetComponentInChildren<SpriteRenderer>();
			parte5=this.transform.FindChild("chica5/chica3_musloizq").gameObject;//thigh_l
			parte5sprite=parte5.GetComponentInChildren<SpriteRenderer>();
			parte6=this.transform.FindChild("chica5/chica3_piernaizq").gameObject;//leg_l
			parte6sprite=parte6.GetComponentInChildren<SpriteRenderer>();
			parte7=this.transform.FindChild("chica5/chica3_pieizq").gameObject;//foot_l
			parte7sprite=parte7.GetComponentInChildren<SpriteRenderer>();
			parte8=this.transform.FindChild("chica5/chica3_musloder").gameObject;//thigh_r
			parte8sprite=parte8.GetComponentInChildren<SpriteRenderer>();
			parte9=this.transform.FindChild("chica5/chica3_piernader").gameObject;//leg_r
			parte9sprite=parte9.GetComponentInChildren<SpriteRenderer>();
			parte10=this.transform.FindChild("chica5/chica3_pieder").gameObject;//foot_r
			parte10sprite=parte10.GetComponentInChildren<SpriteRenderer>();
				break;
		// Only the body sprite is tinted here. The colour is drawn before the leg parts are looked
		// up, but that ordering has no effect on the result.
		case "chica6(Clone)":
			velocidadanimacion=1.5f;
			animandar="chica3andar";
			animacionsentarse="chica3sentarse";
			sombrapersonaje=this.transform.FindChild("chica6/sombra").gameObject;
			parte1=this.transform.FindChild("chica6/chica3_cabeza").gameObject;//head
			parte1sprite=parte1.GetComponentInChildren<SpriteRenderer>();
			parte2=this.transform.FindChild("chica6/chica3_brazoizq").gameObject;//arm_l
			parte2sprite=parte2.GetComponentInChildren<SpriteRenderer>();
			parte3=this.transform.FindChild("chica6/chica3_brazoder").gameObject;//arm_r
			parte3sprite=parte3.GetComponentInChildren<SpriteRenderer>();
			parte4=this.transform.FindChild("chica6/chica3_cuerpo").gameObject;//body
			parte4sprite=parte4.GetComponentInChildren<SpriteRenderer>();
			colr=UnityEngine.Random.Range (0.2f, 1f);
			colg=UnityEngine.Random.Range (0.2f, 1f);
			colb=UnityEngine.Random.Range (0.2f, 1f);
			parte4sprite.color = new Color (colr, colg, colb);
			parte5=this.transform.FindChild("chica6/chica3_musloizq").gameObject;//thigh_l
			parte5sprite=parte5.GetComponentInChildren<SpriteRenderer>();
			parte6=this.transform.FindChild("chica6/chica3_piernaizq").gameObject;//leg_l
			parte6sprite=parte6.GetComponentInChildren<SpriteRenderer>();
			parte7=this.transform.FindChild("chica6/chica3_pieizq").gameObject;//foot_l
			parte7sprite=parte7.GetComponentInChildren<SpriteRenderer>();
			parte8=this.transform.FindChild("chica6/chica3_musloder").gameObject;//thigh_r
			parte8sprite=parte8.GetComponentInChildren<SpriteRenderer>();
			parte9=this.transform.FindChild("chica6/chica3_piernader").gameObject;//leg_r
			parte9sprite=parte9.GetComponentInChildren<SpriteRenderer>();
			parte10=this.transform.FindChild("chica6/chica3_pieder").gameObject;//foot_r
			parte10sprite=parte10.GetComponentInChildren<SpriteRenderer>();
			break;
		// Same rig and animations as chica5: ten parts, no tint.
		case "chica7(Clone)":
			velocidadanimacion=1.5f;
			animandar="chica7andar";
			animacionsentarse="chica7sentarse";
			sombrapersonaje=this.transform.FindChild("chica7/sombra").gameObject;
			parte1=this.transform.FindChild("chica7/chica3_cabeza").gameObject;//head
			parte1sprite=parte1.GetComponentInChildren<SpriteRenderer>();
			parte2=this.transform.FindChild("chica7/chica3_brazoizq").gameObject;//arm_l
			parte2sprite=parte2.GetComponentInChildren<SpriteRenderer>();
			parte3=this.transform.FindChild("chica7/chica3_brazoder").gameObject;//arm_r
			parte3sprite=parte3.GetComponentInChildren<SpriteRenderer>();
			parte4=this.transform.FindChild("chica7/chica3_cuerpo").gameObject;//body
			parte4sprite=parte4.GetComponentInChildren<SpriteRenderer>();
			parte5=this.transform.FindChild("chica7/chica3_musloizq").gameObject;//thigh_l
			parte5sprite=parte5.GetComponentInChildren<SpriteRenderer>();
			parte6=this.transform.FindChild("chica7/chica3_piernaizq").gameObject;//leg_l
			parte6sprite=parte6.GetComponentInChildren<SpriteRenderer>();
			parte7=this.transform.FindChild("chica7/chica3_pieizq").gameObject;//foot_l
			parte7sprite=parte7.GetComponentInChildren<SpriteRenderer>();
			parte8=this.transform.FindChild("chica7/chica3_musloder").gameObject;//thigh_r
			parte8sprite=parte8.GetComponentInChildren<SpriteRenderer>();
			parte9=this.transform.FindChild("chica7/chica3_piernader").gameObject;//leg_r
			parte9sprite=parte9.GetComponentInChildren<SpriteRenderer>();
			parte10=this.transform.FindChild("chica7/chica3_pieder").gameObject;//foot_r
			parte10sprite=parte10.GetComponentInChildren<SpriteRenderer>();
				break;
		// The only archetype with a randomised head. The walk rate of 0.75 is lower than the 1.5
		// used by most of the chica rigs.
		case "chico3(Clone)":
			velocidadanimacion=0.75f;
			animandar="chico3andar";
			animacionsentarse="chico3sentarse";
			sombrapersonaje=this.transform.FindChild("chico3/sombra").gameObject;
			parte1=this.transform.FindChild("chico3/chica3_cabeza").gameObject;//cabeza
			parte1sprite=parte1.GetComponentInChildren<SpriteRenderer>();
			// The integer overload of Random.Range excludes its upper bound, so the result is 1 to
			// 7. Each of the seven cases below is equally likely, at one in seven.
			int aleaspritecabeza=UnityEngine.Random.Range (1, 8);
			switch(aleaspritecabeza)
			{
				case 1:
						// Resources.Load looks the sprite up by name among assets in a Resources
						// folder. If no asset has that name it returns null, and the head shows no
						// sprite.
						parte1sprite.sprite=Resources.Load<Sprite>("cabezachico6");
					break;
				case 2:
						parte1sprite.sprite=Resources.Load<Sprite>("cabezachico7");
						break;
				case 3:
						parte1sprite.sprite=Resources.Load<Sprite>("cabezachico8");
						break;
				case 4:
						parte1sprite.sprite=Resources.Load<Sprite>("cabezachico9");
						break;
				case 5:
						parte1sprite.sprite=Resources.Load<Sprite>("cabezachico10");
						break;
				case 6:
						parte1sprite.sprite=Resources.Load<Sprite>("cabezachico13");
						break;
				case 7:
						// Only this head marks the character as a thief. The flag later forces
						// payment without a card, doubles the cash and blocks pet creation.
						parte1sprite.sprite=Resources.Load<Sprite>("cabezachico16ladron");
						esunladron=true;
						break;
			}
			parte2=this.transform.FindChild("chico3/chica3_brazoizq").gameObject;//brazoizquierdo//arm_l
			parte2sprite=parte2.GetComponentInChildren<SpriteRenderer>();
			parte3=this.transform.FindChild("chico3/chica3_brazoder").gameObject;//arm_r
			parte3sprite=parte3.GetComponentInChildren<SpriteRenderer>();
			parte4=this.transform.FindChild("chico3/chica3_cuerpo").gameObject;//body
			parte4sprite=parte4.GetComponentInChildren<SpriteRenderer>();
			parte5=this.transform.FindChild("chico3/chica3_musloizq").gameObject;//thigh_l
			parte5sprite=parte5.GetComponentInChildren<SpriteRenderer>();
			parte6=this.transform.FindChild("chico3/chica3_piernaizq").gameObject;//leg_l
			parte6sprite=parte6.GetComponentInChildren<SpriteRenderer>();
			parte7=this.transform.FindChild("chico3/chica3_pieizq").gameObject;//foot_l
			parte7sprite=parte7.GetComponentInChildren<SpriteRenderer>();
			parte8=this.transform.FindChild("chico3/chica3_musloder").gameObject;//thigh_r
			parte8sprite=parte8.GetComponentInChildren<SpriteRenderer>();
			parte9=this.transform.FindChild("chico3/chica3_piernader").gameObject;//leg_r
			parte9sprite=parte9.GetComponentInChildren<SpriteRenderer>();
			parte10=this.transform.FindChild("chico3/chica3_pieder").gameObject;//foot_r
			parte10sprite=parte10.GetComponentInChildren<SpriteRenderer>();
			// This rig adds both hands as parts 11 and 12, beyond the ten parts the chica rigs
			// use.
			parte11=this.transform.FindChild("chico3/manoizq").gameObject;
			parte11sprite=parte11.GetComponentInChildren<SpriteRenderer>();
			parte12=this.transform.FindChild("chico3/manoder").gameObject;//right hand
			parte12sprite=parte12.GetComponentInChildren<SpriteRenderer>();
			// Body and both arms share one random colour, so the torso and sleeves match.
			colr=UnityEngine.Random.Range (0.2f, 1f);
			colg=UnityEngine.Random.Range (0.2f, 1f);
			colb=UnityEngine.Random.Range (0.2f, 1f);
			parte4sprite.color = new Color (colr, colg, colb);
			parte2sprite.color = new Color (colr, colg, colb);
			parte3sprite.color = new Color (colr, colg, colb);
				break;
		// The couriers use the chico3 subtree, with 17 parts. Besides the limbs and hands there
		// are forearms, a cart, its wheel and a cardboard box. The empleadodecentrocomercial flag
		// is set by the name alone.
		case "repartidor(Clone)":
				empleadodecentrocomercial=true;
			velocidadanimacion=0.85f;
			animandar="chicorepartidorandar";
			sombrapersonaje=this.transform.FindChild("chico3/sombra").gameObject;
			parte1=this.transform.FindChild("chico3/chica3_cabeza").gameObject;//cabeza
			parte1sprite=parte1.GetComponentInChildren<SpriteRenderer>();
			parte2=this.transform.FindChild("chico3/chica3_brazoizq").gameObject;//brazoizquierdo//arm_l
			parte2sprite=parte2.GetComponentInChildren<SpriteRenderer>();
			parte3=this.transform.FindChild("chico3/chica3_brazoder").gameObject;//arm_r
			parte3sprite=parte3.GetComponentInChildren<SpriteRenderer>();
			parte4=this.transform.FindChild("chico3/chica3_cuerpo").gameObject;//body
			parte4sprite=parte4.GetComponentInChildren<SpriteRenderer>();
			parte5=this.transform.FindChild("chico3/chica3_musloizq").gameObject;//thigh_l
			parte5sprite=parte5.GetComponentInChildren<SpriteRenderer>();
			parte6=this.transform.FindChild("chico3/chica3_piernaizq").gameObject;//leg_l
			parte6sprite=parte6.GetComponentInChildren<SpriteRenderer>();
			parte7=this.transform.FindChild("chico3/chica3_pieizq").gameObject;//foot_l
			parte7sprite=parte7.GetComponentInChildren<SpriteRenderer>();
			parte8=this.transform.FindChild("chico3/chica3_musloder").gameObject;//thigh_r
			parte8sprite=parte8.GetComponentInChildren<SpriteRenderer>();
			parte9=this.transform.FindChild("chico3/chica3_piernader").gameObject;//leg_r
			parte9sprite=parte9.GetComponentInChildren<SpriteRenderer>();
			parte10=this.transform.FindChild("chico3/chica3_pieder").gameObject;//foot_r
			parte10sprite=parte10.GetComponentInChildren<SpriteRenderer>();
			parte11=this.transform.FindChild("chico3/manoizq").gameObject;//left hand
			parte11sprite=parte11.GetComponentInChildren<SpriteRenderer>();
			parte12=this.transform.FindChild("chico3/manoder").gameObject;//right hand
			parte12sprite=parte12.GetComponentInChildren<SpriteRenderer>();
			parte13=this.transform.FindChild("chico3/antebrazoder").gameObject;//right forearm
			parte13sprite=parte13.GetComponentInChildren<SpriteRenderer>();
			parte14=this.transform.FindChild("chico3/antebrazoizq").gameObject;//left forearm
			parte14sprite=parte14.GetComponentInChildren<SpriteRenderer>();
			parte15=this.transform.FindChild("chico3/carretilla").gameObject;
			parte15sprite=parte15.GetComponentInChildren<SpriteRenderer>();
			parte16=this.transform.FindChild("chico3/rueda").gameObject;
			parte16sprite=parte16.GetComponentInChildren<SpriteRenderer>();
			parte17=this.transform.FindChild("chico3/cajacarton1").gameObject;
			parte17sprite=parte17.GetComponentInChildren<SpriteRenderer>();
				break;
		// Identical to the first courier in every field set here.
		case "repartidor2(Clone)":
				empleadodecentrocomercial=true;
			velocidadanimacion=0.85f;
			animandar="chicorepartidorandar";
			sombrapersonaje=this.transform.FindChild("chico3/sombra").gameObject;
			parte1=this.transform.FindChild("chico3/chica3_cabeza").gameObject;//cabeza
			parte1sprite=parte1.GetComponentInChildren<SpriteRenderer>();
			parte2=this.transform.FindChild("chico3/chica3_brazoizq").gameObject;//brazoizquierdo//arm_l
			parte2sprite=parte2.GetComponentInChildren<SpriteRenderer>();
			parte3=this.transform.FindChild("chico3/chica3_brazoder").gameObject;//arm_r
			parte3sprite=parte3.GetComponentInChildren<SpriteRenderer>();
			parte4=this.transform.FindChild("chico3/chica3_cuerpo").gameObject;//body
			parte4sprite=parte4.GetComponentInChildren<SpriteRenderer>();
			parte5=this.transform.FindChild("chico3/chica3_musloizq").gameObject;//thigh_l
			parte5sprite=parte5.GetComponentInChildren<SpriteRenderer>();
			parte6=this.transform.FindChild("chico3/chica3_piernaizq").gameObject;//leg_l
			parte6sprite=parte6.GetComponentInChildren<SpriteRenderer>();
			parte7=this.transform.FindChild("chico3/chica3_pieizq").gameObject;//foot_l
			parte7sprite=parte7.GetComponentInChildren<SpriteRenderer>();
			parte8=this.transform.FindChild("chico3/chica3_musloder").gameObject;//thigh_r
			parte8sprite=parte8.GetComponentInChildren<SpriteRenderer>();
			parte9=this.transform.FindChild("chico3/chica3_piernader").gameObject;//leg_r
			parte9sprite=parte9.GetComponentInChildren<SpriteRenderer>();
			parte10=this.transform.FindChild("chico3/chica3_pieder").gameObject;//foot_r
			parte10sprite=parte10.GetComponentInChildren<SpriteRenderer>();
			parte11=this.transform.FindChild("chico3/manoizq").gameObject;//left hand
			parte11sprite=parte11.GetComponentInChildren<SpriteRenderer>();
			parte12=this.transform.FindChild("chico3/manoder").gameObject;//right hand
			parte12sprite=parte12.GetComponentInChildren<SpriteRenderer>();
			parte13=this.transform.FindChild("chico3/antebrazoder").gameObject;//right forearm
			parte13sprite=parte13.GetComponentInChildren<SpriteRenderer>();
			parte14=this.transform.FindChild("chico3/antebrazoizq").gameObject;//left forearm
			parte14sprite=parte14.GetComponentInChildren<SpriteRenderer>();
			parte15=this.transform.FindChild("chico3/carretilla").gameObject;
			parte15sprite=parte15.GetComponentInChildren<SpriteRenderer>();
			parte16=this.transform.FindChild("chico3/rueda").gameObject;
			parte16sprite=parte16.GetComponentInChildren<SpriteRenderer>();
			parte17=this.transform.FindChild("chico3/cajacarton1").gameObject;
			parte17sprite=parte17.GetComponentInChildren<SpriteRenderer>();
				break;
		// Also identical to the first courier.
		case "repartidor3(Clone)":
				empleadodecentrocomercial=true;
			velocidadanimacion=0.85f;
			animandar="chicorepartidorandar";
			sombrapersonaje=this.transform.FindChild("chico3/sombra").gameObject;
			parte1=this.transform.FindChild("chico3/chica3_cabeza").gameObject;//cabeza
			parte1sprite=parte1.GetComponentInChildren<SpriteRenderer>();
			parte2=this.transform.FindChild("chico3/chica3_brazoizq").gameObject;//brazoizquierdo//arm_l
			parte2sprite=parte2.GetComponentInChildren<SpriteRenderer>();
			parte3=this.transform.FindChild("chico3/chica3_brazoder").gameObject;//arm_r
			parte3sprite=parte3.GetComponentInChildren<SpriteRenderer>();
			parte4=this.transform.FindChild("chico3/chica3_cuerpo").gameObject;//body
			parte4sprite=parte4.GetComponentInChildren<SpriteRenderer>();
			parte5=this.transform.FindChild("chico3/chica3_musloizq").gameObject;//thigh_l
			parte5sprite=parte5.GetComponentInChildren<SpriteRenderer>();
			parte6=this.transform.FindChild("chico3/chica3_piernaizq").gameObject;//leg_l
			parte6sprite=parte6.GetComponentInChildren<SpriteRenderer>();
			parte7=this.transform.FindChild("chico3/chica3_pieizq").gameObject;//foot_l
			parte7sprite=parte7.GetComponentInChildren<SpriteRenderer>();
			parte8=this.transform.FindChild("chico3/chica3_musloder").gameObject;//thigh_r
			parte8sprite=parte8.GetComponentInChildren<SpriteRenderer>();
			parte9=this.transform.FindChild("chico3/chica3_piernader").gameObject;//leg_r
			parte9sprite=parte9.GetComponentInChildren<SpriteRenderer>();
			parte10=this.transform.FindChild("chico3/chica3_pieder").gameObject;//foot_r
			parte10sprite=parte10.GetComponentInChildren<SpriteRenderer>();
			parte11=this.transform.FindChild("chico3/manoizq").gameObject;//left hand
			parte11sprite=parte11.GetComponentInChildren<SpriteRenderer>();
			parte12=this.transform.FindChild("chico3/manoder").gameObject;//right hand
			parte12sprite=parte12.GetComponentInChildren<SpriteRenderer>();
			parte13=this.transform.FindChild("chico3/antebrazoder").gameObject;//right forearm
			parte13sprite=parte13.GetComponentInChildren<SpriteRenderer>();
			parte14=this.transform.FindChild("chico3/antebrazoizq").gameObject;//left forearm
			parte14sprite=parte14.GetComponentInChildren<SpriteRenderer>();
			parte15=this.transform.FindChild("chico3/carretilla").gameObject;
			parte15sprite=parte15.GetComponentInChildren<SpriteRenderer>();
			parte16=this.transform.FindChild("chico3/rueda").gameObject;
			parte16sprite=parte16.GetComponentInChildren<SpriteRenderer>();
			parte17=this.transform.FindChild("chico3/cajacarton1").gameObject;
			parte17sprite=parte17.GetComponentInChildren<SpriteRenderer>();
				break;
		// Differs from the other couriers only in the walk animation name.
		case "repartidor4(Clone)":
				empleadodecentrocomercial=true;
			velocidadanimacion=0.85f;
			animandar="chicorepartidorfatandar";//fat
			sombrapersonaje=this.transform.FindChild("chico3/sombra").gameObject;
			parte1=this.transform.FindChild("chico3/chica3_cabeza").gameObject;//cabeza
			parte1sprite=parte1.GetComponentInChildren<SpriteRenderer>();
			parte2=this.transform.FindChild("chico3/chica3_brazoizq").gameObject;//brazoizquierdo//arm_l
			parte2sprite=parte2.GetComponentInChildren<SpriteRenderer>();
			parte3=this.transform.FindChild("chico3/chica3_brazoder").gameObject;//arm_r
			parte3sprite=parte3.GetComponentInChildren<SpriteRenderer>();
			parte4=this.transform.FindChild("chico3/chica3_cuerpo").gameObject;//body
			parte4sprite=parte4.GetComponentInChildren<SpriteRenderer>();
			parte5=this.transform.FindChild("chico3/chica3_musloizq").gameObject;//thigh_l
			parte5sprite=parte5.GetComponentInChildren<SpriteRenderer>();
			parte6=this.transform.FindChild("chico3/chica3_piernaizq").gameObject;//leg_l
			parte6sprite=parte6.GetComponentInChildren<SpriteRenderer>();
			parte7=this.transform.FindChild("chico3/chica3_pieizq").gameObject;//foot_l
			parte7sprite=parte7.GetComponentInChildren<SpriteRenderer>();
			parte8=this.transform.FindChild("chico3/chica3_musloder").gameObject;//thigh_r
			parte8sprite=parte8.GetComponentInChildren<SpriteRenderer>();
			parte9=this.transform.FindChild("chico3/chica3_piernader").gameObject;//leg_r
			parte9sprite=parte9.GetComponentInChildren<SpriteRenderer>();
			parte10=this.transform.FindChild("chico3/chica3_pieder").gameObject;//foot_r
			parte10sprite=parte10.GetComponentInChildren<SpriteRenderer>();
			parte11=this.transform.FindChild("chico3/manoizq").gameObject;//left hand
			parte11sprite=parte11.GetComponentInChildren<SpriteRenderer>();
			parte12=this.transform.FindChild("chico3/manoder").gameObject;//right hand
			parte12sprite=parte12.GetComponentInChildren<SpriteRenderer>();
			parte13=this.transform.FindChild("chico3/antebrazoder").gameObject;//right forearm
			parte13sprite=parte13.GetComponentInChildren<SpriteRenderer>();
			parte14=this.transform.FindChild("chico3/antebrazoizq").gameObject;//left forearm
			parte14sprite=parte14.GetComponentInChildren<SpriteRenderer>();
			parte15=this.transform.FindChild("chico3/carretilla").gameObject;
			parte15sprite=parte15.GetComponentInChildren<SpriteRenderer>();
			parte16=this.transform.FindChild("chico3/rueda").gameObject;
			parte16sprite=parte16.GetComponentInChildren<SpriteRenderer>();
			parte17=this.transform.FindChild("chico3/cajacarton1").gameObject;
			parte17sprite=parte17.GetComponentInChildren<SpriteRenderer>();
				break;
		//fin de repartidores
		case "empleado01B(Clone)":
				empleadodecentrocomercial=true;
			velocidadanimacion=1.5f;
			animandar="chico1andar";
			sombrapersonaje=this.transform.FindChild("chico1/sombra").gameObject;
			parte1=this.transform.FindChild("chico1/chica3_cabeza").gameObject;//cabeza
			parte1sprite=parte1.GetComponentInChildren<SpriteRenderer>();
			parte2=this.transform.FindChild("chico1/chica3_brazoizq").gameObject;//brazoizquierdo//arm_l
			parte2sprite=parte2.GetComponentInChildren<SpriteRenderer>();
			parte3=this.transform.FindChild("chico1/chica3_brazoder").gameObject;//arm_r
			parte3sprite=parte3.GetComponentInChildren<SpriteRenderer>();
			parte4=this.transform.FindChild("chico1/chica3_cuerpo").gameObject;//body
			parte4sprite=parte4.GetComponentInChildren<SpriteRenderer>();
			parte5=this.transform.FindChild("chico1/chica3_musloizq").gameObject;//thigh_l
			parte5sprite=parte5.GetComponentInChildren<SpriteRenderer>();
			parte6=this.transform.FindChild("chico1/chica3_piernaizq").gameObject;//leg_l
			parte6sprite=parte6.GetComponentInChildren<SpriteRenderer>();
			parte7=this.transform.FindChild("chico1/chica3_pieizq").gameObject;//foot_l
			parte7sprite=parte7.GetComponentInChildren<SpriteRenderer>();
			parte8=this.transform.FindChild("chico1/chica3_musloder").gameObject;//thigh_r
			parte8sprite=parte8.GetComponentInChildren<SpriteRenderer>();
			parte9=this.transform.FindChild("chico1/chica3_piernader").gameObject;//leg_r
			parte9sprite=parte9.GetComponentInChildren<SpriteRenderer>();
			parte10=this.transform.FindChild("chico1/chica3_pieder").gameObject;//foot_r
			parte10sprite=parte10.GetComponentInChildren<SpriteRenderer>();
			parte11=this.transform.FindChild("chico1/chico1_8manoizquierda").gameObject;//left hand
			parte11sprite=parte11.GetComponentInChildren<SpriteRenderer>();
			parte12=this.transform.FindChild("chico1/chico1_9manoderecha").gameObject;//right hand
			parte12sprite=parte12.GetComponentInChildren<SpriteRenderer>();
				break;
		// Same set of parts as the previous employee, but under the chico2 root.
		case "empleado02B(Clone)":
				empleadodecentrocomercial=true;
			velocidadanimacion=1.5f;
			animandar="chico1andar";
			sombrapersonaje=this.transform.FindChild("chico2/sombra").gameObject;
			parte1=this.transform.FindChild("chico2/chica3_cabeza").gameObject;//cabeza
			parte1sprite=parte1.GetComponentInChildren<SpriteRenderer>();
			parte2=this.transform.FindChild("chico2/chica3_brazoizq").gameObject;//brazoizquierdo//arm_l
			parte2sprite=parte2.GetComponentInChildren<SpriteRenderer>();
			parte3=this.transform.FindChild("chico2/chica3_brazoder").gameObject;//arm_r
			parte3sprite=parte3.GetComponentInChildren<SpriteRenderer>();
			parte4=this.transform.FindChild("chico2/chica3_cuerpo").gameObject;//body
			parte4sprite=parte4.GetComponentInChildren<SpriteRenderer>();
			parte5=this.transform.FindChild("chico2/chica3_musloizq").gameObject;//thigh_l
			parte5sprite=parte5.GetComponentInChildren<SpriteRenderer>();
			parte6=this.transform.FindChild("chico2/chica3_piernaizq").gameObject;//leg_l
			parte6sprite=parte6.GetComponentInChildren<SpriteRenderer>();
			parte7=this.transform.FindChild("chico2/chica3_pieizq").gameObject;//foot_l
			parte7sprite=parte7.GetComponentInChildren<SpriteRenderer>();
			parte8=this.transform.FindChild("chico2/chica3_musloder").gameObject;//thigh_r
			parte8sprite=parte8.GetComponentInChildren<SpriteRenderer>();
			parte9=this.transform.FindChild("chico2/chica3_piernader").gameObject;//leg_r
			parte9sprite=parte9.GetComponentInChildren<SpriteRenderer>();
			parte10=this.transform.FindChild("chico2/chica3_pieder").gameObject;//foot_r
			parte10sprite=parte10.GetComponentInChildren<SpriteRenderer>();
			parte11=this.transform.FindChild("chico2/chico1_8manoizquierda").gameObject;//left hand
			parte11sprite=parte11.GetComponentInChildren<SpriteRenderer>();
			parte12=this.transform.FindChild("chico2/chico1_9manoderecha").gameObject;//right hand
			parte12sprite=parte12.GetComponentInChildren<SpriteRenderer>();
				break;
		// Adds the carried box as part 13 and switches to a different walk animation.
		case "empleado03B(Clone)":
				empleadodecentrocomercial=true;
			velocidadanimacion=1.5f;
			animandar="chico2reponedorsincajaandar";//chico2
			sombrapersonaje=this.transform.FindChild("chico2/sombra").gameObject;
			parte1=this.transform.FindChild("chico2/chica3_cabeza").gameObject;//cabeza
			parte1sprite=parte1.GetComponentInChildren<SpriteRenderer>();
			parte2=this.transform.FindChild("chico2/chica3_brazoizq").gameObject;//brazoizquierdo//arm_l
			parte2sprite=parte2.GetComponentInChildren<SpriteRenderer>();
			parte3=this.transform.FindChild("chico2/chica3_brazoder").gameObject;//arm_r
			parte3sprite=parte3.GetComponentInChildren<SpriteRenderer>();
			parte4=this.transform.FindChild("chico2/chica3_cuerpo").gameObject;//body
			parte4sprite=parte4.GetComponentInChildren<SpriteRenderer>();
			parte5=this.transform.FindChild("chico2/chica3_musloizq").gameObject;//thigh_l
			parte5sprite=parte5.GetComponentInChildren<SpriteRenderer>();
			parte6=this.transform.FindChild("chico2/chica3_piernaizq").gameObject;//leg_l
			parte6sprite=parte6.GetComponentInChildren<SpriteRenderer>();
			parte7=this.transform.FindChild("chico2/chica3_pieizq").gameObject;//foot_l
			parte7sprite=parte7.GetComponentInChildren<SpriteRenderer>();
			parte8=this.transform.FindChild("chico2/chica3_musloder").gameObject;//thigh_r
			parte8sprite=parte8.GetComponentInChildren<SpriteRenderer>();
			parte9=this.transform.FindChild("chico2/chica3_piernader").gameObject;//leg_r
			parte9sprite=parte9.GetComponentInChildren<SpriteRenderer>();
			parte10=this.transform.FindChild("chico2/chica3_pieder").gameObject;//foot_r
			parte10sprite=parte10.GetComponentInChildren<SpriteRenderer>();
			parte11=this.transform.FindChild("chico2/chico1_8manoizquierda").gameObject;//left hand
			parte11sprite=parte11.GetComponentInChildren<SpriteRenderer>();
			parte12=this.transform.FindChild("chico2/chico1_9manoderecha").gameObject;//right hand
			parte12sprite=parte12.GetComponentInChildren<SpriteRenderer>();
			parte13=this.transform.FindChild("chico2/caja").gameObject;//Caja
			parte13sprite=parte13.GetComponentInChildren<SpriteRenderer>();
				break;
		// Three action animations are stored besides the walk. parte18 is cached only as a
		// GameObject and gets no SpriteRenderer, unlike every other part.
		case "empleado04B(Clone)":
				empleadodecentrocomercial=true;
			velocidadanimacion=0.75f;
			animandar="chico4operariomantenimientoandar";
			animaccion="chico4operariomantenimientoagacharse";
			animaccion2="chico4operariomantenimientotrabajando1";
			animaccion3="chico4operariomantenimientotrabajando2";
			sombrapersonaje=this.transform.FindChild("chico2/sombra").gameObject;
			parte1=this.transform.FindChild("chico2/chica3_cabeza").gameObject;//cabeza
			parte1sprite=parte1.GetComponentInChildren<SpriteRenderer>();
			parte2=this.transform.FindChild("chico2/chica3_brazoizq").gameObject;//brazoizquierdo//arm_l
			parte2sprite=parte2.GetComponentInChildren<SpriteRenderer>();
			parte3=this.transform.FindChild("chico2/chica3_brazoder").gameObject;//arm_r
			parte3sprite=parte3.GetComponentInChildren<SpriteRenderer>();
			parte4=this.transform.FindChild("chico2/chica3_cuerpo").gameObject;//body
			parte4sprite=parte4.GetComponentInChildren<SpriteRenderer>();
			parte5=this.transform.FindChild("chico2/chica3_musloizq").gameObject;//thigh_l
			parte5sprite=parte5.GetComponentInChildren<SpriteRenderer>();
			parte6=this.transform.FindChild("chico2/chica3_piernaizq").gameObject;//leg_l
			parte6sprite=parte6.GetComponentInChildren<SpriteRenderer>();
			parte7=this.transform.FindChild("chico2/chica3_pieizq").gameObject;//foot_l
			parte7sprite=parte7.GetComponentInChildren<SpriteRenderer>();
			parte8=this.transform.FindChild("chico2/chica3_musloder").gameObject;//thigh_r
			parte8sprite=parte8.GetComponentInChildren<SpriteRenderer>();
			parte9=this.transform.FindChild("chico2/chica3_piernader").gameObject;//leg_r
			parte9sprite=parte9.GetComponentInChildren<SpriteRenderer>();
			parte10=this.transform.FindChild("chico2/chica3_pieder").gameObject;//foot_r
			parte10sprite=parte10.GetComponentInChildren<SpriteRenderer>();
			parte11=this.transform.FindChild("chico2/chico1_8manoizquierda").gameObject;//left hand
			parte11sprite=parte11.GetComponentInChildren<SpriteRenderer>();
			parte12=this.transform.FindChild("chico2/chico1_9manoderecha").gameObject;//right hand
			parte12sprite=parte12.GetComponentInChildren<SpriteRenderer>();
			parte13=this.transform.FindChild("chico2/caja").gameObject;//Caja
			parte13sprite=parte13.GetComponentInChildren<SpriteRenderer>();
			parte14=this.transform.FindChild("chico2/chica3_antebrazoizq").gameObject;//A_brazoizquierdo
			parte14sprite=parte14.GetComponentInChildren<SpriteRenderer>();
			parte15=this.transform.FindChild("chico2/chica3_antebrazoder").gameObject;//A_brazoderecho
			parte15sprite=parte15.GetComponentInChildren<SpriteRenderer>();
			parte16=this.transform.FindChild("chico2/chico1_8manoizquierda2").gameObject;//M_izquieda
			parte16sprite=parte16.GetComponentInChildren<SpriteRenderer>();
			parte17=this.transform.FindChild("chico2/extintor").gameObject;
			parte17sprite=parte17.GetComponentInChildren<SpriteRenderer>();
			parte18=this.transform.FindChild("chico2/emisor").gameObject;
				break;
		// Cleaning staff: one action animation. The vacuum handle and base are parts 13 and 16,
		// and the forearms are 14 and 15.
		case "empleada01B(Clone)":
				empleadodecentrocomercial=true;
			velocidadanimacion=0.75f;
			animandar="chica1limpiezaandar";
			animaccion="chica1limpiezalimpiar";
			sombrapersonaje=this.transform.FindChild("chico2/sombra").gameObject;
			parte1=this.transform.FindChild("chico2/chica3_cabeza").gameObject;//cabeza
			parte1sprite=parte1.GetComponentInChildren<SpriteRenderer>();
			parte2=this.transform.FindChild("chico2/chica3_brazoizq").gameObject;//brazoizquierdo//arm_l
			parte2sprite=parte2.GetComponentInChildren<SpriteRenderer>();
			parte3=this.transform.FindChild("chico2/chica3_brazoder").gameObject;//arm_r
			parte3sprite=parte3.GetComponentInChildren<SpriteRenderer>();
			parte4=this.transform.FindChild("chico2/chica3_cuerpo").gameObject;//body
			parte4sprite=parte4.GetComponentInChildren<SpriteRenderer>();
			parte5=this.transform.FindChild("chico2/chica3_musloizq").gameObject;//thigh_l
			parte5sprite=parte5.GetComponentInChildren<SpriteRenderer>();
			parte6=this.transform.FindChild("chico2/chica3_piernaizq").gameObject;//leg_l
			parte6sprite=parte6.GetComponentInChildren<SpriteRenderer>();
			parte7=this.transform.FindChild("chico2/chica3_pieizq").gameObject;//foot_l
			parte7sprite=parte7.GetComponentInChildren<SpriteRenderer>();
			parte8=this.transform.FindChild("chico2/chica3_musloder").gameObject;//thigh_r
			parte8sprite=parte8.GetComponentInChildren<SpriteRenderer>();
			parte9=this.transform.FindChild("chico2/chica3_piernader").gameObject;//leg_r
			parte9sprite=parte9.GetComponentInChildren<SpriteRenderer>();
			parte10=this.transform.FindChild("chico2/chica3_pieder").gameObject;//foot_r
			parte10sprite=parte10.GetComponentInChildren<SpriteRenderer>();
			parte11=this.transform.FindChild("chico2/chico1_8manoizquierda").gameObject;//left hand
			parte11sprite=parte11.GetComponentInChildren<SpriteRenderer>();
			parte12=this.transform.FindChild("chico2/chico1_9manoderecha").gameObject;//right hand
			parte12sprite=parte12.GetComponentInChildren<SpriteRenderer>();
			parte13=this.transform.FindChild("chico2/aspiradoramango").gameObject;//Aspirador mango
			parte13sprite=parte13.GetComponentInChildren<SpriteRenderer>();
			parte14=this.transform.FindChild("chico2/chica3_antebrazoizq").gameObject;//a_brazoizquierdo
			parte14sprite=parte14.GetComponentInChildren<SpriteRenderer>();
			parte15=this.transform.FindChild("chico2/chica3_antebrazoder").gameObject;//a_brazoderecho
			parte15sprite=parte15.GetComponentInChildren<SpriteRenderer>();
			parte16=this.transform.FindChild("chico2/aspiradorabase").gameObject;//aspiradorabase
			parte16sprite=parte16.GetComponentInChildren<SpriteRenderer>();
				break;
		// The guard rig uses its own child names without the chica3_ prefix, so parts 6 and 9 are
		// gemelo children. Two action animations are kept.
		case "empleado05B(Clone)":
				empleadodecentrocomercial=true;
			velocidadanimacion=0.75f;
			animandar="vigilanteandar";
			animaccion="vigilantecorrer";
			animaccion2="vigilanteenfadado";
			sombrapersonaje=this.transform.FindChild("vigilante/sombra").gameObject;
			parte1=this.transform.FindChild("vigilante/cabeza").gameObject;//cabeza
			parte1sprite=parte1.GetComponentInChildren<SpriteRenderer>();
			parte2=this.transform.FindChild("vigilante/brazoizq").gameObject;//brazoizquierdo//arm_l
			parte2sprite=parte2.GetComponentInChildren<SpriteRenderer>();
			parte3=this.transform.FindChild("vigilante/brazoder").gameObject;//arm_r
			parte3sprite=parte3.GetComponentInChildren<SpriteRenderer>();
			parte4=this.transform.FindChild("vigilante/cuerpo").gameObject;//body
			parte4sprite=parte4.GetComponentInChildren<SpriteRenderer>();
			parte5=this.transform.FindChild("vigilante/musloizq").gameObject;//thigh_l
			parte5sprite=parte5.GetComponentInChildren<SpriteRenderer>();
			parte6=this.transform.FindChild("vigilante/gemeloizq").gameObject;//leg_l
			parte6sprite=parte6.GetComponentInChildren<SpriteRenderer>();
			parte7=this.transform.FindChild("vigilante/pieizq").gameObject;//foot_l
			parte7sprite=parte7.GetComponentInChildren<SpriteRenderer>();
			parte8=this.transform.FindChild("vigilante/musloder").gameObject;//thigh_r
			parte8sprite=parte8.GetComponentInChildren<SpriteRenderer>();
			parte9=this.transform.FindChild("vigilante/gemeloder").gameObject;//leg_r
			parte9sprite=parte9.GetComponentInChildren<SpriteRenderer>();
			parte10=this.transform.FindChild("vigilante/pieder").gameObject;//foot_r
			parte10sprite=parte10.GetComponentInChildren<SpriteRenderer>();
			parte11=this.transform.FindChild("vigilante/manoizq").gameObject;
			parte11sprite=parte11.GetComponentInChildren<SpriteRenderer>();
			parte12=this.transform.FindChild("vigilante/manoder").gameObject;//right hand
			parte12sprite=parte12.GetComponentInChildren<SpriteRenderer>();
			parte13=this.transform.FindChild("vigilante/antebrazoizq").gameObject;//left forearm
			parte13sprite=parte13.GetComponentInChildren<SpriteRenderer>();
			parte14=this.transform.FindChild("vigilante/antebrazoder").gameObject;//right forearm
			parte14sprite=parte14.GetComponentInChildren<SpriteRenderer>();
			parte15=this.transform.FindChild("vigilante/gorra").gameObject;
			parte15sprite=parte15.GetComponentInChildren<SpriteRenderer>();
				break;
		// This archetype caches no parts and no shadow.
		case "chicacamarera1(Clone)":
				empleadodecentrocomercial=true;
			velocidadanimacion=0.75f;
			animandar="chica7camarera1andar";
			animaccion="chica7camarera1limpiar";
			animaccion2="chica7camarera1reposo1";
			animaccion3="chica7camarera1reposo2";
			// The Animator is frozen on the first frame of the walk before returning, the same
			// state every other archetype reaches at the end of Start.
			anim.speed = 0;
			anim.Play(animandar);
			// Returning here skips all later setup, so money, card, layer, position, pets and
			// audio keep their defaults for this character.
			return;
			// These cases only raise flags. Their shared rig is cached after the switch, so all
			// six names end up with the same parts and walk animation.
			case "inversor(Clone)":
				modeloinversor=true;
				break;
			case "inspector(Clone)":
				modeloinversor=true;
				break;
			case "celebrity1TRUMP(Clone)":
				modeloinversor=true;
				esunacelebrity=true;
				break;
			case "celebrity2OBAMA(Clone)":
				modeloinversor=true;
				esunacelebrity=true;
				break;
			case "celebrity3PUTIN(Clone)":
				modeloinversor=true;
				esunacelebrity=true;
				break;
			case "celebrity4MERKEL(Clone)":
				modeloinversor=true;
				esunacelebrity=true;
				break;
		}
		//arquetipos especiales no son usuarios
		if (modeloinversor || esunacelebrity)
		{
			cubiertodescanso = true;
			descanso = false;
		}

		// The investor rig overwrites parts 1 to 15. Its numbering differs from the other
		// archetypes: part 2 is the body and part 4 the left arm, the reverse of the chica/chico
		// layout. Code that handles parts by slot must allow for this.
		if (modeloinversor)
		{
			// personajeinvertido is set here for every character whose modeloinversor flag is on.
			personajeinvertido=true;
			velocidadanimacion=0.9f;
			animandar="inversor";
			sombrapersonaje=this.transform.FindChild("inversor/sombra").gameObject;
			parte1=this.transform.FindChild("inversor/cabeza").gameObject;//cabeza
			parte1sprite=parte1.GetComponentInChildren<SpriteRenderer>();
			parte2=this.transform.FindChild("inversor/cuerpo").gameObject;//body
			parte2sprite=parte2.GetComponentInChildren<SpriteRenderer>();
			parte3=this.transform.FindChild("inversor/brazoder").gameObject;//arm_r
			parte3sprite=parte3.GetComponentInChildren<SpriteRenderer>();
			parte4=this.transform.FindChild("inversor/brazoizq").gameObject;//arm_l
			parte4sprite=parte4.GetComponentInChildren<SpriteRenderer>();
			parte5=this.transform.FindChild("inversor/antebrazoder").gameObject;//right forearm
			parte5sprite=parte5.GetComponentInChildren<SpriteRenderer>();
			parte6=this.transform.FindChild("inversor/antebrazoizq").gameObject;//left forearm
			parte6sprite=parte6.GetComponentInChildren<SpriteRenderer>();
			parte7=this.transform.FindChild("inversor/piernader").gameObject;//leg_r
			parte7sprite=parte7.GetComponentInChildren<SpriteRenderer>();
			parte8=this.transform.FindChild("inversor/piernaizq").gameObject;//leg_l
			parte8sprite=parte8.GetComponentInChildren<SpriteRenderer>();
			parte9=this.transform.FindChild("inversor/gemeloder").gameObject;//thigh_r
			parte9sprite=parte9.GetComponentInChildren<SpriteRenderer>();
			parte10=this.transform.FindChild("inversor/gemeloizq").gameObject;//thigh_l
			parte10sprite=parte10.GetComponentInChildren<SpriteRenderer>();
			parte11=this.transform.FindChild("inversor/manoder").gameObject;//right hand
			parte11sprite=parte11.GetComponentInChildren<SpriteRenderer>();
			parte12=this.transform.FindChild("inversor/manoizq").gameObject;//left hand
			parte12sprite=parte12.GetComponentInChildren<SpriteRenderer>();
			parte13=this.transform.FindChild("inversor/pieder").gameObject;//foot_r
			parte13sprite=parte13.GetComponentInChildren<SpriteRenderer>();
			parte14=this.transform.FindChild("inversor/pieizq").gameObject;//foot_l
			parte14sprite=parte14.GetComponentInChildren<SpriteRenderer>();
			parte15=this.transform.FindChild("inversor/maletin").gameObject;//maletin
			parte15sprite=parte15.GetComponentInChildren<SpriteRenderer>();
		}
		// If the switch assigned no shadow, this dereference throws. Every archetype that reaches
		// this line must either set sombrapersonaje or already have it set.
		spritesombrapersonaje=sombrapersonaje.GetComponent<SpriteRenderer>();
		// GetComponentInChildren checks this object first, then its descendants, and returns the
		// first SpriteRenderer. The placement branches below change the sorting layer of this
		// renderer.
		spritepersonaje = this.GetComponentInChildren<SpriteRenderer>();

		if (esunempleado)
		{
			// Converts the sprite's pixel height to world units. For example, 256 pixels at 100
			// pixels per unit with a local y scale of 0.5 gives 1.28. Only employees compute it.
			spriteHeight = spritepersonaje.sprite.textureRect.height / spritepersonaje.sprite.pixelsPerUnit * this.transform.localScale.y;
		}

        // Cash grows with the level. At NivelActual = 2 the range is 80 to 149, because the
        // integer upper bound 150 is excluded. At level 0 it is 20 to 49.
        dinero = UnityEngine.Random.Range(20 + (30 * VariablesGlobales.NivelActual), 50 + (50 * VariablesGlobales.NivelActual));

        // The integer Range gives 0, 1 or 2, and 0 is the only value treated as no card below.
        tipotarjetadecredito = UnityEngine.Random.Range(0, 3);//pueden pagar o no con tarjeta, un 33% sin tarjeta
		if (esunladron)
		{
			// Thieves never have a card, so their card balance below is always 0. Their doubled
			// cash stacks with the Black Friday and celebrity doublings that follow.
			tipotarjetadecredito = 0;
			dinero = dinero * 2;
		}
		if (tipotarjetadecredito != 0)
		{
			// At NivelActual = 2 the balance is 210 to 739. A card type of 1 or 2 gives the same
			// range; only 0 versus non-zero matters here.
			saldotarjetadecredito=UnityEngine.Random.Range (50+(80*VariablesGlobales.NivelActual),500+(120*VariablesGlobales.NivelActual));
		}
		else
		{
			saldotarjetadecredito=0;
		}
		// Cash and any positive balance double during Black Friday. For example, a thief who
		// rolled 30 has 60 after the thief doubling and 120 after this one.
		if (VariablesGlobales.BLACKFRIDAY)
		{
			dinero=dinero*2;
			if (saldotarjetadecredito > 0)
			{
				saldotarjetadecredito=saldotarjetadecredito*2;
			}
		}
		// A celebrity's doubling stacks with Black Friday. A roll of 40 cash becomes 160 when both
		// apply, and a card balance of 300 becomes 1200.
		if(esunacelebrity)
		{
			dinero=dinero*2;
			if (saldotarjetadecredito > 0)
			{
				saldotarjetadecredito=saldotarjetadecredito*2;
			}
		}

		// One side roll, 0 or 1, is shared by every placement branch below, so each branch uses
		// the same coin flip for the facing.
		int aleaentraderechaoizquierda=UnityEngine.Random.Range (0, 2);

		if (esunempleado)
		{
			// The employee's stats are copied from fixed columns of that employee's row in the
			// global table. They must be loaded before AsignaAtributosaEmpleados runs on the next
			// lines.
			funcion=VariablesGlobales.empleados[IdEmpleado,3];
			efectividadf0=VariablesGlobales.empleados[IdEmpleado,4];
			agilidadf0=VariablesGlobales.empleados[IdEmpleado,5];
			cansancio=VariablesGlobales.empleados[IdEmpleado,6];
			efectividadf1=VariablesGlobales.empleados[IdEmpleado,11];
			agilidadf1=VariablesGlobales.empleados[IdEmpleado,12];
			efectividadf2=VariablesGlobales.empleados[IdEmpleado,13];
			agilidadf2=VariablesGlobales.empleados[IdEmpleado,14];
			efectividadf3=VariablesGlobales.empleados[IdEmpleado,15];
			agilidadf3=VariablesGlobales.empleados[IdEmpleado,16];
			efectividadf4=VariablesGlobales.empleados[IdEmpleado,17];
			agilidadf4=VariablesGlobales.empleados[IdEmpleado,18];
			ultimodiadedescanso=VariablesGlobales.empleados[IdEmpleado,7];
			efectividadf5=VariablesGlobales.empleados[IdEmpleado,21];
			agilidadf5=VariablesGlobales.empleados[IdEmpleado,22];
			AsignaAtributosaEmpleados();
			// From here on, IdPersonaje indexes the employee table. The gender and name reads just
			// below rely on this assignment coming first.
			IdPersonaje=IdEmpleado;
			// plantaempleado is passed to PoneNombrealEmpleado only after this check runs.
			CompruebaPlantaEmpleado ();
			int agenero=VariablesGlobales.empleados[IdPersonaje,1];
			PoneNombrealEmpleado (VariablesGlobales.empleados[IdPersonaje,0],plantaempleado,agenero);
			// Employees draw on the personajedentro layer, with a random order from 0 to 199 that
			// spreads them in depth.
			spritepersonaje.sortingLayerName="personajedentro";
			ordenpersonajeinicial = UnityEngine.Random.Range (0,200);
			OrdenaSprite(ordenpersonajeinicial,"personajedentro", 0);
			// Employees start walking without a target, and skip all the street placement used for
			// clients.
			CaminasinObjetivoInicial();
		}
		else
		{
			if (!esunvisitante)
			{
				if (esunrepartidor)
				{
					// Couriers use a fixed velox of -4. Their speed is adjusted again near the end
					// of Start by the courier service level.
					velox=-4;
					spritepersonaje.sortingLayerName="personajes";
					spritesombrapersonaje.sortingLayerName="personajes";
					ordenpersonajeinicial = UnityEngine.Random.Range (0,100);
					OrdenaSprite(ordenpersonajeinicial,"personajes", 0);
				}
				else
				{
					// Clients are named from the sequential id taken from the global counter.
					PoneNombrealCliente (IdPersonaje);

			        // A float Range includes both ends, so each client walks at a slightly
			        // different velox between -3.45 and -3.1.
			        velox = UnityEngine.Random.Range(-3.45f, -3.1f);

					spritepersonaje.sortingLayerName="personajes";
					spritesombrapersonaje.sortingLayerName="personajes";
					ordenpersonajeinicial = UnityEngine.Random.Range (0,200);
					OrdenaSprite(ordenpersonajeinicial,"personajes", 0);
				// Only in the first half unit of level time are clients spread along the sidewalk
				// instead of arriving from the edges, the metro or the parking.
				if (VariablesGlobales.horadesdecargadodenivel < 0.5)
				{
					if (aleaentraderechaoizquierda != 0)
					{
						vaaderecha=false;//izquierda
						// A left-walking client is placed to the right of the global entrance.
						// With an entrance at x = 0 and an edge limit of 60, x is drawn between 10
						// and 50.
						transform.position = new Vector3(VariablesGlobales.EntradaCoordenadaX + UnityEngine.Random.Range(10, VariablesGlobales.LimiteBordeDerechoEscenario-10), VariablesGlobales.AceraCoordenadaY, this.transform.position.z);
					}
					else
					{
						vaaderecha=true;
						// A rotation of 180 degrees around y mirrors the sprite. Every branch that
						// sets vaaderecha to true pairs it with this rotation.
						transform.eulerAngles = new Vector3 (0, 180, 0);//000 enfoca a izquierda y 180 a derecha
						transform.position = new Vector3(VariablesGlobales.EntradaCoordenadaX - UnityEngine.Random.Range(10, VariablesGlobales.LimiteBordeDerechoEscenario-10), VariablesGlobales.AceraCoordenadaY, this.transform.position.z);
					}
				}
				else//a partir de la primera carga ya el metro puede volver a aparecer creando personajes
				{
					// This is an exact float comparison, so only characters spawned at exactly
					// that y take the metro branch.
					if (base.transform.position.y == VariablesGlobales.posicionyalllegarmetro)
					{
						//va caminando hacia la puerta de metro

						int quepuertaescoge = UnityEngine.Random.Range(0, 2);

						// Each of the two exits is taken with probability one half.
						if (quepuertaescoge == 0)
						{
							if (aleaentraderechaoizquierda != 0)
							{
								vaaderecha=false;//izquierda
							}
							else
							{
								vaaderecha=true;
								transform.eulerAngles = new Vector3 (0, 180, 0);//000 enfoca a izquierda y 180 a derecha
							}
							spritepersonaje.sortingLayerName="background";
							spritesombrapersonaje.sortingLayerName="background";
							// The integer upper bound is excluded, so the order is 60 to 89. That
							// places these characters above the 30 to 54 band used by the other
							// metro exit.
							ordenpersonajeinicial = UnityEngine.Random.Range (60,90);//valor aleatorio para dar profundidad a los personajes
							OrdenaSprite(ordenpersonajeinicial,"background", 0);
							estado=30;//se sale corriendo hacia la derecha del metro para salir del escenario
							ActivaDesaparecedor();
						}
						else
						{
							if (aleaentraderechaoizquierda != 0)
							{
								vaaderecha=false;//izquierda
							}
							else
							{
								vaaderecha=true;
								transform.eulerAngles = new Vector3 (0, 180, 0);//000 enfoca a izquierda y 180 a derecha
							}
							spritepersonaje.sortingLayerName="background";
							spritesombrapersonaje.sortingLayerName="background";
							ordenpersonajeinicial = UnityEngine.Random.Range (30,55);//valor aleatorio para dar profundidad a los personajes
							OrdenaSprite(ordenpersonajeinicial,"background", 0);
							estado=46;//se sale corriendo hacia la izquierda del metro para salir del escenario
							ActivaDesaparecedor();
							// This vertical speed is set only for this exit. The other metro exit
							// leaves veloy at its previous value.
							veloy = UnityEngine.Random.Range(1f, 0.7f);
						}
					}
					else
					{
						// This is the distance from x = -66. A character at x = -60 gives 6, which
						// passes the test below, while one at x = -80 gives 14 and does not.
						float distanciadeximetro = Mathf.Abs(base.transform.position.x + 66);
						if (distanciadeximetro < 10)
						{
							vaaderecha=true;
							transform.eulerAngles = new Vector3 (0, 180, 0);//000 enfoca a izquierda y 180 a derecha
							this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z);
							// The order is drawn from 2300 to 2499 and passed together with 2800
							// and the layer the character already had. The layer is not changed in
							// this branch.
							ordenpersonajeinicial = UnityEngine.Random.Range (2300,2500);//asi estaran casi delante de la verja y despues se orden_cionaran por la y
							OrdenaSprite(ordenpersonajeinicial,this.spritepersonaje.sortingLayerName, 2800);
							// contadorpensar starts at 1 here; clients in the other branches leave
							// it untouched.
							contadorpensar=1;
							estado=42;//metido de lleno dentro del warping y mirando hacia la verja hasta que le pique la pasta
							ActivaDesaparecedor();
						}
						else
						{
							// A global flag marks that the next character is created in the
							// parking. That case is checked before the second door test.
							if (VariablesGlobales.creadopersonajeenparking)
							{	
								// A character whose y is at or above the sidewalk leaves the flag
								// set, so a later spawn may still consume it.
								if (base.transform.position.y < VariablesGlobales.AceraCoordenadaY)//esta dentro
								{
									CoordenadaXparkingencoche = this.transform.position.x;
									CoordenadaYparkingencoche = this.transform.position.y;
									vaaderecha=true;
									transform.eulerAngles = new Vector3 (0, 180, 0);//000 enfoca a izquierda y 180 a derecha
									spritepersonaje.sortingLayerName="personajes";
									spritesombrapersonaje.sortingLayerName="personajes";
									ordenpersonajeinicial = UnityEngine.Random.Range (0,200);//es un valor aleatorio entre 0 y 200 para dar profundidad a los personajes
									OrdenaSprite(ordenpersonajeinicial,"personajes", 0);
									estado=35;
									ActivaDesaparecedor();
									// The flag is cleared so that only one character takes over
									// this parked-car data.
									VariablesGlobales.creadopersonajeenparking = false;
									// The parking floor and car id are copied from globals at this
									// moment. Later changes to those globals do not affect this
									// character.
									cocheaparcadoenparking=VariablesGlobales.plantaparkingdondehasaparcado;
									idcocheaparcadoenparking=VariablesGlobales.idcocheaparcadoenparking;
									destinox=VariablesGlobales.destinofinalplantaparking;
								}
							}
							else
							{
								//ver si es la puerta por donde entra un coche
								float distanciadeximetro2 = Mathf.Abs(base.transform.position.x + 87);
								// This is the distance from x = -87, under the same rule as the
								// -66 test: x = -90 gives 3 and passes.
								if (distanciadeximetro2 < 10)
								{
									vaaderecha=true;
									transform.eulerAngles = new Vector3 (0, 180, 0);//000 enfoca a izquierda y 180 a derecha
									this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z);
									ordenpersonajeinicial = UnityEngine.Random.Range (2300,2500);//asi estaran casi delante de la verja y despues se orden_cionaran por la y
									OrdenaSprite(ordenpersonajeinicial,this.spritepersonaje.sortingLayerName, 2800);
									contadorpensar=1;
									estado=42;//metido de lleno dentro del warping y mirando hacia la verja hasta que le pique la pasta
									ActivaDesaparecedor();
									// Only this branch freezes the Animator mid-method. Start
									// freezes it again at the end, so this has no effect on the
									// final animation state.
									anim.speed = 0;
									anim.Play(animandar);
								}
								else
								{
									if (aleaentraderechaoizquierda != 0)
									{
										vaaderecha=false;//izquierda
										// Characters with no special spawn enter from the edge
										// they face away from: left-walkers at the right edge,
										// right-walkers at the negative edge.
										transform.position = new Vector3(VariablesGlobales.LimiteBordeDerechoEscenario, VariablesGlobales.AceraCoordenadaY, this.transform.position.z);
									}
									else
									{
										vaaderecha=true;
										transform.eulerAngles = new Vector3 (0, 180, 0);//000 enfoca a izquierda y 180 a derecha
										transform.position = new Vector3(-VariablesGlobales.LimiteBordeDerechoEscenario, VariablesGlobales.AceraCoordenadaY, this.transform.position.z);
									}
								}
							}
						}
					}
				}
			}
			}
			else
			{
				// Visitors walk slower than clients, with a velox between -2.45 and -2.1. They
				// skip all placement logic and keep their spawn position.
				velox = UnityEngine.Random.Range(-2.45f, -2.1f);
				spritepersonaje.sortingLayerName="personajes";
				spritesombrapersonaje.sortingLayerName="personajes";
				ordenpersonajeinicial = UnityEngine.Random.Range (0,200);
				OrdenaSprite(ordenpersonajeinicial,"personajes", 0);
			}
				
		}
		// Pets are rolled only for non-employees. Non-visitors must also not be thieves, while
		// visitors get a pet only if they are celebrities.
		if (!esunempleado)
		{
		if (!esunvisitante)
		{
		if (!esunladron)
		{
		// A roll of 0 out of 0 to 7 gives a one-in-eight chance before the cap and the other
		// checks.
		int quemascotavieneconvosotros=UnityEngine.Random.Range (0, 8);
				// The count of pets on stage must stay below a third of MaximoGenteenEscenario.
				if (quemascotavieneconvosotros == 0 && VariablesGlobales.MascotasenEscenario < VariablesGlobales.MaximoGenteenEscenario/3)
				{
					// The pet kind, 1 to 5, is drawn even when the checks below end up creating
					// nothing.
					int quiencreo=UnityEngine.Random.Range (1,6);
					if (VariablesGlobales.mododejuego != 15 && VariablesGlobales.TUTORIAL3VISTO != 0 && !esunrepartidor)//sin tutorial3 no hay mascotas
					{
						// No pet is made for metro arrivals, for characters tied to a parked car
						// (anything other than -1), or for characters in estado 42.
						if (base.transform.position.y != VariablesGlobales.posicionyalllegarmetro && cocheaparcadoenparking == -1 && estado != 42)
						{
								CreaMascota(quiencreo);
						}
					}
				}
		}
		}
		else
		{
			if (esunacelebrity) 
			{
				// Celebrity visitors always get a pet of kind 6 to 8, with no chance roll and no
				// stage cap.
				int quiencreo=UnityEngine.Random.Range (6,9);
				CreaMascota(quiencreo);
			}
		}
		}
		if (esunrepartidor)
		{
			// Courier speed scales with column 2 of the active courier service row. If that value
			// is 3, velox goes from -4 to -7 and veloy rises by 0.6.
			velox=velox-1*VariablesGlobales.mensajeria[MIIdMensajeriaActual,2];
			veloy=veloy+0.2f*VariablesGlobales.mensajeria[MIIdMensajeriaActual,2];
		}
		if (!esunvisitante)
		{
			// Non-visitors need at least four AudioSource components on this object, or indexing
			// past the end of the array throws.
			AudioSource[] gritos = GetComponents<AudioSource>();
			gritito1 = gritos[0];
			gritito2 = gritos[1];
			gritito3 = gritos[2];
			gritito4 = gritos[3];
		}

		if (esunacelebrity)
		{
			// Only the first source is fetched and played here, at the global effects volume. For
			// a celebrity visitor it is the only scream source assigned.
			AudioSource[] gritos = GetComponents<AudioSource>();
			gritito1 = gritos[0];
			gritito1.volume = VariablesGlobales.VOLUMENFX;
			gritito1.Play();
		}
		// Every character that reaches the end of Start is frozen on the first frame of its walk
		// animation.
		anim.speed = 0;
        anim.Play(animandar);
	}
}
