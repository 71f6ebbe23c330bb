/*
 * Shows the chosen pet on the spa screen and runs an idle animation for it that never ends. Start
 * logs the screen view and tints every screen texture gray. It then turns on the character, hair
 * and body item picked by GameManager.CharacterNumber and schedules the first blink. After that, a
 * chain of Invoke calls runs OnEyeBlinks, OnEyesClosed, OnEyeBlinks2, OnEyesClosed2, OnEyeBlinks3
 * and OnEyesClosed3 in turn. The last of these also starts the ear tweens and schedules
 * OnEarsFinished to stop them. Every step reads CharacterNumber again; for values other than 0 to
 * 3 it changes nothing but still schedules the next step.
 */
using UnityEngine;

public class PetSpaPanel : BasePanel
{
	/// <summary>
	/// Each entry is tinted gray in Start.
	/// </summary>
	public UITexture[] screenObjects;

	/// <summary>
	/// Indexed directly by CharacterNumber, as is the hair array, so both need an entry for every
	/// character number in use or Start throws IndexOutOfRangeException.
	/// </summary>
	public GameObject[] characters;

	public GameObject[] charachtersHairs;

	/// <summary>
	/// Entry 0 is shared by characters 0 and 2, and entry 1 by characters 1 and 3.
	/// </summary>
	public GameObject[] charactersBodyItems;

	/// <summary>
	/// Each blink array is a two-element pair: a blink step hides element 0 and shows element 1,
	/// and the next step swaps them back 0.2 seconds later.
	/// </summary>
	public GameObject[] cat1Blinks;

	public GameObject[] cat2Blinks;

	public GameObject[] dog1Blinks;

	public GameObject[] dog2Blinks;

	/// <summary>
	/// On the cat ear arrays both entries carry a TweenRotation and a TweenScale, while the dog ear
	/// arrays only use TweenRotation.
	/// </summary>
	public GameObject[] cat1Ears;

	public GameObject[] dog1Ears;

	public GameObject[] cat2Ears;

	public GameObject[] dog2Ears;

	private void Start()
	{
		GoogleAnalytics.LogScreenView("Spa Screen");
		for (int i = 0; i < this.screenObjects.Length; i++)
		{
			this.screenObjects[i].color = Color.gray;
		}
		// Starts the blink chain 1.5 seconds after the panel opens; the chain reschedules itself,
		// and nothing in this class cancels it.
		base.Invoke("OnEyeBlinks", 1.5f);
		this.characters[Singleton<GameManager>.Instance.CharacterNumber].SetActive(true);
		this.charachtersHairs[Singleton<GameManager>.Instance.CharacterNumber].SetActive(true);
		// Characters 0 and 2 get body item 0 and characters 1 and 3 get body item 1; any other
		// number turns on no body item.
		if (Singleton<GameManager>.Instance.CharacterNumber == 0 || Singleton<GameManager>.Instance.CharacterNumber == 2)
		{
			this.charactersBodyItems[0].SetActive(true);
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 1 || Singleton<GameManager>.Instance.CharacterNumber == 3)
		{
			this.charactersBodyItems[1].SetActive(true);
		}
	}

	private void Update()
	{
	}

