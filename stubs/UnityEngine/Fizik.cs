// Stand-in for Unity's physics, plain: no gravity, no contact response. Rigidbody integrates
// forces and its child WheelColliders' drive and steering; BoxColliders are axis-aligned boxes
// (rotation ignored) for Raycast and for the trigger and collision messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// ForceMode here has only Force, so every call acts as a continuous force divided by mass over
    /// dt; Unity's ForceMode also offers Acceleration, Impulse and VelocityChange.
    /// </summary>
    public enum ForceMode { Force }

    public class Rigidbody : Component
    {
        public float mass = 1;
        public float drag;
        public bool isKinematic;
        public Vector3 velocity;
        internal Vector3 kuvvet;

        public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
        public void AddForce(float x, float y, float z, ForceMode mod) { kuvvet = kuvvet + new Vector3(x, y, z); }
        public void AddRelativeForce(float x, float y, float z, ForceMode mod) { kuvvet = kuvvet + transform.rotation * new Vector3(x, y, z); }

        internal void Adim(float dt)
        {
            Vector3 ileri = transform.forward;
            WheelCollider[] tekerler = GetComponentsInChildren<WheelCollider>().Where(w => w.enabled).ToArray();
            foreach (WheelCollider w in tekerler) kuvvet = kuvvet + ileri * (w.motorTorque / w.radius);
            velocity = velocity + kuvvet / mass * dt;
            kuvvet = Vector3.zero;
            float ileriHiz = Vector3.Dot(velocity, ileri);
            if (tekerler.Length > 0)
            {
                // The car goes where its wheels point: the front wheels' steer angle turns the body
                // while it moves (a 2.5 unit wheelbase), and the velocity turns with it.
                float direksiyon = tekerler.Select(w => w.steerAngle).OrderByDescending(Math.Abs).First();
                float sapma = (float)(ileriHiz * Math.Tan(direksiyon * Math.PI / 180) / 2.5 * 180 / Math.PI) * dt;
                Quaternion don = Quaternion.Euler(0, sapma, 0);
                transform.rotation = don * transform.rotation;
                velocity = don * velocity;
                foreach (WheelCollider w in tekerler) w.rpm = (float)(ileriHiz / (2 * Math.PI * w.radius) * 60);
                // Rolling wheels with no drive slow the car down by their damping rate.
                if (tekerler.All(w => w.motorTorque == 0)) velocity = velocity * Math.Clamp(1 - tekerler[0].wheelDampingRate * dt, 0f, 1f);
            }
            velocity = velocity * Math.Clamp(1 - drag * dt, 0f, 1f);
            transform.position = transform.position + velocity * dt;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        internal void Kutu(out Vector3 enAz, out Vector3 enCok)
        {
            Vector3 m = transform.TransformPoint(center);
            Vector3 s = Vector3.Scale(size, transform.lossyScale) / 2;
            Vector3 y = new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z));
            enAz = m - y; enCok = m + y;
        }
    }

    public class WheelCollider : Collider
    {
        public float radius = 0.5f;
        public float wheelDampingRate = 0.25f;
        public float motorTorque;
        public float steerAngle;
        public float rpm { get; internal set; }
    }

    public class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
    }

    public static class Physics
    {
        static HashSet<(BoxCollider, BoxCollider)> oncekiler = new HashSet<(BoxCollider, BoxCollider)>();

        internal static void Sifirla() { oncekiler.Clear(); }

        static List<BoxCollider> Kutular()
        {
            return Sahne.TumNesneler().Where(g => g.activeInHierarchy).SelectMany(g => g.bilesenler.OfType<BoxCollider>()).Where(c => c.enabled).ToList();
        }

        internal static void Adim()
        {
            // Bodies move by Time.deltaTime once per call, not on Unity's fixed timestep
            // (Time.fixedDeltaTime), so the distance covered in one step follows the frame time.
            foreach (Rigidbody rb in Sahne.TumNesneler().Where(g => g.activeInHierarchy).SelectMany(g => g.bilesenler.OfType<Rigidbody>()).ToList())
                if (!rb.isKinematic) rb.Adim(Time.deltaTime);

            List<BoxCollider> kutular = Kutular();
            HashSet<(BoxCollider, BoxCollider)> simdi = new HashSet<(BoxCollider, BoxCollider)>();
            for (int i = 0; i < kutular.Count; i++)
                for (int j = i + 1; j < kutular.Count; j++)
                {
                    BoxCollider a = kutular[i], b = kutular[j];
                    Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
                    if ((ra is null && rb is null) || ReferenceEquals(ra, rb) || !Kesisir(a, b)) continue;
                    simdi.Add((a, b));
                    // Every overlapping pair gets a Stay message from its first overlapping step
                    // on, and no Enter message is ever sent; Unity sends OnTriggerEnter or
                    // OnCollisionEnter on the first step of contact.
                    Bildir(a, b, "Stay");
                }
            foreach ((BoxCollider a, BoxCollider b) in oncekiler)
                if (!simdi.Contains((a, b)) && !a.yokEdildi && !b.yokEdildi) Bildir(a, b, "Exit");
            oncekiler = simdi;
        }

        static void Bildir(BoxCollider a, BoxCollider b, string hal)
        {
            bool tetik = a.isTrigger || b.isTrigger;
            Gonder(a, b, tetik, hal);
            Gonder(b, a, tetik, hal);
        }

        static void Gonder(BoxCollider kendi, BoxCollider diger, bool tetik, string hal)
        {
            List<GameObject> alicilar = new List<GameObject> { kendi.gameObject };
            Rigidbody rb = kendi.attachedRigidbody;
            if (!(rb is null) && rb.gameObject != kendi.gameObject) alicilar.Add(rb.gameObject);
            object arg = tetik ? diger : (object)new Collision { collider = diger };
            // Only enabled MonoBehaviours receive the message here; Unity also sends trigger and
            // collision messages to disabled MonoBehaviours.
            foreach (GameObject g in alicilar)
                foreach (MonoBehaviour m in g.bilesenler.OfType<MonoBehaviour>().ToList())
                    if (m.enabled) Sahne.Mesaj(m, (tetik ? "OnTrigger" : "OnCollision") + hal, arg);
        }

        static bool Kesisir(BoxCollider a, BoxCollider b)
        {
            a.Kutu(out Vector3 a0, out Vector3 a1);
            b.Kutu(out Vector3 b0, out Vector3 b1);
            return a0.x <= b1.x && b0.x <= a1.x && a0.y <= b1.y && b0.y <= a1.y && a0.z <= b1.z && b0.z <= a1.z;
        }

        /// <summary>
        /// The nearest enabled box within the distance, never one that the ray starts inside or one
        /// on the Ignore Raycast layer (2).
        /// </summary>
        public static bool Raycast(Vector3 baslangic, Vector3 yon, out RaycastHit hit, float mesafe)
        {
            hit = default(RaycastHit);
            Vector3 d = yon.normalized;
            float enYakin = float.MaxValue;
            foreach (BoxCollider k in Kutular())
            {
                if (k.gameObject.layer == 2) continue;
                k.Kutu(out Vector3 a0, out Vector3 a1);
                float giris = float.MinValue, cikis = float.MaxValue;
                bool icinde = true, kacti = false;
                Eksen(baslangic.x, d.x, a0.x, a1.x, ref giris, ref cikis, ref icinde, ref kacti);
                Eksen(baslangic.y, d.y, a0.y, a1.y, ref giris, ref cikis, ref icinde, ref kacti);
                Eksen(baslangic.z, d.z, a0.z, a1.z, ref giris, ref cikis, ref icinde, ref kacti);
                if (icinde || kacti || giris > cikis || giris < 0 || giris > mesafe || giris >= enYakin) continue;
                enYakin = giris;
                hit = new RaycastHit { collider = k, distance = giris, point = baslangic + d * giris };
            }
            return enYakin != float.MaxValue;
        }

        static void Eksen(float o, float d, float enAz, float enCok, ref float giris, ref float cikis, ref bool icinde, ref bool kacti)
        {
            if (o < enAz || o > enCok) icinde = false;
            if (Math.Abs(d) < 1e-8f)
            {
                if (o < enAz || o > enCok) kacti = true;
                return;
            }
            float t1 = (enAz - o) / d, t2 = (enCok - o) / d;
            giris = Math.Max(giris, Math.Min(t1, t2));
            cikis = Math.Min(cikis, Math.Max(t1, t2));
        }

        public static bool Raycast(Ray ray, out RaycastHit hit, float mesafe)
        {
            return Raycast(ray.origin, ray.direction, out hit, mesafe);
        }
    }
}
