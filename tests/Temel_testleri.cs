/*
 * Unit-level tests that do not need the full scene: key lookup in Oyun_yoneticisi.Kontroller,
 * money formatting by Karakter.paraGoster, and Cevirici.Dil_Degistir on a hand-built menu. The
 * assembly attribute turns off parallel xunit runs, because the scene tests redirect the
 * process-wide Console output and look objects up through the static Sahne.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Temel_testleri
{
    [Fact]
    public void tus_Bul_bagli_tusu_ilk_kaydindan_bagsizi_secilitustan_verir()
    {
        Oyun_yoneticisi.Kontroller kontroller = new Oyun_yoneticisi.Kontroller();
        Assert.Equal(KeyCode.W, kontroller.tus_Bul(Tus_kimlik.tus_ileri));
        Assert.Equal((KeyCode.D, KeyCode.A), (kontroller.tus_Bul(Tus_kimlik.tus_sag), kontroller.tus_Bul(Tus_kimlik.tus_sol)));
        Assert.Equal(KeyCode.Return, kontroller.tus_Bul(Tus_kimlik.tus_sohbet));
        Assert.Equal(KeyCode.Escape, kontroller.tus_Bul(Tus_kimlik.tus_esc));
        kontroller.secilitus.keykod = KeyCode.H;
        // An id with no entry, such as 99, falls back to the key stored in secilitus.
        Assert.Equal(KeyCode.H, kontroller.tus_Bul((Tus_kimlik)99));
    }

    [Theory]
    [InlineData(999, "999TL")]
    [InlineData(1234567, "1.234.567TL")]
    [InlineData(1234567890, "1.234.567.890TL")]
    public void paraGoster_uc_hanede_bir_nokta_koyar(int para, string beklenen)
    {
        // A dot is inserted every three digits from the right, so 1234567 becomes 1.234.567TL and
        // 999 gets none.
        Assert.Equal(beklenen, new Karakter().paraGoster(para));
    }

    [Fact]
    public void Dil_Degistir_etiketleri_dil_dil_cevirip_geri_getirir()
    {
        Sahne.Temizle();
        GameObject g = new GameObject("Menu");
        Cevirici cevirici = g.AddComponent<Cevirici>();
        cevirici.hud = g.AddComponent<Hud>();
        cevirici.bayrak = g.AddComponent<Image>();
        Text baslat = new GameObject("Baslat").AddComponent<Text>();
        Text kontakt = new GameObject("Kontakt").AddComponent<Text>();
        baslat.text = "Başlat";
        kontakt.text = "kontrol_kontakt";
        Text otur = new GameObject("Otur").AddComponent<Text>();
        otur.text = "Otur";
        cevirici.kelimeler.Add(baslat);
        cevirici.kelimeler.Add(kontakt);
        cevirici.kelimeler.Add(otur);

        // Each call names the current language and the target one. The HUD time label and the flag
        // sprite change along with the labels.
        cevirici.Dil_Degistir(Cevirici.Dil.Turkce, Cevirici.Dil.Ingilizce);
        Assert.Equal(("Start", "Engine Start", "Time"), (baslat.text, kontakt.text, cevirici.hud.zamn));
        cevirici.Dil_Degistir(Cevirici.Dil.Ingilizce, Cevirici.Dil.Almanca);
        Assert.Equal(("Beginnen", "Motorstart", "Zeit", "ALM"), (baslat.text, kontakt.text, cevirici.hud.zamn, cevirici.bayrak.sprite.name));
        cevirici.Dil_Degistir(Cevirici.Dil.Almanca, Cevirici.Dil.Turkce);
        // Going back to Turkish restores the original texts, including the kontrol_kontakt key,
        // and sets suankidil to 0.
        Assert.Equal(("Başlat", "kontrol_kontakt", "Otur", 0), (baslat.text, kontakt.text, otur.text, cevirici.suankidil));
        // A wrong pair leaves the labels as they are.
        cevirici.Dil_Degistir(Cevirici.Dil.Almanca, Cevirici.Dil.Ingilizce);
        Assert.Equal("Başlat", baslat.text);
    }
}
