/*
 * Tests driving the Sedan: ignition with T and its sound stages, throttle, the speed limit,
 * steering, reverse and drag, lights, wipers, reset and the speedometer needle. Calistir starts
 * the game, turns the engine on and waits 90 frames. That is past the 85 frames after which the
 * start clip gives way to the idle clip. Key commands hold a key across the stated number of
 * frames.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Surus_testleri : Sahne_testi
{
    Arac Sedan { get { return B<Arac>("Sedan"); } }

    /// <summary>Started with the engine on and past its start clip.</summary>
    void Calistir()
    {
        Baslat();
        Yap("bas T;kare 1;birak T;kare 90");
    }

    [Fact]
    public void Kontak_motoru_calistirma_sesiyle_acar_ikinci_T_kapatip_susturur_motor_kapaliyken_W_islemez()
    {
        Baslat();
        Yap("bas W;kare 60;birak W;kare 1");
        // With the engine off, 60 frames of W leave the car at z 0.
        Assert.Equal(0, N("Sedan").transform.position.z, 3);
        Yap("bas T;kare 1;birak T;kare 1");
        // Stage 0 plays the start clip at full volume on the idle source. After 85 frames, stage 1
        // switches that source to the idle clip and brings the main engine source to full volume.
        Assert.Equal((short)0, Sedan.kontakt_calisma_evresi);
        Assert.Same(Sedan.arac_calistirma_ses, Sedan.ses_kontrolu_beklemeses.clip);
        Assert.Equal(1, Sedan.ses_kontrolu_beklemeses.volume);
        Yap("kare 85");
        Assert.Equal((short)1, Sedan.kontakt_calisma_evresi);
        Assert.Same(Sedan.arac_bekleme_ses, Sedan.ses_kontrolu_beklemeses.clip);
        Assert.Equal(1, Sedan.ses_kontrolu.volume);
        Yap("bas T;kare 1;birak T;kare 1");
        Assert.False(Sedan.arac_calisiyor);
        // Switching the engine off mutes both sources.
        Assert.Equal((0f, 0f), (Sedan.ses_kontrolu.volume, Sedan.ses_kontrolu_beklemeses.volume));
    }

    [Fact]
    public void Gaz_arka_tekerlere_tork_verir_araba_hizlanir_vites_artar_birakinca_yavaslar()
    {
        Calistir();
        Yap("bas W;kare 60");
        // Rear wheel index 2 gets 500 * 5 / 14, about 178.57, while front wheel 0 gets no torque.
        Assert.Equal(500f * 5 / 14, Sedan.TekeriAl(2).motorTorque, 2);
        Assert.Equal(0, Sedan.TekeriAl(0).motorTorque);
        Assert.True(N("Sedan").transform.position.z > 0.5f);
        // The HUD speed lies within 0.5 below the actual hiz.
        Assert.InRange(float.Parse(B<Text>("Hiz").text.Replace("Speed: ", "")), Sedan.hiz - 0.5f, Sedan.hiz);
        Yap("kare 700");
        Assert.Equal(2, Sedan.vites);
        // Pitch is speed * 0.08 divided by the gear, so in gear 2 it is hiz * 0.04.
        Assert.Equal(Sedan.hiz * 0.08f / 2, Sedan.ses_kontrolu.pitch, 1);
        float hiz = Sedan.hiz;
        Yap("birak W;kare 60");
        Assert.True(Sedan.hiz < hiz - 3);
    }

    [Fact]
    public void Azami_hizin_ustunde_tork_kesilir()
    {
        Calistir();
        // With the limit lowered to 5, speed stays between 4 and 6 after 600 frames of throttle.
        Sedan.enf_hiz = 5;
        Yap("bas W;kare 600");
        Assert.InRange(Sedan.hiz, 4, 6);
    }

    [Fact]
    public void Direksiyon_on_tekerleri_ve_direksiyon_simidini_cevirir_araba_doner()
    {
        Calistir();
        Yap("bas W;bas D;kare 120");
        // After 120 frames of D the front wheels reach 27.1 degrees and the steering wheel 271,
        // ten times the wheel angle. Then 30 frames of A swing the wheels to -26.9.
        Assert.Equal(27.1f, Sedan.TekeriAl(0).steerAngle, 3);
        Assert.Equal(27.1f, Sedan.TekeriAl(1).transform.localEulerAngles.y, 1);
        Assert.Equal(271f, N("Direksiyon").transform.localEulerAngles.z, 1);
        float aci = N("Sedan").transform.eulerAngles.y;
        Assert.InRange(aci, 10, 90);
        Yap("birak D;bas A;kare 30");
        Assert.Equal(-26.9f, Sedan.TekeriAl(0).steerAngle, 3);
        Assert.InRange(N("Sedan").transform.eulerAngles.y, 0, aci - 5);
    }

    [Fact]
    public void S_geri_tork_verir_direksiyon_donukken_S_ve_D_surtunme_ekler_birakinca_Hafifle()
    {
        Calistir();
        Yap("bas S;kare 120");
        Assert.Equal(-500f * 5 / 14, Sedan.TekeriAl(3).motorTorque, 2);
        Assert.True(N("Sedan").transform.position.z < -0.5f);
        Yap("birak S;kare 1;bas A;kare 2;bas S;kare 1");
        // Drag is 0.5 with S and A held together, 0 with nothing held, and 0.25 with D alone.
        Assert.Equal(0.5f, Sedan.rb.drag);
        Yap("birak S;birak A;kare 1");
        Assert.Equal(0, Sedan.rb.drag);
        Yap("bas D;kare 1");
        Assert.Equal(0.25f, Sedan.rb.drag);
    }

    [Fact]
    public void Direksiyonu_ve_bekleme_sesi_olmayan_araba_kurulur_calisir_geri_ve_donus_tuslari_islenir()
    {
        Kur();
        // Built without a steering wheel and without an idle source, as the inspector may leave it.
        N("Direksiyon").SetActive(false);
        Sedan.ses_kontrolu_beklemeses = null;
        string cikti = Yap("kare 1;tikla Baslat;kare 1;bas T;kare 1;birak T;kare 1;bas S;bas A;kare 60");
        Assert.DoesNotContain("Exception", cikti);
        // The car still finds four wheels, and S with A moves it backward without printing an
        // exception.
        Assert.Equal(4, Sedan.teker_sayisi);
        Assert.True(N("Sedan").transform.position.z < -0.1f);
    }

    [Fact]
    public void L_butun_farlari_acip_kapatir_baslangicta_kapali()
    {
        Calistir();
        Assert.All(Sedan.farlar, f => Assert.False(f.enabled));
        Yap("bas L;kare 1;birak L;kare 1");
        Assert.All(Sedan.farlar, f => Assert.True(f.enabled));
        Yap("bas L;kare 1;birak L;kare 1");
        Assert.All(Sedan.farlar, f => Assert.False(f.enabled));
    }

    [Fact]
    public void P_silecekleri_calistirir_ikinci_P_strok_sonunda_asagida_durdurur()
    {
        Calistir();
        Yap("bas P;kare 1;birak P;kare 19");
        // After 19 frames the wipers are at 38 and 322, which is -38, degrees. A second P lets the
        // stroke finish, and they park at 0.
        Assert.Equal(38, N("Silecek_sag").transform.localEulerAngles.z, 1);
        Assert.Equal(322, N("Silecek_sol").transform.localEulerAngles.z, 1);
        Yap("bas P;kare 1;birak P;kare 5");
        Assert.True(Sedan.silecekleracik);
        Yap("kare 200");
        Assert.False(Sedan.silecekleracik);
        Assert.Equal(0, N("Silecek_sag").transform.localEulerAngles.z, 1);
    }

    [Fact]
    public void R_arabayi_baslangica_koyar_motoru_kapatir_U_bir_birim_kaldirip_duzeltir()
    {
        Calistir();
        Yap("bas W;kare 120;birak W;bas R;kare 1;birak R;kare 1");
        // R puts the car back at (20, 0, 0) and stops the engine. U lifts a tilted car by exactly
        // 1 on y and sets its rotation to zero.
        Assert.Equal(new Vector3(20, 0, 0), N("Sedan").transform.position);
        Assert.False(Sedan.arac_calisiyor);
        Yap("bas T;kare 1;birak T;kare 90;dondur Sedan 0 30 20;bas U;kare 1;birak U");
        Assert.Equal(1, N("Sedan").transform.position.y, 3);
        Assert.Equal(Vector3.zero, N("Sedan").transform.eulerAngles);
    }

    [Fact]
    public void Hiz_ibresi_motor_calisirken_hizla_doner()
    {
        Calistir();
        Yap("bas W;kare 200");
        Assert.True(Sedan.hiz > 5);
        // The needle's angle in degrees follows the speed to within 0.5.
        Assert.InRange(N("Hiz_saati").transform.localEulerAngles.z, Sedan.hiz - 0.5f, Sedan.hiz);
    }
}
