/*
 * Turns a steering wheel model about one chosen local axis while the vehicle has a driver. On
 * Windows the angle comes from the vehicle's donus. On Android the value already held in
 * direksiyon_acisi is used and is also fed back into the vehicle's donusacisi. ters mirrors the
 * rotation.
 */
using UnityEngine;

public class direksiyon : MonoBehaviour
{
    public yonler direksiyon_yonu;
    public Arac arac;
    Vector3 ilkdegeri;
    public float direksiyon_acisi;
    public bool ters;
    public Vector3 duzgun_euler;
    void Start()
    {
        arac = GetComponentInParent<Arac>();
        // The starting local rotation supplies the two axes that are not steered.
        duzgun_euler = transform.localEulerAngles;
    }
    /// <summary>
    /// Divides by 3.33, so 33.3 degrees gives a turning value of 10. The sign flips when the menu's
    /// ayar_ekran_direksiyonu setting is off.
    /// </summary>
    void EkrandireksiyonAyar(float deger)
    {
        if (arac.oyun_yoneticisi.Menu.ayar_ekran_direksiyonu)
        {
            arac.donusacisi = deger / 3.33f;
        }
        else if (!arac.oyun_yoneticisi.Menu.ayar_ekran_direksiyonu)
        {
            arac.donusacisi = -(deger) / 3.33f;
        }

    }
    void direksiyon_Ayarla(float deger)
    {
        switch (direksiyon_yonu)
        {
            case yonler.x_yon:
                transform.localEulerAngles = new Vector3(deger, duzgun_euler.y, duzgun_euler.z);
                if (arac.oyun_yoneticisi.Menu.surum == Surum.Android)
                {
                    EkrandireksiyonAyar(deger);
                }
                break;

            case yonler.y_yon:
                transform.localEulerAngles = new Vector3(duzgun_euler.x, deger, duzgun_euler.z);
                if (arac.oyun_yoneticisi.Menu.surum == Surum.Android)
                {
                    EkrandireksiyonAyar(deger);
                }
                break;

            case yonler.z_yon:
                transform.localEulerAngles = new Vector3(duzgun_euler.x, duzgun_euler.y, deger);
                if (arac.oyun_yoneticisi.Menu.surum == Surum.Android)
                {
                    EkrandireksiyonAyar(deger);
                }
                break;
        }
    }
    void Update()
    {
        // Nothing turns without a driver, and the wheel keeps its last rotation.
        if (arac.surucu != null)
        {
            if (!ters)
            {
                if (arac.oyun_yoneticisi.Menu.surum == Surum.Android)
                {
                    direksiyon_Ayarla(direksiyon_acisi);
                }
                else if (arac.oyun_yoneticisi.Menu.surum == Surum.Windows)
                {
                    // arac.donus times 10 gives the displayed angle, for example 3 gives 30
                    // degrees; it is kept as direksiyon_acisi, as the on-screen wheel's is.
                    direksiyon_acisi = arac.donus * 10;
                    direksiyon_Ayarla(direksiyon_acisi);
                }
            }
            else if (ters)
            {
                if (arac.oyun_yoneticisi.Menu.surum == Surum.Android)
                {
                    // With ters, the negated angle is also what reaches EkrandireksiyonAyar, so
                    // the vehicle's donusacisi is mirrored as well.
                    direksiyon_Ayarla(-direksiyon_acisi);
                }
                else if (arac.oyun_yoneticisi.Menu.surum == Surum.Windows)
                {
                    direksiyon_acisi = arac.donus * 10;
                    direksiyon_Ayarla(-direksiyon_acisi);
                }
            }
        }
    }
}
