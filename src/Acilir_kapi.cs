/*
 * Swings a door about its Y axis when its owner asks. KapiyiAc checks the caller against shp,
 * reports through ev and starts the motion. Update then rotates the door by a fixed step each
 * frame until the rotation passes a limit, and then flips kapali. ters makes the door open the
 * other way.
 */
using UnityEngine;

public class Acilir_kapi : MonoBehaviour {
    //EDITOR'DEN
    public Transform Kapi; //Script Sahibi

    //BUNLAR DE C#'TAN AYARLANIR
    public bool ittirme = false;
    public float duz_hareket_hizi;
    public float hareket_hizi;
    public float ters_hareket_hizi;
    public bool ters;
    public float dur_pos;
    public Karakter shp;
    public Ev ev;
    public bool x_yonlu;
    public bool z_yonlu;
    public bool kapali = true;


    void Start () {
        hareket_hizi = 0.3f;
        duz_hareket_hizi = hareket_hizi;
        ters_hareket_hizi = -hareket_hizi;
        dur_pos = 0.71f;
        ittirme = false;
    }
    /// <summary>
    /// A null caller does nothing, and anyone other than shp only gets an error message. The
    /// message reflects the state before the door moves, and a call during a swing shows a message
    /// but does not restart the swing.
    /// </summary>
    public void KapiyiAc(Karakter acmak_isteyen)
    {
       
        if (acmak_isteyen != null)
        {
            if (acmak_isteyen != shp)
            {
                ev.ev_mesajVer("HATA: Bu evin sahibi siz degilsiniz!");
            }
            else if (acmak_isteyen == shp)
            {
                if (kapali)
                {
                    ev.ev_mesajVer("Kapi acildi!");
                }
                else if (!kapali)
                {
                    ev.ev_mesajVer("Kapi kapandi!");
                }

                if (!ittirme)
                {
                    ittirme = true;
                }
            }
        }
    }
    void Update () {
        if (ittirme)
        {
            // This step uses the speed chosen on the previous frame, because the direction is set
            // below, after the rotation.
            transform.Rotate(0f, hareket_hizi, 0f);

            //tarafı ne?
            if (!ters)
            {
                if (kapali) //kapaliysa ac
                {
                    hareket_hizi = duz_hareket_hizi;
                    // rotation.y is the quaternion Y component, not an angle in degrees, so
                    // dur_pos is compared on that scale.
                    if( transform.rotation.y > dur_pos)
                    {
                        ittirme = false;
                        kapali = false;
                    }
                  
                }
                else if (!kapali) //acıksa kapa
                {
                    hareket_hizi = ters_hareket_hizi;
                    if(transform.rotation.y <= 0f)
                    {
                        ittirme = false;
                        kapali = true;
                    }
                }

            }
            else if(ters)
            {
                if (kapali) //kapaliysa ac
                {
                    hareket_hizi = ters_hareket_hizi;
                    if (transform.rotation.y < -dur_pos)
                    {
                        ittirme = false;
                        kapali = false;
                    }
                 
                }
                else if (!kapali) //acıksa kapa
                {
                    hareket_hizi = duz_hareket_hizi;
                    if (transform.rotation.y >= 0)
                    {
                        ittirme = false;
                        kapali = true;
                    }
                }
            }
        }
    }
}
