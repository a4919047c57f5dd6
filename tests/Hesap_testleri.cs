/*
 * Drives the login panel against a local HttpListener started by Oyun_sunucu.Baslat. Gonder fills
 * kadi, ksifre and kemal, clicks a button and waits 60 frames for the reply to be printed. Dispose
 * closes the listener after each test, and the last test runs with no server at all.
 */
using System;
using System.Net;
using Xunit;

public class Hesap_testleri : Sahne_testi, IDisposable
{
    HttpListener sunucu;
    Hesap_Giris Giris { get { return B<Hesap_Giris>("Giris_paneli"); } }

    void Sunucuyla()
    {
        sunucu = Oyun_sunucu.Baslat();
        Kur();
        Yap("kare 1");
    }

    public void Dispose()
    {
        if (sunucu != null) sunucu.Close();
    }

    string Gonder(string dugme, string kadi, string ksifre, string kemal = "a@b.c")
    {
        // The returned text is everything printed during those 60 frames, which the tests compare
        // to the server's reply line.
        return Yap($"yaz kadi {kadi};yaz ksifre {ksifre};yaz kemal {kemal};tikla {dugme};kare 60");
    }

    [Fact]
    public void Kayit_Ol_yazilanlarla_sunucuda_hesap_acar()
    {
        Sunucuyla();
        Gonder("Kayit_Ol", "kayitli_oyuncu", "gizli1");
        Assert.Equal("gizli1", Oyun_sunucu.Hesaplar["kayitli_oyuncu"]);
    }

    [Fact]
    public void Dogru_ad_ve_sifreyle_Giris_Basarili()
    {
        Sunucuyla();
        Gonder("Kayit_Ol", "giren_oyuncu", "gizli2");
        Assert.Equal("Giris Basarili\n", Gonder("Giris_Yap", "giren_oyuncu", "gizli2"));
        Assert.True(Giris.GirisBasarili);
    }

    [Fact]
    public void Yanlis_sifre_ya_da_bos_adla_sunucunun_mesaji_basilir_giris_olmaz()
    {
        Sunucuyla();
        Gonder("Kayit_Ol", "yanilan_oyuncu", "gizli3");
        Assert.Equal("Kullanici adi veya sifre yanlis\n", Gonder("Giris_Yap", "yanilan_oyuncu", "yanlis"));
        Assert.Equal("Bos alan birakmayin\n", Gonder("Giris_Yap", "", "gizli3"));
        Assert.False(Giris.GirisBasarili);
    }

    [Fact]
    public void Sunucu_yokken_bos_mesaj_basilir_oyun_surer()
    {
        Kur();
        // With nothing listening, only an empty line is printed and login fails. Baslat still puts
        // the character into a vehicle.
        Assert.Equal("\n", Yap("kare 1;yaz kadi biri;yaz ksifre bir;tikla Giris_Yap;kare 60"));
        Assert.False(Giris.GirisBasarili);
        Yap("tikla Baslat;kare 5");
        Assert.NotNull(Karakter.Kullanilan_Arac);
    }
}
