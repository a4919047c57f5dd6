/*
 * Switches the displayed language of registered UI Text labels between Turkish, English and
 * German. The Text objects collected in kelimeler are rewritten in place by exact text
 * replacement, so a translation always runs from the language the labels show now (passed as the
 * old language) to the new one. Dil_Degistir rewrites the labels for one language pair and also
 * updates the flag image, the suankidil index, the stored current and previous languages, and the
 * HUD's time word. The forward and back buttons step suankidil and call it with the neighbouring
 * pair.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Cevirici : MonoBehaviour
{
    /// <summary>
    /// The declared order matters: suankidil stores these as 0, 1 and 2, and the button handlers
    /// cast neighbouring integers back to Dil.
    /// </summary>
    public enum Dil
    {
        Turkce,
        Ingilizce,
        Almanca
    }
    /// <summary>
    /// Both default to Turkce, which matches suankidil's start value of 0.
    /// </summary>
    Dil dil;
    Dil eskidil;
    public Hud hud;
    public int suankidil = 0;
    public Button dil_ileri;
    public Button dil_geri;
    public Image bayrak;    
    public List<Text> kelimeler = new List<Text>();
    public Dil dil_oyundili 
    {
        get 
        {
            return dil;
        }
    }
            
    /// <summary>
    /// Only the words "Vakit" and "Hız" are known, and any other word yields null. For example,
    /// ("Vakit", Almanca) returns "Zeit".
    /// </summary>
    public string turkceKelime_yabanciDondur(string turkce_kelime, Dil bu_dile_cevir)
    {
        if (bu_dile_cevir == Dil.Ingilizce)
        {
            if (turkce_kelime == "Vakit")
            {
                return "Time";
            }
            if (turkce_kelime == "Hız")
            {
                return "Speed";
            }
        }
        else if (bu_dile_cevir == Dil.Almanca)
        {
            if (turkce_kelime == "Vakit")
            {
                return "Zeit";
            }
            if (turkce_kelime == "Hız")
            {
                return "Geschwindigkeit";
            }
        }
        else if(bu_dile_cevir == Dil.Turkce)
        {
            if (turkce_kelime == "Vakit")
            {
                return "Vakit";
            }
            if (turkce_kelime == "Hız")
            {
                return "Hız";
            }
        }

        return null;
    }
    /// <summary>
    /// Adds a Text unless that same label is already listed.
    /// </summary>
    public void Kelimeleri_Guncelle(Text yeni_kelime)
    {
        bool zaten_var = false;
        // Compares object references, so two different Text objects with equal text are both kept.
        foreach (var kelime in kelimeler)
        {
            if (yeni_kelime == kelime)
            {
                zaten_var = true;
            }
        }
        if (!zaten_var)
        {
            kelimeler.Add(yeni_kelime);
        }
    }
    /// <summary>
    /// Matches the whole label text exactly, so a rule for "Başlat" does not touch a label reading
    /// "Yeniden Başlat". Every matching label in kelimeler is changed.
    /// </summary>
    void Kelime_cevir(string kelime_bundan, string kelime_buna)
    {
        foreach (var kelime in kelimeler)
        {
            if (kelime_bundan == kelime.text)
            {
                kelime.text = kelime_buna;
            }
        }
    }
    
    /// <summary>
    /// The source language must be the one the labels show now, and texts that do not match the old
    /// language's strings are left as they are. When both arguments are the same, no block runs and
    /// only the flag, index, stored languages and HUD word are refreshed.
    /// </summary>
    public void Dil_Degistir(Dil eski_dil, Dil cevrilmek_istenen_dil)
    {
        suankidil = (int)cevrilmek_istenen_dil;
        bayrakDegistir(cevrilmek_istenen_dil);
        if (eski_dil == Dil.Turkce && cevrilmek_istenen_dil == Dil.Ingilizce)
        {
            Kelime_cevir("Yeniden Başlat", "Restart");
            Kelime_cevir("Başlat", "Start");
            Kelime_cevir("Ayarlar", "Options");
            Kelime_cevir("Araba Seç", "Choose a Car");
            Kelime_cevir("Otur", "Get in");
            Kelime_cevir("Dil", "Language");
            Kelime_cevir("Vakit:", "Time:");
            Kelime_cevir("Menüye Dön", "Back to Menu");
            // The Turkish side of these control labels is the raw key text, so going back to
            // Turkish restores these keys rather than Turkish words.
            Kelime_cevir("kontrol_kontakt","Engine Start");
            Kelime_cevir("kontrol_binme_inme","Get in-out");
            Kelime_cevir("kontrol_silecek","Wiper");
            Kelime_cevir("kontrol_farlar","Headlights");
            Kelime_cevir("kontrol_kamera_mod","Camera mode");
            Kelime_cevir("kontrol_kamera_izleme","360 Cam");
            Kelime_cevir("Kapi[1]AC","Door[1]OPEN");
            Kelime_cevir("Kapi[2]AC","Door[2]OPEN");
            Kelime_cevir("Kapi[3]AC","Door[3]OPEN");

        }
        else if (eski_dil == Dil.Turkce && cevrilmek_istenen_dil == Dil.Almanca)
        {
            Kelime_cevir("Yeniden Başlat", "Neustart");
            Kelime_cevir("Başlat", "Beginnen");
            Kelime_cevir("Ayarlar", "Optionen");
            Kelime_cevir("Araba Seç", "Wähle ein Auto");
            Kelime_cevir("Otur", "Steig in");
            Kelime_cevir("Dil", "Sprache");
            Kelime_cevir("Vakit:", "Zeit:");
            Kelime_cevir("Menüye Dön", "Zurück zum Menü");
            Kelime_cevir("kontrol_kontakt","Motorstart");
            Kelime_cevir("kontrol_binme_inme","Steig ins-aus");
            Kelime_cevir("kontrol_silecek","Wischer");
            Kelime_cevir("kontrol_farlar","Scheinwerfer");
            Kelime_cevir("kontrol_kamera_mod","Kamera Modus");
            Kelime_cevir("kontrol_kamera_izleme","360 Kamera");
            Kelime_cevir("Kapi[1]AC","Tür[1]ÖFFNE");
            Kelime_cevir("Kapi[2]AC","Tür[2]ÖFFNE");
            Kelime_cevir("Kapi[3]AC","Tür[3]ÖFFNE");
        }
        else if (eski_dil == Dil.Ingilizce && cevrilmek_istenen_dil == Dil.Turkce)
        {
            Kelime_cevir("Restart", "Yeniden Başlat");
            Kelime_cevir("Start", "Başlat");
            Kelime_cevir("Options", "Ayarlar");
            Kelime_cevir("Choose a Car", "Araba Seç");
            Kelime_cevir("Get in", "Otur");
            Kelime_cevir("Language", "Dil");
            Kelime_cevir("Time:", "Vakit:");
            Kelime_cevir("Back to Menu", "Menüye Dön");
            Kelime_cevir("Engine Start","kontrol_kontakt");
            Kelime_cevir("Get in-out","kontrol_binme_inme");
            Kelime_cevir("Wiper","kontrol_silecek");
            Kelime_cevir("Headlights","kontrol_farlar");
            Kelime_cevir("Camera mode","kontrol_kamera_mod");
            Kelime_cevir("360 Cam","kontrol_kamera_izleme");
            Kelime_cevir("Door[1]OPEN","Kapi[1]AC");
            Kelime_cevir("Door[2]OPEN","Kapi[2]AC");
            Kelime_cevir("Door[3]OPEN","Kapi[3]AC");
        }
        else if (eski_dil == Dil.Ingilizce && cevrilmek_istenen_dil == Dil.Almanca)
        {
            Kelime_cevir("Restart", "Neustart");
            Kelime_cevir("Start", "Beginnen");
            Kelime_cevir("Options", "Optionen");
            Kelime_cevir("Choose a Car", "Wähle ein Auto");
            Kelime_cevir("Get in", "Steig in");
            Kelime_cevir("Language", "Sprache");
            Kelime_cevir("Time:", "Zeit:");
            Kelime_cevir("Back to Menu", "Zurück zum Menü");
            Kelime_cevir("Engine Start","Motorstart");
            Kelime_cevir("Get in-out","Steig ins-aus");
            Kelime_cevir("Wiper","Wischer");
            Kelime_cevir("Headlights","Scheinwerfer");
            Kelime_cevir("Camera mode","Kamera Modus");
            Kelime_cevir("360 Cam","360 Kamera");
            Kelime_cevir("Door[1]OPEN","Tür[1]ÖFFNE");
            Kelime_cevir("Door[2]OPEN","Tür[2]ÖFFNE");
            Kelime_cevir("Door[3]OPEN","Tür[3]ÖFFNE");
        }
        else if (eski_dil == Dil.Almanca && cevrilmek_istenen_dil == Dil.Turkce)
        {
            Kelime_cevir("Neustart", "Yeniden Başlat");
            Kelime_cevir("Beginnen", "Başlat");
            Kelime_cevir("Optionen", "Ayarlar");
            Kelime_cevir("Wähle ein Auto", "Araba Seç");
            Kelime_cevir("Steig in", "Otur");
            Kelime_cevir("Sprache", "Dil");
            Kelime_cevir("Zeit:", "Vakit:");
            Kelime_cevir("Zurück zum Menü", "Menüye Dön");
            Kelime_cevir("Motorstart","kontrol_kontakt");
            Kelime_cevir("Steig ins-aus","kontrol_binme_inme");
            Kelime_cevir("Wischer","kontrol_silecek");
            Kelime_cevir("Scheinwerfer","kontrol_farlar");
            Kelime_cevir("Kamera Modus","kontrol_kamera_mod");
            Kelime_cevir("360 Kamera","kontrol_kamera_izleme");
            Kelime_cevir("Tür[1]ÖFFNE","Kapi[1]AC");
            Kelime_cevir("Tür[2]ÖFFNE","Kapi[2]AC");
            Kelime_cevir("Tür[3]ÖFFNE","Kapi[3]AC");
        }
        else if (eski_dil == Dil.Almanca && cevrilmek_istenen_dil == Dil.Ingilizce)
        {
            Kelime_cevir("Neustart", "Restart");
            Kelime_cevir("Beginnen", "Start");
            Kelime_cevir("Optionen", "Options");
            Kelime_cevir("Wähle ein Auto", "Choose a Car");
            Kelime_cevir("Steig in", "Get in");
            Kelime_cevir("Sprache", "Language");
            Kelime_cevir("Zeit:", "Time:");
            Kelime_cevir("Zurück zum Menü", "Back to Menu");
            Kelime_cevir("Motorstart","Engine Start");
            Kelime_cevir("Steig ins-aus","Get in-out");
            Kelime_cevir("Wischer","Wiper");
            Kelime_cevir("Scheinwerfer","Headlights");
            Kelime_cevir("Kamera Modus","Camera mode");
            Kelime_cevir("360 Kamera","360 Cam");
            Kelime_cevir("Tür[1]ÖFFNE","Door[1]OPEN");
            Kelime_cevir("Tür[2]ÖFFNE","Door[2]OPEN");
            Kelime_cevir("Tür[3]ÖFFNE","Door[3]OPEN");
        }
        // eskidil holds the language the labels were in before this call, and Dil_Guncelle reads
        // it back.
        eskidil = eski_dil;
        dil = cevrilmek_istenen_dil;
        // The HUD's time word comes from the separate word lookup, for example "Time" for
        // Ingilizce.
        hud.zamn = turkceKelime_yabanciDondur("Vakit", cevrilmek_istenen_dil);
    }
    /// <summary>
    /// Re-applies the current language to any labels still in Turkish, such as Text added through
    /// Kelimeleri_Guncelle. Trace with German active: the first call turns German labels to Turkish
    /// and sets eskidil to Almanca. The second call then converts all of them, new ones included,
    /// from Turkish to German. With Turkish active, both calls match no block.
    /// </summary>
    public void Dil_Guncelle()
    {
        Dil_Degistir(dil_oyundili, Dil.Turkce);
        Dil_Degistir(Dil.Turkce, eskidil);
    }
    // Start is called before the first frame update
    void Start()
    {
        // Both handlers pick the language pair from suankidil, not from dil.
        dil_ileri.onClick.AddListener(ileriDil);
        dil_geri.onClick.AddListener(geriDil);
    }
    /// <summary>
    /// Loads the flag sprite from a Resources folder path, using a separate sprite name for each
    /// language.
    /// </summary>
    void bayrakDegistir(Dil dil)
    {
        switch (dil)
        {
            case Dil.Turkce:
                bayrak.sprite = Resources.Load<Sprite>("Resim/TR");
                break;
        
            case Dil.Ingilizce:
                bayrak.sprite = Resources.Load<Sprite>("Resim/ABD");
                break;
            
            case Dil.Almanca:
                bayrak.sprite = Resources.Load<Sprite>("Resim/ALM");
                break;
        }
    }
    public void ileriDil()
    {
        // The upper bound is the last Dil value, Almanca; adding a language means changing this
        // limit.
        if (suankidil < (int)Dil.Almanca)
        {
            suankidil++;
            // Example: from 1, a press gives 2 and converts the labels from Ingilizce to Almanca.
            Dil_Degistir((Dil)(suankidil - 1), (Dil)suankidil);
        }
    }
    /// <summary>
    /// Stops at 0, the first Dil value. From suankidil 2, a press sets it to 1 and converts the
    /// labels from Almanca to Ingilizce.
    /// </summary>
    public void geriDil()
    {
        if (suankidil > 0)
        {
            suankidil -= 1;
            Dil_Degistir((Dil)(suankidil + 1), (Dil)suankidil);
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
