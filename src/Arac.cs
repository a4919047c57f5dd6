/*
 * Drives one vehicle made of a Rigidbody and child WheelColliders. Start records the spawn pose,
 * registers the vehicle with oyun_yoneticisi and the vehicle menu, collects wheels, lights and
 * renderers, and re-pivots any steering wheel. Update does nothing until aktifmi and
 * arac_calisiyor are both true; it then plays the start clip in phase 0. From phase 1 it applies
 * steering and torque, moves the silecek transforms, sets audio pitch and reads the keyboard on
 * Windows, the HUD on Android or an AI_surucu target. Much of the braking and turning resistance
 * comes from rb.drag values set by Fren, Geri, SagDon, SolDon, Gaz and Hafifle. The speed value
 * hiz, computed from rigidbody velocity, feeds gear choice, pitch, the speed limit and the gauge.
 */
using UnityEngine;

public class Arac : MonoBehaviour
{
    public AracTipi Arac_Tipi;
    public Oyun_yoneticisi oyun_yoneticisi;
    public Rigidbody rb;
    public string marka; // araç markası.
    public bool aktifmi = true;
    /// <summary>
    /// Set from rb.velocity.magnitude * 5 / 2, so 10 m/s reads as 25; it chooses the gear, the
    /// audio pitch and the gauge angle, and it is what hiz_siniri compares.
    /// </summary>
    public float hiz = 0;
    /// <summary>
    /// Above this hiz, hiz_siniri zeroes motor torque on wheels 0 to 3; Start also publishes it,
    /// truncated to short, in Arac_bilgi.
    /// </summary>
    public float enf_hiz = 200f;
    /// <summary>
    /// tekerleriAyarla turns this into motor torque on wheels 2 and 3 as tork * hizlanma / 14.
    /// </summary>
    public float tork = 0;
    /// <summary>
    /// Scales the Horizontal axis (-1 to 1), so with 27 the Windows steer angle spans about -27 to
    /// 27 degrees, plus donusdegeri.
    /// </summary>
    public float donusacisi = 27f;
    /// <summary>
    /// Used as the steer angle directly on Windows and divided by 5 on Android.
    /// </summary>
    public float donus = 0;
    /// <summary>
    /// Numerator of the per-gear torque guc / vites * hizlanma: 100 / 1 * 5 = 500 in first gear and
    /// 100 / 5 * 5 = 100 in fifth. enAzGucLimiti keeps it from going below 0.
    /// </summary>
    public float guc = 100;
    /// <summary>
    /// Start copies this into ilk_hizlanma and sets hizlanma_yuklen one higher; gazaYuklen swaps
    /// that higher value in.
    /// </summary>
    public float hizlanma = 5;
    private int far_sayisi;
    public float hizlanma_yuklen;
    public float ilk_hizlanma;
    public int teker_sayisi;
    /// <summary>
    /// Start replaces this with every child WheelCollider. Indices 0 and 1 are steered and 2 and 3
    /// are driven, so at least four are needed.
    /// </summary>
    public WheelCollider[] tekerler;
    public Light[] farlar;
    private Arac_olusturucu Arac_olusturucusu;
    public Transform surucu_koltuk;
    public AudioSource ses_kontrolu_beklemeses;
    public AudioSource ses_kontrolu;
    public AudioClip arac_gaz_ses;
    public AudioClip arac_bekleme_ses;
    public AudioClip arac_calistirma_ses;
    public float vites_tork_katkisi;
    /// <summary>
    /// Divides torque and pitch, so it must not be 0. VitesGecOnayla only ever assigns gears 1 to
    /// 9.
    /// </summary>
    public int vites = 1;
    public int enf_vites = 5;
    public System.Collections.Generic.List<Transform> kapi = new System.Collections.Generic.List<Transform>();
    public MeshRenderer[] MeshRend;
    private int Mesh_Renderer_sayisi;
    public string arac_tip = string.Empty;
    public float koltuk_yukseklik_kamera = 0.15f;
    public float koltuk_ilerilik_kamera = -0.3f;
    public float koltuk_sag_lik_kamerax;
    public Vector3 ilk_pozisyon;
    public Quaternion ilk_rot;
    public bool vites_atiyor;
    public bool otomatik_vites = true;
    private int donteker;
    public Transform silecek_sol;
    public Transform silecek_sag;
    public bool silecekleracik = false;
    public Karakter surucu = null;
    public yonler silecek_yonu;
    public float enz_silecek_acisi;
    public float enf_silecek_acisi;
    public bool ters_sag_silecek;
    public bool ters_sol_silecek;
    private float gerial = 0.5f;
    private float silecek_pos = 0;
    public bool silecek_asagigidiyor;
    public bool sileceklercalisiyormu;
    private KeyCode KC_GazTus = KeyCode.W;
    /// <summary>
    /// Lowercased because the string overloads of Input.GetKeyDown and GetKeyUp take lowercase key
    /// names, for example "s".
    /// </summary>
    private string GazTus = KeyCode.W.ToString().ToLower();
    private string GeriTus = KeyCode.S.ToString().ToLower();
    private string SolDonTusu = KeyCode.A.ToString().ToLower();
    private string SagDonTusu = KeyCode.D.ToString().ToLower();
    private string isikTus = KeyCode.L.ToString().ToLower();
    private string silecekTus = KeyCode.P.ToString().ToLower();
    private string S_isikTus = KeyCode.L.ToString().ToLower();
    /// <summary>
    /// Together with silecek_yukarigidiyor and silecek_asagigidiyor, this tracks which half of the
    /// stroke the silecek transforms are in.
    /// </summary>
    public bool silecek_yukariulasti = true;
    private float silecek_hiz = 2f;
    public bool silecek_yukarigidiyor = true;
    /// <summary>
    /// Set by a second Silecek_Ac_Kapat while running. The transforms then finish their current
    /// stroke, and SilecekleriCalistir(false) clears this flag and silecekleracik.
    /// </summary>
    private bool silecek_kapatmatalebi = false;
    private float ilk_guncelleme_zamani;
    private float guncelleme_zamani = 1f;
    /// <summary>
    /// Base for all shift speeds. Start sets gear n's speed to this times (n - 1), so 30 gives 60,
    /// 90, ... 240 for gears 3 to 9.
    /// </summary>
    public float vites2_gecis_hizi = 30f;
    private float vites3_gecis_hizi;
    private float vites4_gecis_hizi;
    private float vites5_gecis_hizi;
    private float vites6_gecis_hizi;
    private float vites7_gecis_hizi;
    private float vites8_gecis_hizi;
    private float vites9_gecis_hizi;

