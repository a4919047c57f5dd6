/*
 * Seats a character in a vehicle seat and stands it back up. Otur hides the seat's prompt, turns
 * off the sitter's collider and movement, and plays its sitting clip. Update then pins the sitter
 * to the seat each frame and freezes the pose, and Kalk undoes each of these steps. Start must run
 * first, because it finds the game manager, vehicle and prompt renderer that the other methods
 * use.
 */
using UnityEngine;
using UnityEngine.UI;

public class Arac_koltuk_sistemi : MonoBehaviour
{
    Oyun_yoneticisi oyun_Yoneticisi;
    bool dolu;
    MeshRenderer mesaji;
    public Karakter oturan;
    public bool goruluyor;
    public bool sofor_koltugumu;
    public Arac Tasit;
    public Color kapali_renk;
    public Color acik_renk;
    public Color renk;
    public void Otur(Karakter oturmak_isteyen)
    {
        if (!dolu)
        {
            oturan = oturmak_isteyen;
            if (oturan.GetComponent<BoxCollider>().enabled)
            {
                oturan.GetComponent<BoxCollider>().enabled = false;
            }
            if (oturmak_isteyen.hareket_Edebilir)
            {
                oturmak_isteyen.hareket_Edebilir = false;
            }
            oturmak_isteyen.animasyon.clip = oturmak_isteyen.animasyon["Anim_Oturma1"].clip;
            oturmak_isteyen.animasyon.Play();
            if (!oturmak_isteyen.oturuyor)
                oturmak_isteyen.oturuyor = true;
            
            oturan.Oturdugu_koltuk = this;
            dolu = true;
            mesaji.enabled = false;
        }
        else if (dolu)
        {
            Debug.Log("Burasi dolu!");
        }
    }
    /// <summary>
    /// Needs a current sitter, because oturan is read without a null check. The character is
    /// dropped 2 units along world -x from the seat and reparented under the game manager. Its
    /// animation is re-enabled because Update turned it off.
    /// </summary>
    public void Kalk()
    {
        if (!oturan.GetComponent<BoxCollider>().enabled)
        {
            oturan.GetComponent<BoxCollider>().enabled = true;
        }
        if (oturan.oturuyor)
            oturan.oturuyor = false;
        oturan.transform.position = transform.position + new Vector3(-2, 0, 0);
        oturan.transform.SetParent(oyun_Yoneticisi.transform);
        if (!oturan.hareket_Edebilir)
            oturan.hareket_Edebilir = true;
        oturan.binissuresi = oturan.ilk_binis_suresi;
        oturan.animasyon.enabled = true;
        dolu = false;
        mesaji.enabled = true;
        oturan.Oturdugu_koltuk = null;
        oturan = null;
    }

    /// <summary>
    /// Registers the seat in the manager's koltuklar list. The manager and vehicle are looked up in
    /// parents, and the prompt is the first MeshRenderer found on this object or its children.
    /// </summary>
    void Start()
    {
        oyun_Yoneticisi = GetComponentInParent<Oyun_yoneticisi>();
        oyun_Yoneticisi.koltuklar.Add(this);
        Tasit = GetComponentInParent<Arac>();
        mesaji = GetComponentInChildren<MeshRenderer>();
    }
    void Update()
    {
        if (goruluyor)
        {
            renk = acik_renk;
        }
        else
        {
            renk = kapali_renk;
        }
        if (mesaji != null)
        {
            mesaji.GetComponent<TextMesh>().color = renk;
        }
        if (oturan != null)
        {
            oturan.transform.position = transform.position;
            oturan.transform.rotation = transform.rotation;
            // Once the sitting clip is past 0.6 s the animator stops, holding the sitting pose.
            if (oturan.animasyon["Anim_Oturma1"].time > 0.6f)
            {
                oturan.animasyon.enabled = false;
            }
        }
    }
}
