/*
 * Runs the character selection screen. Start logs the view, shows the banner and interstitial ads,
 * sets GameManager's screen flags so that only SelectionSceneCheck is true, and reveals the slots
 * of unlocked characters. Tapping an unlocked slot stores its number as CharacterNumber, plays
 * particles and pushes the spa panel 1.5 seconds later. Tapping a locked slot hands the item, its
 * name and its texture to InAppPurchases and opens the watch-video popup.
 */
using UnityEngine;

public class SelectionScreenPanel : BasePanel
{
	/// <summary>
	/// Holds the entry for the last tapped character, locked or not; only the locked path passes it
	/// on.
	/// </summary>
	private BaseItem itemToUnlock;

	public GameObject[] charactersInGrid;

	private void Start()
	{
		GoogleAnalytics.LogScreenView("Selection Screen");
		AdvertisementManager.Instance.ShowBannerAd();
		this.ShowAd();
		Singleton<GameManager>.Instance.NextButtonOnSpa = false;
		Singleton<GameManager>.Instance.becteriaKilling = false;
		Singleton<GameManager>.Instance.mainMenuCheck = false;
		Singleton<GameManager>.Instance.SelectionSceneCheck = true;
		Singleton<GameManager>.Instance.spaPenelCheck = false;
		Singleton<GameManager>.Instance.MakeOverCheck = false;
		this.InitializeCharactersArray();
	}

	private void ShowAd()
	{
		AdvertisementManager.Instance.ShowAd(eAdsLoop.MAINMENU);
	}

	/// <summary>
	/// The n-th grid slot pairs with the n-th key the dictionary enumerates. The charactersInGrid
	/// order must therefore match that key order, and slots must cover every key.
	/// </summary>
	public void InitializeCharactersArray()
	{
		int counter = 0;
		foreach (string current in Singleton<GameManager>.Instance.charactersDictionary.Keys)
		{
			if (!Singleton<GameManager>.Instance.charactersDictionary[current].isLocked)
			{
				this.charactersInGrid[counter].SetActive(true);
				// Unlocked slots are turned on and their first child is hidden; locked slots stay
				// as the scene left them, while counter still advances so later slots keep their
				// positions.
				this.charactersInGrid[counter].transform.GetChild(0).gameObject.SetActive(false);
			}
			counter++;
		}
	}

	public void OnCharacterSelection(GameObject character)
	{
		// The tapped object's name is both the dictionary key and, parsed as an int, the character
		// number, so names must be digit strings present in the dictionary.
		this.itemToUnlock = Singleton<GameManager>.Instance.charactersDictionary[character.name];
		Singleton<SoundManager>.Instance.PlayButton1Sound();
		if (!Singleton<GameManager>.Instance.charactersDictionary[character.name].isLocked)
		{
			Singleton<GameManager>.Instance.CharacterNumber = int.Parse(character.name);
			// Characters 0 and 2 play the cat sound, 1 and 3 the dog sound.
			if (Singleton<GameManager>.Instance.CharacterNumber == 0 || Singleton<GameManager>.Instance.CharacterNumber == 2)
			{
				Singleton<SoundManager>.Instance.PlaycharacterSound();
			}
			else if (Singleton<GameManager>.Instance.CharacterNumber == 1 || Singleton<GameManager>.Instance.CharacterNumber == 3)
			{
				Singleton<SoundManager>.Instance.PlaydogSound();
			}
			EmitSlectionParticle.Instance.EmitTheParticles();
			// The delay lets the selection particles and sound play before the spa panel is
			// pushed.
			base.Invoke("SwitchPanel", 1.5f);
		}
		else
		{
			Singleton<InAppPurchases>.Instance.itemToUnlock = this.itemToUnlock;
			Singleton<InAppPurchases>.Instance.itemToUnlockText = Singleton<GameManager>.Instance.charactersDictionary[character.name].itemName;
			Singleton<InAppPurchases>.Instance.itemToUnlockTexture = character.gameObject.GetComponent<UITexture>().mainTexture;
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
		}
	}

	public void SwitchPanel()
	{
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.SpaPanel);
	}

	/// <summary>
	/// Runs the slot reveal again and plays shine particles; slots that are already shown stay
	/// shown, because nothing here hides them.
	/// </summary>
	private void UpdateUIChanges()
	{
		this.InitializeCharactersArray();
		EmitShineParticles.Instance.EmitTheParticles();
	}
}
