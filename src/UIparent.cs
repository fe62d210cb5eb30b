using UnityEngine;

/// <summary>
/// A GUI group that slides in from off screen to where the scene placed it.
/// </summary>
public class UIparent : MonoBehaviour {

	public void MoveInGUI()
	{
		iTween.MoveFrom(gameObject, iTween.Hash("x", -1500, "delay", 0, "easetype", iTween.EaseType.easeInCubic, "islocal", true));
	}
}
