// The start: `dotnet run --project ornek -- windows` (or android) builds the scene, then reads one
// command a line from standard input until it ends.
using System;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
        Surum surum = args.Length > 0 && args[0].ToLower() == "android" ? Surum.Android : Surum.Windows;
        Sahne_kurucu.Kur(surum);
        Console.WriteLine("Sahne kuruldu (" + surum + "). Komutlar: kare N, bas/birak TUS, fare DX DY, tikla/dokun/kaldir AD, surukle AD DX, gui METIN, yaz AD METIN, mesaj AD METOT, tasi/dondur AD x y z, ekran, incele AD");
        string satir;
        while ((satir = Console.ReadLine()) != null)
        {
            try { Komutlar.Calistir(satir); }
            catch (Exception e) { Console.WriteLine("komut hatasi: " + e.Message); }
        }
    }
}
