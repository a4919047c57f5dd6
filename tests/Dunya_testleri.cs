/*
 * Checks the world scripts in the default scene. The areas covered are sea waves and sinking, the
 * ship's throttle and rudder, the AI car following its nodes, and the FPS counter and frame cap.
 * The rest are the graphics settings, the map builder, the turn-to-target object, the vehicle
 * catalogue, and the banner and interstitial ads. Each test builds the scene, steps it frames and
 * reads positions, rotations and script fields. The expected values follow from the Time stub's
 * fixed 1/60 s frame.
 */
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Rendering;
using Xunit;

public class Dunya_testleri : Sahne_testi
{
    [Fact]
    public void Deniz_dalgalanir_dokusu_kayar_batan_surucunun_arabasi_baslangica_doner_konum_bildirir()
    {
        Baslat();
        Mesh mesh = B<MeshFilter>("Deniz").mesh;
        Yap("kare 1");
        Vector3[] n = mesh.vertices;
        float t = Time.time;
        // The third vertex's height is sin(2 * (1.18t + 2)) * 0.31. For example, t = 1/60 gives
        // sin(4.0393) * 0.31, about -0.242.
        Assert.Equal(Mathf.Sin(t * 1.18f + 1 * 2 + (t * 1.18f + 1 * 2)) * 0.31f, n[3].z, 4);
        // The texture scrolls at a hundredth of the time, so its y offset is -t / 100.
        Assert.Equal(-t / 100f, B<MeshRenderer>("Deniz").material.mainTextureOffset.y, 5);
        Deniz deniz = B<Deniz>("Deniz");
        Assert.Equal(konum.ustunde, deniz.Deniz_konumu(Karakter));
        // Two frames after the car is put under the sea, it is back at (20, 0, 0) with denizdemi
        // set.
        Yap("tasi Sedan 0 -5 -80;kare 2");
        Assert.Equal(new Vector3(20, 0, 0), N("Sedan").transform.position);
        Assert.True(B<Arac>("Sedan").denizdemi);
        // After the car is moved down again, Deniz_konumu reports the character as below the
        // surface.
        Yap("tasi Sedan 0 -5 -80;kare 1");
        Assert.Equal(konum.altinda, deniz.Deniz_konumu(Karakter));
        // No frame is stepped, so the crate counts as in the sea at once, already at a height
        // between -2.8 and -2.
        Yap("tasi item_Kasa 0 -9 -80");
        Assert.True(deniz.Denizdemi(N("item_Kasa").transform));
        Assert.InRange(N("item_Kasa").transform.position.y, -2.8f, -2f);
    }

    [Fact]
    public void Gemi_batip_yuzeye_cikar_W_S_torku_yan_tuslar_donusu_degistirir_carpisma_izlenir()
    {
        Kur();
        Gemi_kontrolEdici gemi = B<Gemi_kontrolEdici>("Gemi");
        Yap("kare 1");
        Assert.InRange(N("Gemi").transform.position.y, -2.8f, -2f);
        Assert.True(gemi.denizde);
        Yap("bas W;bas D;kare 60;birak W;birak D");
        // W and D held for 60 frames give torque 6 and rudder 2, that is 0.1 and 1/30 per frame.
        // The ship's yaw then matches the rudder.
        Assert.Equal(6, gemi.tork, 1);
        Assert.Equal(2, gemi.donus, 1);
        Assert.Equal(2, N("Gemi").transform.eulerAngles.y, 1);
        Assert.True(N("Gemi").transform.position.z > -79.5f);
        Yap("bas S;bas A;kare 30;birak S;birak A");
        // Thirty frames of S and A take the same steps back: 6 - 3 = 3 and 2 - 1 = 1.
        Assert.Equal(3, gemi.tork, 1);
        Assert.Equal(1, gemi.donus, 1);
        Yap("tasi Gemi 0 -2.4 -75;kare 2");
        // The collision flag is on with the ship at z = -75 and off again at z = -90.
        Assert.True(gemi.carpisma);
        Yap("tasi Gemi 0 -2.4 -90;kare 2");
        Assert.False(gemi.carpisma);
        // At the limits the keys still bring the rudder and the throttle back.
        Yap("bas D;kare 900;birak D");
        // Starting from 1, 900 frames of D would reach 31, but the rudder stops at 27. Sixty
        // frames of A then bring it to 25.
        Assert.Equal(27, gemi.donus);
        Yap("bas A;kare 60;birak A");
        Assert.Equal(25, gemi.donus, 1);
        Yap("bas W;kare 4600;birak W");
        // Starting from 3, 4600 frames of W would reach 463, but torque stops at 450. Sixty frames
        // of S then bring it to 444.
        Assert.Equal(450, gemi.tork);
        Yap("bas S;kare 60;birak S");
        Assert.Equal(444, gemi.tork, 1);
    }

