/*
 * Runs a player character each frame. On the Windows build it reads keys, turns the body to the
 * camera heading plus a key offset, and pushes the Rigidbody forward once a run clip has advanced.
 * It also picks the idle, run, jump and swim clips. A ray from the camera finds seats tagged
 * "Koltuk", marks the seat it sees in oyun_yoneticisi.koltuklar, and lets F call Arac_Bin. While
 * seated, binissuresi counts down and gates Arac_In. Start calls ilk_Ayarla before the camera and
 * reset methods need its stored values. Trigger and collision callbacks handle house purchase
 * prompts, lifting and Rigidbody drag.
 */
using UnityEngine;

public class Karakter : MonoBehaviour {

    public Oyun_yoneticisi oyun_yoneticisi;

    /// <summary>
    /// hiz is the force applied along local z. It is reset to ilk_hiz when a jump ends or Shift is
    /// released, and replaced by daha_hizli while W and LeftShift are held.
    /// </summary>
    public float ilk_hiz, hiz,daha_hizli;
    public Rigidbody rb;
    public Transform Kamera_Merkezi;
    public Camera Kamera;
    public bool hareket_Halinde;                //Hareket Animasyonu oynuyor mu.
    /// <summary>
    /// Gates all Windows movement input; OnCollisionExit sets it back to true.
    /// </summary>
    public bool hareket_Edebilir = true;        //Hareket Edebilir mi.
    public bool kosuyor;                        //Yavaş Koşuyor mu.
    public bool hizli_kosuyor;                  //Hızlı Koşuyor mu.
    [Header("Denizde mi")]
    public konum deniz_konumu;
    /// <summary>
    /// Overwritten in every Update from oyun_yoneticisi.deniz.Denizdemi, so a value set elsewhere
    /// lasts only until the next frame.
    /// </summary>
    public bool denizdemi;
    /// <summary>
    /// Non-null means the character is driving. Arac_kullaniyormu and most of Update test it, and
    /// Arac_In clears it after calling the vehicle's Arac_in.
    /// </summary>
    public Arac Kullanilan_Arac;
    public Animation animasyon;
    public o_Hesap Hesap;
    private GameObject soncarptigi;
    public Arac_koltuk_sistemi Oturdugu_koltuk;
    /// <summary>
    /// A countdown: while oturuyor it falls by 2.5 per second and stops at 0, and Arac_In does
    /// nothing until it reaches 0. Seated with ilk_binis_suresi 3, the character can leave after 3
    /// / 2.5 = 1.2 seconds. On Windows it is refilled to ilk_binis_suresi every frame while not
    /// seated, and Arac_Bin needs it at least at ilk_binis_suresi for a driver seat.
    /// </summary>
    public float binissuresi;
    public float ilk_binis_suresi;


    public Transform kameratakip;               //Bu CinemachineFreeLook'un LookAt kısmı.

    //Kamera DEğerleri.
    public Vector3 ilk_kameratakip;
    public Vector3 kamera_uzaktanpos;
    public Vector3 ilk_kamerapos;
    public Vector3 ilk_kamera_uzaktanpos;
    public Vector3 ilk_Kamera_Merkezi;
    private Vector3 ilk_local_euler;

    public Vector3 ilk_pozisyon; 
    public Quaternion ilk_rot;


    private string don_param =string.Empty;


    /// <summary>
    /// A run clip's time must pass this value before any forward force is applied, so pushing
    /// starts only once the run animation is actually advancing.
    /// </summary>
    private float anim_sinir = 0.00001f;//Animasyonların yönünü tespit etmek için gerekli olan sınır.

    /// <summary>
    /// Returns the body to the pose ilk_Ayarla recorded. Unlike YenidenBaslat, it restores the
    /// recorded rotation and does not check whether a vehicle is in use.
    /// </summary>
    public void Transform_sifirla()
    {
        transform.position = ilk_pozisyon;
        transform.rotation = ilk_rot;
    }

