/// <summary>
/// Values one scene hands on to the next.
/// </summary>
public class StaticVariables {
	public static int _levelSelected;
	public static string _loadScene;
	public static int kk_theme;
	public static int _selectedCamAngle;
}
