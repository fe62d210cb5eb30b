using UnityEngine;

/// <summary>
/// Holds the character screen's swipe control.
/// </summary>
public class Example3DObjectCharacter : MonoBehaviour {

	public static Example3DObjectCharacter mee;
	public SwipeControl swipeCtrl;

	void Awake()
	{
		mee = this;
	}
}
