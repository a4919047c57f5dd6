/*
 * Swings one bus door about its local y axis. Start copies the swing speed from the manager and
 * puts this door into the manager's Kapi list at index Kapi_id, so that list must already hold at
 * least Kapi_id + 1 entries. Kapiyi_Ac_Kapat sets the target state and arms kapi. Update then
 * rotates the door each frame until it reaches the target, clears kapi and updates kapi_acik. duz
 * picks the direction of the swing.
 */
using UnityEngine;

public class Otobus_Kapi : MonoBehaviour
{
    public Otobus_Kapi_Yoneticisi Otobus_Kapi_Yoneticisi;
    public bool duz, kapi_acilsin;
    public int Kapi_id;
    /// <summary>
    /// This limit is compared with transform.localRotation.y, which is the quaternion's y component
    /// and not an angle. A value of 0.7 equals sin(θ/2), so θ is about 89 degrees.
    /// </summary>
    float kapi_enf;
    public bool kapi;
    /// <summary>
    /// Degrees per second, copied once in Start. Later changes to the manager's value do not reach
    /// this door.
    /// </summary>
    float acilmahizi;
    public bool kapi_acik;

    void Start()
    {
        acilmahizi = Otobus_Kapi_Yoneticisi.acilmahizi;
        kapi_enf = .7f;
        Otobus_Kapi_Yoneticisi.Kapi[Kapi_id] = this;
    }

    public void Kapiyi_Ac_Kapat(bool acikmi)
    {
        if (!kapi)
        {
            kapi = true;
        }

        kapi_acilsin = acikmi;
    }
    void Update()
    {
        if (kapi)
        {
            // Opening runs only while the door is shut and asked to open, and closing runs only
            // while it is open and asked to close. Any other combination, such as an open request
            // on a door that is already open, leaves kapi set with no motion.
            if (!kapi_acik)
            {
                if (kapi_acilsin)
                {
                    if (duz)
                    {
                        if(transform.localRotation.y < kapi_enf)
                        {
                            transform.Rotate(0, acilmahizi * Time.deltaTime, 0);
                            // The check after rotating stops the door on the frame it crosses the
                            // limit, so it can end up one step past it.
                            if (transform.localRotation.y >= kapi_enf)
                            {
                                kapi = false;
                                kapi_acik = true;
                            }
                        }
                        
                    }
                    else if (!duz)
                    {
                        if (transform.localRotation.y > -kapi_enf)
                        {
                            transform.Rotate(0, -acilmahizi * Time.deltaTime, 0);
                            if (transform.localRotation.y <= -kapi_enf)
                            {
                                kapi = false;
                                kapi_acik = true;
                            }
                        }
                    }
                }
            }
            else if (kapi_acik && !kapi_acilsin)
            {
                if (duz)
                {
                    if(transform.localRotation.y > 0)
                    {
                        transform.Rotate(0, -acilmahizi * Time.deltaTime, 0);
                        if (transform.localRotation.y <= 0)
                        {
                            kapi = false;
                            kapi_acik = false;
                        }
                    }
                }
                else if (!duz)
                {
                    if (transform.localRotation.y < 0)
                    {
                        transform.Rotate(0, acilmahizi * Time.deltaTime, 0);
                        if (transform.localRotation.y >= 0)
                        {
                            kapi = false;
                            kapi_acik = false;
                        }
                    }
                }
            }
        }
    }
}
