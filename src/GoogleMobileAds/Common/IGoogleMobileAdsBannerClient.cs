/*
 * Contract for a platform banner client: a view is created for an ad unit id, size and position,
 * then loaded, shown, hidden or destroyed.
 */
using UnityEngine;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    interface IGoogleMobileAdsBannerClient
    {
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
        void LoadAd(AdRequest request);
        void ShowBannerView();
        void HideBannerView();
        void DestroyBannerView();
    }
}
