/*
 * Turns this object with the mouse in free-look mode, and otherwise sets the pitch of the
 * character's camera centre. izleme picks the mode, and outside free-look fpsmod picks between a
 * tilted third-person view and a level one. fpsmod is toggled through Kamera_moddegistir.
 */
using UnityEngine;
using UnityEngine.UI;

public class FareKontrolu : MonoBehaviour
{
    private Karakter karakter;
    private float rotY;
    private float rotX;
    private float donX;
    public bool izleme;
    public Camera Kamera;
    private Vector3 Kamera_ilkpos;
    private Quaternion Kamera_ilkrot;
    public bool fpsmod;
    private float egim;
    public float mouseSensitivity =100f;
    public float clampAngle = 360f;
    void Start()
    {
        karakter = GetComponentInParent<Karakter>();
        Kamera_ilkpos = Kamera.transform.position;
        Kamera_ilkrot = Kamera.transform.rotation;
        if (izleme)
        { 
        // Free-look starts from the object's current angles so the first mouse movement does not
        // snap it.
        Vector3 rota = transform.rotation.eulerAngles;
        rotY = rota.y;
        rotX = rota.x;
        }
    }
    public void Kamera_moddegistir() 
    {
        // egim is only computed here, so the third-person tilt stays 0 until this is first called;
        // it is the menu's tilt plus 15 degrees, e.g. 20 gives 35.
        egim = karakter.oyun_yoneticisi.Menu.izleme_kapaliken_kamera_egim + 15;
        // The view only switches outside free-look.
        if (!izleme)
        { 
            if (fpsmod)
            {
                fpsmod = false;
            }

            else if (!fpsmod)
            {
                fpsmod = true;
            }
        }
    }
    void Update()
    {
        if (izleme)
        {
            float mouseX = Input.GetAxis("Mouse X");
            // Mouse Y is negated so moving the mouse up tilts the view up; the accumulated angles
            // have no clamp.
            float mouseY = -Input.GetAxis("Mouse Y");
            rotY += mouseX * mouseSensitivity * Time.deltaTime;
            rotX += mouseY * mouseSensitivity * Time.deltaTime;
                Quaternion localRotation = Quaternion.Euler(rotX, rotY, 0.0f);
                transform.rotation = localRotation;         
        }
        else if(!izleme)
        {
            if (!fpsmod)
            {
                // Set every frame, so any other rotation applied to the camera centre is
                // overwritten.
                karakter.Kamera_Merkezi.transform.localEulerAngles = new Vector3(egim, 0, 0);
            }
            else if (fpsmod)
            {
                karakter.Kamera_Merkezi.transform.localEulerAngles = new Vector3(0,0,0);
            }
        }
    }
}
