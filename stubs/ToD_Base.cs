// Replacement for the time-of-day asset's ToD_Base: a plain clock. It starts at baslangic_saati
// and runs a whole day in gun_suresi seconds, advanced each frame.
using UnityEngine;

public class ToD_Base : MonoBehaviour
{
    public float baslangic_saati = 12f;
    public float gun_suresi = 1440f;
    float saat = -1;

    float Saat { get { return saat < 0 ? baslangic_saati : saat; } }
    public float Get_fCurrentHour { get { return (int)Saat; } }
    public float Get_fCurrentMinute { get { return (int)((Saat - (int)Saat) * 60f); } }

    void Update()
    {
        saat = (Saat + 24f * Time.deltaTime / gun_suresi) % 24f;
    }
}