    /// <summary>
    /// Engine-source pitch per unit of hiz, divided by the gear above hiz 4.
    /// </summary>
    public float pitch_hiz = 0.08f;
    public float pitch_bekleme_hiz = 0.445f;
    public bool denizdemi;
    public direksiyon direksiyon;
    private Vector3 kamera_uzaktanpos;
    private Vector3 centerOfMassOffset = new Vector3(0f, -0.5f, 0f);

    /// <summary>
    /// Raised by Gaz at 1 per second while AI is set, until it reaches AI_enf_guc.
    /// </summary>
    private float AI_gaz;
    private float AI_enf_guc = 25f;
    public bool AI;
    private bool donuyormu;
    private float tekerhizi;
    public float donusdegeri = 0.1f;

    /// <summary>
    /// Checks the selected character's current vehicle type, not this object's Arac_Tipi. It
    /// returns half the door manager's Kapi_Sayisi with integer division (5 gives 2), or 0 for
    /// other types. The selected character must be in a vehicle when this is read.
    /// </summary>
    public int Kapisayisi
    {
        get
        {
            if (oyun_yoneticisi.secili_karakter.Kullanilan_Arac.Arac_Tipi == AracTipi.Minibus)
            {
                return GetComponent<Minibus_Kapi_Yoneticisi>().Kapi_Sayisi / 2;
            }
            else if (oyun_yoneticisi.secili_karakter.Kullanilan_Arac.Arac_Tipi == AracTipi.Otobus)
            {
                return GetComponent<Otobus_Kapi_Yoneticisi>().Kapi_Sayisi / 2;
            }
            else
                return 0;

        }
    }

    /// <summary>
    /// Restores the pose recorded in Start. Velocity and the engine state are left as they are.
    /// </summary>
    public void Transform_sifirla()
    {
        transform.position = ilk_pozisyon;
        transform.rotation = ilk_rot;
    }
    /// <summary>
    /// Pause keeps the playback position, so a later Play resumes; SesKontrolu_Durdur's Stop
    /// rewinds instead.
    /// </summary>
    private void SesKontrolu_Duraklat()
    {
        if (ses_kontrolu != null && ses_kontrolu.isPlaying==true)
        
            ses_kontrolu.Pause();
        
    }
    private void SesKontrolu_Durdur()
    {
        if (ses_kontrolu != null && ses_kontrolu.isPlaying==true)
            ses_kontrolu.Stop();
    }
    /// <summary>
    /// Links engine pitch to speed only after playback passes the given time: hiz 50 gives pitch
    /// 1.5.
    /// </summary>
    private void SesKontrolu_Eszamanla(float enf_dusme_degeri)
    {
        if (ses_kontrolu != null)
            if (ses_kontrolu.time > enf_dusme_degeri)         
                ses_kontrolu.pitch = hiz * 0.03f;
            
        
    }
    /// <summary>
    /// Keeps playback of klip inside [enz, enf] by jumping back to enf_dusme_degeri once past enf.
    /// With 1, 4 and 2, a time of 4.1 becomes 2, which loops the 2 to 4 stretch. Other clips are
    /// left untouched.
    /// </summary>
    private void SesKontrolu_Enz_Enf_Ayarla(AudioClip klip, float enz,float enf,float enf_dusme_degeri)
    {
        if (ses_kontrolu != null && ses_kontrolu.clip==klip)
        {
            if (ses_kontrolu.time > enf)
                ses_kontrolu.time = enf_dusme_degeri;

            if (ses_kontrolu.time < enz)
                ses_kontrolu.time = enz;
        } 

        
    }
    /// <summary>
    /// MeshRend cached here is what Arac_Gorunurluluk_Ac and Arac_Gorunurluluk_Kapat loop over
    /// later.
    /// </summary>
    private void Arac_Gorunurluluk_Listesine_Yonelt_ve_Ekle()
    {
        MeshRend = GetComponentsInChildren<MeshRenderer>();

        oyun_yoneticisi.Araclar.Add(this);

        Mesh_Renderer_sayisi = MeshRend.Length;
        for (int i = 0; i < Mesh_Renderer_sayisi; i++)        
            oyun_yoneticisi.Arac_gorunurluluk.Add(MeshRend[i]);
        
    }
    /// <summary>
    /// Only adds drag. The drag stays at 8 until Gaz, Hafifle or another drag setter changes it.
    /// </summary>
    public void Hizi_Sinirla(int viteste,float hizda)
    {
        if (vites == viteste && hiz > hizda)
        {
            rb.drag = 8;
        }
    }
    /// <summary>
    /// Inclusive range. VitesGecOnayla calls this for every gear in order, so when ranges overlap
    /// the last match, the highest gear, wins.
    /// </summary>
    public void VitesGec(int y_vites, float y_vites_gecis_hizi,float y_vites_gecis_hizi2)
    {
        if (hiz >= y_vites_gecis_hizi && hiz <= y_vites_gecis_hizi2)        
            vites = y_vites;
        
    }
    /// <summary>
    /// Compares the raw quaternion x component, not an angle. For a pure x rotation, x = sin(angle
    /// / 2), so -0.04 is about -4.6 degrees of pitch.
    /// </summary>
    public bool yokusta()
    {
        if (transform.rotation.x < -0.04f)
            return true;
        else
            return false;
    }
    /// <summary>
    /// An index beyond the wheels found in Start throws IndexOutOfRangeException.
    /// </summary>
    public WheelCollider TekeriAl(int no)
    {
        return tekerler[no];

    }
    /// <summary>
    /// Seats the character through the driver seat, makes this its Kullanilan_Arac and gives it
    /// this vehicle's camera offset. It turns fpsmod off before Kamera_Degistir switches the view.
    /// </summary>
    public void Arac_Bin(Karakter yeni_surucu)
    {
        oyun_yoneticisi.Menu.hud.kontrolac_TumKontroller(false,true);
        surucu_koltuk.GetComponent<Arac_koltuk_sistemi>().Otur(yeni_surucu);

        surucu = yeni_surucu;
        surucu.Kullanilan_Arac = this;
        yeni_surucu.kamera_uzaktanpos = kamera_uzaktanpos;
        if (oyun_yoneticisi.FareKontrolu.fpsmod)        
            oyun_yoneticisi.FareKontrolu.fpsmod = false;
        yeni_surucu.Kamera_Degistir();
    }
    /// <summary>
    /// Does nothing without a driver. surucu is cleared last because Kalk and Kamera_Degistir still
    /// run while it is set. Kullanilan_Arac is cleared first, so Update stops treating the
    /// character as the driver.
    /// </summary>
    public void Arac_in()
    {
        if (surucu != null)
        {
            oyun_yoneticisi.Menu.hud.kontrolac_TumKontroller(true, false);
            surucu.Kullanilan_Arac = null;
            surucu.kamera_uzaktanpos = surucu.ilk_kamera_uzaktanpos;
            if (oyun_yoneticisi.FareKontrolu.fpsmod)            
                oyun_yoneticisi.FareKontrolu.fpsmod = false;
            
            surucu_koltuk.GetComponent<Arac_koltuk_sistemi>().Kalk();
            surucu.Kamera_Degistir();
            surucu = null;
        }
    }

