/*
 * Shared enums and one struct that other scripts use as common types. The enums are plain category
 * lists with no behaviour of their own, and ses pairs a string with a Unity AudioClip.
 */
using UnityEngine;
public enum AracTipi
{
    Sedan,
    Suv,
    Minibus,
    Otobus,
    OrtaYat,
    KucukYat,
    SuratTeknesi,
}
public enum EnvanterSorguTipi
{
    SadeceSor,
    AynisindanVarsaBirlestir,
}
public enum Surum
{
    Android,
    Windows,
}
public enum Tus_kimlik
{
    tus_ileri,
    tus_geri,
    tus_sag,
    tus_sol,
    tus_bosluk,
    tus_aracabin,
    tus_arackontakt,
    tus_enter,
    tus_sohbet,
    tus_esc,
    tus_tab,
    tus_p,
    tus_h,
    tus_j,
    tus_l,
    tus_kameradegistir,
}
public enum item_tipi
{
    silah,
    muhimmat,
    kiyafet,
    aksesuar,
    yiyecek,
    icecek,
    tarim,
    kimyasal,
    evrak,
}
/// <summary>
/// A value type, so assigning a ses copies both its name and its clip reference.
/// </summary>
public struct ses
{
    public string isim;
    public AudioClip klip;
}
public enum ters_mi_duzmu
{
    ters,
    duz,
}
public enum yonler
{
    x_yon,
    y_yon,
    z_yon,
}
