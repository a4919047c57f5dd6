/*
 * At startup, turns on per-object motion vectors and shadow casting and receiving for every
 * MeshRenderer under this object, and sets lightmap index 0 on one renderer under the city
 * transform.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;

public class Grafik_yoneticisi : MonoBehaviour
{
    MeshRenderer[] Mesler;
    public Transform oyuncu;
    public Transform sehir;
    float mesafe;
    public int mesh_sayisi;
    public int aktif_arac_sayisi;
    int j;
    float menzil = 1;

    // Use this for initialization
    void Start()
    {
        Mesler = GetComponentsInChildren<MeshRenderer>();
        mesh_sayisi = Mesler.Length;
        for (int a = 0; a < mesh_sayisi; a++)
        {
            Mesler[a].motionVectorGenerationMode = MotionVectorGenerationMode.Object;
            Mesler[a].shadowCastingMode = ShadowCastingMode.On;
            Mesler[a].receiveShadows = true;
        }
        // GetComponentInChildren returns only the first match, which may be on sehir itself.
        sehir.GetComponentInChildren<MeshRenderer>().lightmapIndex = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
