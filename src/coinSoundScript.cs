/*
 * Plays coinClip once at this object's position. Awake keeps the instance in mee.
 */
using UnityEngine;

public class coinSoundScript : MonoBehaviour {

	public static coinSoundScript mee;
	public AudioClip coinClip;

	void Awake()
	{
		mee = this;
	}

	public void coinSound()
	{
		AudioSource.PlayClipAtPoint(coinClip, transform.position);
	}
}
