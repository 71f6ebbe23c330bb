/*
 * Drives the pet dress-up screen, where the player puts glasses, hats, bows and add-ons on the cat
 * or dog chosen earlier. Start reads GameManager.CharacterNumber (0 and 2 are cats, 1 and 3 are
 * dogs), shows the matching pet panel, loads its body textures, hides lock markers on unlocked
 * grid items and starts timed idle animations driven by Invoke chains. Each item handler either
 * dresses the pet and triggers a short ear and tail tween, or hands a locked item to
 * InAppPurchases and opens the watch-video popup. NextButtonClicked copies the worn texture names
 * and the add-on position into GameManager before moving to the final screen.
 */
using UnityEngine;

public class MakeOver : BasePanel {
	/// <summary>
	/// Last dictionary entry looked up by an item handler; it is passed to InAppPurchases when that
	/// entry is locked.
	/// </summary>
	BaseItem itemToUnlock;
	public GameObject nextButton;
	public GameObject backButton;
	public GameObject[]		subScrollViews;
	public GameObject subscrollViewbg;


	public UITexture catGlasses , dogGlasses ;
	public UITexture catHats , dogHats;
	public UITexture dogHat1;
	public UITexture  catAddOn, dogAddOn;
	public UITexture catBows, catBow1, dogBows;

	/// <summary>
	/// Set the first time an unlocked item of the category is worn; once all four are set, the hat,
	/// bow and add-on handlers show nextButton.
	/// </summary>
	bool hatsUsed;
	bool addOnUsed;
	bool glassesUsed;
	bool bowsUsed;

	public GameObject[] petPanels;			// Array of Two Gameobject Each contains cats panel and Dogs Panel
	/// <summary>
	/// Cat textures use seven slots and dog textures six, because only the cat has a lips slot;
	/// Start fills them by these fixed indices, so the inspector arrays must be at least that long.
	/// </summary>
	public UITexture[]	catFeatures;		//[0] is body // [1] is head // [2] is tail // [3] is blink // [4] is lips 												// [5] is ear1// [6] is ear2 //
	public UITexture[]	dogFeatures;		//[0] is body // [1] is head // [2] is tail // [3] is blink // [4] is  ear1 												// [5] is ear2 //
		
	public UITexture		catBlink;
		public Texture	catCloseLidTexture;
		public Texture	catOpenLidTexture;
		public Texture	cat2CloseLidTexture;
		public Texture	cat2OpenLidTexture;

	public UITexture		DogBlink;
		public Texture	DogCloseLidTexture;
		public Texture	DogOpenLidTexture;
		public Texture	Dog2CloseLidTexture;
		public Texture	Dog2OpenLidTexture;

	public GameObject[] catEars;
	public GameObject[] Dogsears;
	public GameObject CatTail;
	public GameObject DogTail;
	public UITexture[] TableButtons;

	/// <summary>
	/// Each head needs two TweenRotation components; the head loops play component 0 and then
	/// component 1.
	/// </summary>
	public GameObject catHead , DogHead;		// [0] is for left to right || [i] is for right to left
	/// <summary>
	/// Each grid array must follow the order in which the matching GameManager dictionary yields
	/// its keys, and must have at least as many entries, because the Initialize methods index it
	/// with a running counter.
	/// </summary>
	public GameObject[] glassesInGrid ;
	public GameObject[] hatsInGrid;
	public GameObject[] bowsInGrid ;
	public GameObject[] addOnsInGrid;



