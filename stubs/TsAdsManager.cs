// Stand-in for TsAdsManager, the ads and the store's rate-us page: it shows no ad and logs the call.
using UnityEngine;

public static class TsAdsManager
{
    public static void RateUs() => Debug.Log("TsAdsManager.RateUs");
    public static void ShowUnityAd() => Debug.Log("TsAdsManager.ShowUnityAd");
    public static void ShowAdmobInterstitial() => Debug.Log("TsAdsManager.ShowAdmobInterstitial");
    public static void InitializeAdmobInterstitial() => Debug.Log("TsAdsManager.InitializeAdmobInterstitial");
}
