/*
 * Tests the traffic lights, the time-of-day clock, the street lamps and distance-based hiding.
 * Yanan summarises which car lamp and which pedestrian lamp of a junction is lit, using the first
 * lamp in each colour list. The Trafik_isik_yoneticisi counter starts at 100, and tests set
 * geri_sayim directly to jump to a phase.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Trafik_testleri : Sahne_testi
{
    static trafik_isiklari Kavsak(string ad) { return B<trafik_isiklari>("Kavsak_" + ad); }
    static Oyun_yoneticisi Oy { get { return B<Oyun_yoneticisi>("Oyun"); } }

    static string Yanan(trafik_isiklari k)
    {
        // Green is checked first, then yellow, then red; "-" means none of the three first lamps
        // is enabled.
        return (k.yesil_isiklar[0].enabled ? "yesil" : k.sari_isiklar[0].enabled ? "sari" : k.kirmizi_isiklar[0].enabled ? "kirmizi" : "-")
            + "/" + (k.yaya_yesil_isiklar[0].enabled ? "yaya_yesil" : "yaya_kirmizi");
    }

    [Fact]
    public void Her_isarete_lamba_kopyalanir_renk_listelerine_ve_araba_lambalari_isiklara_eklenir()
    {
        Kur();
        Yap("kare 1");
        trafik_isiklari bati = Kavsak("BATI");
        Assert.All(new[] { bati.kirmizi_isiklar, bati.sari_isiklar, bati.yesil_isiklar, bati.yaya_kirmizi_isiklar, bati.yaya_yesil_isiklar }, l => Assert.Single(l));
        // The red lamp copy sits 0.2 along z from its marker and the pedestrian green 0.2 along
        // -x. Each copy is parented to its junction.
        Assert.Equal(N("isaret_kirmizi").transform.position + new Vector3(0, 0, 0.2f), bati.kirmizi_isiklar[0].transform.position);
        Assert.Equal(N("isaret_yaya_yesil").transform.position + new Vector3(-0.2f, 0, 0), bati.yaya_yesil_isiklar[0].transform.position);
        Assert.Same(bati.transform, bati.kirmizi_isiklar[0].transform.parent);
        trafik_isiklari kuzey = Kavsak("KUZEY");
        Assert.Equal(new Vector3(-8 - 0.2f, 3, 8), kuzey.kirmizi_isiklar[0].transform.position);
        // Two junctions give six entries in isiklar, three per junction.
        Assert.Equal(6, Oy.isiklar.Count);
        Assert.Equal(new[] { "Kavsak_BATI", "Kavsak_KUZEY" }, Oy.isiknesne.Select(g => g.name));
    }

    [Fact]
    public void Sayac_saniyede_bir_duser_BATI_yesil_sari_kirmizi_KUZEY_tersini_gosterir()
    {
        Kur();
        Trafik_isik_yoneticisi tiy = B<Trafik_isik_yoneticisi>("Trafik");
        Yap("kare 60");
        // After 60 frames the counter reads 99, one second down from 100.
        Assert.Equal(99, tiy.geri_sayim, 2);
        Assert.Equal("yesil/yaya_kirmizi", Yanan(Kavsak("BATI")));
        Assert.Equal("kirmizi/yaya_yesil", Yanan(Kavsak("KUZEY")));
        // At 58, BATI turns yellow while KUZEY stays red. At 30 the two swap. Just above 0, one
        // frame wraps the counter back to 100.
        tiy.geri_sayim = 58;
        Yap("kare 1");
        Assert.Equal("sari/yaya_yesil", Yanan(Kavsak("BATI")));
        Assert.Equal("kirmizi/yaya_yesil", Yanan(Kavsak("KUZEY")));
        tiy.geri_sayim = 30;
        Yap("kare 1");
        Assert.Equal("kirmizi/yaya_yesil", Yanan(Kavsak("BATI")));
        Assert.Equal("yesil/yaya_kirmizi", Yanan(Kavsak("KUZEY")));
        tiy.geri_sayim = 0.001f;
        Yap("kare 1");
        Assert.Equal(100, tiy.geri_sayim, 2);
    }

    [Fact]
    public void Sokak_isiklari_kapaliysa_oyun_baslayinca_kavsak_betikleri_durur()
    {
        Kur();
        // With street lights switched off, Baslat disables the junction scripts.
        Oy.tumsokakisiklar_acilsin = false;
        Yap("kare 1;tikla Baslat;kare 1");
        Assert.False(Kavsak("BATI").enabled);
    }

    [Fact]
    public void Oyunda_saat_HUDda_yazar_gokyuzu_parlakligi_saati_izler()
    {
        Baslat();
        Assert.Equal("Time[17 : 30]", B<Text>("Saat").text);
        // A start hour of 9.25 shows as 9 : 15, since 0.25 hours is 15 minutes. Exposure is 0.118
        // times 7 at 17:30 and 0.118 times 9 at 9:15.
        Assert.Equal(7 * 0.118f, RenderSettings.skybox.GetFloat("_Exposure"), 4);
        Kur();
        B<ToD_Base>("Oyun").baslangic_saati = 9.25f;
        Yap("kare 1;tikla Baslat;kare 1");
        Assert.Equal("Time[9 : 15]", B<Text>("Saat").text);
        Assert.Equal(9 * 0.118f, RenderSettings.skybox.GetFloat("_Exposure"), 4);
    }

    [Fact]
    public void Sokak_lambalari_19_ile_05_arasi_yanar_oyun_baslayinca_isiklar_acilir()
    {
        Kur();
        B<ToD_Base>("Oyun").baslangic_saati = 18.99f;
        Yap("kare 1");
        // The lamps are switched off first, so Baslat is seen turning every lamp in isiklar back
        // on. At 18.99 the street lamps are off one frame later and on after ten more. At 5.99
        // they start on and go off.
        Oy.isiklar_ACKAPAT(false);
        Yap("tikla Baslat");
        Assert.All(Oy.isiklar, l => Assert.True(l.enabled));
        Yap("kare 1");
        Assert.All(Oy.sokak_lambasi, l => Assert.False(l.enabled));
        Yap("kare 10");
        Assert.All(Oy.sokak_lambasi, l => Assert.True(l.enabled));
        Kur();
        B<ToD_Base>("Oyun").baslangic_saati = 5.99f;
        Yap("kare 1;tikla Baslat;kare 1");
        Assert.All(Oy.sokak_lambasi, l => Assert.True(l.enabled));
        Yap("kare 10");
        Assert.All(Oy.sokak_lambasi, l => Assert.False(l.enabled));
    }

    [Fact]
    public void Uzaktaki_kavsak_ve_arabalar_gizlenir_yaklasinca_gorunur()
    {
        Kur();
        // With culling on, objects far from the character are deactivated. At x 29 the bus appears
        // and KUZEY hides; at x -8 KUZEY shows and the bus hides.
        Oy.mesafeye_gore_arac_gosterici = true;
        Yap("kare 1");
        Assert.True(N("Kavsak_BATI").activeSelf);
        Assert.False(N("Otobus").activeSelf);
        Yap("tasi Karakter 29 0 0;kare 1");
        Assert.True(N("Otobus").activeSelf);
        Assert.False(N("Kavsak_KUZEY").activeSelf);
        Yap("tasi Karakter -8 0 0;kare 1");
        Assert.True(N("Kavsak_KUZEY").activeSelf);
        Assert.False(N("Otobus").activeSelf);
    }
}
