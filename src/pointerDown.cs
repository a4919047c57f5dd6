/*
 * Tracks whether a UI element is held down, and buton_basilimi reports tusbasili. In normal mode,
 * pointer down sets the flag and pointer up clears it. With tektiklama set, pointer down sets it
 * and nothing in this class clears it, so other code must reset the public field.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class pointerDown : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler
{
    public bool tektiklama, tusbasili;
    float basis_suresi = 1f;
    
    //bir butona tek basıldıysa çalışacak olan yazılım
    
    public bool buton_basilimi
    {
        get
        {
            return tusbasili;
        }
        
    }
    public void OnPointerDown(PointerEventData eventData)
    {
        if (!tektiklama)//basılı ise
        {
            tusbasili = true;
        }
        else if (tektiklama && tusbasili == false)
        {
            tusbasili = true;
        }
        

    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (!tektiklama)
        {
            tusbasili = false;
        }

    }

    public void OnPointerClick(PointerEventData eventData)
    {

    }
}
