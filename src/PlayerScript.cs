using UnityEngine;

/// <summary>
/// The runner; while the magnet is on, near coins fly to it.
/// </summary>
public class PlayerScript : MonoBehaviour {
	public static bool magnetEnabled;
}
