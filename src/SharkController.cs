using UnityEngine;

/// <summary>
/// The player's shark: hides an eaten fish and plays the blood.
/// </summary>
public class SharkController : MonoBehaviour {

	public ParticleSystem _blood;

	/// <summary>
	/// A hidden fish counts as eaten (see EatFishEffect and FishGroupMovement).
	/// </summary>
	public void KillFishEffect(GameObject fish)
	{
		fish.GetComponentInChildren<SkinnedMeshRenderer>().enabled = false;
		_blood.Play();
	}

	public void StopKillFish()
	{
		_blood.Stop();
	}
}