    /// <summary>
    /// Called once per frame from Update, so the swing speed of silecek_hiz (2 per frame) depends
    /// on frame rate. With enz 0 and enf 60, silecek_pos climbs for 30 frames, then falls for 30.
    /// Because steps are 2, an enf of 61 stops at 62.
    /// </summary>
    private void SilecekleriCalistir(bool calistir)
    {
        sileceklercalisiyormu = calistir;


        // The stopping variant is the same stroke, except that reaching the bottom also clears
        // silecekleracik and silecek_kapatmatalebi, so Update stops calling this.
        if (calistir == false)
        {
            if (silecek_yukarigidiyor == true)
            {
                if (silecek_pos < enf_silecek_acisi)
                {
                    silecek_pos += silecek_hiz;
                }
                else
                 if (silecek_pos >= enf_silecek_acisi)
                {
                    silecek_yukarigidiyor = false;

                    if (silecek_asagigidiyor == false)
                    {
                        silecek_asagigidiyor = true;
                    }

                }
            }
            else if (silecek_asagigidiyor == true)
            {
                if (silecek_pos > enz_silecek_acisi)
                {
                    silecek_pos -= silecek_hiz;
                }
                else
                 if (silecek_pos <= enf_silecek_acisi)
                {
                    silecek_asagigidiyor = false;

                    if (silecekleracik == true)
                    {
                        silecekleracik = false;
                    }
                    if (silecek_yukarigidiyor == false)
                    {
                        silecek_yukarigidiyor = true;
                    }

                    if (silecek_kapatmatalebi == true)
                    {
                        silecek_kapatmatalebi = false;
                    }
                }
            }
        }
        if (calistir == true)
        {
            if (silecek_yukarigidiyor == true)
            {
                if (silecek_pos < enf_silecek_acisi)
                {
                    silecek_pos += silecek_hiz;
                }
                else
                 if (silecek_pos >= enf_silecek_acisi)
                {
                    silecek_yukarigidiyor = false;
                    if (silecek_asagigidiyor == false)
                    {
                        silecek_asagigidiyor = true;
                    }
                }
            }
            else if (silecek_asagigidiyor == true)
            {
                if (silecek_pos > enz_silecek_acisi)
                {
                    silecek_pos -= silecek_hiz;
                }
                else
                 if (silecek_pos <= enf_silecek_acisi)
                {
                    silecek_asagigidiyor = false;

                    if (silecek_yukarigidiyor == false)
                    {
                        silecek_yukarigidiyor = true;
                    }
                }
            }
        }


        // The angle goes only on the chosen local axis, keeping the other two. A ters flag mirrors
        // that side to enz - silecek_pos.
        switch (silecek_yonu)
        {

            case yonler.x_yon:
                if (ters_sag_silecek == false)                
                    silecek_sag.transform.localEulerAngles = new Vector3(enz_silecek_acisi + silecek_pos, silecek_sag.transform.localEulerAngles.y, silecek_sag.transform.localEulerAngles.z);
                else
                 if (ters_sag_silecek == true)
                {
                    silecek_sag.transform.localEulerAngles = new Vector3(enz_silecek_acisi + -silecek_pos, silecek_sag.transform.localEulerAngles.y, silecek_sag.transform.localEulerAngles.z);
                }

                if (ters_sol_silecek == false)
                {
                    silecek_sol.transform.localEulerAngles = new Vector3(enz_silecek_acisi + silecek_pos, silecek_sol.transform.localEulerAngles.y, silecek_sol.transform.localEulerAngles.z);
                }
                else
                 if (ters_sol_silecek == true)
                {
                    silecek_sol.transform.localEulerAngles = new Vector3(enz_silecek_acisi + -silecek_pos, silecek_sol.transform.localEulerAngles.y, silecek_sol.transform.localEulerAngles.z);
                }
                break;

            case yonler.y_yon:

                if (ters_sag_silecek == false)
                {
                    silecek_sag.transform.localEulerAngles = new Vector3(silecek_sag.transform.localEulerAngles.x, enz_silecek_acisi + silecek_pos, silecek_sag.transform.localEulerAngles.z);
                }
                else
                    if (ters_sag_silecek == true)

                {
                    silecek_sag.transform.localEulerAngles = new Vector3(silecek_sag.transform.localEulerAngles.x, enz_silecek_acisi + -silecek_pos, silecek_sag.transform.localEulerAngles.z);
                }

                if (ters_sol_silecek == false)
                {
                    silecek_sol.transform.localEulerAngles = new Vector3(silecek_sol.transform.localEulerAngles.x, enz_silecek_acisi + silecek_pos, silecek_sol.transform.localEulerAngles.z);
                }
                else if (ters_sol_silecek == true)
                {
                    silecek_sol.transform.localEulerAngles = new Vector3(silecek_sol.transform.localEulerAngles.x, enz_silecek_acisi + -silecek_pos, silecek_sol.transform.localEulerAngles.z);
                }

                break;

            case yonler.z_yon:

                if (ters_sag_silecek == false)
                {
                    silecek_sag.transform.localEulerAngles = new Vector3(silecek_sag.transform.localEulerAngles.x, silecek_sag.transform.localEulerAngles.y, enz_silecek_acisi + silecek_pos);
                }
                else
                 if (ters_sag_silecek == true)
                {
                    silecek_sag.transform.localEulerAngles = new Vector3(silecek_sag.transform.localEulerAngles.x, silecek_sag.transform.localEulerAngles.y, enz_silecek_acisi + -silecek_pos);
                }

                if (ters_sol_silecek == false)
                {
                    silecek_sol.transform.localEulerAngles = new Vector3(silecek_sol.transform.localEulerAngles.x, silecek_sol.transform.localEulerAngles.y, enz_silecek_acisi + silecek_pos);
                }
                else if (ters_sol_silecek == true)
                {
                    silecek_sol.transform.localEulerAngles = new Vector3(silecek_sol.transform.localEulerAngles.x, silecek_sol.transform.localEulerAngles.y, enz_silecek_acisi + -silecek_pos);
                }
                break;

        }
    }
    /// <summary>
    /// Drag 120 stays in force until Gaz or Hafifle resets it. Stopping the ignition means Update
    /// will not drive the vehicle again until arac_Kontakt is called.
    /// </summary>
    public void YenidenBaslat(Vector3 spawn_pozisyon)
    {
        rb.drag = 120;
        rb.isKinematic = true;
        transform.position = spawn_pozisyon;
        transform.rotation = new Quaternion(0, 0, 0, 0);
        donus = 0;
        rb.isKinematic = false;

        arac_Kontakt_Durdur();
    }
    /// <summary>
    /// Also switches off every light, so hidden vehicles cast no light.
    /// </summary>
    public void Arac_Gorunurluluk_Kapat()
    {
        for (int i = 0; i < MeshRend.Length; i++)
        {
            if (MeshRend[i].enabled == true)
                MeshRend[i].enabled = false;
        }
        FarKapat();
    }
    /// <summary>
    /// FarAc turns on every light here, whatever state the lights had before the vehicle was
    /// hidden.
    /// </summary>
    public void Arac_Gorunurluluk_Ac()
    {
        for (int i = 0; i < MeshRend.Length; i++)
        {
            if (MeshRend[i].enabled == false)
                MeshRend[i].enabled = true;
        }
        FarAc();
    }
    private void gazaYuklen()
    {
        hizlanma = hizlanma_yuklen;
    }
    /// <summary>
    /// Inserts a pivot between the vehicle and the steering wheel. A copy of the scene object named
    /// "kopya" is placed at the wheel's local position and takes the wheel's original local
    /// rotation, while the wheel itself sits at zero rotation and position inside it. The wheel
    /// looks the same, but direksiyon now rotates from a zero local rotation with duzgun_euler
    /// cleared. If no object named "kopya" exists, Instantiate receives null and throws.
    /// </summary>
    private void direksiyonRotasyonDuzelt()
    {
        Quaternion drx_rot = direksiyon.transform.localRotation;
        GameObject direksiyon_donus_kutu = Instantiate(GameObject.Find("kopya"), new Vector3(0, 0, 0), new Quaternion(0, 0, 0, 0));
        direksiyon_donus_kutu.transform.localRotation = new Quaternion(0, 0, 0, 0);
        direksiyon.transform.localRotation = new Quaternion(0, 0, 0, 0);
        direksiyon.duzgun_euler = new Vector3(0, 0, 0);
        direksiyon_donus_kutu.transform.SetParent(transform);
        direksiyon_donus_kutu.transform.localPosition = direksiyon.transform.localPosition;
        // The pivot's rotation is applied only after the wheel is parented, so the wheel turns
        // with the pivot instead of keeping the original angle twice.
        direksiyon.transform.SetParent(direksiyon_donus_kutu.transform);
        direksiyon.transform.localRotation = new Quaternion(0, 0, 0, 0);
        direksiyon.transform.localPosition = new Vector3(0, 0, 0);
        direksiyon_donus_kutu.transform.localRotation = drx_rot;
        direksiyon_donus_kutu.name = "drx";
    }

