/*
 * Represents a pickable game item with a name, type, quantity, unit price and weight, and
 * registers itself in the game manager's item list on Start.
 */
using UnityEngine;

public class item : MonoBehaviour
{
	public string item_adi;
	public item_tipi item_tipi;
	public bool ticari_itemmi;
	public int item_miktar;
	public int item_birimfiyat;
	public int item_agirlik;
	public satir_ekleyici satir;

	public Oyun_yoneticisi oyun_yoneticisi;

	// Use this for initialization
	void Start()
	{
		oyun_yoneticisi.Oyun_itemleri.Add(this);
	}

	/// <summary>
	/// Hands this item to the inventory's item_Al_Onay.
	/// </summary>
	public void itemiAl(Envanter envanter, Karakter itemi_alan)
	{
		Debug.Log("Alma Girisimi");
		envanter.item_Al_Onay(this);
		Debug.Log("item alinabilir");
	}


	// Update is called once per frame
	void Update()
	{
	}
}
