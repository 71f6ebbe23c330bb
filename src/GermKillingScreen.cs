/*
 * Runs a tap-the-germs minigame. Start resets the kill counter on GameManager, skins the Furs
 * widgets to match CharacterNumber and spawns germs every 1.5 s. A tapped germ leaves the spawn
 * pool, is shown dead and advances the progress bar, and KillingBec counts it 0.3 s later. The
 * ninth counted kill stops spawning and moves to the spa panel a second later.
 */
using System.Collections.Generic;
using UnityEngine;

public class GermKillingScreen : BasePanel
{
	private GameObject becteria;

	public List<GameObject> germs = new List<GameObject>();

	public UITexture[] Furs;

	public GameObject progressBar;

	private void Start()
	{
		GoogleAnalytics.LogScreenView("Germs Killing Screen");
		Singleton<GameManager>.Instance.becteriakillednumber = 0;
		// Each branch loads six textures, so Furs needs at least six entries; any other
		// CharacterNumber keeps the scene's textures.
		if (Singleton<GameManager>.Instance.CharacterNumber == 0)
		{
			Furs[0].mainTexture = Resources.Load<Texture>("HairsPink/1");
			Furs[1].mainTexture = Resources.Load<Texture>("HairsPink/2");
			Furs[2].mainTexture = Resources.Load<Texture>("HairsPink/3");
			Furs[3].mainTexture = Resources.Load<Texture>("HairsPink/4");
			Furs[4].mainTexture = Resources.Load<Texture>("HairsPink/5");
			Furs[5].mainTexture = Resources.Load<Texture>("HairsPink/6");
			for (int i = 0; i < Furs.Length; i++)
			{
				Furs[i].MakePixelPerfect();
			}
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 1)
		{
			Furs[0].mainTexture = Resources.Load<Texture>("HairsDarkbrown/1");
			Furs[1].mainTexture = Resources.Load<Texture>("HairsDarkbrown/2");
			Furs[2].mainTexture = Resources.Load<Texture>("HairsDarkbrown/3");
			Furs[3].mainTexture = Resources.Load<Texture>("HairsDarkbrown/4");
			Furs[4].mainTexture = Resources.Load<Texture>("HairsDarkbrown/5");
			Furs[5].mainTexture = Resources.Load<Texture>("HairsDarkbrown/6");
			for (int i = 0; i < Furs.Length; i++)
			{
				Furs[i].MakePixelPerfect();
			}
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
		{
			Furs[0].mainTexture = Resources.Load<Texture>("HairsWhite/1");
			Furs[1].mainTexture = Resources.Load<Texture>("HairsWhite/2");
			Furs[2].mainTexture = Resources.Load<Texture>("HairsWhite/3");
			Furs[3].mainTexture = Resources.Load<Texture>("HairsWhite/4");
			Furs[4].mainTexture = Resources.Load<Texture>("HairsWhite/5");
			Furs[5].mainTexture = Resources.Load<Texture>("HairsWhite/6");
			for (int i = 0; i < Furs.Length; i++)
			{
				Furs[i].MakePixelPerfect();
			}
		}
		else if (Singleton<GameManager>.Instance.CharacterNumber == 3)
		{
			Furs[0].mainTexture = Resources.Load<Texture>("HairsBrown/1");
			Furs[1].mainTexture = Resources.Load<Texture>("HairsBrown/2");
			Furs[2].mainTexture = Resources.Load<Texture>("HairsBrown/3");
			Furs[3].mainTexture = Resources.Load<Texture>("HairsBrown/4");
			Furs[4].mainTexture = Resources.Load<Texture>("HairsBrown/5");
			Furs[5].mainTexture = Resources.Load<Texture>("HairsBrown/6");
			for (int i = 0; i < Furs.Length; i++)
			{
				Furs[i].MakePixelPerfect();
			}
		}
		Singleton<GameManager>.Instance.becteriaKilling = true;
		InvokeRepeating("ShowBecteria", 1f, 1.5f);
	}

	private void ShowBecteria()
	{
		// With int bounds the upper limit is excluded, so each tick shows 1 or 2 germs, and the
		// same germ can be picked twice.
		int count = Random.Range(1, 3);
		for (int i = 0; i < count; i++)
		{
			// Needs germs to hold at least one entry; tapped germs are removed from the list, so
			// they never come back.
			int index = Random.Range(0, germs.Count);
			germs[index].GetComponent<TweenPosition>().ResetToBeginning();
			germs[index].GetComponent<TweenPosition>().PlayForward();
			germs[index].GetComponent<BoxCollider>().enabled = true;
		}
	}

	public void RemoveCollider(GameObject becteria)
	{
		becteria.GetComponent<BoxCollider>().enabled = false;
	}

	public void BecteriaClick(GameObject bec)
	{
		// Stored in the field, but KillingBec only updates the shared counter and does not read
		// it.
		becteria = bec;
		germs.Remove(becteria.gameObject);
		becteria.gameObject.GetComponent<BoxCollider>().enabled = false;
		Invoke("KillingBec", 0.3f);
		becteria.gameObject.GetComponent<UITexture>().mainTexture = Resources.Load<Texture>("germdead");
		becteria.gameObject.GetComponent<UITexture>().MakePixelPerfect();
		becteria.GetComponent<TweenPosition>().enabled = false;
		// Nine kills add 9 × 0.11 = 0.99 to the bar.
		progressBar.gameObject.GetComponent<UIProgressBar>().value += 0.11f;
		becteria.GetComponent<TweenRotation>().PlayForward();
		// 0 or 1, so each of the two sounds plays about half the time.
		switch (Random.Range(0, 2))
		{
		case 0:
			Singleton<SoundManager>.Instance.PlayBecteriasound();
			break;
		default:
			Singleton<SoundManager>.Instance.PlayBecteriasound1();
			break;
		}
	}

	private void KillingBec()
	{
		Singleton<GameManager>.Instance.becteriakillednumber++;
		// Above 8 means the ninth kill. CancelInvoke stops ShowBecteria and any pending
		// KillingBec, so it must run before JumpToSpa is scheduled; otherwise it would cancel that
		// too.
		if (Singleton<GameManager>.Instance.becteriakillednumber > 8)
		{
			EmitShineParticles.Instance.EmitTheParticles();
			CancelInvoke();
			Invoke("JumpToSpa", 1f);
		}
	}

	private void JumpToSpa()
	{
		GameNavigationController.Instance.PopMenuToState(GameNavigationController.GameState.SpaPanel);
	}
}
