/*
 * Plays the button clip or the character-purchase clip once at this object's position. Awake
 * stores the last instance to wake in the static mee.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	public static SoundManager mee;
	public AudioClip buttonClip;
	public AudioClip buyCharClip;

	void Awake()
	{
		mee = this;
	}

	public void playButtonSound()
	{
		AudioSource.PlayClipAtPoint(buttonClip, transform.position);
	}

	public void buyCharSound()
	{
		AudioSource.PlayClipAtPoint(buyCharClip, transform.position);
	}
}
