/*
 * Drives the main menu's buttons and the panels they open on the scene from SceneTest, and checks
 * the navigation stack and the lines the game prints for sounds, analytics and opened links. Each
 * test sets the prefab of any panel it will open before the click. It runs Frame before checking a
 * pushed panel, and reads panels through Top as the stack changes.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;
using State = GameNavigationController.GameState;

public class MenuTests : SceneTest
{
	[Fact]
	public void J4_PlayOpensSelection()
	{
		// Play pushes the selection state, so that state's prefab is set before the click.
		Prefab<SelectionScreenPanel>(State.SelectionScene);
		Top<MainMenuPanel>().OnClickPlay();
		Assert.Equal(State.SelectionScene, navigation.NavigationStackPeek());
		Assert.Equal(1, Logged("[sound] buttonSound"));
	}

	[Fact]
	public void J5_StoreOpensAndCloses()
	{
		Prefab<StorePanel>(State.Store);
		Top<MainMenuPanel>().OnClickStore();
		// One frame lets the pushed store panel start before its analytics line is counted.
		Frame();
		Assert.Equal(1, Logged("[analytics] screen StoreScreen"));
		Top<StorePanel>().OnCloseButtonClicked();
		Assert.Equal(State.MainMenu, navigation.NavigationStackPeek());
	}

	[Fact]
	public void J6_PrivacyPolicyOkGoesBack()
	{
		Prefab<PrivacyPolicyPanel>(State.PrivacyPolicy);
		Top<MainMenuPanel>().OnClickPrivacyPolicy();
		Assert.Equal(State.PrivacyPolicy, navigation.NavigationStackPeek());
		Top<PrivacyPolicyPanel>().OnOkButtonClicked();
		Assert.Equal(State.MainMenu, navigation.NavigationStackPeek());
	}

	[Fact]
	public void J7_MoreGamesShowsTheCachedPage()
	{
		Prefab<FinalScreen>(State.FinalScreen);
		Top<MainMenuPanel>().OnClickMoreGames();
		navigation.PushPanel(State.FinalScreen);
		Frame();
		Top<FinalScreen>().MoreFunClicked();
		Assert.Equal(2, Logged("[Chartboost] more apps shown at Default"));
		// After the scene is cleared, a fresh GameManager's ShowMoreApps prints no further
		// more-apps line, so the count stays at two.
		EngineHost.Clear();
		new GameObject("GameManager").AddComponent<GameManager>().ShowMoreApps();
		Assert.Equal(2, Logged("[Chartboost] more apps shown at Default"));
	}

	[Fact]
	public void J8_RatingMailsLowStarsAndSendsHighOnesToTheStore()
	{
		RateScript prefab = Prefab<RateScript>(State.RateUsPanel);
		// The stars root and each star are made without the child "0", so GetChild(0) to
		// GetChild(4) are the stars "1" to "5" in order.
		prefab.starsRoot = Part(prefab.transform, "stars", true, false);
		for (int i = 1; i <= 5; i++)
		{
			Part(prefab.starsRoot.transform, i.ToString(), true, false);
		}
		Top<MainMenuPanel>().OnClickFeedBack();
		Frame();
		// With no star picked, Rate mails feedback and returns to the main menu.
		Top<RateScript>().btnRate();
		Assert.Equal(State.MainMenu, navigation.NavigationStackPeek());
		Assert.Equal(1, Logged("[open] mailto:feedback@studio.example?subject=Deficiencies%20in%20Pet%20Spa&body=Hello!%20Following%20is%20what%20I%20think%20can%20improve%20the%20game%20Pet%20Spa%0A"));
		Assert.Equal(1, Logged("[analytics] event Feedback/Rate/Email/0"));
		Top<MainMenuPanel>().OnClickFeedBack();
		Frame();
		RateScript rate = Top<RateScript>();
		// Picking the third star (index 2) fills stars 1 to 3 and leaves 4 and 5 empty, and Rate
		// then opens the store page instead of mail.
		rate.btnStarClicked(rate.starsRoot.transform.GetChild(2).gameObject);
		Assert.Equal(new[] { "fullStar", "fullStar", "fullStar", "emptyStar", "emptyStar" }, Enumerable.Range(0, 5).Select(i => rate.starsRoot.transform.GetChild(i).GetComponent<UITexture>().mainTexture.name));
		rate.btnRate();
		Assert.Equal(1, Logged("[open] market://details?id=" + Constants.GAME_BUNDLE_ID));
		Assert.Equal(1, Logged("[analytics] event Feedback/Rate/Store/0"));
		Top<MainMenuPanel>().OnClickFeedBack();
		Frame();
		Top<RateScript>().btnNotNow();
		Assert.Equal(State.MainMenu, navigation.NavigationStackPeek());
		Assert.Equal(1, Logged("[analytics] event Feedback/Not Now/Button Clicked/0"));
	}

	[Fact]
	public void J9_DailyBonusOpensItsPopup()
	{
		Prefab<BasePanel>(State.DailyBonusPopup);
		Top<MainMenuPanel>().OnClickDailyBonus();
		Assert.Equal(State.DailyBonusPopup, navigation.NavigationStackPeek());
	}

	[Fact]
	public void J10_SoundButtonsMuteAndSwapIcons()
	{
		MainMenuPanel menu = Top<MainMenuPanel>();
		menu.SoundOnBtnCallBack();
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(menu.musicOff.activeSelf);
		Assert.False(menu.musicOn.activeSelf);
		// The bar sits at the scene root and shares AudioListener.volume with the menu's button,
		// so each toggle flips the volume the other left.
		settings bar = Fill(Part(null, "settings", true).AddComponent<settings>());
		bar.musicImages[0].mainTexture = new Texture();
		bar.musicImages[1].mainTexture = new Texture();
		Frame();
		// At volume 0 the bar shows musicImages[0]; after its toggle raises the volume to 1 it
		// shows musicImages[1].
		Assert.Same(bar.musicImages[0].mainTexture, bar.musicOn.GetComponent<UITexture>().mainTexture);
		bar.SoundOnBtnCallBack();
		Assert.Equal(1f, AudioListener.volume);
		Assert.Same(bar.musicImages[1].mainTexture, bar.musicOn.GetComponent<UITexture>().mainTexture);
		bar.SoundOnBtnCallBack();
		Assert.Equal(0f, AudioListener.volume);
		menu.SoundOnBtnCallBack();
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(menu.musicOn.activeSelf);
	}

	[Fact]
	public void J37_SettingsBarSlidesAndNavigates()
	{
		Prefab<StorePanel>(State.Store);
		settings bar = ShowWithTool<SpaPanel, settings>(State.SpaPanel, 0);
		// Parts made by Fill start inactive, so home is switched on before its tween gets a target
		// x of 100.
		bar.home.SetActive(true);
		bar.home.GetComponent<TweenPosition>().to = new Vector3(100f, 0f);
		bar.OnSettingsClicked();
		// 1.1 seconds of frames let the slide finish, and the second click slides home back to x
		// 0.
		EngineHost.Run(1.1f);
		Assert.Equal(100f, bar.home.transform.localPosition.x);
		bar.OnSettingsClicked();
		Assert.True(bar.musicOn.GetComponent<TweenPosition>().enabled);
		EngineHost.Run(1.1f);
		Assert.Equal(0f, bar.home.transform.localPosition.x);
		bar.OnStoreButtonClicked();
		Assert.Equal(State.Store, navigation.NavigationStackPeek());
		navigation.PopMenu();
		// Replay destroys the shown spa panel and opens a new one over the main menu, so the old
		// object reads as false after the frame and the bar is looked up again.
		manager.becteriaKilling = true;
		GameObject spa = navigation.TopPanel();
		bar.OnReplayButtonClicked();
		Frame();
		Assert.False(spa);
		Assert.Equal(new[] { State.SpaPanel, State.MainMenu }, navigation.navigationStack);
		Assert.True(Top<SpaPanel>().shelfItems[0].activeSelf);
		bar = Object.FindObjectOfType<settings>();
		Directory.CreateDirectory(Application.persistentDataPath);
		// Earlier screenshots are deleted so that Single counts only the file the camera button
		// writes.
		Directory.GetFiles(Application.persistentDataPath, "Screenshot_*").ToList().ForEach(File.Delete);
		bar.OnCameraButtonClicked();
		Assert.Single(Directory.GetFiles(Application.persistentDataPath, "Screenshot_*.png"));
		bar.OnHomeButtonClicked();
		Frame();
		Assert.Equal(new[] { State.MainMenu }, navigation.navigationStack);
		// Logged counts over all of this test's output, earlier showings of the main menu
		// included.
		Assert.Equal(2, Logged("[analytics] screen MainMenu Screen"));
	}
}