    [Fact]
    public void AI_araba_dugumleri_izler_son_dugumden_sonra_fren_yapar()
    {
        Kur();
        AI_surucu ai = B<AI_surucu>("AI_Araba");
        Yap("kare 300");
        Assert.Equal(0, ai.hedef);
        Assert.True(B<Arac>("AI_Araba").tork > 0);
        Assert.True(N("AI_Araba").transform.position.z > 0.1f);
        Yap("kare 1000");
        // After 1300 frames the car targets node 3, sits at x between -18 and -14 and brakes with
        // drag 60. About 400 frames later it is nearly still, within 3 of Dugum_2.
        Assert.Equal(3, ai.hedef);
        Assert.InRange(N("AI_Araba").transform.position.x, -18, -14);
        Assert.Equal(60, B<Rigidbody>("AI_Araba").drag);
        Yap("kare 400");
        Assert.True(B<Rigidbody>("AI_Araba").velocity.magnitude < 0.05f);
        Assert.True(Vector3.Distance(N("AI_Araba").transform.position, N("Dugum_2").transform.position) < 3);
    }

    [Fact]
    public void FPS_sayaci_son_saniyenin_karelerini_gosterir_sinir_ayara_uyar()
    {
        Kur();
        // With the fixed 1/60 s frame, the last second holds 60 frames, so the label reads 60 once
        // more than a second has run.
        Assert.Contains("GUI Label: FPS: 60", Yap("kare 70;ekran"));
        Assert.Contains("FPS siniri: 60", Yap("ekran"));
        Kur();
        B<Oyun_yoneticisi>("Oyun").fps_sinirlamasi = false;
        // With the frame limit turned off, the target rate stays at -1 after Start.
        Assert.Contains("FPS siniri: -1", Yap("kare 1;tikla Baslat;ekran"));
    }

    [Fact]
    public void Grafik_yoneticisi_golge_ve_hareket_vektorlerini_sehre_isik_haritasini_ayarlar()
    {
        Kur();
        Yap("kare 1");
        // Every renderer under Grafik gets object motion vectors and casts and receives shadows.
        Assert.All(N("Grafik").GetComponentsInChildren<MeshRenderer>(), m =>
            Assert.Equal((MotionVectorGenerationMode.Object, ShadowCastingMode.On, true), (m.motionVectorGenerationMode, m.shadowCastingMode, m.receiveShadows)));
        // The city renderer is given lightmap 0, while the building keeps -1.
        Assert.Equal(0, B<MeshRenderer>("Sehir").lightmapIndex);
        Assert.Equal(-1, B<MeshRenderer>("Bina").lightmapIndex);
    }

    [Fact]
    public void Harita_yapici_fareye_basilinca_kopyalar()
    {
        Kur();
        Yap("kare 1");
        // No clone exists until Mouse0 is pressed.
        Assert.Null(N("Harita_parcasi(Clone)"));
        Yap("bas Mouse0;kare 1");
        Assert.NotNull(N("Harita_parcasi(Clone)"));
    }

    [Fact]
    public void Hedefe_don_hedef_kimildadikca_ona_doner()
    {
        Kur();
        Yap("kare 1");
        // Moving the target to (0, 0, 50) turns the object from a yaw of 90 to 180 in one frame.
        Assert.Equal(90, N("hedefe_don").transform.eulerAngles.y, 2);
        Yap("tasi Hedef 0 0 50;kare 1");
        Assert.Equal(180, N("hedefe_don").transform.eulerAngles.y, 2);
    }

    [Fact]
    public void Arac_katalogu_markalari_yazar_markayla_son_eslesen_arabayi_bulur_yoksa_null()
    {
        Kur();
        // Brands print one per line in catalogue order.
        Assert.Equal("Togg\nTemsa\nKarsan\nAnadol\n", Yap("kare 1;mesaj Arac_olusturucu TumAraclariYazdir"));
        Arac_olusturucu katalog = B<Arac_olusturucu>("Arac_olusturucu");
        Assert.Equal("Otobus", katalog.marka_ile_AracBul("Temsa").name);
        B<Arac>("AI_Araba").marka = "Togg";
        // Once AI_Araba also carries Togg, it is the car returned for Togg.
        Assert.Equal("AI_Araba", katalog.marka_ile_AracBul("Togg").name);
        Assert.Null(katalog.marka_ile_AracBul("Yok"));
    }

    [Fact]
    public void Banner_menude_gorunur_oyunda_gizlenir_tam_ekran_reklam_yukluyse_gosterilir_yoksa_yeniden_istenir()
    {
        Kur();
        admobreklam reklam = B<admobreklam>("Menu");
        Yap("kare 1");
        // The banner shows in the menu and hides once the game starts.
        Assert.True(reklam.bannerView.Gorunur);
        InterstitialAd yuklenmemis = new InterstitialAd("x");
        reklam.interstitial = yuklenmemis;
        Yap("tikla Baslat;kare 1");
        Assert.False(reklam.bannerView.Gorunur);
        // An interstitial that has not loaded is not shown at start. It is replaced by a loaded
        // one, which is shown once the next time the game starts.
        Assert.Equal(0, yuklenmemis.GosterilmeSayisi);
        Assert.NotSame(yuklenmemis, reklam.interstitial);
        Assert.True(reklam.interstitial.IsLoaded());
        Yap("tikla MenuyeDon;tikla Baslat;kare 1");
        Assert.Equal(1, reklam.interstitial.GosterilmeSayisi);
    }
}
