/*
 * Turns its button into a toggle for a control panel: each click shows or hides kontrol_ekrani,
 * refreshes the parent Hud and mirrors the button by flipping its X scale between ilk_x and
 * -ilk_x.
 */
using UnityEngine;
using UnityEngine.UI;

public class Android_coklu_kontrol_birimi : MonoBehaviour {
    //EDITOR'DEN
    public GameObject kontrol_ekrani;

    //DURUM
    Button buton;

    //START DA
    public float ilk_x;

    public bool ekran_acikmi()
    {
        return kontrol_ekrani.activeSelf;
    }


    public void ekran_Durum(bool acikmi)
    {
        // Sets visibility directly, without the scale flip or Hud refresh that a click does.
        kontrol_ekrani.SetActive(acikmi);
    }
    
    void ekran_Ac()
    {
        if (!ekran_acikmi())
        {
            kontrol_ekrani.SetActive(true);
            GetComponentInParent<Hud>().tPara_Guncelle();
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(ilk_x, gameObject.GetComponent<RectTransform>().localScale.y, gameObject.GetComponent<RectTransform>().localScale.z); // sol tarafta kapaliyken
        }
        else if (ekran_acikmi())
        {
            // Here the refresh comes before hiding, and above it comes after showing, so in both
            // cases it runs while the panel is active.
            GetComponentInParent<Hud>().tPara_Guncelle();
            kontrol_ekrani.SetActive(false);
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(-ilk_x, gameObject.GetComponent<RectTransform>().localScale.y,  gameObject.GetComponent<RectTransform>().localScale.z); // acikkenken flip haline geliyor
        }
    }

	void Start () {
        buton = GetComponent<Button>();
        buton.onClick.AddListener(ekran_Ac);
    }
	
	void Update () {
		
	}
}
