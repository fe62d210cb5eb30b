/*
 * Acts as a trigger relay for the shark: entering a visible SmallFish reports it to GameManagerUW
 * with 30f and to _sharkCall.KillFishEffect, and leaving one calls _sharkCall.StopKillFish two
 * seconds later.
 */
using UnityEngine;

public class EatFishEffect : MonoBehaviour {

	public SharkController _sharkCall;
	
	GameObject _fishEat;
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider _eatFish)
	{
		if(_eatFish.gameObject.tag == "SmallFish")
		{
			// A fish whose renderer is disabled is skipped, so a hidden fish is not eaten again.
			if(_eatFish.gameObject.GetComponent<SkinnedMeshRenderer>().enabled == true)
			{
				GameManagerUW._gameMgrUW.FishEaten(30f);
				_sharkCall.KillFishEffect(_eatFish.gameObject);
			}
		}
	}
	
	void OnTriggerExit(Collider _eatFish)
	{
		if(_eatFish.gameObject.tag == "SmallFish")
		{
			_fishEat = _eatFish.gameObject;
			Invoke("Bleeding",2.0f);
		}
	}
	
	void Bleeding()
	{
		_sharkCall.StopKillFish();
	}
	
	void EatingFish()
	{
		
	}
}
