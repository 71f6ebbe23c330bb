// Stand-ins for the phone-side services the game calls: analytics (GoogleAnalytics prints each hit),
// the share sheet (NativeShare takes the screen capture and prints what would be shared) and the
// store's billing (BillingService answers unpaid; only a test's own call may set Paid).
using System;
using System.IO;
using UnityEngine;

public static class GoogleAnalytics
{
	public static void LogScreenView(string title)
	{
		Debug.Log("[analytics] screen " + title);
	}

	public static void LogEvent(string category, string action, string label, long value)
	{
		Debug.Log("[analytics] event " + category + "/" + action + "/" + label + "/" + value);
	}
}

public class NativeShare
{
	public static readonly NativeShare Instance = new NativeShare();

	public void ShareScreenshotWithText(string text)
	{
		Application.CaptureScreenshot("share.png");
		Debug.Log("[share] " + text + " " + Path.Combine(Application.persistentDataPath, "share.png"));
	}
}

public static class BillingService
{
	/// <summary>
	/// Host side: whether the store answers paid. Only a test's own call sets it.
	/// </summary>
	public static bool Paid;

	static BillingService()
	{
		EngineHost.Cleared += () => Paid = false;
	}

	public static void Purchase(string productId, Action<bool> onResult)
	{
		Debug.Log("[billing] purchase " + productId + (Paid ? ": paid" : ": unpaid"));
		onResult(Paid);
	}

	public static void Restore(string productId, Action<bool> onResult)
	{
		Debug.Log("[billing] restore " + productId + (Paid ? ": paid" : ": unpaid"));
		onResult(Paid);
	}
}
