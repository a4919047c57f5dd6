/*
 * Keeps a list of on-screen pointerDown controls, each named when it is added, so other code can
 * find them or show and hide them by name.
 */
using System.Collections.Generic; // Dictionary kütüphanesi
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Android_Kontroller : MonoBehaviour {
    //EDITOR'DEN

    //BUNLAR DE C#'TAN AYARLANIR
    public Hud hud;
    public Karakter karakter;

    //DIGERLERI
    private Vector2 touchOrigin = -Vector2.one;
    public List<pointerDown> Tum_Kontroller = new List<pointerDown>();

    /// <summary>
    /// Every entry with the matching name is changed and null entries are skipped; gizlimi true
    /// activates the object and false deactivates it.
    /// </summary>
    public void KontrolGizle(string isim, bool gizlimi)
    {
        foreach (var kontrol in Tum_Kontroller)
        {
            if (kontrol != null && kontrol.name == isim)
            {
                if (gizlimi)
                {
                    kontrol.gameObject.SetActive(true);
                }
                else if (!gizlimi)
                {
                    kontrol.gameObject.SetActive(false);
                }
            }

        }
    }
    public void Kontrol_Ekle(pointerDown pointer_Down, string isim)
    {
        // Setting the component's name renames its GameObject, and that is the name Kontrol_Bul
        // and KontrolGizle match.
        pointer_Down.name = isim;
        Tum_Kontroller.Add(pointer_Down);
    }

    public pointerDown Kontrol_Bul(string isim)
    {
        foreach (var kontrol in Tum_Kontroller)
        {
            // Returns the first match, or null when no control has this name.
            if (kontrol.transform.name == isim)
            {
                return kontrol;
            }
        }
        return null;
    }


    //DEBUG
    Vector2 rectPosAl(Button b)
    {
        return b.GetComponent<RectTransform>().rect.position;
    }

    void Start()
    {

    }

    void Update()
    {

     

    }
}
