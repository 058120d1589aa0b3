// Stand-in for the AdMob wrapper: it shows no ad, it prints that one was asked for.
using UnityEngine;

public class Ads
{
    public static Ads ads = new Ads();

    public void showAdMobInterstitialOnly() => Debug.Log("Ads: interstitial asked for");
}
