using System;
using UnityEngine;

/// <summary>
/// Starts the game. It does the engine's part: builds the objects the game's scene holds, then runs
/// a few seconds of frames. What the game logs shows on the console.
/// </summary>
public static class Program
{
	public static void Main()
	{
		GameObject manager = new GameObject("GameManager");
		manager.tag = "GameManager";
		manager.AddComponent<GameManager>();
		new GameObject("SoundManager").AddComponent<SoundManager>();
		new GameObject("AdvertisementManager").AddComponent<AdvertisementManager>();
		new GameObject("InAppPurchases").AddComponent<InAppPurchases>();

		GameObject mainMenu = EngineHost.Prefab("MainMenu");
		MainMenuPanel panel = mainMenu.AddComponent<MainMenuPanel>();
		panel.musicOn = new GameObject("musicOn");
		panel.musicOn.transform.SetParent(mainMenu.transform);
		panel.musicOff = new GameObject("musicOff");
		panel.musicOff.transform.SetParent(mainMenu.transform);

		GameNavigationController navigation = new GameObject("GameNavigationController").AddComponent<GameNavigationController>();
		navigation.panelPrefabs = new GameObject[Enum.GetValues(typeof(GameNavigationController.GameState)).Length];
		navigation.panelPrefabs[(int)GameNavigationController.GameState.MainMenu] = mainMenu;

		EngineHost.Run(3f);
		Console.WriteLine("Navigation stack: " + string.Join(", ", navigation.navigationStack));
	}
}
