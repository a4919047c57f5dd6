// Stand-in for the Unity player loop, Time, Input, Debug and coroutines. Sahne is the host's
// part: it holds the scene's objects and runs one frame at a time in Unity's order (input, Awake
// and Start, physics, Update, coroutines, OnGUI, pending Destroy).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    // stand-in only: the host's part
    public static class Sahne
    {
        internal static readonly List<Transform> Kokler = new List<Transform>();
        internal static readonly List<Coroutine> Rutinler = new List<Coroutine>();
        internal static readonly List<Object> YokEdilecekler = new List<Object>();
        static readonly Dictionary<(Type, string), MethodInfo> metotlar = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Empties the scene and resets time and input.</summary>
        public static void Temizle()
        {
            Kokler.Clear(); Rutinler.Clear(); YokEdilecekler.Clear();
            Time.Sifirla(); Input.Sifirla(); GUI.Sifirla(); Physics.Sifirla();
            Application.targetFrameRate = -1;
        }

        /// <summary>Every object of the scene, active or not, in hierarchy order.</summary>
        public static IEnumerable<GameObject> TumNesneler()
        {
            foreach (Transform kok in Kokler.ToList())
                foreach (GameObject g in Alt(kok)) yield return g;
        }
        static IEnumerable<GameObject> Alt(Transform t)
        {
            yield return t.gameObject;
            foreach (Transform c in t.cocuklar.ToList())
                foreach (GameObject g in Alt(c)) yield return g;
        }

        /// <summary>An object by name, the active one first.</summary>
        public static GameObject Bul(string ad)
        {
            List<GameObject> hepsi = TumNesneler().Where(g => g.name == ad).ToList();
            return hepsi.FirstOrDefault(g => g.activeInHierarchy) ?? hepsi.FirstOrDefault();
        }

        static IEnumerable<T> Calisanlar<T>() where T : Component
        {
            return TumNesneler().Where(g => g.activeInHierarchy).SelectMany(g => g.bilesenler.OfType<T>()).ToList();
        }

        /// <summary>
        /// Kare itself sends no FixedUpdate or LateUpdate, which Unity calls every frame
        /// (FixedUpdate on its fixed step), so scripts here get only Awake, Start, Update and OnGUI
        /// from this loop.
        /// </summary>
        public static void Kare()
        {
            Input.KareBasi();
            Time.Ilerle();
            for (int tur = 0; tur < 10; tur++)
            {
                List<MonoBehaviour> uyanacak = Calisanlar<MonoBehaviour>().Where(m => !m.awakeOldu).ToList();
                foreach (MonoBehaviour m in uyanacak) { m.awakeOldu = true; Mesaj(m, "Awake"); }
                List<MonoBehaviour> baslayacak = Calisanlar<MonoBehaviour>().Where(m => m.awakeOldu && !m.startOldu && m.enabled).ToList();
                foreach (MonoBehaviour m in baslayacak)
                    if (!m.startOldu && m.enabled && m.gameObject.activeInHierarchy) { m.startOldu = true; Mesaj(m, "Start"); }
                if (uyanacak.Count == 0 && baslayacak.Count == 0) break;
            }
            Physics.Adim();
            foreach (Animation a in Calisanlar<Animation>()) a.Ilerle(Time.deltaTime);
            foreach (AudioSource a in Calisanlar<AudioSource>()) a.Ilerle(Time.deltaTime);
            foreach (MonoBehaviour m in Calisanlar<MonoBehaviour>())
                if (m.startOldu && m.enabled && m.gameObject.activeInHierarchy && !m.yokEdildi) Mesaj(m, "Update");
            foreach (Coroutine c in Rutinler.ToList())
            {
                if (c.sahibi.yokEdildi || !c.sahibi.gameObject.activeInHierarchy) { Rutinler.Remove(c); continue; }
                if (c.Hazir() && !c.Ilerle()) Rutinler.Remove(c);
            }
            GUI.Cizilenler.Clear();
            foreach (MonoBehaviour m in Calisanlar<MonoBehaviour>())
                if (m.startOldu && m.enabled && m.gameObject.activeInHierarchy && !m.yokEdildi) Mesaj(m, "OnGUI");
            GUI.BekleyenTik = null;
            foreach (Object o in YokEdilecekler.ToList()) YokEt(o);
            YokEdilecekler.Clear();
        }

        static void YokEt(Object o)
        {
            if (o is GameObject g)
            {
                Transform t = g.transform;
                if (t.ebeveyn is null) Kokler.Remove(t); else t.ebeveyn.cocuklar.Remove(t);
                foreach (GameObject alt in Alt(t).ToList())
                {
                    alt.yokEdildi = true;
                    foreach (Component c in alt.bilesenler) c.yokEdildi = true;
                }
            }
            else if (o is Component c && !(c is Transform))
            {
                c.yokEdildi = true;
                c.gameObject.bilesenler.Remove(c);
            }
        }

        /// <summary>Calls a Unity message (Awake, Update, OnTriggerStay...) if the script has it.</summary>
        internal static void Mesaj(MonoBehaviour m, string ad, params object[] arg)
        {
            Type tur = m.GetType();
            if (!metotlar.TryGetValue((tur, ad), out MethodInfo mi))
            {
                for (Type t = tur; t != null && mi == null; t = t.BaseType)
                    mi = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == ad && x.GetParameters().Length == arg.Length);
                metotlar[(tur, ad)] = mi;
            }
            if (mi != null) Cagir(m, mi, arg);
        }

        /// <summary>An exception in one callback is printed, like Unity's console, and the frame goes on.</summary>
        internal static object Cagir(object hedef, MethodInfo mi, object[] arg)
        {
            try { return mi.Invoke(hedef, arg); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            return null;
        }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 1/60 s, whereas Unity's deltaTime is the measured length of the last frame;
        /// time and frameCount here advance by exactly that step on each Kare.
        /// </summary>
        public static float deltaTime { get { return 1f / 60f; } }
        public static float time { get; private set; }
        /// <summary>
        /// Returns the simulated scene time, while Unity's realtimeSinceStartup is wall-clock time
        /// that runs on whatever frames do.
        /// </summary>
        public static float realtimeSinceStartup { get { return time; } }
        public static int frameCount { get; private set; }
        internal static void Ilerle() { frameCount++; time = frameCount / 60f; }
        internal static void Sifirla() { frameCount = 0; time = 0; }
    }

    /// <summary>
    /// Holds only a handful of Unity's keys, and the numeric values differ from Unity's KeyCode,
    /// where A is 97.
    /// </summary>
    public enum KeyCode
    {
        None, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Space, Tab, Escape, Return, LeftShift, Mouse0,
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> basili = new HashSet<KeyCode>(), inen = new HashSet<KeyCode>(), kalkan = new HashSet<KeyCode>();
        static readonly List<(KeyCode tus, bool bas)> sira = new List<(KeyCode, bool)>();
        static float fareX, fareY, yeniFareX, yeniFareY;

        // stand-in only: the host's part
        public static void TusBas(KeyCode tus) { sira.Add((tus, true)); }
        // stand-in only: the host's part
        public static void TusBirak(KeyCode tus) { sira.Add((tus, false)); }
        // stand-in only: the host's part
        public static void Fare(float dx, float dy) { yeniFareX = dx; yeniFareY = dy; }

        internal static void KareBasi()
        {
            inen.Clear(); kalkan.Clear();
            foreach ((KeyCode tus, bool bas) in sira)
            {
                if (bas && basili.Add(tus)) inen.Add(tus);
                if (!bas && basili.Remove(tus)) kalkan.Add(tus);
            }
            sira.Clear();
            fareX = yeniFareX; fareY = yeniFareY;
        }
        internal static void Sifirla() { basili.Clear(); inen.Clear(); kalkan.Clear(); sira.Clear(); fareX = fareY = yeniFareX = yeniFareY = 0; }

        static KeyCode Tus(string ad) { return Enum.TryParse(ad, true, out KeyCode k) ? k : throw new ArgumentException("Input Key named: " + ad + " is unknown"); }
        public static bool GetKey(KeyCode tus) { return basili.Contains(tus); }
        public static bool GetKey(string ad) { return GetKey(Tus(ad)); }
        public static bool GetKeyDown(KeyCode tus) { return inen.Contains(tus); }
        public static bool GetKeyDown(string ad) { return GetKeyDown(Tus(ad)); }
        public static bool GetKeyUp(KeyCode tus) { return kalkan.Contains(tus); }
        public static bool GetKeyUp(string ad) { return GetKeyUp(Tus(ad)); }

        /// <summary>
        /// Returns a raw -1, 0 or 1 from W/S and A/D only, while Unity's default axes also read the
        /// arrow keys and ease toward the target value through sensitivity and gravity.
        /// </summary>
        public static float GetAxis(string eksen)
        {
            switch (eksen)
            {
                case "Vertical": return (GetKey(KeyCode.W) ? 1 : 0) - (GetKey(KeyCode.S) ? 1 : 0);
                case "Horizontal": return (GetKey(KeyCode.D) ? 1 : 0) - (GetKey(KeyCode.A) ? 1 : 0);
                case "Mouse X": return fareX;
                case "Mouse Y": return fareY;
                default: throw new ArgumentException("Input Axis " + eksen + " is not setup.");
            }
        }
    }

    public static class Debug
    {
        public static void Log(object mesaj) { Console.WriteLine(mesaj); }
        public static void LogError(object mesaj) { Console.WriteLine(mesaj); }
        public static void LogException(Exception e) { Console.WriteLine(e.GetType().Name + ": " + e.Message + Environment.NewLine + e.StackTrace); }
        /// <summary>
        /// Draws nothing, unlike Unity, which shows the ray in the Scene view; LogError above also
        /// prints exactly like Log, without Unity's error level.
        /// </summary>
        public static void DrawRay(Vector3 baslangic, Vector3 yon, Color renk) { }
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float sure;
        public WaitForSeconds(float saniye) { sure = saniye; }
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour sahibi;
        internal IEnumerator rutin;
        float bitis;

        internal bool Ilerle()
        {
            bool devam;
            try { devam = rutin.MoveNext(); }
            catch (Exception e) { Debug.LogException(e); return false; }
            if (devam && rutin.Current is WaitForSeconds w) bitis = Time.time + w.sure;
            return devam;
        }

        internal bool Hazir()
        {
            object bekle = rutin.Current;
            if (bekle is WaitForSeconds) return Time.time >= bitis - 1e-4f;
            if (bekle is CustomYieldInstruction c) return !c.keepWaiting;
            return true;
        }
    }
}
