/*
 * Contract for a platform interstitial client: create for an ad unit id, load with a request,
 * check IsLoaded, show, destroy.
 */
using UnityEngine;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);
        void LoadAd(AdRequest request);
        bool IsLoaded();
        void ShowInterstitial();
        void DestroyInterstitial();
    }
}
