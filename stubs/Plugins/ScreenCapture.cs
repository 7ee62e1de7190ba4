// Stand-in of the screenshot asset's ScreenCapture component. Nothing is rendered here, so the
// capture is a blank 1×1 PNG written where the script asks (a relative path lies under the data
// folder).
using System.IO;
using UnityEngine;

public enum CaptureMethod { AppCapture_Asynch, AppCapture_Synch, ReadPixels_Asynch, ReadPixels_Synch, RenderToTex_Asynch, RenderToTex_Synch }

public class ScreenCapture : MonoBehaviour
{
    static readonly byte[] PngEnBlanco = System.Convert.FromBase64String(
        "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8/5+hHgAHggJ/PchI7wAAAABJRU5ErkJggg==");

    public void SaveScreenshot(CaptureMethod metodo, string ruta)
    {
        string destino = Path.IsPathRooted(ruta) ? ruta : Path.Combine(Application.dataPath, ruta);
        Directory.CreateDirectory(Path.GetDirectoryName(destino));
        File.WriteAllBytes(destino, PngEnBlanco);
    }
}
