// Stand-in for Unity's rendering, animation, audio and resource types. Nothing is drawn or heard:
// cameras, lights and renderers keep their state, Animation and AudioSource keep time.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        /// <summary>A ray from the camera along where it looks, whatever the screen point.</summary>
        public Ray ScreenPointToRay(Vector3 ekranNoktasi) { return new Ray(transform.position, transform.forward); }
    }

    public class Light : Behaviour { }

    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera }

    public class Canvas : Behaviour
    {
        public RenderMode renderMode;
        public Camera worldCamera;
    }

    public enum MotionVectorGenerationMode { Camera, Object }

    public class Material : Object
    {
        readonly Dictionary<string, float> sayilar = new Dictionary<string, float> { { "_Exposure", 1f } };
        public Vector2 mainTextureOffset;
        public float GetFloat(string ad) { return sayilar.TryGetValue(ad, out float d) ? d : 0; }
        public void SetFloat(string ad, float deger) { sayilar[ad] = deger; }
        /// <summary>
        /// The offset is dropped here, and mainTextureOffset stays as it was; in Unity, setting
        /// "_MainTex" this way also changes mainTextureOffset.
        /// </summary>
        public void SetTextureOffset(string ad, Vector2 deger) { }
    }

    public static class RenderSettings
    {
        public static Material skybox = new Material();
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
        public MotionVectorGenerationMode motionVectorGenerationMode;
        public ShadowCastingMode shadowCastingMode;
        public bool receiveShadows;
        public int lightmapIndex = -1;
    }

    public class MeshRenderer : Renderer { }

    public class Mesh : Object
    {
        Vector3[] noktalar = new Vector3[0];
        public Vector3[] vertices { get { return (Vector3[])noktalar.Clone(); } set { noktalar = (Vector3[])value.Clone(); } }
        public void RecalculateNormals() { }
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class TextMesh : Component
    {
        public Color color;
    }

    public class Sprite : Object { }

    public static class Resources
    {
        /// <summary>Resources/path.png from the output folder; null when absent.</summary>
        public static T Load<T>(string yol) where T : Object
        {
            string dosya = Path.Combine(AppContext.BaseDirectory, "Resources", yol + ".png");
            // Only Sprite loads, from a png file beside the program; any other type gives null
            // here, while Unity's Resources.Load loads any asset type from a Resources folder.
            if (typeof(T) != typeof(Sprite) || !File.Exists(dosya)) return null;
            return (T)(Object)new Sprite { name = Path.GetFileNameWithoutExtension(dosya) };
        }
    }

    public static class Application
    {
        public static int targetFrameRate = -1;
        public static string persistentDataPath
        {
            get { return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "oyun_persistentDataPath")).FullName; }
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Always 1920 here, whereas Unity reports the real width of the screen or window in
        /// pixels.
        /// </summary>
        public static int width { get { return 1920; } }
    }

    /// <summary>A blank placeholder clip, one second long.</summary>
    public class AnimationClip : Object
    {
        public float length { get { return 1f; } }
    }

    public class AnimationState
    {
        readonly Animation animasyon;
        readonly string ad;
        internal AnimationState(Animation animasyon, string ad) { this.animasyon = animasyon; this.ad = ad; }
        public AnimationClip clip { get { return animasyon.klipler[ad]; } }
        public float time
        {
            get { return animasyon.sureler.TryGetValue(ad, out float t) ? t : 0; }
            set { animasyon.sureler[ad] = value; }
        }
    }

    /// <summary>Plays its clip from time 0 until the clip's end; a state's time advances while it plays.</summary>
    public class Animation : Behaviour
    {
        internal Dictionary<string, AnimationClip> klipler = new Dictionary<string, AnimationClip>();
        internal Dictionary<string, float> sureler = new Dictionary<string, float>();
        string calan;
        public AnimationClip clip;

        public AnimationState this[string ad] { get { return klipler.ContainsKey(ad) ? new AnimationState(this, ad) : null; } }
        public bool isPlaying { get { return calan != null; } }
        public void AddClip(AnimationClip klip, string ad) { klipler[ad] = klip; }

        public void Play()
        {
            Stop();
            foreach (KeyValuePair<string, AnimationClip> k in klipler)
                if (k.Value == clip) { calan = k.Key; sureler[calan] = 0; }
        }
        public void Stop()
        {
            if (calan != null) sureler[calan] = 0;
            calan = null;
        }
        internal void Ilerle(float dt)
        {
            if (calan == null) return;
            sureler[calan] = this[calan].time + dt;
            if (sureler[calan] >= klipler[calan].length) Stop();
        }
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }
        public static AudioClip Create(string ad, int ornekSayisi, int kanal, int frekans, bool akis)
        {
            return new AudioClip { name = ad, length = (float)ornekSayisi / frekans };
        }
    }

    /// <summary>Plays clip: time advances by deltaTime x pitch and playback ends at the clip's length.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public float pitch = 1;
        public float time;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = clip != null; time = 0; }
        public void Stop() { isPlaying = false; time = 0; }
        public void Pause() { isPlaying = false; }
        internal void Ilerle(float dt)
        {
            // Zero or negative pitch leaves time where it is; in Unity a negative pitch plays the
            // clip backwards.
            if (!isPlaying || pitch <= 0) return;
            time += dt * pitch;
            if (clip == null || time >= clip.length) Stop();
        }
    }

    public static class Gizmos
    {
        public static Color color;
        public static void DrawLine(Vector3 a, Vector3 b) { }
        public static void DrawWireSphere(Vector3 merkez, float yaricap) { }
    }

    /// <summary>Immediate-mode GUI: what was drawn in the last frame, and a button the host clicks.</summary>
    public static class GUI
    {
        // stand-in only: the host's part
        public static readonly List<string> Cizilenler = new List<string>();
        // stand-in only: the host's part
        public static string BekleyenTik;
        internal static void Sifirla() { Cizilenler.Clear(); BekleyenTik = null; }

        public static void Label(Rect yer, string metin) { Cizilenler.Add("Label: " + metin); }
        public static string TextArea(Rect yer, string metin) { Cizilenler.Add("TextArea: " + metin); return metin; }
        public static bool Button(Rect yer, string metin)
        {
            Cizilenler.Add("Button: " + metin);
            return metin == BekleyenTik;
        }
    }

    /// <summary>Hands on to Newtonsoft.Json; bad JSON throws ArgumentException, as in Unity.</summary>
    public static class JsonUtility
    {
        static readonly Newtonsoft.Json.JsonSerializerSettings ayar = new Newtonsoft.Json.JsonSerializerSettings
        {
            ContractResolver = new AlanCozucu(),
        };
        class AlanCozucu : Newtonsoft.Json.Serialization.DefaultContractResolver
        {
            protected override List<System.Reflection.MemberInfo> GetSerializableMembers(Type tur)
            {
                // Only public instance fields are written and read, so private fields marked
                // [SerializeField] are skipped, unlike Unity; Newtonsoft also handles
                // dictionaries, which Unity's JsonUtility does not serialize.
                return new List<System.Reflection.MemberInfo>(tur.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public));
            }
        }

        public static string ToJson(object nesne) { return Newtonsoft.Json.JsonConvert.SerializeObject(nesne, ayar); }
        public static void FromJsonOverwrite(string json, object nesne)
        {
            try { Newtonsoft.Json.JsonConvert.PopulateObject(json, nesne, ayar); }
            catch (Newtonsoft.Json.JsonException e) { throw new ArgumentException("JSON parse error: " + e.Message, e); }
        }
    }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off, On }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Only its namespace is used (Android_Kontroller's using).</summary>
    public static class SceneManager { }
}
