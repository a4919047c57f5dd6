/*
 * Play-mode tests for the on-foot character. Each Fact starts a scene through the base class,
 * drives it with Yap scripts made of semicolon-separated steps, and then checks Karakter fields,
 * object positions and the name of the playing animation clip. Some tests begin from Yaya. Others
 * begin from Baslat and later run the Arabadan_in script.
 */
using UnityEngine;
using Xunit;

public class Yaya_testleri : Sahne_testi
{
    /// <summary>
    /// Reads the name of the clip currently set on Karakter.animasyon, so the asserts can compare
    /// it with the expected animation.
    /// </summary>
    string Klip { get { return Karakter.animasyon.clip.name; } }

    [Fact]
    public void F_sayac_bitince_arabadan_indirir_erken_basinca_birsey_olmaz()
    {
        Baslat();
        // One short press and release of F must leave the vehicle reference in place, because
        // getting out needs a held timer to run out.
        Yap("bas F;kare 1;birak F;kare 1");
        Assert.NotNull(Karakter.Kullanilan_Arac);
        Yap("kare 40");
        Assert.False(Karakter.animasyon.enabled);
        Yap(Arabadan_in);
        Assert.Null(Karakter.Kullanilan_Arac);
        // After getting out, the character stands 2 units along negative x from the driver seat.
        Assert.Equal(N("Sofor_koltugu").transform.position + new Vector3(-2, 0, 0), N("Karakter").transform.position);
        Assert.True(B<BoxCollider>("Karakter").enabled && Karakter.hareket_Edebilir);
        Assert.True(N("karakter_kontrolleri").activeSelf);
        Assert.False(N("arac_kontrolleri").activeSelf);
        // The camera centre must be back at the local position saved in ilk_Kamera_Merkezi,
        // undoing any in-vehicle offset.
        Assert.Equal(Karakter.ilk_Kamera_Merkezi, N("Kamera_Merkezi").transform.localPosition);
    }

    [Fact]
    public void WASD_yonlenip_o_yone_kosar_Shift_hizli_kosar_tus_yokken_o_yone_bakip_durur()
    {
        Yaya();
        Vector3 once = N("Karakter").transform.position;
        Yap("bas W;kare 120");
        Assert.Equal("Anim_yavasKosma", Klip);
        Assert.Equal(0, Karakter.karakter_donus);
        Assert.True(N("Karakter").transform.position.z > once.z + 0.3f);
        Yap("bas LeftShift;kare 120");
        Assert.Equal(Karakter.daha_hizli, Karakter.hiz);
        Assert.Equal("Anim_hizliKosma", Klip);
        Yap("birak LeftShift;birak W;kare 60");
        Assert.Equal("Anim_Bekleme", Klip);
        // While idle the body drag reads 5, and the velocity check below confirms that the
        // character has come to rest.
        Assert.Equal(5, Karakter.rb.drag);
        Assert.True(Karakter.rb.velocity.magnitude < 0.05f);
        Vector3 durdu = N("Karakter").transform.position;
        Yap("bas S;kare 120;birak S;kare 60");
        Assert.True(N("Karakter").transform.position.z < durdu.z - 0.3f);
        // The third argument is a decimal precision, so the yaw is compared to 180 after rounding
        // to one decimal place.
        Assert.Equal(180, N("Karakter").transform.eulerAngles.y, 1);
        Assert.True(Karakter.rb.velocity.magnitude < 0.05f);
        durdu = N("Karakter").transform.position;
        Yap("bas D;kare 120;birak D;kare 60");
        Assert.True(N("Karakter").transform.position.x > durdu.x + 0.3f);
        Assert.Equal(90, N("Karakter").transform.eulerAngles.y, 1);
        // After the character is placed at height 1.2, the drag must read 0, so the idle drag of 5
        // is not kept there.
        Yap("tasi Karakter 20 1.2 -1;kare 1");
        Assert.Equal(0, Karakter.rb.drag);
    }

    [Fact]
    public void Bosluk_bir_kez_ziplatir_guc_bitmeden_yeni_zipalama_olmaz()
    {
        Yaya();
        Yap("bas Space;kare 2");
        // After 2 frames the power has dropped by two steps of (478.4 + 1) / 60. That is 800 − 2 ×
        // 7.99 = 784.02, checked to one decimal place.
        Assert.Equal(800 - 2 * (478.4f + 1) / 60, Karakter.ziplama_gucu, 1);
        Assert.True(Karakter.rb.velocity.y > 0);
        Yap("kare 29");
        Assert.True(Karakter.zipliyor);
        // During the jump hiz is 478.4 divided by ilk_hiz, and it is checked again one frame later
        // to show that it holds steady.
        Assert.Equal(478.4f / Karakter.ilk_hiz, Karakter.hiz, 3);
        Yap("kare 1");
        Assert.Equal(478.4f / Karakter.ilk_hiz, Karakter.hiz, 3);
        Assert.Equal("Anim_CiftAyaklaOneZiplama", Klip);
        Yap("kare 30");
        Assert.False(Karakter.zipliyor);
        Assert.True(Karakter.ziplama_gucu > 0);
        Yap("kare 60");
        // Once the jump is over, the power refills past 400 within 60 more frames.
        Assert.True(Karakter.ziplama_gucu > 400);
    }

