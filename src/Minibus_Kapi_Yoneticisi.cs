/*
 * Collects every Minibus_Kapi below it at Start. It toggles all of them together when J is pressed
 * or KapilariAc is called, but only while the parent Arac has a driver.
 */
using UnityEngine;

public class Minibus_Kapi_Yoneticisi : MonoBehaviour
{
    public Minibus_Kapi[] Kapilar;
    Arac minibus;

    public int Kapi_Sayisi { get { return Kapilar.Length; } }

    void Start()
    {
        minibus = GetComponentInParent<Arac>();
        Kapilar = GetComponentsInChildren<Minibus_Kapi>();
    }
    public void KapilariAc()
    {
        if(minibus != null && minibus.surucu != null)
        {
            foreach (Minibus_Kapi kapi in Kapilar)
            {
                kapi.Ac_Kapat();
            }
        }
    }

    void Update()
    {
        if (minibus.surucu != null && Input.GetKeyDown(KeyCode.J))
        {
            KapilariAc();
        }
    }
}
