// The start plays Unity's part: it builds in code the scene that the editor would hold, each
// reference set as the inspector would, with blank placeholders for the art.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the whole scene in code and sets every cross-reference between components. The order of
/// the steps in Kur matters, because later parts read components that earlier steps added.
/// </summary>
public static class Sahne_kurucu
{
    /// <summary>
    /// Local position is set after parenting, so x, y and z are relative to the parent; with a null
    /// parent the object goes to the root.
    /// </summary>
    static GameObject Nesne(string ad, Transform ebeveyn, float x = 0, float y = 0, float z = 0)
    {
        GameObject g = new GameObject(ad);
        if (ebeveyn != null) g.transform.SetParent(ebeveyn);
        g.transform.localPosition = new Vector3(x, y, z);
        return g;
    }

    /// <summary>
    /// UI objects get a RectTransform at creation; their position is left as created.
    /// </summary>
    static GameObject Arayuz(string ad, Transform ebeveyn)
    {
        GameObject g = new GameObject(ad, typeof(RectTransform));
        g.transform.SetParent(ebeveyn);
        return g;
    }

    static Text Yazi(string ad, Transform ebeveyn, string metin)
    {
        Text t = Arayuz(ad, ebeveyn).AddComponent<Text>();
        t.text = metin;
        return t;
    }

    /// <summary>
    /// A button is an Image, a child Text named ad + "_yazi" that holds the label, and the Button
    /// that is returned.
    /// </summary>
    static Button Dugme(string ad, Transform ebeveyn, string etiket)
    {
        GameObject g = Arayuz(ad, ebeveyn);
        g.AddComponent<Image>();
        Yazi(ad + "_yazi", g.transform, etiket);
        return g.AddComponent<Button>();
    }

    /// <summary>
    /// A touch control is an Image carrying pointerDown, with no Button.
    /// </summary>
    static pointerDown Dokunmatik(string ad, Transform ebeveyn)
    {
        GameObject g = Arayuz(ad, ebeveyn);
        g.AddComponent<Image>();
        return g.AddComponent<pointerDown>();
    }

    /// <summary>
    /// With tetik set the box is a trigger, which reports overlaps instead of colliding.
    /// </summary>
    static BoxCollider Kutu(GameObject g, float cx, float cy, float cz, float sx, float sy, float sz, bool tetik = false)
    {
        BoxCollider b = g.AddComponent<BoxCollider>();
        b.center = new Vector3(cx, cy, cz);
        b.size = new Vector3(sx, sy, sz);
        b.isTrigger = tetik;
        return b;
    }

    static Light Lamba(string ad, Transform ebeveyn, float x = 0, float y = 0, float z = 0)
    {
        return Nesne(ad, ebeveyn, x, y, z).AddComponent<Light>();
    }

    /// <summary>
    /// Makes a silent mono clip at 44100 Hz; the sample count is truncated, so 1.5 s gives 66150
    /// samples.
    /// </summary>
    static AudioClip Ses(string ad, float saniye)
    {
        return AudioClip.Create(ad, (int)(44100 * saniye), 1, 44100, false);
    }

    /// <summary>
    /// A seat is a trigger box tagged "Koltuk", 0.6 by 1 by 0.8 with its centre 1 up. acik_renk is
    /// green and kapali_renk is white at 0.3 alpha, and a MeshRenderer and TextMesh child sits 1.8
    /// above the seat.
    /// </summary>
    static Arac_koltuk_sistemi Koltuk(string ad, Transform arac, float x, float z, bool sofor)
    {
        GameObject g = Nesne(ad, arac, x, 0, z);
        g.tag = "Koltuk";
        Kutu(g, 0, 1, 0, 0.6f, 1, 0.8f, true);
        Arac_koltuk_sistemi k = g.AddComponent<Arac_koltuk_sistemi>();
        k.sofor_koltugumu = sofor;
        k.acik_renk = new Color(0, 1, 0);
        k.kapali_renk = new Color(1, 1, 1, 0.3f);
        GameObject yazi = Nesne(ad + "_yazi", g.transform, 0, 1.8f, 0);
        yazi.AddComponent<MeshRenderer>();
        yazi.AddComponent<TextMesh>();
        return k;
    }