    [Fact]
    public void Onde_tumsek_varken_yurumek_karakteri_kaldirir()
    {
        Yaya();
        Yap("tasi Karakter 0 0 25;dondur Karakter 0 0 0;bas W;kare 30");
        Assert.Equal(0, N("Karakter").transform.position.y, 3);
        // Placing the character at z 28.7 puts the bump in front of the detector, which is read on
        // the very next frame.
        Yap("tasi Karakter 0 0 28.7;kare 1");
        Assert.True(B<karakter_tumsek_tespit>("Tumsek_tespit").tumsekvarmi);
        Yap("kare 9");
        Assert.True(N("Karakter").transform.position.y > 0.2f);
    }

    [Fact]
    public void Denizin_altinda_yuzeye_kaldirilir_yuzme_klipleri_oynar()
    {
        Yaya();
        Assert.Equal(konum.ustunde, Karakter.deniz_konumu);
        // Placing the character at y −5 must switch deniz_konumu to altinda and lift it into the
        // −2.8 to −2 band within one frame.
        Yap("tasi Karakter 0 -5 -80;kare 1");
        Assert.Equal(konum.altinda, Karakter.deniz_konumu);
        Assert.True(Karakter.denizdemi);
        Assert.InRange(N("Karakter").transform.position.y, -2.8f, -2f);
        Assert.Equal("Anim_YuzmeBekleme", Klip);
        // The character is moved back under the sea after moving, so the moving swim clip is
        // checked in the same water state.
        Yap("bas W;kare 2;tasi Karakter 0 -5 -80;kare 1");
        Assert.Equal("Anim_YuzmeHareket1", Klip);
    }

    [Fact]
    public void Gorulen_koltuk_isaretlenir_F_ile_binilir_dolu_koltuk_soyler_yolcu_F_ile_iner()
    {
        Yaya();
        Yap("bas Y;kare 1;birak Y;tasi Karakter 11 0 0.3;dondur Karakter 0 90 0;kare 2");
        Arac_koltuk_sistemi sofor = B<Arac_koltuk_sistemi>("Sofor_koltugu");
        Assert.True(sofor.goruluyor);
        Assert.Equal(sofor.acik_renk, N("Sofor_koltugu_yazi").GetComponent<TextMesh>().color);
        Assert.Equal(B<Arac_koltuk_sistemi>("Yolcu_koltugu").kapali_renk, N("Yolcu_koltugu_yazi").GetComponent<TextMesh>().color);
        Yap("bas F;kare 1;birak F;kare 1");
        Assert.Equal("Sedan", Karakter.Kullanilan_Arac.name);
        Yap("kare 1");
        // Calling Otur directly on the occupied driver seat must write the "Burasi dolu!" message
        // into Son.
        sofor.Otur(Karakter);
        Assert.Contains("Burasi dolu!", Son);

        // The exit script is joined with further steps so the walk to the passenger side runs in
        // the same Yap call.
        Yap(Arabadan_in + ";bas Y;kare 1;birak Y;tasi Karakter 28.9 0 -0.5;dondur Karakter 0 270 0;kare 2");
        Yap("bas F;kare 1;birak F;kare 1");
        Assert.Same(B<Arac_koltuk_sistemi>("Yolcu_koltugu"), Karakter.Oturdugu_koltuk);
        Yap("tasi Sedan 20 0 10;kare 1");
        // The passenger stays pinned to the seat position after the car itself is moved.
        Assert.Equal(N("Yolcu_koltugu").transform.position, N("Karakter").transform.position);
        Yap(Arabadan_in);
        Assert.False(Karakter.oturuyor);
        Assert.Null(B<Arac_koltuk_sistemi>("Yolcu_koltugu").oturan);
    }

    [Fact]
    public void Y_kamera_kipini_degistirir_izlemede_fare_kamerayi_dondurur()
    {
        Baslat();
        FareKontrolu fare = B<FareKontrolu>("Kamera_Merkezi");
        Assert.True(fare.fpsmod);
        Yap("bas Y;kare 1;birak Y;kare 1");
        Assert.False(fare.fpsmod);
        Assert.Equal(new Vector3(0.5f, 5.94f, -23.78f), N("kameratakip").transform.localPosition);
        Yap("bas Y;kare 1;birak Y;kare 1");
        Assert.Equal(Karakter.ilk_Kamera_Merkezi + new Vector3(0, 0.15f, -0.3f), N("Kamera_Merkezi").transform.localPosition);
        Yap(Arabadan_in);
        bool fps = fare.fpsmod;
        Yap("bas Y;kare 1;birak Y;kare 1");
        Assert.NotEqual(fps, fare.fpsmod);
        // In follow mode the expected pitch is −9.59 + 15 = 5.41, and in first-person mode it is
        // 0.
        Assert.Equal(fare.fpsmod ? 0 : -9.59f + 15, N("Kamera_Merkezi").transform.localEulerAngles.x, 2);
        Yap("mesaj Karakter Kamera_izleme;fare 3 0;kare 60;fare 0 0");
        // eulerAngles.y is reported in the 0–360 range, so 300 is the expected heading after 60
        // frames of horizontal mouse movement.
        Assert.Equal(300, N("Kamera_Merkezi").transform.eulerAngles.y, 0);
    }
}
