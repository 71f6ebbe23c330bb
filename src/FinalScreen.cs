/*
 * Builds the closing celebration screen for the pet the player chose. Start reads CharacterNumber
 * and the chosen accessory names from the GameManager singleton. It shows the cat view for 0 or 2
 * and the dog view for 1 or 3, then loads the matching body and accessory textures from Resources.
 * It also requests an ad, picks which character-unlock widget to show and schedules the idle
 * animations through Invoke and InvokeRepeating. Each animation is a chain of methods that start
 * tweens or swap eyelid textures and schedule the next step by its method name, so renaming one
 * silently breaks its chain.
 */
using System;
using UnityEngine;

public class FinalScreen : BasePanel
{
	public UITexture catGlasses;

	public UITexture dogGlasses;

	public UITexture catHats;

	public UITexture dogHats;

	public UITexture dogHat1;

	public UITexture catAddOn;

	public UITexture dogAddOn;

	public UITexture catBows;

	public UITexture catBow1;

	public UITexture dogBows;

	/// <summary>
	/// Index 0 holds the cat view and index 1 the dog view; Start activates one and hides the other
	/// for CharacterNumber 0 to 3.
	/// </summary>
	public GameObject[] petPanels;

	/// <summary>
	/// Filled in the order body, head, tail, blink, lips, ear1, ear2, so at least seven entries are
	/// needed.
	/// </summary>
	public UITexture[] catFeatures;

	/// <summary>
	/// Filled in the order body, head, tail, blink, ear1, ear2, so at least six entries are needed.
	/// </summary>
	public UITexture[] dogFeatures;

	/// <summary>
	/// Eyelid widget driven by the cat blink chain; the first cat textures are used for
	/// CharacterNumber 0 and the cat2 textures for 2.
	/// </summary>
	public UITexture catBlink;

	public Texture catCloseLidTexture;

	public Texture catOpenLidTexture;

	public Texture cat2CloseLidTexture;

	public Texture cat2OpenLidTexture;

	/// <summary>
	/// Eyelid widget driven by the dog blink loop; the first dog textures are used for
	/// CharacterNumber 1 and the Dog2 textures for 3.
	/// </summary>
	public UITexture DogBlink;

	public Texture DogCloseLidTexture;

	public Texture DogOpenLidTexture;

	public Texture Dog2CloseLidTexture;

	public Texture Dog2OpenLidTexture;

	/// <summary>
	/// Two ears, each needing a TweenRotation and a TweenScale component.
	/// </summary>
	public GameObject[] catEars;

	/// <summary>
	/// Two ears, each needing a TweenRotation component.
	/// </summary>
	public GameObject[] Dogsears;

	public GameObject CatTail;

	public GameObject DogTail;

	/// <summary>
	/// Needs at least two TweenRotation components; the head chain plays index 0 and index 1 in
	/// turn.
	/// </summary>
	public GameObject catHead;

	public GameObject DogHead;

	/// <summary>
	/// Start keeps exactly one of lockCharacter and unlockCharacter active.
	/// </summary>
	public GameObject lockCharacter;

	public GameObject unlockCharacter;

	/// <summary>
	/// Index 0 goes with character "1" and index 1 with character "2" in OnLockCharacterClicked.
	/// </summary>
	public Texture[] lockCharactersTex;

	public GameObject buttons;

	public GameObject logos;