	public void OnNextButtonClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.MakeOver);
	}

	/// <summary>
	/// First blink of the cycle: shows element 1 of the current pet's blink pair in place of
	/// element 0.
	/// </summary>
	private void OnEyeBlinks()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0)
		{
			this.cat1Blinks[0].SetActive(false);
			this.cat1Blinks[1].SetActive(true);
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 1)
		{
			this.dog1Blinks[0].SetActive(false);
			this.dog1Blinks[1].SetActive(true);
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
		{
			this.cat2Blinks[0].SetActive(false);
			this.cat2Blinks[1].SetActive(true);
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 3)
		{
			this.dog2Blinks[0].SetActive(false);
			this.dog2Blinks[1].SetActive(true);
		}
		// Element 0 comes back 0.2 seconds later in OnEyesClosed.
		base.Invoke("OnEyesClosed", 0.2f);
	}

	private void OnEyesClosed()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0)
		{
			this.cat1Blinks[0].SetActive(true);
			this.cat1Blinks[1].SetActive(false);
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 1)
		{
			this.dog1Blinks[0].SetActive(true);
			this.dog1Blinks[1].SetActive(false);
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
		{
			this.cat2Blinks[0].SetActive(true);
			this.cat2Blinks[1].SetActive(false);
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 3)
		{
			this.dog2Blinks[0].SetActive(true);
			this.dog2Blinks[1].SetActive(false);
		}
		// A 3 second pause with eyes open separates the single blink from the pair of blinks that
		// follows.
		base.Invoke("OnEyeBlinks2", 3f);
	}

	private void OnEyeBlinks2()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0)
		{
			this.cat1Blinks[0].SetActive(false);
			this.cat1Blinks[1].SetActive(true);
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 1)
		{
			this.dog1Blinks[0].SetActive(false);
			this.dog1Blinks[1].SetActive(true);
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
		{
			this.cat2Blinks[0].SetActive(false);
			this.cat2Blinks[1].SetActive(true);
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 3)
		{
			this.dog2Blinks[0].SetActive(false);
			this.dog2Blinks[1].SetActive(true);
		}
		base.Invoke("OnEyesClosed2", 0.2f);
	}

	private void OnEyesClosed2()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0)
		{
			this.cat1Blinks[0].SetActive(true);
			this.cat1Blinks[1].SetActive(false);
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 1)
		{
			this.dog1Blinks[0].SetActive(true);
			this.dog1Blinks[1].SetActive(false);
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
		{
			this.cat2Blinks[0].SetActive(true);
			this.cat2Blinks[1].SetActive(false);
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 3)
		{
			this.dog2Blinks[0].SetActive(true);
			this.dog2Blinks[1].SetActive(false);
		}
		// Only 0.7 seconds pass before the third blink, so the second and third blinks read as a
		// quick double blink.
		base.Invoke("OnEyeBlinks3", 0.7f);
	}

	private void OnEyeBlinks3()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0)
		{
			this.cat1Blinks[0].SetActive(false);
			this.cat1Blinks[1].SetActive(true);
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 1)
		{
			this.dog1Blinks[0].SetActive(false);
			this.dog1Blinks[1].SetActive(true);
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
		{
			this.cat2Blinks[0].SetActive(false);
			this.cat2Blinks[1].SetActive(true);
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 3)
		{
			this.dog2Blinks[0].SetActive(false);
			this.dog2Blinks[1].SetActive(true);
		}
		base.Invoke("OnEyesClosed3", 0.2f);
	}

	private void OnEyesClosed3()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0)
		{
			this.cat1Blinks[0].SetActive(true);
			this.cat1Blinks[1].SetActive(false);
			// Cats get rotation and scale on both ears; dogs, below, only get rotation.
			this.cat1Ears[0].GetComponent<TweenRotation>().PlayForward();
			this.cat1Ears[0].GetComponent<TweenScale>().PlayForward();
			this.cat1Ears[1].GetComponent<TweenRotation>().PlayForward();
			this.cat1Ears[1].GetComponent<TweenScale>().PlayForward();
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 1)
		{
			this.dog1Blinks[0].SetActive(true);
			this.dog1Blinks[1].SetActive(false);
			this.dog1Ears[0].GetComponent<TweenRotation>().PlayForward();
			this.dog1Ears[1].GetComponent<TweenRotation>().PlayForward();
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
		{
			this.cat2Blinks[0].SetActive(true);
			this.cat2Blinks[1].SetActive(false);
			this.cat2Ears[0].GetComponent<TweenRotation>().PlayForward();
			this.cat2Ears[0].GetComponent<TweenScale>().PlayForward();
			this.cat2Ears[1].GetComponent<TweenRotation>().PlayForward();
			this.cat2Ears[1].GetComponent<TweenScale>().PlayForward();
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 3)
		{
			this.dog2Blinks[0].SetActive(true);
			this.dog2Blinks[1].SetActive(false);
			this.dog2Ears[0].GetComponent<TweenRotation>().PlayForward();
			this.dog2Ears[1].GetComponent<TweenRotation>().PlayForward();
		}
		// Restarts the cycle: one pass from OnEyeBlinks back to OnEyeBlinks takes 0.2 + 3 + 0.2 +
		// 0.7 + 0.2 + 3 = 7.3 seconds.
		base.Invoke("OnEyeBlinks", 3f);
		// The ear tweens get 1 second to play before OnEarsFinished disables them, which is well
		// before the next blink cycle begins.
		base.Invoke("OnEarsFinished", 1f);
	}

	/// <summary>
	/// Disabling the tween components stops them wherever they have reached, so the ears hold that
	/// pose until the next OnEyesClosed3 calls PlayForward on them.
	/// </summary>
	private void OnEarsFinished()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0)
		{
			this.cat1Ears[0].GetComponent<TweenRotation>().enabled = false;
			this.cat1Ears[0].GetComponent<TweenScale>().enabled = false;
			this.cat1Ears[1].GetComponent<TweenRotation>().enabled = false;
			this.cat1Ears[1].GetComponent<TweenScale>().enabled = false;
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 1)
		{
			this.dog1Ears[0].GetComponent<TweenRotation>().enabled = false;
			this.dog1Ears[1].GetComponent<TweenRotation>().enabled = false;
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
		{
			this.cat2Ears[0].GetComponent<TweenRotation>().enabled = false;
			this.cat2Ears[0].GetComponent<TweenScale>().enabled = false;
			this.cat2Ears[1].GetComponent<TweenRotation>().enabled = false;
			this.cat2Ears[1].GetComponent<TweenScale>().enabled = false;
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 3)
		{
			this.dog2Ears[0].GetComponent<TweenRotation>().enabled = false;
			this.dog2Ears[1].GetComponent<TweenRotation>().enabled = false;
		}
	}
}
