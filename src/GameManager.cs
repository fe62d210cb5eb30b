using UnityEngine;

/// <summary>
/// The truck level: counts the pedestrians struck.
/// </summary>
public class GameManager : MonoBehaviour {
	public static int TargetsFinished;
}
