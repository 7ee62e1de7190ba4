/*
 * Profile form: Start caches the name, city and country input fields, and GuardaProfile copies
 * their text into VariablesGlobales, cuts each to 20 characters, then has the LevelControl
 * object's moduloscomunes save the config and call CargaMainoProfile.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelSceneCrearProfile : MonoBehaviour
{
    private InputField nombre, ciudad, pais;

    void Start()
    {
        nombre = transform.FindChild("InputNombre").GetComponent<InputField> ();
        ciudad = transform.FindChild("InputCiudad").GetComponent<InputField> ();
        pais = transform.FindChild("InputPais").GetComponent<InputField> ();
    }

    // Boton OK: guarda el perfil en CONFIG y sigue al menu; sin nombre se queda en esta pantalla
    public void GuardaProfile()
    {
        VariablesGlobales.USERNAME = nombre.text;
        VariablesGlobales.CITY = ciudad.text;
        VariablesGlobales.COUNTRY = pais.text;

        // Example: a 25-character name keeps only its first 20 characters; shorter text is left as
        // is.
        if (VariablesGlobales.USERNAME.Length > 20) {
            VariablesGlobales.USERNAME = VariablesGlobales.USERNAME.Substring (0, 20);
        }

        if (VariablesGlobales.CITY.Length > 20) {
            VariablesGlobales.CITY = VariablesGlobales.CITY.Substring (0, 20);
        }

        if (VariablesGlobales.COUNTRY.Length > 20) {
            VariablesGlobales.COUNTRY = VariablesGlobales.COUNTRY.Substring (0, 20);
        }
        // Copied after truncation, so both globals hold the same cut name.
        VariablesGlobales.USERNAMEORIGINAL = VariablesGlobales.USERNAME;

        // Saving runs before CargaMainoProfile, so the truncated values are the ones written.
        GameObject.Find("LevelControl").GetComponent<moduloscomunes>().GuardaPlayerConfigenFicheroCONFIG();
        GameObject.Find("LevelControl").GetComponent<moduloscomunes>().CargaMainoProfile();
    }
}
