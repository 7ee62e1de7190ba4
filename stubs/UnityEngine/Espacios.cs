// Stand-in of the engine namespaces beside UnityEngine: UI, Events, EventSystems,
// SceneManagement, Advertisements (ready once initialized; Show completes at once),
// Analytics, AI and Serialization.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public class UnityEvent
    {
        readonly List<UnityAction> oyentes = new List<UnityAction>();
        public void AddListener(UnityAction a) { oyentes.Add(a); }
        public void RemoveListener(UnityAction a) { oyentes.Remove(a); }
        public void RemoveAllListeners() { oyentes.Clear(); }
        public void Invoke() { foreach (UnityAction a in oyentes.ToArray()) a(); }
    }
    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> oyentes = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> a) { oyentes.Add(a); }
        public void RemoveListener(UnityAction<T0> a) { oyentes.Remove(a); }
        public void RemoveAllListeners() { oyentes.Clear(); }
        public void Invoke(T0 v) { foreach (UnityAction<T0> a in oyentes.ToArray()) a(v); }
    }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { }
    public class EventSystem : UIBehaviour
    {
        /// <summary>
        /// This finds the object by the name EventSystem, while Unity returns the active event
        /// system whatever its object is called.
        /// </summary>
        public static EventSystem current { get { return GameObject.Find("EventSystem").GetComponent<EventSystem>(); } }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : EventSystems.UIBehaviour
    {
        public Color color { get; set; } = Color.white;
        public Material material { get; set; }
        public bool raycastTarget { get; set; } = true;
        public RectTransform rectTransform { get { return (RectTransform)transform; } }
    }
    public class MaskableGraphic : Graphic { }
    public class Text : MaskableGraphic
    {
        public string text { get; set; } = "";
        public Font font { get; set; }
        public int fontSize { get; set; } = 14;
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; }
    }
    public class Image : MaskableGraphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public Sprite sprite { get; set; }
        public Sprite overrideSprite { get; set; }
        public Type type { get; set; }
        public float fillAmount { get; set; } = 1f;
        public bool preserveAspect { get; set; }
    }
    public class Selectable : EventSystems.UIBehaviour
    {
        public bool interactable { get; set; } = true;
        public Graphic targetGraphic { get; set; }
    }
    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }
    public class Scrollbar : Selectable
    {
        public class ScrollEvent : UnityEvent<float> { }
        float valor;
        /// <summary>
        /// The event fires on every set, even when the value is unchanged, and numberOfSteps is
        /// never applied, while Unity skips the callback for an unchanged value and snaps to steps.
        /// </summary>
        public float value { get { return valor; } set { valor = Mathf.Clamp01(value); onValueChanged.Invoke(valor); } }
        public float size { get; set; } = 0.2f;
        public int numberOfSteps { get; set; }
        public ScrollEvent onValueChanged { get; set; } = new ScrollEvent();
    }
    public class InputField : Selectable
    {
        public class SubmitEvent : UnityEvent<string> { }
        public string text { get; set; } = "";
        public int characterLimit { get; set; }
        public Text textComponent { get; set; }
        public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
        public bool IsValid() { return !string.IsNullOrEmpty(name); }
    }
    public static class SceneManager
    {
        public static void LoadScene(string nombre) { Motor.CargarEscena(nombre); }
        public static Scene GetActiveScene() { return new Scene { name = Motor.EscenaActual }; }
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isInitialized { get; private set; }
        public static void Initialize(string idJuego) { Initialize(idJuego, false); }
        public static void Initialize(string idJuego, bool modoPrueba) { isInitialized = true; }
        /// <summary>
        /// Ready as soon as Initialize has run, while Unity waits until an ad has loaded.
        /// </summary>
        public static bool isReady() { return isInitialized; }
        public static bool isReady(string zona) { return isInitialized; }
        /// <summary>
        /// No ad is shown and no callback follows.
        /// </summary>
        public static void Show() { }
        public static void Reiniciar() { isInitialized = false; }
    }
}

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult { Ok, NotInitialized }
    public static class Analytics
    {
    }
}

namespace UnityEngine.AI
{
    // src/ only imports this namespace
    public class NavMeshAgent : Behaviour { }
}

namespace UnityEngine.Serialization
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class FormerlySerializedAsAttribute : Attribute { public FormerlySerializedAsAttribute(string nombre) { } }
}

namespace TMPro
{
    public enum TextAlignmentOptions { TopLeft = 257, Top = 258, TopRight = 260, Left = 513, Center = 514, Right = 516, BottomLeft = 1025, Bottom = 1026, BottomRight = 1028 }
    public class TMP_Text : UnityEngine.UI.MaskableGraphic
    {
        public string text { get; set; } = "";
        public float fontSize { get; set; } = 36f;
        public TextAlignmentOptions alignment { get; set; } = TextAlignmentOptions.TopLeft;
    }
    public class TextMeshPro : TMP_Text { }
}
