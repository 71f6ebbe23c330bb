/*
 * Checks the scene the fixture starts in, and the first flows built on it: the GameManager
 * singleton, the panel navigation stack, pausing and the ad banner. Each test reads the shared
 * fixture fields manager and navigation. Side effects such as ad and analytics calls are confirmed
 * by counting log lines with Logged. Frame is called after a navigation step or a destruction,
 * because Unity's Object.Destroy only takes effect at the end of a frame.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;
using State = GameNavigationController.GameState;

public class StartTests : SceneTest
{
	[Fact]
	public void J1_StartLoadsItemsAndShowsMainMenu()
	{
		Assert.Equal(new[] { State.MainMenu }, navigation.navigationStack);
		Assert.NotNull(Top<MainMenuPanel>());
		// The expected counts are 4 characters, 8 glasses, 8 hats, 9 bows and 8 add-ons; a change
		// in the loaded content means updating this array.
		Assert.Equal(new[] { 4, 8, 8, 9, 8 }, new[] { manager.charactersDictionary.Count, manager.glassesDictionary.Count, manager.hatsDictionary.Count, manager.bowsDictionary.Count, manager.addOnsDictionary.Count });
		Assert.Equal(1, Logged("[ads] banner hidden"));
		Assert.Equal(1, Logged("[analytics] screen MainMenu Screen"));
		Assert.True(manager.mainMenuCheck);
	}

	[Fact]
	public void SecondTaggedGameManagerDestroysItselfAtFrameEnd()
	{
		// The GameManager tag makes this object a duplicate of the fixture's manager.
		GameObject second = new GameObject("GameManager") { tag = "GameManager" };
		second.AddComponent<GameManager>();
		// A Unity object converts to false once destroyed, so the same handle shows the duplicate
		// alive before the frame ends and gone after it.
		Assert.True(second);
		Frame();
		Assert.False(second);
		// Removing the duplicate must not count as application shutdown, and the original stays
		// the singleton.
		Assert.False(Singleton<GameManager>.applicationIsQuitting);
		Assert.Same(manager, Singleton<GameManager>.Instance);
	}

	[Fact]
	public void SingletonGivesNullOnceTheLastGameManagerIsGone()
	{
		Object.Destroy(manager.gameObject);
		Frame();
		// With no GameManager left, Instance gives null and does not create a new one.
		Assert.Null(Singleton<GameManager>.Instance);
	}

	[Fact]
	public void J2_PanelsStackAndPopToAFreshState()
	{
		Prefab<StorePanel>(State.Store);
		Prefab<PrivacyPolicyPanel>(State.PrivacyPolicy);
		GameObject menu = navigation.TopPanel();
		navigation.PushPanel(State.Store);
		navigation.PushPanel(State.PrivacyPolicy);
		GameObject privacy = navigation.TopPanel();
		Assert.Equal(State.PrivacyPolicy, navigation.NavigationStackPeek());
		Assert.Equal(3, navigation.navigationStack.Count);
		navigation.PopMenu();
		Frame();
		Assert.False(privacy);
		Assert.True(menu);
		Assert.Equal(State.Store, navigation.NavigationStackPeek());
		// The flag is set here so the pop to MainMenu can be seen clearing it back to false.
		manager.becteriaKilling = true;
		navigation.PopMenuToState(State.MainMenu);
		Frame();
		Assert.False(menu);
		Assert.Equal(new[] { State.MainMenu }, navigation.navigationStack);
		Assert.False(manager.becteriaKilling);
		// One MainMenu screen log comes from start-up and the second from this pop.
		Assert.Equal(2, Logged("[analytics] screen MainMenu Screen"));
	}

	[Fact]
	public void J3_PauseStopsScaledTime()
	{
		TweenPosition tween = Part(null, "tween", true).GetComponent<TweenPosition>();
		tween.to = new Vector3(100f, 0f);
		tween.PlayForward();
		EmitShineParticles.Instance.EmitTheParticles();
		manager.PauseGame();
		// During three paused seconds the tween does not move toward 100, and the shine emitter
		// keeps emitting past its usual two-second stop.
		EngineHost.Run(3f);
		Assert.True(manager.isPaused);
		Assert.True(EmitShineParticles.Instance.GetComponent<ParticleEmitter>().emit);
		Assert.Equal(0f, tween.transform.localPosition.x);
		manager.UnPauseGame();
		EngineHost.Run(2.1f);
		Assert.False(EmitShineParticles.Instance.GetComponent<ParticleEmitter>().emit);
		Assert.Equal(100f, tween.transform.localPosition.x);
	}

	[Fact]
	public void J40_BannerFollowsScreensAndInterstitialsWaitForFirstSession()
	{
		Prefab<SelectionScreenPanel>(State.SelectionScene);
		Top<MainMenuPanel>().OnClickPlay();
		Frame();
		Assert.Equal(1, Logged("[ads] banner shown"));
		Assert.Equal(0, Logged("[ads] interstitial shown"));
		// Interstitials stay suppressed until firstSessionPlayed is set; after that the GAMEOVER
		// request and the MAINMENU request each show one, giving two.
		AdvertisementManager.Instance.firstSessionPlayed = true;
		AdvertisementManager.Instance.ShowAd(eAdsLoop.GAMEOVER);
		AdvertisementManager.Instance.ShowAd(eAdsLoop.MAINMENU);
		Assert.Equal(2, Logged("[ads] interstitial shown"));
	}
}
