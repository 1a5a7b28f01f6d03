// Stand-in for the game's ad service: it shows no ad and only writes which ad call was made.
using System;

public class AdsManager
{
    public static AdsManager Instance = new AdsManager();

    public void Evnonix_UnityApplovinAdmob()
    {
        Console.WriteLine("AdsManager: Evnonix_UnityApplovinAdmob");
    }

    public void HideBanner()
    {
        Console.WriteLine("AdsManager: HideBanner");
    }

    public void Evnonix_AdmobInterstitial()
    {
        Console.WriteLine("AdsManager: Evnonix_AdmobInterstitial");
    }
}
