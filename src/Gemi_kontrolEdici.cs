/*
 * Drives a ship with the keys configured in oyun_yoneticisi.kontroller while surus_aktif is set.
 * Each frame the ship moves down by dus and forward by tork. Only while deniz.Denizdemi reports it
 * in the sea do the throttle and steering keys act and its yaw follow donus. Collision callbacks
 * keep carpisma set while the ship touches something.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gemi_kontrolEdici : MonoBehaviour
{
    private Oyun_yoneticisi oyun_yoneticisi;
    public float donus;
    public float tork;
    public bool carpisma; 
    private float enf_donus=27;
    private float donushizi=2;
    private float tork_artis_hizi=3;
    private float enf_tork = 450;
    public bool denizde;
    private float dus=-10;
    public bool surus_aktif = false;
    void Start()
    {
        oyun_yoneticisi = GetComponentInParent<Oyun_yoneticisi>();
    }

    void Update()
    {
        if (surus_aktif)
        {
            // dus is applied per frame without Time.deltaTime, while the forward part is scaled: a
            // tork of 60 moves the ship 60 units per second along its own forward axis.
            transform.Translate(0, dus, tork * Time.deltaTime);
            if (oyun_yoneticisi.deniz.Denizdemi(transform) == true)
            {
                if (!denizde)
                    denizde = true;

                // The yaw is set absolutely from donus rather than added to, so the heading stays
                // within the steering range.
                transform.localEulerAngles = new Vector3(0, donus, 0);
                // Throttle is read while tork is within ±450 and kept there, and changes by 6 per
                // second; forward wins when both keys are held.
                if (tork <= enf_tork && tork >= -enf_tork)
                {
                    if (Input.GetKey(oyun_yoneticisi.kontroller.tus_Bul(Tus_kimlik.tus_ileri)))
                    {
                        // Holding forward for 10 seconds from rest raises tork from 0 to 60.
                        tork += tork_artis_hizi * 2 * Time.deltaTime;
                    }
                    else
                
                    if (Input.GetKey(oyun_yoneticisi.kontroller.tus_Bul(Tus_kimlik.tus_geri)))
                    {

                        tork -= tork_artis_hizi * 2 * Time.deltaTime;
                    }
                

                    if (tork > 0 && !Input.GetKey(oyun_yoneticisi.kontroller.tus_Bul(Tus_kimlik.tus_ileri)) &&
                Input.GetKey(oyun_yoneticisi.kontroller.tus_Bul(Tus_kimlik.tus_geri)) == false)
                    {
                        tork -= tork_artis_hizi * 0 * Time.deltaTime;
                    }
                    // The clamp keeps tork inside the range, so the range check above still passes
                    // on the next frame and the keys keep working.
                    tork = Mathf.Clamp(tork, -enf_tork, enf_tork);
                }

                // Steering works the same way within ±27 degrees at 2 degrees per second; right
                // increases donus.
                if (donus <= enf_donus && donus >= -enf_donus)
                {
                    if (Input.GetKey(oyun_yoneticisi.kontroller.tus_Bul(Tus_kimlik.tus_sag)))
                    {
                        donus += donushizi * Time.deltaTime;

                    }
                    else

                         if (Input.GetKey(oyun_yoneticisi.kontroller.tus_Bul(Tus_kimlik.tus_sol)))
                        donus -= donushizi * Time.deltaTime;
                    // Clamping keeps donus inside the range for the same reason, so steering is
                    // never locked out.
                    donus = Mathf.Clamp(donus, -enf_donus, enf_donus);
                }
            }
            else if (oyun_yoneticisi.deniz.Denizdemi(transform) == false && denizde)
                denizde = false;
        }
        
        else if(!surus_aktif)
        {
            // When not driven, the ship only moves down by dus and the sea check still runs each
            // frame.
            transform.Translate(0f, dus, 0);
            oyun_yoneticisi.deniz.Denizdemi(transform);
        }
    }   
    /// <summary>
    /// One flag covers all contacts: the next OnCollisionStay sets it again while any contact
    /// remains.
    /// </summary>
    private void OnCollisionStay(Collision col)
    {
        if(!carpisma)
        {
          carpisma = true;
        }
    }

    private void OnCollisionExit(Collision col)
    {
        if(carpisma)
        {
          carpisma = false;
        }
    }
}
