/*
 * Covers the main menu: startup state, the car carousel, the settings page, the language buttons,
 * and starting, pausing, returning to the menu and restarting. Tests read the summary printed by
 * the ekran command for cameras, labels and the ad banner. They use the Menu_aracSecim, Hud and
 * Arac components for the rest of the state.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Menu_testleri : Sahne_testi
{
    [Fact]
    public void Acilista_ana_menu_Ingilizce_bayrak_ABD_menu_kamerasi_ve_banner_acik_araba_doner()
    {
        Kur();
        string ekran = Yap("kare 1;ekran");
        Assert.Contains("Kameralar: Menu_Kamerasi\n", ekran);
        Assert.Contains("Baslat_yazi: Start", ekran);
        Assert.DoesNotContain("Dil_yazi", ekran);
        Assert.DoesNotContain("Geri_yazi", ekran);
        Assert.Equal("ABD", B<Image>("Bayrak").sprite.name);
        Assert.Contains("Banner: gorunuyor", ekran);
        float aci = N("Sedan").transform.eulerAngles.y;
        Yap("kare 30");
        // The display car turns 20 degrees in 30 frames, compared to one decimal place.
        Assert.Equal(aci + 20, N("Sedan").transform.eulerAngles.y, 1);
    }

    [Fact]
    public void Araba_secimi_sonrakini_gosterir_birakilani_yerine_koyar_uclarda_durur()
    {
        Kur();
        Menu_aracSecim secim = B<Menu_aracSecim>("Menu");
        // Going back from the first car leaves the index at 0.
        Yap("kare 1;tikla Araba_geri");
        Assert.Equal(0, secim.suankisira);
        Yap("tikla Araba_ileri");
        Assert.Equal("Otobus", secim.suankiaraba.name);
        // The selected car moves to (0, 0, -40), and the car left behind returns to its slot (20,
        // 0, 0).
        Assert.Equal(new Vector3(0, 0, -40), N("Otobus").transform.position);
        Assert.Equal(new Vector3(20, 0, 0), N("Sedan").transform.position);
        Yap("tikla Araba_ileri;tikla Araba_ileri;tikla Araba_ileri");
        // The order is Sedan, Otobus, Minibus, AI_Araba. The third forward click from Otobus stops
        // at the last car, so one step back gives Minibus.
        Assert.Equal("AI_Araba", secim.suankiaraba.name);
        Yap("tikla Araba_geri");
        Assert.Equal("Minibus", secim.suankiaraba.name);
    }

    [Fact]
    public void Ayarlar_sayfasi_acilir_geri_dugmesi_onceki_sayfaya_doner()
    {
        Kur();
        Yap("kare 1;tikla Ayarlar_butonu");
        Assert.True(N("Ayarlar").activeSelf);
        Assert.False(N("AnaMenu").activeSelf);
        Yap("tikla Geri");
        Assert.True(N("AnaMenu").activeSelf);
        Assert.False(N("Ayarlar").activeSelf);
    }

    [Fact]
    public void Dil_dugmeleri_Turkce_Ingilizce_Almanca_arasinda_adim_adim_gider_uclarda_durur()
    {
        Baslat();
        // The menu starts in English. Two forward steps reach German, and three back steps pass
        // English to Turkish, with the extra step staying there.
        Yap("tikla MenuyeDon;tikla Ayarlar_butonu;tikla Dil_ileri;tikla Dil_ileri");
        Assert.Equal("Sprache", B<Text>("Dil_yazi").text);
        Assert.Equal("Neustart", B<Text>("YenidenBaslat_yazi").text);
        Assert.Equal("ALM", B<Image>("Bayrak").sprite.name);
        Assert.Equal("Zeit", B<Hud>("Hud").zamn);
        Yap("tikla Dil_geri;tikla Dil_geri;tikla Dil_geri");
        Assert.Equal("Dil", B<Text>("Dil_yazi").text);
        Assert.Equal("Yeniden Başlat", B<Text>("YenidenBaslat_yazi").text);
        Assert.Equal("TR", B<Image>("Bayrak").sprite.name);
        Assert.Equal("Vakit", B<Hud>("Hud").zamn);
    }

    [Fact]
    public void Baslat_HUDu_acar_karakteri_secili_arabaya_surucu_koyar_menuyu_kapatir()
    {
        Baslat();
        string ekran = Yap("kare 1;ekran");
        Assert.Equal("Sedan", Karakter.Kullanilan_Arac.name);
        Assert.Contains("Kameralar: Kamera\n", ekran);
        Assert.Contains("Hiz: Speed: 0", ekran);
        Assert.DoesNotContain(" Baslat_yazi", ekran);
        // Starting hides the banner and shows a full-screen ad once.
        Assert.Contains("Banner: gizli, tam ekran reklam: 1 kez", ekran);
        Assert.False(N("Otobus").activeSelf);
        Assert.Contains("YenidenBaslat_yazi: Restart", ekran);
        Assert.NotNull(B<Hud>("Hud").android_Kontroller.Kontrol_Bul("kontrol_kamera_izleme"));
        // The sedan has no doors, so no vehicle-specific buttons are created.
        Assert.Empty(B<Hud>("Hud").araca_ozel_butonlar);
    }

    [Fact]
    public void Duraklat_HUDu_gizler_menuyu_gosterir_DevamEt_geri_getirir()
    {
        Baslat();
        Yap("mesaj Menu Oyun_Duraklat;kare 1");
        Assert.False(N("Hud").activeSelf);
        Assert.True(N("Menu").activeSelf);
        Yap("mesaj Menu Oyun_DevamEt;kare 1");
        Assert.True(N("Hud").activeSelf);
        Assert.False(N("Menu").activeSelf);
    }

    [Fact]
    public void Menuye_don_motoru_durdurur_karakteri_indirir_arabalari_gosterir_son_araba_secili_kalir()
    {
        Baslat(Surum.Windows, "tikla Araba_ileri;tikla Araba_ileri;tikla Araba_ileri");
        Assert.True(B<Arac>("AI_Araba").arac_calisiyor);
        string ekran = Yap("tikla MenuyeDon;kare 1;ekran");
        Assert.False(B<Arac>("AI_Araba").arac_calisiyor);
        Assert.Null(Karakter.Kullanilan_Arac);
        Assert.True(N("Otobus").activeSelf && N("AnaMenu").activeSelf);
        Assert.Equal("AI_Araba", B<Menu_aracSecim>("Menu").suankiaraba.name);
        // The last chosen car stays selected and is placed at (0, 0, -40), while the minibus is
        // back at its slot (40, 0, 0).
        Assert.Equal(new Vector3(0, 0, -40), N("AI_Araba").transform.position);
        Assert.Equal(new Vector3(40, 0, 0), N("Minibus").transform.position);
        Assert.Contains("Banner: gorunuyor", ekran);
        Yap("tikla Baslat;kare 1");
        Assert.Equal("AI_Araba", Karakter.Kullanilan_Arac.name);
    }

    [Fact]
    public void Yeniden_baslat_arabalari_ilk_yerlerine_koyar_motorlari_kapatir()
    {
        Baslat();
        // T starts the engine, and 120 frames of W move the sedan past z 1 before the restart is
        // checked.
        Yap("bas T;kare 1;birak T;kare 100;bas W;kare 120;birak W;kare 1");
        Assert.True(N("Sedan").transform.position.z > 1);
        Yap("tikla YenidenBaslat;kare 1");
        Assert.Equal(new Vector3(20, 0, 0), N("Sedan").transform.position);
        Assert.False(B<Arac>("Sedan").arac_calisiyor);
    }
}