    /// <summary>
    /// Records the body pose and the local positions of Kamera, kameratakip and Kamera_Merkezi, so
    /// Kamera_Degistir and the reset methods can return to them. It dereferences all three, so they
    /// must be assigned first. kamera_uzaktanpos and ilk_kameratakip both start from kameratakip's
    /// position.
    /// </summary>
    public void ilk_Ayarla()
    {
        ilk_pozisyon = transform.position;
        ilk_rot = transform.rotation;
        ilk_kamerapos = Kamera.transform.localPosition;
        kamera_uzaktanpos = kameratakip.transform.localPosition;
        ilk_Kamera_Merkezi = Kamera_Merkezi.localPosition;
        ilk_kamera_uzaktanpos = kamera_uzaktanpos;
        ilk_kameratakip = kameratakip.transform.localPosition;
        ilk_local_euler = transform.localEulerAngles;
    }
    /// <summary>
    /// Update copies this into the public field arac_kullaniyormu every frame.
    /// </summary>
    public bool Arac_kullaniyormu
    {
        get { return Kullanilan_Arac != null; }
    }

    /// <summary>
    /// Flips FareKontrolu.izleme. Update reads that flag to choose whether the body follows the
    /// camera's yaw.
    /// </summary>
    public void Kamera_izleme()
    {
        if (oyun_yoneticisi.FareKontrolu.izleme == false)
        {
            oyun_yoneticisi.FareKontrolu.izleme = true;
        }
        else if (oyun_yoneticisi.FareKontrolu.izleme == true)
        {
            oyun_yoneticisi.FareKontrolu.izleme = false;
        }
    }

    /// <summary>
    /// In a vehicle, this flips fpsmod itself and places the camera rig. First-person moves
    /// Kamera_Merkezi by the vehicle's seat camera offsets and zeroes kameratakip and Kamera.
    /// Third-person restores the stored positions, then sets a chase point per vehicle type. On
    /// foot, it leaves the toggle to FareKontrolu.Kamera_moddegistir and then places kameratakip
    /// for the resulting mode.
    /// </summary>
    public void Kamera_Degistir()
    {
        if (Kullanilan_Arac != null)
        {
            if (oyun_yoneticisi.FareKontrolu.fpsmod == false)
            {
                oyun_yoneticisi.FareKontrolu.fpsmod = true;
            }
            else if (oyun_yoneticisi.FareKontrolu.fpsmod == true)
            {
                oyun_yoneticisi.FareKontrolu.fpsmod = false;
            }

            if (oyun_yoneticisi.FareKontrolu.fpsmod == true)
            {
                // Example: with ilk_Kamera_Merkezi (0, 1, 0) and seat offsets x 0.3, height 1.2,
                // forward 0.5, Kamera_Merkezi goes to local (0.3, 2.2, 0.5).
                Kamera_Merkezi.transform.localPosition = ilk_Kamera_Merkezi + new Vector3(Kullanilan_Arac.koltuk_sag_lik_kamerax, Kullanilan_Arac.koltuk_yukseklik_kamera, Kullanilan_Arac.koltuk_ilerilik_kamera);
                kameratakip.transform.localPosition = new Vector3(0, 0, 0);
                Kamera.transform.localPosition = new Vector3(0, 0, 0);
            }
            else if (oyun_yoneticisi.FareKontrolu.fpsmod == false)
            {
                Kamera_Merkezi.transform.localPosition = ilk_Kamera_Merkezi;
                // The stored chase point is restored first, so a vehicle type missing from the
                // switch keeps it. Sedan and Suv share one point; Minibus and Otobus place it
                // higher and farther back.
                kameratakip.transform.localPosition = ilk_kameratakip;
                Kamera.transform.localPosition = ilk_kamerapos;
                switch(Kullanilan_Arac.Arac_Tipi)
                {
                    case AracTipi.Sedan:
                        kameratakip.transform.localPosition = new Vector3(0.5f, 5.9400f, -23.7800f);
                        break;
                    case AracTipi.Suv:
                        kameratakip.transform.localPosition = new Vector3(0.5f, 5.9400f, -23.7800f);
                        break;
                    case AracTipi.Minibus:
                        kameratakip.transform.localPosition = new Vector3(0.5f, 9.9400f, -50.7800f);
                        break;
                    case AracTipi.Otobus:
                        kameratakip.transform.localPosition = new Vector3(0.5f, 15f, -66.7800f);
                        break;
                }
            }
        }else if (Kullanilan_Arac == null)
        {
            // On foot, the far camera position is restored before the mode toggles.
            kamera_uzaktanpos = ilk_kamera_uzaktanpos;
            oyun_yoneticisi.FareKontrolu.Kamera_moddegistir();
            if (oyun_yoneticisi.FareKontrolu.fpsmod == true)
            {
                Kamera_Merkezi.localPosition = ilk_Kamera_Merkezi;
                // First-person on foot puts kameratakip at Kamera_Merkezi's recorded local
                // position.
                kameratakip.transform.localPosition = ilk_Kamera_Merkezi;
            }
            else if (oyun_yoneticisi.FareKontrolu.fpsmod == false)
            {
                Kamera_Merkezi.localPosition = ilk_Kamera_Merkezi;
                kameratakip.transform.localPosition = ilk_kamera_uzaktanpos;
            }
        }
    }