    /// <summary>
    /// The parent must already carry Oyun_yoneticisi, since it becomes the car's oyun_yoneticisi;
    /// in Kur the manager is added before any car.
    /// </summary>
    static Arac Araba(string ad, AracTipi tip, string marka, Transform ebeveyn, float x, float z, float kutle)
    {
        GameObject g = Nesne(ad, ebeveyn, x, 0, z);
        g.tag = "arac";
        Rigidbody rb = g.AddComponent<Rigidbody>();
        rb.mass = kutle;
        Kutu(g, 0, 0.9f, 0, 1.8f, 1.2f, 4);
        Arac a = g.AddComponent<Arac>();
        a.Arac_Tipi = tip;
        a.marka = marka;
        a.oyun_yoneticisi = ebeveyn.GetComponent<Oyun_yoneticisi>();
        a.rb = rb;
        Nesne("Govde", g.transform).AddComponent<MeshRenderer>();
        // Each row is an x, z offset: two wheels at z 1.3 and two at z -1.3, all 0.8 to either
        // side.
        float[,] tekerler = { { -0.8f, 1.3f }, { 0.8f, 1.3f }, { -0.8f, -1.3f }, { 0.8f, -1.3f } };
        for (int i = 0; i < 4; i++)
            Nesne("teker_" + i, g.transform, tekerler[i, 0], 0.35f, tekerler[i, 1]).AddComponent<WheelCollider>().radius = 0.35f;
        // Only the driver seat's transform is stored on the car; the passenger seat is found only
        // as a child.
        a.surucu_koltuk = Koltuk("Sofor_koltugu", g.transform, -1, 0.3f, true).transform;
        Koltuk("Yolcu_koltugu", g.transform, 1, -0.5f, false);
        Lamba("Far_sol", g.transform, -0.6f, 0.8f, 2);
        Lamba("Far_sag", g.transform, 0.6f, 0.8f, 2);
        GameObject direksiyon = Nesne("Direksiyon", g.transform, -0.4f, 1.2f, 0.8f);
        direksiyon.AddComponent<MeshRenderer>();
        direksiyon.AddComponent<direksiyon>().direksiyon_yonu = yonler.z_yon;
        a.silecek_sol = Nesne("Silecek_sol", g.transform, -0.4f, 1.4f, 1.2f).transform;
        a.silecek_sag = Nesne("Silecek_sag", g.transform, 0.4f, 1.4f, 1.2f).transform;
        a.silecek_yonu = yonler.z_yon;
        a.enz_silecek_acisi = 0;
        // The wipers swing between 0 and 90 degrees, the left one reversed.
        a.enf_silecek_acisi = 90;
        a.ters_sol_silecek = true;
        a.hiz_saati = Nesne("Hiz_saati", g.transform, -0.4f, 1.1f, 1).transform;
        a.ses_kontrolu = Nesne("Motor_sesi", g.transform).AddComponent<AudioSource>();
        a.ses_kontrolu_beklemeses = Nesne("Bekleme_sesi", g.transform).AddComponent<AudioSource>();
        a.arac_gaz_ses = Ses("gaz", 2);
        // The engine source starts with the gas clip; the idle source gets no clip here.
        a.ses_kontrolu.clip = a.arac_gaz_ses;
        a.arac_bekleme_ses = Ses("bekleme", 2);
        a.arac_calistirma_ses = Ses("calistirma", 1.5f);
        return a;
    }

