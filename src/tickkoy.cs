/*
 * Runs a shop panel whose items are numbered 1 to 8. Start puts the tick material on the
 * background of every item whose static flag in kullaniciverisi equals 1. An item button calls
 * TickKoy1, which stores the item number, fills the property and purchase-prompt texts from
 * dilalgila strings, turns the prompt red when gold is too low, and selects and shows a ball the
 * player already owns. The confirm button calls EvetSatinal, which buys whichever item TickKoy1
 * stored, so TickKoy1 must run first.
 */
using UnityEngine;
using UnityEngine.UI;

public class tickkoy : MonoBehaviour
{
    /// <summary>
    /// Put on an item background's Image to mark that item as owned or bought, both in Start and
    /// after a purchase.
    /// </summary>
    public Material tick;//tick
    /// <summary>
    /// The object whose Renderer material changes to show the chosen ball; preff is also spawned at
    /// its position.
    /// </summary>
    public GameObject top;
    /// <summary>
    /// Materials for balls 1 to 4, applied to top in TickKoy1; item 8 also uses matbir.
    /// </summary>
    public Material matbir, matiki, matuc, matdort;
    /// <summary>
    /// Spawned at top's position with no rotation after each successful purchase in EvetSatinal.
    /// </summary>
    public Transform preff;
    //altin arkaplanlar
    public GameObject altinarkaplan, altinarkaplan2, altinarkaplan3, altinarkaplan4, altinarkaplan5, altinarkaplan6, altinarkaplan7, altinarkaplan8;
    /// <summary>
    /// The item number last passed to TickKoy1. It is 0 until a button is pressed, and EvetSatinal
    /// does nothing for 0.
    /// </summary>
    private int kacabastiki;
    //ozelliklerin yazdigi panel
    private GameObject ozellikpanel;
    /// <summary>
    /// Its Text component is cached into ozellikyazi in Start.
    /// </summary>
    public GameObject ozelliktext;
    private Text ozellikyazi;
    //satin al textleri
    public GameObject satsoru;
    private Text satsoruyazi;


    /// <summary>
    /// Caches the two Text components that TickKoy1 writes to, so a TickKoy1 call made before Start
    /// would hit null references. It then restores the ticks from the static flags.
    /// </summary>
    void Start()
    {
        ozellikyazi = ozelliktext.GetComponent<Text>();
        satsoruyazi = satsoru.GetComponent<Text>();
        // Only the value 1 counts as unlocked; any other value leaves the background's own
        // material in place.
        if (kullaniciverisi.birincitopacildi == 1)
        {
            altinarkaplan.transform.GetComponent<Image>().material = tick;
        }
        if (kullaniciverisi.ikincitopacildi == 1)
        {
            altinarkaplan2.transform.GetComponent<Image>().material = tick;
        }
        if (kullaniciverisi.ucuncutopacildi == 1)
        {
            altinarkaplan3.transform.GetComponent<Image>().material = tick;
        }
        if (kullaniciverisi.dorduncutopacildi == 1)
        {
            altinarkaplan4.transform.GetComponent<Image>().material = tick;
        }
        if (kullaniciverisi.besincitopacildi == 1)
        {
            altinarkaplan5.transform.GetComponent<Image>().material = tick;
        }
        if (kullaniciverisi.altincitopacildi == 1)
        {
            altinarkaplan6.transform.GetComponent<Image>().material = tick;
        }
        if (kullaniciverisi.yedincitopacildi == 1)
        {
            altinarkaplan7.transform.GetComponent<Image>().material = tick;
        }
        if (kullaniciverisi.sekizncitopacildi == 1)
        {
            altinarkaplan8.transform.GetComponent<Image>().material = tick;
        }
    }

    void Update()
    {

    }