	private void Start()
	{
		Debug.Log(GameNavigationController.Instance.navigationStack.Count);
		GoogleAnalytics.LogScreenView("Final Screen");
		ShowAd();
		// Recorded after the ad request above.
		AdvertisementManager.Instance.firstSessionPlayed = true;
		// The unlock offer stays visible while character "1" or "2" is still locked;
		// unlockCharacter replaces it only once both are unlocked.
		if (Singleton<GameManager>.Instance.charactersDictionary["1"].isLocked || Singleton<GameManager>.Instance.charactersDictionary["2"].isLocked)
		{
			lockCharacter.SetActive(true);
			unlockCharacter.SetActive(false);
		}
		else
		{
			lockCharacter.SetActive(false);
			unlockCharacter.SetActive(true);
		}
		// Every idle animation starts 1 s in and runs for both pets, even the hidden one. The head
		// chains and dog blinking use a single Invoke because they reschedule themselves. The
		// others repeat at fixed periods: cat ears 2.4 s, dog ears 3.6 s, cat blink 10 s, cat tail
		// 6 s and dog tail 3 s.
		Invoke("startCatHeadMovement", 1f);
		Invoke("startDogsHeadMovement", 1f);
		InvokeRepeating("startCatEars", 1f, 2.4f);
		InvokeRepeating("DogEarsMovement", 1f, 3.6f);
		InvokeRepeating("startCatBlinking", 1f, 10f);
		Invoke("StartDogBlinking", 1f);
		InvokeRepeating("StartCatTailMovement", 1f, 6f);
		InvokeRepeating("DogTailMovement", 1f, 3f);
		// 0 and 2 are the two cats, 1 and 3 the two dogs; any other value leaves both views as set
		// in the scene and loads no feature textures.
		if (Singleton<GameManager>.Instance.CharacterNumber == 0)
		{
			petPanels[0].SetActive(value: true);
			petPanels[1].SetActive(value: false);
			catFeatures[0].mainTexture = Resources.Load<Texture>("CatFeatures/Cat1/body");
			catFeatures[1].mainTexture = Resources.Load<Texture>("CatFeatures/Cat1/head");
			catFeatures[2].mainTexture = Resources.Load<Texture>("CatFeatures/Cat1/tail");
			catFeatures[3].mainTexture = Resources.Load<Texture>("CatFeatures/Cat1/blink-1");
			catFeatures[4].mainTexture = Resources.Load<Texture>("CatFeatures/Cat1/lips");
			catFeatures[5].mainTexture = Resources.Load<Texture>("CatFeatures/Cat1/ear1");
			catFeatures[6].mainTexture = Resources.Load<Texture>("CatFeatures/Cat1/ear2");
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 1)
		{
			petPanels[1].SetActive(value: true);
			petPanels[0].SetActive(value: false);
			dogFeatures[0].mainTexture = Resources.Load<Texture>("DogFeatures/Dog1/body");
			dogFeatures[1].mainTexture = Resources.Load<Texture>("DogFeatures/Dog1/head");
			dogFeatures[2].mainTexture = Resources.Load<Texture>("DogFeatures/Dog1/tail");
			dogFeatures[3].mainTexture = Resources.Load<Texture>("DogFeatures/Dog1/blink1");
			dogFeatures[4].mainTexture = Resources.Load<Texture>("DogFeatures/Dog1/ear1");
			dogFeatures[5].mainTexture = Resources.Load<Texture>("DogFeatures/Dog1/ear2");
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
		{
			petPanels[0].SetActive(value: true);
			petPanels[1].SetActive(value: false);
			catFeatures[0].mainTexture = Resources.Load<Texture>("CatFeatures/Cat2/body");
			catFeatures[1].mainTexture = Resources.Load<Texture>("CatFeatures/Cat2/head");
			catFeatures[2].mainTexture = Resources.Load<Texture>("CatFeatures/Cat2/tail");
			catFeatures[3].mainTexture = Resources.Load<Texture>("CatFeatures/Cat2/blink-1");
			catFeatures[4].mainTexture = Resources.Load<Texture>("CatFeatures/Cat2/lips");
			catFeatures[5].mainTexture = Resources.Load<Texture>("CatFeatures/Cat2/ear1");
			catFeatures[6].mainTexture = Resources.Load<Texture>("CatFeatures/Cat2/ear2");
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 3)
		{
			petPanels[1].SetActive(value: true);
			petPanels[0].SetActive(value: false);
			dogFeatures[0].mainTexture = Resources.Load<Texture>("DogFeatures/Dog2/body");
			dogFeatures[1].mainTexture = Resources.Load<Texture>("DogFeatures/Dog2/head");
			dogFeatures[2].mainTexture = Resources.Load<Texture>("DogFeatures/Dog2/tail");
			dogFeatures[3].mainTexture = Resources.Load<Texture>("DogFeatures/Dog2/blink1");
			dogFeatures[4].mainTexture = Resources.Load<Texture>("DogFeatures/Dog2/ear1");
			dogFeatures[5].mainTexture = Resources.Load<Texture>("DogFeatures/Dog2/ear2");
		}
		// MakePixelPerfect after each load resizes the widget to its newly loaded texture.
		if (Singleton<GameManager>.Instance.CharacterNumber == 0 || Singleton<GameManager>.Instance.CharacterNumber == 2)
		{
			catGlasses.mainTexture = Resources.Load<Texture>("Cats/Glasses/" + Singleton<GameManager>.Instance.glassesName);
			catGlasses.MakePixelPerfect();
			catHats.mainTexture = Resources.Load<Texture>("Cats/Hats/" + Singleton<GameManager>.Instance.hatName);
			catHats.MakePixelPerfect();
			// catBowCheck picks which of two bow widgets gets the texture; the other keeps
			// whatever the scene gave it.
			if (Singleton<GameManager>.Instance.catBowCheck)
			{
				catBow1.mainTexture = Resources.Load<Texture>("Cats/Bows/" + Singleton<GameManager>.Instance.bowName);
				catBow1.MakePixelPerfect();
			}
			else
			{
				catBows.mainTexture = Resources.Load<Texture>("Cats/Bows/" + Singleton<GameManager>.Instance.bowName);
				catBows.MakePixelPerfect();
			}
			catAddOn.mainTexture = Resources.Load<Texture>("Cats/Addons/" + Singleton<GameManager>.Instance.addOnName);
			catAddOn.MakePixelPerfect();
			// The add-on is placed at the position stored in GameManager, after its texture and
			// size are set.
			catAddOn.gameObject.transform.localPosition = Singleton<GameManager>.Instance.addOnPosition;
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 1 || Singleton<GameManager>.Instance.CharacterNumber == 3)
		{
			dogGlasses.mainTexture = Resources.Load<Texture>("Dogs/Glasses/" + Singleton<GameManager>.Instance.glassesName);
			dogGlasses.MakePixelPerfect();
			// dogHatCheck chooses between the two dog hat widgets in the same way catBowCheck does
			// for cat bows.
			if (Singleton<GameManager>.Instance.dogHatCheck)
			{
				dogHat1.mainTexture = Resources.Load<Texture>("Cats/Hats/" + Singleton<GameManager>.Instance.hatName);
				dogHat1.MakePixelPerfect();
			}
			else
			{
				dogHats.mainTexture = Resources.Load<Texture>("Cats/Hats/" + Singleton<GameManager>.Instance.hatName);
				dogHats.MakePixelPerfect();
			}
			dogBows.mainTexture = Resources.Load<Texture>("Cats/Bows/" + Singleton<GameManager>.Instance.bowName);
			dogBows.MakePixelPerfect();
			dogAddOn.mainTexture = Resources.Load<Texture>("Cats/Addons/" + Singleton<GameManager>.Instance.addOnName);
			dogAddOn.MakePixelPerfect();
			dogAddOn.gameObject.transform.localPosition = Singleton<GameManager>.Instance.addOnPosition;
		}
		// Celebration particles fire once, at the end of Start.
		EmitCelebrationParticle.Instance.EmitTheParticles();
	}

	/// <summary>
	/// Requests the ad for the GAMEOVER slot of the advertisement loop.
	/// </summary>
	private void ShowAd()
	{
		AdvertisementManager.Instance.ShowAd(eAdsLoop.GAMEOVER);
	}

	public void HomeFunctionClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		// Returns to the main menu by popping the navigation stack down to that state, not by
		// pushing a new panel.
		GameNavigationController.Instance.PopMenuToState(GameNavigationController.GameState.MainMenu);
	}

