// The typed commands of the start: run frames, press keys, click, touch, and print the screen or
// an object, as the editor and the player would.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Turns one typed line into one action on the built scene: the first word picks the case and the
/// words after it are its arguments. Objects are found by name, and whatever a command shows is
/// written to standard output.
/// </summary>
public static class Komutlar
{
    /// <summary>
    /// Invariant culture makes "0.5" parse the same on any machine locale, and Deger prints numbers
    /// the same way.
    /// </summary>
    static readonly CultureInfo kultur = CultureInfo.InvariantCulture;

    static float Sayi(string s) { return float.Parse(s, kultur); }

    /// <summary>
    /// Throws ArgumentException when Sahne.Bul finds nothing; Program's read loop catches it and
    /// prints it as a command error.
    /// </summary>
    static GameObject Nesne(string ad)
    {
        GameObject g = Sahne.Bul(ad);
        if (g == null) throw new ArgumentException("nesne yok: " + ad);
        return g;
    }

    /// <summary>Runs one command line; what it shows goes to standard output.</summary>
    public static void Calistir(string satir)
    {
        // Empty entries are dropped, so "kare   3" still gives two parts; blank lines and lines
        // starting with # do nothing.
        string[] p = satir.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (p.Length == 0 || p[0].StartsWith("#")) return;
        // geri is everything after the first word with its inner spaces kept, and ucuncu is
        // everything after the second word. For example, "yaz kadi ali veli" gives geri "kadi ali
        // veli" and ucuncu "ali veli", so yaz can type text that contains spaces.
        string geri = p.Length > 1 ? satir.Trim().Substring(p[0].Length).Trim() : string.Empty;
        string ucuncu = p.Length > 2 ? geri.Substring(p[1].Length).Trim() : string.Empty;
        // One event object is built per line and shared by dokun, kaldir and surukle; only surukle
        // changes it, by setting delta.
        PointerEventData veri = new PointerEventData();
        switch (p[0])
        {
            case "kare":
                // With no count one frame runs; a zero or negative count runs none.
                int n = p.Length > 1 ? int.Parse(p[1]) : 1;
                for (int i = 0; i < n; i++) Sahne.Kare();
                break;
            // Key names are matched case-insensitively, so "space" finds KeyCode.Space; an unknown
            // name throws and is reported by the loop.
            case "bas": Input.TusBas(Enum.Parse<KeyCode>(p[1], true)); break;
            case "birak": Input.TusBirak(Enum.Parse<KeyCode>(p[1], true)); break;
            case "fare": Input.Fare(Sayi(p[1]), Sayi(p[2])); break;
            case "tikla":
                Button b = Nesne(p[1]).GetComponent<Button>();
                // Reported both when the object has no Button and when Tikla returns false.
                if (b == null || !b.Tikla()) Console.WriteLine("tiklanamadi: " + p[1]);
                break;
            case "dokun":
                if (!EventSystem.Gonder<IPointerDownHandler>(Nesne(p[1]), veri, (h, v) => h.OnPointerDown(v))) Console.WriteLine("dokunulamadi: " + p[1]);
                break;
            // Unlike dokun and surukle, a failed release prints nothing.
            case "kaldir": EventSystem.Gonder<IPointerUpHandler>(Nesne(p[1]), veri, (h, v) => h.OnPointerUp(v)); break;
            case "surukle":
                // A drag moves only sideways: the y of delta stays 0.
                veri.delta = new Vector2(Sayi(p[2]), 0);
                if (!EventSystem.Gonder<IDragHandler>(Nesne(p[1]), veri, (h, v) => h.OnDrag(v))) Console.WriteLine("suruklenemedi: " + p[1]);
                break;
            // The rest of the line, spaces included, waits for GUI to pick it up as a click.
            case "gui": GUI.BekleyenTik = geri; break;
            case "yaz": Nesne(p[1]).GetComponent<InputField>().text = ucuncu; break;
            case "mesaj": Nesne(p[1]).SendMessage(p[2]); break;
            // tasi and dondur need three numbers; with fewer, indexing p throws and the loop
            // reports the error.
            case "tasi": Nesne(p[1]).transform.position = new Vector3(Sayi(p[2]), Sayi(p[3]), Sayi(p[4])); break;
            case "dondur": Nesne(p[1]).transform.eulerAngles = new Vector3(Sayi(p[2]), Sayi(p[3]), Sayi(p[4])); break;
            case "ekran": Ekran(); break;
            case "incele": Incele(Nesne(p[1])); break;
            default: Console.WriteLine("bilinmeyen komut: " + p[0]); break;
        }
    }

    static void Ekran()
    {
        // Only objects active in the hierarchy are listed, so content under an inactive parent is
        // left out.
        GameObject[] aktifler = Sahne.TumNesneler().Where(g => g.activeInHierarchy).ToArray();
        Console.WriteLine("Kameralar: " + string.Join(", ", aktifler.SelectMany(g => g.GetComponents<Camera>()).Where(c => c.enabled).Select(c => c.name)));
        foreach (GameObject g in aktifler)
        {
            foreach (Text t in g.GetComponents<Text>().Where(t => t.enabled)) Console.WriteLine("  " + g.name + ": " + t.text);
            foreach (Image i in g.GetComponents<Image>().Where(i => i.enabled && i.sprite != null)) Console.WriteLine("  " + g.name + ": [" + i.sprite.name + "]");
        }
        // Newlines become " | " so that each GUI entry stays on one output line.
        foreach (string c in GUI.Cizilenler) Console.WriteLine("  GUI " + c.Replace("\n", " | "));
        // The banner line is printed only when some object carries admobreklam and its bannerView
        // has been set.
        admobreklam reklam = Sahne.TumNesneler().Select(g => g.GetComponent<admobreklam>()).FirstOrDefault(r => r != null);
        if (reklam != null && reklam.bannerView != null)
            Console.WriteLine("Banner: " + (reklam.bannerView.Gorunur ? "gorunuyor" : "gizli") + ", tam ekran reklam: " + reklam.interstitial.GosterilmeSayisi + " kez");
        Console.WriteLine("FPS siniri: " + Application.targetFrameRate);
    }

    static void Incele(GameObject g)
    {
        Console.WriteLine(g.name + (g.activeSelf ? " (aktif)" : " (pasif)") + " konum " + g.transform.position + " aci " + g.transform.eulerAngles);
        // The first component is skipped; the line above already gave the position and angle.
        foreach (Component c in g.GetComponents<Component>().Skip(1))
        {
            Console.WriteLine("  " + c.GetType().Name + (c is Behaviour b && !b.enabled ? " (kapali)" : string.Empty));
            // Only public instance fields are listed, not properties or private fields.
            foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                Console.WriteLine("    " + f.Name + " = " + Deger(f.GetValue(c)));
        }
    }

    static string Deger(object o)
    {
        // A destroyed Unity object equals null through Unity's == overload without being a C#
        // null, so both cases print "null".
        if (o == null || (o is UnityEngine.Object n && n == null)) return "null";
        if (o is UnityEngine.Object u) return u.name;
        if (o is string s) return "\"" + s + "\"";
        // Strings are handled before IEnumerable because a string would otherwise print as a list
        // of characters. Lists recurse, so nested lists print nested brackets.
        if (o is IEnumerable liste) return "[" + string.Join(", ", liste.Cast<object>().Select(Deger)) + "]";
        return Convert.ToString(o, kultur);
    }
}
