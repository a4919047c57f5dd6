// Stand-in for Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform and RectTransform, with Instantiate and Destroy. The scene that holds them and runs
// their callbacks is in Sahne.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string ad = string.Empty;
        internal bool yokEdildi;

        public virtual string name { get { return ad; } set { ad = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool aYok = a is null || a.yokEdildi, bYok = b is null || b.yokEdildi;
            if (aYok || bYok) return aYok && bYok;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object n ? this == n : base.Equals(o); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        public static void Destroy(Object nesne)
        {
            if (!(nesne is null)) Sahne.YokEdilecekler.Add(nesne);
        }

        public static T Instantiate<T>(T asil) where T : Object
        {
            GameObject kaynak = asil is Component b ? b.gameObject : (GameObject)(Object)asil;
            GameObject kopya = Kopyalayici.Kopyala(kaynak);
            if (asil is Component) return (T)(Object)kopya.GetComponent(asil.GetType());
            return (T)(Object)kopya;
        }

        public static T Instantiate<T>(T asil, Vector3 konum, Quaternion donus) where T : Object
        {
            T kopya = Instantiate(asil);
            Transform t = kopya is Component b ? b.transform : ((GameObject)(Object)kopya).transform;
            t.position = konum;
            t.rotation = donus;
            return kopya;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> bilesenler = new List<Component>();
        internal bool aktif = true;
        public string tag = "Untagged";
        public int layer;

        public GameObject(string name, params Type[] turler)
        {
            this.name = name;
            Transform t = turler.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            Ekle(t);
            Sahne.Kokler.Add(t);
            foreach (Type tur in turler)
                if (tur != typeof(RectTransform)) AddComponent(tur);
        }

        public Transform transform { get { return (Transform)bilesenler[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return aktif; } }
        public bool activeInHierarchy
        {
            get { return aktif && !yokEdildi && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
        }
        /// <summary>
        /// Only the flag changes in this call: no OnEnable or OnDisable runs from it, while Unity
        /// calls them when the object's active state in the hierarchy changes.
        /// </summary>
        public void SetActive(bool deger) { aktif = deger; }

        internal Component Ekle(Component c)
        {
            c.gameObject = this;
            bilesenler.Add(c);
            return c;
        }
        public Component AddComponent(Type tur) { return Ekle((Component)Activator.CreateInstance(tur, true)); }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component GetComponent(Type tur) { return bilesenler.FirstOrDefault(tur.IsInstanceOfType); }
        public T GetComponent<T>() { return bilesenler.OfType<T>().FirstOrDefault(); }
        public T[] GetComponents<T>() { return bilesenler.OfType<T>().ToArray(); }
        public T GetComponentInChildren<T>(bool pasiflerDahil = false) { return GetComponentsInChildren<T>(pasiflerDahil).FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>(bool pasiflerDahil = false)
        {
            List<T> liste = new List<T>();
            if (pasiflerDahil || activeInHierarchy) Topla(transform, liste, pasiflerDahil);
            return liste.ToArray();
        }
        static void Topla<T>(Transform t, List<T> liste, bool pasiflerDahil)
        {
            if (!pasiflerDahil && !t.gameObject.aktif) return;
            liste.AddRange(t.gameObject.bilesenler.OfType<T>());
            foreach (Transform cocuk in t.cocuklar) Topla(cocuk, liste, pasiflerDahil);
        }
        public T GetComponentInParent<T>()
        {
            // Inactive parents are searched too; Unity's GetComponentInParent without
            // includeInactive only returns components on active GameObjects.
            for (Transform t = transform; !(t is null); t = t.parent)
            {
                T bulunan = t.gameObject.GetComponent<T>();
                if (bulunan != null) return bulunan;
            }
            return default(T);
        }

        /// <summary>Active objects only, in hierarchy order.</summary>
        public static GameObject Find(string ad)
        {
            // The name is matched whole; Unity also accepts a path with '/' to find a child by its
            // place in the hierarchy.
            return Sahne.TumNesneler().FirstOrDefault(g => g.name == ad && g.activeInHierarchy);
        }

        /// <summary>
        /// Calls the named public method on every MonoBehaviour of the object, as a scene button bound
        /// to it would.
        /// </summary>
        public void SendMessage(string metot)
        {
            bool bulundu = false;
            foreach (MonoBehaviour mb in bilesenler.OfType<MonoBehaviour>().ToList())
            {
                MethodInfo m = mb.GetType().GetMethod(metot, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (m == null) continue;
                bulundu = true;
                Sahne.Cagir(mb, m, null);
            }
            if (!bulundu) Debug.LogError("SendMessage " + metot + " has no receiver!");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name
        {
            get { return gameObject is null ? base.name : gameObject.name; }
            set { if (gameObject is null) base.name = value; else gameObject.name = value; }
        }
        public string tag { get { return gameObject.tag; } }
        public Component GetComponent(Type tur) { return gameObject.GetComponent(tur); }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>(bool pasiflerDahil = false) { return gameObject.GetComponentInChildren<T>(pasiflerDahil); }
        public T[] GetComponentsInChildren<T>(bool pasiflerDahil = false) { return gameObject.GetComponentsInChildren<T>(pasiflerDahil); }
        public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awakeOldu, startOldu;

        public Coroutine StartCoroutine(IEnumerator rutin)
        {
            // There is no check for an inactive object here: the first step runs and the coroutine
            // is queued regardless, while Unity refuses to start a coroutine on an inactive
            // GameObject and logs an error.
            Coroutine c = new Coroutine { sahibi = this, rutin = rutin };
            if (c.Ilerle()) Sahne.Rutinler.Add(c);
            return c;
        }

        public static void print(object mesaj) { Debug.Log(mesaj); }
    }

    public class Transform : Component
    {
        internal Transform ebeveyn;
        internal readonly List<Transform> cocuklar = new List<Transform>();
        Quaternion yerelDonus = Quaternion.identity;
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get { return ebeveyn; } }

        public Quaternion localRotation
        {
            get { return yerelDonus; }
            set { yerelDonus = value.Duzgun(); }
        }
        public Vector3 localEulerAngles
        {
            get { return yerelDonus.eulerAngles; }
            set { yerelDonus = Quaternion.Euler(value); }
        }
        public Quaternion rotation
        {
            get { return ebeveyn is null ? yerelDonus : (ebeveyn.rotation * yerelDonus).Duzgun(); }
            set { yerelDonus = ebeveyn is null ? value.Duzgun() : (Quaternion.Inverse(ebeveyn.rotation) * value).Duzgun(); }
        }
        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }
        public Vector3 position
        {
            get { return ebeveyn is null ? localPosition : ebeveyn.TransformPoint(localPosition); }
            set { localPosition = ebeveyn is null ? value : ebeveyn.InverseTransformPoint(value); }
        }
        public Vector3 lossyScale
        {
            get { return ebeveyn is null ? localScale : Vector3.Scale(ebeveyn.lossyScale, localScale); }
        }
        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public Vector3 TransformPoint(Vector3 nokta)
        {
            Vector3 p = localPosition + yerelDonus * Vector3.Scale(localScale, nokta);
            return ebeveyn is null ? p : ebeveyn.TransformPoint(p);
        }
        public Vector3 InverseTransformPoint(Vector3 nokta)
        {
            Vector3 p = ebeveyn is null ? nokta : ebeveyn.InverseTransformPoint(nokta);
            Vector3 d = Quaternion.Inverse(yerelDonus) * (p - localPosition);
            return new Vector3(Bol(d.x, localScale.x), Bol(d.y, localScale.y), Bol(d.z, localScale.z));
        }
        static float Bol(float a, float b) { return b == 0 ? 0 : a / b; }
        public Vector3 TransformPoint(float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }
        public Vector3 InverseTransformPoint(float x, float y, float z) { return InverseTransformPoint(new Vector3(x, y, z)); }

        public void Rotate(float x, float y, float z) { localRotation = yerelDonus * Quaternion.Euler(x, y, z); }
        public void Translate(float x, float y, float z) { position = position + rotation * new Vector3(x, y, z); }

        /// <summary>Keeps the world position and rotation.</summary>
        public void SetParent(Transform yeni)
        {
            Vector3 p = position;
            Quaternion r = rotation;
            if (ebeveyn is null) Sahne.Kokler.Remove(this); else ebeveyn.cocuklar.Remove(this);
            ebeveyn = yeni;
            if (yeni is null) Sahne.Kokler.Add(this); else yeni.cocuklar.Add(this);
            position = p;
            rotation = r;
        }
    }

    public class RectTransform : Transform
    {
        /// <summary>
        /// Always a 100 by 30 rectangle at the origin; Unity computes rect from the anchors, pivot
        /// and size delta.
        /// </summary>
        public Rect rect { get { return new Rect(0, 0, 100, 30); } }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute { public HeaderAttribute(string baslik) { } }

    [AttributeUsage(AttributeTargets.Class)]
    public class ExecuteInEditMode : Attribute { }

    /// <summary>
    /// Instantiate: copies the object, its children and components, each copy with its own arrays
    /// and lists, and points references that aimed inside the copied tree at their copies.
    /// </summary>
    static class Kopyalayici
    {
        static readonly HashSet<Type> motorTurleri = new HashSet<Type>
        {
            typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(Transform), typeof(RectTransform)
        };

        internal static GameObject Kopyala(GameObject kaynak)
        {
            Dictionary<object, object> esler = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject kopya = Agac(kaynak, null, esler);
            kopya.name = kaynak.name + "(Clone)";
            foreach (KeyValuePair<object, object> es in esler.ToList())
                if (es.Key is Component k && !(es.Key is Transform))
                    AlanlariKopyala(k, (Component)es.Value, esler);
            return kopya;
        }

        static GameObject Agac(GameObject kaynak, Transform ebeveyn, Dictionary<object, object> esler)
        {
            GameObject g = new GameObject(kaynak.name, kaynak.transform is RectTransform ? new[] { typeof(RectTransform) } : Type.EmptyTypes);
            g.tag = kaynak.tag;
            g.layer = kaynak.layer;
            g.aktif = kaynak.aktif;
            esler[kaynak] = g;
            esler[kaynak.transform] = g.transform;
            Transform t = g.transform, kt = kaynak.transform;
            if (ebeveyn != null)
            {
                Sahne.Kokler.Remove(t);
                t.ebeveyn = ebeveyn;
                ebeveyn.cocuklar.Add(t);
                t.localPosition = kt.localPosition;
                t.localRotation = kt.localRotation;
            }
            else
            {
                t.position = kt.position;
                t.rotation = kt.rotation;
            }
            t.localScale = kt.localScale;
            foreach (Component c in kaynak.bilesenler.Skip(1))
                esler[c] = g.Ekle((Component)Activator.CreateInstance(c.GetType(), true));
            foreach (Transform cocuk in kt.cocuklar)
                Agac(cocuk.gameObject, t, esler);
            return g;
        }

        static void AlanlariKopyala(Component kaynak, Component hedef, Dictionary<object, object> esler)
        {
            // Every instance field is copied, private and non-serialized ones included; Unity's
            // Instantiate copies only serialized fields and leaves the rest at their defaults.
            for (Type tur = kaynak.GetType(); tur != null && !motorTurleri.Contains(tur); tur = tur.BaseType)
                foreach (FieldInfo f in tur.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    f.SetValue(hedef, Deger(f.GetValue(kaynak), esler));
            if (kaynak is Behaviour b) ((Behaviour)hedef).enabled = b.enabled;
        }

        static object Deger(object deger, Dictionary<object, object> esler)
        {
            if (deger == null) return null;
            if (esler.TryGetValue(deger, out object es)) return es;
            // Each UnityEvent comes out empty, with no listeners; Unity's Instantiate keeps
            // listeners set up in the editor and drops only those added at run time.
            if (deger is Events.UnityEvent) return Activator.CreateInstance(deger.GetType());
            if (deger is Array dizi)
            {
                Array yeni = Array.CreateInstance(dizi.GetType().GetElementType(), dizi.Length);
                for (int i = 0; i < dizi.Length; i++) yeni.SetValue(Deger(dizi.GetValue(i), esler), i);
                return yeni;
            }
            if (deger is IList liste && deger.GetType().IsGenericType)
            {
                IList yeni = (IList)Activator.CreateInstance(deger.GetType());
                foreach (object o in liste) yeni.Add(Deger(o, esler));
                return yeni;
            }
            if (deger is IDictionary sozluk)
            {
                IDictionary yeni = (IDictionary)Activator.CreateInstance(deger.GetType());
                foreach (DictionaryEntry e in sozluk) yeni[e.Key] = Deger(e.Value, esler);
                return yeni;
            }
            // Any other reference, such as an instance of a plain class, is shared by source and
            // copy; Unity gives each copy its own instance of a [Serializable] class field.
            return deger;
        }
    }
}
