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
	void OnCollisionEnter(Collision abcd)
	{
		Debug.Log("Enter...");
		// Hides the object hit, not this one, when its tag is "fail".
		if (abcd.gameObject.tag == "fail")
		{
			Debug.Log("Sucsess...");
			abcd.gameObject.SetActive(false);
		}
	}
}
