/*
 * Clones the assigned object on each left mouse press, also while in edit mode.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class Harita_Yapici_TR : MonoBehaviour {

    public GameObject kopyalanacak_nesne;

	void Update () {
        if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            Instantiate(kopyalanacak_nesne);
        }
	}
}