    //alttaki tuslarin en ustteki ilk basta cagirilan kodlari
    public void TickKoy1(int kacabasti)
    {
        // Kept so the later confirm call knows which item to buy.
        kacabastiki = kacabasti;
        // Cases 1 to 4 are balls, with gold limits of 100, 200, 300 and 400. Cases 5 to 7 add can,
        // with limits of 100, 175 and 250. Case 8 is alan, with a limit of 150. Case 0 and any
        // other number only record the choice.
        switch (kacabasti)
        {
            case 0:
                break;
            case 1:
                // Builds text such as "label:+1 label:+1 label:+1" from the three dilalgila
                // labels.
                ozellikyazi.text = dilalgila.hassasiyet + ":+1 " + dilalgila.ziplama + ":+1 " + dilalgila.hiz + ":+1";
                satsoruyazi.text = dilalgila.satinalmak;
                // The comparison is strict. With exactly 100 gold the prompt shows bakiyeyetersiz
                // in red; with 101 it keeps satinalmak in white.
                if (kullaniciverisi.altinsayisi > 100)
                {
                    // With enough gold, the selection index changes only for an unlocked ball, but
                    // the "scltop" key is saved as 1 either way.
                    if (kullaniciverisi.birincitopacildi == 1)
                    {
                        kullaniciverisi.hangitopsecili = 1;
                    }
                    PlayerPrefs.SetInt("scltop", 1);
                    satsoruyazi.color = Color.white;
                }
                else
                {
                    satsoruyazi.text = dilalgila.bakiyeyetersiz;
                    satsoruyazi.color = Color.red;
                }
                // This does not depend on gold, so pressing an owned ball always selects it and
                // changes top's material, even with a low balance.
                if (kullaniciverisi.birincitopacildi == 1)
                {
                    kullaniciverisi.HangiTopSecildi(1);
                    top.GetComponent<Renderer>().material = matbir;
                }
                break;
            case 2:
                // Follows the same pattern as case 1, with ball 2, a limit of 200 and matiki.
                ozellikyazi.text = dilalgila.hassasiyet + ":+3 " + dilalgila.ziplama + ":+1 " + dilalgila.hiz + ":+3";
                satsoruyazi.text = dilalgila.satinalmak;
                if (kullaniciverisi.altinsayisi > 200)
                {
                    if (kullaniciverisi.ikincitopacildi == 1)
                    {
                        kullaniciverisi.hangitopsecili = 2;
                    }
                    PlayerPrefs.SetInt("scltop", 2);
                    satsoruyazi.color = Color.white;
                }
                else
                {
                    satsoruyazi.text = dilalgila.bakiyeyetersiz;
                    satsoruyazi.color = Color.red;
                }
                if (kullaniciverisi.ikincitopacildi == 1)
                {
                    kullaniciverisi.HangiTopSecildi(2);
                    top.GetComponent<Renderer>().material = matiki;
                }
                break;
            case 3:
                // Follows the same pattern as case 1, with ball 3, a limit of 300 and matuc.
                ozellikyazi.text = dilalgila.hassasiyet + ":+3 " + dilalgila.ziplama + ":+3 " + dilalgila.hiz + ":+3";
                satsoruyazi.text = dilalgila.satinalmak;
                if (kullaniciverisi.altinsayisi > 300)
                {
                    if (kullaniciverisi.ucuncutopacildi == 1)
                    {
                        kullaniciverisi.hangitopsecili = 3;
                    }
                    PlayerPrefs.SetInt("scltop", 3);
                    satsoruyazi.color = Color.white;
                }
                else
                {
                    satsoruyazi.text = dilalgila.bakiyeyetersiz;
                    satsoruyazi.color = Color.red;
                }
                if (kullaniciverisi.ucuncutopacildi == 1)
                {
                    kullaniciverisi.HangiTopSecildi(3);
                    top.GetComponent<Renderer>().material = matuc;
                }
                break;
            case 4:
                // Follows the same pattern as case 1, with ball 4, a limit of 400 and matdort.
                ozellikyazi.text = dilalgila.hassasiyet + ":+4 " + dilalgila.ziplama + ":+4 " + dilalgila.hiz + ":+4";
                satsoruyazi.text = dilalgila.satinalmak;
                if (kullaniciverisi.altinsayisi > 400)
                {
                    if (kullaniciverisi.dorduncutopacildi == 1)
                    {
                        kullaniciverisi.hangitopsecili = 4;
                    }
                    PlayerPrefs.SetInt("scltop", 4);
                    satsoruyazi.color = Color.white;
                }
                else
                {
                    satsoruyazi.text = dilalgila.bakiyeyetersiz;
                    satsoruyazi.color = Color.red;
                }
                if (kullaniciverisi.dorduncutopacildi == 1)
                {
                    kullaniciverisi.HangiTopSecildi(4);
                    top.GetComponent<Renderer>().material = matdort;
                }
                break;
            case 5:
                // The can items only change the two texts and the prompt colour; they select
                // nothing and change no material.
                ozellikyazi.text = dilalgila.can + ":+1 " + dilalgila.biroyunicin;
                satsoruyazi.text = dilalgila.satinalmak;
                if (kullaniciverisi.altinsayisi > 100)
                {
                    satsoruyazi.color = Color.white;
                }
                else
                {
                    satsoruyazi.text = dilalgila.bakiyeyetersiz;
                    satsoruyazi.color = Color.red;
                }
                break;
            case 6:
                ozellikyazi.text = dilalgila.can + ":+2 " + dilalgila.biroyunicin;
                satsoruyazi.text = dilalgila.satinalmak;
                if (kullaniciverisi.altinsayisi > 175)
                {
                    satsoruyazi.color = Color.white;
                }
                else
                {
                    satsoruyazi.text = dilalgila.bakiyeyetersiz;
                    satsoruyazi.color = Color.red;
                }
                break;
            case 7:
                ozellikyazi.text = dilalgila.can + ":+3 " + dilalgila.biroyunicin;
                satsoruyazi.text = dilalgila.satinalmak;
                if (kullaniciverisi.altinsayisi > 250)
                {
                    satsoruyazi.color = Color.white;
                }
                else
                {
                    satsoruyazi.text = dilalgila.bakiyeyetersiz;
                    satsoruyazi.color = Color.red;
                }
                break;
            case 8:
                // Case 8 sets the selection index to 8 but saves no "scltop" key and calls no
                // HangiTopSecildi; when unlocked, it puts matbir on top.
                ozellikyazi.text = dilalgila.alan + ":+1 " + dilalgila.rangeaciklama;
                satsoruyazi.text = dilalgila.satinalmak;
                if (kullaniciverisi.altinsayisi > 150)
                {
                    if (kullaniciverisi.sekizncitopacildi == 1)
                    {
                        kullaniciverisi.hangitopsecili = 8;
                    }
                    satsoruyazi.color = Color.white;
                }
                else
                {
                    satsoruyazi.text = dilalgila.bakiyeyetersiz;
                    satsoruyazi.color = Color.red;
                }
                if (kullaniciverisi.sekizncitopacildi == 1)
                {
                    top.GetComponent<Renderer>().material = matbir;
                }
                break;
            default:
                break;
        }
    }




