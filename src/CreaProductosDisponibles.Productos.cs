/*
 * Fills the shared VariablesGlobales.productos table with the product catalogue, one row per
 * CreaProducto call, with every value stored as a string. CreaProductos resets the numeroproducto
 * counter to zero and then makes 211 calls in a fixed order. CreaProducto writes the 19 columns of
 * the current row and then advances the counter, so a product's row index is its position in the
 * call sequence. Brand blocks follow one another with brand numbers 0 to 39 in the order they
 * appear. Calling CreaProductos again rewrites the same rows instead of appending new ones.
 */
using UnityEngine;

// Catalogo de productos de cada marca: una linea por producto (imagenes bajo la carpeta de la marca)
public partial class CreaProductosDisponibles : MonoBehaviour {

    /// <summary>
    /// Writes rows 0 to 210 and touches no other row, so anything else in the table keeps the
    /// values it already had. Code that reads productos sees the catalogue only after this has run.
    /// </summary>
    public void CreaProductos() {
        // Without this reset, a second call would start at row 211 and write on past the
        // catalogue. With it, a repeat call rewrites rows 0 to 210 with the same values.
        numeroproducto = 0;
        // PIGGY PRINCESS
        CreaProducto("PIGGY PRINCESS CAMISA", "piggyprincess_1_1", 1, 1, 14, 173, 244, 59, 0, "LOGOpiggyprincess", "piggyprincess_1_1B", 130, 201, 16, "piggyprincess_1_1C", 87, 158, 229, 0);
        // Row 1. The price of 15 is one more than row 0's 14. In this block the clothing price
        // rises by one per tipo, from 14 to 20. The first red of 6 is 173 + 89 - 256: across these
        // rows, red moves by 89 mod 256 from one row to the next.
        CreaProducto("PIGGY PRINCESS VESTIDO", "piggyprincess_1_2", 1, 2, 15, 6, 77, 148, 0, "LOGOpiggyprincess", "piggyprincess_1_2B", 219, 34, 105, "piggyprincess_1_2C", 176, 247, 62, 0);
        // Row 2. Red 95 = 6 + 89. The second colour (52, 123, 194) is the first minus 43 in each
        // component, with no wrap needed.
        CreaProducto("PIGGY PRINCESS CHAQUETA", "piggyprincess_1_3", 1, 3, 16, 95, 166, 237, 0, "LOGOpiggyprincess", "piggyprincess_1_3B", 52, 123, 194, "piggyprincess_1_3C", 9, 80, 151, 0);
        CreaProducto("PIGGY PRINCESS PANTALON", "piggyprincess_1_4", 1, 4, 17, 184, 255, 70, 0, "LOGOpiggyprincess", "piggyprincess_1_4B", 141, 212, 27, "piggyprincess_1_4C", 98, 169, 240, 0);
        // Row 4. Wrapping shows in both directions here. The second red is 17 - 43 + 256 = 230,
        // and the third green falls from 45 to 2.
        CreaProducto("PIGGY PRINCESS FALDA", "piggyprincess_1_5", 1, 5, 18, 17, 88, 159, 0, "LOGOpiggyprincess", "piggyprincess_1_5B", 230, 45, 116, "piggyprincess_1_5C", 187, 2, 73, 0);
        CreaProducto("PIGGY PRINCESS CORBATA", "piggyprincess_1_6", 1, 6, 19, 106, 177, 248, 0, "LOGOpiggyprincess", "piggyprincess_1_6B", 63, 134, 205, "piggyprincess_1_6C", 20, 91, 162, 0);
        // Row 6, the last row of brand 0. The counter stands at 7 when the next call starts brand
        // 1.
        CreaProducto("PIGGY PRINCESS JERSEY", "piggyprincess_1_7", 1, 7, 20, 195, 10, 81, 0, "LOGOpiggyprincess", "piggyprincess_1_7B", 152, 223, 38, "piggyprincess_1_7C", 109, 180, 251, 0);
        // ARNAMI
        CreaProducto("ARNAMI CAMISA", "arnami_1_1", 1, 1, 15, 220, 35, 106, 1, "LOGOarnami", "arnami_1_1B", 177, 248, 63, "arnami_1_1C", 134, 205, 20, 0);
        // Row 8. The second red of 10 wraps to 223 for the third colour (10 - 43 + 256).
        CreaProducto("ARNAMI VESTIDO", "arnami_1_2", 1, 2, 16, 53, 124, 195, 1, "LOGOarnami", "arnami_1_2B", 10, 81, 152, "arnami_1_2C", 223, 38, 109, 0);
        CreaProducto("ARNAMI CHAQUETA", "arnami_1_3", 1, 3, 17, 142, 213, 28, 1, "LOGOarnami", "arnami_1_3B", 99, 170, 241, "arnami_1_3C", 56, 127, 198, 0);
        CreaProducto("ARNAMI PANTALON", "arnami_1_4", 1, 4, 18, 231, 46, 117, 1, "LOGOarnami", "arnami_1_4B", 188, 3, 74, "arnami_1_4C", 145, 216, 31, 0);
        CreaProducto("ARNAMI FALDA", "arnami_1_5", 1, 5, 19, 64, 135, 206, 1, "LOGOarnami", "arnami_1_5B", 21, 92, 163, "arnami_1_5C", 234, 49, 120, 0);
        CreaProducto("ARNAMI CORBATA", "arnami_1_6", 1, 6, 20, 153, 224, 39, 1, "LOGOarnami", "arnami_1_6B", 110, 181, 252, "arnami_1_6C", 67, 138, 209, 0);
        CreaProducto("ARNAMI JERSEY", "arnami_1_7", 1, 7, 21, 242, 57, 128, 1, "LOGOarnami", "arnami_1_7B", 199, 14, 85, "arnami_1_7C", 156, 227, 42, 0);
        // Category 2 products stay inside the same brand block, after the clothes, as rows 14 and
        // 15. Their prices of 31 and 32 are unrelated to the clothing prices.
        CreaProducto("ARNAMI ZAPATO", "arnami_2_1", 2, 1, 31, 233, 48, 119, 1, "LOGOarnami", "arnami_2_1B", 190, 5, 76, "arnami_2_1C", 147, 218, 33, 0);
        CreaProducto("ARNAMI BOTA", "arnami_2_2", 2, 2, 32, 66, 137, 208, 1, "LOGOarnami", "arnami_2_2B", 23, 94, 165, "arnami_2_2C", 236, 51, 122, 0);
        // BANGO
        CreaProducto("BANGO CAMISA", "bango_1_1", 1, 1, 16, 11, 82, 153, 2, "LOGObango", "bango_1_1B", 224, 39, 110, "bango_1_1C", 181, 252, 67, 0);
        CreaProducto("BANGO VESTIDO", "bango_1_2", 1, 2, 17, 100, 171, 242, 2, "LOGObango", "bango_1_2B", 57, 128, 199, "bango_1_2C", 14, 85, 156, 0);
        CreaProducto("BANGO CHAQUETA", "bango_1_3", 1, 3, 18, 189, 4, 75, 2, "LOGObango", "bango_1_3B", 146, 217, 32, "bango_1_3C", 103, 174, 245, 0);
        CreaProducto("BANGO PANTALON", "bango_1_4", 1, 4, 19, 22, 93, 164, 2, "LOGObango", "bango_1_4B", 235, 50, 121, "bango_1_4C", 192, 7, 78, 0);
        CreaProducto("BANGO FALDA", "bango_1_5", 1, 5, 20, 111, 182, 253, 2, "LOGObango", "bango_1_5B", 68, 139, 210, "bango_1_5C", 25, 96, 167, 0);
        // The third colour's blue comes out at exactly 0 (43 - 43). Zero is stored as "0" like any
        // other component.
        CreaProducto("BANGO CORBATA", "bango_1_6", 1, 6, 21, 200, 15, 86, 2, "LOGObango", "bango_1_6B", 157, 228, 43, "bango_1_6C", 114, 185, 0, 0);
        CreaProducto("BANGO JERSEY", "bango_1_7", 1, 7, 22, 33, 104, 175, 2, "LOGObango", "bango_1_7B", 246, 61, 132, "bango_1_7C", 203, 18, 89, 0);
        // CALSIS TLEIN
        CreaProducto("CALSIS TLEIN CAMISA", "calvistlein_1_1", 1, 1, 17, 58, 129, 200, 3, "LOGOcalvistlein", "calvistlein_1_1B", 15, 86, 157, "calvistlein_1_1C", 228, 43, 114, 0);
        CreaProducto("CALSIS TLEIN VESTIDO", "calvistlein_1_2", 1, 2, 18, 147, 218, 33, 3, "LOGOcalvistlein", "calvistlein_1_2B", 104, 175, 246, "calvistlein_1_2C", 61, 132, 203, 0);
        CreaProducto("CALSIS TLEIN CHAQUETA", "calvistlein_1_3", 1, 3, 19, 236, 51, 122, 3, "LOGOcalvistlein", "calvistlein_1_3B", 193, 8, 79, "calvistlein_1_3C", 150, 221, 36, 0);
        CreaProducto("CALSIS TLEIN PANTALON", "calvistlein_1_4", 1, 4, 20, 69, 140, 211, 3, "LOGOcalvistlein", "calvistlein_1_4B", 26, 97, 168, "calvistlein_1_4C", 239, 54, 125, 0);
        CreaProducto("CALSIS TLEIN FALDA", "calvistlein_1_5", 1, 5, 21, 158, 229, 44, 3, "LOGOcalvistlein", "calvistlein_1_5B", 115, 186, 1, "calvistlein_1_5C", 72, 143, 214, 0);
        CreaProducto("CALSIS TLEIN CORBATA", "calvistlein_1_6", 1, 6, 22, 247, 62, 133, 3, "LOGOcalvistlein", "calvistlein_1_6B", 204, 19, 90, "calvistlein_1_6C", 161, 232, 47, 0);
        CreaProducto("CALSIS TLEIN JERSEY", "calvistlein_1_7", 1, 7, 23, 80, 151, 222, 3, "LOGOcalvistlein", "calvistlein_1_7B", 37, 108, 179, "calvistlein_1_7C", 250, 65, 136, 0);
        // CHAPEL
        CreaProducto("CHAPEL CAMISA", "chapel_1_1", 1, 1, 19, 105, 176, 247, 4, "LOGOchapel", "chapel_1_1B", 62, 133, 204, "chapel_1_1C", 19, 90, 161, 0);
        CreaProducto("CHAPEL VESTIDO", "chapel_1_2", 1, 2, 20, 194, 9, 80, 4, "LOGOchapel", "chapel_1_2B", 151, 222, 37, "chapel_1_2C", 108, 179, 250, 0);
        CreaProducto("CHAPEL CHAQUETA", "chapel_1_3", 1, 3, 21, 27, 98, 169, 4, "LOGOchapel", "chapel_1_3B", 240, 55, 126, "chapel_1_3C", 197, 12, 83, 0);
        CreaProducto("CHAPEL PANTALON", "chapel_1_4", 1, 4, 22, 116, 187, 2, 4, "LOGOchapel", "chapel_1_4B", 73, 144, 215, "chapel_1_4C", 30, 101, 172, 0);
        CreaProducto("CHAPEL FALDA", "chapel_1_5", 1, 5, 23, 205, 20, 91, 4, "LOGOchapel", "chapel_1_5B", 162, 233, 48, "chapel_1_5C", 119, 190, 5, 0);
        CreaProducto("CHAPEL CORBATA", "chapel_1_6", 1, 6, 24, 38, 109, 180, 4, "LOGOchapel", "chapel_1_6B", 251, 66, 137, "chapel_1_6C", 208, 23, 94, 0);
        CreaProducto("CHAPEL JERSEY", "chapel_1_7", 1, 7, 25, 127, 198, 13, 4, "LOGOchapel", "chapel_1_7B", 84, 155, 226, "chapel_1_7C", 41, 112, 183, 0);
        // CUCHI
        CreaProducto("CUCHI CAMISA", "cuchi_1_1", 1, 1, 20, 152, 223, 38, 5, "LOGOcuchi", "cuchi_1_1B", 109, 180, 251, "cuchi_1_1C", 66, 137, 208, 0);
        CreaProducto("CUCHI VESTIDO", "cuchi_1_2", 1, 2, 21, 241, 56, 127, 5, "LOGOcuchi", "cuchi_1_2B", 198, 13, 84, "cuchi_1_2C", 155, 226, 41, 0);
        CreaProducto("CUCHI CHAQUETA", "cuchi_1_3", 1, 3, 22, 74, 145, 216, 5, "LOGOcuchi", "cuchi_1_3B", 31, 102, 173, "cuchi_1_3C", 244, 59, 130, 0);
        CreaProducto("CUCHI PANTALON", "cuchi_1_4", 1, 4, 23, 163, 234, 49, 5, "LOGOcuchi", "cuchi_1_4B", 120, 191, 6, "cuchi_1_4C", 77, 148, 219, 0);
        CreaProducto("CUCHI FALDA", "cuchi_1_5", 1, 5, 24, 252, 67, 138, 5, "LOGOcuchi", "cuchi_1_5B", 209, 24, 95, "cuchi_1_5C", 166, 237, 52, 0);
        CreaProducto("CUCHI CORBATA", "cuchi_1_6", 1, 6, 25, 85, 156, 227, 5, "LOGOcuchi", "cuchi_1_6B", 42, 113, 184, "cuchi_1_6C", 255, 70, 141, 0);
        CreaProducto("CUCHI JERSEY", "cuchi_1_7", 1, 7, 26, 174, 245, 60, 5, "LOGOcuchi", "cuchi_1_7B", 131, 202, 17, "cuchi_1_7C", 88, 159, 230, 0);
        // Row 44, the first category 2 row of brand 5, priced 41. The bota row after it is priced
        // 42.
        CreaProducto("CUCHI ZAPATO", "cuchi_2_1", 2, 1, 41, 165, 236, 51, 5, "LOGOcuchi", "cuchi_2_1B", 122, 193, 8, "cuchi_2_1C", 79, 150, 221, 0);
        CreaProducto("CUCHI BOTA", "cuchi_2_2", 2, 2, 42, 254, 69, 140, 5, "LOGOcuchi", "cuchi_2_2B", 211, 26, 97, "cuchi_2_2C", 168, 239, 54, 0);
        // LAGOSTE
        CreaProducto("LAGOSTE CAMISA", "lagoste_1_1", 1, 1, 21, 199, 14, 85, 6, "LOGOlagoste", "lagoste_1_1B", 156, 227, 42, "lagoste_1_1C", 113, 184, 255, 0);
        CreaProducto("LAGOSTE VESTIDO", "lagoste_1_2", 1, 2, 22, 32, 103, 174, 6, "LOGOlagoste", "lagoste_1_2B", 245, 60, 131, "lagoste_1_2C", 202, 17, 88, 0);
        CreaProducto("LAGOSTE CHAQUETA", "lagoste_1_3", 1, 3, 23, 121, 192, 7, 6, "LOGOlagoste", "lagoste_1_3B", 78, 149, 220, "lagoste_1_3C", 35, 106, 177, 0);
        CreaProducto("LAGOSTE PANTALON", "lagoste_1_4", 1, 4, 24, 210, 25, 96, 6, "LOGOlagoste", "lagoste_1_4B", 167, 238, 53, "lagoste_1_4C", 124, 195, 10, 0);
        // The second colour's red is 0 here (43 - 43). The third colour's red then wraps to 213.
        CreaProducto("LAGOSTE FALDA", "lagoste_1_5", 1, 5, 25, 43, 114, 185, 6, "LOGOlagoste", "lagoste_1_5B", 0, 71, 142, "lagoste_1_5C", 213, 28, 99, 0);
        CreaProducto("LAGOSTE CORBATA", "lagoste_1_6", 1, 6, 26, 132, 203, 18, 6, "LOGOlagoste", "lagoste_1_6B", 89, 160, 231, "lagoste_1_6C", 46, 117, 188, 0);
        CreaProducto("LAGOSTE JERSEY", "lagoste_1_7", 1, 7, 27, 221, 36, 107, 6, "LOGOlagoste", "lagoste_1_7B", 178, 249, 64, "lagoste_1_7C", 135, 206, 21, 0);
        CreaProducto("LAGOSTE ZAPATO", "lagoste_2_1", 2, 1, 43, 212, 27, 98, 6, "LOGOlagoste", "lagoste_2_1B", 169, 240, 55, "lagoste_2_1C", 126, 197, 12, 0);
        CreaProducto("LAGOSTE BOTA", "lagoste_2_2", 2, 2, 44, 45, 116, 187, 6, "LOGOlagoste", "lagoste_2_2B", 2, 73, 144, "lagoste_2_2C", 215, 30, 101, 0);
        // ROLLISTER
        CreaProducto("ROLLISTER CAMISA", "rollister_1_1", 1, 1, 22, 246, 61, 132, 7, "LOGOrollister", "rollister_1_1B", 203, 18, 89, "rollister_1_1C", 160, 231, 46, 0);
        CreaProducto("ROLLISTER VESTIDO", "rollister_1_2", 1, 2, 23, 79, 150, 221, 7, "LOGOrollister", "rollister_1_2B", 36, 107, 178, "rollister_1_2C", 249, 64, 135, 0);
        CreaProducto("ROLLISTER CHAQUETA", "rollister_1_3", 1, 3, 24, 168, 239, 54, 7, "LOGOrollister", "rollister_1_3B", 125, 196, 11, "rollister_1_3C", 82, 153, 224, 0);
        CreaProducto("ROLLISTER PANTALON", "rollister_1_4", 1, 4, 25, 1, 72, 143, 7, "LOGOrollister", "rollister_1_4B", 214, 29, 100, "rollister_1_4C", 171, 242, 57, 0);
        CreaProducto("ROLLISTER FALDA", "rollister_1_5", 1, 5, 26, 90, 161, 232, 7, "LOGOrollister", "rollister_1_5B", 47, 118, 189, "rollister_1_5C", 4, 75, 146, 0);
        CreaProducto("ROLLISTER CORBATA", "rollister_1_6", 1, 6, 27, 179, 250, 65, 7, "LOGOrollister", "rollister_1_6B", 136, 207, 22, "rollister_1_6C", 93, 164, 235, 0);
        CreaProducto("ROLLISTER JERSEY", "rollister_1_7", 1, 7, 28, 12, 83, 154, 7, "LOGOrollister", "rollister_1_7B", 225, 40, 111, "rollister_1_7C", 182, 253, 68, 0);
        // LUIS BUITRON
        CreaProducto("LUIS BUITRON ZAPATO", "luisbuitron_2_1", 2, 1, 38, 50, 121, 192, 8, "LOGOluisbuitron", "luisbuitron_2_1B", 7, 78, 149, "luisbuitron_2_1C", 220, 35, 106, 0);
        CreaProducto("LUIS BUITRON BOTA", "luisbuitron_2_2", 2, 2, 39, 139, 210, 25, 8, "LOGOluisbuitron", "luisbuitron_2_2B", 96, 167, 238, "luisbuitron_2_2C", 53, 124, 195, 0);
        // Row 64. This is the first category 1 row of brand 8, and its price of 19 restarts below
        // the 38 and 39 of the rows just written.
        CreaProducto("LUIS BUITRON CAMISA", "luisbuitron_1_1", 1, 1, 19, 37, 108, 179, 8, "LOGOluisbuitron", "luisbuitron_1_1B", 250, 65, 136, "luisbuitron_1_1C", 207, 22, 93, 0);
        CreaProducto("LUIS BUITRON VESTIDO", "luisbuitron_1_2", 1, 2, 20, 126, 197, 12, 8, "LOGOluisbuitron", "luisbuitron_1_2B", 83, 154, 225, "luisbuitron_1_2C", 40, 111, 182, 0);
        CreaProducto("LUIS BUITRON CHAQUETA", "luisbuitron_1_3", 1, 3, 21, 215, 30, 101, 8, "LOGOluisbuitron", "luisbuitron_1_3B", 172, 243, 58, "luisbuitron_1_3C", 129, 200, 15, 0);
        CreaProducto("LUIS BUITRON PANTALON", "luisbuitron_1_4", 1, 4, 22, 48, 119, 190, 8, "LOGOluisbuitron", "luisbuitron_1_4B", 5, 76, 147, "luisbuitron_1_4C", 218, 33, 104, 0);
        CreaProducto("LUIS BUITRON FALDA", "luisbuitron_1_5", 1, 5, 23, 137, 208, 23, 8, "LOGOluisbuitron", "luisbuitron_1_5B", 94, 165, 236, "luisbuitron_1_5C", 51, 122, 193, 0);
        CreaProducto("LUIS BUITRON CORBATA", "luisbuitron_1_6", 1, 6, 24, 226, 41, 112, 8, "LOGOluisbuitron", "luisbuitron_1_6B", 183, 254, 69, "luisbuitron_1_6C", 140, 211, 26, 0);
        CreaProducto("LUIS BUITRON JERSEY", "luisbuitron_1_7", 1, 7, 25, 59, 130, 201, 8, "LOGOluisbuitron", "luisbuitron_1_7B", 16, 87, 158, "luisbuitron_1_7C", 229, 44, 115, 0);
        // MCKREEN
        CreaProducto("MCKREEN ZAPATO", "mckreen_2_1", 2, 1, 46, 97, 168, 239, 9, "LOGOmckreen", "mckreen_2_1B", 54, 125, 196, "mckreen_2_1C", 11, 82, 153, 0);
        CreaProducto("MCKREEN BOTA", "mckreen_2_2", 2, 2, 47, 186, 1, 72, 9, "LOGOmckreen", "mckreen_2_2B", 143, 214, 29, "mckreen_2_2C", 100, 171, 242, 0);
        // BURT GUETMAN
        CreaProducto("BURT GUETMAN ZAPATO", "burtguetman_2_1", 2, 1, 48, 144, 215, 30, 10, "LOGOburtguetman", "burtguetman_2_1B", 101, 172, 243, "burtguetman_2_1C", 58, 129, 200, 0);
        CreaProducto("BURT GUETMAN BOTA", "burtguetman_2_2", 2, 2, 49, 233, 48, 119, 10, "LOGOburtguetman", "burtguetman_2_2B", 190, 5, 76, "burtguetman_2_2C", 147, 218, 33, 0);
        // MOMICH
        CreaProducto("MOMICH ZAPATO", "momich_2_1", 2, 1, 33, 191, 6, 77, 11, "LOGOmomich", "momich_2_1B", 148, 219, 34, "momich_2_1C", 105, 176, 247, 0);
        CreaProducto("MOMICH BOTA", "momich_2_2", 2, 2, 34, 24, 95, 166, 11, "LOGOmomich", "momich_2_2B", 237, 52, 123, "momich_2_2C", 194, 9, 80, 0);
        // MIKE
        CreaProducto("MIKE ZAPATO", "mike_2_1", 2, 1, 36, 238, 53, 124, 12, "LOGOmike", "mike_2_1B", 195, 10, 81, "mike_2_1C", 152, 223, 38, 0);
        CreaProducto("MIKE BOTA", "mike_2_2", 2, 2, 37, 71, 142, 213, 12, "LOGOmike", "mike_2_2B", 28, 99, 170, "mike_2_2C", 241, 56, 127, 0);
        // Row 79 starts category 7. Prices run from 26 to 33, one step per tipo, and red again
        // moves by 89: 47, 136, 225, 58.
        CreaProducto("MIKE CAMISETA TECNICA", "mike_7_1", 7, 1, 26, 47, 118, 189, 12, "LOGOmike", "mike_7_1B", 4, 75, 146, "mike_7_1C", 217, 32, 103, 0);
        CreaProducto("MIKE CHANDAL", "mike_7_2", 7, 2, 27, 136, 207, 22, 12, "LOGOmike", "mike_7_2B", 93, 164, 235, "mike_7_2C", 50, 121, 192, 0);
        CreaProducto("MIKE MALLAS", "mike_7_3", 7, 3, 28, 225, 40, 111, 12, "LOGOmike", "mike_7_3B", 182, 253, 68, "mike_7_3C", 139, 210, 25, 0);
        // Row 82. These three colours (58, 129, 200) repeat those of row 23. Only the name, images
        // and price tell the two rows apart.
        CreaProducto("MIKE BALON", "mike_7_4", 7, 4, 29, 58, 129, 200, 12, "LOGOmike", "mike_7_4B", 15, 86, 157, "mike_7_4C", 228, 43, 114, 0);
        CreaProducto("MIKE RAQUETA", "mike_7_5", 7, 5, 30, 147, 218, 33, 12, "LOGOmike", "mike_7_5B", 104, 175, 246, "mike_7_5C", 61, 132, 203, 0);
        CreaProducto("MIKE BOTAS DE FUTBOL", "mike_7_6", 7, 6, 31, 236, 51, 122, 12, "LOGOmike", "mike_7_6B", 193, 8, 79, "mike_7_6C", 150, 221, 36, 0);
        CreaProducto("MIKE PESAS", "mike_7_7", 7, 7, 32, 69, 140, 211, 12, "LOGOmike", "mike_7_7B", 26, 97, 168, "mike_7_7C", 239, 54, 125, 0);
        // Row 86. The second colour's blue is 1, and the third colour's blue wraps to 214 (1 - 43
        // + 256).
        CreaProducto("MIKE SUDADERA", "mike_7_8", 7, 8, 33, 158, 229, 44, 12, "LOGOmike", "mike_7_8B", 115, 186, 1, "mike_7_8C", 72, 143, 214, 0);
        // LANS
        CreaProducto("LANS ZAPATO", "lans_2_1", 2, 1, 43, 29, 100, 171, 13, "LOGOlans", "lans_2_1B", 242, 57, 128, "lans_2_1C", 199, 14, 85, 0);
        CreaProducto("LANS BOTA", "lans_2_2", 2, 2, 44, 118, 189, 4, 13, "LOGOlans", "lans_2_2B", 75, 146, 217, "lans_2_2C", 32, 103, 174, 0);
        // WALLY STELLER
        CreaProducto("WALLY STELLER ZAPATO", "wallysteller_2_1", 2, 1, 51, 76, 147, 218, 14, "LOGOwallysteller", "wallysteller_2_1B", 33, 104, 175, "wallysteller_2_1C", 246, 61, 132, 0);
        CreaProducto("WALLY STELLER BOTA", "wallysteller_2_2", 2, 2, 52, 165, 236, 51, 14, "LOGOwallysteller", "wallysteller_2_2B", 122, 193, 8, "wallysteller_2_2C", 79, 150, 221, 0);
        // REVERSE
        CreaProducto("REVERSE ZAPATO", "reverse_2_1", 2, 1, 48, 123, 194, 9, 15, "LOGOreverse", "reverse_2_1B", 80, 151, 222, "reverse_2_1C", 37, 108, 179, 0);
        CreaProducto("REVERSE BOTA", "reverse_2_2", 2, 2, 49, 212, 27, 98, 15, "LOGOreverse", "reverse_2_2B", 169, 240, 55, "reverse_2_2C", 126, 197, 12, 0);
        // PARADA
        CreaProducto("PARADA CAMISA", "parada_1_1", 1, 1, 25, 157, 228, 43, 16, "LOGOparada", "parada_1_1B", 114, 185, 0, "parada_1_1C", 71, 142, 213, 0);
        CreaProducto("PARADA VESTIDO", "parada_1_2", 1, 2, 26, 246, 61, 132, 16, "LOGOparada", "parada_1_2B", 203, 18, 89, "parada_1_2C", 160, 231, 46, 0);
        CreaProducto("PARADA CHAQUETA", "parada_1_3", 1, 3, 27, 79, 150, 221, 16, "LOGOparada", "parada_1_3B", 36, 107, 178, "parada_1_3C", 249, 64, 135, 0);
        CreaProducto("PARADA PANTALON", "parada_1_4", 1, 4, 28, 168, 239, 54, 16, "LOGOparada", "parada_1_4B", 125, 196, 11, "parada_1_4C", 82, 153, 224, 0);
        CreaProducto("PARADA FALDA", "parada_1_5", 1, 5, 29, 1, 72, 143, 16, "LOGOparada", "parada_1_5B", 214, 29, 100, "parada_1_5C", 171, 242, 57, 0);
        CreaProducto("PARADA CORBATA", "parada_1_6", 1, 6, 30, 90, 161, 232, 16, "LOGOparada", "parada_1_6B", 47, 118, 189, "parada_1_6C", 4, 75, 146, 0);
        CreaProducto("PARADA JERSEY", "parada_1_7", 1, 7, 31, 179, 250, 65, 16, "LOGOparada", "parada_1_7B", 136, 207, 22, "parada_1_7C", 93, 164, 235, 0);
        // FUNNY SNACK
        CreaProducto("FUNNY SNACK REFRESCO", "funnysnack_28_1", 28, 1, 4, 43, 114, 185, 17, "LOGOfunnysnack", "funnysnack_28_1B", 0, 71, 142, "funnysnack_28_1C", 213, 28, 99, 0);
        CreaProducto("FUNNY SNACK BOLSA DE SNACKS", "funnysnack_28_2", 28, 2, 5, 132, 203, 18, 17, "LOGOfunnysnack", "funnysnack_28_2B", 89, 160, 231, "funnysnack_28_2C", 46, 117, 188, 0);
        CreaProducto("FUNNY SNACK HAMBURGUESA", "funnysnack_28_3", 28, 3, 6, 221, 36, 107, 17, "LOGOfunnysnack", "funnysnack_28_3B", 178, 249, 64, "funnysnack_28_3C", 135, 206, 21, 0);
        CreaProducto("FUNNY SNACK PIZZA", "funnysnack_28_4", 28, 4, 7, 54, 125, 196, 17, "LOGOfunnysnack", "funnysnack_28_4B", 11, 82, 153, "funnysnack_28_4C", 224, 39, 110, 0);
        // SOUTHSTRONG
        CreaProducto("SOUTHSTRONG CAMISA", "southstrong_1_1", 1, 1, 15, 251, 66, 137, 18, "LOGOsouthstrong", "southstrong_1_1B", 208, 23, 94, "southstrong_1_1C", 165, 236, 51, 0);
        CreaProducto("SOUTHSTRONG VESTIDO", "southstrong_1_2", 1, 2, 16, 84, 155, 226, 18, "LOGOsouthstrong", "southstrong_1_2B", 41, 112, 183, "southstrong_1_2C", 254, 69, 140, 0);
        CreaProducto("SOUTHSTRONG CHAQUETA", "southstrong_1_3", 1, 3, 17, 173, 244, 59, 18, "LOGOsouthstrong", "southstrong_1_3B", 130, 201, 16, "southstrong_1_3C", 87, 158, 229, 0);
        CreaProducto("SOUTHSTRONG PANTALON", "southstrong_1_4", 1, 4, 18, 6, 77, 148, 18, "LOGOsouthstrong", "southstrong_1_4B", 219, 34, 105, "southstrong_1_4C", 176, 247, 62, 0);
        CreaProducto("SOUTHSTRONG FALDA", "southstrong_1_5", 1, 5, 19, 95, 166, 237, 18, "LOGOsouthstrong", "southstrong_1_5B", 52, 123, 194, "southstrong_1_5C", 9, 80, 151, 0);
        CreaProducto("SOUTHSTRONG CORBATA", "southstrong_1_6", 1, 6, 20, 184, 255, 70, 18, "LOGOsouthstrong", "southstrong_1_6B", 141, 212, 27, "southstrong_1_6C", 98, 169, 240, 0);
        CreaProducto("SOUTHSTRONG JERSEY", "southstrong_1_7", 1, 7, 21, 17, 88, 159, 18, "LOGOsouthstrong", "southstrong_1_7B", 230, 45, 116, "southstrong_1_7C", 187, 2, 73, 0);
        // KERMEN
        CreaProducto("KERMEN CAMISA", "kermen_1_1", 1, 1, 25, 42, 113, 184, 19, "LOGOkermen", "kermen_1_1B", 255, 70, 141, "kermen_1_1C", 212, 27, 98, 0);
        CreaProducto("KERMEN VESTIDO", "kermen_1_2", 1, 2, 26, 131, 202, 17, 19, "LOGOkermen", "kermen_1_2B", 88, 159, 230, "kermen_1_2C", 45, 116, 187, 0);
        CreaProducto("KERMEN CHAQUETA", "kermen_1_3", 1, 3, 27, 220, 35, 106, 19, "LOGOkermen", "kermen_1_3B", 177, 248, 63, "kermen_1_3C", 134, 205, 20, 0);
        CreaProducto("KERMEN PANTALON", "kermen_1_4", 1, 4, 28, 53, 124, 195, 19, "LOGOkermen", "kermen_1_4B", 10, 81, 152, "kermen_1_4C", 223, 38, 109, 0);
        CreaProducto("KERMEN FALDA", "kermen_1_5", 1, 5, 29, 142, 213, 28, 19, "LOGOkermen", "kermen_1_5B", 99, 170, 241, "kermen_1_5C", 56, 127, 198, 0);
        CreaProducto("KERMEN CORBATA", "kermen_1_6", 1, 6, 30, 231, 46, 117, 19, "LOGOkermen", "kermen_1_6B", 188, 3, 74, "kermen_1_6C", 145, 216, 31, 0);
        CreaProducto("KERMEN JERSEY", "kermen_1_7", 1, 7, 31, 64, 135, 206, 19, "LOGOkermen", "kermen_1_7B", 21, 92, 163, "kermen_1_7C", 234, 49, 120, 0);
        // MUFFANY
        CreaProducto("MUFFANY ANILLO DE ORO", "muffany_4_1", 4, 1, 169, 128, 199, 14, 20, "LOGOmuffany", "muffany_4_1B", 85, 156, 227, "muffany_4_1C", 42, 113, 184, 0);
        CreaProducto("MUFFANY COLLAR DE PLATA", "muffany_4_2", 4, 2, 170, 217, 32, 103, 20, "LOGOmuffany", "muffany_4_2B", 174, 245, 60, "muffany_4_2C", 131, 202, 17, 0);
        CreaProducto("MUFFANY RELOJ", "muffany_4_3", 4, 3, 171, 50, 121, 192, 20, "LOGOmuffany", "muffany_4_3B", 7, 78, 149, "muffany_4_3C", 220, 35, 106, 0);
        // KARTER
        CreaProducto("KARTER ANILLO DE ORO", "karter_4_1", 4, 1, 177, 175, 246, 61, 21, "LOGOkarter", "karter_4_1B", 132, 203, 18, "karter_4_1C", 89, 160, 231, 0);
        CreaProducto("KARTER COLLAR DE PLATA", "karter_4_2", 4, 2, 178, 8, 79, 150, 21, "LOGOkarter", "karter_4_2B", 221, 36, 107, "karter_4_2C", 178, 249, 64, 0);
        CreaProducto("KARTER RELOJ", "karter_4_3", 4, 3, 179, 97, 168, 239, 21, "LOGOkarter", "karter_4_3B", 54, 125, 196, "karter_4_3C", 11, 82, 153, 0);
        // BOLGARY
        CreaProducto("BOLGARY ANILLO DE ORO", "bolgary_4_1", 4, 1, 185, 222, 37, 108, 22, "LOGObolgary", "bolgary_4_1B", 179, 250, 65, "bolgary_4_1C", 136, 207, 22, 0);
        CreaProducto("BOLGARY COLLAR DE PLATA", "bolgary_4_2", 4, 2, 186, 55, 126, 197, 22, "LOGObolgary", "bolgary_4_2B", 12, 83, 154, "bolgary_4_2C", 225, 40, 111, 0);
        CreaProducto("BOLGARY RELOJ", "bolgary_4_3", 4, 3, 187, 144, 215, 30, 22, "LOGObolgary", "bolgary_4_3B", 101, 172, 243, "bolgary_4_3C", 58, 129, 200, 0);
        // CAFFE TRAMONI
        CreaProducto("CAFFE TRAMONI REFRESCO", "caffetramoni_28_1", 28, 1, 4, 69, 140, 211, 23, "LOGOcaffetramoni", "caffetramoni_28_1B", 26, 97, 168, "caffetramoni_28_1C", 239, 54, 125, 0);
        CreaProducto("CAFFE TRAMONI BOLSA DE SNACKS", "caffetramoni_28_2", 28, 2, 5, 158, 229, 44, 23, "LOGOcaffetramoni", "caffetramoni_28_2B", 115, 186, 1, "caffetramoni_28_2C", 72, 143, 214, 0);
        CreaProducto("CAFFE TRAMONI HAMBURGUESA", "caffetramoni_28_3", 28, 3, 6, 247, 62, 133, 23, "LOGOcaffetramoni", "caffetramoni_28_3B", 204, 19, 90, "caffetramoni_28_3C", 161, 232, 47, 0);
        CreaProducto("CAFFE TRAMONI PIZZA", "caffetramoni_28_4", 28, 4, 7, 80, 151, 222, 23, "LOGOcaffetramoni", "caffetramoni_28_4B", 37, 108, 179, "caffetramoni_28_4C", 250, 65, 136, 0);
        // MAC KING
        CreaProducto("MAC KING REFRESCO", "macking_28_1", 28, 1, 6, 116, 187, 2, 24, "LOGOmacking", "macking_28_1B", 73, 144, 215, "macking_28_1C", 30, 101, 172, 0);
        CreaProducto("MAC KING BOLSA DE SNACKS", "macking_28_2", 28, 2, 7, 205, 20, 91, 24, "LOGOmacking", "macking_28_2B", 162, 233, 48, "macking_28_2C", 119, 190, 5, 0);
        CreaProducto("MAC KING HAMBURGUESA", "macking_28_3", 28, 3, 8, 38, 109, 180, 24, "LOGOmacking", "macking_28_3B", 251, 66, 137, "macking_28_3C", 208, 23, 94, 0);
        CreaProducto("MAC KING PIZZA", "macking_28_4", 28, 4, 9, 127, 198, 13, 24, "LOGOmacking", "macking_28_4B", 84, 155, 226, "macking_28_4C", 41, 112, 183, 0);
        // ITALIAN PIZZA
        CreaProducto("ITALIAN PIZZA REFRESCO", "italianpizza_28_1", 28, 1, 7, 163, 234, 49, 25, "LOGOitalianpizza", "italianpizza_28_1B", 120, 191, 6, "italianpizza_28_1C", 77, 148, 219, 0);
        CreaProducto("ITALIAN PIZZA BOLSA DE SNACKS", "italianpizza_28_2", 28, 2, 8, 252, 67, 138, 25, "LOGOitalianpizza", "italianpizza_28_2B", 209, 24, 95, "italianpizza_28_2C", 166, 237, 52, 0);
        CreaProducto("ITALIAN PIZZA HAMBURGUESA", "italianpizza_28_3", 28, 3, 9, 85, 156, 227, 25, "LOGOitalianpizza", "italianpizza_28_3B", 42, 113, 184, "italianpizza_28_3C", 255, 70, 141, 0);
        CreaProducto("ITALIAN PIZZA PIZZA", "italianpizza_28_4", 28, 4, 10, 174, 245, 60, 25, "LOGOitalianpizza", "italianpizza_28_4B", 131, 202, 17, "italianpizza_28_4C", 88, 159, 230, 0);
        // PEAR
        CreaProducto("PEAR MOVIL", "pear_3_1", 3, 1, 103, 141, 212, 27, 26, "LOGOpear", "pear_3_1B", 98, 169, 240, "pear_3_1C", 55, 126, 197, 0);
        CreaProducto("PEAR PORTATIL", "pear_3_2", 3, 2, 104, 230, 45, 116, 26, "LOGOpear", "pear_3_2B", 187, 2, 73, "pear_3_2C", 144, 215, 30, 0);
        CreaProducto("PEAR TABLET", "pear_3_3", 3, 3, 105, 63, 134, 205, 26, "LOGOpear", "pear_3_3B", 20, 91, 162, "pear_3_3C", 233, 48, 119, 0);
        CreaProducto("PEAR AURICULARES", "pear_3_4", 3, 4, 106, 152, 223, 38, 26, "LOGOpear", "pear_3_4B", 109, 180, 251, "pear_3_4C", 66, 137, 208, 0);
        // YOUTUBERS
        CreaProducto("YOUTUBERS CAMISA", "youtubers_1_1", 1, 1, 14, 162, 233, 48, 27, "LOGOyoutubers", "youtubers_1_1B", 119, 190, 5, "youtubers_1_1C", 76, 147, 218, 1);
        CreaProducto("YOUTUBERS VESTIDO", "youtubers_1_2", 1, 2, 15, 251, 66, 137, 27, "LOGOyoutubers", "youtubers_1_2B", 208, 23, 94, "youtubers_1_2C", 165, 236, 51, 2);
        CreaProducto("YOUTUBERS CHAQUETA", "youtubers_1_3", 1, 3, 16, 84, 155, 226, 27, "LOGOyoutubers", "youtubers_1_3B", 41, 112, 183, "youtubers_1_3C", 254, 69, 140, 3);
        CreaProducto("YOUTUBERS PANTALON", "youtubers_1_4", 1, 4, 17, 173, 244, 59, 27, "LOGOyoutubers", "youtubers_1_4B", 130, 201, 16, "youtubers_1_4C", 87, 158, 229, 4);
        CreaProducto("YOUTUBERS FALDA", "youtubers_1_5", 1, 5, 18, 6, 77, 148, 27, "LOGOyoutubers", "youtubers_1_5B", 219, 34, 105, "youtubers_1_5C", 176, 247, 62, 5);
        CreaProducto("YOUTUBERS CORBATA", "youtubers_1_6", 1, 6, 19, 95, 166, 237, 27, "LOGOyoutubers", "youtubers_1_6B", 52, 123, 194, "youtubers_1_6C", 9, 80, 151, 6);
        // Row 149 holds unlock order 7. The count goes on at 8 in the last block of the catalogue.
        CreaProducto("YOUTUBERS JERSEY", "youtubers_1_7", 1, 7, 20, 184, 255, 70, 27, "LOGOyoutubers", "youtubers_1_7B", 141, 212, 27, "youtubers_1_7C", 98, 169, 240, 7);
        // LAROME
        CreaProducto("LAROME CREMA", "larome_5_1", 5, 1, 18, 5, 76, 147, 28, "LOGOlarome", "larome_5_1B", 218, 33, 104, "larome_5_1C", 175, 246, 61, 0);
        CreaProducto("LAROME PINTALABIOS", "larome_5_2", 5, 2, 19, 94, 165, 236, 28, "LOGOlarome", "larome_5_2B", 51, 122, 193, "larome_5_2C", 8, 79, 150, 0);
        // Column 0 keeps the non-ASCII letter in this name exactly as written in the string
        // literal.
        CreaProducto("LAROME ESMALTE DE UÑAS", "larome_5_3", 5, 3, 20, 183, 254, 69, 28, "LOGOlarome", "larome_5_3B", 140, 211, 26, "larome_5_3C", 97, 168, 239, 0);
        CreaProducto("LAROME DELINEADOR", "larome_5_4", 5, 4, 21, 16, 87, 158, 28, "LOGOlarome", "larome_5_4B", 229, 44, 115, "larome_5_4C", 186, 1, 72, 0);
        CreaProducto("LAROME PERFUME", "larome_5_5", 5, 5, 22, 105, 176, 247, 28, "LOGOlarome", "larome_5_5B", 62, 133, 204, "larome_5_5C", 19, 90, 161, 0);
        CreaProducto("LAROME SOMBRA DE OJOS", "larome_5_6", 5, 6, 23, 194, 9, 80, 28, "LOGOlarome", "larome_5_6B", 151, 222, 37, "larome_5_6C", 108, 179, 250, 0);
        // BOREAL
        CreaProducto("BOREAL CREMA", "boreal_5_1", 5, 1, 19, 52, 123, 194, 29, "LOGOboreal", "boreal_5_1B", 9, 80, 151, "boreal_5_1C", 222, 37, 108, 0);
        CreaProducto("BOREAL PINTALABIOS", "boreal_5_2", 5, 2, 20, 141, 212, 27, 29, "LOGOboreal", "boreal_5_2B", 98, 169, 240, "boreal_5_2C", 55, 126, 197, 0);
        CreaProducto("BOREAL ESMALTE DE UÑAS", "boreal_5_3", 5, 3, 21, 230, 45, 116, 29, "LOGOboreal", "boreal_5_3B", 187, 2, 73, "boreal_5_3C", 144, 215, 30, 0);
        CreaProducto("BOREAL DELINEADOR", "boreal_5_4", 5, 4, 22, 63, 134, 205, 29, "LOGOboreal", "boreal_5_4B", 20, 91, 162, "boreal_5_4C", 233, 48, 119, 0);
        CreaProducto("BOREAL PERFUME", "boreal_5_5", 5, 5, 23, 152, 223, 38, 29, "LOGOboreal", "boreal_5_5B", 109, 180, 251, "boreal_5_5C", 66, 137, 208, 0);
        CreaProducto("BOREAL SOMBRA DE OJOS", "boreal_5_6", 5, 6, 24, 241, 56, 127, 29, "LOGOboreal", "boreal_5_6B", 198, 13, 84, "boreal_5_6C", 155, 226, 41, 0);
        // AKUARIUM
        CreaProducto("AKUARIUM PEZ", "akuarium_6_1", 6, 1, 35, 112, 183, 254, 30, "LOGOakuarium", "akuarium_6_1B", 69, 140, 211, "akuarium_6_1C", 26, 97, 168, 0);
        CreaProducto("AKUARIUM PEZ TROPICAL", "akuarium_6_2", 6, 2, 36, 201, 16, 87, 30, "LOGOakuarium", "akuarium_6_2B", 158, 229, 44, "akuarium_6_2C", 115, 186, 1, 0);
        CreaProducto("AKUARIUM CACHORRO", "akuarium_6_3", 6, 3, 37, 34, 105, 176, 30, "LOGOakuarium", "akuarium_6_3B", 247, 62, 133, "akuarium_6_3C", 204, 19, 90, 0);
        // TIMEEND
        CreaProducto("TIMEEND ANILLO DE ORO", "timeend_4_1", 4, 1, 209, 133, 204, 19, 31, "LOGOtimeend", "timeend_4_1B", 90, 161, 232, "timeend_4_1C", 47, 118, 189, 0);
        CreaProducto("TIMEEND COLLAR DE PLATA", "timeend_4_2", 4, 2, 210, 222, 37, 108, 31, "LOGOtimeend", "timeend_4_2B", 179, 250, 65, "timeend_4_2C", 136, 207, 22, 0);
        CreaProducto("TIMEEND RELOJ", "timeend_4_3", 4, 3, 211, 55, 126, 197, 31, "LOGOtimeend", "timeend_4_3B", 12, 83, 154, "timeend_4_3C", 225, 40, 111, 0);
        // GLOOK
        CreaProducto("GLOOK ANILLO DE ORO", "glook_4_1", 4, 1, 217, 180, 251, 66, 32, "LOGOglook", "glook_4_1B", 137, 208, 23, "glook_4_1C", 94, 165, 236, 0);
        CreaProducto("GLOOK COLLAR DE PLATA", "glook_4_2", 4, 2, 218, 13, 84, 155, 32, "LOGOglook", "glook_4_2B", 226, 41, 112, "glook_4_2C", 183, 254, 69, 0);
        CreaProducto("GLOOK RELOJ", "glook_4_3", 4, 3, 219, 102, 173, 244, 32, "LOGOglook", "glook_4_3B", 59, 130, 201, "glook_4_3C", 16, 87, 158, 0);
        // TASIO
        CreaProducto("TASIO ANILLO DE ORO", "tasio_4_1", 4, 1, 225, 227, 42, 113, 33, "LOGOtasio", "tasio_4_1B", 184, 255, 70, "tasio_4_1C", 141, 212, 27, 0);
        CreaProducto("TASIO COLLAR DE PLATA", "tasio_4_2", 4, 2, 226, 60, 131, 202, 33, "LOGOtasio", "tasio_4_2B", 17, 88, 159, "tasio_4_2C", 230, 45, 116, 0);
        CreaProducto("TASIO RELOJ", "tasio_4_3", 4, 3, 227, 149, 220, 35, 33, "LOGOtasio", "tasio_4_3B", 106, 177, 248, "tasio_4_3C", 63, 134, 205, 0);
        // KAUTIKA
        CreaProducto("KAUTIKA ANILLO DE ORO", "kautika_4_1", 4, 1, 241, 18, 89, 160, 34, "LOGOkautika", "kautika_4_1B", 231, 46, 117, "kautika_4_1C", 188, 3, 74, 0);
        CreaProducto("KAUTIKA COLLAR DE PLATA", "kautika_4_2", 4, 2, 242, 107, 178, 249, 34, "LOGOkautika", "kautika_4_2B", 64, 135, 206, "kautika_4_2C", 21, 92, 163, 0);
        CreaProducto("KAUTIKA RELOJ", "kautika_4_3", 4, 3, 243, 196, 11, 82, 34, "LOGOkautika", "kautika_4_3B", 153, 224, 39, "kautika_4_3C", 110, 181, 252, 0);
        // WILZONE
        CreaProducto("WILZONE CAMISETA TECNICA", "wilzone_7_1", 7, 1, 49, 104, 175, 246, 35, "LOGOwilzone", "wilzone_7_1B", 61, 132, 203, "wilzone_7_1C", 18, 89, 160, 0);
        CreaProducto("WILZONE CHANDAL", "wilzone_7_2", 7, 2, 50, 193, 8, 79, 35, "LOGOwilzone", "wilzone_7_2B", 150, 221, 36, "wilzone_7_2C", 107, 178, 249, 0);
        CreaProducto("WILZONE MALLAS", "wilzone_7_3", 7, 3, 51, 26, 97, 168, 35, "LOGOwilzone", "wilzone_7_3B", 239, 54, 125, "wilzone_7_3C", 196, 11, 82, 0);
        CreaProducto("WILZONE BALON", "wilzone_7_4", 7, 4, 52, 115, 186, 1, 35, "LOGOwilzone", "wilzone_7_4B", 72, 143, 214, "wilzone_7_4C", 29, 100, 171, 0);
        CreaProducto("WILZONE RAQUETA", "wilzone_7_5", 7, 5, 53, 204, 19, 90, 35, "LOGOwilzone", "wilzone_7_5B", 161, 232, 47, "wilzone_7_5C", 118, 189, 4, 0);
        CreaProducto("WILZONE BOTAS DE FUTBOL", "wilzone_7_6", 7, 6, 54, 37, 108, 179, 35, "LOGOwilzone", "wilzone_7_6B", 250, 65, 136, "wilzone_7_6C", 207, 22, 93, 0);
        CreaProducto("WILZONE PESAS", "wilzone_7_7", 7, 7, 55, 126, 197, 12, 35, "LOGOwilzone", "wilzone_7_7B", 83, 154, 225, "wilzone_7_7C", 40, 111, 182, 0);
        CreaProducto("WILZONE SUDADERA", "wilzone_7_8", 7, 8, 56, 215, 30, 101, 35, "LOGOwilzone", "wilzone_7_8B", 172, 243, 58, "wilzone_7_8C", 129, 200, 15, 0);
        // MIDDELL
        CreaProducto("MIDDELL CAMISETA TECNICA", "middell_7_1", 7, 1, 55, 151, 222, 37, 36, "LOGOmiddell", "middell_7_1B", 108, 179, 250, "middell_7_1C", 65, 136, 207, 0);
        CreaProducto("MIDDELL CHANDAL", "middell_7_2", 7, 2, 56, 240, 55, 126, 36, "LOGOmiddell", "middell_7_2B", 197, 12, 83, "middell_7_2C", 154, 225, 40, 0);
        CreaProducto("MIDDELL MALLAS", "middell_7_3", 7, 3, 57, 73, 144, 215, 36, "LOGOmiddell", "middell_7_3B", 30, 101, 172, "middell_7_3C", 243, 58, 129, 0);
        CreaProducto("MIDDELL BALON", "middell_7_4", 7, 4, 58, 162, 233, 48, 36, "LOGOmiddell", "middell_7_4B", 119, 190, 5, "middell_7_4C", 76, 147, 218, 0);
        CreaProducto("MIDDELL RAQUETA", "middell_7_5", 7, 5, 59, 251, 66, 137, 36, "LOGOmiddell", "middell_7_5B", 208, 23, 94, "middell_7_5C", 165, 236, 51, 0);
        CreaProducto("MIDDELL BOTAS DE FUTBOL", "middell_7_6", 7, 6, 60, 84, 155, 226, 36, "LOGOmiddell", "middell_7_6B", 41, 112, 183, "middell_7_6C", 254, 69, 140, 0);
        CreaProducto("MIDDELL PESAS", "middell_7_7", 7, 7, 61, 173, 244, 59, 36, "LOGOmiddell", "middell_7_7B", 130, 201, 16, "middell_7_7C", 87, 158, 229, 0);
        CreaProducto("MIDDELL SUDADERA", "middell_7_8", 7, 8, 62, 6, 77, 148, 36, "LOGOmiddell", "middell_7_8B", 219, 34, 105, "middell_7_8C", 176, 247, 62, 0);
        // SPARKING
        CreaProducto("SPARKING CAMISETA TECNICA", "sparking_7_1", 7, 1, 47, 198, 13, 84, 37, "LOGOsparking", "sparking_7_1B", 155, 226, 41, "sparking_7_1C", 112, 183, 254, 0);
        CreaProducto("SPARKING CHANDAL", "sparking_7_2", 7, 2, 48, 31, 102, 173, 37, "LOGOsparking", "sparking_7_2B", 244, 59, 130, "sparking_7_2C", 201, 16, 87, 0);
        CreaProducto("SPARKING MALLAS", "sparking_7_3", 7, 3, 49, 120, 191, 6, 37, "LOGOsparking", "sparking_7_3B", 77, 148, 219, "sparking_7_3C", 34, 105, 176, 0);
        CreaProducto("SPARKING BALON", "sparking_7_4", 7, 4, 50, 209, 24, 95, 37, "LOGOsparking", "sparking_7_4B", 166, 237, 52, "sparking_7_4C", 123, 194, 9, 0);
        CreaProducto("SPARKING RAQUETA", "sparking_7_5", 7, 5, 51, 42, 113, 184, 37, "LOGOsparking", "sparking_7_5B", 255, 70, 141, "sparking_7_5C", 212, 27, 98, 0);
        CreaProducto("SPARKING BOTAS DE FUTBOL", "sparking_7_6", 7, 6, 52, 131, 202, 17, 37, "LOGOsparking", "sparking_7_6B", 88, 159, 230, "sparking_7_6C", 45, 116, 187, 0);
        CreaProducto("SPARKING PESAS", "sparking_7_7", 7, 7, 53, 220, 35, 106, 37, "LOGOsparking", "sparking_7_7B", 177, 248, 63, "sparking_7_7C", 134, 205, 20, 0);
        CreaProducto("SPARKING SUDADERA", "sparking_7_8", 7, 8, 54, 53, 124, 195, 37, "LOGOsparking", "sparking_7_8B", 10, 81, 152, "sparking_7_8C", 223, 38, 109, 0);
        // ANIMALANDIA
        CreaProducto("ANIMALANDIA PEZ", "animalandia_6_1", 6, 1, 38, 232, 47, 118, 38, "LOGOanimalandia", "animalandia_6_1B", 189, 4, 75, "animalandia_6_1C", 146, 217, 32, 0);
        CreaProducto("ANIMALANDIA PEZ TROPICAL", "animalandia_6_2", 6, 2, 39, 65, 136, 207, 38, "LOGOanimalandia", "animalandia_6_2B", 22, 93, 164, "animalandia_6_2C", 235, 50, 121, 0);
        CreaProducto("ANIMALANDIA CACHORRO", "animalandia_6_3", 6, 3, 40, 154, 225, 40, 38, "LOGOanimalandia", "animalandia_6_3B", 111, 182, 253, "animalandia_6_3C", 68, 139, 210, 0);
        // YOUTUBERS GIRLS
        CreaProducto("YOUTUBERS GIRLS CAMISA", "youtubersgirls_1_1", 1, 1, 14, 214, 29, 100, 39, "LOGOyoutubersgirls", "youtubersgirls_1_1B", 171, 242, 57, "youtubersgirls_1_1C", 128, 199, 14, 8);
        CreaProducto("YOUTUBERS GIRLS VESTIDO", "youtubersgirls_1_2", 1, 2, 15, 47, 118, 189, 39, "LOGOyoutubersgirls", "youtubersgirls_1_2B", 4, 75, 146, "youtubersgirls_1_2C", 217, 32, 103, 9);
        CreaProducto("YOUTUBERS GIRLS CHAQUETA", "youtubersgirls_1_3", 1, 3, 16, 136, 207, 22, 39, "LOGOyoutubersgirls", "youtubersgirls_1_3B", 93, 164, 235, "youtubersgirls_1_3C", 50, 121, 192, 10);
        CreaProducto("YOUTUBERS GIRLS PANTALON", "youtubersgirls_1_4", 1, 4, 17, 225, 40, 111, 39, "LOGOyoutubersgirls", "youtubersgirls_1_4B", 182, 253, 68, "youtubersgirls_1_4C", 139, 210, 25, 11);
        CreaProducto("YOUTUBERS GIRLS FALDA", "youtubersgirls_1_5", 1, 5, 18, 58, 129, 200, 39, "LOGOyoutubersgirls", "youtubersgirls_1_5B", 15, 86, 157, "youtubersgirls_1_5C", 228, 43, 114, 12);
        CreaProducto("YOUTUBERS GIRLS CORBATA", "youtubersgirls_1_6", 1, 6, 19, 147, 218, 33, 39, "LOGOyoutubersgirls", "youtubersgirls_1_6B", 104, 175, 246, "youtubersgirls_1_6C", 61, 132, 203, 13);
        // This last call writes row 210 and leaves numeroproducto at 211. The table needs at least
        // 211 rows for the run to finish without an IndexOutOfRangeException.
        CreaProducto("YOUTUBERS GIRLS JERSEY", "youtubersgirls_1_7", 1, 7, 20, 236, 51, 122, 39, "LOGOyoutubersgirls", "youtubersgirls_1_7B", 193, 8, 79, "youtubersgirls_1_7C", 150, 221, 36, 14);
    }

