using UnityEngine;

public class fail : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{
	
	}
	
	// Update is called once per frame
	void Update()
	{
	}
	void OnCollisionEnter(Collision collision)
	{
		Debug.Log("Enter...");
		// Hides the object hit, not this one, when its tag is "fail".
		if (collision.gameObject.tag == "fail")
		{
			Debug.Log("Sucsess...");
			collision.gameObject.SetActive(false);
		}
	}
}