    // Start is called before the first frame update
    private void Start()
    {
        gameObject.SetActive(true);
        ilk_pozisyon = this.transform.position;
        ilk_rot = this.transform.rotation;

        // The added Arac_bilgi carries this transform, type and top speed to the vehicle selection
        // menu; 200.7 would be listed as 200.
        gameObject.AddComponent<Arac_bilgi>();
        Arac_bilgi arac_bilgisi = gameObject.GetComponent<Arac_bilgi>();
        arac_bilgisi.arac = this.transform;
        arac_bilgisi.aractip = Arac_Tipi;
        arac_bilgisi.hiz = (short)enf_hiz;

        oyun_yoneticisi.Menu.Menu_aracSecim.ArabaEkle(arac_bilgisi);

        // Both sources start muted. While the engine runs, Update raises them to volume 1.
        if (ses_kontrolu != null)
        {
            if (ses_kontrolu.volume != 0)
            {
                ses_kontrolu.volume = 0;
            }
        }

        if (ses_kontrolu_beklemeses != null)
        {
            if (ses_kontrolu_beklemeses.volume != 0)
            {
                ses_kontrolu_beklemeses.volume = 0;
            }
        }

        if (arac_bekleme_ses != null && ses_kontrolu_beklemeses != null)
        {
            ses_kontrolu_beklemeses.clip = arac_bekleme_ses;
        }

        tekerler = GetComponentsInChildren<WheelCollider>();
        teker_sayisi = tekerler.Length;

        // Must run before any gazaYuklen call, since hizlanma_yuklen is derived from the starting
        // hizlanma.
        ilk_hizlanma = hizlanma;
        hizlanma_yuklen = hizlanma + 1;

        // Shift speeds are fixed here from vites2_gecis_hizi. Changing that field after Start does
        // not move gears 3 to 9.
        vites3_gecis_hizi = vites2_gecis_hizi * 2;
        vites4_gecis_hizi = vites2_gecis_hizi * 3;
        vites5_gecis_hizi = vites2_gecis_hizi * 4;
        vites6_gecis_hizi = vites2_gecis_hizi * 5;
        vites7_gecis_hizi = vites2_gecis_hizi * 6;
        vites8_gecis_hizi = vites2_gecis_hizi * 7;
        vites9_gecis_hizi = vites2_gecis_hizi * 8;

        ilk_guncelleme_zamani = guncelleme_zamani;

        // Overrides any inspector value with this object's own Rigidbody.
        rb = GetComponent<Rigidbody>();


        if (GetComponentInChildren<direksiyon>() != null)
        {
            direksiyon = GetComponentInChildren<direksiyon>();

            direksiyonRotasyonDuzelt();
        }
        Arac_Gorunurluluk_Listesine_Yonelt_ve_Ekle();

        // far_sayisi must be set before FarKapat and the other light loops, which iterate up to
        // it.
        farlar = gameObject.GetComponentsInChildren<Light>();
        far_sayisi = farlar.Length;

        FarKapat();

    }
    
