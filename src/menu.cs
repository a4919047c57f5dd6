/*
 * Arac_bilgi holds a car's model transform, type and speed. Menu_aracSecim shows one such car at
 * gosterimpos while the main menu is open. The forward and back buttons step suankisira through
 * Arabalar, send the previous car back to its Arac.ilk_pozisyon, and freeze the new one at the
 * display point as kinematic. MenudeDegilken releases the chosen car and seats the selected
 * character in it. MenuyeDonunce freezes the car again and makes its Arac_in run if the character
 * is driving.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;



public class Arac_bilgi : MonoBehaviour
{
    public Transform arac;
    public AracTipi aractip;
    public short hiz;
}

public class Menu_aracSecim : MonoBehaviour
{ 
    public Transform gosterimpos;
    public Button buton_ileri,buton_geri;
    public Menu_Menu menu;
    public int suankisira;
    public Arac_bilgi suankiaraba;
    public List<Arac_bilgi> Arabalar = new List<Arac_bilgi>();
    public float donushizi = 40;

    /// <summary>
    /// Appends, then reselects Arabalar[suankisira], so the shown car changes only if the new car
    /// lands at the current index, as the first car does when suankisira is 0.
    /// </summary>
    public void ArabaEkle(Arac_bilgi arac_bilgisi)
    {
        this.Arabalar.Add(arac_bilgisi);
        suankiaraba = this.Arabalar[suankisira];
        this.suankiaraba.transform.position = this.gosterimpos.transform.position;
        MenuyeDonunce();
    }

    public void MenudeDegilken()
    {
        suankiaraba.GetComponent<Arac>().Transform_sifirla();
        suankiaraba.GetComponent<Rigidbody>().isKinematic = false;
        suankiaraba.GetComponent<Arac>().Arac_Bin(menu.oyun_yoneticisi.secili_karakter);
    }

    public void MenuyeDonunce()
    {
        this.suankiaraba.GetComponent<Rigidbody>().isKinematic = true;
        suankiaraba.GetComponent<Arac>().donus = 0;

        if (menu.oyun_yoneticisi.secili_karakter.Arac_kullaniyormu)
        {
            suankiaraba.GetComponent<Arac>().Arac_in();
        }
        suankiaraba.arac.transform.rotation = Quaternion.identity;
        suankiaraba.transform.position = gosterimpos.transform.position;
    }
    
    private void Duzelt()
    {
        suankiaraba.arac.transform.rotation = Quaternion.identity;
        suankiaraba.GetComponent<Rigidbody>().isKinematic = true;
        suankiaraba.arac.position = gosterimpos.position;
    }


    public void arabasec_ileri()
    {
        // No wrap: stepping stops at the last index, as arabasec_geri stops at 0.
        if (suankisira < Arabalar.Count - 1)
        {
            suankisira++;
            suankiaraba = Arabalar[suankisira];

            //Önceki Arabayı Sıfırla.
            Arabalar[suankisira-1].transform.position = Arabalar[suankisira - 1].GetComponent<Arac>().ilk_pozisyon;
            Arabalar[suankisira - 1].GetComponent<Rigidbody>().isKinematic = false;
            Duzelt();
        }
    }

    public void arabasec_geri()
    {
        if (suankisira > 0)
        {
            suankisira--;
            suankiaraba = Arabalar[suankisira];

            //Önceki Arabayı Sıfırla.
            Arabalar[suankisira + 1].transform.position = Arabalar[suankisira + 1].GetComponent<Arac>().ilk_pozisyon;
            Arabalar[suankisira + 1].GetComponent<Rigidbody>().isKinematic = false;
            Duzelt();
        }
    }

    // Use this for initialization
    void Start()
    {
        buton_ileri.onClick.AddListener(arabasec_ileri);
        buton_geri.onClick.AddListener(arabasec_geri);
    }

    // Update is called once per frame
    void Update()
    {
        if (!menu.Sor_oyunbasladimi)
        {
            if (suankiaraba != null)
            {
                if (menu.Anamenu.activeSelf)
                {
                    // At the default 40 degrees per second, the car turns once every 9 seconds.
                    suankiaraba.arac.Rotate(0, donushizi * Time.deltaTime, 0);
                }
            }
        }
    }
}
