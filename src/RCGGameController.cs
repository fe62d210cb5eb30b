using UnityEngine;

public class RCGGameController : MonoBehaviour {

	/// <summary>
	/// The stored coins ("FinalScore") as text.
	/// </summary>
	public static string coinsPlayerPrefs
	{
		get { return PlayerPrefs.GetInt("FinalScore").ToString(); }
	}
}