	void Start () {

		// Hides lock markers before the scene is shown, using the isLocked state GameManager holds
		// at this moment.
		InitializeGlassesArray();
		InitializeHatsArray();
		InitializeBowsArray();
		InitializeAddOnsArray();


		GoogleAnalytics.LogScreenView("DressUp Screen");


		//Play Head Movement Animation in start
		Invoke("startCatHeadMovement",1);
		Invoke("startDogsHeadMovement", 1);

		// Default add-on position; NextButtonClicked replaces it with the widget's real local
		// position.
		Singleton<GameManager>.Instance.addOnPosition = new Vector3(146,-229 ,0);


		// One blink sequence lasts about 4.83 seconds (0.17 + 2 + 0.17 + 0.17 + 0.17 + 2 + 0.15),
		// so it always finishes before the 10-second repeat starts the next one.
		InvokeRepeating("startCatBlinking" , 1 ,10);
		// Invoked only once because the dog blink chain reschedules itself.
		Invoke("StartDogBlinking" , 1);

		// Marks this screen as the current one in GameManager's screen flags.
		Singleton<GameManager>.Instance.mainMenuCheck = false;
		Singleton<GameManager>.Instance.SelectionSceneCheck = false;
		Singleton<GameManager>.Instance.spaPenelCheck= false;
		Singleton<GameManager>.Instance.MakeOverCheck= true;



				// Any CharacterNumber outside 0 to 3 leaves both pet panels as the scene set them
				// and loads no feature textures.
				if (Singleton<GameManager>.Instance.CharacterNumber == 0) {		// if Selected Character is Cat 1
					petPanels[0].SetActive(true);
					petPanels[1].SetActive(false);

					// Resources.Load returns null for a path that does not exist, which leaves
					// that slot blank rather than throwing.
					catFeatures[0].mainTexture =Resources.Load<Texture> ("CatFeatures/Cat1/body");
					catFeatures[1].mainTexture =Resources.Load<Texture> ("CatFeatures/Cat1/head");
					catFeatures[2].mainTexture =Resources.Load<Texture> ("CatFeatures/Cat1/tail");
					catFeatures[3].mainTexture =Resources.Load<Texture> ("CatFeatures/Cat1/blink-1");
					catFeatures[4].mainTexture =Resources.Load<Texture> ("CatFeatures/Cat1/lips");
					catFeatures[5].mainTexture =Resources.Load<Texture> ("CatFeatures/Cat1/ear1");
					catFeatures[6].mainTexture =Resources.Load<Texture> ("CatFeatures/Cat1/ear2");
				}

				else if (Singleton<GameManager>.Instance.CharacterNumber == 1) {   // if Selected Character is Dog 1
					petPanels[1].SetActive(true);
					petPanels[0].SetActive(false);

					dogFeatures[0].mainTexture =Resources.Load<Texture> ("DogFeatures/Dog1/body");
					dogFeatures[1].mainTexture =Resources.Load<Texture> ("DogFeatures/Dog1/head");
					dogFeatures[2].mainTexture =Resources.Load<Texture> ("DogFeatures/Dog1/tail");
					dogFeatures[3].mainTexture =Resources.Load<Texture> ("DogFeatures/Dog1/blink1");
					dogFeatures[4].mainTexture =Resources.Load<Texture> ("DogFeatures/Dog1/ear1");
					dogFeatures[5].mainTexture =Resources.Load<Texture> ("DogFeatures/Dog1/ear2");
				}
				else if (Singleton<GameManager>.Instance.CharacterNumber == 2) {  // if Selected Character is Cat 2
					petPanels[0].SetActive(true);
					petPanels[1].SetActive(false);

					catFeatures[0].mainTexture =Resources.Load<Texture> ("CatFeatures/Cat2/body");
					catFeatures[1].mainTexture =Resources.Load<Texture> ("CatFeatures/Cat2/head");
					catFeatures[2].mainTexture =Resources.Load<Texture> ("CatFeatures/Cat2/tail");
					catFeatures[3].mainTexture =Resources.Load<Texture> ("CatFeatures/Cat2/blink-1");
					catFeatures[4].mainTexture =Resources.Load<Texture> ("CatFeatures/Cat2/lips");
					catFeatures[5].mainTexture =Resources.Load<Texture> ("CatFeatures/Cat2/ear1");
					catFeatures[6].mainTexture =Resources.Load<Texture> ("CatFeatures/Cat2/ear2");
				}

				else if (Singleton<GameManager>.Instance.CharacterNumber == 3) {  // if Selected Character is Dog 2
					petPanels[1].SetActive(true);
					petPanels[0].SetActive(false);

					dogFeatures[0].mainTexture =Resources.Load<Texture> ("DogFeatures/Dog2/body");
					dogFeatures[1].mainTexture =Resources.Load<Texture> ("DogFeatures/Dog2/head");
					dogFeatures[2].mainTexture =Resources.Load<Texture> ("DogFeatures/Dog2/tail");
					dogFeatures[3].mainTexture =Resources.Load<Texture> ("DogFeatures/Dog2/blink1");
					dogFeatures[4].mainTexture =Resources.Load<Texture> ("DogFeatures/Dog2/ear1");
					dogFeatures[5].mainTexture =Resources.Load<Texture> ("DogFeatures/Dog2/ear2");
				}


		// Cleared so that NextButtonClicked only reports slots filled during this visit; an empty
		// slot stays null.
		Singleton<GameManager>.Instance.glassesName = null;
		Singleton<GameManager>.Instance.hatName = null;
		Singleton<GameManager>.Instance.bowName = null;
		Singleton<GameManager>.Instance.addOnName = null;




	}

