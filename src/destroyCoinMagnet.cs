using UnityEngine;

public class destroyCoinMagnet : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
	/// <summary>
	/// Flying copy removes itself once it touches the runner tagged Zombie.
	/// </summary>
	void OnTriggerEnter(Collider collT)
	{
		if (collT.gameObject.tag == "Zombie") 
		{
			print ("........................");
		Destroy (gameObject);
		}
	}
}
