using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Holds the item a panel offers to unlock, and buys or restores "unlock everything" through the
/// store's billing.
/// </summary>
public class InAppPurchases : Singleton<InAppPurchases>
{
	private const string UnlockEverythingProduct = Constants.GAME_BUNDLE_ID + ".unlockeverything";

	public BaseItem itemToUnlock;

	public string itemToUnlockText;

	public Texture itemToUnlockTexture;

	public bool EverythingUnlocked
	{
		get { return AllItems().All(item => !item.isLocked); }
	}

	public void purchaseEverything()
	{
		BillingService.Purchase(UnlockEverythingProduct, OnPurchased);
	}

	public void RestorePurchases()
	{
		BillingService.Restore(UnlockEverythingProduct, OnPurchased);
	}

	public void UnlockItem()
	{
		itemToUnlock.isLocked = false;
	}

	private void OnPurchased(bool paid)
	{
		if (paid)
		{
			foreach (BaseItem item in AllItems())
			{
				item.isLocked = false;
			}
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.StoreCongratzPopup);
		}
	}

	private IEnumerable<BaseItem> AllItems()
	{
		GameManager manager = Singleton<GameManager>.Instance;
		return manager.charactersDictionary.Values.Concat(manager.glassesDictionary.Values).Concat(manager.hatsDictionary.Values).Concat(manager.bowsDictionary.Values).Concat(manager.addOnsDictionary.Values);
	}
}