    // Columnas: 0 nombre, 1 imagen, 2 categoria, 3 tipo de genero, 4 precio, 5-7 color, 8 marca, 9 logo,
    // 10 imagen 2, 11-13 color 2, 14 imagen 3, 15-17 color 3, 18 orden de desbloqueo si es exclusivo (0 si no)
    void CreaProducto(string nombre, string imagen, int categoria, int tipo, int precio, int r, int g, int b, int marca, string logo,
        string imagen2, int r2, int g2, int b2, string imagen3, int r3, int g3, int b3, int exclusivo) {
        // The row is numeroproducto and the columns are fixed indexes 0 to 18, so the second
        // dimension needs at least 19 slots. If the row index is past the array, the first write
        // throws here and the counter does not move.
        VariablesGlobales.productos[numeroproducto, 0] = nombre;
        VariablesGlobales.productos[numeroproducto, 1] = imagen;
        // Numbers go in through int.ToString, so readers get text back and must parse it. For
        // example, category 28 is stored as "28".
        VariablesGlobales.productos[numeroproducto, 2] = categoria.ToString();
        VariablesGlobales.productos[numeroproducto, 3] = tipo.ToString();
        VariablesGlobales.productos[numeroproducto, 4] = precio.ToString();
        // Each colour component is stored as its own string. The values passed in this catalogue
        // lie within 0-255, and nothing here clamps them.
        VariablesGlobales.productos[numeroproducto, 5] = r.ToString();
        VariablesGlobales.productos[numeroproducto, 6] = g.ToString();
        VariablesGlobales.productos[numeroproducto, 7] = b.ToString();
        VariablesGlobales.productos[numeroproducto, 8] = marca.ToString();
        // The logo and image keys are stored unchanged. Nothing here checks that a matching image
        // exists.
        VariablesGlobales.productos[numeroproducto, 9] = logo;
        VariablesGlobales.productos[numeroproducto, 10] = imagen2;
        VariablesGlobales.productos[numeroproducto, 11] = r2.ToString();
        VariablesGlobales.productos[numeroproducto, 12] = g2.ToString();
        VariablesGlobales.productos[numeroproducto, 13] = b2.ToString();
        VariablesGlobales.productos[numeroproducto, 14] = imagen3;
        VariablesGlobales.productos[numeroproducto, 15] = r3.ToString();
        VariablesGlobales.productos[numeroproducto, 16] = g3.ToString();
        VariablesGlobales.productos[numeroproducto, 17] = b3.ToString();
        // A product that is not exclusive gets "0". The exclusive rows get "1" to "14".
        VariablesGlobales.productos[numeroproducto, 18] = exclusivo.ToString();
        // The counter advances only after all 19 columns are written. If any write throws, the
        // next call would aim at the same row again.
        numeroproducto++;
    }
}
