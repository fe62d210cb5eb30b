/*
 * Switches sound by setting AudioListener.volume to 1 or 0 and showing the matching on or off
 * object.
 */
using UnityEngine;

public class soundon_off : MonoBehaviour {
	public GameObject sound_on;
	public GameObject sound_off;
	private bool isMuted;
	// Use this for initialization
	void Start () {
		isMuted = false;
	}
	/// <summary>
	/// Sets full volume and shows sound_on; AudioUnMute does the reverse.
	/// </summary>
	public void AudioMute()
	{
		sound_on.SetActive (true);
		sound_off.SetActive (false);
		AudioListener.volume = 1f;
		isMuted = false;
		Debug.Log ("muted..");
	}
	
	public void AudioUnMute()
	{
		AudioListener.volume = 0f;
		sound_on.SetActive (false);
		sound_off.SetActive (true);
		isMuted = true;
		Debug.Log ("unmuted..");
	}
}