    /// <summary>
    /// While swimming this changes by 2 per frame, depending on the body's x angle; on land it is
    /// set to 0.
    /// </summary>
    private float karakter_egim;

    /// <summary>
    /// Holds the key offset applied last frame. Update subtracts it from the current yaw to recover
    /// the heading before adding the new offset.
    /// </summary>
    private float ilk_karakter_donus;
    /// <summary>
    /// Key offset in degrees: 0 for W, 180 for S, -90 for A, 90 for D. It keeps its last value when
    /// no key is held.
    /// </summary>
    public float karakter_donus;

    /// <summary>
    /// Works only once binissuresi has counted down to 0. A driver makes the vehicle run Arac_in
    /// and drops the reference; otherwise the character calls Kalk on Oturdugu_koltuk.
    /// </summary>
    public void Arac_In()
    {
        if (binissuresi <= 0)
        {
            if (Kullanilan_Arac != null)
            {
                Kullanilan_Arac.Arac_in();
                Kullanilan_Arac = null;
            }
            else
            {
                Oturdugu_koltuk.Kalk();
            }
        }        
    }

    /// <summary>
    /// Hold the last seat the camera ray hit with tag "Koltuk" and its parent Arac. A miss does not
    /// clear them; only the next hit on such a seat replaces them.
    /// </summary>
    private Arac_koltuk_sistemi gorulen_koltuk;
    private Arac gorulen_arac;
    /// <summary>
    /// Does nothing while seated or without a seen seat and vehicle. A driver seat also needs no
    /// current vehicle and binissuresi at least ilk_binis_suresi, then passes this character to the
    /// vehicle's Arac_Bin. Any other seat calls Otur directly.
    /// </summary>
    public void Arac_Bin()
    {
        if (!oturuyor)
        {
            if (gorulen_koltuk != null && gorulen_arac != null)
            {
                if (gorulen_koltuk.sofor_koltugumu)
                {
                    if (Kullanilan_Arac == null)
                    {
                        if (binissuresi >= ilk_binis_suresi)
                        {
                            gorulen_arac.Arac_Bin(GetComponent<Karakter>());
                        }
                    }
                }
                else if (!gorulen_koltuk.sofor_koltugumu)
                {
                    if (Kullanilan_Arac == null)
                    {
                        gorulen_koltuk.Otur(GetComponent<Karakter>());
                    }
                }
            }
        }
    }
    /// <summary>
    /// Starts a jump only when ziplama_gucu has run down to 0 or below. It sets ziplama_gucu to
    /// 800, so ziplama_suresi = 8 * 59.8 = 478.4, and applies one upward force of 800 for that
    /// frame. Update then lowers ziplama_gucu by 479.4 per second. zipliyor holds for about (800 -
    /// 478.4) / 479.4 ≈ 0.67 s, and the next jump is allowed after about 800 / 479.4 ≈ 1.67 s.
    /// </summary>
    public void Zipla()
    {
        if (ziplama_gucu <= 0)
        {
            ziplama_gucu = 800;
            ziplama_suresi = (ziplama_gucu / 100) * 59.8f;
            rb.AddForce(0, ziplama_gucu, 0, ForceMode.Force);
        }
    }

    public int para;
    private float mesafe;
    private Ray ray;
    private RaycastHit hit;
    private Quaternion _lookRotation;
    private Vector3 _direction;
    /// <summary>
    /// Reach of the camera ray used to spot seats.
    /// </summary>
    private float ray_menzil = 20;
    public float RotationSpeed = 5f;
    // Use this for initialization
    void Start () {
        ilk_Ayarla();
        Hesap = GetComponent<o_Hesap>();
        animasyon = GetComponent<Animation>();


        if (oyun_yoneticisi.Menu.surum == Surum.Android)
        {
            binissuresi = 0; ilk_binis_suresi = 3;
        }
        else if( oyun_yoneticisi.Menu.surum == Surum.Windows)
        {
            binissuresi = 3;
            ilk_binis_suresi = binissuresi;
        }
    }

