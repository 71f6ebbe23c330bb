using System.Collections.Generic;

/// <summary>
/// The game's items. Keys are the names of the grid buttons and of the textures the items are
/// loaded by, in grid order.
/// </summary>
public static class DataProvider
{
	/// <summary>
	/// "0" and "2" are cats, "1" and "3" dogs; "1" and "2" start locked.
	/// </summary>
	public static Dictionary<string, BaseItem> GetCharactersDictionary()
	{
		return new Dictionary<string, BaseItem>
		{
			{ "0", new BaseItem("Cat", false) },
			{ "1", new BaseItem("Dog", true) },
			{ "2", new BaseItem("Cat", true) },
			{ "3", new BaseItem("Dog", false) }
		};
	}

	public static Dictionary<string, BaseItem> GetGlassesDictionary()
	{
		return GetItems("Glasses");
	}

	public static Dictionary<string, BaseItem> GetHatsDictionary()
	{
		return GetItems("Hat");
	}

	/// <summary>
	/// "Bow6" is the bow that takes the cat's second bow slot.
	/// </summary>
	public static Dictionary<string, BaseItem> GetBowsDictionary()
	{
		Dictionary<string, BaseItem> bows = GetItems("Bow");
		bows.Add("Bow6", new BaseItem("Bow", false));
		return bows;
	}

	public static Dictionary<string, BaseItem> GetAddOnsDictionary()
	{
		return GetItems("Hairs");
	}

	/// <summary>
	/// Items "0" to "7", the names adjustBowPosition places; "6" and "7" start locked.
	/// </summary>
	private static Dictionary<string, BaseItem> GetItems(string itemName)
	{
		Dictionary<string, BaseItem> items = new Dictionary<string, BaseItem>();
		for (int i = 0; i < 8; i++)
		{
			items.Add(i.ToString(), new BaseItem(itemName, i >= 6));
		}
		return items;
	}
}