	 /// <summary>
	 /// Walks the dictionary keys while counting them, so the n-th key maps to glassesInGrid[n];
	 /// child 0 of that grid entry is hidden when the item is unlocked. The method only hides
	 /// children and never shows one again.
	 /// </summary>
	 public void InitializeGlassesArray(){
		 int counter =0;
		 foreach (string item in Singleton<GameManager>.Instance.glassesDictionary.Keys)
		 {
			 if(!Singleton<GameManager>.Instance.glassesDictionary[item].isLocked){
				 glassesInGrid[counter].transform.GetChild(0).gameObject.SetActive(false);
			 }
			 counter++;
		 }
	 }

// Start Hats Array implementation

	 public void InitializeHatsArray(){
		 int counter =0;
		 foreach (string item in Singleton<GameManager>.Instance.hatsDictionary.Keys)
		 {
			 if(!Singleton<GameManager>.Instance.hatsDictionary[item].isLocked){
				 hatsInGrid[counter].transform.GetChild(0).gameObject.SetActive(false);
			 }
			 counter++;
		 }
	 }

// Update Bows Array implementation

		 public void InitializeBowsArray(){
			 int counter =0;
			 foreach (string item in Singleton<GameManager>.Instance.bowsDictionary.Keys)
			 {
				 if(!Singleton<GameManager>.Instance.bowsDictionary[item].isLocked){
					 bowsInGrid[counter].transform.GetChild(0).gameObject.SetActive(false);
				 }
				 counter++;
			 }
		 }


// Update AddOns Array implementation

		 public void InitializeAddOnsArray(){
			 int counter =0;
			 foreach (string item in Singleton<GameManager>.Instance.addOnsDictionary.Keys)
			 {
				 if(!Singleton<GameManager>.Instance.addOnsDictionary[item].isLocked){
					 addOnsInGrid[counter].transform.GetChild(0).gameObject.SetActive(false);
				 }
				 counter++;
			 }
		 }



	/// <summary>
	/// itemName must be a numeric string that is a valid index into subScrollViews; otherwise
	/// int.Parse throws FormatException or the lookup throws IndexOutOfRangeException.
	/// </summary>
	public void OnClickTableItem(string itemName){
		Singleton<SoundManager>.Instance.PlayButton1Sound();
		int index = int.Parse(itemName);

		// Every sub view is hidden first, so only one category list is visible at a time.
		for (int i = 0; i < subScrollViews.Length ; i++)
		{
			subScrollViews[i].SetActive(false);
		}

		subscrollViewbg.SetActive(true);
		subScrollViews[index].SetActive(true);


	}

