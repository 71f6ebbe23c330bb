/*
 * Runs a star-rating prompt: the user taps a star to fill that many stars, then either dismisses
 * the prompt or rates. Start collects the stars from the children of starsRoot. currentStars
 * carries the tapped count from btnStarClicked to btnRate, which logs the choice and sends low
 * ratings to a prefilled feedback email and higher ones to the store page.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RateScript : BasePanel
{
	/// <summary>
	/// Starts at 1, so rating without tapping a star counts as a low rating and opens the email.
	/// </summary>
	private int currentStars = 1;

	private List<GameObject> stars;

	public GameObject starsRoot;

	public Texture emptyStar;

	public Texture fullStar;

	private string rateUsURL = "market://details?id=" + Constants.GAME_BUNDLE_ID;

	private void Start()
	{
		this.stars = new List<GameObject>();
		// Stars are kept in child order, so Enable(n) fills the first n children.
		foreach (Transform child in this.starsRoot.transform)
		{
			this.stars.Add(child.gameObject);
		}
		this.currentStars = 1;
	}

	private void DisableAll()
	{
		foreach (GameObject current in this.stars)
		{
			current.GetComponent<UITexture>().mainTexture = this.emptyStar;
		}
	}

	private void Enable(int count)
	{
		this.DisableAll();
		for (int i = 0; i < count; i++)
		{
			this.stars[i].GetComponent<UITexture>().mainTexture = this.fullStar;
		}
	}

	public void btnStarClicked(GameObject star)
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		// The star object's name must be its count written as digits; int.Parse throws on anything
		// else, and a count above the number of stars makes Enable throw.
		int starCount = int.Parse(star.gameObject.name);
		this.Enable(starCount);
		this.currentStars = starCount;
	}

	public void btnNotNow()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		GoogleAnalytics.LogEvent("Feedback", "Not Now", "Button Clicked", 0L);
		GameNavigationController.Instance.PopMenu();
	}

	public void btnRate()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		GameNavigationController.Instance.PopMenu();
		// One or two stars lead to the email, three or more to the store.
		if (this.currentStars <= 2)
		{
			GoogleAnalytics.LogEvent("Feedback", "Rate", "Email", 0L);
			this.SendEmail();
		}
		else
		{
			GoogleAnalytics.LogEvent("Feedback", "Rate", "Store", 0L);
			Application.OpenURL(this.rateUsURL);
		}
	}

	private void SendEmail()
	{
		string recipient = "feedback@studio.example";
		string subject = this.MyEscapeURL("Deficiencies in " + Constants.GAME_NAME);
		string body = this.MyEscapeURL("Hello! Following is what I think can improve the game " + Constants.GAME_NAME + "\n");
		Application.OpenURL("mailto:" + recipient + "?subject=" + subject + "&body=" + body);
	}

	private string MyEscapeURL(string url)
	{
		return WWW.EscapeURL(url).Replace("+", "%20");
	}
}
