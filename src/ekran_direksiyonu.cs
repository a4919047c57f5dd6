using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// On-screen steering wheel of the Android HUD: a sideways drag turns it and it springs back to 0
/// when let go. Its angle is what the driven car's direksiyon reads as direksiyon_acisi.
/// </summary>
public class ekran_direksiyonu : MonoBehaviour, IDragHandler, IPointerDownHandler, IPointerUpHandler
{
    //EDITOR'DEN
    public Hud hud;
    public float hassasiyet = 1f;
    public float enf_aci = 450f;

    //DURUM
    public float aci;

    public void OnDrag(PointerEventData eventData)
    {
        aci = Mathf.Clamp(aci + eventData.delta.x * hassasiyet, -enf_aci, enf_aci);
        direksiyonu_Ayarla();
    }

    // Unity sends the pointer going up only to an object that also takes it going down.
    public void OnPointerDown(PointerEventData eventData)
    {
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        aci = 0;
        direksiyonu_Ayarla();
    }

    void direksiyonu_Ayarla()
    {
        Arac arac = hud.oyun_yoneticisi.secili_karakter.Kullanilan_Arac;
        if (arac != null && arac.direksiyon != null)
        {
            arac.direksiyon.direksiyon_acisi = aci;
        }
    }
}
