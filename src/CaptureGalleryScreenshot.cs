using System;
using UnityEngine;

/// <summary>
/// Saves a picture of the screen to a file in the app's data folder.
/// </summary>
public class CaptureGalleryScreenshot : Singleton<CaptureGalleryScreenshot>
{
	public void TakeScreenshot()
	{
		Application.CaptureScreenshot("Screenshot_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".png");
	}
}
