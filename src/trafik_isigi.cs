using UnityEngine;
/// <summary>
/// Lamp marker: its colour picks which light is cloned here, and yaya_lamba picks the offset axis.
/// </summary>
public class trafik_isigi : MonoBehaviour
{
    public isikrengi isik_rengi;
    public bool yaya_lamba = false;


    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

}
