/*
 * Tests buying, selling and opening a house, plus saving and loading money. Evde starts the game,
 * leaves the vehicle, walks into the house trigger at (-15, 0, -15) and returns the printed
 * screen. Buttons are pressed by their on-screen caption with the gui command. Results are read
 * from the Ev and Karakter components, the HUD money text and the save file under
 * persistentDataPath.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Ev_testleri : Sahne_testi
{
    Ev Ev { get { return B<Ev>("Ev"); } }

    /// <summary>On foot inside the house's trigger, its info menu open.</summary>
    string Evde(Surum surum = Surum.Windows)
    {
        Baslat(surum);
        // With Surum.Windows the F key sequence is used; any other Surum presses and lifts the
        // touch control kontrol_binme_inme.
        string in_ = surum == Surum.Windows ? Arabadan_in : "dokun kontrol_binme_inme;kare 1;kaldir kontrol_binme_inme;kare 1";
        return Yap(in_ + ";tasi Karakter -15 0 -15;kare 3;ekran");
    }

    [Fact]
    public void Tetikte_bilgi_menusu_cikar_cikinca_kapanir()
    {
        string ekran = Evde();
        Assert.DoesNotContain("Exception", ekran);
        Assert.Same(Karakter, Ev.satin_almak_isteyen);
        Assert.Contains("TextArea:  | Evin adı: Kucuk Villa | Ev Sayisi: 1 | Fiyat: 30.000TL | Evin sahibi: YOK", ekran);
        Assert.Contains("Button: SATIN AL", ekran);
        Assert.Contains("Button: EV'i SAT", ekran);
        ekran = Yap("tasi Karakter 0 0 0;kare 2;ekran");
        Assert.False(Ev.menuGoster);
        Assert.Null(Ev.satin_almak_isteyen);
        Assert.DoesNotContain("Kucuk Villa", ekran);
    }

    [Fact]
    public void SATIN_AL_parayi_duser_sahibi_yapar_para_yetmezse_bir_sey_degismez()
    {
        Evde();
        // With 29999 against a 30000 price the purchase is refused and shp stays null. With 50000
        // it succeeds, leaving 50000 - 30000 = 20000.
        Karakter.para = 29999;
        Assert.Contains("Paran yetersiz, daha fazla kazanmalısın", Yap("gui SATIN AL;kare 2;ekran"));
        Assert.Null(Ev.shp);
        Karakter.para = 50000;
        string ekran = Yap("gui SATIN AL;kare 2;ekran");
        Assert.Equal(20000, Karakter.para);
        Assert.Equal("Oyuncu", Ev.evin_sahibi);
        Assert.Same(Karakter, Ev.kapi[0].shp);
        Assert.Contains("Evin sahibi: Oyuncu | Ev satın alındı. Harcanan para: 30.000TL", ekran);
        // Buying an already owned house only prints an error, and money stays at 20000.
        Assert.Contains("HATA: Bu evin zaten bir sahibi var!", Yap("gui SATIN AL;kare 2;ekran"));
        Assert.Equal(20000, Karakter.para);
    }

    [Fact]
    public void EVi_SAT_sahibine_yuzde_doksan_oder_baskasina_hata_verir()
    {
        Evde();
        Assert.Contains("HATA: Bu evin sahibi sen degilsin!", Yap("gui EV'i SAT;kare 2;ekran"));
        string ekran = Yap("gui SATIN AL;kare 2;gui EV'i SAT;kare 2;ekran");
        // Buying from 50000 leaves 20000. Selling pays 90% of 30000, which is 27000, so money ends
        // at 47000 and the message shows a 3000 loss.
        Assert.Equal(47000, Karakter.para);
        Assert.Null(Ev.shp);
        Assert.Contains("Ev satıldı. Kazanılan para: 27.000TL |  Zarar: -3.000TL", ekran);
        Assert.Contains("Evin sahibi: YOK", ekran);
    }

    [Fact]
    public void U_sahibin_kapisini_acip_kapatir_baskasina_hata_verir()
    {
        Evde();
        Assert.Contains("HATA: Bu evin sahibi siz degilsiniz!", Yap("bas U;kare 1;birak U;kare 2;ekran"));
        Assert.Contains("Kapi acildi!", Yap("gui SATIN AL;kare 2;bas U;kare 1;birak U;kare 2;ekran"));
        // 320 frames let the door swing to about 90 degrees. Closing then gets 330 frames to
        // return near zero.
        Yap("kare 320");
        Assert.InRange(N("Ev_kapisi").transform.localEulerAngles.y, 89, 92);
        Assert.Contains("Kapi kapandi!", Yap("bas U;kare 1;birak U;kare 330;ekran"));
        Assert.True(N("Ev_kapisi").transform.localRotation.y <= 0.01f);
    }

    [Fact]
    public void HUD_parasi_her_degisiklikten_sonra_guncellenir()
    {
        Evde();
        Assert.Equal("50.000TL", B<Text>("Para").text);
        Yap("gui SATIN AL;kare 2");
        Assert.Equal("20.000TL", B<Text>("Para").text);
    }

    [Fact]
    public void Kaydet_karakterin_parasini_JSON_yazar_Yukle_geri_verir_dosya_yoksa_bozuksa_degismez()
    {
        string dosya = Application.persistentDataPath + "/oyuncuBilgisi.ver";
        File.Delete(dosya);
        Evde();
        Yap("mesaj Karakter Yukle");
        Assert.Equal(50000, Karakter.para);
        Yap("gui SATIN AL;kare 2;mesaj Karakter Kaydet");
        // The save holds only money and nick as JSON. Loading after the sale replaces 47000 with
        // the saved 20000 and refreshes the HUD text. A corrupt file leaves money as it is.
        Assert.Equal("{\"para\":20000,\"nick\":\"Oyuncu\"}", File.ReadAllText(dosya));
        Yap("gui EV'i SAT;kare 2;mesaj Karakter Yukle;kare 1");
        Assert.Equal((20000, "Oyuncu"), (Karakter.para, Karakter.Hesap.nick));
        Assert.Equal("20.000TL", B<Text>("Para").text);
        File.WriteAllText(dosya, "bozuk {");
        Yap("mesaj Karakter Yukle");
        Assert.Equal(20000, Karakter.para);
    }
}
