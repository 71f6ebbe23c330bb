// Stand-in for the Google Mobile Ads plug-in: the request types and a client for the game's
// IGoogleMobileAdsBannerClient and IGoogleMobileAdsInterstitialClient with no network behind it.
// It keeps the state an ad would have and prints what a player would see.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public class AdRequest
	{
	}
}

namespace GoogleMobileAds.Common
{
	using GoogleMobileAds.Api;

	internal class DummyClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
	{
		bool loaded;

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
		}

		public void CreateInterstitialAd(string adUnitId)
		{
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void ShowBannerView()
		{
			Debug.Log("[ads] banner shown");
		}

		public void HideBannerView()
		{
			Debug.Log("[ads] banner hidden");
		}

		public void DestroyBannerView()
		{
		}

		/// <summary>
		/// A loaded interstitial is shown once; the next needs another LoadAd.
		/// </summary>
		public void ShowInterstitial()
		{
			if (loaded)
			{
				loaded = false;
				Debug.Log("[ads] interstitial shown");
			}
		}

		public void DestroyInterstitial()
		{
			loaded = false;
		}
	}
}
