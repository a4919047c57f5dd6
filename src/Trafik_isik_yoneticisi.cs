/*
 * Runs one shared 100-second countdown and, each frame, copies it and its complement into the
 * static fields of trafik_isiklari, so every light set reads the same clock.
 */
using UnityEngine;
public class Trafik_isik_yoneticisi : MonoBehaviour
{
    public Oyun_yoneticisi oyun_yoneticisi;
    public float geri_sayim = 100;
    public float geri_sayim2 = 0;
   private void isik_GeriSayim()
   {
      geri_sayim -= 1 * Time.deltaTime;
      // Wrapping back to 100 once the value drops below zero keeps geri_sayim, and so geri_sayim2,
      // within roughly 0..100.
      if (geri_sayim < 0)
      {
         geri_sayim = 100f;
      }
       geri_sayim2 = 100f - geri_sayim;

   }
    public void isik_mesafeye_gore_gosterici_ac(bool durum)
    {
        oyun_yoneticisi.mesafeye_gore_isik_gosterici = durum;
    }
   // Start is called before the first frame update
   void Start()
    {
        
    }

    // Update is called once per frame
   
    void Update()
    {
        isik_GeriSayim();
      

        trafik_isiklari.geri_sayim = geri_sayim;
        trafik_isiklari.geri_sayim2 = 100f - geri_sayim;
     }
}
