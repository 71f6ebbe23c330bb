/*
 * Shows a popup that starts fading after 5 seconds and closes one second later.
 */
using UnityEngine;

public class StoreCongratzPopup : BasePanel
{
	private void Start()
	{
		base.Invoke("HidePopup", 5f);
	}

	private void HidePopup()
	{
		base.gameObject.GetComponent<TweenAlpha>().PlayForward();
		base.Invoke("PopPanel", 1f);
	}

	private void PopPanel()
	{
		GameNavigationController.Instance.PopMenu();
	}
}
