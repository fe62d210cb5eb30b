/*
 * Destroys its own object when it touches a collider tagged Zombie.
 */
using UnityEngine;

public class destroyCoinMagnet : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Zombie") 
		{
			print ("........................");
		Destroy (gameObject);
		}
	}
}