    public static void Kur(Surum surum)
    {
        // Clearing first means a second call builds a fresh scene instead of adding to the old
        // one.
        Sahne.Temizle();

        // The game manager with the character, the cars and the world.
        GameObject oyun = Nesne("Oyun", null);
        // Added before the cars, because Araba reads this component from the parent.
        Oyun_yoneticisi oy = oyun.AddComponent<Oyun_yoneticisi>();
        ToD_Base zaman = oyun.AddComponent<ToD_Base>();
        // ToD_Base reads 17.5 as hour 17, minute 30 (0.5 × 60). With a 240 s day, one game hour
        // passes every 10 s.
        zaman.baslangic_saati = 17.5f;
        zaman.gun_suresi = 240;
        Envanter envanter = oyun.AddComponent<Envanter>();
        oy.DenizDalgasi = true;
        oy.fps_sinirlamasi = true;
        oy.tumsokakisiklar_acilsin = true;
        oy.tum_trafiklambalari_acilsin = true;

        GameObject kg = Nesne("Karakter", oyun.transform);
        kg.layer = 2;
        Rigidbody krb = kg.AddComponent<Rigidbody>();
        krb.mass = 60;
        Kutu(kg, 0, 0.9f, 0, 0.6f, 1.8f, 0.6f);
        Animation anim = kg.AddComponent<Animation>();
        // The seven clips are empty and named after their keys; Anim_Bekleme becomes the default
        // clip.
        foreach (string klip in new[] { "Anim_Bekleme", "Anim_yavasKosma", "Anim_hizliKosma", "Anim_CiftAyaklaOneZiplama", "Anim_YuzmeBekleme", "Anim_YuzmeHareket1", "Anim_Oturma1" })
            anim.AddClip(new AnimationClip { name = klip }, klip);
        anim.clip = anim["Anim_Bekleme"].clip;
        Karakter karakter = kg.AddComponent<Karakter>();
        o_Hesap hesap = kg.AddComponent<o_Hesap>();
        hesap.oyun_yoneticisi = oy;
        hesap.nick = "Oyuncu";
        hesap.kullanici_adi = "oyuncu";
        hesap.para = 50000;
        GameObject merkez = Nesne("Kamera_Merkezi", kg.transform, 0, 1.6f, 0);
        FareKontrolu fare = merkez.AddComponent<FareKontrolu>();
        GameObject takip = Nesne("kameratakip", merkez.transform, 0, 0.5f, -4);
        Camera kamera = Nesne("Kamera", takip.transform).AddComponent<Camera>();
        // The character's camera starts disabled.
        kamera.enabled = false;
        fare.Kamera = kamera;
        Nesne("Tumsek_tespit", kg.transform, 0, 0.3f, 0.2f).AddComponent<karakter_tumsek_tespit>();
        karakter.oyun_yoneticisi = oy;
        karakter.rb = krb;
        karakter.Kamera_Merkezi = merkez.transform;
        karakter.Kamera = kamera;
        karakter.kameratakip = takip.transform;
        // The chained assignment gives ilk_hiz and hiz the same 300.
        karakter.ilk_hiz = karakter.hiz = 300;
        karakter.daha_hizli = 600;
        karakter.para = 50000;

        // The list order matters: index 1 is the bus and index 2 the minibus used below.
        List<Arac> araclar = new List<Arac>
        {
            Araba("Sedan", AracTipi.Sedan, "Togg", oyun.transform, 20, 0, 800),
            Araba("Otobus", AracTipi.Otobus, "Temsa", oyun.transform, 30, 0, 2000),
            Araba("Minibus", AracTipi.Minibus, "Karsan", oyun.transform, 40, 0, 1200),
        };
        Otobus_Kapi_Yoneticisi otobus_kapilari = araclar[1].gameObject.AddComponent<Otobus_Kapi_Yoneticisi>();
        // The list holds six slots, one for each Kapi_id from 0 to 5.
        otobus_kapilari.Kapi = new List<Otobus_Kapi> { null, null, null, null, null, null };
        for (int i = 0; i < 6; i++)
        {
            // Even doors go on the left (x -0.9) and odd doors on the right (x 0.9). Integer
            // division steps z back 1.5 per pair: doors 0 and 1 sit at 1.5, doors 2 and 3 at 0,
            // and doors 4 and 5 at -1.5.
            Otobus_Kapi kapi = Nesne("Otobus_kapi_" + i, araclar[1].transform, i % 2 == 0 ? -0.9f : 0.9f, 0.8f, 1.5f - i / 2 * 1.5f).AddComponent<Otobus_Kapi>();
            kapi.Kapi_id = i;
            kapi.duz = i % 2 == 0;
            kapi.Otobus_Kapi_Yoneticisi = otobus_kapilari;
        }
        araclar[2].gameObject.AddComponent<Minibus_Kapi_Yoneticisi>();
        // Both minibus doors are on the right side, at z 0.5 and z -0.5.
        Nesne("Minibus_kapi_duz", araclar[2].transform, 0.9f, 0.8f, 0.5f).AddComponent<Minibus_Kapi>().yazilan = ters_mi_duzmu.duz;
        Nesne("Minibus_kapi_ters", araclar[2].transform, 0.9f, 0.8f, -0.5f).AddComponent<Minibus_Kapi>().yazilan = ters_mi_duzmu.ters;

        // The AI car drives its line on its own, engine already running.
        Arac ai = Araba("AI_Araba", AracTipi.Sedan, "Anadol", oyun.transform, -20, 0, 800);
        // The AI car starts flagged as running at ignition stage 1 with no start clip; it joins
        // the car list so Arac_olusturucu also gets it.
        ai.AI = true;
        ai.arac_calisiyor = true;
        ai.kontakt_calisma_evresi = 1;
        ai.arac_calistirma_ses = null;
        araclar.Add(ai);
        Gidis_cizgisi cizgi = Nesne("Gidis_cizgisi", null).AddComponent<Gidis_cizgisi>();
        // The three nodes rise in z from (-20, 12) to (-16, 36) and become children of the line
        // object.
        float[,] dugumler = { { -20, 12 }, { -16, 24 }, { -16, 36 } };
        for (int i = 0; i < 3; i++)
            cizgi.nodes.Add(Nesne("Dugum_" + i, cizgi.transform, dugumler[i, 0], 0, dugumler[i, 1]).transform);
        ai.gameObject.AddComponent<AI_surucu>().gidis_cizgisi = cizgi;

        // Traffic: two crossings under the manager, their lamps copied from the prefabs.
        GameObject prefablar = Nesne("Prefablar", null);
        // Lamps parented here are inactive in the hierarchy, so they serve the traffic lights only
        // as templates.
        prefablar.SetActive(false);
        GameObject trafik = Nesne("Trafik", oyun.transform);
        Trafik_isik_yoneticisi tiy = trafik.AddComponent<Trafik_isik_yoneticisi>();
        tiy.oyun_yoneticisi = oy;
        oy.trafik_isik_yoneticisi = tiy;
        foreach (isikyonu yon in new[] { isikyonu.BATI, isikyonu.KUZEY })
        {
            // The BATI crossing is placed at x 8 and the KUZEY crossing at x -8, both at z 8.
            GameObject kavsak = Nesne("Kavsak_" + yon, trafik.transform, yon == isikyonu.BATI ? 8 : -8, 0, 8);
            trafik_isiklari ti = kavsak.AddComponent<trafik_isiklari>();
            ti.isik_yonu = yon;
            ti.trafik_isik_yoneticisi = tiy;
            ti.kirmizi_isik = Lamba("Lamba_kirmizi", prefablar.transform).gameObject;
            ti.sari_isik = Lamba("Lamba_sari", prefablar.transform).gameObject;
            ti.yesil_isik = Lamba("Lamba_yesil", prefablar.transform).gameObject;
            // The pedestrian lamps reuse the red and green templates.
            ti.yaya_kirmizi_isik = ti.kirmizi_isik;
            ti.yaya_yesil_isik = ti.yesil_isik;
            isikrengi[] renkler = { isikrengi.kirmizi, isikrengi.sari, isikrengi.yesil, isikrengi.yaya_kirmizi, isikrengi.yaya_yesil };
            for (int i = 0; i < renkler.Length; i++)
            {
                // The three car signals sit at x 0 and the two pedestrian ones at x 1. Height is 3
                // - 0.4 × (i % 3): i = 0..2 gives 3, 2.6 and 2.2, and i = 3, 4 give 3 and 2.6.
                trafik_isigi isaret = Nesne("isaret_" + renkler[i], kavsak.transform, i < 3 ? 0 : 1, 3 - 0.4f * (i % 3), 0).AddComponent<trafik_isigi>();
                isaret.isik_rengi = renkler[i];
                isaret.yaya_lamba = i >= 3;
            }
        }
        oy.sokak_lambasi.Add(Lamba("Sokak_lambasi_1", oyun.transform, 3, 4, 3));
        oy.sokak_lambasi.Add(Lamba("Sokak_lambasi_2", oyun.transform, -3, 4, 3));

        // The sea with its boat and a pier to bump into.
        GameObject deniz = Nesne("Deniz", oyun.transform, 0, -2, -80);
        MeshFilter filtre = deniz.AddComponent<MeshFilter>();
        // A four-vertex square mesh, which the sea component reaches through deniz_mesh_filter.
        filtre.mesh = new Mesh { vertices = new[] { new Vector3(-1, -1, 0), new Vector3(1, -1, 0), new Vector3(-1, 1, 0), new Vector3(1, 1, 0) } };
        Deniz dz = deniz.AddComponent<Deniz>();
        dz.deniz_mesh_filter = filtre;
        dz.deniz_mat = deniz.AddComponent<MeshRenderer>();
        dz.oyun_yoneticisi = oy;
        oy.deniz = dz;
        // The ship sits 0.4 below the sea object on a kinematic body. The pier box at z -72 begins
        // at -72.5 and the ship's 5-long box ends at -77.5, leaving a gap of 5.
        GameObject gemi = Nesne("Gemi", oyun.transform, 0, -2.4f, -80);
        Kutu(gemi, 0, 0, 0, 2, 1, 5);
        gemi.AddComponent<Rigidbody>().isKinematic = true;
        gemi.AddComponent<Gemi_kontrolEdici>().surus_aktif = true;
        Kutu(Nesne("Iskele", oyun.transform, 0, -2.4f, -72), 0, 0, 0, 4, 2, 1);

        // A house for sale with its door, and items to pick up.
        GameObject evg = Nesne("Ev", oyun.transform, -15, 0, -15);
        // The house is a 6 by 3 by 6 trigger tagged "evalma_pickup"; its price of 30000 is below
        // the starting money of 50000.
        evg.tag = "evalma_pickup";
        Kutu(evg, 0, 1.5f, 0, 6, 3, 6, true);
        Ev ev = evg.AddComponent<Ev>();
        ev.ev_fiyat = 30000;
        ev.ev_sayisi = 1;
        ev.evtipi = Ev.ev_tipi.Kucuk_Villa;
        GameObject kapig = Nesne("Ev_kapisi", evg.transform, 0, 0, 3);
        Acilir_kapi ev_kapi = kapig.AddComponent<Acilir_kapi>();
        // The door turns its own transform.
        ev_kapi.Kapi = kapig.transform;
        ev.kapi = new[] { ev_kapi };
        // Each row holds the object name, item name, amount, weight, x and z. x and z are written
        // as 5f, not 5, because unboxing with (float) needs the exact boxed type, and a boxed int
        // would throw InvalidCastException.
        object[,] itemler = { { "item_Elma_1", "Elma", 3, 5, 5f, -5f }, { "item_Elma_2", "Elma", 2, 5, 5f, -8f }, { "item_Kasa", "Kasa", 1, 500, 8f, -5f } };
        for (int i = 0; i < 3; i++)
        {
            item it = Nesne((string)itemler[i, 0], oyun.transform, (float)itemler[i, 4], 0, (float)itemler[i, 5]).AddComponent<item>();
            it.item_adi = (string)itemler[i, 1];
            it.item_tipi = item_tipi.yiyecek;
            it.item_miktar = (int)itemler[i, 2];
            it.item_agirlik = (int)itemler[i, 3];
            // All three items are of type yiyecek with a unit price of 2.
            it.item_birimfiyat = 2;
            it.oyun_yoneticisi = oy;
        }
        // The 400 by 400 ground has its top face at y 0 (centre -0.5, height 1); the 0.6-high bump
        // sits at z 30.
        Kutu(Nesne("Zemin", oyun.transform), 0, -0.5f, 0, 400, 1, 400);
        Kutu(Nesne("Tumsek", oyun.transform, 0, 0, 30), 0, 0.3f, 0, 4, 0.6f, 1);

        Nesne("kopya", null);

        // The canvas: menu pages, the HUD with the Android controls and the inventory, the login panel.
        GameObject canvas = Arayuz("Canvas", null);
        // The canvas is created at the root.
        Canvas cv = canvas.AddComponent<Canvas>();
        GameObject menug = Arayuz("Menu", canvas.transform);
        Menu_Menu menu = menug.AddComponent<Menu_Menu>();
        Menu_aracSecim secim = menug.AddComponent<Menu_aracSecim>();
        Cevirici cevirici = menug.AddComponent<Cevirici>();
        admobreklam reklam = menug.AddComponent<admobreklam>();
        GameObject anamenu = Arayuz("AnaMenu", menug.transform);
        menu.buton_oyun_baslat = Dugme("Baslat", anamenu.transform, "Başlat");
        menu.buton_sayfa_ayarlar = Dugme("Ayarlar_butonu", anamenu.transform, "Ayarlar");
        Yazi("Araba_sec", anamenu.transform, "Araba Seç");
        secim.buton_ileri = Dugme("Araba_ileri", anamenu.transform, ">");
        secim.buton_geri = Dugme("Araba_geri", anamenu.transform, "<");
        GameObject ayarlar = Arayuz("Ayarlar", menug.transform);
        Yazi("Dil_yazi", ayarlar.transform, "Dil");
        cevirici.bayrak = Arayuz("Bayrak", ayarlar.transform).AddComponent<Image>();
        cevirici.dil_ileri = Dugme("Dil_ileri", ayarlar.transform, ">");
        cevirici.dil_geri = Dugme("Dil_geri", ayarlar.transform, "<");
        menu.buton_sayfa_geri = Dugme("Geri", ayarlar.transform, "Menüye Dön");

        GameObject hudg = Arayuz("Hud", canvas.transform);
        Hud hud = hudg.AddComponent<Hud>();
        hud.menu = menu;
        hud.oyun_yoneticisi = oy;
        hud.pozitif_d_basinc = 1;
        // The speed text belongs to the game manager, not the HUD.
        oy.hiz = Yazi("Hiz", hudg.transform, "Hız: 0");
        hud.zaman = Yazi("Saat", hudg.transform, string.Empty);
        hud.tPara = Yazi("Para", hudg.transform, string.Empty);
        hud.yenidenBaslat = Dugme("YenidenBaslat", hudg.transform, "Yeniden Başlat");
        hud.buton_MenuyeDon = Dugme("MenuyeDon", hudg.transform, "Menüye Dön");
        GameObject androidg = Arayuz("Android_Kontroller", hudg.transform);
        // The Android controls are built for both versions; surum reaches only the menu.
        Android_Kontroller ak = androidg.AddComponent<Android_Kontroller>();
        ak.hud = hud;
        ak.karakter = karakter;
        hud.android_Kontroller = ak;
        hud.arac_kontrolleri = Arayuz("arac_kontrolleri", androidg.transform);
        Dokunmatik("kontrol_ileri", hud.arac_kontrolleri.transform);
        Dokunmatik("kontrol_geri", hud.arac_kontrolleri.transform);
        ekran_direksiyonu ekran_dr = Arayuz("ekran_direksiyonu", hud.arac_kontrolleri.transform).AddComponent<ekran_direksiyonu>();
        ekran_dr.gameObject.AddComponent<Image>();
        ekran_dr.hud = hud;
        hud.karakter_kontrolleri = Arayuz("karakter_kontrolleri", androidg.transform);
        foreach (string ad in new[] { "karakter_ileri", "karakter_geri", "karakter_sag", "karakter_sol" })
            Dokunmatik(ad, hud.karakter_kontrolleri.transform);
        // The template root is inactive, so the template button never shows. It carries what
        // satir_resimlinesne needs on each copy: a Button, a child Text and a pointerDown.
        GameObject sablonlar = Nesne("Sablonlar", null);
        sablonlar.SetActive(false);
        Button sablon = Dugme("Kontrol_sablonu", sablonlar.transform, string.Empty);
        sablon.gameObject.AddComponent<pointerDown>();
        // Builds a button that carries Android_coklu_kontrol_birimi, plus a row panel that the
        // button opens through kontrol_ekrani. The button comes back through the out parameter, so
        // the callers below write it straight into the HUD field.
        satir_resimlinesne Panel(string ad, out Android_coklu_kontrol_birimi birim)
        {
            birim = Dugme(ad + "_butonu", androidg.transform, string.Empty).gameObject.AddComponent<Android_coklu_kontrol_birimi>();
            birim.ilk_x = 1;
            satir_resimlinesne satir = Arayuz(ad + "_paneli", androidg.transform).AddComponent<satir_resimlinesne>();
            satir.sablon = sablon.gameObject;
            satir.android_Kontroller = ak;
            birim.kontrol_ekrani = satir.gameObject;
            return satir;
        }
        hud.Android_coklu_kontrol_birimi = Panel("Ozellik", out hud.android_coklu_kontrol_Ozellikbutonu);
        hud.AracKapi_coklu_kontrol_birimi = Panel("Kapi", out hud.android_coklu_kontrol_Kapibutonu);

        GameObject envanter_ekrani = Arayuz("Envanter_ekrani", hudg.transform);
        // The inventory screen starts hidden.
        envanter_ekrani.SetActive(false);
        GameObject satirlar = Arayuz("Satirlar", envanter_ekrani.transform);
        Button satir_sablonu = Dugme("Satir_sablonu", satirlar.transform, string.Empty);
        satir_ekleyici se = satir_sablonu.gameObject.AddComponent<satir_ekleyici>();
        se.envanter = envanter;
        // The row template holds three header texts: name, amount and price.
        se.satir_basliklari = new[] { Yazi("Satir_ad", satir_sablonu.transform, "Ad"), Yazi("Satir_miktar", satir_sablonu.transform, "Miktar"), Yazi("Satir_fiyat", satir_sablonu.transform, "Fiyat") };
        envanter.shp = karakter;
        envanter.envanter_ekrani = envanter_ekrani;
        envanter.satir = satir_sablonu.gameObject;
        envanter.Buton_itemiAt = Dugme("Itemi_at", envanter_ekrani.transform, "At");

        GameObject giris = Arayuz("Giris_paneli", canvas.transform);
        Hesap_Giris hg = giris.AddComponent<Hesap_Giris>();
        hg.kadi_text = Yazi("kadi_yazi", giris.transform, "Kullanıcı adı");
        hg.ksifre_text = Yazi("ksifre_yazi", giris.transform, "Şifre");
        hg.kadi_input = Arayuz("kadi", giris.transform).AddComponent<InputField>();
        hg.ksifre_input = Arayuz("ksifre", giris.transform).AddComponent<InputField>();
        hg.kemal_input = Arayuz("kemal", giris.transform).AddComponent<InputField>();
        hg.Giris_Yap = Dugme("Giris_Yap", giris.transform, "Giriş Yap");
        hg.Kayit_Ol = Dugme("Kayit_Ol", giris.transform, "Kayıt Ol");

        GameObject menu_kamerasi = Nesne("Menu_Kamerasi", null, 0, 2, -48);
        menu_kamerasi.AddComponent<Camera>();
        // The menu uses the camera on Menu_Kamerasi, placed at (0, 2, -48), while the car preview
        // spot is at z -40.
        menu.canvas_cam = menu_kamerasi.GetComponent<Camera>();
        menu.canvas = cv;
        menu.oyun_yoneticisi = oy;
        menu.Menu_aracSecim = secim;
        menu.Anamenu = anamenu;
        menu.Ayarlar = ayarlar;
        menu.surum = surum;
        menu.cevirici = cevirici;
        menu.hud = hud;
        menu.reklam = reklam;
        secim.menu = menu;
        secim.gosterimpos = Nesne("Gosterim_yeri", null, 0, 0, -40).transform;
        cevirici.hud = hud;
        // Wires the manager to the menu, the active character and the mouse control, closing the
        // reference loop.
        oy.Menu = menu;
        oy.secili_karakter = karakter;
        oy.FareKontrolu = fare;

        // The rest of the scene's helpers.
        GameObject grafik = Nesne("Grafik", null);
        Grafik_yoneticisi gy = grafik.AddComponent<Grafik_yoneticisi>();
        gy.oyuncu = karakter.transform;
        gy.sehir = Nesne("Sehir", grafik.transform).transform;
        gy.sehir.gameObject.AddComponent<MeshRenderer>();
        Nesne("Bina", grafik.transform, 5, 0, 5).AddComponent<MeshRenderer>();
        Nesne("fps_sayac", null).AddComponent<fps_sayac>();
        Arac_olusturucu ao = Nesne("Arac_olusturucu", null).AddComponent<Arac_olusturucu>();
        // All four cars, the AI car included, go into the creator's list.
        foreach (Arac a in araclar) ao.Arac_Listesi.Add(a.gameObject);
        GameObject harita_parcasi = Nesne("Harita_parcasi", null, 0, 0, 100);
        harita_parcasi.AddComponent<MeshRenderer>();
        // The map builder gets the map piece at z 100 as kopyalanacak_nesne.
        Nesne("Harita_Yapici_TR", null).AddComponent<Harita_Yapici_TR>().kopyalanacak_nesne = harita_parcasi;
        // The hedefe_don object at (0, 0, 60) gets the target at (10, 0, 60).
        Nesne("hedefe_don", null, 0, 0, 60).AddComponent<hedefe_don>().Hedef = Nesne("Hedef", null, 10, 0, 60).transform;
    }
}