    /// <summary>
    /// Flips each light on its own, so a mix of on and off lights is inverted rather than made
    /// uniform.
    /// </summary>
    public void FarAc_Kapat()
    {
        for (int i = 0; i < far_sayisi; i++)
        {
            if (farlar[i].enabled == false)
            {
                farlar[i].enabled = true;
            }
            else if (farlar[i].enabled == true)
            {
                farlar[i].enabled = false;
            }
        }
    }
    public void FarKapat()
    {
        for (int i = 0; i < far_sayisi; i++)
        {
            if (farlar[i].enabled == true)
            {

                farlar[i].enabled = false;
            }
        }
    }
    public void FarAc()
    {
        for (int i = 0; i < far_sayisi; i++)
        {
            if (farlar[i].enabled == false)
            {
                farlar[i].enabled = true;
            }
        }
    }
    private void enAzGucLimiti()
    {
        if (guc < 0)
        {
            guc = 0f;
        }
    }
    /// <summary>
    /// tekerleriAyarla sets torque again each frame. Update calls this right after it, so above the
    /// limit the torque is zero for that physics step.
    /// </summary>
    private void hiz_siniri(float hiz_siniri)
    {
        if (hiz > hiz_siniri)
        {
            TekeriAl(0).motorTorque = 0;
            TekeriAl(1).motorTorque = 0;
            TekeriAl(2).motorTorque = 0;
            TekeriAl(3).motorTorque = 0;
        }
    }
    /// <summary>
    /// Clears drag left by Geri, SagDon, SolDon, Fren, Hizi_Sinirla or YenidenBaslat.
    /// </summary>
    public void Hafifle()
    {
        rb.drag = 0;
    }
    /// <summary>
    /// With base 30, the gear follows hiz alone: 0 to 26.9 gives 1, 27 to 56.9 gives 2, 57 to 86.9
    /// gives 3, and so on. Above 480 no range matches, so the gear stays where it was.
    /// </summary>
    private void VitesGecOnayla()
    {
        VitesGec(1, 0, vites2_gecis_hizi);
        VitesGec(2, vites2_gecis_hizi - 3f, vites3_gecis_hizi);
        VitesGec(3, vites3_gecis_hizi - 3f, vites4_gecis_hizi);
        VitesGec(4, vites4_gecis_hizi - 3f, vites5_gecis_hizi);
        VitesGec(5, vites5_gecis_hizi - 3f, vites6_gecis_hizi);
        VitesGec(6, vites6_gecis_hizi - 3f, vites7_gecis_hizi);
        VitesGec(7, vites7_gecis_hizi - 3f, vites8_gecis_hizi);
        VitesGec(8, vites8_gecis_hizi - 3f, vites9_gecis_hizi);
        VitesGec(9, vites9_gecis_hizi - 3f, vites9_gecis_hizi * 2);
        
    }
    /// <summary>
    /// Drag is cleared only when not reversing and not steering. On Windows that means neither turn
    /// key from kontroller is held; on Android it means the steering angle is within 0.1 of zero.
    /// </summary>
    public void Gaz()
    {
        
        VitesGecOnayla();
        tekerhizi = hiz;
        if (oyun_yoneticisi.Menu.surum == Surum.Windows)
        {
            if (hiz >= -0.1f && Input.GetKey(oyun_yoneticisi.kontroller.tus_Bul(Tus_kimlik.tus_sag)) == false && Input.GetKey(oyun_yoneticisi.kontroller.tus_Bul(Tus_kimlik.tus_sol)) == false)
                rb.drag = 0;
        }
        else
        if (oyun_yoneticisi.Menu.surum == Surum.Android)
        {
            if (hiz >= -0.1f && direksiyon.direksiyon_acisi >-0.1f && direksiyon.direksiyon_acisi< 0.1f)
                rb.drag = 0;
        }
        if (AI == true)
        {
            // Grows by Time.deltaTime per call, so the last step can pass 25 by at most one
            // frame's increment.
            if (AI_gaz < AI_enf_guc)
            {
                AI_gaz += 1f * Time.deltaTime;

            }

        }



    }
    public float BasincAl(float vertical_horizontal)
    {
        return vertical_horizontal;
    }
    /// <summary>
    /// Refreshes gear and tekerhizi only; drag set elsewhere stays in force while coasting.
    /// </summary>
    public void Gaz_Birak()
    {
        VitesGecOnayla();
        tekerhizi = hiz;
        if (hiz > -0.1f)
        {

        }
    }
    /// <summary>
    /// Drag is added only while the wheel is turned past 0.1 degrees either way; a vehicle without
    /// a steering wheel adds none.
    /// </summary>
    public void Geri()
    {
        
        if (direksiyon != null && (direksiyon.direksiyon_acisi > 0.1f || direksiyon.direksiyon_acisi < -0.1f))
        {
            rb.drag = 0.5f;
        }
    }
    public void SagDon()
    {

       
        if (direksiyon != null && (direksiyon.direksiyon_acisi > 0.1f || direksiyon.direksiyon_acisi < -0.1f))
        {
            rb.drag = 0.25f;
        }


    }
    public void SolDon()
    {
        

        
        if (direksiyon != null && (direksiyon.direksiyon_acisi > 0.1f || direksiyon.direksiyon_acisi < -0.1f))
        {
            rb.drag = 0.25f;
        }

    }
    /// <summary>
    /// This brakes through a drag of 60 rather than wheel brake torque.
    /// </summary>
    public void Fren()
    {
        
        
        rb.drag = 60;
       
    }
    /// <summary>
    /// Current multiplier, which is either the starting hizlanma or the raised value that
    /// gazaYuklen sets.
    /// </summary>
    private float guncel_hizlanma()
    {
        return hizlanma;
    }
    /// <summary>
    /// The first press starts the swing. A press while running only files a stop request; further
    /// presses before the stroke ends change nothing. Nothing happens unless both silecek
    /// transforms are assigned.
    /// </summary>
    public void Silecek_Ac_Kapat()
    {
        if (silecek_sag != null && silecek_sol != null)
        {
            if (silecekleracik == false)
            {
                silecekleracik = true;
            }
            else
            if (silecekleracik == true && silecek_kapatmatalebi == false)
            {
                silecek_kapatmatalebi = true;
            }
        }
    }
    /// <summary>
    /// On Android, donus is divided by 5. The visual yaw of wheels 0 and 1 is set to the steer
    /// angle minus their current z angle. Each wheel is then spun by rpm / 60 * 360 * deltaTime
    /// degrees, so 120 rpm at 60 frames per second gives 12 degrees per frame. Drive torque goes to
    /// wheels 2 and 3: tork 500 with hizlanma 5 gives about 178.6.
    /// </summary>
    private void tekerleriAyarla(float teker_donus_hizi_dk, float hiz_ileri_geri)
    {
        switch (oyun_yoneticisi.Menu.surum)
        {
            case Surum.Android:
                if (direksiyon.ters == true)
                {
                    TekeriAl(0).steerAngle = (donus) / 5;
                    TekeriAl(1).steerAngle = (donus) / 5;

                }
                else if (direksiyon.ters == false)
                {
                    TekeriAl(0).steerAngle = (donus) / 5;
                    TekeriAl(1).steerAngle = (donus) / 5;
                }
                TekeriAl(0).transform.localEulerAngles = new Vector3(TekeriAl(0).transform.localEulerAngles.x, donus / 5 - TekeriAl(0).transform.localEulerAngles.z, TekeriAl(0).transform.localEulerAngles.z);
                TekeriAl(1).transform.localEulerAngles = new Vector3(TekeriAl(1).transform.localEulerAngles.x, donus / 5 - TekeriAl(1).transform.localEulerAngles.z, TekeriAl(1).transform.localEulerAngles.z);
                break;

            case Surum.Windows:
                TekeriAl(0).steerAngle = (donus);
                TekeriAl(1).steerAngle = (donus);
                TekeriAl(0).transform.localEulerAngles = new Vector3(TekeriAl(0).transform.localEulerAngles.x, donus - TekeriAl(0).transform.localEulerAngles.z, TekeriAl(0).transform.localEulerAngles.z);
                TekeriAl(1).transform.localEulerAngles = new Vector3(TekeriAl(1).transform.localEulerAngles.x, donus - TekeriAl(1).transform.localEulerAngles.z, TekeriAl(1).transform.localEulerAngles.z);
                break;
        }

        tekerler[0].transform.Rotate(tekerler[0].rpm / 60 * 360 * Time.deltaTime, 0, 0);
        tekerler[1].transform.Rotate(tekerler[1].rpm / 60 * 360 * Time.deltaTime, 0, 0);

        for (int i = 2; i < teker_sayisi; i++)        
            tekerler[i].transform.Rotate(tekerler[i].rpm / 60 * 360 * Time.deltaTime, 0, 0);
        

        TekeriAl(2).motorTorque = tork * guncel_hizlanma() / 14;
        TekeriAl(3).motorTorque = tork * guncel_hizlanma() / 14;
    }
    
