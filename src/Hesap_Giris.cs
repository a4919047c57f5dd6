/*
 * Wires two UI buttons to coroutines that post the input fields as form data to local PHP
 * endpoints for login and registration. The login reply is searched for text between two marker
 * strings; if that text is "Giris Basarili" the GirisBasarili flag is set, and the extracted text
 * is printed either way. The registration reply is not read.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class Hesap_Giris : MonoBehaviour
{

    public Text kadi_text;
    public Text ksifre_text;
    public InputField kadi_input;
    public InputField ksifre_input;
    public InputField kemal_input;
    public Button Giris_Yap;
    public Button Kayit_Ol;
    public bool GirisBasarili;
    private string kayitURL = "http://localhost/oyun/kayitol.php";
    private string girisURL = "http://localhost/oyun/girisyap.php";

    void Start()
    {
        Giris_Yap.onClick.AddListener(GirisYap);
        Kayit_Ol.onClick.AddListener(KayitOl);
    }

    void GirisYap()
    {
        StartCoroutine(Hesap_Girisi(kadi_input.text, ksifre_input.text));
    }

    void KayitOl()
    {
        StartCoroutine(Hesap_Uyelik_Olustur(kadi_input.text, ksifre_input.text, kemal_input.text));
    }

    void VerileriAl()
    {
    }

    public IEnumerator Hesap_Girisi(string kullanici_adi, string sifre)
    {
        WWWForm form = new WWWForm();
        form.AddField("kadi", kullanici_adi);
        form.AddField("ksifre", sifre);
        WWW www = new WWW(girisURL, form);
        yield return www;
        string gelen_log_mesaji = veriDegeriniAl(www.text, "logmesaji:", "logmesajison:");
        if (gelen_log_mesaji == "Giris Basarili")
        {
            if (!GirisBasarili)
            {
                GirisBasarili = true;
            }

            if (GirisBasarili)
            {

            }
        }
        print(gelen_log_mesaji);
    }

    /// <summary>
    /// Returns the text between the first occurrence of baslar and the first later occurrence of
    /// biter, or an empty string if the input is empty or either marker is missing; e.g. "x
    /// logmesaji:ok logmesajison:" gives "ok".
    /// </summary>
    string veriDegeriniAl(string veri, string baslar, string biter)
    {
        if (string.IsNullOrEmpty(veri) || veri.IndexOf(baslar) < 0)
        {
            return string.Empty;
        }
        string degerAl = veri.Substring(veri.IndexOf(baslar) + baslar.Length);
        if (degerAl.IndexOf(biter) < 0)
        {
            return string.Empty;
        }
        degerAl = degerAl.Remove(degerAl.IndexOf(biter));
        return degerAl;
    }

    void Update()
    {

    }

    private IEnumerator Hesap_Uyelik_Olustur(string kullanici_adi, string sifre, string email)
    {
        WWWForm form = new WWWForm();
        form.AddField("kadi", kullanici_adi);
        form.AddField("ksifre", sifre);
        form.AddField("kemal", email);
        WWW www = new WWW(kayitURL, form);
        yield return www;
    }
}
