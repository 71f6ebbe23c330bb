/*
 * Drives an in-game settings menu: a toggle slides the home, replay, store and music buttons out
 * and back through their TweenPosition components, and most other handlers play a click sound
 * before navigating or acting. Sound is global: the music button flips AudioListener.volume
 * between 0 and 1 and swaps its icon to match.
 */
using UnityEngine;

public class settings : MonoBehaviour
{
	public GameObject home, replay, store;

	/// <summary>
	/// True while the buttons are slid out; each OnSettingsClicked call flips it together with the
	/// tween direction.
	/// </summary>
	bool isPressed;

	public GameObject musicOn, musicOff;
	bool soundPressed;

	public UITexture[] musicImages;

	void Start ()
	{
		// Syncs the music icon with the current volume: musicImages[0] stands for muted,
		// musicImages[1] for any nonzero volume.
		if (AudioListener.volume == 0) {
			musicOn.GetComponent<UITexture> ().mainTexture = musicImages [0].mainTexture;
		} else {
			musicOn.GetComponent<UITexture> ().mainTexture = musicImages [1].mainTexture;
		}

	}

	void Update ()
	{
	}

	public void OnSettingsClicked ()
	{
		Singleton<SoundManager>.Instance.PlayButton1Sound ();
		if (!isPressed) {
			home.GetComponent<TweenPosition> ().PlayForward ();
			replay.GetComponent<TweenPosition> ().PlayForward ();
			store.GetComponent<TweenPosition> ().PlayForward ();
			musicOn.GetComponent<TweenPosition> ().PlayForward ();

			isPressed = true;
		} else if (isPressed) {
			home.GetComponent<TweenPosition> ().PlayReverse ();
			replay.GetComponent<TweenPosition> ().PlayReverse ();
			store.GetComponent<TweenPosition> ().PlayReverse ();
			musicOn.GetComponent<TweenPosition> ().PlayReverse ();

			isPressed = false;
		}
	}

	public void OnHomeButtonClicked ()
	{
		Singleton<SoundManager>.Instance.PlayButton1Sound ();
		GameNavigationController.Instance.PopMenuToState (GameNavigationController.GameState.MainMenu);
	}

	public void OnCameraButtonClicked ()
	{
		
		// Unlike the other handlers, plays no click sound before the capture.
		Singleton<CaptureGalleryScreenshot>.Instance.TakeScreenshot ();

	}

	public void OnReplayButtonClicked ()
	{
		
			
		Singleton<GameManager>.Instance.becteriaKilling = false;
		Singleton<SoundManager>.Instance.PlayButton1Sound ();
		// Pops to whatever state NavigationStackPeek reports, after becteriaKilling has been
		// cleared.
		GameNavigationController.Instance.PopMenuToState (GameNavigationController.Instance.NavigationStackPeek ());
		

		
	}

	public void OnStoreButtonClicked ()
	{
		Singleton<SoundManager>.Instance.PlayButton1Sound ();
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.Store);
	}

	public void SoundOnBtnCallBack ()
	{
		
		Singleton<SoundManager>.Instance.PlayButton1Sound ();
		// Any nonzero volume counts as on, so a partial volume such as 0.5 is set to 0 rather than
		// raised to 1.
		if (AudioListener.volume == 0) {
			AudioListener.volume = 1f;
			musicOn.GetComponent<UITexture> ().mainTexture = musicImages [1].mainTexture;
		} else {
			AudioListener.volume = 0f;
			musicOn.GetComponent<UITexture> ().mainTexture = musicImages [0].mainTexture;
		}
	}
}
