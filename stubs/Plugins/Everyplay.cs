// Stand-in of the Everyplay gameplay-video SDK: it records nothing, but raises its events as
// recording starts and stops, and as a shared video finishes uploading.
public static class Everyplay
{
    public delegate void RecordingStartedDelegate();
    public delegate void RecordingStoppedDelegate();
    public delegate void UploadDidCompleteDelegate(int videoId);
    public static event RecordingStartedDelegate RecordingStarted;
    public static event RecordingStoppedDelegate RecordingStopped;
    public static event UploadDidCompleteDelegate UploadDidComplete;

    static bool grabando;
    static int videos;
    public static bool IsSupported() { return true; }
    public static bool IsRecording() { return grabando; }
    public static void StartRecording() { grabando = true; RecordingStarted?.Invoke(); }
    public static void StopRecording() { if (!grabando) return; grabando = false; videos++; RecordingStopped?.Invoke(); }
    public static void PauseRecording() { }
    public static void ResumeRecording() { }
    public static void SetMetadata(string clave, object valor) { UnityEngine.Debug.Log("[Everyplay] " + clave + " = " + valor); }
    /// Compartir sube el último vídeo grabado.
    public static void ShowSharingModal() { if (videos > 0) UploadDidComplete?.Invoke(videos); }
}
