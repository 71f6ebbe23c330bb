using ChartboostSDK;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

/// <summary>
/// The game's ads: the banner, interstitials between screens once the first session is played,
/// more-apps and rewarded videos.
/// </summary>
public class AdvertisementManager : Singleton<AdvertisementManager>
{
	private const string BannerAdUnitId = "ca-app-pub-0000000000000000/0000000001";

	private const string InterstitialAdUnitId = "ca-app-pub-0000000000000000/0000000002";

	public bool firstSessionPlayed;

	private IGoogleMobileAdsBannerClient banner;

	private IGoogleMobileAdsInterstitialClient interstitial;

	private void Awake()
	{
		banner = new DummyClient();
		banner.CreateBannerView(BannerAdUnitId, AdSize.Banner, AdPosition.Bottom);
		banner.LoadAd(new AdRequest());
		interstitial = new DummyClient();
		interstitial.CreateInterstitialAd(InterstitialAdUnitId);
		interstitial.LoadAd(new AdRequest());
		Chartboost.cacheMoreApps(CBLocation.Default);
	}

	public void ShowBannerAd()
	{
		banner.ShowBannerView();
	}

	public void HideBannerAd()
	{
		banner.HideBannerView();
	}

	/// <summary>
	/// An interstitial shows only once the first session was played, and the next one is loaded.
	/// A rewarded video shows when the network has one.
	/// </summary>
	public void ShowAd(eAdsLoop adsLoop, eAdsType adsType = eAdsType.INTERSTITIAL)
	{
		if (adsType == eAdsType.REWARDEDVIDEO)
		{
			if (Chartboost.hasRewardedVideo(CBLocation.Default))
			{
				Chartboost.showRewardedVideo(CBLocation.Default);
			}
		}
		else if (firstSessionPlayed)
		{
			if (interstitial.IsLoaded())
			{
				interstitial.ShowInterstitial();
			}
			interstitial.LoadAd(new AdRequest());
		}
	}
}
