/*
 * Partial Unity component whose Awake lifecycle hook performs no work.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public partial class CargaTextosIdiomas : MonoBehaviour
{
    /// <summary>
    /// Unity calls Awake once when the component loads.
    /// </summary>
    private void Awake()
    {
    }
}
