// Stand-in of Unity's built-in components and assets: renderers, sprites, text meshes, fonts,
// audio, animator, 2D physics bodies and joints, the legacy particle emitter, materials and
// textures, canvas. They hold their values; nothing is drawn, played or simulated.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        public Material() { }
        public Material(Material m) { if (m != null) { color = m.color; mainTexture = m.mainTexture; } }
        public Color color { get; set; } = Color.white;
        public Texture mainTexture { get; set; }
        /// <summary>
        /// The property name is ignored, so any colour property overwrites color here, while in
        /// Unity only the material's main colour property does.
        /// </summary>
        public void SetColor(string propiedad, Color c) { color = c; }
        /// <summary>
        /// Here the call is ignored for any property, while Unity stores the float in the named
        /// shader property.
        /// </summary>
        public void SetFloat(string propiedad, float v) { }
    }
    public class Texture : Object
    {
        public virtual int width { get; set; } = 100;
        public virtual int height { get; set; } = 100;
    }
    public class Texture2D : Texture
    {
        public Texture2D() { }
        public Texture2D(int w, int h) { width = w; height = h; }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; set; } = new Texture2D();
        public float pixelsPerUnit { get; set; } = 100f;
        public Rect rect { get { return new Rect(0, 0, texture.width, texture.height); } }
        public Rect textureRect { get { return rect; } }
        public Bounds bounds { get { return new Bounds(Vector3.zero, new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0)); } }
    }

    public class Renderer : Component
    {
        Material material1;
        public bool enabled { get; set; } = true;
        public string sortingLayerName { get; set; } = "Default";
        public int sortingLayerID { get; set; }
        public int sortingOrder { get; set; }
        public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
        public Material sharedMaterial { get { return material1 ??= new Material(); } set { material1 = value; } }
        /// <summary>
        /// This returns the shared material itself, so changes reach every renderer holding it,
        /// while Unity hands each renderer its own copy on first read.
        /// </summary>
        public Material material { get { return sharedMaterial; } set { material1 = value; } }
        public Material[] materials { get { return new[] { material }; } set { material1 = value.Length > 0 ? value[0] : null; } }
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public bool flipY { get; set; }
        public override Bounds bounds
        {
            get
            {
                Vector3 t = sprite != null ? sprite.bounds.size : Vector3.zero;
                return new Bounds(transform.position, Vector3.Scale(t, transform.lossyScale));
            }
        }
    }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum TextAlignment { Left, Center, Right }
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
    public class Font : Object
    {
        public Material material { get; set; } = new Material();
        public int fontSize { get; set; } = 16;
    }
    public class TextMesh : Component
    {
        public string text { get; set; } = "";
        public Font font { get; set; }
        public int fontSize { get; set; }
        public float characterSize { get; set; } = 1f;
        public Color color { get; set; } = Color.white;
        public TextAnchor anchor { get; set; }
        public TextAlignment alignment { get; set; }
        public FontStyle fontStyle { get; set; }
    }

    /// <summary>
    /// Every clip lasts one second here, while Unity gives the clip's real length.
    /// </summary>
    public class AudioClip : Object { public float length { get { return 1f; } } }
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool mute { get; set; }
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool isPlaying { get; private set; }
        public float time { get; set; }
        /// <summary>
        /// isPlaying stays true until Stop or Pause, whereas in Unity it turns false when a
        /// non-looping clip ends.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Play(ulong retraso) { Play(); }
        public void PlayOneShot(AudioClip c) { }
        public void PlayOneShot(AudioClip c, float volumen) { }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
    }

    public class RuntimeAnimatorController : Object { }
    public struct AnimatorStateInfo
    {
        internal string estado;
        internal float tiempo;
        public float normalizedTime { get { return tiempo; } }
        /// <summary>
        /// Every state lasts one second here, while Unity reports the state's real length.
        /// </summary>
        public float length { get { return 1f; } }
        public bool IsName(string nombre) { return estado == nombre; }
    }
    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parametros = new Dictionary<string, object>();
        string estado = "";
        float inicio;
        public float speed { get; set; } = 1f;
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public bool applyRootMotion { get; set; }
        public void Play(string nombre) { estado = nombre; inicio = Time.time; }
        public void Play(string nombre, int capa) { Play(nombre); }
        public void Play(string nombre, int capa, float tiempo) { Play(nombre); inicio = Time.time - tiempo; }
        public void SetBool(string p, bool v) { parametros[p] = v; }
        public bool GetBool(string p) { return parametros.TryGetValue(p, out object v) && (bool)v; }
        public void SetFloat(string p, float v) { parametros[p] = v; }
        public float GetFloat(string p) { return parametros.TryGetValue(p, out object v) ? (float)v : 0f; }
        /// Una animación dura un segundo de juego (por la velocidad del animador).
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int capa)
        {
            return new AnimatorStateInfo { estado = estado, tiempo = (Time.time - inicio) * speed };
        }
    }

    public enum ForceMode2D { Force, Impulse }
    public class Rigidbody2D : Component
    {
        public bool isKinematic { get; set; }
        public void AddForce(Vector2 f) { AddForce(f, ForceMode2D.Force); }
        /// <summary>
        /// The force is ignored for both modes, while Unity applies it to the body.
        /// </summary>
        public void AddForce(Vector2 f, ForceMode2D modo) { }
    }
    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
        public Vector2 offset { get; set; }
        protected virtual Vector2 Tamano { get { return Vector2.zero; } }
        /// Caja del colisionador en el mundo (en 2D, sin límite en z).
        public Bounds bounds
        {
            get
            {
                Vector3 e = transform.lossyScale;
                return new Bounds(transform.position + (Vector3)offset, new Vector3(Tamano.x * e.x, Tamano.y * e.y, float.MaxValue));
            }
        }
    }
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
        protected override Vector2 Tamano { get { return size; } }
    }
    public class Joint2D : Behaviour { public Rigidbody2D connectedBody { get; set; } }
    public class AnchoredJoint2D : Joint2D
    {
        public Vector2 anchor { get; set; }
        public Vector2 connectedAnchor { get; set; }
    }
    public class SpringJoint2D : AnchoredJoint2D
    {
        public float distance { get; set; } = 1f;
        public float frequency { get; set; } = 1f;
        public float dampingRatio { get; set; }
        public bool autoConfigureDistance { get; set; } = true;
    }

    [Obsolete("This component is part of the legacy particle system.")]
    public class ParticleEmitter : Component
    {
        public bool emit { get; set; } = true;
        public bool enabled { get; set; } = true;
    }
    [Obsolete("This component is part of the legacy particle system.")]
    public class ParticleRenderer : Renderer { }

    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }
    public class Canvas : Behaviour
    {
        public RenderMode renderMode { get; set; }
        public Camera worldCamera { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }
        public float planeDistance { get; set; } = 100f;
    }
}
