// Stand-in for the game's account server: the pages kayitol.php (kadi, ksifre, kemal) and
// girisyap.php (kadi, ksifre) that Hesap_Giris posts its forms to. Accounts are kept in memory;
// every answer is a message between "logmesaji:" and "logmesajison:".
using System;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

public static class Oyun_sunucu
{
    public const string Adres = "http://localhost:80/oyun/";
    public static readonly ConcurrentDictionary<string, string> Hesaplar = new ConcurrentDictionary<string, string>();

    public static void Main(string[] args)
    {
        Baslat(args.Length > 0 ? args[0] : Adres);
        Console.WriteLine("Hesap sunucusu dinliyor: " + (args.Length > 0 ? args[0] : Adres));
        Thread.Sleep(Timeout.Infinite);
    }

    /// <summary>Starts listening on the prefix; Stop the listener to end it.</summary>
    public static HttpListener Baslat(string onek = Adres)
    {
        HttpListener dinleyici = new HttpListener();
        dinleyici.Prefixes.Add(onek);
        dinleyici.Start();
        new Thread(() =>
        {
            while (dinleyici.IsListening)
            {
                try { Yanitla(dinleyici.GetContext()); }
                catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException) { }
            }
        }) { IsBackground = true }.Start();
        return dinleyici;
    }

    static void Yanitla(HttpListenerContext baglam)
    {
        NameValueCollection form;
        using (StreamReader okuyucu = new StreamReader(baglam.Request.InputStream, Encoding.UTF8))
            form = HttpUtility.ParseQueryString(okuyucu.ReadToEnd());
        string sayfa = Path.GetFileName(baglam.Request.Url.AbsolutePath);
        string mesaj = sayfa == "kayitol.php" ? KayitOl(form["kadi"], form["ksifre"], form["kemal"])
            : sayfa == "girisyap.php" ? GirisYap(form["kadi"], form["ksifre"])
            : "Sayfa bulunamadi";
        byte[] yanit = Encoding.UTF8.GetBytes("logmesaji:" + mesaj + "logmesajison:");
        baglam.Response.ContentType = "text/plain; charset=utf-8";
        baglam.Response.OutputStream.Write(yanit, 0, yanit.Length);
        baglam.Response.Close();
    }

    static string KayitOl(string kadi, string ksifre, string kemal)
    {
        if (string.IsNullOrEmpty(kadi) || string.IsNullOrEmpty(ksifre) || string.IsNullOrEmpty(kemal))
            return "Bos alan birakmayin";
        return Hesaplar.TryAdd(kadi, ksifre) ? "Kayit Basarili" : "Bu kullanici adi alinmis";
    }

    static string GirisYap(string kadi, string ksifre)
    {
        if (string.IsNullOrEmpty(kadi) || string.IsNullOrEmpty(ksifre))
            return "Bos alan birakmayin";
        return Hesaplar.TryGetValue(kadi, out string sifre) && sifre == ksifre ? "Giris Basarili" : "Kullanici adi veya sifre yanlis";
    }
}
