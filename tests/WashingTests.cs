/*
 * Walks the washing flow: picking a pet on the selection screen, then the spa panel and its
 * sponge, shower and magnifier tools, the germ-killing screen and the way back. The tests register
 * panel prefabs with Prefab and push states on the navigation controller. They drive the tools
 * with Rub and with the OnPress and OnTriggerEnter messages those tools react to. Pet numbers are
 * keys of charactersDictionary; the theory data pairs pets 0 and 2 with cat art and pets 1 and 3
 * with dog art.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using State = GameNavigationController.GameState;

public class WashingTests : SceneTest
{
	[Fact]
	public void J11_SelectionRevealsUnlockedPets()
	{
		Prefab<SelectionScreenPanel>(State.SelectionScene);
		// These flags are set beforehand so that entering selection can be seen clearing them.
		manager.NextButtonOnSpa = manager.becteriaKilling = true;
		AdvertisementManager.Instance.firstSessionPlayed = true;
		Top<MainMenuPanel>().OnClickPlay();
		Frame();
		GameObject[] grid = Top<SelectionScreenPanel>().charactersInGrid;
		// Slots 0 and 3 are active, while slots 1 and 2 are inactive and have their first child
		// active instead.
		Assert.Equal(new[] { true, false, false, true }, grid.Take(4).Select(slot => slot.activeSelf));
		Assert.Equal(new[] { false, true, true, false }, grid.Take(4).Select(slot => slot.transform.GetChild(0).gameObject.activeSelf));
		Assert.False(manager.NextButtonOnSpa || manager.becteriaKilling || manager.mainMenuCheck);
		Assert.True(manager.SelectionSceneCheck);
		Assert.Equal(1, Logged("[ads] banner shown"));
		// Here firstSessionPlayed is true, so entering selection also shows an interstitial,
		// unlike J40 in StartTests.
		Assert.Equal(1, Logged("[ads] interstitial shown"));
	}

	[Theory]
	[InlineData("0", "catSound")]
	[InlineData("3", "dogSound")]
	public void J12_PickingUnlockedPetGoesToSpaAfterDelay(string pet, string sound)
	{
		Prefab<SelectionScreenPanel>(State.SelectionScene);
		Prefab<SpaPanel>(State.SpaPanel);
		navigation.PushPanel(State.SelectionScene);
		Frame();
		Top<SelectionScreenPanel>().OnCharacterSelection(Part(null, pet));
		// The picked slot's name, parsed as a number, becomes CharacterNumber.
		Assert.Equal(int.Parse(pet), manager.CharacterNumber);
		Assert.Equal(1, Logged("[sound] " + sound));
		Assert.True(EmitSlectionParticle.Instance.GetComponent<ParticleEmitter>().emit);
		// The move to the spa falls between 1.4 and 1.6 seconds: the stack is still on selection
		// at 1.4 and on SpaPanel 0.2 seconds later.
		EngineHost.Run(1.4f);
		Assert.Equal(State.SelectionScene, navigation.NavigationStackPeek());
		EngineHost.Run(0.2f);
		Assert.Equal(State.SpaPanel, navigation.NavigationStackPeek());
	}

	[Fact]
	public void J13_LockedPetIsOfferedForUnlocking()
	{
		Prefab<SelectionScreenPanel>(State.SelectionScene);
		Prefab<BasePanel>(State.WatchVideoPopUp);
		navigation.PushPanel(State.SelectionScene);
		Frame();
		GameObject dog = Part(null, "1");
		dog.GetComponent<UITexture>().mainTexture = new Texture();
		Top<SelectionScreenPanel>().OnCharacterSelection(dog);
		// A locked pet passes its dictionary entry, display name and slot texture to
		// InAppPurchases and opens the video popup, leaving CharacterNumber at 0.
		Assert.Same(manager.charactersDictionary["1"], InAppPurchases.Instance.itemToUnlock);
		Assert.Equal("Dog", InAppPurchases.Instance.itemToUnlockText);
		Assert.Same(dog.GetComponent<UITexture>().mainTexture, InAppPurchases.Instance.itemToUnlockTexture);
		Assert.Equal(State.WatchVideoPopUp, navigation.NavigationStackPeek());
		Assert.Equal(0, manager.CharacterNumber);
	}

	[Theory]
	[InlineData(0, 0, "CatFeatures/Cat1", "catCloseLidTexture")]
	[InlineData(3, 1, "DogFeatures/Dog2", "Dog2CloseLidTexture")]
	public void J14_SpaPanelShowsThePetAndTheShower(int pet, int panel, string art, string closedLid)
	{
		Prefab<SpaPanel>(State.SpaPanel);
		manager.CharacterNumber = pet;
		// With NextButtonOnSpa set, the next button is expected to be active without its slide-in
		// tween, and the progress bar only appears after about a second.
		manager.NextButtonOnSpa = true;
		navigation.PushPanel(State.SpaPanel);
		Frame();
		SpaPanel spa = Top<SpaPanel>();
		Assert.True(spa.petPanels[panel].activeSelf);
		Assert.False(spa.petPanels[1 - panel].activeSelf);
		// The cat's ear2 sits in catFeatures slot 6 and the dog's in dogFeatures slot 5, each
		// loaded from the pet's own Resources folder.
		Assert.Same(Resources.Load<Texture>(art + "/ear2"), (panel == 0 ? spa.catFeatures[6] : spa.dogFeatures[5]).mainTexture);
		Assert.True(spa.shelfItems[0].activeSelf);
		Assert.True(spa.nextButton.activeSelf);
		Assert.False(spa.nextButton.GetComponent<TweenPosition>().enabled);
		Assert.False(spa.progressBar.activeSelf);
		EngineHost.Run(1.05f);
		Assert.True(spa.progressBar.activeSelf);
		// By 1.05 seconds the blink texture has switched to the pet's closed-lid texture, matched
		// by name.
		Assert.Equal(closedLid, (panel == 0 ? spa.catBlink : spa.DogBlink).mainTexture.name);
	}

	[Theory]
	[InlineData(2)]
	[InlineData(1)]
	public void SpaAfterGermKillingOnlySlidesNextIn(int pet)
	{
		SpaPanel prefab = Prefab<SpaPanel>(State.SpaPanel);
		// The progress bar and body items are switched on in the prefab first, to show that the
		// return from germ killing hides them.
		prefab.progressBar.SetActive(true);
		prefab.CatBodyItems.SetActive(true);
		manager.CharacterNumber = pet;
		manager.becteriaKilling = true;
		navigation.PushPanel(State.SpaPanel);
		Frame();
		SpaPanel spa = Top<SpaPanel>();
		Assert.True(spa.nextButton.activeSelf);
		Assert.True(spa.nextButton.GetComponent<TweenPosition>().enabled);
		Assert.False(spa.shelfItems[0].activeSelf || spa.progressBar.activeSelf || spa.CatBodyItems.activeSelf);
		Assert.True((pet == 2 ? spa.CatTail : spa.DogTail).GetComponent<TweenRotation>().enabled);
		Assert.True((pet == 2 ? spa.catEars : spa.Dogsears)[1].GetComponent<TweenRotation>().enabled);
	}

	[Theory]
	[InlineData(0)]
	[InlineData(3)]
	public void J15_SpongeOverShampuBringsTheRinse(int pet)
	{
		ApplyShampuSpongue sponge = ShowWithTool<SpaPanel, ApplyShampuSpongue>(State.SpaPanel, pet);
		SpaPanel spa = Top<SpaPanel>();
		GameObject shampu = Target("Shampu", 0f);
		// A rub before OnPress leaves the shampoo alpha unchanged, and so does rubbing a germ
		// after the press.
		Rub(sponge, shampu, 10);
		sponge.SendMessage("OnPress", true);
		Rub(sponge, Target("Germ", 0f), 10);
		Assert.Equal(0f, shampu.GetComponent<UITexture>().alpha);
		Assert.True(sponge.soapparticle.emit);
		Assert.Equal(1, Logged("[sound] creamApplySound (loop)"));
		// Three hundred rubs raise the shampoo alpha past 1 and drop the dirt alpha below 0; the
		// sponge then hides, shelf item 5 appears, the tail rotation tween starts and the shine
		// particles play.
		Rub(sponge, shampu, 300);
		Assert.True(shampu.GetComponent<UITexture>().alpha > 1f);
		Assert.True((pet == 0 ? sponge.dirtforCat : sponge.dirtforDog).alpha < 0f);
		Assert.False(sponge.gameObject.activeSelf);
		Assert.True(spa.shelfItems[5].activeSelf);
		Assert.True((pet == 0 ? spa.CatTail : spa.DogTail).GetComponent<TweenRotation>().enabled);
		Assert.True(EmitShineParticles.Instance.GetComponent<ParticleEmitter>().emit);
	}

	[Theory]
	[InlineData(2)]
	[InlineData(1)]
	public void J16_RinseOverShampuBringsTheTowel(int pet)
	{
		ApplyShower1 shower = ShowWithTool<SpaPanel, ApplyShower1>(State.SpaPanel, pet);
		SpaPanel spa = Top<SpaPanel>();
		GameObject shampu = Target("Shampu", 1f);
		// showerPressed starts the particles before any rubbing, and they stop again once the
		// rinse finishes.
		shower.showerPressed();
		Assert.True(shower.showerParticles.emit);
		// Rinsing fades the shampoo from 1 to below 0.009 while the pet's water drops rise above
		// 1.9; the shower's parent then hides and shelf item 2 shows.
		Rub(shower, shampu, 300);
		Assert.True(shampu.GetComponent<UITexture>().alpha < 0.009f);
		Assert.True((pet == 2 ? shower.waterDropsforCat : shower.waterDropsforDog).GetComponent<UITexture>().alpha > 1.9f);
		Assert.False(shower.transform.parent.gameObject.activeSelf);
		Assert.False(shower.showerParticles.emit);
		Assert.True(spa.shelfItems[2].activeSelf);
		Assert.True((pet == 2 ? spa.catEars : spa.Dogsears)[0].GetComponent<TweenRotation>().enabled);
	}

	[Fact]
	public void J17_MagnifierOnAGermOpensGermKilling()
	{
		Prefab<GermKillingScreen>(State.GermKillingScene);
		ApplyMegnify megnify = ShowWithTool<SpaPanel, ApplyMegnify>(State.SpaPanel, 0);
		Collider germ = Target("Germ", 1f).GetComponent<BoxCollider>();
		// The bar is turned on first so the test can see that it is hidden only after the tool is
		// pressed.
		megnify.progressBar.SetActive(true);
		megnify.SendMessage("OnTriggerEnter", germ);
		Assert.True(megnify.progressBar.activeSelf);
		// Triggers sent before OnParentPressed are ignored; after it, entering germs hides the
		// bar, and megnifySound plays once although two germs are entered.
		megnify.OnParentPressed();
		megnify.SendMessage("OnTriggerEnter", germ);
		megnify.SendMessage("OnTriggerEnter", Target("Germ", 1f).GetComponent<BoxCollider>());
		Assert.False(megnify.progressBar.activeSelf);
		Assert.Equal(1, Logged("[sound] megnifySound"));
		// Germ killing opens between 0.9 and 1.1 seconds after the hit and is pushed above the
		// spa, giving three states.
		EngineHost.Run(0.9f);
		Assert.Equal(State.SpaPanel, navigation.NavigationStackPeek());
		EngineHost.Run(0.2f);
		Assert.Equal(State.GermKillingScene, navigation.NavigationStackPeek());
		Assert.Equal(3, navigation.navigationStack.Count);
		Assert.False(megnify.gameObject.activeSelf);
	}

	[Theory]
	[InlineData(0, "HairsPink")]
	[InlineData(3, "HairsBrown")]
	public void J18_NinthKilledGermReturnsToSpaAnew(int pet, string fur)
	{
		Prefab<SpaPanel>(State.SpaPanel);
		GermKillingScreen prefab = Prefab<GermKillingScreen>(State.GermKillingScene);
		// Every germ gets KillingGerms with its collider off, so the test can check that the
		// screen's start re-enables at least one germ and starts its motion.
		prefab.germs.ForEach(g => g.AddComponent<KillingGerms>().GetComponent<BoxCollider>().enabled = false);
		manager.CharacterNumber = pet;
		navigation.PushPanel(State.SpaPanel);
		GameObject spa = navigation.TopPanel();
		navigation.PushPanel(State.GermKillingScene);
		GermKillingScreen screen = Top<GermKillingScreen>();
		EngineHost.Run(1.05f);
		Assert.Same(Resources.Load<Texture>(fur + "/6"), screen.Furs[5].mainTexture);
		Assert.Contains(screen.germs, g => g.GetComponent<BoxCollider>().enabled && g.GetComponent<TweenPosition>().enabled);
		GameObject first = screen.germs[0];
		// BecteriaClick counts the kill and RemoveBecteria switches to the dead-germ texture; one
		// of nine germs puts the bar at 0.11, and the germ is destroyed within 0.32 seconds.
		screen.BecteriaClick(first);
		first.GetComponent<KillingGerms>().RemoveBecteria();
		Assert.Equal("germdead", first.GetComponent<UITexture>().mainTexture.name);
		Assert.Equal(0.11f, screen.progressBar.GetComponent<UIProgressBar>().value, 3);
		EngineHost.Run(0.32f);
		Assert.False(first);
		for (int i = 1; i < 9; i++)
		{
			// Each pass clicks germs[0] again, which the test expects to be a live germ after the
			// previous kill.
			screen.BecteriaClick(screen.germs[0]);
			EngineHost.Run(0.32f);
		}
		Assert.Equal(State.GermKillingScene, navigation.NavigationStackPeek());
		// After the ninth kill the return takes about another second; a new SpaPanel replaces the
		// old one, with its next button sliding in.
		EngineHost.Run(1.1f);
		Assert.Equal(State.SpaPanel, navigation.NavigationStackPeek());
		Assert.False(spa);
		Assert.True(Top<SpaPanel>().nextButton.GetComponent<TweenPosition>().enabled);
	}

	[Fact]
	public void J19_SpaNextGoesToMakeOverAndPreviousPops()
	{
		Prefab<SelectionScreenPanel>(State.SelectionScene);
		Prefab<SpaPanel>(State.SpaPanel);
		Prefab<MakeOver>(State.MakeOver);
		navigation.PushPanel(State.SelectionScene);
		navigation.PushPanel(State.SpaPanel);
		Frame();
		Top<SpaPanel>().NextButtonClicked();
		Assert.Equal(State.MakeOver, navigation.NavigationStackPeek());
		// Popping MakeOver uncovers the same SpaPanel, and its previous button pops back to
		// selection.
		navigation.PopMenu();
		Top<SpaPanel>().PreviousButtonClicked();
		Assert.Equal(State.SelectionScene, navigation.NavigationStackPeek());
	}

	[Fact]
	public void J27_BurstsEmitWithSoundForTwoSeconds()
	{
		MonoBehaviour[] bursts = { EmitShineParticles.Instance, EmitSlectionParticle.Instance, EmitCelebrationParticle.Instance };
		EmitShineParticles.Instance.EmitTheParticles();
		EmitSlectionParticle.Instance.EmitTheParticles();
		EmitCelebrationParticle.Instance.EmitTheParticles();
		// All three bursts are still emitting and playing sound at 1.9 seconds, and both have
		// stopped by 2.1.
		EngineHost.Run(1.9f);
		Assert.All(bursts, b => Assert.True(b.GetComponent<ParticleEmitter>().emit && b.GetComponent<AudioSource>().isPlaying));
		EngineHost.Run(0.2f);
		Assert.All(bursts, b => Assert.False(b.GetComponent<ParticleEmitter>().emit || b.GetComponent<AudioSource>().isPlaying));
	}
}