    /// <summary>
    /// Completes the purchase of the item stored by TickKoy1. The gold check comes first; if it
    /// fails, nothing changes.
    /// </summary>
    public void EvetSatinal(int hangitopbu)
    {
        // The item bought is always kacabastiki, whatever number the caller passes.
        hangitopbu = kacabastiki;

        switch (hangitopbu)
        {
            case 1:
                // The comparison is inclusive, so exactly 100 gold is enough here.
                if (kullaniciverisi.altinsayisi >= 100)
                {
                    // For a ball, the steps run in this order: save the selection and unlock keys,
                    // set the static flag, spawn preff, tick the background, pass the price to
                    // ParaDusur, then select the ball.
                    PlayerPrefs.SetInt("scltop", 1);
                    // Saves the unlock as value 1 under its own key, next to the static flag that
                    // Start checks.
                    PlayerPrefs.SetInt("brnctopscld", 1);
                    kullaniciverisi.birincitopacildi = 1;
                    Instantiate(preff, top.transform.position, Quaternion.identity);
                    altinarkaplan.transform.GetComponent<Image>().material = tick;
                    // ParaDusur receives the same amount used in the gold check above.
                    kullaniciverisi.ParaDusur(100);
                    kullaniciverisi.HangiTopSecildi(1);
                }
                break;
            case 2:
                // Follows the same steps as case 1, with a price of 200 and the keys and flag for
                // ball 2.
                if (kullaniciverisi.altinsayisi >= 200)
                {
                    PlayerPrefs.SetInt("scltop", 2);
                    PlayerPrefs.SetInt("iknctopscld", 1);
                    kullaniciverisi.ikincitopacildi = 1;
                    Instantiate(preff, top.transform.position, Quaternion.identity);
                    altinarkaplan2.transform.GetComponent<Image>().material = tick;
                    kullaniciverisi.ParaDusur(200);
                    kullaniciverisi.HangiTopSecildi(2);
                }
                break;
            case 3:
                // Follows the same steps as case 1, with a price of 300 and the keys and flag for
                // ball 3.
                if (kullaniciverisi.altinsayisi >= 300)
                {
                    PlayerPrefs.SetInt("scltop", 3);
                    PlayerPrefs.SetInt("ucnctopscld", 1);
                    kullaniciverisi.ucuncutopacildi = 1;
                    Instantiate(preff, top.transform.position, Quaternion.identity);
                    altinarkaplan3.transform.GetComponent<Image>().material = tick;
                    kullaniciverisi.ParaDusur(300);
                    kullaniciverisi.HangiTopSecildi(3);
                }
                break;
            case 4:
                // Follows the same steps as case 1, with a price of 400 and the keys and flag for
                // ball 4.
                if (kullaniciverisi.altinsayisi >= 400)
                {
                    PlayerPrefs.SetInt("scltop", 4);
                    PlayerPrefs.SetInt("drtctopscld", 1);
                    kullaniciverisi.dorduncutopacildi = 1;
                    Instantiate(preff, top.transform.position, Quaternion.identity);
                    altinarkaplan4.transform.GetComponent<Image>().material = tick;
                    kullaniciverisi.ParaDusur(400);
                    kullaniciverisi.HangiTopSecildi(4);
                }
                break;
            case 5:
                // Adds 1 to can and saves no flag or key, so this item can be bought again while
                // gold lasts.
                if (kullaniciverisi.altinsayisi >= 100)
                {
                    kullaniciverisi.can += 1;
                    Instantiate(preff, top.transform.position, Quaternion.identity);
                    altinarkaplan5.transform.GetComponent<Image>().material = tick;
                    kullaniciverisi.ParaDusur(100);
                }
                break;
            case 6:
                // The comparison is strict, so 175 gold is not enough and 176 is; ParaDusur is
                // then passed 175. The purchase adds 2 to can.
                if (kullaniciverisi.altinsayisi > 175)
                {
                    kullaniciverisi.can += 2;
                    Instantiate(preff, top.transform.position, Quaternion.identity);
                    altinarkaplan6.transform.GetComponent<Image>().material = tick;
                    kullaniciverisi.ParaDusur(175);
                }
                break;
            case 7:
                // The comparison is strict at 250; the purchase adds 3 to can and passes 250 to
                // ParaDusur.
                if (kullaniciverisi.altinsayisi > 250)
                {
                    kullaniciverisi.can += 3;
                    Instantiate(preff, top.transform.position, Quaternion.identity);
                    altinarkaplan7.transform.GetComponent<Image>().material = tick;
                    kullaniciverisi.ParaDusur(250);
                }
                break;
            case 8:
                // Sets the static flag and saves its key, but saves no "scltop" key and calls no
                // HangiTopSecildi. The strict limit is 180, and ParaDusur is passed 180.
                if (kullaniciverisi.altinsayisi > 180)
                {
                    PlayerPrefs.SetInt("skznctopscld", 1);
                    kullaniciverisi.sekizncitopacildi = 1;
                    Instantiate(preff, top.transform.position, Quaternion.identity);
                    altinarkaplan8.transform.GetComponent<Image>().material = tick;
                    kullaniciverisi.ParaDusur(180);
                }
                break;
            // Also covers 0, the value held when TickKoy1 has not been called yet.
            default:
                break;
        }
    }
}