	/// <summary>
	/// A grid entry named "Bin" clears the glasses on both pets; any other name must be a key in
	/// glassesDictionary, or the lookup throws KeyNotFoundException before any sound plays.
	/// </summary>
	public void GlassesItemClicked(GameObject item){

		if (item.name == "Bin") {
			catGlasses.mainTexture = null;
			dogGlasses.mainTexture = null;
		} else {
			
			itemToUnlock = Singleton<GameManager>.Instance.glassesDictionary [item.name];
			
			Singleton<SoundManager>.Instance.PlayButton1Sound();
			if (!Singleton<GameManager>.Instance.glassesDictionary [item.name].isLocked) {
				EmitShineParticles.Instance.EmitTheParticles ();

				glassesUsed = true;
				// The ear and tail tweens play on each successful pick, whichever category it is.
				if ((Singleton<GameManager>.Instance.CharacterNumber == 0 || Singleton<GameManager>.Instance.CharacterNumber == 2)) {	// if Cat 
					startCatEars ();
					StartCatTailMovement ();
					catGlasses.mainTexture = Resources.Load<Texture> ("Cats/Glasses/" + item.name);
					// MakePixelPerfect sizes the widget to the new texture, since glasses differ
					// in size.
					catGlasses.MakePixelPerfect ();
				} else if ((Singleton<GameManager>.Instance.CharacterNumber == 1 || Singleton<GameManager>.Instance.CharacterNumber == 3)) {		// if Dog 
					DogEarsMovement ();
					DogTailMovement ();
					dogGlasses.mainTexture = Resources.Load<Texture> ("Dogs/Glasses/" + item.name);
					dogGlasses.MakePixelPerfect ();
				}

				if ( hatsUsed && addOnUsed && dogGlasses && bowsUsed ) {
					nextButton.SetActive (true);
				}


			
			}

			else {


				// The popup receives the item, a category label and the tapped button's own
				// texture to show what is being unlocked.
				Singleton<InAppPurchases>.Instance.itemToUnlock =itemToUnlock;
				Singleton<InAppPurchases>.Instance.itemToUnlockText = "Glasses"	;
				Singleton<InAppPurchases>.Instance.itemToUnlockTexture =  item.gameObject.GetComponent<UITexture>().mainTexture;
				GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.WatchVideoPopUp);

			}
		}
	}
//end

	public void HatsItemClicked(GameObject item){
		// The dog has two hat widgets, so Bin clears dogHat1 as well as dogHats.
		if (item.name == "Bin") {
			catHats.mainTexture = null;
			dogHat1.mainTexture = null;
			dogHats.mainTexture = null;
		} else {
		itemToUnlock = Singleton<GameManager>.Instance.hatsDictionary[item.name];
		Singleton<SoundManager>.Instance.PlayButton1Sound();
		if(!Singleton<GameManager>.Instance.hatsDictionary[item.name].isLocked){
				EmitShineParticles.Instance.EmitTheParticles ();

				hatsUsed = true;


				if ((Singleton<GameManager>.Instance.CharacterNumber == 0 || Singleton<GameManager>.Instance.CharacterNumber == 2)) {		// if Cat 
					startCatEars ();
					StartCatTailMovement ();

						catHats.mainTexture =Resources.Load<Texture> ("Cats/Hats/" + item.name);
						catHats.MakePixelPerfect ();
						// adjustBowPosition repositions the widget after MakePixelPerfect has
						// resized it.
						catHats.GetComponent<adjustBowPosition> ().adjustPosition ();
				} else if ((Singleton<GameManager>.Instance.CharacterNumber == 1 || Singleton < GameManager >.Instance.CharacterNumber == 3)) {   // if Dog 
					DogEarsMovement ();
					DogTailMovement ();

					// The dog hat widget is activated before its texture is set, so it shows even
					// if the scene started with it hidden.
					dogHats.gameObject.SetActive(true);
					dogHats.mainTexture =Resources.Load<Texture> ("Dogs/Hats/" + item.name);
					dogHats.MakePixelPerfect ();
					dogHats.GetComponent<adjustBowPosition> ().adjustPosition ();

				}


				// For example, after glasses, a hat and an add-on have been worn, the first
				// unlocked bow sets the last flag and the next button appears.
				if ( hatsUsed && addOnUsed && glassesUsed && bowsUsed ) {
					nextButton.SetActive (true);
				}
				}
				else {


				Singleton<InAppPurchases>.Instance.itemToUnlock =itemToUnlock;
				Singleton<InAppPurchases>.Instance.itemToUnlockText = "Hat"	;
					Singleton<InAppPurchases>.Instance.itemToUnlockTexture =  item.gameObject.GetComponent<UITexture>().mainTexture;
				GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.WatchVideoPopUp);

			}
		}
	}

