/*
 * Covers unlocking content through a rewarded video and through the store purchase. A locked item
 * opens WatchVideoPopUp, which shows what SelectionScreenPanel or FinalScreen passed to it.
 * Whether a watch click unlocks anything depends on Chartboost.FillRewardedVideo having been
 * called for the default location first. The store tests toggle BillingService.Paid to switch the
 * purchase and restore outcomes between unpaid and paid.
 */
using ChartboostSDK;
using UnityEngine;
using Xunit;
using State = GameNavigationController.GameState;

public class UnlockTests : SceneTest
{
	[Fact]
	public void J38_CompletedVideoUnlocksThePetAndUpdatesSelection()
	{
		Prefab<SelectionScreenPanel>(State.SelectionScene);
		Prefab<WatchVideoPopUp>(State.WatchVideoPopUp);
		navigation.PushPanel(State.SelectionScene);
		Frame();
		SelectionScreenPanel selection = Top<SelectionScreenPanel>();
		GameObject dog = Part(null, "1");
		// The slot needs a texture so the test can check that the popup shows that same texture
		// object.
		dog.GetComponent<UITexture>().mainTexture = new Texture();
		selection.OnCharacterSelection(dog);
		Frame();
		WatchVideoPopUp popup = Top<WatchVideoPopUp>();
		Assert.Equal("Dog", popup.itemName.text);
		Assert.Same(dog.GetComponent<UITexture>().mainTexture, popup.itemTexture.mainTexture);
		// No rewarded video is filled yet, so this click leaves the pet locked and the popup on
		// top.
		popup.OnWatchVideoClicked();
		Assert.True(manager.charactersDictionary["1"].isLocked);
		Assert.Equal(State.WatchVideoPopUp, navigation.NavigationStackPeek());
		// After the fill, the next click completes the video: the pet unlocks, the popup pops back
		// to selection, its grid slot shows and the shine particles play.
		Chartboost.FillRewardedVideo(CBLocation.Default);
		popup.OnWatchVideoClicked();
		Assert.False(manager.charactersDictionary["1"].isLocked);
		Assert.Equal(State.SelectionScene, navigation.NavigationStackPeek());
		Assert.True(selection.charactersInGrid[1].activeSelf);
		Assert.True(EmitShineParticles.Instance.GetComponent<ParticleEmitter>().emit);
		selection.OnCharacterSelection(Part(null, "2"));
		Frame();
		// Closing without watching pops the popup and leaves pet 2 locked.
		Top<WatchVideoPopUp>().OnCloseButtonClicked();
		Assert.Equal(State.SelectionScene, navigation.NavigationStackPeek());
		Assert.True(manager.charactersDictionary["2"].isLocked);
	}

	[Fact]
	public void CompletedVideoOverTheFinalScreenUnlocksWithoutAnUpdate()
	{
		Prefab<FinalScreen>(State.FinalScreen);
		Prefab<WatchVideoPopUp>(State.WatchVideoPopUp);
		navigation.PushPanel(State.FinalScreen);
		Frame();
		Top<FinalScreen>().OnLockCharacterClicked();
		Frame();
		Chartboost.FillRewardedVideo(CBLocation.Default);
		Top<WatchVideoPopUp>().OnWatchVideoClicked();
		Assert.False(manager.charactersDictionary["1"].isLocked);
		// Over the final screen the pet is unlocked, but the stack returns to FinalScreen and has
		// no selection grid to refresh.
		Assert.Equal(State.FinalScreen, navigation.NavigationStackPeek());
	}

	[Fact]
	public void J39_StoreUnlocksEverythingOnlyWhenPaid()
	{
		Prefab<StorePanel>(State.Store);
		// A TweenAlpha fading to 0 is added to the popup prefab so the test can watch the popup
		// fade before it closes itself.
		Prefab<StoreCongratzPopup>(State.StoreCongratzPopup).gameObject.AddComponent<TweenAlpha>().to = 0f;
		Top<MainMenuPanel>().OnClickStore();
		Frame();
		Top<StorePanel>().OnUnlockEverythingClicked();
		// Each unpaid attempt ends back at the main menu, as checked below, so the store is opened
		// again before trying restore.
		Top<MainMenuPanel>().OnClickStore();
		Frame();
		Top<StorePanel>().OnRestoreButtonClicked();
		Assert.Equal(1, Logged("[billing] purchase " + Constants.GAME_BUNDLE_ID + ".unlockeverything: unpaid"));
		Assert.Equal(1, Logged("[billing] restore " + Constants.GAME_BUNDLE_ID + ".unlockeverything: unpaid"));
		Assert.Equal(State.MainMenu, navigation.NavigationStackPeek());
		Assert.False(InAppPurchases.Instance.EverythingUnlocked);
		BillingService.Paid = true;
		Top<MainMenuPanel>().OnClickStore();
		Frame();
		Top<StorePanel>().OnUnlockEverythingClicked();
		Assert.True(InAppPurchases.Instance.EverythingUnlocked);
		Assert.Equal(State.StoreCongratzPopup, navigation.NavigationStackPeek());
		// The congratulation popup is still up at 5.5 seconds with its alpha already below 0.6,
		// and it is gone 0.6 seconds later.
		EngineHost.Run(5.5f);
		Assert.True(Top<TweenAlpha>().alpha < 0.6f);
		EngineHost.Run(0.6f);
		Assert.Equal(State.MainMenu, navigation.NavigationStackPeek());
		Top<MainMenuPanel>().OnClickStore();
		Frame();
		StorePanel store = Top<StorePanel>();
		// Once everything is unlocked, the reopened store shows its buy button disabled and using
		// the greyed texture.
		Assert.False(store.buyButton.isEnabled);
		Assert.Same(store.buyButtonGreyed, store.buyButton.GetComponent<UITexture>().mainTexture);
	}
}
