/*
 * Sets up the washing screen for the chosen pet and animates it. Start logs the view and sets
 * GameManager's flags so that only spaPenelCheck is true. According to CharacterNumber it shows
 * the cat or dog panel and loads that pet's textures from Resources. It then branches on
 * becteriaKilling: when false it lays out the first shelf item and its progress bar, and when true
 * it brings in the Next button and plays the ear and tail animations. Blinking runs on two
 * separate Invoke chains, a cat sequence repeated every 10 seconds and a dog cycle that
 * reschedules itself every 2.15 seconds. The buttons push the makeover panel or pop back to the
 * previous one.
 */
using UnityEngine;

public class SpaPanel : BasePanel
{
	/// <summary>
	/// Element 0 is the cat panel and element 1 the dog panel.
	/// </summary>
	public GameObject[] petPanels;

	/// <summary>
	/// Needs at least seven entries in this order: body, head, tail, blink, lips and two ears;
	/// dogFeatures needs six, the same without lips.
	/// </summary>
	public UITexture[] catFeatures;

	public UITexture[] dogFeatures;

	/// <summary>
	/// Slots as named in EnableNextItemFirstScene: 0 Shower, 1 Shampu, 2 Towel, 3 Brush, 4 Megnify,
	/// 5 Shower1.
	/// </summary>
	public GameObject[] shelfItems;

	public GameObject nextButton;

	public GameObject previousButton;

	public GameObject CatBodyItems;

	public GameObject DogBodyItems;

	/// <summary>
	/// One texture that is swapped between closed and open lid textures; the plain pair is used for
	/// character 0 and the '2' pair for character 2.
	/// </summary>
	public UITexture catBlink;

	public Texture catCloseLidTexture;

	public Texture catOpenLidTexture;

	public Texture cat2CloseLidTexture;

	public Texture cat2OpenLidTexture;

	/// <summary>
	/// Same scheme for dogs: the plain pair for character 1 and the '2' pair for character 3.
	/// </summary>
	public UITexture DogBlink;

	public Texture DogCloseLidTexture;

	public Texture DogOpenLidTexture;

	public Texture Dog2CloseLidTexture;

	public Texture Dog2OpenLidTexture;

	public GameObject[] catEars;

	public GameObject[] Dogsears;

	public GameObject CatTail;

	public GameObject DogTail;

	/// <summary>
	/// Its first child holds the UIProgressBar that activeProgressBar resets.
	/// </summary>
	public GameObject progressBar;

