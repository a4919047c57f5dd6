/*
 * Kaydet writes the money of the Karakter on this GameObject, together with nick, to
 * oyuncuBilgisi.ver. Yukle reads the file back into nick, para and the Karakter. It leaves all of
 * them unchanged when the file is absent or FromJsonOverwrite throws ArgumentException.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using System;

/// <summary>
/// Holds the player's account fields. Only the character's money and nick are saved, as JSON in a
/// file under persistentDataPath.
/// </summary>
public class o_Hesap : MonoBehaviour
{
    public Oyun_yoneticisi oyun_yoneticisi;
    /// <summary>
    /// JsonUtility writes only the public fields of a [Serializable] class like this one.
    /// </summary>
    [Serializable]
    class Oyuncu_Bilgisi
    {
        public int para;
        public string nick;

        public Oyuncu_Bilgisi(int para,string nick)
        {
            this.para = para;
            this.nick = nick;
        }
    }

    public string kullanici_adi;
    public string sifre;
    public string ulke;
    public int yetkinlik;
    public string nick;
    public int para;
  
    
    void Start()
    {
        
    }

    
    void Update()
    {
        
    }

    public void Kaydet()
    {
        Oyuncu_Bilgisi bilgi = new Oyuncu_Bilgisi(GetComponent<Karakter>().para, nick);

        // File.WriteAllText replaces any earlier save at the same path.
        File.WriteAllText(Application.persistentDataPath + "/oyuncuBilgisi.ver", JsonUtility.ToJson(bilgi));

    }

    public void Yukle()
    {
        if (File.Exists(Application.persistentDataPath + "/oyuncuBilgisi.ver"))
        {
            // The fields start at 0 and null, and FromJsonOverwrite only replaces keys that are
            // present. A file without "para" therefore loads as 0 money.
            Oyuncu_Bilgisi bilgi = new Oyuncu_Bilgisi(0, null);
            try
            {
                JsonUtility.FromJsonOverwrite(File.ReadAllText(Application.persistentDataPath + "/oyuncuBilgisi.ver"), bilgi);
            }
            catch (ArgumentException)
            {
                return;
            }

            nick = bilgi.nick;
            para = bilgi.para;
            GetComponent<Karakter>().para = para;
        }
    }
}
