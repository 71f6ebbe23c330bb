using ChartboostSDK;
using UnityEngine;

/// <summary>
/// Offers the locked item that a panel handed to InAppPurchases for a rewarded video. When the
/// video completes the item unlocks, the popup pops and the panel beneath updates.
/// </summary>
public class WatchVideoPopUp : BasePanel
{
	public UILabel itemName;

	public UITexture itemTexture;

	private void Start()
	{
		itemName.text = Singleton<InAppPurchases>.Instance.itemToUnlockText;
		itemTexture.mainTexture = Singleton<InAppPurchases>.Instance.itemToUnlockTexture;
		Chartboost.didCompleteRewardedVideo += OnVideoCompleted;
	}

	private void OnDestroy()
	{
		Chartboost.didCompleteRewardedVideo -= OnVideoCompleted;
	}

	public void OnWatchVideoClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		AdvertisementManager.Instance.ShowAd(eAdsLoop.INCENTIVIZED, eAdsType.REWARDEDVIDEO);
	}

	public void OnCloseButtonClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		GameNavigationController.Instance.PopMenu();
	}

	private void OnVideoCompleted(CBLocation location, int reward)
	{
		Singleton<InAppPurchases>.Instance.UnlockItem();
		GameNavigationController.Instance.PopMenu();
		GameNavigationController.Instance.TopPanel().SendMessage("UpdateUIChanges");
	}
}
