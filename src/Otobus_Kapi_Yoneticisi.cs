/*
 * Opens and closes a bus's doors for its driver. Each Otobus_Kapi fills Kapi at its own Kapi_id.
 * KapilariAc(k, n) acts only when k is the bus's current driver. With n = 0 it flips each of doors
 * 0 to 5 on its own. With n = 1, 2 or 3 it handles the pair 0–1, 2–3 or 4–5 together.
 */
using System.Collections.Generic;
using UnityEngine;

public class Otobus_Kapi_Yoneticisi : MonoBehaviour
{
    public Arac otobus; //otobus(şuanlık)
    public List<Otobus_Kapi> Kapi = new List<Otobus_Kapi>();
    public float acilmahizi = 25f;

    public int Kapi_Sayisi { get { return Kapi.Count; } }
    
    public void KapilariAc(Karakter k,int kapi_no)
    {
        
        if (otobus.surucu != null &&  k == otobus.surucu)
        {
            
            if (kapi_no == 0)
            {
                // The count of six is fixed, so Kapi must hold at least six doors, or indexing
                // throws ArgumentOutOfRangeException.
                for (int i = 0; i < 6; ++i)
                {
                    if (!Kapi[i].kapi_acik)
                    {
                        Kapi[i].Kapiyi_Ac_Kapat(true);
                    }
                    else if (Kapi[i].kapi_acik)
                    {
                        Kapi[i].Kapiyi_Ac_Kapat(false);
                    }
                }
            }
            if (kapi_no == 1)
            {
                // A pair changes only when both doors share the same state. If door 0 is open and
                // door 1 is shut, nothing happens.
                if (!Kapi[0].kapi_acik && !Kapi[1].kapi_acik)
                {
                    Kapi[0].Kapiyi_Ac_Kapat(true);
                    Kapi[1].Kapiyi_Ac_Kapat(true);
                }
                else if (Kapi[0].kapi_acik && Kapi[1].kapi_acik)
                {
                    Kapi[0].Kapiyi_Ac_Kapat(false);
                    Kapi[1].Kapiyi_Ac_Kapat(false);
                    
                }
            }
            else if (kapi_no == 2)
            {
                if (!Kapi[2].kapi_acik && !Kapi[3].kapi_acik)
                {
                    Kapi[2].Kapiyi_Ac_Kapat(true);
                    Kapi[3].Kapiyi_Ac_Kapat(true);
                }
                else if (Kapi[2].kapi_acik && Kapi[3].kapi_acik)
                {
                    Kapi[2].Kapiyi_Ac_Kapat(false);
                    Kapi[3].Kapiyi_Ac_Kapat(false);
                }

            }
            else if (kapi_no == 3)
            {
                if (!Kapi[4].kapi_acik && !Kapi[5].kapi_acik)
                {
                    Kapi[4].Kapiyi_Ac_Kapat(true);
                    Kapi[5].Kapiyi_Ac_Kapat(true);
                }
                else if (Kapi[4].kapi_acik && Kapi[5].kapi_acik)
                {
                    Kapi[4].Kapiyi_Ac_Kapat(false);
                    Kapi[5].Kapiyi_Ac_Kapat(false);
                }

            }

        }


    }

    private void Start()
    {
        // Replaces any value set in the inspector with the nearest Arac in the parents.
        otobus = GetComponentInParent<Arac>();
    }


    void Update()
    {
        if (Input.GetKeyDown("j"))
        {
            // Passing otobus.surucu as k means the driver check passes whenever the bus has a
            // driver.
            KapilariAc(otobus.surucu, 0);
        }
    }
}
