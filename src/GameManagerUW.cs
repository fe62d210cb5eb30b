using UnityEngine;

/// <summary>
/// The underwater level: keeps its score.
/// </summary>
public class GameManagerUW : MonoBehaviour {

	public static GameManagerUW _gameMgrUW;
	public float _score;

	void Awake()
	{
		_gameMgrUW = this;
	}

	public void FishEaten(float amount)
	{
		_score += amount;
	}
}