    /// <summary>
    /// Inserts a dot every three digits from the right, choosing the split by the digit string's
    /// length, and appends "TL". For example, 1234567 has 7 digits and gives "1.234.567TL", while
    /// 950 gives "950TL". Lengths up to 10 have a branch.
    /// </summary>
    public string paraGoster(int miktar)
    {
        string metin = miktar.ToString();
        int uzunluk = metin.Length;
        if (uzunluk < 4)
        {
            don_param = metin;
        }
        else if (uzunluk == 4)
        {
            don_param = metin.Substring(0, 1) + "." + metin.Substring(1, 3);
        }
        else if (uzunluk == 5)
        {
            don_param = metin.Substring(0, 2) + "." + metin.Substring(2, 3);
        }
        else if (uzunluk == 6)
        {
            don_param = metin.Substring(0, 3) + "." + metin.Substring(3, 3);
        }
        else if (uzunluk == 7)
        {
            don_param = metin.Substring(0, 1) + "." + metin.Substring(1, 3) + "." + metin.Substring(4, 3);
        }
        else if (uzunluk == 8)
        {
            don_param = metin.Substring(0, 2) + "." + metin.Substring(2, 3) + "." + metin.Substring(5, 3);
        }
        else if (uzunluk == 9)
        {
            don_param = metin.Substring(0, 3) + "." + metin.Substring(3, 3) + "." + metin.Substring(6, 3);
        }
        else if (uzunluk == 10)
        {
            don_param = metin.Substring(0, 1) + "." + metin.Substring(1, 3) + "." + metin.Substring(4, 3) + "." + metin.Substring(7, 3);
        }
        don_param = don_param + "TL";
        return don_param;
    }

    private void OnGUI()
    {
    }

    /// <summary>
    /// On foot only. If the karakter_tumsek_tespit ray on this object or a child sees something
    /// ahead, the body rises yukseklik_itis units per second to climb it. It then sets the moving
    /// flags and starts the current clip if nothing is playing; Update chooses which clip that is.
    /// </summary>
    private void Hareket_Et_Hal()
    {
        if (!Arac_kullaniyormu)
        {
            karakter_tumsek_tespit tumsek = GetComponentInChildren<karakter_tumsek_tespit>();
            if (tumsek.tumsekvarmi)
            {
                transform.Translate(0, tumsek.yukseklik_itis * Time.deltaTime, 0);
            }
            if (!hareket_Halinde)
            {
                hareket_Halinde = true;
            }
            if (!kosuyor)
            {
                kosuyor = true;
            }
            if (!animasyon.isPlaying)
            {
                animasyon.Play();
            }
        }
    }

    /// <summary>
    /// On foot only. It switches to the idle clip unless jumping or in water. One of the three
    /// listed clips may keep playing; anything else is stopped. Then the moving flags are cleared.
    /// </summary>
    private void Hareket_Etmeme_Hal()
    {
        if (!Arac_kullaniyormu)
        {
            if (!zipliyor && !denizdemi)
            {
                animasyon.clip = animasyon["Anim_Bekleme"].clip;
            }

            if (animasyon.clip == animasyon["Anim_Bekleme"].clip || animasyon.clip == animasyon["Anim_YuzmeBekleme"].clip || animasyon.clip == animasyon["Anim_CiftAyaklaOneZiplama"].clip)
            {
                //Doğru Olan "Animasyon" Değeri Oynatılıyor.
                if (!animasyon.isPlaying)
                {
                    animasyon.Play();
                }
            }
            else if (animasyon.clip != animasyon["Anim_Bekleme"].clip || animasyon.clip != animasyon["Anim_YuzmeBekleme"].clip || animasyon.clip != animasyon["Anim_CiftAyaklaOneZiplama"].clip)
            {
                //Yanlış Olan "Animasyon" Değeri Oynatılıyor.
                //Durduruluyor
                if (animasyon.isPlaying)
                {
                    animasyon.Stop();
                }
            }
            if (hareket_Halinde)
            {
                hareket_Halinde = false;
            }
            if (kosuyor)
            {
                kosuyor = false;
            }
        }
    }