	public void characterbuttonClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		// Goes back to the selection scene by popping the navigation stack.
		GameNavigationController.Instance.PopMenuToState(GameNavigationController.GameState.SelectionScene);
	}

	/// <summary>
	/// Fills the InAppPurchases singleton with the item to offer, then opens the watch-video popup,
	/// which reads those three values. Character "1" is offered first, with the text "Dog" and
	/// lockCharactersTex[0]. When "1" is already unlocked, the else branch offers "2" without
	/// checking its lock state.
	/// </summary>
	public void OnLockCharacterClicked()
	{
		if (Singleton<GameManager>.Instance.charactersDictionary["1"].isLocked)
		{
			Singleton<InAppPurchases>.Instance.itemToUnlock = Singleton<GameManager>.Instance.charactersDictionary["1"];
			Singleton<InAppPurchases>.Instance.itemToUnlockText = "Dog";
			Singleton<InAppPurchases>.Instance.itemToUnlockTexture = lockCharactersTex[0];
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
		}
		else
		{
			Singleton<InAppPurchases>.Instance.itemToUnlock = Singleton<GameManager>.Instance.charactersDictionary["2"];
			Singleton<InAppPurchases>.Instance.itemToUnlockText = "Cat";
			Singleton<InAppPurchases>.Instance.itemToUnlockTexture = lockCharactersTex[1];
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
		}
	}

	/// <summary>
	/// Starts a native share of a screenshot with promotional text.
	/// </summary>
	public void SharingClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		NativeShare.Instance.ShareScreenshotWithText("Hey, Checkout this awesome Baby Pet Hair Salon game, its just amazing. https://play.google.com/store/apps/details?id=" + Constants.GAME_BUNDLE_ID + "&hl=en");
		// Hides the buttons and shows the logos for 0.7 s; OnButtonEnable, called by name, swaps
		// them back.
		buttons.SetActive(value: false);
		logos.SetActive(value: true);
		Invoke("OnButtonEnable", 0.7f);
	}

	public void OnStoreButtonClicked()
	{
		Singleton<SoundManager>.Instance.PlayButton1Sound();
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.Store);
	}

	/// <summary>
	/// Scheduled by SharingClicked; restores the normal button bar and hides the logos.
	/// </summary>
	private void OnButtonEnable()
	{
		buttons.SetActive(value: true);
		logos.SetActive(value: false);
	}

	public void MoreFunClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		Singleton<GameManager>.Instance.ShowMoreApps();
	}

	/// <summary>
	/// First step of a cat blink run, restarted every 10 s. Trace from the close here: open after
	/// 0.17 s, close after 2 s, open after 0.17 s, close after 0.17 s, open after 0.17 s, close
	/// after 2 s, open after 0.15 s. The run lasts 4.83 s and ends well inside the 10 s period, so
	/// runs never overlap. For a CharacterNumber other than 0 or 2, only MakePixelPerfect runs.
	/// </summary>
	private void startCatBlinking()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0)
		{
			catBlink.mainTexture = catCloseLidTexture;
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
		{
			catBlink.mainTexture = cat2CloseLidTexture;
		}
		catBlink.MakePixelPerfect();
		Invoke("OpenCatEyesFirstTime", 0.17f);
	}

	/// <summary>
	/// Also runs through the rest of the chain below; each step swaps the texture and schedules the
	/// next by name.
	/// </summary>
	private void OpenCatEyesFirstTime()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0)
		{
			catBlink.mainTexture = catOpenLidTexture;
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
		{
			catBlink.mainTexture = cat2OpenLidTexture;
		}
		catBlink.MakePixelPerfect();
		Invoke("CloseCatEyesSecondTime", 2f);
	}

	private void CloseCatEyesSecondTime()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0)
		{
			catBlink.mainTexture = catCloseLidTexture;
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
		{
			catBlink.mainTexture = cat2CloseLidTexture;
		}
		catBlink.MakePixelPerfect();
		Invoke("OpenCatEyesSecondTime", 0.17f);
	}

	private void OpenCatEyesSecondTime()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0)
		{
			catBlink.mainTexture = catOpenLidTexture;
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
		{
			catBlink.mainTexture = cat2OpenLidTexture;
		}
		catBlink.MakePixelPerfect();
		Invoke("CloseCatEyesThirdTime", 0.17f);
	}

	private void CloseCatEyesThirdTime()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0)
		{
			catBlink.mainTexture = catCloseLidTexture;
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
		{
			catBlink.mainTexture = cat2CloseLidTexture;
		}
		catBlink.MakePixelPerfect();
		Invoke("OpenCatEyesThirdTime", 0.17f);
	}

	private void OpenCatEyesThirdTime()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0)
		{
			catBlink.mainTexture = catOpenLidTexture;
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
		{
			catBlink.mainTexture = cat2OpenLidTexture;
		}
		catBlink.MakePixelPerfect();
		Invoke("CloseCatEyesFourthTime", 2f);
	}

	private void CloseCatEyesFourthTime()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0)
		{
			catBlink.mainTexture = catCloseLidTexture;
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
		{
			catBlink.mainTexture = cat2CloseLidTexture;
		}
		catBlink.MakePixelPerfect();
		Invoke("OpenCatEyesFourthTime", 0.15f);
	}

	/// <summary>
	/// Last step: leaves the eyes open and schedules nothing, so the next run waits for the 10 s
	/// repeat.
	/// </summary>
	private void OpenCatEyesFourthTime()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0)
		{
			catBlink.mainTexture = catOpenLidTexture;
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
		{
			catBlink.mainTexture = cat2OpenLidTexture;
		}
		catBlink.MakePixelPerfect();
	}

	/// <summary>
	/// Dog blinking is a self-sustaining loop rather than an InvokeRepeating: close here, open 0.15
	/// s later in OpenDogEyes, and restart 2 s after that. One cycle takes 2.15 s.
	/// </summary>
	private void StartDogBlinking()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 1)
		{
			DogBlink.mainTexture = DogCloseLidTexture;
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 3)
		{
			DogBlink.mainTexture = Dog2CloseLidTexture;
		}
		DogBlink.MakePixelPerfect();
		Invoke("OpenDogEyes", 0.15f);
	}

	private void OpenDogEyes()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 1)
		{
			DogBlink.mainTexture = DogOpenLidTexture;
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 3)
		{
			DogBlink.mainTexture = Dog2OpenLidTexture;
		}
		DogBlink.MakePixelPerfect();
		// Reschedules the loop; it runs until the object is destroyed or its invokes are
		// cancelled.
		Invoke("StartDogBlinking", 2f);
	}

	/// <summary>
	/// Plays both cat ear tweens forward, and StopCatEars disables them 1.2 s later. That is half
	/// of the 2.4 s repeat period, so the ears move for half of each period.
	/// </summary>
	private void startCatEars()
	{
		catEars[0].GetComponent<TweenRotation>().PlayForward();
		catEars[0].GetComponent<TweenScale>().PlayForward();
		catEars[1].GetComponent<TweenRotation>().PlayForward();
		catEars[1].GetComponent<TweenScale>().PlayForward();
		Invoke("StopCatEars", 1.2f);
	}

	private void StopCatEars()
	{
		catEars[0].GetComponent<TweenRotation>().enabled = false;
		catEars[0].GetComponent<TweenScale>().enabled = false;
		catEars[1].GetComponent<TweenRotation>().enabled = false;
		catEars[1].GetComponent<TweenScale>().enabled = false;
	}

	/// <summary>
	/// Plays both dog ear rotations and disables them 0.6 s later, within each 3.6 s repeat period.
	/// </summary>
	private void DogEarsMovement()
	{
		Dogsears[0].GetComponent<TweenRotation>().PlayForward();
		Dogsears[1].GetComponent<TweenRotation>().PlayForward();
		Invoke("stopDogsEarMovement", 0.6f);
	}

	private void stopDogsEarMovement()
	{
		Dogsears[0].GetComponent<TweenRotation>().enabled = false;
		Dogsears[1].GetComponent<TweenRotation>().enabled = false;
	}

	/// <summary>
	/// Rotates the cat tail forward and, 3 s later, back in reverse, which fills the 6 s repeat
	/// period.
	/// </summary>
	private void StartCatTailMovement()
	{
		CatTail.GetComponent<TweenRotation>().PlayForward();
		CatTail.GetComponent<TweenRotation>().PlayForward();
		Invoke("ResetTailMovement", 3f);
	}

	private void ResetTailMovement()
	{
		CatTail.GetComponent<TweenRotation>().PlayReverse();
		CatTail.GetComponent<TweenRotation>().PlayReverse();
	}

	/// <summary>
	/// Plays the dog tail rotation and scale and disables them after 1.5 s, half of the 3 s repeat
	/// period.
	/// </summary>
	private void DogTailMovement()
	{
		DogTail.GetComponent<TweenRotation>().PlayForward();
		DogTail.GetComponent<TweenScale>().PlayForward();
		Invoke("StopDogTail", 1.5f);
	}

	private void StopDogTail()
	{
		DogTail.GetComponent<TweenRotation>().enabled = false;
		DogTail.GetComponent<TweenScale>().enabled = false;
	}

	/// <summary>
	/// Plays head tween 0 from its start, tween 1 five seconds later and tween 0 again ten seconds
	/// after that, so the cycle repeats every 15 s. ResetToBeginning makes each play start from the
	/// tween's first value.
	/// </summary>
	private void startCatHeadMovement()
	{
		catHead.GetComponents<TweenRotation>()[0].ResetToBeginning();
		catHead.GetComponents<TweenRotation>()[0].PlayForward();
		Invoke("CatLeftHeadMovement", 5f);
	}

	private void CatLeftHeadMovement()
	{
		catHead.GetComponents<TweenRotation>()[1].ResetToBeginning();
		catHead.GetComponents<TweenRotation>()[1].PlayForward();
		Invoke("startCatHeadMovement", 10f);
	}

	/// <summary>
	/// Same 5 s then 10 s alternation of the two head tweens, applied to the dog head.
	/// </summary>
	private void startDogsHeadMovement()
	{
		DogHead.GetComponents<TweenRotation>()[0].ResetToBeginning();
		DogHead.GetComponents<TweenRotation>()[0].PlayForward();
		Invoke("RestartDogHeadMovement", 5f);
	}

	private void RestartDogHeadMovement()
	{
		DogHead.GetComponents<TweenRotation>()[1].ResetToBeginning();
		DogHead.GetComponents<TweenRotation>()[1].PlayForward();
		Invoke("startDogsHeadMovement", 10f);
	}
}
