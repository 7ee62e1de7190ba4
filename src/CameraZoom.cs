/*
 * Drives the main orthographic camera over a background sprite. It hides the system pointer and
 * moves a hand-cursor object to the mouse's world position each frame. Zoom comes from the scroll
 * wheel, a right-button drag or a global zoom-item flag. Panning comes from arrow keys,
 * left-button drags, screen-edge scrolling while an item is dragged, or following the
 * Player-tagged object. Start measures the largest zoom that fits the background, and Update
 * relies on that limit and on the borders, which CalculaBordesNivel recomputes after every zoom
 * change and LimitaBordesCamara enforces after panning. Mode, flags and results are shared through
 * VariablesGlobales.
 */
using UnityEngine;

public class CameraZoom : MonoBehaviour
{

    public float ZoomAmount;
    public float MaxZoomVertical;
    public float MaxZoomHorizontal;
    public float MinToClamp;
    /// <summary>
    /// Upper bound for the zoom search loops in Start; Start then overwrites it with the smaller
    /// measured maximum, so it becomes the ceiling for every zoom clamp.
    /// </summary>
    private float MaxToClamp = 150f;
    public float NewZoom;
    public float speed = 0.5f;
    float speedx;
    float speedy;
    float AspeedX;
    float AspeedY;
    Vector3 pos;
    public GameObject target;
    private SpriteRenderer BordesImagendeFondo; // imagendefondo
    public float BordeDerecho;
    public float BordeIzquierdo;
    public float BordeSuperior;
    public float BordeInferior;
    public float BordeIzquierdoReal;
    public float BordeDerechoReal;
    /// <summary>
    /// Half-width and half-height of the view in world units, refreshed by CalculaBordesNivel; the
    /// half-width is the orthographic size times the screen aspect ratio.
    /// </summary>
    float horzExtent;
    float vertExtent;

    public float minSwipeDistY; // /The Inspector scroll sensitivity.
    public float minSwipeDistX; // The Inspector scroll sensitivity.
    private Vector2 startPos;
    private Vector2 startPos2;

    /// <summary>
    /// Last left-button screen position for drag panning; zero on both axes marks that there is no
    /// previous sample.
    /// </summary>
    private float oldmousePositionx;
    private float oldmousePositiony;
    /// <summary>
    /// The same kind of marker and previous position, kept separately for the right-button zoom
    /// drag.
    /// </summary>
    private float oldmousePositionx2;
    private float oldmousePositiony2;

    /// <summary>
    /// Hand-cursor object drawn in place of the hidden system pointer, looked up by name in Start.
    /// </summary>
    GameObject cursormano;
    float xdistanciaamano;
    float ydistanciaamano;
    float positionmousex;
    float positionmousey;
    /// <summary>
    /// Cursor x at which the last plow object was spawned.
    /// </summary>
    float xplow;


    void Awake()
    {
        // The system pointer stays hidden; cursormano is moved to the mouse every frame instead.
        Cursor.visible = false;
    }

