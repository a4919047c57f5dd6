/*
 * Binds one inventory row to an item. Clicking the row's Button stores that Button and the item in
 * envanter.secili_item and envanter.atilabilir_item. itemiAyarla links the item and the row both
 * ways. Row titles are read and written by index, and an id outside satir_basliklari throws
 * IndexOutOfRangeException.
 */
using UnityEngine;
using UnityEngine.UI;

public class satir_ekleyici : MonoBehaviour
{
    public item item;

    public Envanter envanter;
    
    public Text[] satir_basliklari;

    Button item_secilen;
    
    void Start()
    {
        item_secilen = GetComponent<Button>();
        item_secilen.onClick.AddListener(Tiklayinca);
    }

    public void itemiAyarla(item yeni_item)
    {
        this.item = yeni_item;
        this.item.satir = this;
    }
    void Update()
    {
    }

    void Tiklayinca()
    {
        envanter.secili_item = item_secilen;
        envanter.atilabilir_item = item;

    }

    public string satir_itemleriDondur(int id)
    {
        return satir_basliklari[id].text;
    }
    public void satir_itemleriDegistir(int id, string yeni_satir_item)
    {
        satir_basliklari[id].text = yeni_satir_item;
    }

}
