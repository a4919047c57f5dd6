/*
 * Checks the Android build's on-screen controls. Once Start is clicked, the control panel shows
 * the vehicle set, and the enter/exit button swaps in the walking set. Holding the forward and
 * reverse buttons drives the car, and dragging the screen wheel steers it. The feature panel
 * buttons switch lights, wipers and camera modes once per tap, and the walk buttons turn and move
 * the character. Each test builds the scene for Surum.Android, steps it a given number of frames
 * and then reads script fields and object transforms.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Android_testleri : Sahne_testi
{
    Arac Sedan { get { return B<Arac>("Sedan"); } }
    Hud Hud { get { return B<Hud>("Hud"); } }

    /// <summary>
    /// A tap spans two frames, press then release, so a button acting on press should fire once per
    /// call.
    /// </summary>
    void Dokun(string ad) { Yap("dokun " + ad + ";kare 1;kaldir " + ad + ";kare 1"); }

    [Fact]
    public void Android_kontrolleri_oyunda_gorunur_menude_gizli_arabada_arac_yayada_karakter_kontrolleri()
    {
        Kur(Surum.Android);
        Yap("kare 1");
        // Before Start is clicked the Android controls stay hidden, as in the menu.
        Assert.False(N("Android_Kontroller").activeSelf);
        Yap("tikla Baslat;kare 1");
        Assert.True(N("Android_Kontroller").activeSelf);
        Assert.True(N("arac_kontrolleri").activeSelf);
        Assert.False(N("karakter_kontrolleri").activeSelf);
        Assert.Equal("Engine Start", N("kontrol_kontakt").GetComponentInChildren<Text>().text);
        // Tapping enter/exit while driving leaves Kullanilan_Arac null and swaps the vehicle
        // controls for the walking ones.
        Dokun("kontrol_binme_inme");
        Assert.Null(Karakter.Kullanilan_Arac);
        Assert.True(N("karakter_kontrolleri").activeSelf);
        Assert.False(N("arac_kontrolleri").activeSelf);
    }

    [Fact]
    public void Ileri_basinci_gaz_verir_geri_negatif_basinc_birakinca_sifir()
    {
        Baslat(Surum.Android);
        Dokun("kontrol_kontakt");
        // The engine runs for 90 frames, then forward is held for 120. dbasinc reads 1 while held,
        // 0 one frame after release and -1 on reverse, which also gives negative torque.
        Yap("kare 90;dokun kontrol_ileri;kare 120");
        Assert.Equal(1, Hud.dbasinc);
        Assert.True(N("Sedan").transform.position.z > 0.5f);
        Assert.True(Sedan.hiz > 1);
        Yap("kaldir kontrol_ileri;kare 1");
        Assert.Equal(0, Hud.dbasinc);
        Yap("dokun kontrol_geri;kare 2");
        Assert.Equal(-1, Hud.dbasinc);
        Assert.True(Sedan.tork < 0);
    }

    [Fact]
    public void Ekran_direksiyonu_surukleyince_direksiyon_acisini_verir_araba_doner_birakinca_sifirlanir()
    {
        Baslat(Surum.Android);
        Dokun("kontrol_kontakt");
        Yap("kare 90;dokun kontrol_ileri;kare 60;surukle ekran_direksiyonu 100;kare 60");
        // A wheel angle of 100 is expected to give donusacisi 100 / 3.33, about 30.03, and a front
        // wheel steerAngle of 100.1 / 5, about 20.02.
        Assert.Equal(100, Sedan.direksiyon.direksiyon_acisi);
        Assert.Equal(100, N("Direksiyon").transform.localEulerAngles.z, 1);
        Assert.Equal(100 / 3.33f, Sedan.donusacisi, 3);
        Assert.Equal(100.1f / 5, Sedan.TekeriAl(0).steerAngle, 3);
        Assert.InRange(N("Sedan").transform.eulerAngles.y, 5, 90);
        // With the screen wheel setting off, one frame later the same drag gives the opposite
        // sign, about -30.03.
        B<Menu_Menu>("Menu").ayar_ekran_direksiyonu = false;
        Yap("kare 1");
        Assert.Equal(-100 / 3.33f, Sedan.donusacisi, 3);
        // No frame is stepped after the release, so the angle must return to 0 on the release
        // itself.
        Yap("kaldir ekran_direksiyonu");
        Assert.Equal(0, Sedan.direksiyon.direksiyon_acisi);
    }

    [Fact]
    public void Ozellik_paneli_dugmeleri_her_dokunusta_bir_kez_calisir()
    {
        Baslat(Surum.Android);
        Karakter.para = 1234;
        Yap("tikla Ozellik_butonu;kare 1");
        Assert.False(N("Ozellik_paneli").activeSelf);
        // The first click hides the panel and mirrors the button through localScale.x = -1; the
        // second shows the panel again.
        Assert.Equal(-1, N("Ozellik_butonu").transform.localScale.x);
        Yap("tikla Ozellik_butonu;kare 1");
        Assert.True(N("Ozellik_paneli").activeSelf);
        // 1234 is shown with a dot as the thousands separator, giving "1.234TL".
        Assert.Equal("1.234TL", B<Text>("Para").text);
        Yap("dokun kontrol_kontakt;kare 5");
        Assert.True(Sedan.arac_calisiyor);
        Yap("kaldir kontrol_kontakt");
        Dokun("kontrol_farlar");
        Assert.All(Sedan.farlar, f => Assert.True(f.enabled));
        Dokun("kontrol_silecek");
        Assert.True(Sedan.silecekleracik);
        // Only the change is checked, so the test holds whichever camera mode the scene starts in.
        bool fps = B<FareKontrolu>("Kamera_Merkezi").fpsmod;
        Dokun("kontrol_kamera_mod");
        Assert.NotEqual(fps, B<FareKontrolu>("Kamera_Merkezi").fpsmod);
        Dokun("kontrol_kamera_izleme");
        Assert.True(B<FareKontrolu>("Kamera_Merkezi").izleme);
        Dokun("kontrol_binme_inme");
        Assert.Null(Karakter.Kullanilan_Arac);
    }

    [Fact]
    public void Yuru_dugmeleri_o_yone_yurutur_birakinca_bekler()
    {
        Baslat(Surum.Android);
        // The character leaves the car first so the walk buttons apply.
        Dokun("kontrol_binme_inme");
        Vector3 once = N("Karakter").transform.position;
        Yap("dokun karakter_ileri;kare 120");
        // Expected facing per button: forward 0, left -90, back 180, right 90.
        Assert.Equal(0, Karakter.karakter_donus);
        Assert.True(Karakter.hareket_Halinde);
        Assert.True(Vector3.Distance(once, N("Karakter").transform.position) > 0.3f);
        Yap("kaldir karakter_ileri;dokun karakter_sol;kare 1");
        Assert.Equal(-90, Karakter.karakter_donus);
        Yap("kaldir karakter_sol;dokun karakter_geri;kare 1");
        Assert.Equal(180, Karakter.karakter_donus);
        Yap("kaldir karakter_geri;dokun karakter_sag;kare 1");
        Assert.Equal(90, Karakter.karakter_donus);
        once = N("Karakter").transform.position;
        Yap("kare 120");
        // Holding right for 120 frames moves x by more than 0.3 and leaves the body at a yaw of
        // 90.
        Assert.True(N("Karakter").transform.position.x > once.x + 0.3f);
        Assert.Equal(90, N("Karakter").transform.eulerAngles.y, 1);
        // Two frames after the release the character counts as standing still.
        Yap("kaldir karakter_sag;kare 2");
        Assert.False(Karakter.hareket_Halinde);
    }
}
