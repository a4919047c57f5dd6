/*
 * Holds scene-wide game state: lists of vehicles, lights, street lamps, seats and items, the
 * selected character, and the default key bindings. Each frame, MesafeyeGoreGostericiGuncelle
 * shows or hides light objects and vehicles by their distance from secili_karakter, and records
 * whether any light is near for isikyakinmi. sokaklambalari_AC and isiklar_ACKAPAT switch the
 * Light components in their lists on or off. Menu_Menu reads fields such as Araclar,
 * secili_karakter and fps_sinirlamasi from here.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Oyun_yoneticisi : MonoBehaviour
{
    /// <summary>
    /// Pairs a binding id with the key that triggers it.
    /// </summary>
    public struct Tus
    {
        public Tus_kimlik tus_kimlik;
        public KeyCode keykod;
    }
    /// <summary>
    /// Default key bindings. tus_Bul returns the first binding with that id; an unknown id gives
    /// secilitus.keykod.
    /// </summary>
    public class Kontroller
    {
        public Tus secilitus;
        List<Tus> Tuslar = new List<Tus>();
        public Kontroller()
        {
            Tus_Ekle(Tus_kimlik.tus_ileri, KeyCode.W);
            Tus_Ekle(Tus_kimlik.tus_sag, KeyCode.D);
            Tus_Ekle(Tus_kimlik.tus_geri, KeyCode.S);
            Tus_Ekle(Tus_kimlik.tus_sol, KeyCode.A);
            Tus_Ekle(Tus_kimlik.tus_bosluk, KeyCode.Space);
            Tus_Ekle(Tus_kimlik.tus_enter, KeyCode.Return);
            // Both tus_enter and tus_sohbet map to Return. Lookup goes by id, so each one resolves
            // to Return on its own.
            Tus_Ekle(Tus_kimlik.tus_sohbet, KeyCode.Return);
            Tus_Ekle(Tus_kimlik.tus_esc, KeyCode.Escape);
            Tus_Ekle(Tus_kimlik.tus_tab, KeyCode.Tab);
            Tus_Ekle(Tus_kimlik.tus_p, KeyCode.P);
            Tus_Ekle(Tus_kimlik.tus_h, KeyCode.H);
            Tus_Ekle(Tus_kimlik.tus_j, KeyCode.J);
            Tus_Ekle(Tus_kimlik.tus_l, KeyCode.L);
            Tus_Ekle(Tus_kimlik.tus_kameradegistir, KeyCode.Y);
            Tus_Ekle(Tus_kimlik.tus_aracabin, KeyCode.F);
            Tus_Ekle(Tus_kimlik.tus_arackontakt, KeyCode.T);

        }
        void Tus_Ekle(Tus_kimlik tus_kimlik, KeyCode keykod)
        {
            // Each field of the struct is assigned before use. Add stores a copy of the struct in
            // Tuslar.
            Tus tus;
            tus.tus_kimlik = tus_kimlik;
            tus.keykod = keykod;
            Tuslar.Add(tus);
        }
        public KeyCode tus_Bul(Tus_kimlik tus_kimlik)
        {
            foreach (Tus tus in Tuslar)
            {
                if (tus.tus_kimlik == tus_kimlik)
                {
                    return tus.keykod;
                }
            }
            return secilitus.keykod;
        }
    }
    
    /// <summary>
    /// Set to Araclar.Count once in Start. Later changes to the list do not update it.
    /// </summary>
    public int aktif_arac_sayisi;
    public bool DenizDalgasi;
    public FareKontrolu FareKontrolu;
    public Karakter secili_karakter;
    public Deniz deniz;
    public bool fps_sinirlamasi;
    public ToD_Base zaman;
    public Menu_Menu Menu;
    

    public Text hiz;

    public List<MeshRenderer> Arac_gorunurluluk = new List<MeshRenderer>();
    public List<Arac_koltuk_sistemi> koltuklar = new List<Arac_koltuk_sistemi>();

    public List<Arac> Araclar = new List<Arac>();
    public List<Light> isiklar = new List<Light>();
    public List<Light> sokak_lambasi = new List<Light>();

    public List<item> Oyun_itemleri = new List<item>();
    public Kontroller kontroller = new Kontroller();

    public float araba_menzil = 10;

    public Trafik_isik_yoneticisi trafik_isik_yoneticisi;


    bool isiklar_isikyakinmi;
    public float isik_menzil = 15;
    public bool mesafeye_gore_isik_gosterici = true;
    public bool mesafeye_gore_arac_gosterici;
    public List<GameObject> isiknesne = new List<GameObject>();

    public bool tumsokakisiklar_acilsin,
                tum_trafiklambalari_acilsin = false;

    /// <summary>
    /// The switch amounts to setting each light's enabled to durum. An empty list does nothing.
    /// </summary>
    public void sokaklambalari_AC(bool durum)
    {
        foreach (Light l in sokak_lambasi)
        {
            switch (durum)
            {
                case true:
                    l.enabled = true;
                    break;
                case false:
                    l.enabled = false;
                    break;
            }
        }
    }
    public void isiklar_ACKAPAT(bool durum)
    {
        foreach(Light l in isiklar)
        {
            switch (durum)
            {
                case true:
                    l.enabled = true;
                    break;
                case false:
                    l.enabled = false;
                    break;
            }
        }
    }
    private void Start()
    {
        // Replaces the inspector value with the ToD_Base on this same object, which is null if
        // there is none.
        this.zaman = this.GetComponent<ToD_Base>();
        aktif_arac_sayisi = Araclar.Count;
    }

    public bool isikyakinmi()
    {
        return isiklar_isikyakinmi;
    }

    /// <summary>
    /// Both passes measure from secili_karakter, so it must be set whenever isiknesne or Araclar is
    /// checked here with items in it.
    /// </summary>
    void MesafeyeGoreGostericiGuncelle()
    {
        if (mesafeye_gore_isik_gosterici)
        {


            // isiklar_isikyakinmi tells whether any light in isiknesne is inside the range.
            isiklar_isikyakinmi = false;
            // A distance exactly equal to isik_menzil matches neither branch. For example, with a
            // range of 15 and a light exactly 15 away, the object keeps its current state and does
            // not count as near.
            foreach (GameObject isik in isiknesne)
            {
                float mesafe = Vector3.Distance(secili_karakter.transform.position, isik.transform.position);

                if (mesafe > isik_menzil)
                {
                    if (isik.activeSelf)
                    {
                        isik.SetActive(false);
                    }
                }
                else if (mesafe < isik_menzil)
                {
                    if (!isiklar_isikyakinmi)
                    {
                        isiklar_isikyakinmi = true;
                    }

                    if (!isik.activeSelf)
                    {
                        isik.SetActive(true);
                    }
                }
            }
        }

        // When this is enabled, vehicles in range are reactivated every frame. That includes
        // vehicles hidden by Menu_Menu's AracAyir.
        if (mesafeye_gore_arac_gosterici)
        {
            foreach (Arac arac in Araclar)
            {
                float mesafe = Vector3.Distance(secili_karakter.transform.position, arac.transform.position);

                if (mesafe > araba_menzil)
                {
                    arac.gameObject.SetActive(false);
                }

                else if (mesafe < araba_menzil)
                {
                    arac.gameObject.SetActive(true);
                }
            }
        }
    }
    void Update()
    {
        MesafeyeGoreGostericiGuncelle();
    }
}
