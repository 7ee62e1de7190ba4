/*
 * Fills a five-line report panel whenever a global flag asks for it, then pays out that report's
 * prize. Start looks up every label, score dot and image under the PanelINFORMES hierarchy once.
 * Update checks VariablesGlobales.actualizamenuINFORME on every frame. When the flag is not -1,
 * Update clears it and rebuilds the panel from the global event type, texts and scores, using
 * PonePuntuacion to draw each row of dots. Each rebuild also advances global visit counters and
 * adds the prize money and points through moduloscomunes, so every request changes game state
 * exactly once.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
/// <summary>
/// Reads and writes only static state on VariablesGlobales and moduloscomunes. The panel therefore
/// has no input of its own: callers set the globals, including the event type, texts, scores and
/// prizes, and then set the flag.
/// </summary>
public class PanelINFORMES : MonoBehaviour
{
    /// <summary>
    /// Title label. It is set to TEXT538 on every refresh, whatever the event type.
    /// </summary>
    Text TITULO;
    Text linea1,linea2,linea3,linea4,linea5;
    /// <summary>
    /// Row 1 of score dots. Field corN is bound to the child named eN, and PonePuntuacion treats
    /// cor1 as the lowest dot and cor10 as the highest. Rows 2 to 5 below follow the same layout.
    /// </summary>
    SpriteRenderer linea1cor1, linea1cor2, linea1cor3, linea1cor4, linea1cor5, linea1cor6, linea1cor7, linea1cor8, linea1cor9, linea1cor10;
    SpriteRenderer linea2cor1, linea2cor2, linea2cor3, linea2cor4, linea2cor5, linea2cor6, linea2cor7, linea2cor8, linea2cor9, linea2cor10;
    SpriteRenderer linea3cor1, linea3cor2, linea3cor3, linea3cor4, linea3cor5, linea3cor6, linea3cor7, linea3cor8, linea3cor9, linea3cor10;
    SpriteRenderer linea4cor1, linea4cor2, linea4cor3, linea4cor4, linea4cor5, linea4cor6, linea4cor7, linea4cor8, linea4cor9, linea4cor10;
    SpriteRenderer linea5cor1, linea5cor2, linea5cor3, linea5cor4, linea5cor5, linea5cor6, linea5cor7, linea5cor8, linea5cor9, linea5cor10;
    /// <summary>
    /// Label for the points prize. It shows premiopuntosdeagrado through ToString on each refresh.
    /// </summary>
    Text puntitos;
    /// <summary>
    /// Label for the money prize. It shows premiodinero through ToString on each refresh.
    /// </summary>
    Text dinerito;
    /// <summary>
    /// Logo and photo frames. For types 1 and 2 the logo is set to null before anything else is
    /// chosen, so it stays empty unless a sprite is loaded afterwards.
    /// </summary>
    SpriteRenderer logito, fotito;
    static Dictionary<string, int> cz;
    float sepx=0.8f;
    /// <summary>
    /// Binds every field once by full hierarchy path. GameObject.Find returns only active objects,
    /// so a renamed, moved or inactive object here gives null, and GetComponent on it throws.
    /// Because Unity runs Start before the first Update, Update can use these fields without
    /// checks.
    /// </summary>
    void Start()
    {
        TITULO = GameObject.Find("PanelINFORMES/titulo").GetComponent<Text>();
        linea1 = GameObject.Find("PanelINFORMES/linea1").GetComponent<Text>();
        linea2 = GameObject.Find("PanelINFORMES/linea2").GetComponent<Text>();
        linea3 = GameObject.Find("PanelINFORMES/linea3").GetComponent<Text>();
        linea4 = GameObject.Find("PanelINFORMES/linea4").GetComponent<Text>();
        linea5 = GameObject.Find("PanelINFORMES/linea5").GetComponent<Text>();

        // Dots are children e1 to e10 of each row label. The field number must match the child
        // number, because PonePuntuacion lights dots from cor1 upward.
        linea1cor1 = GameObject.Find("PanelINFORMES/linea1/e1").GetComponent<SpriteRenderer>();
        linea1cor2= GameObject.Find("PanelINFORMES/linea1/e2").GetComponent<SpriteRenderer>();
        linea1cor3 = GameObject.Find("PanelINFORMES/linea1/e3").GetComponent<SpriteRenderer>();
        linea1cor4 = GameObject.Find("PanelINFORMES/linea1/e4").GetComponent<SpriteRenderer>();
        linea1cor5 = GameObject.Find("PanelINFORMES/linea1/e5").GetComponent<SpriteRenderer>();
        linea1cor6 = GameObject.Find("PanelINFORMES/linea1/e6").GetComponent<SpriteRenderer>();
        linea1cor7 = GameObject.Find("PanelINFORMES/linea1/e7").GetComponent<SpriteRenderer>();
        linea1cor8 = GameObject.Find("PanelINFORMES/linea1/e8").GetComponent<SpriteRenderer>();
        linea1cor9 = GameObject.Find("PanelINFORMES/linea1/e9").GetComponent<SpriteRenderer>();
        linea1cor10 = GameObject.Find("PanelINFORMES/linea1/e10").GetComponent<SpriteRenderer>();
        linea2cor1 = GameObject.Find("PanelINFORMES/linea2/e1").GetComponent<SpriteRenderer>();
        linea2cor2 = GameObject.Find("PanelINFORMES/linea2/e2").GetComponent<SpriteRenderer>();
        linea2cor3 = GameObject.Find("PanelINFORMES/linea2/e3").GetComponent<SpriteRenderer>();
        linea2cor4 = GameObject.Find("PanelINFORMES/linea2/e4").GetComponent<SpriteRenderer>();
        linea2cor5 = GameObject.Find("PanelINFORMES/linea2/e5").GetComponent<SpriteRenderer>();
        linea2cor6 = GameObject.Find("PanelINFORMES/linea2/e6").GetComponent<SpriteRenderer>();
        linea2cor7 = GameObject.Find("PanelINFORMES/linea2/e7").GetComponent<SpriteRenderer>();
        linea2cor8 = GameObject.Find("PanelINFORMES/linea2/e8").GetComponent<SpriteRenderer>();
        linea2cor9 = GameObject.Find("PanelINFORMES/linea2/e9").GetComponent<SpriteRenderer>();
        linea2cor10 = GameObject.Find("PanelINFORMES/linea2/e10").GetComponent<SpriteRenderer>();
        linea3cor1 = GameObject.Find("PanelINFORMES/linea3/e1").GetComponent<SpriteRenderer>();
        linea3cor2 = GameObject.Find("PanelINFORMES/linea3/e2").GetComponent<SpriteRenderer>();
        linea3cor3 = GameObject.Find("PanelINFORMES/linea3/e3").GetComponent<SpriteRenderer>();
        linea3cor4 = GameObject.Find("PanelINFORMES/linea3/e4").GetComponent<SpriteRenderer>();
        linea3cor5 = GameObject.Find("PanelINFORMES/linea3/e5").GetComponent<SpriteRenderer>();
        linea3cor6 = GameObject.Find("PanelINFORMES/linea3/e6").GetComponent<SpriteRenderer>();
        linea3cor7 = GameObject.Find("PanelINFORMES/linea3/e7").GetComponent<SpriteRenderer>();
        linea3cor8 = GameObject.Find("PanelINFORMES/linea3/e8").GetComponent<SpriteRenderer>();
        linea3cor9 = GameObject.Find("PanelINFORMES/linea3/e9").GetComponent<SpriteRenderer>();
        linea3cor10 = GameObject.Find("PanelINFORMES/linea3/e10").GetComponent<SpriteRenderer>();
        linea4cor1 = GameObject.Find("PanelINFORMES/linea4/e1").GetComponent<SpriteRenderer>();
        linea4cor2 = GameObject.Find("PanelINFORMES/linea4/e2").GetComponent<SpriteRenderer>();
        linea4cor3 = GameObject.Find("PanelINFORMES/linea4/e3").GetComponent<SpriteRenderer>();
        linea4cor4 = GameObject.Find("PanelINFORMES/linea4/e4").GetComponent<SpriteRenderer>();
        linea4cor5 = GameObject.Find("PanelINFORMES/linea4/e5").GetComponent<SpriteRenderer>();
        linea4cor6 = GameObject.Find("PanelINFORMES/linea4/e6").GetComponent<SpriteRenderer>();
        linea4cor7 = GameObject.Find("PanelINFORMES/linea4/e7").GetComponent<SpriteRenderer>();
        linea4cor8 = GameObject.Find("PanelINFORMES/linea4/e8").GetComponent<SpriteRenderer>();
        linea4cor9 = GameObject.Find("PanelINFORMES/linea4/e9").GetComponent<SpriteRenderer>();
        linea4cor10 = GameObject.Find("PanelINFORMES/linea4/e10").GetComponent<SpriteRenderer>();
        linea5cor1 = GameObject.Find("PanelINFORMES/linea5/e1").GetComponent<SpriteRenderer>();
        linea5cor2 = GameObject.Find("PanelINFORMES/linea5/e2").GetComponent<SpriteRenderer>();
        linea5cor3 = GameObject.Find("PanelINFORMES/linea5/e3").GetComponent<SpriteRenderer>();
        linea5cor4 = GameObject.Find("PanelINFORMES/linea5/e4").GetComponent<SpriteRenderer>();
        linea5cor5 = GameObject.Find("PanelINFORMES/linea5/e5").GetComponent<SpriteRenderer>();
        linea5cor6 = GameObject.Find("PanelINFORMES/linea5/e6").GetComponent<SpriteRenderer>();
        linea5cor7 = GameObject.Find("PanelINFORMES/linea5/e7").GetComponent<SpriteRenderer>();
        linea5cor8 = GameObject.Find("PanelINFORMES/linea5/e8").GetComponent<SpriteRenderer>();
        linea5cor9 = GameObject.Find("PanelINFORMES/linea5/e9").GetComponent<SpriteRenderer>();
        linea5cor10 = GameObject.Find("PanelINFORMES/linea5/e10").GetComponent<SpriteRenderer>();
        // The prize labels sit inside their own container objects, so their paths have three
        // levels.
        puntitos = GameObject.Find("PanelINFORMES/puntosdeagrado/puntos").GetComponent<Text>();
        dinerito = GameObject.Find("PanelINFORMES/billetes/dinerito").GetComponent<Text>();

        // The image renderers sit inside frame objects. Update replaces their sprites but never
        // moves or resizes them.
        logito = GameObject.Find("PanelINFORMES/marcologo/logo").GetComponent<SpriteRenderer>();
        fotito = GameObject.Find("PanelINFORMES/marcofoto/foto").GetComponent<SpriteRenderer>();
    }

    /// <summary>
    /// Polls once per frame and does work only when a report is pending. All reading and writing of
    /// game state for the report happens inside the flag check below.
    /// </summary>
    void Update()
    {
        // -1 means nothing is pending. Any other value, whatever it is, triggers one rebuild; the
        // value itself is not used.
        if (VariablesGlobales.actualizamenuINFORME != -1)
        {
            // Cleared before any work, so the rebuild and the payout run once per request even
            // though Update keeps running every frame.
            VariablesGlobales.actualizamenuINFORME = -1;

            // Handles types 0, 1 and 2. Any other value skips the whole switch: lines, dots, logo
            // and photo keep their previous content, but the title, prize labels and payout below
            // still run.
            switch (VariablesGlobales.tipopersonajeeventohoy)
            {
                // Type 0: the logo comes from the marcas table row for the current visit, with a
                // fixed head image.
                case 0:
                    // Column 0 of row VISITAS is used as a folder name and column 1 as a file
                    // name. They are joined as "folder/file" for Resources.Load, which searches
                    // Resources folders. VISITAS must be a valid row index of marcas at this
                    // point.
                    string ficheroatribucion = VariablesGlobales.marcas[VariablesGlobales.VISITAS, 0];
                    string ficheroatribucionimagen = VariablesGlobales.marcas[VariablesGlobales.VISITAS, 1];
                    // Resources.Load returns null when no sprite exists at that path, and the logo
                    // then shows nothing.
                    logito.sprite = Resources.Load<Sprite>(ficheroatribucion + "/" + ficheroatribucionimagen);
                    fotito.sprite = Resources.Load<Sprite>("cabeza2");
                    linea1.text = VariablesGlobales.TEXT681;
                    linea2.text = VariablesGlobales.TEXT682;
                    linea3.text = VariablesGlobales.TEXT687;
                    linea4.text = VariablesGlobales.TEXT683;
                    linea5.text = VariablesGlobales.TEXT685;
                    // Scores are drawn after the texts. The order of these five calls does not
                    // matter, because each call touches only its own row.
                    PonePuntuacion(1, VariablesGlobales.notalinea1);
                    PonePuntuacion(2, VariablesGlobales.notalinea2);
                    PonePuntuacion(3, VariablesGlobales.notalinea3);
                    PonePuntuacion(4, VariablesGlobales.notalinea4);
                    PonePuntuacion(5, VariablesGlobales.notalinea5);
                    // Advanced only after the row has been read, so the next type-0 report uses
                    // the next row. For example, if VISITAS is 3, this report reads row 3 and the
                    // next type-0 report reads row 4.
                    VariablesGlobales.VISITAS++;
                    break;
                
                // Type 1: no logo and a different fixed head image, with its own text layout.
                case 1:
                    logito.sprite = null;
                    fotito.sprite = Resources.Load<Sprite>("cabeza3");
                    linea1.text = VariablesGlobales.TEXT683;
                    linea2.text = VariablesGlobales.TEXT682;
                    linea3.text = VariablesGlobales.TEXT687;
                    linea4.text = VariablesGlobales.TEXT580;
                    linea5.text = VariablesGlobales.TEXT684;
                    PonePuntuacion(1, VariablesGlobales.notalinea1);
                    PonePuntuacion(2, VariablesGlobales.notalinea2);
                    PonePuntuacion(3, VariablesGlobales.notalinea3);
                    PonePuntuacion(4, VariablesGlobales.notalinea4);
                    PonePuntuacion(5, VariablesGlobales.notalinea5);
                    // Moves the next inspector visit 10 units later. The unit and the check that
                    // compares against it are handled elsewhere.
                    VariablesGlobales.PROXIMAVISITAINSPECTOR+=10;
                    break;

                // Type 2: the logo and photo are chosen by the name held in nombrecelebrity.
                case 2:
                    // Cleared before the name match, so a name not listed below leaves the logo
                    // empty. The photo is not cleared, so in that case it keeps whatever sprite
                    // the previous report loaded.
                    logito.sprite = null;
                    // Exact, case-sensitive comparison against four upper-case names. Each name
                    // loads a flag sprite for the logo and a head sprite for the photo.
                    switch (VariablesGlobales.nombrecelebrity)
                    {
                        case "DONALD TRUMP":
                            logito.sprite = Resources.Load<Sprite>("banderaUSA");
                            fotito.sprite = Resources.Load<Sprite>("cabezatrump");
                            break;
                        case "BARACK OBAMA":
                            logito.sprite = Resources.Load<Sprite>("banderaUSA");
                            fotito.sprite = Resources.Load<Sprite>("cabezaobama");
                            break;
                        case "VLADIMIR PUTIN":
                            logito.sprite = Resources.Load<Sprite>("banderaRUSIA");
                            fotito.sprite = Resources.Load<Sprite>("cabezaputtin");
                            break;
                        case "ANGELA MERKEL":
                            logito.sprite = Resources.Load<Sprite>("banderaALEMANIA");
                            fotito.sprite = Resources.Load<Sprite>("cabezamerkel");
                            break;
                    }
                    linea1.text = VariablesGlobales.TEXT686;
                    linea2.text = VariablesGlobales.TEXT682;
                    linea3.text = VariablesGlobales.TEXT687;
                    linea4.text = VariablesGlobales.TEXT683;
                    linea5.text = VariablesGlobales.TEXT684;
                    PonePuntuacion(1, VariablesGlobales.notalinea1);
                    PonePuntuacion(2, VariablesGlobales.notalinea2);
                    PonePuntuacion(3, VariablesGlobales.notalinea3);
                    PonePuntuacion(4, VariablesGlobales.notalinea4);
                    PonePuntuacion(5, VariablesGlobales.notalinea5);
                    // Moves the next celebrity visit 10 units later, in the same way as the
                    // inspector counter in type 1.
                    VariablesGlobales.PROXIMAVISITACELEBRITY += 10;
                    // Cycles through the available celebrities. For example, if
                    // VISITASCELEBRITIESEXISTENTES is 4, the counter goes from 4 to 5, which is
                    // greater than 4, so it resets to 1. If it starts in that range, it stays
                    // within 1 to 4.
                    VariablesGlobales.VISITASCELEBRITIES++;
                    if (VariablesGlobales.VISITASCELEBRITIES>VariablesGlobales.VISITASCELEBRITIESEXISTENTES)
                    {
                        VariablesGlobales.VISITASCELEBRITIES = 1;
                    }
                    break;
            }

            // Shared tail: runs for every handled request, including types that matched no case.
            TITULO.text = VariablesGlobales.TEXT538;
            // The labels show the prize values as they stand now. These same values are paid out
            // below.
            puntitos.text = VariablesGlobales.premiopuntosdeagrado.ToString();
            dinerito.text=VariablesGlobales.premiodinero.ToString();
            // Pays out the money and points through moduloscomunes. Because the flag was cleared
            // first, the prize is added once per request.
            moduloscomunes.SumaDinero(VariablesGlobales.premiodinero);
            moduloscomunes.SumaPuntosdeAgrado(VariablesGlobales.premiopuntosdeagrado);
            // The daily tally grows by the same points prize, so two reports on one day add it
            // twice.
            VariablesGlobales.PuntosPositivosDiarios+=  VariablesGlobales.premiopuntosdeagrado;
        }
    }

    /// <summary>
    /// Draws one row of ten dots as a bar: dot k is lit when the score is greater than k-1, and
    /// every other dot is dimmed. For example, a score of 7 lights e1 to e7 and dims e8 to e10.
    /// Every dot in the row is set on each call, so nothing is left over from an earlier score.
    /// </summary>
    void PonePuntuacion(int linea, int puntuacion)
    {
        // linea selects the row, from 1 to 5. Any other value matches no case, and no dot changes.
        switch (linea)
        {
            // Row 1, filled from notalinea1. Dots are checked from the top (e10) down to the
            // bottom (e1), but each check is independent, so the order has no effect.
            case 1:
                //PUNTO 9-10
                if (puntuacion > 9)
                {
                    // A score of 10 or more lights the top dot, so any value above 10 looks the
                    // same as 10.
                    linea1cor10.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    // A dimmed dot stays white at alpha 0.2, so the empty slot is still faintly
                    // visible rather than hidden.
                    linea1cor10.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 8-10
                if (puntuacion > 8)
                {
                    linea1cor9.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea1cor9.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 7-10
                if (puntuacion > 7)
                {
                    linea1cor8.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea1cor8.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 6-10
                if (puntuacion > 6)
                {
                    linea1cor7.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea1cor7.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 5-10
                if (puntuacion > 5)
                {
                    linea1cor6.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea1cor6.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 4-10
                if (puntuacion > 4)
                {
                    // A score of 5 lights this dot and the four below it, which is half the bar.
                    linea1cor5.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea1cor5.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 3-10
                if (puntuacion > 3)
                {
                    linea1cor4.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea1cor4.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 2-10
                if (puntuacion > 2)
                {
                    linea1cor3.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea1cor3.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 1-10
                if (puntuacion > 1)
                {
                    linea1cor2.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea1cor2.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 0-10
                if (puntuacion > 0)
                {
                    // The lowest dot is lit for any positive score. A score of 0 or less dims all
                    // ten dots in the row.
                    linea1cor1.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea1cor1.color = new Color(255, 255, 255, 0.2f);
                }
                break;
            // Row 2, filled from notalinea2, with the same thresholds as row 1 but using the
            // linea2 dots.
            case 2:
                //PUNTO 9-10
                if (puntuacion > 9)
                {
                    // As in row 1, scores of 10 or more all give a full bar.
                    linea2cor10.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea2cor10.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 8-10
                if (puntuacion > 8)
                {
                    linea2cor9.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea2cor9.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 7-10
                if (puntuacion > 7)
                {
                    linea2cor8.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea2cor8.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 6-10
                if (puntuacion > 6)
                {
                    linea2cor7.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea2cor7.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 5-10
                if (puntuacion > 5)
                {
                    linea2cor6.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea2cor6.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 4-10
                if (puntuacion > 4)
                {
                    // A score of exactly 4 fails this check, so this dot is dimmed while the four
                    // below it are lit.
                    linea2cor5.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea2cor5.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 3-10
                if (puntuacion > 3)
                {
                    linea2cor4.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea2cor4.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 2-10
                if (puntuacion > 2)
                {
                    linea2cor3.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea2cor3.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 1-10
                if (puntuacion > 1)
                {
                    linea2cor2.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea2cor2.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 0-10
                if (puntuacion > 0)
                {
                    // Any positive score lights at least this dot. A score of 1 shows exactly one
                    // lit dot.
                    linea2cor1.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea2cor1.color = new Color(255, 255, 255, 0.2f);
                }
                break;
            // Row 3, filled from notalinea3, using the linea3 dots with the same thresholds.
            case 3:
                //PUNTO 9-10
                if (puntuacion > 9)
                {
                    linea3cor10.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea3cor10.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 8-10
                if (puntuacion > 8)
                {
                    linea3cor9.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea3cor9.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 7-10
                if (puntuacion > 7)
                {
                    linea3cor8.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea3cor8.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 6-10
                if (puntuacion > 6)
                {
                    linea3cor7.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea3cor7.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 5-10
                if (puntuacion > 5)
                {
                    linea3cor6.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea3cor6.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 4-10
                if (puntuacion > 4)
                {
                    // A score of 5 or more lights this dot. A score of 4 stops one dot below it.
                    linea3cor5.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea3cor5.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 3-10
                if (puntuacion > 3)
                {
                    linea3cor4.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea3cor4.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 2-10
                if (puntuacion > 2)
                {
                    linea3cor3.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea3cor3.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 1-10
                if (puntuacion > 1)
                {
                    linea3cor2.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea3cor2.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 0-10
                if (puntuacion > 0)
                {
                    // Dimmed for scores of 0 or less, which leaves row 3 fully dimmed.
                    linea3cor1.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea3cor1.color = new Color(255, 255, 255, 0.2f);
                }
                break;
            // Row 4, filled from notalinea4. Its label text changes with the event type, but the
            // dot logic does not.
            case 4:
                //PUNTO 9-10
                if (puntuacion > 9)
                {
                    linea4cor10.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea4cor10.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 8-10
                if (puntuacion > 8)
                {
                    linea4cor9.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea4cor9.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 7-10
                if (puntuacion > 7)
                {
                    linea4cor8.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea4cor8.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 6-10
                if (puntuacion > 6)
                {
                    linea4cor7.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea4cor7.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 5-10
                if (puntuacion > 5)
                {
                    linea4cor6.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea4cor6.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 4-10
                if (puntuacion > 4)
                {
                    // The midpoint dot of row 4 is lit once the score reaches 5.
                    linea4cor5.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea4cor5.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 3-10
                if (puntuacion > 3)
                {
                    linea4cor4.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea4cor4.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 2-10
                if (puntuacion > 2)
                {
                    linea4cor3.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea4cor3.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 1-10
                if (puntuacion > 1)
                {
                    linea4cor2.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea4cor2.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 0-10
                if (puntuacion > 0)
                {
                    // The bottom dot of row 4 is lit for any positive score.
                    linea4cor1.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea4cor1.color = new Color(255, 255, 255, 0.2f);
                }
                break;
            // Row 5, filled from notalinea5. It is the last row, and its dots must exist under
            // linea5 for Start to bind them.
            case 5:
                //PUNTO 9-10
                if (puntuacion > 9)
                {
                    linea5cor10.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea5cor10.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 8-10
                if (puntuacion > 8)
                {
                    linea5cor9.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea5cor9.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 7-10
                if (puntuacion > 7)
                {
                    linea5cor8.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea5cor8.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 6-10
                if (puntuacion > 6)
                {
                    linea5cor7.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea5cor7.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 5-10
                if (puntuacion > 5)
                {
                    linea5cor6.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea5cor6.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 4-10
                if (puntuacion > 4)
                {
                    // A score of 5 or more lights this dot, matching the midpoint in the other
                    // rows.
                    linea5cor5.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea5cor5.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 3-10
                if (puntuacion > 3)
                {
                    linea5cor4.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea5cor4.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 2-10
                if (puntuacion > 2)
                {
                    linea5cor3.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea5cor3.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 1-10
                if (puntuacion > 1)
                {
                    linea5cor2.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea5cor2.color = new Color(255, 255, 255, 0.2f);
                }
                //PUNTO 0-10
                if (puntuacion > 0)
                {
                    // Dimmed only for scores of 0 or less. Negative scores look the same as 0.
                    linea5cor1.color = new Color(255, 255, 255, 255);
                }
                else
                {
                    linea5cor1.color = new Color(255, 255, 255, 0.2f);
                }
                // After the row is drawn, PonePuntuacion returns with no result. Update relies
                // only on these color changes.
                break;

        }

    }
}
