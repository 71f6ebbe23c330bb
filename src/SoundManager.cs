using UnityEngine;

/// <summary>
/// Plays the game's sounds. The tools' apply sounds loop on their own source until
/// StopInGameLoop; the others play once.
/// </summary>
public class SoundManager : Singleton<SoundManager>
{
	public AudioClip buttonSound, button1Sound, tableItemSound, catSound, dogSound, megnifySound, becteriaSound, becteriaSound1;

	public AudioClip creamApplySound, showerApplySound, brushApplySound, scissorSound;

	private AudioSource effects, inGameLoop;

	private void Awake()
	{
		effects = gameObject.AddComponent<AudioSource>();
		inGameLoop = gameObject.AddComponent<AudioSource>();
		inGameLoop.loop = true;
	}

	public void PlayButtonSound()
	{
		effects.PlayOneShot(buttonSound);
	}

	public void PlayButton1Sound()
	{
		effects.PlayOneShot(button1Sound);
	}

	public void playTableItemSound()
	{
		effects.PlayOneShot(tableItemSound);
	}

	public void PlaycharacterSound()
	{
		effects.PlayOneShot(catSound);
	}

	public void PlaydogSound()
	{
		effects.PlayOneShot(dogSound);
	}

	public void PlayMegnifysound()
	{
		effects.PlayOneShot(megnifySound);
	}

	public void PlayBecteriasound()
	{
		effects.PlayOneShot(becteriaSound);
	}

	public void PlayBecteriasound1()
	{
		effects.PlayOneShot(becteriaSound1);
	}

	public void PlayCreamApplySound()
	{
		PlayInGameLoop(creamApplySound);
	}

	public void PlayShowerApplySound()
	{
		PlayInGameLoop(showerApplySound);
	}

	public void PlayBrushApplySound()
	{
		PlayInGameLoop(brushApplySound);
	}

	public void PlayScissorSound()
	{
		PlayInGameLoop(scissorSound);
	}

	public void StopInGameLoop()
	{
		inGameLoop.Stop();
	}

	private void PlayInGameLoop(AudioClip clip)
	{
		inGameLoop.clip = clip;
		inGameLoop.Play();
	}
}
