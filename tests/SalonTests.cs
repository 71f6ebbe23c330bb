/*
 * Takes a pet through the salon tools, the make-over screen and the final screen. Each test builds
 * only the panels and targets it needs on the scene from SceneTest. Tool tests place a tool under
 * its panel with ShowWithTool and make tagged targets with a chosen alpha. They then drive the
 * tool with Rub, which repeats a frame and OnTriggerStay until the steps run out or a collider or
 * object goes off.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using State = GameNavigationController.GameState;

public class SalonTests : SceneTest
{
	/// <summary>
	/// Pet 1 uses the dog1 blink and ear arrays and pet 2 the cat2 ones. Body item pet % 2 is
	/// shown, so pet 1 shows item 1 and pet 2 shows item 0.
	/// </summary>
	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	public void J20_SalonShowsThePetWithToolsGrey(int pet)
	{
		Prefab<PetSpaPanel>(State.PetSpaPanel);
		manager.CharacterNumber = pet;
		navigation.PushPanel(State.PetSpaPanel);
		Frame();
		PetSpaPanel salon = Top<PetSpaPanel>();
		Assert.True(salon.characters[pet].activeSelf && salon.charachtersHairs[pet].activeSelf && salon.charactersBodyItems[pet % 2].activeSelf);
		Assert.False(salon.charactersBodyItems[1 - pet % 2].activeSelf);
		Assert.All(salon.screenObjects, screenObject => Assert.Equal(Color.gray, screenObject.color));
		// A blink frame is up at 1.55 s, and by 5.95 s in all an ear's rotation tween has started.
		EngineHost.Run(1.55f);
		Assert.True((pet == 1 ? salon.dog1Blinks : salon.cat2Blinks)[1].activeSelf);
		EngineHost.Run(4.4f);
		Assert.True((pet == 1 ? salon.dog1Ears : salon.cat2Ears)[1].GetComponent<TweenRotation>().enabled);
	}

	[Fact]
	public void J21_ShampooOverTheDummyUnlocksTheBrush()
	{
		ApplyShampu shampoo = ShowWithTool<PetSpaPanel, ApplyShampu>(State.PetSpaPanel, 0);
		GameObject dummy = Target("ShampuDummy", 0f);
		TweenAlpha fade = dummy.AddComponent<TweenAlpha>();
		fade.from = 0f;
		// The brush's collider is turned off first, so finding it enabled again shows the brush
		// unlocked.
		shampoo.brushObjects[0].GetComponent<BoxCollider>().enabled = false;
		shampoo.SendMessage("OnPress", true);
		Assert.True(shampoo.progressBar.activeSelf);
		// Entering the plain Shampu target does not start the dummy's fade; entering the
		// ShampuDummy target does.
		shampoo.SendMessage("OnTriggerEnter", Target("Shampu", 0f).GetComponent<BoxCollider>());
		Assert.False(fade.enabled);
		shampoo.SendMessage("OnTriggerEnter", dummy.GetComponent<BoxCollider>());
		// Rub may stop before 100 steps, since it ends as soon as the shampoo's own collider is
		// off.
		Rub(shampoo, dummy, 100);
		Assert.True(fade.alpha > 0.99f);
		Assert.False(shampoo.GetComponent<BoxCollider>().enabled);
		Assert.True(shampoo.brushObjects[0].GetComponent<BoxCollider>().enabled && shampoo.brushObjects[1].activeSelf);
		Assert.Equal(new[] { Color.gray, Color.gray, Color.white }, shampoo.tableToolsColor.Take(3).Select(t => t.color));
	}

	[Fact]
	public void J22_BrushUnlocksTheShowerAndClearsTheDirt()
	{
		ApplyBrush brush = ShowWithTool<PetSpaPanel, ApplyBrush>(State.PetSpaPanel, 3);
		// Fill's parts start inactive, so the dirt and shampoo dots are shown first to see the
		// brush clear them.
		brush.dirt[0].SetActive(true);
		brush.shampooDots.gameObject.SetActive(true);
		GameObject shampu = Target("Shampu", 0f);
		brush.OnParentPressed();
		// Brushing raises the Shampu target from alpha 0 past 0.999 within 201 steps.
		Rub(brush, shampu, 201);
		Assert.True(shampu.GetComponent<UITexture>().alpha > 0.999f);
		Assert.False(brush.parentObject.GetComponent<BoxCollider>().enabled);
		Assert.True(brush.showerObjects[1].activeSelf);
		Assert.False(brush.dirt[0].activeSelf || brush.shampooDots.gameObject.activeSelf);
	}

	[Fact]
	public void J23_ShowerUnlocksTheTowel()
	{
		ApplyShower shower = ShowWithTool<PetSpaPanel, ApplyShower>(State.PetSpaPanel, 0);
		GameObject shampu = Target("Shampu", 1f);
		shower.showerPressed();
		// Showering a fully opaque Shampu target hides it, takes the cat's water drops past alpha
		// 1.9 and unlocks the towel.
		Rub(shower, shampu, 300);
		Assert.False(shampu.activeSelf);
		Assert.True(shower.waterDropsforCat.alpha > 1.9f);
		Assert.True(shower.towelObject[1].activeSelf);
		Assert.Equal(Color.white, shower.tableToolsColor[1].color);
	}

	[Fact]
	public void J24_TowelUnlocksTheScissorsAndMakesThePetHappy()
	{
		Towel towel = ShowWithTool<PetSpaPanel, Towel>(State.PetSpaPanel, 1);
		towel.sadLips[0].SetActive(true);
		GameObject drops = Target("WaterDrops", 1f);
		towel.OnParentPressed();
		// Drying hides the drops, unlocks the scissors and swaps pet 1's sad lips for happy ones,
		// and the towel's own texture turns grey.
		Rub(towel, drops, 300);
		Assert.False(drops.activeSelf);
		Assert.True(towel.scissorsObjects[3].activeSelf && towel.happyLips[0].activeSelf);
		Assert.False(towel.sadLips[0].activeSelf);
		Assert.Equal(Color.gray, towel.GetComponent<UITexture>().color);
	}

	[Fact]
	public void J25_ScissorsBringNextWhichGoesToMakeOver()
	{
		Prefab<MakeOver>(State.MakeOver);
		Scissors scissors = ShowWithTool<PetSpaPanel, Scissors>(State.PetSpaPanel, 2);
		GameObject hairs = Target("BodyHairs", 1f);
		scissors.OnParentPressed();
		scissors.SendMessage("OnTriggerEnter", hairs.GetComponent<BoxCollider>());
		// Entering the body hairs starts the scissor sound as a loop.
		Assert.Equal(1, Logged("[sound] scissorSound (loop)"));
		// After 100 steps pet 2's hair particles emit but Next is still hidden; up to 300 more
		// steps bring it up.
		Rub(scissors, hairs, 100);
		Assert.True(scissors.hairParicals[2].emit);
		Assert.False(scissors.nextButton.activeSelf);
		Rub(scissors, hairs, 300);
		Assert.True(scissors.nextButton.activeSelf);
		Top<PetSpaPanel>().OnNextButtonClicked();
		Assert.Equal(State.MakeOver, navigation.NavigationStackPeek());
	}

	[Fact]
	public void J26_ReleasedToolEasesBackToItsStart()
	{
		ToolController tool = Part(null, "tool", true).GetComponent<ToolController>();
		// With the flag set, the tool takes (10, 20) as its start during the first 1.1 s. While
		// pressed it stays where it is put, and once released it eases back within 2 s.
		tool.initial_pos_flag = true;
		tool.transform.localPosition = new Vector3(10f, 20f, 5f);
		EngineHost.Run(1.1f);
		tool.transform.localPosition = new Vector3(200f, -100f, 5f);
		tool.OnPress(true);
		EngineHost.Run(1f);
		Assert.Equal(200f, tool.transform.localPosition.x);
		tool.OnPress(false);
		EngineHost.Run(2f);
		Assert.Equal(10f, tool.transform.localPosition.x, 0);
		Assert.Equal(20f, tool.transform.localPosition.y, 0);
	}

	private MakeOver ShowMakeOver(int pet)
	{
		MakeOver prefab = Prefab<MakeOver>(State.MakeOver);
		foreach (UITexture slot in new[] { prefab.catHats, prefab.dogHats, prefab.catBows, prefab.dogBows, prefab.catAddOn, prefab.dogAddOn })
		{
			// Each slot gets eight positions (i × 10, 0), so an item named n lands at x = n × 10:
			// hat 3 at 30, bow 4 at 40, add-on 5 at 50.
			slot.gameObject.AddComponent<adjustBowPosition>().bowpositions = Enumerable.Range(0, 8).Select(i => new Vector3(i * 10f, 0f)).ToArray();
		}
		manager.CharacterNumber = pet;
		navigation.PushPanel(State.MakeOver);
		Frame();
		return Top<MakeOver>();
	}

	[Fact]
	public void J28_MakeOverShowsThePetAndUnlockedItems()
	{
		// A glasses name left from before is cleared when the make-over opens.
		manager.glassesName = "1";
		MakeOver makeOver = ShowMakeOver(3);
		// Pet 3 shows the dog panel (index 1) and the Dog2 blink texture in feature slot 3.
		Assert.True(makeOver.petPanels[1].activeSelf);
		Assert.False(makeOver.petPanels[0].activeSelf);
		Assert.Same(Resources.Load<Texture>("DogFeatures/Dog2/blink1"), makeOver.dogFeatures[3].mainTexture);
		// Of the first nine grid slots, only 6 and 7 show their lock overlay, the child "0" that
		// Part adds.
		Assert.Equal(new[] { false, false, false, false, false, false, true, true, false }, makeOver.bowsInGrid.Take(9).Select(slot => slot.transform.GetChild(0).gameObject.activeSelf));
		Assert.Null(manager.glassesName);
		Assert.True(manager.MakeOverCheck);
	}

	[Fact]
	public void J29_TableItemOpensItsSubList()
	{
		MakeOver makeOver = ShowMakeOver(0);
		makeOver.subScrollViews[0].SetActive(true);
		// Item "2" opens sub-list 2 and closes the one already open.
		makeOver.OnClickTableItem("2");
		Assert.Equal(new[] { false, false, true, false }, makeOver.subScrollViews.Take(4).Select(view => view.activeSelf));
		Assert.True(makeOver.subscrollViewbg.activeSelf);
	}

	[Theory]
	[InlineData(0, "Cats")]
	[InlineData(3, "Dogs")]
	public void J30_UnlockedItemsGoOnThePet(int pet, string art)
	{
		MakeOver makeOver = ShowMakeOver(pet);
		bool cat = pet == 0;
		// Bin on hats before anything is chosen; a later Bin on glasses sets the glasses texture
		// back to null.
		makeOver.HatsItemClicked(new GameObject("Bin"));
		makeOver.GlassesItemClicked(new GameObject("2"));
		makeOver.HatsItemClicked(new GameObject("3"));
		makeOver.AddOnItemClicked(new GameObject("5"));
		// Next stays hidden through glasses, hat and add-on, and appears once a bow is chosen.
		Assert.False(makeOver.nextButton.activeSelf);
		makeOver.BowsItemClicked(new GameObject("4"));
		Assert.True(makeOver.nextButton.activeSelf);
		Assert.Same(Resources.Load<Texture>(art + "/Glasses/2"), (cat ? makeOver.catGlasses : makeOver.dogGlasses).mainTexture);
		UITexture hat = cat ? makeOver.catHats : makeOver.dogHats;
		Assert.Same(Resources.Load<Texture>(art + "/Hats/3"), hat.mainTexture);
		Assert.Equal(30f, hat.transform.localPosition.x);
		UITexture addOn = cat ? makeOver.catAddOn : makeOver.dogAddOn;
		Assert.Same(Resources.Load<Texture>(art + "/Addons/5"), addOn.mainTexture);
		Assert.Equal(50f, addOn.transform.localPosition.x);
		UITexture bow = cat ? makeOver.catBows : makeOver.dogBows;
		Assert.Same(Resources.Load<Texture>("Cats/Bows/4"), bow.mainTexture);
		Assert.Equal(40f, bow.transform.localPosition.x);
		makeOver.GlassesItemClicked(new GameObject("Bin"));
		Assert.Null((cat ? makeOver.catGlasses : makeOver.dogGlasses).mainTexture);
	}

	[Fact]
	public void Bow6TakesTheSecondCatBowSlot()
	{
		MakeOver makeOver = ShowMakeOver(2);
		makeOver.BowsItemClicked(new GameObject("0"));
		// Bow6 for pet 2 goes to the second cat bow slot, hides the first and sets catBowCheck;
		// the later bow 4 is what Next saves.
		makeOver.BowsItemClicked(new GameObject("Bow6"));
		Assert.True(makeOver.catBow1.gameObject.activeSelf);
		Assert.False(makeOver.catBows.gameObject.activeSelf);
		Assert.Equal("Bow6", makeOver.catBow1.mainTexture.name);
		Assert.True(manager.catBowCheck);
		// Next leads on to the final screen, so that screen's prefab is set before the click.
		Prefab<FinalScreen>(State.FinalScreen);
		makeOver.BowsItemClicked(new GameObject("4"));
		makeOver.NextButtonClicked();
		Assert.Equal("4", manager.bowName);
	}

	[Fact]
	public void J31_LockedItemsAreOfferedWithTheirCategory()
	{
		MakeOver makeOver = ShowMakeOver(0);
		Prefab<BasePanel>(State.WatchVideoPopUp);
		var clicks = new (Action<GameObject> click, string text)[] { (makeOver.GlassesItemClicked, "Glasses"), (makeOver.HatsItemClicked, "Hat"), (makeOver.BowsItemClicked, "Bow"), (makeOver.AddOnItemClicked, "Hairs") };
		foreach (var (click, text) in clicks)
		{
			// A part named "7" with its own texture stands for a locked item. Each click offers it
			// with its category's text and texture on the watch-video popup, which is popped
			// before the next click.
			GameObject item = Part(null, "7");
			item.GetComponent<UITexture>().mainTexture = new Texture();
			click(item);
			Assert.Equal(text, InAppPurchases.Instance.itemToUnlockText);
			Assert.Same(item.GetComponent<UITexture>().mainTexture, InAppPurchases.Instance.itemToUnlockTexture);
			Assert.Equal(State.WatchVideoPopUp, navigation.NavigationStackPeek());
			navigation.PopMenu();
		}
		// The last click was an add-on, so the item to unlock is add-on "7", and no glasses were
		// put on.
		Assert.Same(manager.addOnsDictionary["7"], InAppPurchases.Instance.itemToUnlock);
		Assert.Null(makeOver.catGlasses.mainTexture);
	}

	[Theory]
	[InlineData(0, "Cats")]
	[InlineData(1, "Dogs")]
	public void J32_NextSavesTheItemsForTheFinalScreen(int pet, string art)
	{
		Prefab<FinalScreen>(State.FinalScreen);
		MakeOver makeOver = ShowMakeOver(pet);
		makeOver.GlassesItemClicked(new GameObject("2"));
		makeOver.HatsItemClicked(new GameObject("3"));
		makeOver.BowsItemClicked(new GameObject("4"));
		makeOver.AddOnItemClicked(new GameObject("5"));
		makeOver.NextButtonClicked();
		Frame();
		Assert.Equal(new[] { "2", "3", "4", "5" }, new[] { manager.glassesName, manager.hatName, manager.bowName, manager.addOnName });
		Assert.Equal(50f, manager.addOnPosition.x);
		FinalScreen final = Top<FinalScreen>();
		bool cat = pet == 0;
		Assert.Same(Resources.Load<Texture>(art + "/Glasses/2"), (cat ? final.catGlasses : final.dogGlasses).mainTexture);
		// Glasses come from the pet's folder, but hat, bow and add-on come from the Cats folder,
		// and a dog's hat goes to dogHat1.
		Assert.Same(Resources.Load<Texture>("Cats/Hats/3"), (cat ? final.catHats : final.dogHat1).mainTexture);
		Assert.Same(Resources.Load<Texture>("Cats/Bows/4"), (cat ? final.catBows : final.dogBows).mainTexture);
		UITexture addOn = cat ? final.catAddOn : final.dogAddOn;
		Assert.Same(Resources.Load<Texture>("Cats/Addons/5"), addOn.mainTexture);
		Assert.Equal(50f, addOn.transform.localPosition.x);
		navigation.PopMenu();
		// Back on the make-over, reached by popping the final screen, sets NextButtonOnSpa and
		// returns to the main menu.
		Top<MakeOver>().BackButtonClicked();
		Assert.True(manager.NextButtonOnSpa);
		Assert.Equal(State.MainMenu, navigation.NavigationStackPeek());
	}

	private FinalScreen ShowFinal()
	{
		Prefab<FinalScreen>(State.FinalScreen);
		navigation.PushPanel(State.FinalScreen);
		Frame();
		return Top<FinalScreen>();
	}

	[Fact]
	public void J33_FinalScreenCelebratesAndOffersLockedPets()
	{
		FinalScreen final = ShowFinal();
		Assert.True(EmitCelebrationParticle.Instance.GetComponent<ParticleEmitter>().emit);
		Assert.True(final.petPanels[0].activeSelf);
		Assert.True(final.lockCharacter.activeSelf);
		Assert.False(final.unlockCharacter.activeSelf);
		// There is no interstitial on the first showing, which marks the first session played; the
		// next showing gives one.
		Assert.Equal(0, Logged("[ads] interstitial shown"));
		Assert.True(AdvertisementManager.Instance.firstSessionPlayed);
		// With pets 1 and 2 unlocked, the screen shown again offers the unlocked-character button
		// instead of the lock.
		manager.charactersDictionary["1"].isLocked = manager.charactersDictionary["2"].isLocked = false;
		navigation.PopMenuToState(State.FinalScreen);
		final = Top<FinalScreen>();
		Frame();
		Assert.True(final.unlockCharacter.activeSelf);
		Assert.False(final.lockCharacter.activeSelf);
		Assert.Equal(1, Logged("[ads] interstitial shown"));
	}

	[Fact]
	public void J34_FinalScreenGoesHomeToSelectionOrToTheStore()
	{
		Prefab<SelectionScreenPanel>(State.SelectionScene);
		Prefab<StorePanel>(State.Store);
		navigation.PushPanel(State.SelectionScene);
		GameObject selection = navigation.TopPanel();
		ShowFinal().OnStoreButtonClicked();
		Assert.Equal(State.Store, navigation.NavigationStackPeek());
		navigation.PopMenu();
		Top<FinalScreen>().characterbuttonClicked();
		Frame();
		Assert.False(selection);
		Assert.Equal(new[] { State.SelectionScene, State.MainMenu }, navigation.navigationStack);
		// Logged counts the whole test's output, so the first push of the selection screen is
		// included in the two.
		Assert.Equal(2, Logged("[analytics] screen Selection Screen"));
		navigation.PushPanel(State.FinalScreen);
		Top<FinalScreen>().HomeFunctionClicked();
		Frame();
		Assert.Equal(new[] { State.MainMenu }, navigation.navigationStack);
		Assert.Equal(2, Logged("[analytics] screen MainMenu Screen"));
	}

	[Fact]
	public void J35_ShareHidesButtonsAndSharesTheScreenshot()
	{
		FinalScreen final = ShowFinal();
		final.buttons.SetActive(true);
		string picture = Path.Combine(Application.persistentDataPath, "share.png");
		// A share.png from an earlier run is deleted, so finding the file proves this share wrote
		// it.
		if (File.Exists(picture))
		{
			File.Delete(picture);
		}
		final.SharingClicked();
		Assert.False(final.buttons.activeSelf);
		Assert.True(final.logos.activeSelf);
		Assert.Contains("details?id=" + Constants.GAME_BUNDLE_ID + "&hl=en " + picture, Log());
		Assert.True(File.Exists(picture));
		EngineHost.Run(0.72f);
		Assert.True(final.buttons.activeSelf);
		Assert.False(final.logos.activeSelf);
	}

	[Fact]
	public void J36_LockedCharacterIsOfferedDogFirst()
	{
		FinalScreen final = ShowFinal();
		Prefab<BasePanel>(State.WatchVideoPopUp);
		// With both pets locked the dog is offered first; once pet 1 is unlocked, the cat (pet 2)
		// is offered with the second texture.
		final.OnLockCharacterClicked();
		Assert.Equal("Dog", InAppPurchases.Instance.itemToUnlockText);
		Assert.Same(final.lockCharactersTex[0], InAppPurchases.Instance.itemToUnlockTexture);
		Assert.Equal(State.WatchVideoPopUp, navigation.NavigationStackPeek());
		navigation.PopMenu();
		manager.charactersDictionary["1"].isLocked = false;
		final.OnLockCharacterClicked();
		Assert.Equal("Cat", InAppPurchases.Instance.itemToUnlockText);
		Assert.Same(manager.charactersDictionary["2"], InAppPurchases.Instance.itemToUnlock);
		Assert.Same(final.lockCharactersTex[1], InAppPurchases.Instance.itemToUnlockTexture);
	}
}
