/*
 * Spins a coin and collects it in one of two ways: by touching the object tagged Zombie, or, while
 * the player's magnet is on, by flying a loaded copy toward that object. Both paths hide the coin,
 * add a coin effect and count, and reactivate it two seconds later.
 */
using UnityEngine;

public class coinScript : MonoBehaviour {

	int spinSpeed;

	float range;

	GameObject clone;

	bool copySent;
	Transform player;

	void Start()
	{
		copySent = false;

		player = GameObject.FindGameObjectWithTag ("Zombie").transform;
	
		// Integer Random.Range excludes the upper bound, so the spin is 3 to 5 degrees per frame.
		spinSpeed = Random.Range (3, 6);

	}
	void Update () {

		transform.Rotate (0, spinSpeed, 0);	

		if (player) {
			range = Vector3.Distance(player.position, transform.position);
			// Within 15 units while magnet is on; copySent stops a second flying copy.
			if (PlayerScript.magnetEnabled && range < 15  && copySent == false) {

				clone = Instantiate (Resources.Load ("CoinMagnet")) as GameObject;
				clone.transform.position = transform.position;
				clone.transform.rotation = transform.rotation;
				clone.SetActive(true);
				copySent = true;

				iTween.MoveTo (clone.gameObject, iTween.Hash ("x", player.position.x, "y", player.position.y+2, "z", player.position.z, "time", 1.8, "easetype", "easeOutQuint"));
				// The flying copy is destroyed after 0.25 seconds, long before its 1.8 second
				// tween finishes.
				Invoke("removeTheCoin",0.25f);
				gameObject.SetActive(false);
				Invoke ("makeCoinTrue", 2);

				Invoke ("addingCoinTexture", 0.25f);

			}
		}
	}

	void removeTheCoin()
	{
		Destroy (clone);
	}


	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Zombie") {

			gameObject.SetActive (false);
			Invoke ("makeCoinTrue", 2);

			Invoke ("addingCoinTexture", 0);

			coinSoundScript.mee.coinSound ();
		}
	}

	void addingCoinTexture()
	{
		Instantiate (Resources.Load ("coinTextu"));
	
		SmooothCamera.mee.increasingCoins ();
	}
	
	void makeCoinTrue()
	{
		gameObject.SetActive (true);
		copySent = false;
	}
}
