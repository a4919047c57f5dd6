/*
 * Keeps a list of vehicle objects, each expected to carry an Arac component, and offers a log of
 * all their marka values and a lookup by marka.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Arac_olusturucu : MonoBehaviour
{
    public List<GameObject> Arac_Listesi = new List<GameObject>();
    GameObject bulunan;
    public void TumAraclariYazdir()
    {
        for (int i = 0; i < Arac_Listesi.Count; i++)
        {
            Debug.Log(Arac_Listesi[i].gameObject.GetComponent<Arac>().marka);
        }
    }
    /// <summary>
    /// Returns the last matching entry, not the first, or null when nothing matches.
    /// </summary>
    public GameObject marka_ile_AracBul(string marka_adi)
    {
        bulunan = null;
        for (int i = 0; i < Arac_Listesi.Count; i++)
        {
            // Every entry must carry an Arac component, since GetComponent's result is read
            // directly.
            if (Arac_Listesi[i].gameObject.GetComponent<Arac>().marka == marka_adi)
            {
                bulunan = Arac_Listesi[i];
            }
        }
        return bulunan;
    }
    void Start()
    {

    }
    void Update()
    {
    }
}
