/*
 * Runs the store panel. Start disables and greys the buy button once everything is unlocked. Each
 * button plays a sound and pops the panel, then starts a purchase or a restore.
 */
using UnityEngine;

public class StorePanel : BasePanel
{
	public UIButton buyButton;

	public Texture buyButtonGreyed;

	private void Awake()
	{
	}

	private void Start()
	{
		GoogleAnalytics.LogScreenView("StoreScreen");
		if (Singleton<InAppPurchases>.Instance.EverythingUnlocked)
		{
			// The button's state and its texture both change, so it looks disabled as well as
			// being disabled.
			this.buyButton.isEnabled = false;
			this.buyButton.transform.GetComponent<UITexture>().mainTexture = this.buyButtonGreyed;
		}
	}

	public void OnUnlockEverythingClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		GameNavigationController.Instance.PopMenu();
		Singleton<InAppPurchases>.Instance.purchaseEverything();
	}

	public void OnCloseButtonClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		GameNavigationController.Instance.PopMenu();
	}

	public void OnRestoreButtonClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		GameNavigationController.Instance.PopMenu();
		Singleton<InAppPurchases>.Instance.RestorePurchases();
	}
}
