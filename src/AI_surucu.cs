/*
 * Drives an AI-controlled car along the nodes of a path: each frame it aims at the current node,
 * moves on once within 2 units, and brakes after the last node.
 */
using UnityEngine;

public class AI_surucu : MonoBehaviour
{

    public Gidis_cizgisi gidis_cizgisi;
    
    public int hedef;
    public float uzaklik;

    public Vector3 gidilecek_hedef;

    public float hiz = 10f;



    void Start()
    {
        hedef = 0;
    }

    void Update()
    {
        if (GetComponent<Arac>().AI)
        {
            if (hedef < gidis_cizgisi.nodes.Count)
            {
                gidilecek_hedef = gidis_cizgisi.nodes[hedef].position;
                float mesafe_tut = Vector3.Distance(transform.position, gidis_cizgisi.nodes[hedef].position);
                // With 3 nodes, reaching node 2 makes hedef 3, which equals Count, so from then on
                // Fren is called instead of Gaz.
                if (mesafe_tut <= 2.0f)
                {
                    hedef++;
                }
            }
            if (hedef == gidis_cizgisi.nodes.Count)
            {
                GetComponent<Arac>().Fren();
            }
            else
                GetComponent<Arac>().Gaz();



        }
    }
}
