/*
 * Drives the in-game heads-up display. Each frame it shows the clock and money, scales skybox
 * exposure with the hour and switches street lamps; once the game has started it also turns
 * on-screen Android button state into vehicle and character actions. KontrolleriOnayla and
 * SatirNesneleriOnayla register and create named buttons in android_Kontroller.
 * KontrolleriGuncelle later looks those buttons up by the same name strings, so both sides must
 * agree. Single-press buttons are consumed by resetting their tusbasili flag after they act, and
 * the h_ methods show or hide the menu panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Hud : MonoBehaviour
{
	public Menu_Menu menu;
	public Oyun_yoneticisi oyun_yoneticisi;
	public Text zaman;
	public float exposure;

	public pointerDown kontrol_ileri, kontrol_geri;
	public pointerDown karakter_ileri, karakter_geri, karakter_sag, karakter_sol;

	public bool oyunbasladimi;

	public Android_Kontroller android_Kontroller;
	public satir_resimlinesne Android_coklu_kontrol_birimi, AracKapi_coklu_kontrol_birimi;
	public GameObject arac_kontrolleri, karakter_kontrolleri;

	/// <summary>
	/// dbasinc is the drive input returned for the "Vertical" axis and is set each frame to
	/// pozitif_d_basinc, its negative, or 0; ybasinc is returned for "Horizontal".
	/// </summary>
	public float dbasinc, ybasinc;
	public float ilk_hassasiyet;

	public Android_coklu_kontrol_birimi android_coklu_kontrol_Ozellikbutonu,
		android_coklu_kontrol_Kapibutonu;

	public Text tPara;
	public Button yenidenBaslat,
		buton_MenuyeDon;

	//geçici değişkenler
	short saat;
	short dakika;
	/// <summary>
	/// Holds the last mirrored hour computed by saat_tersi, which is 24 minus the hour.
	/// </summary>
	public float azalan__saat;
	public float hassasiyet = 0.4f;
	public float pozitif_d_basinc;
	/// <summary>
	/// Text placed before the bracketed clock: hour 14 and minute 5 show zamn followed by "[14 :
	/// 5]", with minutes not zero-padded.
	/// </summary>
	public string zamn = string.Empty;
	/// <summary>
	/// Mirror of pozitif_d_basinc, refreshed in Update just before KontrolleriGuncelle reads it.
	/// </summary>
	float negatif_d_basinc;
	//
	public List<GameObject> araca_ozel_butonlar = new List<GameObject>();

	/// <summary>
	/// Creates the shared Android buttons, then door buttons by vehicle type: one for a minibus,
	/// three for a bus, named like "Kapi[2]AC". Other vehicle types get no door buttons. These
	/// names must match the strings KontrolleriGuncelle queries.
	/// </summary>
	public void SatirNesneleriOnayla(Arac arac)
	{
		Android_coklu_kontrol_birimi.Olustur_Nesne("kontrol_kontakt", false, true);
		Android_coklu_kontrol_birimi.Olustur_Nesne("kontrol_binme_inme", false, true);
		Android_coklu_kontrol_birimi.Olustur_Nesne("kontrol_silecek", true, true);
		Android_coklu_kontrol_birimi.Olustur_Nesne("kontrol_farlar", false, true);
		Android_coklu_kontrol_birimi.Olustur_Nesne("kontrol_kamera_mod", false, true);
		Android_coklu_kontrol_birimi.Olustur_Nesne("kontrol_kamera_izleme", false, true);

		if (arac.Arac_Tipi == AracTipi.Minibus)
		{
			AracKapi_coklu_kontrol_birimi.Olustur_Nesne("Kapi[" + 1 + "]AC", true, true);

			// Looks the new door button up by the same name it was created under.
			araca_ozel_butonlar.Add(android_Kontroller.Kontrol_Bul("Kapi[" + 1 + "]AC").gameObject);
		}
		else if (arac.Arac_Tipi == AracTipi.Otobus)
		{
			AracKapi_coklu_kontrol_birimi.Olustur_Nesne("Kapi[" + 1 + "]AC", true, true);
			AracKapi_coklu_kontrol_birimi.Olustur_Nesne("Kapi[" + 2 + "]AC", true, true);
			AracKapi_coklu_kontrol_birimi.Olustur_Nesne("Kapi[" + 3 + "]AC", true, true);

			araca_ozel_butonlar.Add(android_Kontroller.Kontrol_Bul("Kapi[" + 1 + "]AC").gameObject);
			araca_ozel_butonlar.Add(android_Kontroller.Kontrol_Bul("Kapi[" + 2 + "]AC").gameObject);
			araca_ozel_butonlar.Add(android_Kontroller.Kontrol_Bul("Kapi[" + 3 + "]AC").gameObject);
		}
	}

	/// <summary>
	/// Finds the drive and walking buttons by scene object name and registers each under that name.
	/// GameObject.Find returns only active objects, so these objects must be active when this runs.
	/// This must also run before KontrolleriGuncelle reads kontrol_ileri and kontrol_geri.
	/// </summary>
	public void KontrolleriOnayla()
	{
		kontrol_ileri = GameObject.Find("kontrol_ileri").GetComponent<pointerDown>();
		kontrol_geri = GameObject.Find("kontrol_geri").GetComponent<pointerDown>();


		android_Kontroller.Kontrol_Ekle(kontrol_ileri, kontrol_ileri.name);
		android_Kontroller.Kontrol_Ekle(kontrol_geri, kontrol_geri.name);

		karakter_ileri = GameObject.Find("karakter_ileri").GetComponent<pointerDown>();
		karakter_geri = GameObject.Find("karakter_geri").GetComponent<pointerDown>();
		karakter_sag = GameObject.Find("karakter_sag").GetComponent<pointerDown>();
		karakter_sol = GameObject.Find("karakter_sol").GetComponent<pointerDown>();

		android_Kontroller.Kontrol_Ekle(karakter_ileri, karakter_ileri.name);
		android_Kontroller.Kontrol_Ekle(karakter_geri, karakter_geri.name);
		android_Kontroller.Kontrol_Ekle(karakter_sag, karakter_sag.name);
		android_Kontroller.Kontrol_Ekle(karakter_sol, karakter_sol.name);
	}

	void kontrolac_AracKontrolleri(bool acikmi)
	{
		arac_kontrolleri.SetActive(acikmi);
	}

	void kontrolac_KarakterKontrolleri(bool acikmi)
	{
		karakter_kontrolleri.SetActive(acikmi);
	}

	/// <summary>
	/// Shows or hides the walking and driving button groups independently.
	/// </summary>
	public void kontrolac_TumKontroller(bool karakter_kont_acikmi, bool arac_kont_acikmi)
	{
		kontrolac_KarakterKontrolleri(karakter_kont_acikmi);
		kontrolac_AracKontrolleri(arac_kont_acikmi);
	}

	/// <summary>
	/// Axis reader for the vehicle: "Vertical" gives dbasinc, "Horizontal" gives ybasinc and any
	/// other name gives 0.
	/// </summary>
	public float BasinciAl(string Axis)
	{
		switch (Axis)
		{
			case "Vertical":return dbasinc;
			case "Horizontal":return ybasinc;
			default:return 0;
		}
	}

	/// <summary>
	/// Acts only on the Android build. While driving, forward takes priority over reverse. One-shot
	/// buttons act and then clear tusbasili, so a single press fires once.
	/// </summary>
	void KontrolleriGuncelle()
	{
		if (oyun_yoneticisi.secili_karakter.oyun_yoneticisi.Menu.surum == Surum.Android)
		{
			if (oyun_yoneticisi.secili_karakter.Arac_kullaniyormu)
			{
				if (kontrol_ileri.buton_basilimi)
				{
					dbasinc = pozitif_d_basinc;
					oyun_yoneticisi.secili_karakter.Kullanilan_Arac.Gaz();
				}
				else if (kontrol_geri.buton_basilimi)
				{
					dbasinc = negatif_d_basinc;
					oyun_yoneticisi.secili_karakter.Kullanilan_Arac.Geri();
				}
				else if (!kontrol_ileri.buton_basilimi || !kontrol_geri.buton_basilimi)
				{
					dbasinc = 0;
				}

				// On a bus the else-if chain opens at most one door per frame; a second pressed
				// door is handled on a later frame.
				if (oyun_yoneticisi.secili_karakter.Kullanilan_Arac.Arac_Tipi == AracTipi.Minibus)
				{
					if(android_Kontroller.Kontrol_Bul("Kapi[" + 1 + "]AC").tusbasili == true)
					{
						oyun_yoneticisi.secili_karakter.Kullanilan_Arac.GetComponent<Minibus_Kapi_Yoneticisi>().KapilariAc();
	
						android_Kontroller.Kontrol_Bul("Kapi[" + 1 + "]AC").tusbasili = false;
					}
				}
				else if (oyun_yoneticisi.secili_karakter.Kullanilan_Arac.Arac_Tipi == AracTipi.Otobus)
				{
					if(android_Kontroller.Kontrol_Bul("Kapi[" + 1 + "]AC").tusbasili == true)
					{
						oyun_yoneticisi.secili_karakter.Kullanilan_Arac.GetComponent<Otobus_Kapi_Yoneticisi>().KapilariAc(oyun_yoneticisi.secili_karakter,1);
						android_Kontroller.Kontrol_Bul("Kapi[" + 1 + "]AC").tusbasili = false;
					}
					else if (android_Kontroller.Kontrol_Bul("Kapi[" + 2 + "]AC").tusbasili == true)
					{
						oyun_yoneticisi.secili_karakter.Kullanilan_Arac.GetComponent<Otobus_Kapi_Yoneticisi>().KapilariAc(oyun_yoneticisi.secili_karakter, 2);
						android_Kontroller.Kontrol_Bul("Kapi[" + 2 + "]AC").tusbasili = false;
					}
					else if (android_Kontroller.Kontrol_Bul("Kapi[" + 3 + "]AC").tusbasili == true)
					{
						oyun_yoneticisi.secili_karakter.Kullanilan_Arac.GetComponent<Otobus_Kapi_Yoneticisi>().KapilariAc(oyun_yoneticisi.secili_karakter, 3);
						android_Kontroller.Kontrol_Bul("Kapi[" + 3 + "]AC").tusbasili = false;
					}
				}

				if (android_Kontroller.Kontrol_Bul("kontrol_silecek").buton_basilimi)
				{
					oyun_yoneticisi.secili_karakter.Kullanilan_Arac.Silecek_Ac_Kapat();
					android_Kontroller.Kontrol_Bul("kontrol_silecek").tusbasili = false;
				}

				if (android_Kontroller.Kontrol_Bul("kontrol_farlar").buton_basilimi)
				{
					oyun_yoneticisi.secili_karakter.Kullanilan_Arac.FarAc_Kapat();
					android_Kontroller.Kontrol_Bul("kontrol_farlar").tusbasili = false;
				}

				if (android_Kontroller.Kontrol_Bul("kontrol_kontakt").buton_basilimi)
				{
					oyun_yoneticisi.secili_karakter.Kullanilan_Arac.arac_Kontakt();
					android_Kontroller.Kontrol_Bul("kontrol_kontakt").tusbasili = false;
				}
			}

			if (android_Kontroller.Kontrol_Bul("kontrol_kamera_mod").buton_basilimi)
			{
				oyun_yoneticisi.secili_karakter.Kamera_Degistir();
				android_Kontroller.Kontrol_Bul("kontrol_kamera_mod").tusbasili = false;
			}

			if (android_Kontroller.Kontrol_Bul("kontrol_kamera_izleme").buton_basilimi)
			{
				oyun_yoneticisi.secili_karakter.Kamera_izleme();
				android_Kontroller.Kontrol_Bul("kontrol_kamera_izleme").tusbasili = false;
			}

			// Enter/exit toggles on the current driving state. Walking input is skipped in the
			// frame this button is handled.
			if (android_Kontroller.Kontrol_Bul("kontrol_binme_inme").buton_basilimi)
			{
				if (oyun_yoneticisi.secili_karakter.Arac_kullaniyormu)
				{
					oyun_yoneticisi.secili_karakter.Arac_In();
				}
				else if (!oyun_yoneticisi.secili_karakter.Arac_kullaniyormu)
				{
					oyun_yoneticisi.secili_karakter.Arac_Bin();
				}
				android_Kontroller.Kontrol_Bul("kontrol_binme_inme").tusbasili = false;
			}
			else if (oyun_yoneticisi.secili_karakter.arac_kullaniyormu == false)
			{
				// With no walk button held, the character idles.
				if (!android_Kontroller.Kontrol_Bul("karakter_ileri").tusbasili &&
				    !android_Kontroller.Kontrol_Bul("karakter_geri").tusbasili &&
				    !android_Kontroller.Kontrol_Bul("karakter_sag").tusbasili &&
				    !android_Kontroller.Kontrol_Bul("karakter_sol").tusbasili)
				{
					oyun_yoneticisi.secili_karakter.hareket_bekle();
				}

				// Forward and back both call hareket_ileri and differ only in facing: 0 for
				// forward, 180 for back.
				if (android_Kontroller.Kontrol_Bul("karakter_ileri").tusbasili)
				{
					oyun_yoneticisi.secili_karakter.hareket_ileri();
					oyun_yoneticisi.secili_karakter.karakter_donus = 0;
				}
				else if (android_Kontroller.Kontrol_Bul("karakter_geri").tusbasili)
				{
					oyun_yoneticisi.secili_karakter.hareket_ileri();
					oyun_yoneticisi.secili_karakter.karakter_donus = 180;
				}

				// The left/right pair runs after forward/back and overwrites karakter_donus, so
				// forward plus right ends facing 90.
				if (android_Kontroller.Kontrol_Bul("karakter_sag").tusbasili)
				{
					oyun_yoneticisi.secili_karakter.hareket_ileri();
					oyun_yoneticisi.secili_karakter.karakter_donus = 90;
				}
				else if (android_Kontroller.Kontrol_Bul("karakter_sol").tusbasili)
				{
					oyun_yoneticisi.secili_karakter.hareket_ileri();
					oyun_yoneticisi.secili_karakter.karakter_donus = -90;
				}
			}
		}
	}

	/// <summary>
	/// On Android the touch controls follow acikmi; on Windows they are always hidden.
	/// </summary>
	public void Mod(bool acikmi)
	{
		switch (menu.surum)
		{
			case Surum.Android:
				if (acikmi)
				{
					android_Kontroller.gameObject.SetActive(true);
				}
				else
				{
					android_Kontroller.gameObject.SetActive(false);
				}
				break;
			case Surum.Windows:
				android_Kontroller.gameObject.SetActive(false);
				break;
		}
	}

	public void h_Oyun_Baslat()
	{
		menu.gameObject.SetActive(false);
	}

	public void h_Oyun_Duraklat()
	{
		menu.gameObject.SetActive(true);
	}

	public void h_Oyun_DevamEt()
	{
		menu.gameObject.SetActive(false);
	}

	/// <summary>
	/// Shows the menu, has it restart, then hides it again so play resumes without the menu
	/// visible.
	/// </summary>
	void h_y_yenidenBaslat()
	{
		menu.gameObject.SetActive(true);
		menu.y_yenidenBaslat();
		menu.gameObject.SetActive(false);
	}

	public void h_Oyun_MenuyeDon()
	{
		menu.gameObject.SetActive(true);
		menu.Oyun_MenuyeDon();
	}

	/// <summary>
	/// Formats the selected character's money through its paraGoster and writes the result to
	/// tPara.
	/// </summary>
	public void tPara_Guncelle()
	{
		int paraMiktari = oyun_yoneticisi.secili_karakter.para;
		string paraGosterilecekVersiyon = oyun_yoneticisi.secili_karakter.paraGoster(paraMiktari);
		tPara.text = paraGosterilecekVersiyon;
	}

	// Use this for initialization
	void Start()
	{
		yenidenBaslat.onClick.AddListener(h_y_yenidenBaslat);
		buton_MenuyeDon.onClick.AddListener(h_Oyun_MenuyeDon);

		tPara_Guncelle();

		// The clock is read only when the game manager has a time source; otherwise saat and
		// dakika keep their current values.
		if (oyun_yoneticisi.zaman != null)
		{
			saat = (short)oyun_yoneticisi.zaman.Get_fCurrentHour;
			dakika = (short)oyun_yoneticisi.zaman.Get_fCurrentMinute;
		}
	}

	/// <summary>
	/// Mirrors afternoon hours around noon as 24 minus the hour, so 18 gives 6.
	/// </summary>
	float saat_tersi()
	{
		azalan__saat = 12 - (saat - 12);
		return azalan__saat;
	}

	// Update is called once per frame
	void Update()
	{
		if (oyun_yoneticisi.zaman != null)
		{
			saat = (short)oyun_yoneticisi.zaman.Get_fCurrentHour;
			dakika = (short)oyun_yoneticisi.zaman.Get_fCurrentMinute;
			zaman.text = zamn + "[" + saat + " : " + dakika + "]";
		}
		tPara_Guncelle();

		// exposure keeps the skybox value from before this frame's change.
		exposure = RenderSettings.skybox.GetFloat("_Exposure");
		// Exposure rises by 0.118 per hour until noon and falls symmetrically after it. Hour 6 and
		// hour 18 both give 0.708, noon gives 1.416, and hour 0 leaves the value unchanged.
		if (saat > 0 && saat < 12)
		{
			RenderSettings.skybox.SetFloat("_Exposure", saat * 0.118f);
		}
		else if (saat >= 12)
		{
			RenderSettings.skybox.SetFloat("_Exposure", saat_tersi() * 0.118f);
		}

		if (oyun_yoneticisi.tumsokakisiklar_acilsin == true)
		{
			// When tumsokakisiklar_acilsin is set, lamps are on for hours 19 through 23 and 0
			// through 5, and off otherwise.
			if (saat >= 19 || saat <= 5)
			{
				oyun_yoneticisi.sokaklambalari_AC(true);
			}
			else if (saat < 19 || saat > 5)
			{
				oyun_yoneticisi.sokaklambalari_AC(false);
			}
		}

		// Reverse pressure is derived before control handling so it matches the current
		// pozitif_d_basinc; 0.8 gives -0.8.
		if (oyunbasladimi)
		{
			negatif_d_basinc = -pozitif_d_basinc;

			KontrolleriGuncelle();
		}
	}
}
