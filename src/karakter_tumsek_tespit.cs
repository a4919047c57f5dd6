/*
 * Casts a ray of length mesafe from this object's origin along its forward axis each frame and
 * keeps tumsekvarmi true while it hits any collider. Karakter reads the flag to lift the body.
 */
using UnityEngine;

public class karakter_tumsek_tespit : MonoBehaviour {
    public bool tumsekvarmi;
    public float mesafe =1f;
    private Ray ray;
    private RaycastHit hit;
    public float yukseklik_itis = 5f;
    

    public bool tespit_onundeTumsekVarmi()
    {
        return tumsekvarmi;
    }


    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        ray.origin = this.transform.position ;
        ray.direction = this.transform.forward ;

        // The debug line is one unit long whatever mesafe is, because forward is a unit vector.
        Debug.DrawRay(ray.origin, ray.direction, Color.yellow);
        if (Physics.Raycast(ray.origin, ray.direction, out hit,mesafe))
        {
            if (!tumsekvarmi)
            {
                tumsekvarmi = true;
            }
        }
        else if (!Physics.Raycast(ray.origin, ray.direction, out hit, mesafe))
        {
            if (tumsekvarmi)
            {
                tumsekvarmi = false;
            }
        }
	}

}
