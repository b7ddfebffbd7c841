/*
 * Ad_show forwards to Ad.ad.AdGoogle so a UI event can trigger it.
 */
using UnityEngine;
using GoogleMobileAds.Api;
public class LoadingAD : MonoBehaviour
{
    public void Ad_show()
    {
        Ad.ad.AdGoogle();
    }   
}
