/*
 * Closes the privacy policy panel with a button sound when OK is pressed.
 */
using UnityEngine;

public class PrivacyPolicyPanel : BasePanel
{
	private void Start()
	{
	}

	public void OnOkButtonClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		GameNavigationController.Instance.PopMenu();
	}
}
