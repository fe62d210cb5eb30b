/// <summary>
/// PlayerPrefs key names of the runner: the unlock flag of each character and the best distance.
/// </summary>
public class GameEnums {
	public static string player1 = "player1";
	public static string player2 = "player2";
	public static string player3 = "player3";
	public static string player4 = "player4";
	public static string player5 = "player5";
	public static string player6 = "player6";
	public static string player7 = "player7";
	public static string player8 = "player8";
	public static string player9 = "player9";
	public static string player10 = "player10";
	public static string bestDistanceNSR = "bestDistanceNSR";
}
