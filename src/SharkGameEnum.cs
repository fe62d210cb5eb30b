/// <summary>
/// PlayerPrefs key names of the shark game. _sharkBought holds sharks 2 to 5.
/// </summary>
public class SharkGameEnum {
	public static string _islandUnlocked = "IslandUnlocked";
	public static string[] _sharkBought = { "Shark2Bought", "Shark3Bought", "Shark4Bought", "Shark5Bought" };
}
