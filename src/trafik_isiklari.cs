/*
 * Builds and runs the lamps of one crossing. Start finds the child trafik_isigi markers and clones
 * a Light prefab beside each one according to its colour and this set's direction. It then
 * registers the vehicle lamps and the child light objects with the game manager, and switches the
 * manager's distance flag off for the duration. Each frame, Update maps the shared static
 * countdown to green, yellow or red and toggles every lamp list to match. Pedestrian green stays
 * lit except during the vehicle green phase.
 */
using System.Collections.Generic;
using UnityEngine;
public enum isikyonu
{
    BATI,
    KUZEY,


}
public enum konum
{
    altinda,
    ustunde,
    saginda,
    solunda,
}
public enum isikrengi
{
    kirmizi,
    sari,
    yesil,
    yaya_kirmizi,
    yaya_yesil,
}
public class trafik_isiklari : MonoBehaviour
{
    public isikyonu isik_yonu;
    public GameObject kirmizi_isik;
    public GameObject yaya_yesil_isik;
    public GameObject sari_isik;
    public GameObject yaya_kirmizi_isik;
    public GameObject yesil_isik;
    /// <summary>
    /// Written every frame by Trafik_isik_yoneticisi and shared by all instances. BATI sets read
    /// geri_sayim, and KUZEY sets read geri_sayim2, which is 100 minus it, so the two directions
    /// see a mirrored clock.
    /// </summary>
    public static float geri_sayim = 0;
    public static float geri_sayim2 = 0;

      private Vector3 isikpos;
    public Trafik_isik_yoneticisi trafik_isik_yoneticisi;
    public List<Light> kirmizi_isiklar = new List<Light>();
    public List<Light> sari_isiklar = new List<Light>();
    public List<Light> yesil_isiklar = new List<Light>();
    public List<Light> yaya_yesil_isiklar = new List<Light>();
    public List<Light> yaya_kirmizi_isiklar = new List<Light>();
    /// <summary>
    /// Never changed, so every cloned lamp gets identity world rotation whatever the marker's
    /// rotation is.
    /// </summary>
    private Quaternion isikrot = Quaternion.identity;
    private trafik_isiklari[] trafikisiklar;
    public bool sadeceben;
    /// <summary>
    /// Distance in world units between a marker and its cloned lamp. konumdegistir may overwrite it
    /// before the lamps are built.
    /// </summary>
    public float konum = 0.2f;

    /// <summary>
    /// Parents the clone under this set, so it moves with the set and is destroyed with it.
    /// isik_rengi is not used here.
    /// </summary>
    private GameObject isikYarat(isikrengi isik_rengi, GameObject kopya_isik, Vector3 isikpos, Quaternion isikrot)
    {
        GameObject light = Instantiate(kopya_isik, isikpos, isikrot);
        light.transform.SetParent(this.transform);
        return light;
    }
    /// <summary>
    /// Only the vehicle red, yellow and green lists are added to the manager's isiklar. Pedestrian
    /// lamps are left out. It must run after cloning, or only the entries assigned in the inspector
    /// are registered.
    /// </summary>
    private void isiklar_listeyeEkle()
    {
        foreach(Light light in kirmizi_isiklar)
        {
            trafik_isik_yoneticisi.oyun_yoneticisi.isiklar.Add(light);
        }
        foreach (Light light in sari_isiklar)
        {
            trafik_isik_yoneticisi.oyun_yoneticisi.isiklar.Add(light);
        }
        foreach (Light light in yesil_isiklar)
        {
            trafik_isik_yoneticisi.oyun_yoneticisi.isiklar.Add(light);
        }
    }
    /// <summary>
    /// Picks the offset sign from the local y rotation. 0..90 gives -0.2 and 270 or more gives 0.2.
    /// Anything between 90 and 270 keeps the current konum, which is 0.2 unless it was set in the
    /// inspector.
    /// </summary>
    private void konumdegistir()
    {
        if (sadeceben)
        {
            Debug.Log("POS = " + this.transform.localEulerAngles);
        }
        if(this.transform.localEulerAngles.y <= 90)
        {
            konum = -0.2f;
        }else if(this.transform.localEulerAngles.y >=270)
        {
            konum = 0.2f;
        }
    }
    