// Bows Selection Script
	public void BowsItemClicked(GameObject item){
		// The cat uses two bow widgets: catBow1 only for "Bow6" and catBows for every other bow;
		// Bin clears both along with the dog bow.
		if (item.name == "Bin") {
			catBow1.mainTexture = null;
			catBows.mainTexture = null;
			dogBows.mainTexture = null;
		} else {
			itemToUnlock = Singleton<GameManager>.Instance.bowsDictionary[item.name];
			Singleton<SoundManager>.Instance.PlayButton1Sound();
			if(!Singleton<GameManager>.Instance.bowsDictionary[item.name].isLocked){
				EmitShineParticles.Instance.EmitTheParticles ();

				bowsUsed = true;


				if ((Singleton<GameManager>.Instance.CharacterNumber == 0 || Singleton<GameManager>.Instance.CharacterNumber == 2)) {		// if Cat 
					startCatEars ();
					StartCatTailMovement ();

					// Only one cat bow widget is active at a time, and catBowCheck records which
					// one is in use for other screens to read.
					if(item.name == "Bow6"){
						catBow1.gameObject.SetActive(true);
						catBows.gameObject.SetActive(false);
						catBow1.mainTexture =Resources.Load<Texture> ("Cats/Bows/" + item.name);
						catBow1.MakePixelPerfect ();
						Singleton<GameManager>.Instance.catBowCheck = true;
					}else {
						catBow1.gameObject.SetActive(false);
						// Clearing catBow1 here matters because NextButtonClicked lets a non-null
						// catBow1 override the catBows name.
						catBow1.mainTexture = null;
						catBows.gameObject.SetActive(true);
						catBows.mainTexture =Resources.Load<Texture> ("Cats/Bows/" + item.name);
						catBows.MakePixelPerfect ();
						Singleton<GameManager>.Instance.catBowCheck = false;
					}
					Debug.Log("calling");

					catBows.GetComponent<adjustBowPosition> ().adjustPosition ();
				} else if ((Singleton<GameManager>.Instance.CharacterNumber == 1 || Singleton < GameManager >.Instance.CharacterNumber == 3)) {   // if Dog 
					DogEarsMovement ();
					DogTailMovement ();

					dogBows.mainTexture =Resources.Load<Texture> ("Cats/Bows/" + item.name);
					dogBows.MakePixelPerfect ();
					dogBows.GetComponent<adjustBowPosition> ().adjustPosition ();
				}

				if ( hatsUsed && addOnUsed && glassesUsed && bowsUsed ) {
					nextButton.SetActive (true);
				}
			}
			else {
				Singleton<InAppPurchases>.Instance.itemToUnlock =itemToUnlock;
				Singleton<InAppPurchases>.Instance.itemToUnlockText = "Bow"	;
				Singleton<InAppPurchases>.Instance.itemToUnlockTexture =  item.gameObject.GetComponent<UITexture>().mainTexture;
				GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.WatchVideoPopUp);

			}
		}
	}