	private void Start()
	{
		GoogleAnalytics.LogScreenView("Washing Screen");
		// Both chains start whatever the pet is, but each one only swaps textures for its own
		// character numbers.
		base.InvokeRepeating("startCatBlinking", 1f, 10f);
		base.Invoke("StartDogBlinking", 1f);
		Singleton<GameManager>.Instance.mainMenuCheck = false;
		Singleton<GameManager>.Instance.SelectionSceneCheck = false;
		Singleton<GameManager>.Instance.spaPenelCheck = true;
		Singleton<GameManager>.Instance.MakeOverCheck = false;
		if (Singleton<GameManager>.Instance.CharacterNumber == 0)
		{
			this.petPanels[0].SetActive(true);
			this.petPanels[1].SetActive(false);
			// Resources.Load returns null for a path that does not exist, which would leave that
			// feature without a texture.
			this.catFeatures[0].mainTexture = Resources.Load<Texture>("CatFeatures/Cat1/body");
			this.catFeatures[1].mainTexture = Resources.Load<Texture>("CatFeatures/Cat1/head");
			this.catFeatures[2].mainTexture = Resources.Load<Texture>("CatFeatures/Cat1/tail");
			this.catFeatures[3].mainTexture = Resources.Load<Texture>("CatFeatures/Cat1/blink-1");
			this.catFeatures[4].mainTexture = Resources.Load<Texture>("CatFeatures/Cat1/lips");
			this.catFeatures[5].mainTexture = Resources.Load<Texture>("CatFeatures/Cat1/ear1");
			this.catFeatures[6].mainTexture = Resources.Load<Texture>("CatFeatures/Cat1/ear2");
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 1)
		{
			this.petPanels[1].SetActive(true);
			this.petPanels[0].SetActive(false);
			this.dogFeatures[0].mainTexture = Resources.Load<Texture>("DogFeatures/Dog1/body");
			this.dogFeatures[1].mainTexture = Resources.Load<Texture>("DogFeatures/Dog1/head");
			this.dogFeatures[2].mainTexture = Resources.Load<Texture>("DogFeatures/Dog1/tail");
			this.dogFeatures[3].mainTexture = Resources.Load<Texture>("DogFeatures/Dog1/blink1");
			this.dogFeatures[4].mainTexture = Resources.Load<Texture>("DogFeatures/Dog1/ear1");
			this.dogFeatures[5].mainTexture = Resources.Load<Texture>("DogFeatures/Dog1/ear2");
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
		{
			this.petPanels[0].SetActive(true);
			this.petPanels[1].SetActive(false);
			this.catFeatures[0].mainTexture = Resources.Load<Texture>("CatFeatures/Cat2/body");
			this.catFeatures[1].mainTexture = Resources.Load<Texture>("CatFeatures/Cat2/head");
			this.catFeatures[2].mainTexture = Resources.Load<Texture>("CatFeatures/Cat2/tail");
			this.catFeatures[3].mainTexture = Resources.Load<Texture>("CatFeatures/Cat2/blink-1");
			this.catFeatures[4].mainTexture = Resources.Load<Texture>("CatFeatures/Cat2/lips");
			this.catFeatures[5].mainTexture = Resources.Load<Texture>("CatFeatures/Cat2/ear1");
			this.catFeatures[6].mainTexture = Resources.Load<Texture>("CatFeatures/Cat2/ear2");
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 3)
		{
			this.petPanels[1].SetActive(true);
			this.petPanels[0].SetActive(false);
			this.dogFeatures[0].mainTexture = Resources.Load<Texture>("DogFeatures/Dog2/body");
			this.dogFeatures[1].mainTexture = Resources.Load<Texture>("DogFeatures/Dog2/head");
			this.dogFeatures[2].mainTexture = Resources.Load<Texture>("DogFeatures/Dog2/tail");
			this.dogFeatures[3].mainTexture = Resources.Load<Texture>("DogFeatures/Dog2/blink1");
			this.dogFeatures[4].mainTexture = Resources.Load<Texture>("DogFeatures/Dog2/ear1");
			this.dogFeatures[5].mainTexture = Resources.Load<Texture>("DogFeatures/Dog2/ear2");
		}
		// The flag picks between a fresh washing session and one whose washing steps are already
		// done.
		if (!Singleton<GameManager>.Instance.becteriaKilling)
		{
			this.EnableNextItemFirstScene("Shower");
			if (Singleton<GameManager>.Instance.NextButtonOnSpa)
			{
				this.nextButton.SetActive(true);
				// Disabling the TweenPosition leaves the button where it already sits instead of
				// sliding it in.
				this.nextButton.gameObject.GetComponent<TweenPosition>().enabled = false;
			}
		}
		else
		{
			this.EnableNextItemFirstScene("Next");
			if (Singleton<GameManager>.Instance.CharacterNumber == 0 || Singleton<GameManager>.Instance.CharacterNumber == 2)
			{
				// SendMessageUpwards reaches this object's own components as well as those of its
				// parents, so these calls run startCatEars and StartCatTailMovement defined below.
				base.SendMessageUpwards("startCatEars");
				base.SendMessageUpwards("StartCatTailMovement");
			}
			else if (Singleton<GameManager>.Instance.CharacterNumber == 1 || Singleton<GameManager>.Instance.CharacterNumber == 3)
			{
				base.SendMessageUpwards("DogEarsMovement");
				base.SendMessageUpwards("DogTailMovement");
			}
			// No activeProgressBar call is scheduled on this branch, so the bar stays hidden, and
			// the body items are hidden for both species.
			this.progressBar.SetActive(false);
			this.CatBodyItems.SetActive(false);
			this.DogBodyItems.SetActive(false);
		}
	}

	/// <summary>
	/// Maps an item name to a shelf slot and plays the table sound. Every slot except Megnify also
	/// gets a fresh progress bar one second later. Next only slides the Next button in, and an
	/// unknown name does nothing.
	/// </summary>
	private void EnableNextItemFirstScene(string itemName)
	{
		if (itemName == "Shower")
		{
			this.shelfItems[0].SetActive(true);
			Singleton<SoundManager>.Instance.playTableItemSound();
			base.Invoke("activeProgressBar", 1f);
		}
		else if (itemName == "Shampu")
		{
			Singleton<SoundManager>.Instance.playTableItemSound();
			base.Invoke("activeProgressBar", 1f);
			this.shelfItems[1].SetActive(true);
		}
		else if (itemName == "Towel")
		{
			Singleton<SoundManager>.Instance.playTableItemSound();
			base.Invoke("activeProgressBar", 1f);
			this.shelfItems[2].SetActive(true);
		}
		else if (itemName == "Brush")
		{
			Singleton<SoundManager>.Instance.playTableItemSound();
			base.Invoke("activeProgressBar", 1f);
			this.shelfItems[3].SetActive(true);
		}
		else if (itemName == "Megnify")
		{
			Singleton<SoundManager>.Instance.playTableItemSound();
			this.shelfItems[4].SetActive(true);
		}
		else if (itemName == "Next")
		{
			this.nextButton.SetActive(true);
			this.nextButton.gameObject.GetComponent<TweenPosition>().PlayForward();
		}
		else if (itemName == "Shower1")
		{
			Singleton<SoundManager>.Instance.playTableItemSound();
			base.Invoke("activeProgressBar", 1f);
			this.shelfItems[5].SetActive(true);
		}
	}

	private void activeProgressBar()
	{
		this.progressBar.SetActive(true);
		// Resets the bar to empty each time a new item appears.
		this.progressBar.transform.GetChild(0).GetComponent<UIProgressBar>().value = 0f;
	}

	public void NextButtonClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.MakeOver);
	}

	/// <summary>
	/// Pops back to the previous panel.
	/// </summary>
	public void PreviousButtonClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		GameNavigationController.Instance.PopMenu();
	}

	/// <summary>
	/// Timing from each start: closed at 0, open at 0.17, closed at 2.17, open at 2.34, closed at
	/// 2.51, open at 2.68, closed at 4.68 and open at 4.83 seconds, then nothing until the next 10
	/// second repeat. For character numbers other than 0 and 2 the texture stays as it is and only
	/// MakePixelPerfect runs.
	/// </summary>
	private void startCatBlinking()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0)
		{
			this.catBlink.mainTexture = this.catCloseLidTexture;
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
		{
			this.catBlink.mainTexture = this.cat2CloseLidTexture;
		}
		// MakePixelPerfect resizes the widget to match the texture just assigned.
		this.catBlink.MakePixelPerfect();
		base.Invoke("OpenCatEyesFirstTime", 0.17f);
	}

	private void OpenCatEyesFirstTime()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0)
		{
			this.catBlink.mainTexture = this.catOpenLidTexture;
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
		{
			this.catBlink.mainTexture = this.cat2OpenLidTexture;
		}
		this.catBlink.MakePixelPerfect();
		base.Invoke("CloseCatEyesSecondTime", 2f);
	}

	private void CloseCatEyesSecondTime()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0)
		{
			this.catBlink.mainTexture = this.catCloseLidTexture;
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
		{
			this.catBlink.mainTexture = this.cat2CloseLidTexture;
		}
		this.catBlink.MakePixelPerfect();
		base.Invoke("OpenCatEyesSecondTime", 0.17f);
	}

	private void OpenCatEyesSecondTime()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0)
		{
			this.catBlink.mainTexture = this.catOpenLidTexture;
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
		{
			this.catBlink.mainTexture = this.cat2OpenLidTexture;
		}
		this.catBlink.MakePixelPerfect();
		base.Invoke("CloseCatEyesThirdTime", 0.17f);
	}

	private void CloseCatEyesThirdTime()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0)
		{
			this.catBlink.mainTexture = this.catCloseLidTexture;
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
		{
			this.catBlink.mainTexture = this.cat2CloseLidTexture;
		}
		this.catBlink.MakePixelPerfect();
		base.Invoke("OpenCatEyesThirdTime", 0.17f);
	}

	private void OpenCatEyesThirdTime()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0)
		{
			this.catBlink.mainTexture = this.catOpenLidTexture;
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
		{
			this.catBlink.mainTexture = this.cat2OpenLidTexture;
		}
		this.catBlink.MakePixelPerfect();
		base.Invoke("CloseCatEyesFourthTime", 2f);
	}

	private void CloseCatEyesFourthTime()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0)
		{
			this.catBlink.mainTexture = this.catCloseLidTexture;
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
		{
			this.catBlink.mainTexture = this.cat2CloseLidTexture;
		}
		this.catBlink.MakePixelPerfect();
		base.Invoke("OpenCatEyesFourthTime", 0.15f);
	}

	private void OpenCatEyesFourthTime()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0)
		{
			this.catBlink.mainTexture = this.catOpenLidTexture;
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
		{
			this.catBlink.mainTexture = this.cat2OpenLidTexture;
		}
		this.catBlink.MakePixelPerfect();
	}

	/// <summary>
	/// Dog blink: closed for 0.15 seconds, then open for 2 seconds, so one cycle lasts 2.15 seconds
	/// and repeats for as long as the panel exists.
	/// </summary>
	private void StartDogBlinking()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 1)
		{
			this.DogBlink.mainTexture = this.DogCloseLidTexture;
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 3)
		{
			this.DogBlink.mainTexture = this.Dog2CloseLidTexture;
		}
		this.DogBlink.MakePixelPerfect();
		base.Invoke("OpenDogEyes", 0.15f);
	}

	private void OpenDogEyes()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 1)
		{
			this.DogBlink.mainTexture = this.DogOpenLidTexture;
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 3)
		{
			this.DogBlink.mainTexture = this.Dog2OpenLidTexture;
		}
		this.DogBlink.MakePixelPerfect();
		base.Invoke("StartDogBlinking", 2f);
	}

	/// <summary>
	/// Plays both cat ears' rotation and scale tweens and stops them after 1.2 seconds.
	/// </summary>
	private void startCatEars()
	{
		this.catEars[0].GetComponent<TweenRotation>().PlayForward();
		this.catEars[0].GetComponent<TweenScale>().PlayForward();
		this.catEars[1].GetComponent<TweenRotation>().PlayForward();
		this.catEars[1].GetComponent<TweenScale>().PlayForward();
		base.Invoke("StopCatEars", 1.2f);
	}

	private void StopCatEars()
	{
		this.catEars[0].GetComponent<TweenRotation>().enabled = false;
		this.catEars[0].GetComponent<TweenScale>().enabled = false;
		this.catEars[1].GetComponent<TweenRotation>().enabled = false;
		this.catEars[1].GetComponent<TweenScale>().enabled = false;
	}

	/// <summary>
	/// Dog ears only rotate, and they are stopped after 0.6 seconds.
	/// </summary>
	private void DogEarsMovement()
	{
		this.Dogsears[0].GetComponent<TweenRotation>().PlayForward();
		this.Dogsears[1].GetComponent<TweenRotation>().PlayForward();
		base.Invoke("stopDogsEarMovement", 0.6f);
	}

	private void stopDogsEarMovement()
	{
		this.Dogsears[0].GetComponent<TweenRotation>().enabled = false;
		this.Dogsears[1].GetComponent<TweenRotation>().enabled = false;
	}

	/// <summary>
	/// The cat tail plays forward and, 3 seconds later, plays back in reverse instead of being
	/// stopped where it is.
	/// </summary>
	private void StartCatTailMovement()
	{
		this.CatTail.GetComponent<TweenRotation>().PlayForward();
		this.CatTail.GetComponent<TweenRotation>().PlayForward();
		base.Invoke("ResetTailMovement", 3f);
	}

	private void ResetTailMovement()
	{
		this.CatTail.GetComponent<TweenRotation>().PlayReverse();
		this.CatTail.GetComponent<TweenRotation>().PlayReverse();
	}

	/// <summary>
	/// The dog tail rotates and scales for 1.5 seconds before both tweens are disabled.
	/// </summary>
	private void DogTailMovement()
	{
		this.DogTail.GetComponent<TweenRotation>().PlayForward();
		this.DogTail.GetComponent<TweenScale>().PlayForward();
		base.Invoke("StopDogTail", 1.5f);
	}

	private void StopDogTail()
	{
		this.DogTail.GetComponent<TweenRotation>().enabled = false;
		this.DogTail.GetComponent<TweenScale>().enabled = false;
	}
}