    /// <summary>
    /// The offset axis depends on direction and lamp kind. For BATI, pedestrian lamps shift along
    /// +x and vehicle lamps along -z. For KUZEY, vehicle lamps shift along +x and pedestrian lamps
    /// along +z. For example, a BATI vehicle marker at (5,0,5) with offset 0.2 gets its clone at
    /// (5,0,4.8).
    /// </summary>
    private void isiklariOlustur(float yeni_konum,isikyonu isik_yonu,trafik_isigi trafikisigi, isikrengi isik_rengi, GameObject kopya_isik, List<Light> eklenecek_liste)
    {
        switch (isik_yonu)
        {
            case isikyonu.BATI:
                {
                    if (trafikisigi.yaya_lamba) {  isikpos = trafikisigi.transform.position + new Vector3(yeni_konum, 0, 0); }else if (!trafikisigi.yaya_lamba) { isikpos = trafikisigi.transform.position + new Vector3(0, 0, -yeni_konum); }
                    GameObject clone = isikYarat(isik_rengi,kopya_isik, isikpos, isikrot);
                    clone.transform.SetParent(this.transform);
                    // The clone's Light component is what the phase methods later enable and
                    // disable.
                    Light light = clone.GetComponent<Light>();
                    eklenecek_liste.Add(light);
                    break;
                }
            case isikyonu.KUZEY:
                {
                    if(!trafikisigi.yaya_lamba) { isikpos = trafikisigi.transform.position + new Vector3(yeni_konum, 0, 0); } else if (trafikisigi.yaya_lamba) {isikpos = trafikisigi.transform.position + new Vector3(0, 0, yeni_konum); }
                    GameObject clone = isikYarat(isik_rengi,kopya_isik, isikpos, isikrot);
                    clone.transform.SetParent(this.transform);
                    Light light = clone.GetComponent<Light>();
                    eklenecek_liste.Add(light);
                    break;
                }
        }
        
    }

    