    /// <summary>
    /// Gates all of Update. It is set by arac_Kontakt and cleared by arac_Kontakt or
    /// arac_Kontakt_Durdur.
    /// </summary>
    public bool arac_calisiyor = false;
    /// <summary>
    /// 0 while the start clip plays and 1 once running; Update only drives, steers and sounds the
    /// engine when it is above 0.
    /// </summary>
    public short kontakt_calisma_evresi;

    /// <summary>
    /// Toggles the engine. Without a start clip, or a source to play it, the engine goes straight
    /// to the running phase 1. With both it stays in phase 0 until Update has played that clip.
    /// Turning off stops and mutes both sources.
    /// </summary>
    public void arac_Kontakt()
    {
        // Resets pitch so the start clip is heard at normal speed after idle pitch changes.
        if (ses_kontrolu_beklemeses != null)
        {
            ses_kontrolu_beklemeses.pitch = 1f;
        }


        if (arac_calisiyor == false)
        {
            arac_calisiyor = true;

            if (arac_calistirma_ses == null || ses_kontrolu_beklemeses == null)
            {
                kontakt_calisma_evresi = 1;
            }
        }
        else
        if (arac_calisiyor == true)
        {
            arac_calisiyor = false;
            if (ses_kontrolu != null)
            {
                ses_kontrolu.Stop();
                if (ses_kontrolu.volume > 0)
                    ses_kontrolu.volume = 0;
            }
            if (ses_kontrolu_beklemeses != null)
            {
                ses_kontrolu_beklemeses.Stop();
                if (ses_kontrolu_beklemeses.volume > 0)
                    ses_kontrolu_beklemeses.volume = 0;

                if (ses_kontrolu_beklemeses.volume <= 0)
                    ses_kontrolu_beklemeses.pitch = 1f; 
            }

            kontakt_calisma_evresi = 0;
        }

    }
    /// <summary>
    /// Its local z angle is set straight to hiz each running frame: hiz 90 turns it to 90 degrees.
    /// </summary>
    public Transform hiz_saati;
    /// <summary>
    /// Unlike switching off through arac_Kontakt, this leaves source volumes unchanged and only
    /// stops playback.
    /// </summary>
    public void arac_Kontakt_Durdur()
    {

        arac_calisiyor = false;

        kontakt_calisma_evresi = 0;

        if (ses_kontrolu_beklemeses != null)
        {
            ses_kontrolu_beklemeses.pitch = 1f;
            if (ses_kontrolu_beklemeses.isPlaying)
                ses_kontrolu_beklemeses.Stop();
        }

        if (ses_kontrolu != null && ses_kontrolu.isPlaying)
            ses_kontrolu.Stop();

    }
    public bool arac_Calisiyormu()
    {
        return arac_calisiyor;
    }
    // Update is called once per frame
    private void Update()
    {
        if (aktifmi == true)
        {
            if (arac_calisiyor == true)
            {
                if (hiz_saati != null)
                {
                    hiz_saati.transform.localEulerAngles = new Vector3(hiz_saati.transform.localEulerAngles.x, hiz_saati.transform.localEulerAngles.y, hiz);
                }
                // Phase 0 swaps the start clip onto the idle source. About 0.2 s before the clip
                // ends, it stops the source and moves to phase 1. There the idle clip is assigned
                // and restarted by the Play above on the next frame.
                if (ses_kontrolu_beklemeses != null && arac_calistirma_ses != null)
                {

                    if (ses_kontrolu_beklemeses.isPlaying == false)
                    {
                        ses_kontrolu_beklemeses.Play();
                    }

                    switch (kontakt_calisma_evresi)
                    {
                        case 0:
                            ses_kontrolu_beklemeses.clip = arac_calistirma_ses;
                            if (ses_kontrolu_beklemeses.isPlaying == true)
                            {
                                if (ses_kontrolu_beklemeses.time > ses_kontrolu_beklemeses.clip.length - 0.2f)
                                {
                                    ses_kontrolu_beklemeses.Stop();
                                    kontakt_calisma_evresi++;
                                }
                            }
                            break;
                        case 1:
                            ses_kontrolu_beklemeses.clip = arac_bekleme_ses;
                            break;
                    }
                }


                if (kontakt_calisma_evresi > 0)
                {


                    // With guc 100, gear 2 and hizlanma 5, this is 250; the player's Vertical
                    // input or the AI throttle then scales it into tork.
                    float vites_torku = guc / vites * guncel_hizlanma();

                    // Uses the steering and torque left from the previous frame, because the input
                    // below updates donus and tork after this call.
                    tekerleriAyarla(1, tekerhizi);
                    hiz_siniri(enf_hiz);

                    if (silecekleracik == true)
                    {
                        if (silecek_kapatmatalebi == false)
                            SilecekleriCalistir(true);
                        else
                        if (silecek_kapatmatalebi == true)
                            SilecekleriCalistir(false);
                    }

                    if (kontakt_calisma_evresi > 0)
                    {
                        if (ses_kontrolu != null)
                        {
                            if (ses_kontrolu.isPlaying == false)
                            {
                                ses_kontrolu.Play();
                            }

                            // Below hiz 4 the pitch rises steeply: hiz 2 with pitch_hiz 0.08 gives
                            // 0.48. Above 4 it is divided by the gear, so hiz 40 in gear 2 gives
                            // 1.6.
                            if (hiz > 0 && hiz <= 4)
                            {
                                ses_kontrolu.pitch = hiz * (pitch_hiz * 3f);

                            }
                            else
                            if (hiz > 4)
                            {
                                ses_kontrolu.pitch = hiz * (pitch_hiz / vites);

                            }

                        }
                        if (ses_kontrolu_beklemeses != null)
                        {
                            if (ses_kontrolu_beklemeses.isPlaying == false)
                            {
                                ses_kontrolu_beklemeses.Play();
                            }
                            // Up to hiz 14, the idle pitch stays at pitch_bekleme_hiz.
                            if (hiz <= 14f)
                            {
                                ses_kontrolu_beklemeses.pitch = pitch_bekleme_hiz;
                            }
                            else
                             if (hiz >= 0.4f && hiz <= 14f)
                            {
                                if (arac_bekleme_ses != null)
                                {
                                    ses_kontrolu_beklemeses.pitch = hiz * (pitch_hiz / 2 / vites);
                                }
                            }
                            // The idle source stops above 15, leaving only the engine source
                            // audible at speed.
                            if (hiz > 15f)
                            {
                                if (ses_kontrolu_beklemeses.isPlaying)
                                {
                                    ses_kontrolu_beklemeses.Stop();
                                }
                            }
                        }


                    }


                    if (AI == true)
                    {
                        // The target from AI_surucu is flattened to the vehicle's height and taken
                        // into local space. x / magnitude then acts like the sine of the bearing.
                        // A target 10 right and 10 ahead gives about 0.707, so donus is about 19.1
                        // with donusacisi 27. A target at the vehicle's own position gives
                        // magnitude 0, and 0 / 0 is NaN.
                        Vector3 relativeVector = transform.InverseTransformPoint(gameObject.GetComponent<AI_surucu>().gidilecek_hedef.x, transform.position.y, gameObject.GetComponent<AI_surucu>().gidilecek_hedef.z);

                        donus = (donusacisi) * (relativeVector.x / relativeVector.magnitude);


                        // AI torque is throttle / 15 times the gear torque, so the cap of 25 gives
                        // about 1.67 times vites_torku.
                        tork = AI_gaz / 15 * vites_torku;

                        hiz = rb.velocity.magnitude * transform.forward.magnitude * 5 / 2;

                        tekerhizi = hiz;
                    }
                    else if (surucu != null && surucu.Kullanilan_Arac == this)
                    {
                        // Shows the raw hiz value after the translated label.
                        oyun_yoneticisi.hiz.text = oyun_yoneticisi.Menu.cevirici.turkceKelime_yabanciDondur("Hız", oyun_yoneticisi.Menu.cevirici.dil_oyundili) + ": " + hiz;

                        switch (oyun_yoneticisi.Menu.surum)
                        {
                            case Surum.Windows:


                                // Vertical runs from -1 to 1, so reversing comes from negative
                                // torque. donusdegeri is always added, so with no Horizontal input
                                // the steer angle is 0.1 by default.
                                tork = Input.GetAxis("Vertical") * vites_torku;
                                donus = (Input.GetAxis("Horizontal") * donusacisi) + donusdegeri;


                                // Only key down and key up are handled, so drag changes once per
                                // press and release, not every frame.
                                if (Input.GetKeyDown(GeriTus))   
                                    Geri();
                                else
                                if (Input.GetKeyUp(GeriTus))   
                                    Hafifle();
                                

                                if (Input.GetKeyDown(SolDonTusu))
                                {
                                    if (donuyormu == false)
                                    {
                                        donuyormu = true;
                                    }
                                    SolDon();
                                }
                                else
                                if (Input.GetKeyUp(SolDonTusu))
                                {
                                    if (donuyormu == true)
                                    {
                                        donuyormu = false;
                                    }

                                    Hafifle();
                                }



                                if (Input.GetKeyDown(SagDonTusu))
                                {
                                    if (donuyormu == false)
                                    {
                                        donuyormu = true;
                                    }
                                    SagDon();


                                }
                                else
                                if (Input.GetKeyUp(SagDonTusu))
                                {
                                    if (donuyormu == true)
                                    {
                                        donuyormu = false;
                                    }

                                    Hafifle();
                                }




                                // Gaz runs every frame while W is held. That keeps the drag at 0
                                // unless a turn key is held; Gaz_Birak runs otherwise.
                                if (Input.GetKey(KC_GazTus))
                                {
                                    Gaz();
                                }
                                else
                                {
                                    Gaz_Birak();
                                }





                                if (Input.GetKeyDown(isikTus))
                                {
                                    FarAc_Kapat();
                                }



                                if (Input.GetKeyDown(silecekTus))
                                {
                                    Silecek_Ac_Kapat();
                                }




                                // GetKey, so the vehicle is reset and the engine stopped on every
                                // frame that R is held.
                                if (Input.GetKey(KeyCode.R))
                                {
                                    YenidenBaslat(ilk_pozisyon);
                                }




                                // Lifts the vehicle 1 unit and resets rotation and steering, but
                                // keeps its velocity.
                                if (Input.GetKeyDown("u"))
                                {
                                    transform.position += new Vector3(0, 1f, 0);
                                    transform.rotation = new Quaternion(0, 0, 0, 0);
                                    donus = 0f;
                                }


                                break;


                            case Surum.Android:
                                // The HUD pressure value replaces the Vertical axis, so torque
                                // scales with how far the HUD control is pressed.
                                tork = oyun_yoneticisi.Menu.hud.BasinciAl("Vertical") * vites_torku;

                                // Tests donus from the previous frame, since it is reassigned
                                // below. Because donusdegeri is added, a centred wheel still
                                // leaves donus at 0.1 and calls SagDon, which adds drag only past
                                // 0.1 degrees of steering angle.
                                if (donus > 0)
                                {
                                    SagDon();
                                }
                                else if (donus < 0)
                                {
                                    SolDon();
                                }

                                donus = direksiyon.direksiyon_acisi + donusdegeri;
                                break;

                        }
                        // hiz is refreshed here only when a player drives; with no driver and no
                        // AI, it keeps its last value.
                        hiz = rb.velocity.magnitude * transform.forward.magnitude * 5 / 2;

                        enAzGucLimiti();


                    }
                }

                // Volume is restored to 1 every running frame, phase 0 included, so the start clip
                // is audible; the off paths in arac_Kontakt mute it again.
                if (ses_kontrolu != null)
                {
                    if (ses_kontrolu.volume != 1)
                    {
                        ses_kontrolu.volume = 1;
                    }
                }

                if (ses_kontrolu_beklemeses != null)
                {
                    if (ses_kontrolu_beklemeses.volume != 1)
                    {
                        ses_kontrolu_beklemeses.volume = 1;
                    }
                }
            }
        }
    }
}
