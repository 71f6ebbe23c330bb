/*
 * Runs the main menu. Start hides the banner ad, logs the screen view and resets GameManager's
 * screen flags so that only mainMenuCheck is set. Each click handler plays the button sound first,
 * then pushes its panel or takes its action.
 */
using UnityEngine;

public class MainMenuPanel : BasePanel
{
	public GameObject musicOn;

	public GameObject musicOff;

	private void Start()
	{
		AdvertisementManager.Instance.HideBannerAd();
		GoogleAnalytics.LogScreenView("MainMenu Screen");
		// Clears state left by the germ minigame and the other screens, so returning here from any
		// screen starts fresh.
		Singleton<GameManager>.Instance.becteriaKilling = false;
		Singleton<GameManager>.Instance.mainMenuCheck = true;
		Singleton<GameManager>.Instance.SelectionSceneCheck = false;
		Singleton<GameManager>.Instance.spaPenelCheck = false;
		Singleton<GameManager>.Instance.MakeOverCheck = false;
	}

	public void OnClickPrivacyPolicy()
	{
		Debug.Log("privacy");
		Singleton<SoundManager>.Instance.PlayButtonSound();
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.PrivacyPolicy);
	}

	public void OnClickStore()
	{
		Debug.Log("store");
		Singleton<SoundManager>.Instance.PlayButtonSound();
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.Store);
	}

	public void OnClickPlay()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.SelectionScene);
	}

	public void OnClickMoreGames()
	{
		MonoBehaviour.print("A gyaaa");
		Singleton<SoundManager>.Instance.PlayButtonSound();
		Singleton<GameManager>.Instance.ShowMoreApps();
	}

	public void OnClickFeedBack()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.RateUsPanel);
	}

	public void OnClickDailyBonus()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.DailyBonusPopup);
	}

	/// <summary>
	/// Toggles mute through the global AudioListener volume. Exactly 0 counts as muted and goes to
	/// 1; any other level goes to 0. musicOn or musicOff then shows the new state.
	/// </summary>
	public void SoundOnBtnCallBack()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		if (AudioListener.volume == 0f)
		{
			AudioListener.volume = 1f;
			musicOff.SetActive(value: false);
			musicOn.SetActive(value: true);
		}
		else
		{
			AudioListener.volume = 0f;
			musicOff.SetActive(value: true);
			musicOn.SetActive(value: false);
		}
	}
}