    /// <summary>
    /// Red phase: only the vehicle red lamps are lit, and pedestrians get green.
    /// </summary>
    private void kirmizi_Yan()
    {
        foreach (Light isik in yesil_isiklar)
        {
            isik.enabled = false;
        }
        foreach (Light isik in kirmizi_isiklar)
        {
            isik.enabled = true;
        }
        foreach (Light isik in yaya_kirmizi_isiklar)
        {
            isik.enabled = false;
        }
        foreach (Light isik in yaya_yesil_isiklar)
        {
            isik.enabled = true;
        }
        foreach (Light isik in sari_isiklar)
        {
            isik.enabled = false;
        }
       

    }
    /// <summary>
    /// Yellow phase: vehicle yellow is on and vehicle red and green are off. Pedestrian green stays
    /// lit, as in the red phase.
    /// </summary>
    private void sari_Yan()
    {
        foreach (Light isik in kirmizi_isiklar)
        {
            isik.enabled = false;
        }
        foreach (Light isik in sari_isiklar)
        {
            isik.enabled = true;
        }
        foreach (Light isik in yaya_kirmizi_isiklar)
        {
            isik.enabled = false;
        }
        foreach (Light isik in yaya_yesil_isiklar)
        {
            isik.enabled = true;
        }
        foreach (Light isik in yesil_isiklar)
        {
            isik.enabled = false;
        }

    }
    /// <summary>
    /// Green phase is the only one that lights pedestrian red and turns pedestrian green off.
    /// </summary>
    private void yesil_Yan()
    {
        foreach (Light isik in sari_isiklar)
        {
            isik.enabled = false;
        }
        foreach (Light isik in yesil_isiklar)
        {
            isik.enabled = true;
        }
        foreach (Light isik in yaya_yesil_isiklar)
        {
            isik.enabled = false;
        }
        foreach (Light isik in yaya_kirmizi_isiklar)
        {
            isik.enabled = true;
        }
        foreach (Light isik in kirmizi_isiklar)
        {
            isik.enabled = false;
        }
    }
    /// <summary>
    /// Only the three vehicle colours have a case, so passing yaya_kirmizi or yaya_yesil changes
    /// nothing.
    /// </summary>
    private void trafik_isik_yan(isikrengi isik_yansin)
    {
        switch (isik_yansin)
        {
            case isikrengi.kirmizi:
                {
                    kirmizi_Yan();
                    break;
                }
            case isikrengi.sari:
                {
                    sari_Yan();
                    break;
                }
            case isikrengi.yesil:
                {
                    yesil_Yan();
                    break;
                }
        }
    }
    /// <summary>
    /// Builds three windows from the two bounds. With the 60 and 100 that Update passes, (60,100]
    /// gives renk1, (45,60] gives renk2 and (0,45] gives renk3, which is 40, 15 and 45 seconds. A
    /// value of exactly 0 falls in no window, so the lamps keep their last state.
    /// </summary>
    private void isik_renk_Yan(float enz_gerisayim, float enf_gerisayim,float say ,isikrengi renk1, isikrengi renk2, isikrengi renk3)
    {
        if (say > enz_gerisayim && say <= enf_gerisayim)
        {
            trafik_isik_yan(renk1);

        }
        else if (say > enz_gerisayim - 15 && say <= enf_gerisayim - 40)
        {
            trafik_isik_yan(renk2);

        }
        else if (say > enz_gerisayim - 60 && say <= enf_gerisayim - 55)
        {
            trafik_isik_yan(renk3);

        }
       
    }
    /// <summary>
    /// For example, when geri_sayim is 80, a BATI set is green while a KUZEY set sees 20 and is
    /// red. At 30, BATI is red and KUZEY sees 70 and is green.
    /// </summary>
    private void trafik_isik_sistemi(isikyonu isik_yonu, float enz_gerisayim, float enf_gerisayim, isikrengi renk1, isikrengi renk2, isikrengi renk3)
    {
        switch (isik_yonu)
        {
            case isikyonu.BATI:
                {
                    isik_renk_Yan(enz_gerisayim, enf_gerisayim,geri_sayim,renk1,renk2,renk3);
                    break;
                }
            case isikyonu.KUZEY:
                {
                    isik_renk_Yan(enz_gerisayim, enf_gerisayim, geri_sayim2, renk1, renk2, renk3);
                    break;
                }
        }
       
    }
    // Start is called before the first frame update
    void Start()
    {
        // Turns the manager's distance-based light flag off here and back on at the end of Start,
        // around lamp building and registration.
        GetComponentInParent<Trafik_isik_yoneticisi>().isik_mesafeye_gore_gosterici_ac(false);
        konumdegistir();
        // Uses the trafik_isik_yoneticisi field as already assigned, and overwrites that manager's
        // oyun_yoneticisi with the one found among this object's parents.
        trafik_isik_yoneticisi.oyun_yoneticisi = GetComponentInParent<Oyun_yoneticisi>();
        trafikisiklar = GetComponentsInChildren<trafik_isiklari>();
        // Every instance resets the shared countdown here. The manager's next Update overwrites it
        // with its own value.
        geri_sayim = 100;
        // GetComponentsInChildren includes this object's own component, so this set's GameObject
        // is added as well as any nested sets.
        foreach (trafik_isiklari isik in GetComponentsInChildren<trafik_isiklari>())
        {
            trafik_isik_yoneticisi.oyun_yoneticisi.isiknesne.Add(isik.gameObject);
        }
        // When the flag is off, nothing is cloned and the lists hold only what was assigned in the
        // inspector.
        if (trafik_isik_yoneticisi.oyun_yoneticisi.tum_trafiklambalari_acilsin)
        {
            trafik_isigi[] trafikisiklari = GetComponentsInChildren<trafik_isigi>();
            foreach (trafik_isigi trafikisigi in trafikisiklari)
            {

                switch (trafikisigi.isik_rengi)
                {
                    case isikrengi.kirmizi:
                        {
                            isiklariOlustur(konum, isik_yonu, trafikisigi, isikrengi.kirmizi, kirmizi_isik, kirmizi_isiklar);

                            break;
                        }
                    case isikrengi.sari:
                        {
                            isiklariOlustur(konum, isik_yonu, trafikisigi, isikrengi.sari, sari_isik, sari_isiklar);

                            break;
                        }
                    case isikrengi.yesil:
                        {
                            isiklariOlustur(konum, isik_yonu, trafikisigi, isikrengi.yesil, yesil_isik, yesil_isiklar);
                            break;
                        }
                    case isikrengi.yaya_yesil:
                        {
                            // Pedestrian lamps reuse the vehicle green and red prefabs. Only the
                            // target list differs, and that is what lets the phase methods switch
                            // them separately.
                            isiklariOlustur(konum, isik_yonu, trafikisigi, isikrengi.yaya_yesil, yesil_isik, yaya_yesil_isiklar);
                            break;
                        }
                    case isikrengi.yaya_kirmizi:
                        {
                            isiklariOlustur(konum, isik_yonu, trafikisigi, isikrengi.yaya_kirmizi, kirmizi_isik, yaya_kirmizi_isiklar);
                            break;
                        }

                }

            }
        }
        // Runs after cloning so that the newly created lamps are included.
        isiklar_listeyeEkle();
        GetComponentInParent<Trafik_isik_yoneticisi>().isik_mesafeye_gore_gosterici_ac(true);


    }

    // Update is called once per frame
    void Update()
    {
        // The static countdown read here may be from this frame or the previous one, because Unity
        // does not order Update calls between these scripts by default.
        trafik_isik_sistemi(isik_yonu, 60, 100, isikrengi.yesil, isikrengi.sari, isikrengi.kirmizi);
    }
}
