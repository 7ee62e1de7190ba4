// Stand-in of Unity's object model (Object, GameObject, Component, MonoBehaviour, Transform).
// Objects come into being on demand: GameObject.Find creates what it does not find and
// GetComponent adds the component that the object lacks, as the scene would have held it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        static int siguienteId = 1;
        readonly int id = siguienteId++;
        internal bool destruido;
        string nombre = "";

        public virtual string name { get { return nombre; } set { nombre = value ?? ""; } }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        static bool EsNulo(Object o) { return ReferenceEquals(o, null) || o.destruido; }
        public static bool operator ==(Object a, Object b)
        {
            if (EsNulo(a) || EsNulo(b)) return EsNulo(a) && EsNulo(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !EsNulo(o); }
        public override bool Equals(object o) { return o is Object u ? this == u : (o == null && destruido); }
        public override int GetHashCode() { return id; }

        public static void Destroy(Object o) { Motor.Destruir(o, 0f); }
        public static void Destroy(Object o, float t) { Motor.Destruir(o, t); }
        public static void DestroyImmediate(Object o) { Motor.DestruirYa(o); }
        public static void DontDestroyOnLoad(Object o)
        {
            GameObject go = o is Component c ? c.gameObject : o as GameObject;
            if (go != null) go.transform.root.gameObject.persistente = true;
        }

        protected virtual Object Clonar() { return (Object)MemberwiseClone(); }

        public static Object Instantiate(Object original) { return Instantiate(original, null); }
        public static Object Instantiate(Object original, Transform parent)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject go) return go.Clonar(parent);
            if (original is Component c) return c.gameObject.Clonar(parent).GetComponent(c.GetType());
            Object copia = original.Clonar();
            copia.name = original.name + "(Clone)";
            return copia;
        }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object copia = Instantiate(original, (Transform)null);
            Transform t = copia is GameObject g ? g.transform : (copia as Component)?.transform;
            if (t != null) { t.position = position; t.rotation = rotation; }
            return copia;
        }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent)
        {
            Object copia = Instantiate(original, position, rotation);
            Transform t = copia is GameObject g ? g.transform : (copia as Component)?.transform;
            if (t != null) t.SetParent(parent, true);
            return copia;
        }
        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        { return (T)Instantiate((Object)original, position, rotation); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        { return (T)Instantiate((Object)original, position, rotation, parent); }

        public static T FindObjectOfType<T>() where T : Object { return FindObjectsOfType<T>().FirstOrDefault(); }
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            if (typeof(T) == typeof(GameObject))
                return Motor.Objetos.Where(g => g.activeInHierarchy).Cast<T>().ToArray();
            return Motor.Objetos.Where(g => g.activeInHierarchy).SelectMany(g => g.componentes).OfType<T>().ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> componentes = new List<Component>();
        internal bool activo = true;
        internal bool persistente;
        internal bool esPlantilla;
        public Transform transform { get; private set; }
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }

        public override string name
        {
            get { return base.name; }
            set { string antes = base.name; base.name = value; Motor.Renombrar(this, antes, base.name); }
        }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        internal GameObject(string name, bool plantilla)
        {
            this.name = name;
            esPlantilla = plantilla;
            // Every GameObject gets a RectTransform here, even one outside any canvas, where Unity
            // gives a plain Transform; code that casts transform to RectTransform therefore never
            // gets null in this stub.
            transform = new RectTransform();
            transform.Unir(this);
            componentes.Add(transform);
            if (!plantilla) Motor.Registrar(this);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return activo; } }
        public bool activeInHierarchy
        {
            get { return activo && !destruido && !esPlantilla && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (activo == value) return;
            bool antes = activeInHierarchy;
            activo = value;
            if (!antes && activeInHierarchy) Motor.AlActivar(this);
            else if (antes && !activeInHierarchy) Motor.AlDesactivar(this);
        }

        public Component AddComponent(Type tipo)
        {
            Component c = (Component)Activator.CreateInstance(tipo);
            c.Unir(this);
            componentes.Add(c);
            Motor.AlAnadirComponente(c);
            return c;
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        internal Component Buscar(Type tipo) { return componentes.FirstOrDefault(c => !c.destruido && tipo.IsInstanceOfType(c)); }

        static Type TipoConcreto(Type tipo)
        {
            if (tipo == typeof(Renderer)) return typeof(SpriteRenderer);
            if (tipo == typeof(Collider2D)) return typeof(BoxCollider2D);
            return tipo;
        }

        public Component GetComponent(Type tipo)
        {
            Component c = Buscar(tipo);
            // When the object lacks the component, this stub adds one and returns it, where Unity
            // returns null; Renderer becomes a SpriteRenderer and Collider2D a BoxCollider2D, and
            // a new SpriteRenderer or AudioSource gets an empty sprite or clip named after the
            // object. Only abstract types, Component, Behaviour, MonoBehaviour and destroyed
            // objects still give null.
            if (c == null && !destruido && !tipo.IsAbstract && tipo != typeof(Component) && tipo != typeof(Behaviour) && tipo != typeof(MonoBehaviour))
            {
                c = AddComponent(TipoConcreto(tipo));
                // como en la escena: el sprite o el sonido que tenia, en blanco
                if (c is SpriteRenderer sr) sr.sprite = new Sprite { name = name };
                if (c is AudioSource au) au.clip = new AudioClip { name = name };
            }
            return c;
        }
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(string tipo)
        {
            Type t = Motor.TipoPorNombre(tipo);
            return t == null ? null : GetComponent(t);
        }
        public T[] GetComponents<T>() { return componentes.Where(c => !c.destruido).OfType<T>().ToArray(); }

        IEnumerable<GameObject> Descendientes(bool incluirInactivos)
        {
            yield return this;
            foreach (Transform h in transform.hijos.ToArray())
                if (incluirInactivos || h.gameObject.activo)
                    foreach (GameObject g in h.gameObject.Descendientes(incluirInactivos)) yield return g;
        }
        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            foreach (GameObject g in Descendientes(includeInactive))
            {
                Component c = g.Buscar(typeof(T));
                if (c != null) return (T)(object)c;
            }
            // With no match anywhere in the tree this falls back to GetComponent, so a missing
            // component gets added to this object instead of the null Unity returns.
            return GetComponent<T>();
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return Descendientes(includeInactive).SelectMany(g => g.GetComponents<T>()).ToArray();
        }
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                Component c = t.gameObject.Buscar(typeof(T));
                if (c != null) return (T)(object)c;
            }
            // Same fallback as in GetComponentInChildren: a component found on no ancestor is
            // added to this object, where Unity returns null.
            return GetComponent<T>();
        }


        public static GameObject Find(string name) { return Motor.Encontrar(name); }
        public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Motor.Objetos.Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
        }

        internal GameObject Clonar(Transform padre)
        {
            var mapa = new Dictionary<Object, Object>();
            GameObject copia = CopiaArbol(padre, mapa);
            copia.name = name + "(Clone)";
            // como Unity: las referencias a objetos de la propia plantilla pasan a los de la copia
            foreach (Object o in mapa.Values)
                if (o is MonoBehaviour m) m.Remapea(mapa);
            if (copia.activeInHierarchy) Motor.AlActivar(copia);
            return copia;
        }
        GameObject CopiaArbol(Transform padre, Dictionary<Object, Object> mapa)
        {
            GameObject copia = new GameObject(name);
            mapa[this] = copia; mapa[transform] = copia.transform;
            copia.tag = tag; copia.layer = layer; copia.activo = activo;
            copia.transform.CopiarDe(transform);
            if (padre != null) copia.transform.SetParent(padre, false);
            foreach (Component c in componentes)
            {
                if (c is Transform || c.destruido) continue;
                Component nuevo = c.CopiaPara(copia);
                mapa[c] = nuevo;
                copia.componentes.Add(nuevo);
            }
            foreach (Transform h in transform.hijos.ToArray()) h.gameObject.CopiaArbol(copia.transform, mapa);
            return copia;
        }
    }

    public class Component : Object
    {
        GameObject go;
        internal void Unir(GameObject g) { go = g; }
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go?.transform; } }
        public override string name { get { return go != null ? go.name : base.name; } set { if (go != null) go.name = value; else base.name = value; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }

        internal virtual Component CopiaPara(GameObject destino)
        {
            Component c = (Component)MemberwiseClone();
            c.go = destino;
            return c;
        }

        public Component GetComponent(Type tipo) { return go.GetComponent(tipo); }
        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public Component GetComponent(string tipo) { return go.GetComponent(tipo); }
        public T[] GetComponents<T>() { return go.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return go.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return go.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return go.GetComponentInParent<T>(); }
    }

    public class Behaviour : Component
    {
        internal bool habilitado = true;
        public bool enabled
        {
            get { return habilitado; }
            set
            {
                if (habilitado == value) return;
                habilitado = value;
                if (this is MonoBehaviour m && gameObject != null && gameObject.activeInHierarchy)
                    Motor.Llamar(m, value ? "OnEnable" : "OnDisable", null);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool despierto, iniciado;

        // Como Unity: una copia lleva los campos serializados; los demás toman su valor inicial.
        internal override Component CopiaPara(GameObject destino)
        {
            MonoBehaviour copia = (MonoBehaviour)Activator.CreateInstance(GetType());
            copia.Unir(destino);
            foreach (var f in CamposSerializados(GetType()))
            {
                object v = f.GetValue(this);
                // Only arrays get a new container here; a List field stays shared between original
                // and copy, whereas Unity's serialization gives the copy its own list.
                f.SetValue(copia, v is Array a ? a.Clone() : v);
            }
            copia.habilitado = habilitado;
            return copia;
        }

        static IEnumerable<System.Reflection.FieldInfo> CamposSerializados(Type tipo)
        {
            for (Type t = tipo; t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var f in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                    if (!f.IsInitOnly && !f.IsNotSerialized && (f.IsPublic || f.IsDefined(typeof(SerializeField), false))) yield return f;
        }
        /// <summary>
        /// Only fields holding an Object or an Object[] are remapped; an Object stored in a List
        /// keeps pointing at the template, where Unity remaps serialized lists too.
        /// </summary>
        internal void Remapea(Dictionary<Object, Object> mapa)
        {
            foreach (var f in CamposSerializados(GetType()))
            {
                object v = f.GetValue(this);
                if (v is Object o && mapa.TryGetValue(o, out Object nuevo)) f.SetValue(this, nuevo);
                else if (v is Object[] lista)
                    for (int i = 0; i < lista.Length; i++)
                        if (lista[i] != null && mapa.TryGetValue(lista[i], out Object n)) lista[i] = n;
            }
        }

        public Coroutine StartCoroutine(IEnumerator rutina) { return Motor.IniciarCorrutina(this, rutina); }
        public Coroutine StartCoroutine(string metodo)
        {
            return StartCoroutine((IEnumerator)Motor.Llamar(this, metodo, null));
        }

        public void Invoke(string metodo, float t) { Motor.Programar(this, metodo, t, -1f); }

        public static void print(object mensaje) { Debug.Log(mensaje); }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> hijos = new List<Transform>();
        Transform padre;
        Vector3 posLocal;
        Quaternion rotLocal = Quaternion.identity;
        Vector3 escalaLocal = Vector3.one;

        internal void CopiarDe(Transform t) { posLocal = t.posLocal; rotLocal = t.rotLocal; escalaLocal = t.escalaLocal; }

        public Transform parent { get { return padre; } set { SetParent(value, true); } }
        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == this) return;
            Vector3 pos = position; Quaternion rot = rotation; Vector3 escala = lossyScale;
            bool antes = gameObject.activeInHierarchy;
            if (padre != null) padre.hijos.Remove(this);
            padre = p;
            if (padre != null) padre.hijos.Add(this);
            if (worldPositionStays)
            {
                position = pos; rotation = rot;
                Vector3 ep = padre != null ? padre.lossyScale : Vector3.one;
                escalaLocal = new Vector3(Div(escala.x, ep.x), Div(escala.y, ep.y), Div(escala.z, ep.z));
            }
            bool despues = gameObject.activeInHierarchy;
            if (!antes && despues) Motor.AlActivar(gameObject);
            else if (antes && !despues) Motor.AlDesactivar(gameObject);
        }
        static float Div(float a, float b) { return b == 0 ? a : a / b; }

        public Transform root { get { Transform t = this; while (t.padre != null) t = t.padre; return t; } }
        public IEnumerator GetEnumerator() { return hijos.Where(h => !h.destruido).ToList().GetEnumerator(); }

        public Transform Find(string path) { return Motor.Hijo(this, path, true)?.transform; }
        [Obsolete("FindChild has been deprecated. Use Find instead.")]
        public Transform FindChild(string path) { return Find(path); }

        public Vector3 localPosition { get { return posLocal; } set { posLocal = value; } }
        public Quaternion localRotation { get { return rotLocal; } set { rotLocal = value; } }
        public Vector3 localScale { get { return escalaLocal; } set { escalaLocal = value; } }

        public Vector3 lossyScale
        {
            get { Vector3 e = padre != null ? padre.lossyScale : Vector3.one; return Vector3.Scale(e, escalaLocal); }
        }
        public Quaternion rotation
        {
            get { return padre != null ? padre.rotation * rotLocal : rotLocal; }
            set { rotLocal = padre != null ? Quaternion.Inverse(padre.rotation) * value : value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 position
        {
            get { return padre != null ? padre.TransformPoint(posLocal) : posLocal; }
            set { posLocal = padre != null ? padre.InverseTransformPoint(value) : value; }
        }
        public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 l = Quaternion.Inverse(rotation) * (p - position);
            Vector3 e = lossyScale;
            return new Vector3(Div(l.x, e.x), Div(l.y, e.y), Div(l.z, e.z));
        }
        public Vector3 right
        {
            get { return rotation * Vector3.right; }
            // The setter ignores the z of the value and only turns about the z axis, where Unity
            // rotates the right axis onto the full 3D direction.
            set { rotation = Quaternion.Euler(0, 0, (float)Math.Atan2(value.y, value.x) * Mathf.Rad2Deg); }
        }
        public Vector3 up { get { return rotation * Vector3.up; } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public void Translate(Vector3 d) { Translate(d, Space.Self); }
        public void Translate(Vector3 d, Space espacio) { position += espacio == Space.Self ? rotation * d : d; }
        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }
        public void Translate(float x, float y, float z, Space espacio) { Translate(new Vector3(x, y, z), espacio); }
        public void Rotate(Vector3 euler) { Rotate(euler, Space.Self); }
        public void Rotate(Vector3 euler, Space espacio)
        {
            Quaternion q = Quaternion.Euler(euler);
            if (espacio == Space.Self) localRotation = localRotation * q;
            else rotation = q * rotation;
        }
        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z), Space.Self); }
        public void Rotate(float x, float y, float z, Space espacio) { Rotate(new Vector3(x, y, z), espacio); }
        /// <summary>
        /// The axis times the angle is applied as Euler angles, which matches Unity's turn about
        /// the axis only for a unit x, y or z axis; an axis like (1,1,0) gives another rotation
        /// here.
        /// </summary>
        public void Rotate(Vector3 eje, float angulo) { Rotate(eje * angulo, Space.Self); }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 offsetMin { get; set; }
        public Vector2 offsetMax { get; set; }
        public void GetWorldCorners(Vector3[] esquinas)
        {
            Rect r = rect;
            esquinas[0] = TransformPoint(new Vector3(r.xMin, r.yMin)); esquinas[1] = TransformPoint(new Vector3(r.xMin, r.yMax));
            esquinas[2] = TransformPoint(new Vector3(r.xMax, r.yMax)); esquinas[3] = TransformPoint(new Vector3(r.xMax, r.yMin));
        }
        public Rect rect { get { return new Rect(-sizeDelta.x * pivot.x, -sizeDelta.y * pivot.y, sizeDelta.x, sizeDelta.y); } }
    }

    public enum Space { World, Self }

    public static class RectTransformUtility
    {
        public static Vector2 WorldToScreenPoint(Camera camara, Vector3 punto) { return camara == null ? (Vector2)punto : (Vector2)camara.WorldToScreenPoint(punto); }
    }
}