// End Bows Selection Script

	public void AddOnItemClicked(GameObject item){
		if (item.name == "Bin") {
			catAddOn.mainTexture = null;
			dogAddOn.mainTexture = null;
		} else {
		itemToUnlock = Singleton<GameManager>.Instance.addOnsDictionary[item.name];
		Singleton<SoundManager>.Instance.PlayButton1Sound();
		if(!Singleton<GameManager>.Instance.addOnsDictionary[item.name].isLocked){
				EmitShineParticles.Instance.EmitTheParticles ();
				addOnUsed = true;


				if ((Singleton<GameManager>.Instance.CharacterNumber == 0 || Singleton<GameManager>.Instance.CharacterNumber == 2)) {		// if Cat 
					startCatEars ();
					StartCatTailMovement ();

						catAddOn.mainTexture = Resources.Load<Texture> ("Cats/Addons/" + item.name);
						catAddOn.MakePixelPerfect ();
						catAddOn.GetComponent<adjustBowPosition> ().adjustPosition ();
					
				} else if ((Singleton<GameManager>.Instance.CharacterNumber == 1 || Singleton<GameManager>.Instance.CharacterNumber == 3)) {		// if Dog 
					DogEarsMovement ();
					DogTailMovement ();

					dogAddOn.mainTexture = Resources.Load<Texture> ("Dogs/Addons/" + item.name);
					dogAddOn.MakePixelPerfect ();
					dogAddOn.GetComponent<adjustBowPosition> ().adjustPosition ();
				}

				if ( hatsUsed && addOnUsed && glassesUsed && bowsUsed ) {
					nextButton.SetActive (true);
				}
				}
				else {

				Singleton<InAppPurchases>.Instance.itemToUnlock =itemToUnlock;
				Singleton<InAppPurchases>.Instance.itemToUnlockText = "Hairs"	;
				Singleton<InAppPurchases>.Instance.itemToUnlockTexture =  item.gameObject.GetComponent<UITexture>().mainTexture;
				GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.WatchVideoPopUp);

			}
			
		}
	}


	/// <summary>
	/// Reads the worn items from the widgets of the pet that is shown, so the names come from the
	/// loaded textures rather than from the grid buttons.
	/// </summary>
	public void NextButtonClicked(){
		
		Singleton<SoundManager>.Instance.PlayButtonSound();

		if ((Singleton<GameManager>.Instance.CharacterNumber == 0 || Singleton<GameManager>.Instance.CharacterNumber == 2)) {
			// The add-on position is copied even when no add-on is worn.
			Singleton<GameManager>.Instance.addOnPosition = catAddOn.transform.localPosition;

			if (catGlasses.mainTexture != null) {
				Singleton<GameManager>.Instance.glassesName = catGlasses.mainTexture.name;
			}

			if (catHats.mainTexture != null) {
				Singleton<GameManager>.Instance.hatName = catHats.mainTexture.name;
			}

			// catBow1 is checked after catBows, so its name wins when both hold textures. After a
			// normal bow and then "Bow6", catBows keeps its old texture while inactive, but
			// bowName still ends up as the Bow6 texture name.
			if (catBows.mainTexture != null) {
				Singleton<GameManager>.Instance.bowName = catBows.mainTexture.name;
			}
			if (catBow1.mainTexture != null) {
				Singleton<GameManager>.Instance.bowName = catBow1.mainTexture.name;
			}

			if (catAddOn.mainTexture != null) {
				Singleton<GameManager>.Instance.addOnName = catAddOn.mainTexture.name;
			}
		}
		else if(Singleton<GameManager>.Instance.CharacterNumber == 1 || Singleton<GameManager>.Instance.CharacterNumber == 3){
			Singleton<GameManager>.Instance.addOnPosition = dogAddOn.transform.localPosition;

			if (dogGlasses.mainTexture != null) {
				Singleton<GameManager>.Instance.glassesName = dogGlasses.mainTexture.name;
			}

			if (dogHats.mainTexture != null) {
				Singleton<GameManager>.Instance.hatName = dogHats.mainTexture.name;
			}

			// As with bows, dogHat1 is checked second, so a non-null dogHat1 overrides the dogHats
			// name.
			if (dogHat1.mainTexture != null) {
				Singleton<GameManager>.Instance.hatName = dogHat1.mainTexture.name;
			}

			if (dogBows.mainTexture != null) {
				Singleton<GameManager>.Instance.bowName = dogBows.mainTexture.name;
			}

			if (dogAddOn.mainTexture != null) {
				Singleton<GameManager>.Instance.addOnName = dogAddOn.mainTexture.name;
			}
		}
	// Pushed for every character number, even when neither branch ran and every name is still
	// null.
	GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.FinalScreen);
	}

	/// <summary>
	/// Sets two GameManager flags for the screen being returned to before popping this panel.
	/// </summary>
	public void BackButtonClicked(){
		Singleton<GameManager>.Instance.becteriaKilling = false;
		Singleton<GameManager>.Instance.NextButtonOnSpa= true;

		GameNavigationController.Instance.PopMenu ();
	}

	// Play Cat Blinking
	void startCatBlinking(){
		if (Singleton<GameManager>.Instance.CharacterNumber == 0) {
			catBlink.mainTexture = catCloseLidTexture;
		} else if (Singleton<GameManager>.Instance.CharacterNumber == 2) {
			catBlink.mainTexture = cat2CloseLidTexture;

		}
		catBlink.MakePixelPerfect ();
		Invoke ("OpenCatEyesFirstTime", 0.17f);
	}

	void OpenCatEyesFirstTime(){

		if (Singleton<GameManager>.Instance.CharacterNumber == 0) {
			catBlink.mainTexture = catOpenLidTexture;
		} else if (Singleton<GameManager>.Instance.CharacterNumber == 2) {
			catBlink.mainTexture = cat2OpenLidTexture;

		}
		catBlink.MakePixelPerfect ();
		Invoke ("CloseCatEyesSecondTime", 2f);
	}

	void CloseCatEyesSecondTime(){

		if (Singleton<GameManager>.Instance.CharacterNumber == 0) {
			catBlink.mainTexture = catCloseLidTexture;
		} else if (Singleton<GameManager>.Instance.CharacterNumber == 2) {
			catBlink.mainTexture = cat2CloseLidTexture;

		}
		catBlink.MakePixelPerfect ();
		Invoke ("OpenCatEyesSecondTime", 0.17f);
	}
	void OpenCatEyesSecondTime(){

		if (Singleton<GameManager>.Instance.CharacterNumber == 0) {
			catBlink.mainTexture = catOpenLidTexture;
		} else if (Singleton<GameManager>.Instance.CharacterNumber == 2) {
			catBlink.mainTexture = cat2OpenLidTexture;

		}
		catBlink.MakePixelPerfect ();
		Invoke ("CloseCatEyesThirdTime", 0.17f);
	}
	void CloseCatEyesThirdTime(){

		if (Singleton<GameManager>.Instance.CharacterNumber == 0) {
			catBlink.mainTexture = catCloseLidTexture;
		} else if (Singleton<GameManager>.Instance.CharacterNumber == 2) {
			catBlink.mainTexture = cat2CloseLidTexture;

		}
		catBlink.MakePixelPerfect ();
		Invoke ("OpenCatEyesThirdTime", 0.17f);
	}
	void OpenCatEyesThirdTime(){

		if (Singleton<GameManager>.Instance.CharacterNumber == 0) {
			catBlink.mainTexture = catOpenLidTexture;
		} else if (Singleton<GameManager>.Instance.CharacterNumber == 2) {
			catBlink.mainTexture = cat2OpenLidTexture;

		}
		catBlink.MakePixelPerfect ();
		Invoke ("CloseCatEyesFourthTime", 2f);
	}
	void CloseCatEyesFourthTime(){

		if (Singleton<GameManager>.Instance.CharacterNumber == 0) {
			catBlink.mainTexture = catCloseLidTexture;
		} else if (Singleton<GameManager>.Instance.CharacterNumber == 2) {
			catBlink.mainTexture = cat2CloseLidTexture;

		}
		catBlink.MakePixelPerfect ();
		Invoke ("OpenCatEyesFourthTime", 0.15f);
	}
	void OpenCatEyesFourthTime(){
		if (Singleton<GameManager>.Instance.CharacterNumber == 0) {
			catBlink.mainTexture = catOpenLidTexture;
		} else if (Singleton<GameManager>.Instance.CharacterNumber == 2) {
			catBlink.mainTexture = cat2OpenLidTexture;

		}
		// Ends the chain; InvokeRepeating from Start begins the next sequence.
		catBlink.MakePixelPerfect ();

	}


	//End

	// Start Blink 
	void StartDogBlinking(){
		if (Singleton<GameManager>.Instance.CharacterNumber == 1) {
			DogBlink.mainTexture = DogCloseLidTexture;
		} else if (Singleton<GameManager>.Instance.CharacterNumber == 3) {
			DogBlink.mainTexture = Dog2CloseLidTexture;
			Debug.Log(DogBlink.mainTexture.name);
		}
		DogBlink.MakePixelPerfect ();
		Invoke ("OpenDogEyes", 0.15f);
	}

	void OpenDogEyes(){
		if (Singleton<GameManager>.Instance.CharacterNumber == 1) {
			DogBlink.mainTexture = DogOpenLidTexture;
		} else if (Singleton<GameManager>.Instance.CharacterNumber == 3) {
			DogBlink.mainTexture = Dog2OpenLidTexture;

		}
		DogBlink.MakePixelPerfect ();
		// Calling back into StartDogBlinking is what keeps the dog blink going; removing it stops
		// blinking after the first blink.
		Invoke ("StartDogBlinking", 2f);

	}
	//End

	// Start  Cat Ears
	void startCatEars(){
		catEars[0].GetComponent<TweenRotation>().PlayForward ();
		catEars[0].GetComponent<TweenScale>().PlayForward ();
		catEars[1].GetComponent<TweenRotation>().PlayForward ();
		catEars[1].GetComponent<TweenScale>().PlayForward ();
		// Each pick schedules its own stop call, so picking quickly can disable the tweens earlier
		// than 1.2 s after the latest pick.
		Invoke("StopCatEars" ,1.2f);
	}
	void StopCatEars(){

		catEars[0].GetComponent<TweenRotation>().enabled = false;
		catEars[0].GetComponent<TweenScale>().enabled = false;

		catEars[1].GetComponent<TweenRotation>().enabled = false;
		catEars[1].GetComponent<TweenScale>().enabled = false;
	}
	// End

	//  Start Dog Ears movement
	void DogEarsMovement(){
		Dogsears[0].GetComponent<TweenRotation>().PlayForward ();
		Dogsears[1].GetComponent<TweenRotation>().PlayForward ();
		// Dog ears get a shorter window of 0.6 s before their tweens are disabled.
		Invoke("stopDogsEarMovement" ,0.6f);

	}
	void stopDogsEarMovement(){
		Dogsears[0].GetComponent<TweenRotation>().enabled = false;
		Dogsears[1].GetComponent<TweenRotation>().enabled = false;
	}
	//End
	//cat Tail Movement 
	void StartCatTailMovement(){
		CatTail.GetComponent<TweenRotation> ().PlayForward ();
		CatTail.GetComponent<TweenRotation> ().PlayForward ();
		Invoke ("ResetTailMovement", 3);
	}
	void ResetTailMovement(){
		CatTail.GetComponent<TweenRotation>().PlayReverse();
		CatTail.GetComponent<TweenRotation>().PlayReverse();
	}
	//End

	//Dog Tail movement
	void DogTailMovement(){
		DogTail.GetComponent<TweenRotation> ().PlayForward ();
		DogTail.GetComponent<TweenScale> ().PlayForward ();

		// After 1.5 s both dog tail tweens are disabled, freezing the tail in its current pose.
		Invoke ("StopDogTail", 1.5f);
	}
	void StopDogTail(){
		DogTail.GetComponent<TweenRotation>().enabled = false;
		DogTail.GetComponent<TweenScale>().enabled = false;
	}
	//End 


	// Cat Head Movement
	void startCatHeadMovement(){
		// Resetting before PlayForward makes each cycle start from the tween's first frame rather
		// than its finished state.
		catHead.GetComponents<TweenRotation>()[0].ResetToBeginning ();
		catHead.GetComponents<TweenRotation>()[0].PlayForward ();
		Invoke ("CatLeftHeadMovement", 5);
	}

	void CatLeftHeadMovement(){
		catHead.GetComponents<TweenRotation>()[1].ResetToBeginning ();
		catHead.GetComponents<TweenRotation>()[1].PlayForward ();
		Invoke ("startCatHeadMovement", 10);
	}
	//End

	// Dog Head Movement
	void startDogsHeadMovement(){
		DogHead.GetComponents<TweenRotation> ()[0].ResetToBeginning ();
		DogHead.GetComponents<TweenRotation> ()[0].PlayForward ();
		Invoke ("RestartDogHeadMovement", 5);
	}

	void RestartDogHeadMovement(){
		DogHead.GetComponents<TweenRotation> ()[1].ResetToBeginning ();
		DogHead.GetComponents<TweenRotation> ()[1].PlayForward ();
		Invoke ("startDogsHeadMovement", 10);
	}
	//End


	void UpdateUIChanges(){
		InitializeGlassesArray();
			InitializeHatsArray();
			InitializeBowsArray();
			InitializeAddOnsArray();


			EmitShineParticles.Instance.EmitTheParticles ();
		
	}
}
