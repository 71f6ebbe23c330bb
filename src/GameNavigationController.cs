using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows the game's panels as a stack: a state's panel is made from its prefab under this object,
/// over the panels beneath it, and destroyed when popped.
/// </summary>
public class GameNavigationController : Singleton<GameNavigationController>
{
	public enum GameState
	{
		MainMenu,
		SelectionScene,
		SpaPanel,
		GermKillingScene,
		PetSpaPanel,
		MakeOver,
		FinalScreen,
		Store,
		StoreCongratzPopup,
		PrivacyPolicy,
		RateUsPanel,
		DailyBonusPopup,
		WatchVideoPopUp
	}

	/// <summary>
	/// One prefab per GameState, in the enum's order.
	/// </summary>
	public GameObject[] panelPrefabs;

	public Stack<GameState> navigationStack = new Stack<GameState>();

	private Stack<GameObject> panels = new Stack<GameObject>();

	private void Start()
	{
		PushPanel(GameState.MainMenu);
	}

	public void PushPanel(GameState state)
	{
		GameObject panel = Instantiate(panelPrefabs[(int)state]);
		panel.transform.SetParent(transform, false);
		navigationStack.Push(state);
		panels.Push(panel);
	}

	public void PopMenu()
	{
		navigationStack.Pop();
		Destroy(panels.Pop());
	}

	/// <summary>
	/// Pops down to the state and shows it anew, so that its Start runs again.
	/// </summary>
	public void PopMenuToState(GameState state)
	{
		while (navigationStack.Count > 0 && navigationStack.Peek() != state)
		{
			PopMenu();
		}
		if (navigationStack.Count > 0)
		{
			PopMenu();
		}
		PushPanel(state);
	}

	public GameState NavigationStackPeek()
	{
		return navigationStack.Peek();
	}

	public GameObject TopPanel()
	{
		return panels.Peek();
	}
}