    void Start()
    {
        float a;
        float b;

        // Seeding both previous-position pairs with the current pointer means the first drag
        // sample compares against a real position.
        a = Input.mousePosition.x;
        b = Input.mousePosition.y;
        oldmousePositionx = a;//guarda posición del ratón
        oldmousePositiony = b;
        oldmousePositionx2 = a;//guarda posición del ratón
        oldmousePositiony2 = b;
        // The background sprite must be found before CalculaBordesNivel and the zoom loops, which
        // read its bounds and scale.
        BordesImagendeFondo = GameObject.Find("imagendefondo").GetComponentInChildren<SpriteRenderer>();
        CalculaBordesNivel();

        float camwidthzoom;

        MaxZoomHorizontal = 0f;

        // Steps the orthographic size up by 1 from MinToClamp and stops at the first size whose
        // half-width passes half the background's scaled width; one less is the widest size that
        // still fits. Example: scaled width 200 on a 16:9 screen gives half-widths 99.6 at 56 and
        // 101.3 at 57, so MaxZoomHorizontal is 56.
        for (float i = MinToClamp; i < MaxToClamp; i++)
        {
            Camera.main.orthographicSize = i;
            float vertExtentx = Camera.main.GetComponent<Camera>().orthographicSize;
            float horzExtentx = vertExtentx * Screen.width / Screen.height;
            if (horzExtentx > (BordesImagendeFondo.sprite.bounds.size.x * BordesImagendeFondo.transform.localScale.x) / 2)
            {
                MaxZoomHorizontal = i - 1;
                break;
            }
        }

        MaxZoomVertical = 0f;

        // Same search against half the scaled height, where the half-height is the size itself: a
        // scaled height of 120 stops at 61 and gives 60.
        for (float i = MinToClamp; i < MaxToClamp; i++)
        {
            Camera.main.orthographicSize = i;
            float vertExtentx = Camera.main.GetComponent<Camera>().orthographicSize;
            camwidthzoom = vertExtentx * Screen.width / Screen.height;
            if (vertExtentx > (BordesImagendeFondo.sprite.bounds.size.y * BordesImagendeFondo.transform.localScale.y) / 2)
            {
                MaxZoomVertical = i - 1;
                break;
            }
        }

        // Zero means the loop reached MaxToClamp without a break, or broke at size 1; the vertical
        // limit then borrows the horizontal one, or 50 if that is zero too.
        if (MaxZoomVertical == 0)
        {
            if (MaxZoomHorizontal > 0)
            {
                MaxZoomVertical = MaxZoomHorizontal;
            }
            else
            {
                MaxZoomVertical = 50f;
            }
        }

        if (MaxZoomHorizontal == 0)
        {
            MaxZoomHorizontal = 30f;
        }

        // The smaller limit becomes the clamp ceiling, so at full zoom-out the view fits the
        // background on both axes; with 56 and 60 the ceiling is 56.
        if (MaxZoomHorizontal < MaxZoomVertical)
        {
            MaxToClamp = MaxZoomHorizontal;
        }
        else
        {
            MaxToClamp = MaxZoomVertical;
        }

        if (cursormano == null)
        {
            cursormano = GameObject.Find("cursormano");
        }

        // The loops left the camera at their last tested size, so it is reset to 16 and the
        // borders are recomputed for that size.
        Camera.main.orthographicSize = 16f;
        NewZoom = Camera.main.orthographicSize;
        CalculaBordesNivel();

        VariablesGlobales.MaxZoomVertical = MaxZoomVertical;
        VariablesGlobales.MaxZoomHorizontal = MaxZoomHorizontal;


    }

    /// <summary>
    /// Clamps the camera's x and y to the borders from CalculaBordesNivel and keeps z; it must
    /// follow any movement and any border change.
    /// </summary>
    void LimitaBordesCamara()
    {
        // Mantén la cámara dentro de los límites calculados
        Vector3 v3 = new Vector3(transform.position.x, transform.position.y, transform.position.z);

        float clampedX = Mathf.Clamp(v3.x, BordeIzquierdo, BordeDerecho);
        float clampedY = Mathf.Clamp(v3.y, BordeInferior, BordeSuperior);
        float clampedZ = transform.position.z;

        Vector3 clampedV3 = new Vector3(clampedX, clampedY, clampedZ);
        this.GetComponent<Camera>().transform.position = clampedV3;
    }

    /// <summary>
    /// Sets the range the camera centre may take so the view never shows past the background. The
    /// background's own position is not used, so the formulas treat it as centred on the world
    /// origin. Example: scaled width 200 and half-width 28.4 give BordeIzquierdo -71.6 and
    /// BordeDerecho 71.6, while the Real fields hold the sprite edges, -100 and 100.
    /// </summary>
    void CalculaBordesNivel()
    {
        vertExtent = Camera.main.GetComponent<Camera>().orthographicSize;
        horzExtent = vertExtent * Screen.width / Screen.height;
        BordeIzquierdo = horzExtent - (BordesImagendeFondo.sprite.bounds.size.x * BordesImagendeFondo.transform.localScale.x) / 2;
        BordeIzquierdoReal = -(BordesImagendeFondo.sprite.bounds.size.x * BordesImagendeFondo.transform.localScale.x) / 2;//bordes reales
        BordeDerecho = (BordesImagendeFondo.sprite.bounds.size.x * BordesImagendeFondo.transform.localScale.x) / 2 - horzExtent;
        BordeDerechoReal = BordesImagendeFondo.sprite.bounds.size.x * BordesImagendeFondo.transform.localScale.x / 2;
        BordeInferior = vertExtent - (BordesImagendeFondo.sprite.bounds.size.y * BordesImagendeFondo.transform.localScale.y) / 2;
        BordeSuperior = (BordesImagendeFondo.sprite.bounds.size.y * BordesImagendeFondo.transform.localScale.y) / 2 - vertExtent;
    }

