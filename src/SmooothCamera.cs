using UnityEngine;

/// <summary>
/// The runner's camera: keeps the distance run and adds picked coins to the stored total.
/// </summary>
public class SmooothCamera : MonoBehaviour {

	public static SmooothCamera mee;
	public static float playerDistance;

	void Awake()
	{
		mee = this;
	}

	public void increasingCoins()
	{
		PlayerPrefs.SetInt("FinalScore", PlayerPrefs.GetInt("FinalScore") + 1);
	}
}
