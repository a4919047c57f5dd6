using System;
using System.IO;
using UnityEngine;

/// <summary>Builds the scene that ornek builds and drives it through ornek's own commands.</summary>
public abstract class Sahne_testi
{
    readonly StringWriter cikti = new StringWriter();

    protected Sahne_testi()
    {
        Console.SetOut(cikti);
    }

    protected void Kur(Surum surum = Surum.Windows)
    {
        Sahne_kurucu.Kur(surum);
    }

    /// <summary>Runs the commands (separated by ';') and returns what they printed.</summary>
    protected string Yap(string komutlar)
    {
        cikti.GetStringBuilder().Clear();
        foreach (string komut in komutlar.Split(';')) Komutlar.Calistir(komut);
        return cikti.ToString();
    }

    /// <summary>What was printed since the last command.</summary>
    protected string Son { get { return cikti.ToString(); } }

    /// <summary>The start button pressed after the first frame, as a player would.</summary>
    protected void Baslat(Surum surum = Surum.Windows, string once = "")
    {
        Kur(surum);
        Yap("kare 1;" + once + ";tikla Baslat;kare 1");
    }

    /// <summary>Started, waited for the boarding timer, left the car with F.</summary>
    protected void Yaya()
    {
        Baslat();
        Yap(Arabadan_in);
    }
    protected const string Arabadan_in = "kare 80;bas F;kare 1;birak F;kare 1";

    protected static GameObject N(string ad) { return Sahne.Bul(ad); }
    protected static T B<T>(string ad) { return Sahne.Bul(ad).GetComponent<T>(); }
    protected static Karakter Karakter { get { return B<Karakter>("Karakter"); } }
}
