/// <summary>
/// Something the player can use once it is unlocked: a pet or a dress-up item.
/// </summary>
public class BaseItem
{
	public string itemName;

	public bool isLocked;

	public BaseItem(string itemName, bool isLocked)
	{
		this.itemName = itemName;
		this.isLocked = isLocked;
	}
}
