using UnityEngine;
using UnityEngine.UI;

public class hedefe_don : MonoBehaviour {
    Quaternion bakisyonu;
    public Transform Hedef;
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        // Snaps straight at Hedef every frame with no smoothing, keeping world up as the up axis.
        bakisyonu = Quaternion.LookRotation(Hedef.position - transform.position);
        transform.rotation = bakisyonu;
	}
}
