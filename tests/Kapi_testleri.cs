/*
 * Checks bus and minibus doors. OtobusKapilari reads the local rotation y of the six bus doors;
 * this is the quaternion component, not degrees. Minibus reads a sliding door's local position.
 * Keyboard tests press J, touch tests use Kapi_butonu and the numbered Kapi[n]AC controls, and the
 * vehicle is chosen in the menu with Araba_ileri before Baslat.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Kapi_testleri : Sahne_testi
{
    /// <summary>
    /// A quaternion y near ±0.707 is a 90 degree turn about y, which the open-door ranges below
    /// test.
    /// </summary>
    static float[] OtobusKapilari() { return Enumerable.Range(0, 6).Select(i => N("Otobus_kapi_" + i).transform.localRotation.y).ToArray(); }
    static Vector3 Minibus(string kapi) { return N("Minibus_kapi_" + kapi).transform.localPosition; }

    [Fact]
    public void Otobus_J_alti_kapiyi_acar_ikinci_J_kapatir_yalniz_surucu()
    {
        Baslat(Surum.Windows, "tikla Araba_ileri");
        Otobus_Kapi_Yoneticisi yonetici = B<Otobus_Kapi_Yoneticisi>("Otobus");
        // Called directly with a new Karakter that is not the driver, the doors stay shut after
        // 300 frames.
        yonetici.KapilariAc(new Karakter(), 0);
        Yap("kare 300");
        Assert.All(OtobusKapilari(), y => Assert.Equal(0, y));
        Yap("bas J;kare 1;birak J;kare 300");
        float[] acik = OtobusKapilari();
        // Even-indexed doors turn to positive y and odd-indexed ones to negative, so each pair
        // opens in opposite directions.
        Assert.All(acik.Where((y, i) => i % 2 == 0), y => Assert.InRange(y, 0.7f, 0.72f));
        Assert.All(acik.Where((y, i) => i % 2 == 1), y => Assert.InRange(y, -0.72f, -0.7f));
        Assert.All(yonetici.Kapi, k => Assert.True(k.kapi_acik));
        Yap("bas J;kare 1;birak J;kare 300");
        Assert.All(OtobusKapilari(), y => Assert.InRange(y, -0.01f, 0.01f));
        Assert.All(yonetici.Kapi, k => Assert.False(k.kapi_acik));
    }

    [Fact]
    public void Otobus_dokunmatik_kapi_dugmeleri_ciftleri_acip_kapatir()
    {
        Baslat(Surum.Android, "tikla Araba_ileri");
        // Button 2 opens doors 2 and 3. Pressing it again closes them, and button 3 opens doors 4
        // and 5, so button n drives doors 2n-2 and 2n-1.
        Yap("tikla Kapi_butonu;dokun Kapi[2]AC;kaldir Kapi[2]AC;kare 300");
        float[] y = OtobusKapilari();
        Assert.Equal(new[] { false, false, true, true, false, false }, y.Select(d => d > 0.69f || d < -0.69f).ToArray());
        Yap("dokun Kapi[2]AC;kaldir Kapi[2]AC;dokun Kapi[3]AC;kaldir Kapi[3]AC;kare 300");
        y = OtobusKapilari();
        Assert.Equal(new[] { false, false, false, false, true, true }, y.Select(d => d > 0.69f || d < -0.69f).ToArray());
    }

    [Fact]
    public void Minibus_J_kapilari_once_disari_sonra_yana_kaydirir_geri_kapatir_surucusuz_durur()
    {
        Baslat(Surum.Windows, "tikla Araba_ileri;tikla Araba_ileri");
        Vector3 duz = Minibus("duz"), ters = Minibus("ters");
        Yap("bas J;kare 1;birak J;kare 60");
        // Opening moves each door at least 0.113 back on x and 0.358 outward on z. The ters door
        // moves the other way on z.
        Assert.True(Minibus("duz").x <= duz.x - 0.113f && Minibus("duz").z >= duz.z + 0.358f);
        Assert.True(Minibus("ters").x <= ters.x - 0.113f && Minibus("ters").z <= ters.z - 0.358f);
        Yap("bas J;kare 1;birak J;kare 60");
        Assert.Equal(duz.z, Minibus("duz").z, 1);
        Assert.Equal(duz.x, Minibus("duz").x, 1);
        Assert.Equal(ters.z, Minibus("ters").z, 1);
        // After F leaves the minibus, a direct Ac_Kapat call leaves the door exactly where it was.
        Yap("bas F;kare 100;birak F;kare 1");
        Assert.Null(Karakter.Kullanilan_Arac);
        B<Minibus_Kapi_Yoneticisi>("Minibus").Kapilar[0].Ac_Kapat();
        Yap("kare 30");
        Assert.Equal(duz, Minibus("duz"));
    }

    [Fact]
    public void Minibus_dokunmatik_kapi_dugmesi_kapilari_acar()
    {
        Baslat(Surum.Android, "tikla Araba_ileri;tikla Araba_ileri");
        Vector3 duz = Minibus("duz");
        Yap("tikla Kapi_butonu;dokun Kapi[1]AC;kaldir Kapi[1]AC;kare 60");
        Assert.True(B<Minibus_Kapi>("Minibus_kapi_duz").kapilar_acikmi);
        Assert.True(Minibus("duz").z >= duz.z + 0.358f);
    }

    [Fact]
    public void Kapi_dugmeleri_yalniz_otobus_ve_minibuste_gorunur_Kapisayisi_kapilarin_yarisi()
    {
        Baslat(Surum.Android, "tikla Araba_ileri");
        Hud hud = B<Hud>("Hud");
        // The bus has six doors, so Kapisayisi is 3 and three door buttons show. The sedan reports
        // 0 and the minibus 1.
        Assert.Equal(3, hud.araca_ozel_butonlar.Count);
        Assert.All(hud.araca_ozel_butonlar, b => Assert.True(b.activeSelf));
        Assert.Equal(3, B<Arac>("Otobus").Kapisayisi);
        Yap("tikla MenuyeDon;tikla Araba_geri;tikla Baslat;kare 1");
        Assert.Equal("Sedan", Karakter.Kullanilan_Arac.name);
        Assert.All(hud.araca_ozel_butonlar, b => Assert.False(b.activeSelf));
        Assert.Equal(0, B<Arac>("Sedan").Kapisayisi);
        Yap("tikla MenuyeDon;tikla Araba_ileri;tikla Araba_ileri;tikla Baslat;kare 1");
        Assert.Equal(1, B<Arac>("Minibus").Kapisayisi);
    }
}
