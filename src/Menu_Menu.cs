/*
 * Switches the game between the menu and play. Oyun_Baslat shows the HUD, hands rendering to the
 * character's camera, hides every other vehicle and turns the canvas to overlay mode.
 * Oyun_MenuyeDon undoes those steps and opens the main page again. Pages are GameObjects in
 * sayfalar, and Menu_SayfaAc shows them one at a time by name, while "Kapat" hides them all. Start
 * must run before any button is used, because it fills sayfalar, wires the three buttons and sets
 * oncekisayfa.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class Menu_Menu : MonoBehaviour
{
    public Camera canvas_cam;
    public Canvas canvas;
    /// <summary>
    /// Each method that changes this flag also copies it into hud.oyunbasladimi, so the HUD reads
    /// the same state.
    /// </summary>
    private bool oyun_basladi;

    public Oyun_yoneticisi oyun_yoneticisi;

    public Menu_aracSecim Menu_aracSecim;

    /// <summary>
    /// Start adds AnaMenu and Ayarlar to this list, and Menu_SayfaAc and Sayfa_aciksayfavarmi only
    /// see what is in it.
    /// </summary>
    public List<GameObject> sayfalar = new List<GameObject>();

    public GameObject Anamenu, Ayarlar, oncekisayfa;

    public bool ayar_ekran_direksiyonu = true;

    public Button buton_sayfa_geri,
                    buton_sayfa_ayarlar,
                    buton_oyun_baslat;
    public Surum surum;
    public Cevirici cevirici;
    public Hud hud;
    bool ilk_kelimeler_eklendi;

    public admobreklam reklam;
    

    

    public float izleme_kapaliken_kamera_egim
    {
        get
        {
            return -9.59f;
        }
    }

    /// <summary>
    /// With ayir true, every vehicle in oyun_yoneticisi.Araclar except arac is deactivated. With
    /// ayir false, all of them are activated, arac included. For example, with Araclar holding A, B
    /// and C and arac being B, true leaves only B active and false brings A and C back.
    /// </summary>
    void AracAyir(Arac arac, bool ayir)
    {
        foreach (Arac diger_arac in oyun_yoneticisi.Araclar)
        {
            if (ayir)
            {
                if (diger_arac != arac)
                {
                    diger_arac.gameObject.SetActive(false);
                }
            }
            else if (!ayir)
            {
                diger_arac.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Runs when buton_oyun_baslat is clicked, as wired in Start. The steps build on each other:
    /// the HUD is activated before its buttons are set up, the character is set up before its
    /// camera is enabled, and the other vehicles are hidden only once Kullanilan_Arac is known.
    /// </summary>
    public void Oyun_Baslat()
    {
        if (!oyun_basladi)
        {
            oyun_basladi = true;
        }
        hud.gameObject.SetActive(true);
        hud.oyunbasladimi = oyun_basladi;
        hud.Mod(true);
        
        foreach (trafik_isiklari isk in oyun_yoneticisi.GetComponentsInChildren<trafik_isiklari>())
        {
            isk.enabled = oyun_yoneticisi.tumsokakisiklar_acilsin;
        }
        hud.android_coklu_kontrol_Ozellikbutonu.ekran_Durum(true);
        hud.android_coklu_kontrol_Kapibutonu.ekran_Durum(true);
        oyun_yoneticisi.secili_karakter.ilk_Ayarla();
        Menu_aracSecim.MenudeDegilken();
        oyun_yoneticisi.secili_karakter.Kamera.enabled = true;
        // The character's camera is enabled one line above, so turning the menu camera off here
        // still leaves a camera rendering.
        canvas_cam.gameObject.GetComponent<Camera>().enabled = false;
        AracAyir(oyun_yoneticisi.secili_karakter.Kullanilan_Arac, true);
        hud.SatirNesneleriOnayla(oyun_yoneticisi.secili_karakter.Kullanilan_Arac);
        // GameObject.Find returns the first active object named Canvas. Every Text under it is
        // appended to cevirici.kelimeler before Dil_Guncelle, so texts already added by Start or
        // by an earlier start are appended again.
        Text[] yazilar = GameObject.Find("Canvas").GetComponentsInChildren<Text>();
        foreach (Text yazi in yazilar)
        {
            cevirici.kelimeler.Add(yazi);
        }
        cevirici.Dil_Guncelle();
        // Resets the speed label to the translated word for "Hız" followed by ": 0".
        oyun_yoneticisi.hiz.text = oyun_yoneticisi.Menu.cevirici.turkceKelime_yabanciDondur("Hız", oyun_yoneticisi.Menu.cevirici.dil_oyundili) + ": " + 0.ToString();
        // Vehicle-specific buttons are shown only when the current vehicle is a bus or a minibus,
        // and hidden for every other type.
        foreach (GameObject buton in hud.araca_ozel_butonlar)
        {
            if (Menu_aracSecim.suankiaraba.aractip == AracTipi.Otobus || Menu_aracSecim.suankiaraba.aractip == AracTipi.Minibus)
            {
                buton.SetActive(true);
            }
            else if (Menu_aracSecim.suankiaraba.aractip != AracTipi.Otobus || Menu_aracSecim.suankiaraba.aractip != AracTipi.Minibus)
            {
                buton.SetActive(false);
            }
        }
        hud.android_coklu_kontrol_Ozellikbutonu.ekran_Durum(true);
        // These calls override the ones made just after the HUD was activated. The feature button
        // ends up shown and the door button ends up hidden.
        hud.android_coklu_kontrol_Kapibutonu.ekran_Durum(false);
        // Overlay mode needs no camera. "Kapat" hides every page, and because it is not "AnaMenu",
        // Menu_SayfaAc also calls MenudeDegilken again.
        RenderModu(RenderMode.ScreenSpaceOverlay); Menu_SayfaAc("Kapat");
        ilk_kelimeler_eklendi = true;
        oyun_yoneticisi.isiklar_ACKAPAT(true);
        hud.h_Oyun_Baslat();
        // Reads fps_sinirlamasi again, so a setting changed in the menu takes effect when play
        // starts.
        fpsSinirla();
        reklam.bannerGoster(false);
        reklam.interstitialGoster();
    }

    /// <summary>
    /// Pausing only hides the HUD and clears the flag. The camera and vehicles stay as they are,
    /// and Oyun_DevamEt brings back only the HUD side.
    /// </summary>
    public void Oyun_Duraklat()
    {
        if (oyun_basladi)
        {
            oyun_basladi = false;
        }
        hud.oyunbasladimi = oyun_basladi;
        hud.Mod(false);
        hud.gameObject.SetActive(false);
        hud.h_Oyun_Duraklat();
    }

    public void Oyun_DevamEt()
    {
        if (!oyun_basladi)
        {
            oyun_basladi = true;
        }
        hud.gameObject.SetActive(true);
        hud.oyunbasladimi = oyun_basladi;
        hud.Mod(true);
        hud.h_Oyun_DevamEt();
    }

    /// <summary>
    /// The current vehicle's engine is stopped before MenuyeDonunce runs. The canvas then goes back
    /// to camera space with canvas_cam, all vehicles are reactivated, and the character's transform
    /// is reset and its camera turned off.
    /// </summary>
    public void Oyun_MenuyeDon()
    {
        Menu_aracSecim.suankiaraba.GetComponent<Arac>().arac_Kontakt_Durdur();
        Menu_aracSecim.MenuyeDonunce();
        
        RenderModu(RenderMode.ScreenSpaceCamera);
        canvas_cam.gameObject.GetComponent<Camera>().enabled = true;
        AracAyir(oyun_yoneticisi.secili_karakter.Kullanilan_Arac, false);
        oyun_yoneticisi.secili_karakter.Transform_sifirla();
        oyun_yoneticisi.secili_karakter.Kamera.enabled = false;
        hud.android_coklu_kontrol_Ozellikbutonu.ekran_Durum(false);
        hud.android_coklu_kontrol_Kapibutonu.ekran_Durum(false);
        hud.Mod(false);
        oyun_basladi = false;
        hud.oyunbasladimi = oyun_basladi;
        Menu_SayfaAc("AnaMenu");
        hud.gameObject.SetActive(false);
        reklam.bannerGoster(true);
    }

    public bool Sor_oyunbasladimi
    {
        get
        {
            return oyun_basladi;
        }
    }
    /// <summary>
    /// Opens oncekisayfa by its name. Start and Menu_Ayarlar both set it to Anamenu, so from
    /// settings this returns to the main menu.
    /// </summary>
    public void Menu_Geri()
    {
        Menu_aracSecim.MenuyeDonunce();
        Menu_SayfaAc(oncekisayfa.name);
    }

    /// <summary>
    /// Shows the page whose name equals sayfa and hides the rest. For example, "Ayarlar" turns
    /// Ayarlar on and AnaMenu off, and a name that matches no page hides them all. Any name other
    /// than "AnaMenu" also calls MenudeDegilken, and that includes "Kapat".
    /// </summary>
    public void Menu_SayfaAc(string sayfa)
    {
        if (sayfa != "Kapat")
        {
            foreach (GameObject go in sayfalar)
            {
                if (go.name == sayfa)
                {
                    go.SetActive(true);
                }
                else
                {
                    go.SetActive(false);
                }
            }
        }
        else if (sayfa == "Kapat")
        {
            foreach (GameObject sayfa_nesnesi in sayfalar)
            {
                sayfa_nesnesi.SetActive(false);
            }
        }

        if (sayfa != "AnaMenu")
        {
            Menu_aracSecim.MenudeDegilken();
        }
    }

    /// <summary>
    /// Only camera-space mode also binds canvas_cam as the canvas's worldCamera. Any mode other
    /// than the two handled here leaves the canvas unchanged.
    /// </summary>
    void RenderModu(RenderMode render_modu)
    {
        switch (render_modu)
        {
            case RenderMode.ScreenSpaceCamera:
                canvas.renderMode = render_modu;
                canvas.worldCamera = canvas_cam;
                break;
            case RenderMode.ScreenSpaceOverlay:
                canvas.renderMode = render_modu;
                break;
        }

    }
    public void Menu_Ayarlar()
    {
        oncekisayfa = Anamenu;
        Menu_SayfaAc(Ayarlar.name); 
    }
    /// <summary>
    /// Restarts the selected character, then moves each vehicle in Araclar back to its own
    /// ilk_pozisyon.
    /// </summary>
    public void y_yenidenBaslat()
    {
        oyun_yoneticisi.secili_karakter.YenidenBaslat();
        foreach (Arac arac in oyun_yoneticisi.Araclar)
        {
            arac.YenidenBaslat(arac.ilk_pozisyon);
        }
    }

    /// <summary>
    /// True as soon as any page in sayfalar is active itself. It is false after "Kapat" or when the
    /// list is empty.
    /// </summary>
    public bool Sayfa_aciksayfavarmi
    {
        get
        {
            foreach (GameObject go in sayfalar)
            {
                if (go.activeSelf)
                {
                    return true;
                }
            }
            return false;
        }
    }
    /// <summary>
    /// Texts under this object are registered before cevirici.ileriDil runs. Menu_aracSecim is
    /// replaced by the component on this same GameObject. GameObject.Find only finds active
    /// objects, so AnaMenu and Ayarlar must be active in the scene when Start runs.
    /// </summary>
    private void Start()
    {
        hud.ilk_hassasiyet = hud.hassasiyet;
        hud.KontrolleriOnayla();
        Text[] yazilar = GetComponentsInChildren<Text>();
        foreach(Text yazi in yazilar)
        {
            cevirici.kelimeler.Add(yazi);
        }
        hud.Mod(false);
        cevirici.ileriDil();
        RenderModu(RenderMode.ScreenSpaceCamera);
        Menu_aracSecim = GetComponent<Menu_aracSecim>();
        Anamenu = GameObject.Find("AnaMenu");
        Ayarlar = GameObject.Find("Ayarlar");
        sayfalar.Add(Anamenu);
        sayfalar.Add(Ayarlar);
        Menu_SayfaAc(Anamenu.name);
        buton_sayfa_geri.onClick.AddListener(Menu_Geri);
        buton_sayfa_ayarlar.onClick.AddListener(Menu_Ayarlar);
        buton_oyun_baslat.onClick.AddListener(Oyun_Baslat);
        oncekisayfa = Anamenu;
        hud.gameObject.SetActive(false);
        fpsSinirla();
    }

    /// <summary>
    /// With fps_sinirlamasi the frame rate is capped at 60; without it the cap is lifted.
    /// </summary>
    void fpsSinirla()
    {
        if (oyun_yoneticisi.fps_sinirlamasi)
        {
            Application.targetFrameRate = 60;
        }
        else
        {
            Application.targetFrameRate = -1;
        }
    }

    private void Update()
    {
    }
}
