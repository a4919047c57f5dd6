/*
 * Keeps a weight-limited list of picked-up items and shows each one as a row cloned from a
 * template UI row. Picking up either adds a new entry, hiding the item under shp and adding a row,
 * or, when an entry with the same item_adi is already held, merges its amount and weight into that
 * entry and destroys the picked-up object. Dropping atilabilir_item puts it back in the world,
 * removes its row and gives back its weight. Rows are stacked downward from the template using
 * suankisatir as a running position, which Start seeds before building rows for items already in
 * the list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Envanter : MonoBehaviour
{
    public Karakter shp;
    public int envanter_tasinanagirlik;
    public int envanter_tasinabilenagirlik=100;
    public GameObject envanter_ekrani;
    Oyun_yoneticisi oyun_yoneticisi;
    public int toplam_item_sayisi;
    public List<item> envanter_itemleri=new List<item>();
    string itemler;
    public Button secili_item;
    public Button Buton_itemiAt;
    float sayi;
    public item atilabilir_item;
    public GameObject satir;
    public List<GameObject> satirlar=new List<GameObject>();
    public int suankisatir_no;
    public Vector3 suankisatir=new Vector3(0,0,0);


    /// <summary>
    /// Linear search by item_adi that logs the requested name on every pass and returns a new item
    /// instead of null when nothing matches.
    /// </summary>
    public item ismeGoreItemBul(string item_adi)
    {
        for (int a = 0; a < envanter_itemleri.Count; a++)
        {
            Debug.Log(item_adi);
            if (envanter_itemleri[a].item_adi == item_adi) {
                return envanter_itemleri[a];
            }
        }
        return new item();
    }

     public bool acikMi()
    {
        return envanter_ekrani.activeSelf; 
    }
    public bool envanter_tasiyabilirmi(item alinan_item)
    {
        // With a capacity of 100 and 70 carried, an item of weight 30 fits and one of weight 31
        // does not.
        return alinan_item.item_agirlik <= (envanter_tasinabilenagirlik-envanter_tasinanagirlik);
    }
    public bool envanter_itemVarmi(item alinan_item)
    {
         
         foreach (item itm in envanter_itemleri)
        {
            if (alinan_item.item_adi==itm.item_adi)
            {
                return true;
            }
        }
        return false;

    }
    /// <summary>
    /// Start wires this to Buton_itemiAt, and it does nothing unless atilabilir_item has been set
    /// beforehand.
    /// </summary>
    public void item_At_Onay()
    {
        if (atilabilir_item!=null)
        {
            atilabilir_item.gameObject.SetActive(true);
            atilabilir_item.transform.SetParent(null);
            envanter_itemleri.Remove(atilabilir_item);
            envanter_tasinanagirlik -= atilabilir_item.item_agirlik;
            satirlar.Remove(atilabilir_item.satir.gameObject);
            suankisatir=new Vector3(0,0,0);
            Destroy(atilabilir_item.satir.gameObject);
            atilabilir_item = null;
        }
    }
    /// <summary>
    /// Once the incoming item's amount and weight are added to the held entry, its own amount
    /// becomes zero and column 1 of the held entry's row shows the new total.
    /// </summary>
    public void itemUzerineEkle(item eklenecek_item)
    {
        foreach (item itm in envanter_itemleri)
        {
            if (eklenecek_item.item_adi==itm.item_adi)
            {
                itm.item_miktar+=eklenecek_item.item_miktar;
                itm.item_agirlik+=eklenecek_item.item_agirlik;
                eklenecek_item.item_miktar-=eklenecek_item.item_miktar;
                itm.satir.satir_basliklari[1].text=itm.item_miktar.ToString();
            }
        }
    }
    public void item_Al_Onay(item alinan_item)
    {
        // The weight is added before the branch, so it counts for both a new entry and a merge.
        if (envanter_tasiyabilirmi(alinan_item))
        {
            envanter_tasinanagirlik += alinan_item.item_agirlik;
            if (!envanter_itemVarmi(alinan_item))
            {

                envanter_itemleri.Add(alinan_item);
                alinan_item.gameObject.SetActive(false);
                alinan_item.transform.SetParent(shp.transform);
                Debug.Log("item alindi");
                satirEkle(alinan_item);
            }
            else if (envanter_itemVarmi(alinan_item))
            {
                itemUzerineEkle(alinan_item);
                // The merged object is taken out of the game manager's Oyun_itemleri list before
                // it is destroyed.
                oyun_yoneticisi.Oyun_itemleri.Remove(alinan_item);
                Destroy(alinan_item.gameObject);
                
                Debug.Log("item arttirildi");
            }
            toplam_item_sayisi=envanter_itemleri.Count;
            // Sets the row step multiplier back to 2 after every accepted pickup.
            suankisatir_no=2;
            
            
        }
    }
    /// <summary>
    /// Each new row is placed 16 times suankisatir_no below the previous suankisatir y. With a
    /// multiplier of 2 and a template at y 0, the seeded y of -8 puts the first row at -40 and the
    /// next at -72.
    /// </summary>
    public void satirEkle(item item)
    {


            GameObject yeni_satir = Instantiate(satir,new Vector3(satir.transform.localPosition.x,suankisatir.y,satir.transform.localPosition.z),
            Quaternion.identity);
            yeni_satir.transform.SetParent(satir.transform.parent.transform);
            suankisatir=new Vector3(satir.transform.localPosition.x,suankisatir.y-16*suankisatir_no,satir.transform.localPosition.z);
            yeni_satir.transform.localPosition=suankisatir;
            yeni_satir.transform.localScale=satir.transform.localScale;
            yeni_satir.GetComponent<satir_ekleyici>().itemiAyarla(item);
            // Column 0 shows the type and name in brackets, column 1 the amount and column 2 the
            // unit price.
            yeni_satir.GetComponent<satir_ekleyici>().satir_itemleriDegistir(0,"["+item.item_tipi+"|"+item.item_adi+"]");
            yeni_satir.GetComponent<satir_ekleyici>().satir_itemleriDegistir(1,item.item_miktar.ToString());
            yeni_satir.GetComponent<satir_ekleyici>().satir_itemleriDegistir(2,item.item_birimfiyat.ToString());
            
            satirlar.Add(yeni_satir);

    }
    public bool envanter_Sorgu_itemVarmi(item sorgulanacak_item)
    {
         
         foreach (item itm in envanter_itemleri)
        {
            if (sorgulanacak_item.item_adi==itm.item_adi)
            {
                return true;
            }
        }
        return false;

    }

 
     /// <summary>
     /// Appends one row per held item to satirlar, and Start calls it once to show any items
     /// already in the list.
     /// </summary>
     public void envanter_guncelle() { 
         foreach (item itm in envanter_itemleri)
        {
            satirEkle(itm);
        }
       
     
    }
    // Start is called before the first frame update
    void Start()
    {
        suankisatir_no=2;
        // Seeds the layout 8 units below the template, and oyun_yoneticisi is read from this same
        // GameObject.
        suankisatir=new Vector3(satir.transform.localPosition.x,satir.transform.localPosition.y-8,satir.transform.localPosition.z);
        oyun_yoneticisi=GetComponent<Oyun_yoneticisi>();
        Buton_itemiAt.onClick.AddListener(item_At_Onay);
        envanter_guncelle();
       
    }

    // Update is called once per frame
    void Update()
    {
    }

}