    /// <summary>
    /// Same push as the Windows W path: mark moving, then apply hiz along local z once a run clip
    /// has passed anim_sinir.
    /// </summary>
    public void hareket_ileri()
    {
        Hareket_Et_Hal();
        if (animasyon["Anim_yavasKosma"].time > anim_sinir || animasyon["Anim_hizliKosma"].time > anim_sinir)
        {
            rb.AddRelativeForce(0, 0, hiz, ForceMode.Force);
        }
    }

    public void hareket_bekle()
    {
        Hareket_Etmeme_Hal();
    }

    /// <summary>
    /// An item counts as taken once its GameObject is inactive.
    /// </summary>
    public bool item_alinmismi(item item)
    {
        return !item.gameObject.activeSelf;
    }

    private void alinabilir_item_guncelle()
    {
        foreach (item oyun_itemi in oyun_yoneticisi.Oyun_itemleri)
        {
            if (!item_alinmismi(oyun_itemi))
            {
                // The 1-unit pickup reach is measured between transform positions, and only a G
                // press in this same frame picks up.
                mesafe = Vector3.Distance(transform.position, oyun_itemi.transform.position);
                if (mesafe < 1 && Input.GetKeyDown(KeyCode.G))
                {
                    // A merge removes the item from Oyun_itemleri, so one pickup a press.
                    oyun_itemi.itemiAl(oyun_yoneticisi.GetComponent<Envanter>(), this);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Sets the inventory screen to the opposite of Envanter.acikMi.
    /// </summary>
    public void Envanter_AcKapat()
    {
        Envanter envanter = oyun_yoneticisi.GetComponent<Envanter>();
        envanter.envanter_ekrani.SetActive(!envanter.acikMi());
    }
    public bool arac_kullaniyormu;
    public float ziplama_gucu;
    private float ziplama_suresi;
    public bool zipliyor,oturuyor;
    // Update is called once per frame
    void Update () {
        arac_kullaniyormu = Arac_kullaniyormu;

        // Sea state is refreshed first, so the animation branches below use this frame's
        // denizdemi.
        oyun_yoneticisi.deniz.Deniz_konumu(this);
        denizdemi = oyun_yoneticisi.deniz.Denizdemi(transform);

        // The seat-finding ray starts at the camera and points where it looks.
        ray.origin = Kamera.transform.position;
        ray.direction = Kamera.transform.forward;

        if (oturuyor == true)
        {
            if (binissuresi <= 0)
            {
                binissuresi = 0;
            }
            if (binissuresi > 0)
            {
                binissuresi -= 2.5f * Time.deltaTime;
            }
        }        

        // Windows-only input. The camera key comes from kontroller. T toggles the ignition only
        // when this character is the vehicle's surucu, and F leaves. Holding Space calls Zipla
        // every frame, but Zipla ignores calls until the previous jump has decayed.
        if (oyun_yoneticisi.Menu.surum == Surum.Windows)
        {
            if (Input.GetKeyDown(oyun_yoneticisi.kontroller.tus_Bul(Tus_kimlik.tus_kameradegistir)))
            {
                Kamera_Degistir();
            }
            if (oturuyor)
            {

                if (Kullanilan_Arac != null)
                {
                    if (Kullanilan_Arac.surucu == this)
                    {
                        if (Input.GetKeyDown(KeyCode.T))
                        {
                            Kullanilan_Arac.arac_Kontakt();
                        }
                    }
                }
                if (Input.GetKeyDown(KeyCode.F))
                {
                    Arac_In();
                }
            }
            else
            {
                binissuresi = ilk_binis_suresi;
            }
            if (Kullanilan_Arac == null)
            {
                if (Input.GetKey(KeyCode.Space))
                {
                    Zipla();
                }
            }
        }

        // On a hit on a "Koltuk" seat, only seats in oyun_yoneticisi.koltuklar whose transform
        // matches the hit one keep goruluyor; any other marked seat is cleared.
        if (Physics.Raycast(ray,out hit, ray_menzil))//karakter koltuk gör
        {
            if (hit.collider.tag == "Koltuk")
            {
                gorulen_koltuk = hit.collider.GetComponent<Arac_koltuk_sistemi>();
                gorulen_arac = gorulen_koltuk.GetComponentInParent<Arac>();
                if (gorulen_koltuk != null)
                {
                    foreach (Arac_koltuk_sistemi koltuk in oyun_yoneticisi.koltuklar)
                    {
                        if (gorulen_koltuk.transform == koltuk.transform)
                        {
                            if (!koltuk.goruluyor)
                            {
                                koltuk.goruluyor = true;
                            }
                        }
                        else if (gorulen_koltuk.transform != koltuk.transform && koltuk.goruluyor)
                        {
                            koltuk.goruluyor = false;
                        }
                    }

                    if (oyun_yoneticisi.Menu.surum == Surum.Windows)
                    {
                        if (Input.GetKeyDown(KeyCode.F))
                        {
                            Arac_Bin();
                        }
                    }
                }
            }
        }

        if (Kullanilan_Arac == null)
        {
            alinabilir_item_guncelle();
            //Zıplıyor
            if (ziplama_gucu > 0)
            {
                if (ziplama_gucu > ziplama_suresi)
                {
                    zipliyor = true;
                }
                else if (ziplama_gucu <= ziplama_suresi)
                {
                    zipliyor = false;
                    hiz = ilk_hiz;
                }
                ziplama_gucu -= (ziplama_suresi + 1) * Time.deltaTime;
            }
            //Zıplamıyor


            if (!denizdemi)
            {
                if (Kullanilan_Arac == null)
                {
                    if (!zipliyor)
                    {
                        //Anim for Other
                        if (hareket_Halinde)//Yürüme

                        {
                            if (hizli_kosuyor)
                            {
                                animasyon.clip = animasyon["Anim_hizliKosma"].clip;
                            }
                            else if (kosuyor)//Koşuyor 
                            {
                                animasyon.clip = animasyon["Anim_yavasKosma"].clip;
                            }
                        }
                    }
                    else if (zipliyor)
                    {
                        animasyon.clip = animasyon["Anim_CiftAyaklaOneZiplama"].clip;
                        // Jump-phase force. For example, with ilk_hiz 10 this is 478.4 / 10 =
                        // 47.84.
                        hiz = ziplama_suresi / ilk_hiz;
                    }
                }
                karakter_egim = 0;
            }
            else if (denizdemi)
            {
                if (!hareket_Halinde)
                {
                    // In water, idle lowers karakter_egim while the x angle is above 0, and moving
                    // raises it while the x angle is below 45.
                    if (transform.localEulerAngles.x > 0)
                    {
                        karakter_egim -= 2;
                    }
                    animasyon.clip = animasyon["Anim_YuzmeBekleme"].clip;
                }
                else if (hareket_Halinde)
                {
                    if (transform.localEulerAngles.x < 45)
                    {
                        karakter_egim += 2;
                    }
                    animasyon.clip = animasyon["Anim_YuzmeHareket1"].clip;
                }
            }

            // Facing is the heading plus the key offset: 0 forward, 180 back, -90 left, 90 right.
            // With izleme the heading is the free-look camera's yaw; without it the camera turns
            // with the character, so the heading is its own yaw less the offset applied last.
            float yon = oyun_yoneticisi.FareKontrolu.izleme ? Kamera.transform.eulerAngles.y : transform.eulerAngles.y - ilk_karakter_donus;
            // Example: izleme off, yaw 100 with last offset 90 (D), now W is held. The heading is
            // 100 - 90 = 10 and the new yaw is 10 + 0 = 10.
            transform.eulerAngles = new Vector3(0, yon + karakter_donus,0);//Karakteri Kameraya Gore Oynat.
            ilk_karakter_donus = karakter_donus;

            // The transform was just set to pure yaw, so its x and z quaternion parts are already
            // zero. Copying only y and w keeps the Rigidbody upright.
            rb.rotation = new Quaternion(0, transform.rotation.y, 0, transform.rotation.w);//Karakter Gitti Kalirsa Dusmesın Gitmesın Diye.

            //Karakter hareketi.
            if (oyun_yoneticisi.Menu.surum == Surum.Windows)
            {
                if (hareket_Edebilir)
                {
                    if (Kullanilan_Arac == null)
                    {
                        if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D))//Hareket Tuşlarından Biri Basılı Tutuluyorsa.
                        {
                            if (!zipliyor)
                            {
                                Hareket_Et_Hal();
                            }
                        }
                        else
                        {
                            //Hareket Etmiyorsa.
                            Hareket_Etmeme_Hal();
                        }



                        // Offsets and speed change only while a clip plays. Releasing Shift
                        // restores ilk_hiz only if hiz still equals daha_hizli, so a jump-phase
                        // hiz is left alone.
                        if (animasyon.isPlaying)
                        {
                            if (Input.GetKey(KeyCode.W))
                            {
                                karakter_donus = 0;

                                if (Input.GetKey(KeyCode.LeftShift))
                                {
                                    if (!hizli_kosuyor)
                                    {
                                        hizli_kosuyor = true;
                                    }
                                    if (hiz != daha_hizli)
                                    {
                                        hiz = daha_hizli;
                                    }
                                }
                                else
                                {
                                    if (hizli_kosuyor)
                                    {
                                        hizli_kosuyor = false;
                                    }
                                    if (hiz == daha_hizli)
                                    {
                                        hiz = ilk_hiz;
                                    }
                                }
                            }
                            else if (Input.GetKey(KeyCode.S))
                            {
                                karakter_donus = 180;
                            }
                            // A and D are checked after W and S, so a diagonal uses the side
                            // offset: W+D faces 90.
                            if (Input.GetKey(KeyCode.A))
                            {
                                karakter_donus = -90;
                            }
                            else if (Input.GetKey(KeyCode.D))
                            {
                                karakter_donus = 90;
                            }

                            if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D))//Hareket Tuşlarından Biri Basılı Tutuluyorsa.
                            {
                                if (animasyon["Anim_yavasKosma"].time > anim_sinir || animasyon["Anim_hizliKosma"].time > anim_sinir)
                                {
                                    rb.AddRelativeForce(0, 0, hiz, ForceMode.Force);
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// On foot only. It moves the body to the recorded position but resets rotation to identity,
    /// not to ilk_rot.
    /// </summary>
    public void YenidenBaslat()
    {
        if (!Arac_kullaniyormu)
        {
            this.transform.position = ilk_pozisyon;
            this.transform.rotation = Quaternion.identity;
        }
    }
    /// <summary>
    /// Holds the house this character claimed in OnTriggerStay. Leaving any trigger calls sifirla
    /// on it and drops the reference.
    /// </summary>
    private Ev gecici_ev = new Ev();
    private void OnTriggerExit(Collider col)
    {
        if (gecici_ev != null)
        {
            gecici_ev.sifirla();
            gecici_ev = null;
        }
    }
    /// <summary>
    /// On an "evalma_pickup" trigger, the first frame claims the house if nobody has and remembers
    /// it. Each later frame where this character is the claimant calls Ev_bilgi_menusu.
    /// </summary>
    private void OnTriggerStay(Collider col)
    {
        if (col.tag == "evalma_pickup")
        {
            if (col.GetComponent<Ev>().satin_almak_isteyen == null)
            {
                col.GetComponent<Ev>().satin_almak_isteyen = gameObject.GetComponent<Karakter>();
                gecici_ev = col.GetComponent<Ev>();
            }
            else if (col.GetComponent<Ev>().satin_almak_isteyen == gameObject.GetComponent<Karakter>())
            {
                col.GetComponent<Ev>().Ev_bilgi_menusu();
            }
        }

        if (col.tag == "gecirici")
        {
            // Lifts the character at 10 units per second while below the "gecirici" object.
            if (transform.position.y < col.transform.position.y)
            {
                transform.Translate(0, 10 * Time.deltaTime, 0);
            }
        }
    }


    /// <summary>
    /// Against "arac"-tagged colliders, drag is 0 when standing and 1 when moving; any other
    /// contact sets 5. The last value persists after contact ends, since OnCollisionExit does not
    /// touch drag.
    /// </summary>
    private void OnCollisionStay(Collision col)//Bu metod hareket etme hizi etektiliyor.
    {
        soncarptigi = col.gameObject;
        if (col.transform.tag == "arac")
        {
            if (!this.hareket_Halinde)
            {
                rb.drag = 0;
            }
            else
            {
                rb.drag = 1;
            }
        }
        else
        {
            rb.drag = 5;
        }
    }
    /// <summary>
    /// Clears the last contact and re-enables movement input.
    /// </summary>
    private void OnCollisionExit(Collision col)//Bu metod hareket etme hizi etektiliyor.
    {
        soncarptigi = null;
        this.hareket_Edebilir = true;
    }
}
