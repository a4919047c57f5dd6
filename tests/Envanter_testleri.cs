/*
 * Exercises the inventory on foot. Each test first calls Yaya to start the game and leave the car.
 * Al then moves the character next to an item and taps G for one frame. The tests cover picking
 * up, stacking into an existing row, the carry limit, dropping from a clicked row and toggling the
 * inventory screen, reading state through the Envanter component on the Oyun object.
 */
using UnityEngine;
using Xunit;

public class Envanter_testleri : Sahne_testi
{
    Envanter Envanter { get { return B<Envanter>("Oyun"); } }

    /// <summary>On foot, G pressed beside the point (x, z).</summary>
    string Al(float x, float z)
    {
        // Returns what was printed during the press and release, which callers search for pickup
        // messages such as "item alindi".
        return Yap($"tasi Karakter {x} 0 {z};bas G;kare 1;birak G;kare 1");
    }

    [Fact]
    public void G_yakindaki_itemi_alir_karakteri_izler_satirda_gosterir()
    {
        Yaya();
        Assert.Contains("item alindi", Al(5, -5.5f));
        Assert.False(N("item_Elma_1").activeSelf);
        Yap("tasi Karakter 50 0 50");
        // The picked item stays hidden but follows the character, keeping a +0.5 offset on z: with
        // the character at (50, 0, 50) the item sits at (50, 0, 50.5).
        Assert.Equal(new Vector3(50, 0, 50.5f), N("item_Elma_1").transform.position);
        Assert.Equal(5, Envanter.envanter_tasinanagirlik);
        satir_ekleyici satir = B<item>("item_Elma_1").satir;
        Assert.Equal(new[] { "[yiyecek|Elma]", "3", "2" }, new[] { satir.satir_itemleriDondur(0), satir.satir_itemleriDondur(1), satir.satir_itemleriDondur(2) });
    }

    [Fact]
    public void Ayni_isimli_item_ilk_satira_eklenir_alinan_yok_edilir_satir_tekrarlanmaz()
    {
        Yaya();
        Al(5, -5.5f);
        // A second apple, picked up at z -8.5, merges into the first row. Quantity reaches 5 and
        // carried weight goes from 5 to 10. The second object is destroyed and leaves
        // Oyun_itemleri.
        Assert.Contains("item arttirildi", Al(5, -8.5f));
        Assert.Null(N("item_Elma_2"));
        Assert.Equal(5, B<item>("item_Elma_1").item_miktar);
        Assert.Equal("5", B<item>("item_Elma_1").satir.satir_itemleriDondur(1));
        Assert.Single(Envanter.satirlar);
        Assert.Equal(10, Envanter.envanter_tasinanagirlik);
        Assert.Equal(new[] { "item_Elma_1", "item_Kasa" }, B<Oyun_yoneticisi>("Oyun").Oyun_itemleri.ConvertAll(i => i.name));
    }

    [Fact]
    public void Kalan_kapasiteden_agir_item_yerinde_kalir()
    {
        Yaya();
        // The crate near (8, -5.5) is heavier than the remaining capacity, so it stays active and
        // nothing is added.
        Al(8, -5.5f);
        Assert.True(N("item_Kasa").activeSelf);
        Assert.Empty(Envanter.envanter_itemleri);
        Assert.Equal(0, Envanter.envanter_tasinanagirlik);
    }

    [Fact]
    public void Satira_tiklayip_At_yigini_dunyaya_birakir_satiri_ve_agirligi_kaldirir_ikinci_At_birsey_yapmaz()
    {
        Yaya();
        Al(5, -5.5f);
        Al(5, -8.5f);
        Yap("mesaj Karakter Envanter_AcKapat;kare 1;tikla Satir_sablonu(Clone)");
        Assert.Same(B<item>("item_Elma_1"), Envanter.atilabilir_item);
        // Dropping releases the whole stack: the weight of both apples is removed, giving 0, and
        // the cloned row is destroyed. The second click finds nothing selected and changes
        // nothing.
        Yap("tikla Itemi_at;kare 1");
        Assert.True(N("item_Elma_1").activeSelf);
        Assert.Null(N("item_Elma_1").transform.parent);
        Assert.Null(N("Satir_sablonu(Clone)"));
        Assert.Empty(Envanter.satirlar);
        Assert.Equal(0, Envanter.envanter_tasinanagirlik);
        Yap("tikla Itemi_at;kare 1");
        Assert.Equal(0, Envanter.envanter_tasinanagirlik);
    }

    [Fact]
    public void Envanter_AcKapat_ekrani_gosterip_gizler()
    {
        Yaya();
        Yap("mesaj Karakter Envanter_AcKapat;kare 1");
        Assert.True(Envanter.acikMi());
        Yap("mesaj Karakter Envanter_AcKapat;kare 1");
        Assert.False(Envanter.acikMi());
    }
}