    void Update()
    {
        // The pointer's world position uses the camera as it stands before this frame's zoom and
        // pan.
        Vector2 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        positionmousex = mousePosition.x;
        positionmousey = mousePosition.y;
        VariablesGlobales.mouseX = positionmousex;
        VariablesGlobales.mouseY = positionmousey;
        // z is fixed at -6, between the camera's -10 used elsewhere here and the plow objects
        // spawned at 0.
        cursormano.transform.position = new Vector3(positionmousex, positionmousey, -6);

        if (VariablesGlobales.mododejuego != 9 && VariablesGlobales.mododejuego != 10 && VariablesGlobales.mododejuego != 19 && VariablesGlobales.mododejuego != 29)// 19 es la opción de papelera y 29 material promocional
        {
            // Manual zoom input is only gathered outside these modes; a wheel step of 0.1 gives
            // ZoomAmount 0.2, which later changes the size by -3 and zooms in.
            ZoomAmount = Input.GetAxis("Mouse ScrollWheel") * 2f;

            // The cursor grows with the zoom so it keeps a steady on-screen size: at size 16 its
            // scale is 4.
            cursormano.transform.localScale = new Vector3(2f, 2f, 2f) * NewZoom / 8;

            // A right-button drag only sets the zoom while the wheel is idle, so the wheel takes
            // priority.
            if (Input.GetAxis("Mouse ScrollWheel") == 0)
            {
                if (Input.GetMouseButton(1))
                {
                    float mousePositionx = Input.mousePosition.x;
                    float mousePositiony = Input.mousePosition.y;
                    // Skips the first frame of a press, when the stored position is the zero
                    // marker; a real position of exactly 0 on either axis is treated the same way.
                    if (oldmousePositionx2 != 0 && oldmousePositiony2 != 0)// que no sea la primera vez que se pulsa el mouse
                    {
                        if (oldmousePositionx2 != mousePositionx || oldmousePositiony2 != mousePositiony)
                        {

                            float speedx = (oldmousePositionx2 - mousePositionx);
                            float speedy = (oldmousePositiony2 - mousePositiony);

                            // The axis with the larger pixel move chooses the zoom; moving left or
                            // down gives a positive delta and zooms in. Example: 50 px left gives
                            // 0.2, a size change of -3.
                            if (Mathf.Abs(speedx) >= Mathf.Abs(speedy))
                            {
                                // significa que el movimiento horizontal en x ha sido mas largo que en y	
                                ZoomAmount = speedx * 0.004f;
                            }
                            else
                            {
                                // significa que el movimiento vertical en y ha sido mas largo que en x	
                                ZoomAmount = speedy * 0.004f;
                            }
                        }

                    }
                    oldmousePositionx2 = mousePositionx;//guarda posición del ratón
                    oldmousePositiony2 = mousePositiony;//guarda posición del ratón


                }
                // Releasing restores the zero marker so the next press starts fresh.
                if (!Input.GetMouseButton(1))
                {
                    oldmousePositionx2 = 0;//guarda posición del ratón
                    oldmousePositiony2 = 0;//guarda posición del ratón
                }

            }
        }

        // While the zoom-item flag is set, the size shrinks by 2 per second down to MinToClamp and
        // the camera drifts toward the hand cursor.
        if (VariablesGlobales.zoomitemactivado)
        {
            VariablesGlobales.zoomitem = Time.deltaTime * -2f;
            NewZoom = Camera.main.orthographicSize;
            NewZoom = NewZoom + VariablesGlobales.zoomitem;

            NewZoom = Mathf.Clamp(NewZoom, MinToClamp, MaxToClamp);
            Camera.main.orthographicSize = NewZoom;
            CalculaBordesNivel();

            // These branches take the absolute distance between camera and cursor on each axis.
            if (Camera.main.transform.position.x > cursormano.transform.position.x)
            {
                xdistanciaamano = Camera.main.transform.position.x - cursormano.transform.position.x;
            }
            else
            {
                xdistanciaamano = cursormano.transform.position.x - Camera.main.transform.position.x;

            }

            if (Camera.main.transform.position.y > cursormano.transform.position.y)
            {
                ydistanciaamano = Camera.main.transform.position.y - cursormano.transform.position.y;
            }
            else
            {
                ydistanciaamano = cursormano.transform.position.y - Camera.main.transform.position.y;
            }

            // The camera only follows when the cursor is more than 3 units away on either axis,
            // closing about deltaTime of the gap each frame.
            if (xdistanciaamano > 3 || ydistanciaamano > 3)
            {
                Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, cursormano.transform.position, Time.deltaTime * 1f);

                // Lerp toward the cursor also pulls z toward -6, so z is put back to -10.
                Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, -10f);
            }

        }
        else
        {

            // A nonzero zoomitem after the flag clears means a zoom-out is running at 5 per second
            // until the size reaches guardazoomactual; zoomitem is then zeroed and manual zoom
            // resumes.
            if (VariablesGlobales.zoomitem != 0)
            {
                VariablesGlobales.zoomitem = Time.deltaTime * 5f;//aumenta en ritmo
                if (Camera.main.orthographicSize >= VariablesGlobales.guardazoomactual)
                {
                    VariablesGlobales.zoomitem = 0;
                }


                if (VariablesGlobales.zoomitem > 0)
                {
                    NewZoom = Camera.main.orthographicSize;
                    NewZoom = NewZoom + VariablesGlobales.zoomitem;

                    NewZoom = Mathf.Clamp(NewZoom, MinToClamp, MaxToClamp);
                    Camera.main.orthographicSize = NewZoom;
                    CalculaBordesNivel();
                }

            }
            else
            {
                if (VariablesGlobales.mododejuego != 9 && VariablesGlobales.mododejuego != 10 && VariablesGlobales.mododejuego != 19 && VariablesGlobales.mododejuego != 29)
                {
                    // ZoomAmount is multiplied by -15, so positive wheel or drag values zoom in;
                    // the result stays within MinToClamp and MaxToClamp.
                    if (ZoomAmount != 0)
                    {
                        NewZoom = Camera.main.orthographicSize;
                        NewZoom = NewZoom + (ZoomAmount * -15);
                        NewZoom = Mathf.Clamp(NewZoom, MinToClamp, MaxToClamp);
                        Camera.main.orthographicSize = NewZoom;
                        CalculaBordesNivel();
                    }
                }
            }

            // NewZoom is published only in this branch, not while the zoom-item flag is set.
            VariablesGlobales.NewZoom = NewZoom;
        }

        switch (VariablesGlobales.mododejuego)
        {
            // Mode 2000 follows the Player-tagged object, found once and then kept in target.
            case 2000:
                // siguiendo al avion finde semana					


                Vector3 desiredPosition = transform.position;

                if (target == null)
                {
                    target = GameObject.FindGameObjectWithTag("Player");
                }

                if (target != null)
                {
                    desiredPosition.x = target.transform.position.x;
                    desiredPosition.y = target.transform.position.y;
                    // Only x is clamped here; LimitaBordesCamara then clamps both axes.
                    desiredPosition.x = Mathf.Clamp(desiredPosition.x, BordeIzquierdo, BordeDerecho);
                    // Actualiza la posición de la cámara
                    transform.position = desiredPosition;
                }

                LimitaBordesCamara();

                break;

            // Mode 5000 leaves the camera in place and skips clamping.
            case 5000:
                break;

            default:

                if (VariablesGlobales.mododejuego != 29)
                {
                    // Key panning moves orthographicSize units per second, so it scales with zoom:
                    // at size 16 it covers 16 units a second, or 3.2 with Right Control held,
                    // which also sets ocultamenus.
                    speed = 1f;

                    if (Input.GetKey(KeyCode.RightArrow))
                    {
                        if (Input.GetKey(KeyCode.RightControl))
                        {
                            transform.Translate(new Vector3(speed * 0.2f * Time.deltaTime * Camera.main.orthographicSize, 0f, 0f));
                            VariablesGlobales.ocultamenus = true;
                        }
                        else
                        {
                            transform.Translate(new Vector3(speed * Time.deltaTime * Camera.main.orthographicSize, 0f, 0f));
                            VariablesGlobales.ocultamenus = false;
                        }
                    }

                    if (Input.GetKey(KeyCode.LeftArrow))
                    {
                        if (Input.GetKey(KeyCode.RightControl))
                        {
                            transform.Translate(new Vector3(-speed * 0.2f * Time.deltaTime * Camera.main.orthographicSize, 0f, 0f));
                            VariablesGlobales.ocultamenus = true;
                        }
                        else
                        {
                            transform.Translate(new Vector3(-speed * Time.deltaTime * Camera.main.orthographicSize, 0f, 0f));
                            VariablesGlobales.ocultamenus = false;
                        }

                    }

                    if (Input.GetKey(KeyCode.DownArrow))
                    {
                        if (Input.GetKey(KeyCode.RightControl))
                        {
                            transform.Translate(new Vector3(0f, -speed * 0.2f * Time.deltaTime * Camera.main.orthographicSize, 0f));
                            VariablesGlobales.ocultamenus = true;
                        }
                        else
                        {
                            transform.Translate(new Vector3(0f, -speed * Time.deltaTime * Camera.main.orthographicSize, 0f));
                            VariablesGlobales.ocultamenus = false;
                        }

                    }

                    if (Input.GetKey(KeyCode.UpArrow))
                    {
                        if (Input.GetKey(KeyCode.RightControl))
                        {
                            transform.Translate(new Vector3(0f, speed * 0.2f * Time.deltaTime * Camera.main.orthographicSize, 0f));
                            VariablesGlobales.ocultamenus = true;
                        }
                        else
                        {
                            transform.Translate(new Vector3(0f, speed * Time.deltaTime * Camera.main.orthographicSize, 0f));
                            VariablesGlobales.ocultamenus = false;
                        }

                    }

                    // While an item is dragged more than 20 units from the camera, and more than
                    // 20 vertically, the camera moves toward it at 80 units per second.
                    if (VariablesGlobales.arrastrandoitem && VariablesGlobales.itemarrastrado != null)
                    {
                        float distsobrehoja = Vector3.Distance(VariablesGlobales.itemarrastrado.transform.position, gameObject.transform.position);

                        if (distsobrehoja > 20)
                        {
                            float distsobrehojay = Mathf.Abs(VariablesGlobales.itemarrastrado.transform.position.y - gameObject.transform.position.y);
                            if (distsobrehojay > 20)
                            {
                                float scrollup = VariablesGlobales.itemarrastrado.transform.position.x;
                                float scrollup2 = VariablesGlobales.itemarrastrado.transform.position.y;

                                transform.position = Vector2.MoveTowards(
                                    new Vector2(transform.position.x, transform.position.y),
                                    new Vector2(scrollup, scrollup2),
                                    80f * Time.deltaTime);

                                // MoveTowards works on Vector2, whose conversion gives z 0, so z
                                // is restored to -10.
                                transform.position = new Vector3(transform.position.x, transform.position.y, -10f);
                            }
                        }
                    }

                    if (!VariablesGlobales.arrastrandoitem)
                    {
                        // Left-button panning is off in these modes and while the display menu is
                        // open.
                        if (VariablesGlobales.mododejuego != 6 && VariablesGlobales.mododejuego != 9 && VariablesGlobales.mododejuego != 10 && VariablesGlobales.mododejuego != 16 && VariablesGlobales.mododejuego != 19 && VariablesGlobales.mododejuego != 27 && VariablesGlobales.mododejuego != 30 && !VariablesGlobales.menudisplayactivado)
                        {
                            if (Input.GetMouseButton(0))
                            {
                                float ratonx = Input.mousePosition.x;
                                float ratony = Input.mousePosition.y;
                                // Here mouseX and mouseY receive screen pixels, replacing the
                                // world coordinates stored at the top of Update.
                                VariablesGlobales.mouseX = ratonx;
                                VariablesGlobales.mouseY = ratony;
                                if (oldmousePositionx != 0 && oldmousePositiony != 0)// que no sea la primera vez que se pulsa el mouse
                                {
                                    // Pixel deltas from the previous frame, scaled by 0.15;
                                    // dragging left gives a positive speedx and moves the camera
                                    // right, so the scene follows the pointer.
                                    speedx = (oldmousePositionx - ratonx) * 0.15f;
                                    speedy = (oldmousePositiony - ratony) * 0.15f;

                                    // A move over 0.05, about a third of a pixel, pans; a pointer
                                    // held still spawns a plow object instead.
                                    if (Mathf.Abs(speedx) > 0.05f || Mathf.Abs(speedy) > 0.05f)
                                    {
                                        // Pan speed scales with zoom: only (MinToClamp - 1) * 0.8
                                        // is subtracted, so size 16 with MinToClamp 5 gives 12.8,
                                        // and the speed never drops below 6.
                                        float velocidadarrastre = Camera.main.orthographicSize - (MinToClamp - 1f) * 0.8f;
                                        if (velocidadarrastre < 6f)
                                        {
                                            velocidadarrastre = 6f;
                                        }
                                        // Pans only when the pointer is more than 150 px above the
                                        // screen bottom.
                                        if (ratony > 150f)
                                        {
                                            transform.Translate(new Vector3(speedx * Time.deltaTime * velocidadarrastre, speedy * Time.deltaTime * velocidadarrastre, 0f));
                                        }
                                    }
                                    else
                                    {
                                        CreaPlowenCursor();
                                    }

                                    // Accumulates drag deltas in the globals until the button is
                                    // released.
                                    VariablesGlobales.mousespeedX += speedx;
                                    VariablesGlobales.mousespeedY += speedy;
                                }
                                oldmousePositionx = ratonx;//guarda posición del ratón
                                oldmousePositiony = ratony;//guarda posición del ratón
                            }
                            // Release takes two frames: the first resets the stored position to
                            // the zero marker, the second clears the accumulated speeds.
                            if (!Input.GetMouseButton(0))
                            {
                                if (oldmousePositionx == 0 && oldmousePositiony == 0)
                                {
                                    VariablesGlobales.mousespeedX = 0;
                                    VariablesGlobales.mousespeedY = 0;
                                }
                                else
                                {
                                    oldmousePositionx = 0;//guarda posición del ratón
                                    oldmousePositiony = 0;//guarda posición del ratón
                                }
                            }
                        }

                    }
                    else
                    {
                        // While an item is dragged, holding the pointer within 30 px of a screen
                        // edge scrolls at half speed, size times 0.5 units per second.
                        speed = .5f;

                        if (Input.mousePosition.x < 30)
                        {
                            transform.Translate(new Vector3(-speed * Time.deltaTime * Camera.main.orthographicSize, 0f, 0f));

                        }
                        if (Input.mousePosition.x > Screen.width - 30)
                        {
                            transform.Translate(new Vector3(speed * Time.deltaTime * Camera.main.orthographicSize, 0f, 0f));

                        }
                        if (Input.mousePosition.y < 30)
                        {
                            transform.Translate(new Vector3(0f, -speed * Time.deltaTime * Camera.main.orthographicSize, 0f));

                        }

                        if (Input.mousePosition.y > Screen.height -30)
                        {
                            transform.Translate(new Vector3(0f,  speed * Time.deltaTime * Camera.main.orthographicSize, 0f));

                        }

                    }
                }

                // Applies to every default mode, including 29, after all panning.
                LimitaBordesCamara();

                break;
        }


    } // update

    /// <summary>
    /// Spawns a plow prefab from Resources at the pointer's world position with z 0. Comparing x
    /// with xplow stops a new one each frame while the pointer is still; a change in y alone spawns
    /// nothing.
    /// </summary>
    void CreaPlowenCursor()
    {
        if (positionmousex != xplow)
        {
            GameObject prefab = Instantiate(Resources.Load("plow")) as GameObject;
            prefab.transform.position = new Vector3(positionmousex, positionmousey, 0);

            xplow = positionmousex;
        }

    }
}
