using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A row of on-screen controls made at run time: each one is a copy of the template control (a
/// Button with a pointerDown and a child Text), placed as the next item of the row and registered
/// with the HUD's Android_Kontroller under its name.
/// </summary>
public class satir_resimlinesne : MonoBehaviour
{
    //EDITOR'DEN
    public GameObject sablon;
    public Android_Kontroller android_Kontroller;
    public float aralik = 60f;

    //DURUM
    public List<GameObject> nesneler = new List<GameObject>();

    /// <summary>
    /// tektiklama makes a press stay set until the reader clears tusbasili; gorunur shows the
    /// control. A control already in the row under that name is reused, so starting the game again
    /// does not make a second one.
    /// </summary>
    public void Olustur_Nesne(string isim, bool tektiklama, bool gorunur)
    {
        GameObject nesne = nesneler.Find(n => n.name == isim);
        if (nesne == null)
        {
            nesne = Instantiate(sablon);
            nesne.transform.SetParent(transform);
            nesne.transform.localPosition = new Vector3(nesneler.Count * aralik, 0, 0);
            nesne.GetComponentInChildren<Text>(true).text = isim;
            nesneler.Add(nesne);
            android_Kontroller.Kontrol_Ekle(nesne.GetComponent<pointerDown>(), isim);
        }
        nesne.GetComponent<pointerDown>().tektiklama = tektiklama;
        nesne.SetActive(gorunur);
    }
}
