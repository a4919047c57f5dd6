/*
 * Runs a house that a character can buy and sell through an on-screen menu. The menu shows while
 * menuGoster is true and satin_almak_isteyen is set, and its buttons call ev_SatinAl or ev_Sat.
 * Those move money and set shp as the owner, both on the house and on every door in kapi. Start
 * links each door back to this house. The result of each action is stored through ev_mesajVer and
 * shown under the house details.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ev : MonoBehaviour
{
    public int ev_fiyat;
    public int ev_sayisi;
    private int ilk_ev_sayisi;
    private int ilk_ev_fiyat;
    public Acilir_kapi[] kapi;
    public ev_tipi evtipi;
    public Karakter shp;
    public string ev_adi = string.Empty;
    public bool menuGoster = true; 
    private string logMesaj;
    public Karakter satin_almak_isteyen;
    public string evin_sahibi = "YOK";

    public enum ev_tipi 
    { 
        Kucuk_Apartman,
        Orta_Apartman,
        Buyuk_Apartman,
        Kucuk_Villa
    }
    /// <summary>
    /// Hides the menu, forgets the current buyer and clears the message, so the next opening starts
    /// without an old result.
    /// </summary>
    public void sifirla()
    {
        if (menuGoster)
        {
            menuGoster = false;
        }

        if (satin_almak_isteyen != null)
        {
            satin_almak_isteyen = null;
        }
        ev_mesajVer(string.Empty);
    }
    void OnGUI()
    {
        // The buyer must be set because the price line is formatted through
        // satin_almak_isteyen.paraGoster.
        if (menuGoster && satin_almak_isteyen != null)
        {
            // The owner label is refreshed from shp on each GUI pass, so it follows buys and
            // sales, and it reads "YOK" whenever shp is null.
            if (shp!=null)
            { 
                evin_sahibi = shp.Hesap.nick; 
            }

            else if(shp==null)
            {
                evin_sahibi = "YOK";
            }
            string log= oz_evinAdi() + "\nEv Sayisi: " + ev_sayisi.ToString() + "\nFiyat: " + satin_almak_isteyen.paraGoster(ev_fiyat) + "\nEvin sahibi: " + evin_sahibi + logMesaj;
            GUI.TextArea(new Rect(500, 100, 250, 200), log);
            if (GUI.Button(new Rect(530, 301, 100, 50), "SATIN AL"))
            {
                ev_SatinAl();
            }
            if (GUI.Button(new Rect(680, 301, 100, 50), "EV'i SAT"))
            {
                ev_Sat();
            }
        }
    }
    public void Ev_bilgi_menusu() 
    {
        if (!menuGoster)
        {
            menuGoster = true;
        }
    }

    public void ev_mesajVer(string mesaj) 
    {
        // The leading newline separates the message from the owner line it is appended to in
        // OnGUI; an empty message leaves only a blank line.
        logMesaj = "\n" + mesaj;
    }

    public string oz_evinAdi()
    {
        // Turns the enum name into readable text, e.g. Kucuk_Villa becomes "Kucuk Villa".
        return "\nEvin adı: " + evtipi.ToString().Replace("_", " ");
    }

    public int oz_kacEv_Var() { return ev_sayisi; }
    public int oz_evin_fiyati() { return ev_fiyat; }
    public Karakter oz_evin_sahibi() { return shp; }

    private void ev_KapiyiAc() 
    {
        // Only the first door is opened, for the current buyer, so kapi needs at least one
        // element.
        kapi[0].KapiyiAc(satin_almak_isteyen);
    }
    private void ev_SatinAl()
    {
        if (satin_almak_isteyen != null)
        { 
            // A house that has an owner is not sold again.
            if (shp != null)
            {
                ev_mesajVer("HATA: Bu evin zaten bir sahibi var!");
                return;
            }
            // The check and the deduction use the same price, so para cannot go below zero here;
            // after the purchase every door also gets the new owner.
            if (satin_almak_isteyen.para>=ev_fiyat)
            {
                satin_almak_isteyen.para = satin_almak_isteyen.para - ev_fiyat;
                shp = satin_almak_isteyen;
                evin_sahibi = shp.Hesap.nick;
                foreach (var k in kapi)
                {
                    k.shp = shp;
                }

                ev_mesajVer("Ev satın alındı. Harcanan para: " + satin_almak_isteyen.paraGoster(ev_fiyat));

            }

            else if(satin_almak_isteyen.para < ev_fiyat)
            {
                ev_mesajVer("Paran yetersiz, daha fazla kazanmalısın");
            }
        }
    }
    private void ev_Sat() 
    {
        if (satin_almak_isteyen !=null)
        { 
            // This also rejects selling an unowned house, since a non-null buyer never equals a
            // null shp.
            if (satin_almak_isteyen!=shp)
            {
                ev_mesajVer("HATA: Bu evin sahibi sen degilsin!");
                return;
            }

            if (satin_almak_isteyen==shp)
            {
                // Integer division drops the last two digits before taking 90 percent: a price of
                // 1050 gives 10*90 = 900 back and a loss of 150.
                int satilanMiktar = (ev_fiyat/100)*90;
                int zarar = ev_fiyat - satilanMiktar;

                // The message is built before shp is cleared, because it formats the amounts
                // through shp.
                ev_mesajVer("Ev satıldı. Kazanılan para: " + shp.paraGoster(satilanMiktar) + "\n Zarar: -" + shp.paraGoster(zarar));
                shp.para = shp.para + satilanMiktar;
                shp = null;
                foreach (var k in kapi)
                {
                    k.shp = null;
                }
            }
          
        }
    }
    void Start()
    {
        ilk_ev_sayisi = ev_sayisi;
        ilk_ev_fiyat = ev_fiyat;
        // Every door gets a reference back to this house.
        foreach (var k in kapi)
        {
            k.ev = this;
        }
    }   
    void Update()
    {
        // Each active house checks U on its own and opens its first door for its current buyer.
        if (Input.GetKeyDown(KeyCode.U))
        {
            ev_KapiyiAc();
        }
    }
}
