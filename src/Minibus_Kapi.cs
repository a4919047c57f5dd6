/*
 * Slides one minibus door open and shut as a four-stage sequence in local space, moving only while
 * the parent Arac has a driver. Ac_Kapat flips the requested state kapilar, and Update advances
 * evre. Stage 1 moves the door along -x by ucx. Stage 2 moves it along z by ucz, toward +z for duz
 * and toward -z for ters, and marks the door open. Stages 3 and 4 undo the z and then the x offset
 * and set evre back to 1. Start records the closed position that every target is measured from.
 */
using UnityEngine;



public class Minibus_Kapi : MonoBehaviour
{
    /// <summary>
    /// kapilar_acikmi becomes true only when stage 2 finishes and false again after stage 4, while
    /// kapilar holds the requested state.
    /// </summary>
    public bool kapilar_acikmi;
    public bool kapilar;
    /// <summary>
    /// Stages 1 and 2 open the door and stages 3 and 4 close it. The starting value 1 matches a
    /// closed door.
    /// </summary>
    public short evre = 1;
    float kapi_ilk_x, kapi_ilk_z;
    public ters_mi_duzmu yazilan;
    public float acilma_hizi = 3;
    /// <summary>
    /// Offsets in local units from the closed spot. For example, with the door closed at x = 0.5,
    /// stage 1 stops once x is at or below 0.387.
    /// </summary>
    float ucx = .113f,
          ucz = .358f;
    /// <summary>
    /// If this flips kapilar to false while the door is still opening, neither branch in Update
    /// runs. The door then halts where it is, keeping its stage, until it is requested open again.
    /// </summary>
    public void Ac_Kapat()
    {
        if (!kapilar)
        {
            kapilar = true;
        }
        else if (kapilar)
        {
            kapilar = false;
        }
    }

    void Start()
    {
        kapi_ilk_x = transform.localPosition.x;
        kapi_ilk_z = transform.localPosition.z;
    }
    void Update()
    {
        // The parent Arac is looked up every frame. While it has no driver, the door stays where
        // it is.
        if (GetComponentInParent<Arac>().surucu != null)
        {
            
            if (yazilan == ters_mi_duzmu.duz)
            {
                //duzkapilar
                if (kapilar == true)
                {
                    if (kapilar_acikmi == false)
                    {
                        switch (evre)
                        {
                            case 1:
                                if (transform.localPosition.x > kapi_ilk_x - ucx)
                                {
                                    // Translate moves in local axes by acilma_hizi × deltaTime per
                                    // frame, for example 3 × 1/60 = 0.05 at 60 fps. The last step
                                    // can overshoot the target by up to one such step.
                                    transform.Translate(-acilma_hizi * Time.deltaTime, 0, 0);
                                }
                                else if (transform.localPosition.x <= kapi_ilk_x - ucx)
                                {
                                    // The stage changes on the frame after the last move, since
                                    // the move and the check are in separate branches.
                                    evre++;
                                }
                                break;
                            case 2:
                                if (transform.localPosition.z < kapi_ilk_z + ucz)
                                {
                                    transform.Translate(0, 0, acilma_hizi * Time.deltaTime);
                                }
                                else if (transform.localPosition.z >= kapi_ilk_z + ucz)
                                {
                                    evre++;
                                    // evre is now 3, which is where closing starts once kapilar
                                    // goes false.
                                    kapilar_acikmi = true;
                                }
                                break;
                        }
                    }
                }
                else if (!kapilar && kapilar_acikmi)
                {
                    switch (evre)
                    {
                        case 3:
                            if (transform.localPosition.z > kapi_ilk_z)
                            {
                                transform.Translate(0, 0, -acilma_hizi * Time.deltaTime);
                            }
                            else if (transform.localPosition.z <= kapi_ilk_z)
                            {
                                evre++;
                            }
                            break;
                        case 4:
                            if (transform.localPosition.x < kapi_ilk_x)
                            {
                                transform.Translate(acilma_hizi * Time.deltaTime, 0, 0);
                            }
                            else if (transform.localPosition.x >= kapi_ilk_x)
                            {
                                // Back at the closed spot, evre returns to 1, ready for the next
                                // opening.
                                evre = 1;
                                kapilar_acikmi = false;
                            }
                            break;
                    }
                }
            }
            // Mirrors the duz sequence along z: stage 2 moves toward -z and stage 3 moves back
            // toward +z. The x stages are the same.
            if (yazilan == ters_mi_duzmu.ters)
            {
                if (kapilar == true)
                {
                    if (kapilar_acikmi == false)
                    {
                        switch (evre)
                        {
                            case 1:
                                if (transform.localPosition.x > kapi_ilk_x - ucx)
                                {
                                    transform.Translate(-acilma_hizi * Time.deltaTime, 0, 0);
                                }
                                else if (transform.localPosition.x <= kapi_ilk_x - ucx)
                                {
                                    evre++;
                                }
                                break;
                            case 2:
                                if (transform.localPosition.z > kapi_ilk_z - ucz)
                                {
                                    transform.Translate(0, 0, -acilma_hizi * Time.deltaTime);
                                }
                                else if (transform.localPosition.z <= kapi_ilk_z + ucz)
                                {
                                    // This branch runs once z has fallen to kapi_ilk_z - ucz or
                                    // below. The test above then holds as well, because that point
                                    // lies below kapi_ilk_z + ucz.
                                    evre++;
                                    kapilar_acikmi = true;
                                }
                                break;
                        }
                    }
                }
                else if (!kapilar && kapilar_acikmi)
                {
                    switch (evre)
                    {
                        case 3:
                            if (transform.localPosition.z < kapi_ilk_z)
                            {
                                transform.Translate(0, 0, acilma_hizi * Time.deltaTime);
                            }
                            else if (transform.localPosition.z >= kapi_ilk_z)
                            {
                                evre++;
                            }
                            break;
                        case 4:
                            if (transform.localPosition.x < kapi_ilk_x)
                            {
                                transform.Translate(acilma_hizi * Time.deltaTime, 0, 0);
                            }
                            else if (transform.localPosition.x >= kapi_ilk_x)
                            {
                                evre = 1;
                                kapilar_acikmi = false;
                            }
                            break;
                    }
                }



            }
        }
    }
}
