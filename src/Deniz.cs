/*
 * Animates a water mesh and keeps objects from sinking below it. Awake stores the mesh's original
 * vertices. Each frame, Update rebuilds every vertex from those originals with a sine offset when
 * the manager enables waves and this is not a pool, and it always scrolls two texture offsets.
 * Deniz_konumu classifies a character as above or below the surface, and Denizdemi resets or lifts
 * anything that has sunk past the surface height captured in Start.
 */
using System.Collections.Generic;
using UnityEngine;

public class Deniz : MonoBehaviour
{
    private Vector3[] baseHeight;
    private Vector3[] vertices;
    private Mesh mesh;
    public Renderer deniz_mat;
    public MeshFilter deniz_mesh_filter;
    public Oyun_yoneticisi oyun_yoneticisi;
    float deniz_ustsinir;
    public float waveHeight = 0.31f;
    public float speed = 1.18f;
    public float waveLength = 2;
    float dalgaz;
    List<float> perVertexRandoms = new List<float>();
    public bool havuz;
    float karakteremesafe = 100;
    // Start is called before the first frame update
    void Start()
    {
        deniz_ustsinir = transform.position.y;
    }
    /// <summary>
    /// Uses a band between 0.65 and 0.73 below the surface. With the surface at y = 10, a character
    /// at 9.4 is ustunde and one at 9.2 is altinda, and both results are written to the character.
    /// At 9.3 neither branch runs, so the stored value stays as it was and altinda is returned.
    /// </summary>
    public konum Deniz_konumu(Karakter karakter)
    {
        konum bu_konum = konum.altinda;
        if (karakter.transform.position.y >= transform.position.y - 0.65f)
        {
            bu_konum = konum.ustunde;
            karakter.deniz_konumu = bu_konum;
        }
        else if (karakter.transform.position.y < transform.position.y - 0.73f)
        {
            bu_konum = konum.altinda;
            karakter.deniz_konumu = bu_konum;
        }
        return bu_konum;
    }
    /// <summary>
    /// At 0.4 or more below the Start height: a driver's car is reset to its first position, a
    /// character on foot is lifted to the surface, and any other object is lifted too. Each of
    /// these returns true.
    /// </summary>
    public bool Denizdemi(Transform nesne)
    {
        bool dusebilir = nesne.position.y <= deniz_ustsinir - 0.4f;
        if (dusebilir)
        {
            if (nesne.GetComponent<Karakter>() != null)
            {
                if (nesne.GetComponent<Karakter>().Arac_kullaniyormu)
                {
                    nesne.GetComponent<Karakter>().Kullanilan_Arac.YenidenBaslat(nesne.GetComponent<Karakter>().Kullanilan_Arac.ilk_pozisyon);
                    nesne.GetComponent<Karakter>().Kullanilan_Arac.denizdemi = true;
                    return true;
                }
                if (!nesne.GetComponent<Karakter>().Arac_kullaniyormu)
                {
                    // dalgaz is the z value of the last vertex written in Update, and it is 0
                    // until waves have run.
                    nesne.transform.position = new Vector3(nesne.transform.position.x, deniz_ustsinir - 0.4f + dalgaz, nesne.transform.position.z);
                    return true;
                }
            }
            else if (nesne.GetComponent<Karakter>() == null)
            {
                nesne.transform.position = new Vector3(nesne.transform.position.x, deniz_ustsinir - 0.4f + dalgaz, nesne.transform.position.z);
                return true;
            }
        }
        return false;
    }
    void Awake()
    {
        mesh = deniz_mesh_filter.mesh;
        if (baseHeight == null)
            baseHeight = mesh.vertices;
    }

    void Update()
    {
        if (oyun_yoneticisi.DenizDalgasi && !havuz)
        {
            if (vertices == null)
                vertices = new Vector3[baseHeight.Length];
            for (int i = 0; i < vertices.Length; i++)
            {
                // Starting from baseHeight each frame keeps the offsets from accumulating, and the
                // vertex array is allocated once and reused.
                Vector3 vertex = baseHeight[i];
                vertex.z += Mathf.Sin(Time.time * speed + baseHeight[i].y * waveLength + (Time.time * speed + baseHeight[i].x * waveLength) + (baseHeight[i].z * waveLength)) * waveHeight;
                dalgaz = vertex.z;
                vertices[i] = vertex;
            }
            mesh.vertices = vertices;
            mesh.RecalculateNormals();
        }
        deniz_mat.material.mainTextureOffset = new Vector2(0f, -Time.time / 100f);
        deniz_mat.material.SetTextureOffset("_DetailAlbedoMap", new Vector2(-Time.time / 80f, 0f));

    }
}
