/*
 * Moves a school of child fish. The parent tweens back and forth between _iniPosi and _endPosi,
 * each leg's OnComplete starting the other, with every child turned to face the heading. When a
 * Player-tagged collider enters, the loop stops and each fish darts off by a random offset. Update
 * counts fish with disabled renderers; once all are hidden and the PlayerBody object is at least
 * 15 units away, they reappear and the loop restarts. CollectFishes must run before IniPosi, and
 * both rely on a fixed child order.
 */
using UnityEngine;
using System.Collections.Generic;

public class FishGroupMovement : MonoBehaviour {
	
	public Transform _iniPosi;
	public Transform _endPosi;
	public Transform _presentPosi;
	private Transform[] _children;
	public float _speed;
	public bool _sharkAttack;
	public bool _zDepth;
	private Vector2 _rdmPosi;
	public SkinnedMeshRenderer[] _visibleFish;
	/// <summary>
	/// Holds the children's local start positions, in the same order as _fishes and _visibleFish.
	/// </summary>
	public Vector3[] _iniPosiVector;
	private  List<GameObject> _fishes  = new List<GameObject>();
	
	public GameObject _playShark;
	
	void Awake()
	{
	}
	
	// Use this for initialization
	void Start () {
		_playShark = GameObject.FindGameObjectWithTag("PlayerBody");
		// Sized from the child count before CollectFishes fills it, so the two arrays line up by
		// child index.
		_visibleFish = new SkinnedMeshRenderer[transform.childCount];
		
		CollectFishes();
		IniPosi();
	}
	
	// Update is called once per frame
	void Update ()
	{
		CheckFishes();
	}
	
	/// <summary>
	/// With _zDepth false, only x and y are tweened and the group keeps its z. The "speed" key
	/// means units per second, so a 20-unit leg at speed 4 takes about 5 seconds.
	/// </summary>
	void IniPosi()
	{
		foreach (Transform child in transform)
		{
			iTween.LookTo(child.gameObject,iTween.Hash("looktarget",_endPosi.position,
		                                           "time",1.5,
		                                           "easetype",iTween.EaseType.easeInOutSine));
		}
		
		if(_zDepth == false)
		{iTween.MoveTo(gameObject,iTween.Hash("name","IniPosi",
		                                  "x",_endPosi.position.x,
		                                  "y",_endPosi.position.y,
		                                  "speed",_speed,
		                                  "delay",0,
		                                  "easetype",iTween.EaseType.easeInOutSine,
		                                  "OnComplete","EndPosi",
		                                  "OnCompleteTarget",gameObject));}
		
		else
		{iTween.MoveTo(gameObject,iTween.Hash("name","IniPosi",
		                                  "x",_endPosi.position.x,
		                                  "y",_endPosi.position.y,
		                                  "z",_endPosi.position.z,
		                                  "speed",_speed,
		                                  "delay",0,
		                                  "easetype",iTween.EaseType.easeInOutSine,
		                                  "OnComplete","EndPosi",
		                                  "OnCompleteTarget",gameObject));}
	}
	
	/// <summary>
	/// Heads back to _iniPosi; this and IniPosi call each other until iTween.Stop in OnTriggerEnter
	/// breaks the chain.
	/// </summary>
	void EndPosi()
	{
		foreach (Transform child in transform)
		{
			iTween.LookTo(child.gameObject,iTween.Hash("looktarget",_iniPosi.position,
		                                           "time",1.5,
		                                           "easetype",iTween.EaseType.easeInOutSine));

		}
		
		if(_zDepth == false)
		{iTween.MoveTo(gameObject,iTween.Hash("name","EndPosi",
		                                      "x",_iniPosi.position.x,
		                                      "y",_iniPosi.position.y,
		                                      "speed",_speed,
		                                      "delay",0,
		                                      "easetype",iTween.EaseType.easeInOutSine,
		                                      "OnComplete","IniPosi",
		                                      "OnCompleteTarget",gameObject));}
		
		else
		{iTween.MoveTo(gameObject,iTween.Hash("name","EndPosi",
		                                      "x",_iniPosi.position.x,
		                                      "y",_iniPosi.position.y,
		                                      "z",_iniPosi.position.z,
		                                      "speed",_speed,
		                                      "delay",0,
		                                      "easetype",iTween.EaseType.easeInOutSine,
		                                      "OnComplete","IniPosi",
		                                      "OnCompleteTarget",gameObject));}
	}
	
	/// <summary>
	/// Each fish gets its own offset between -5 and 5 on two axes. With (3, -2), it turns toward
	/// its position plus (3, -2, 0) over half a second while MoveAdd shifts it 3 on local z and -2
	/// on local y.
	/// </summary>
	void RandomDirection()
	{
		_sharkAttack = true;
		
		foreach (Transform child in transform)
		{
			_rdmPosi = new Vector2(Random.Range(-5f,5f),Random.Range(-5f,5f));
			print("Random: " +_rdmPosi);
			Vector3 _dir;
			_dir = new Vector3(child.gameObject.transform.position.x + _rdmPosi.x,child.gameObject.transform.position.y + _rdmPosi.y,child.gameObject.transform.position.z);
			iTween.LookTo(child.gameObject,iTween.Hash("looktarget",_dir,
		                                           "time",0.5,
		                                           "easetype",iTween.EaseType.easeInOutSine));
			
			iTween.MoveAdd(child.gameObject,iTween.Hash("z",_rdmPosi.x,
			                                               "y",_rdmPosi.y,
			                                               "speed",_speed,
			                                               "delay",0,
			                                               "easetype",iTween.EaseType.easeInOutSine,
			                                               "islocal",true));
		}
		// Later legs of the loop run at speed 4 instead of the inspector value.
		_speed = 4;
		_sharkAttack = false;
	}
	
	void CollectFishes()
	{
		// A second call would append every child again; Start calls it once.
		foreach (Transform child in transform)
		{
			_fishes.Add(child.gameObject);
		}
		
		_iniPosiVector = new Vector3[_fishes.Count];
		
		for(int i = 0; i < _fishes.Count; i++)
		{
			_iniPosiVector[i] = new Vector3( _fishes[i].gameObject.transform.localPosition.x,
			                                _fishes[i].gameObject.transform.localPosition.y,
			                                _fishes[i].gameObject.transform.localPosition.z);
			
			// GetComponentInChildren also checks the child itself, so the renderer may sit on the
			// fish or below it.
			_visibleFish[i]= _fishes[i].gameObject.GetComponentInChildren<SkinnedMeshRenderer>();
		}
	}
	
	void CheckFishes()
	{		
		// With no children, hidden and the count are both 0, so BackInGame runs every frame.
		int hidden = 0;
		
		for (int i = 0; i < _fishes.Count; i++)
		{
			if(_visibleFish[i].enabled == false)
			{
				hidden++;
			}
		}
		
		// Runs every frame while all fish are hidden; the swim restarts once the shark is far
		// enough away.
		if(hidden == _fishes.Count)
		{
			BackInGame();
		}
		
	}
	
	/// <summary>
	/// Each call moves every child a single Lerp step, 2·deltaTime of the way, toward its saved
	/// local position, then schedules IniPosi in two seconds.
	/// </summary>
	void GatherBack()
	{
		int index = 0;
		
		foreach (Transform child in transform)
		{
			// index follows the same child order CollectFishes used to fill _iniPosiVector.
			child.transform.localPosition = Vector3.Lerp(child.transform.localPosition,new Vector3(_iniPosiVector[index].x,_iniPosiVector[index].y,_iniPosiVector[index].z),Time.deltaTime * 2.0f);
			index++;
		}
		
		Invoke("IniPosi",2);
	}
	
	void BackInGame()
	{
		// For example, a shark at (0,0,0) and a group at (9,12,0) gives 15, enough to respawn;
		// below 15 nothing happens and the next frame checks again.
		float dist = (_playShark.transform.position - gameObject.transform.position).magnitude;
		
		if(dist >= 15)
		{
			for (int i = 0; i < _fishes.Count; i++)
			{
				_visibleFish[i].enabled = true;
			}
			
			IniPosi();
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player" && _sharkAttack == false)
		{
			// Stops the group's move so its OnComplete never fires; the loop resumes only when
			// IniPosi is called again.
			iTween.Stop(gameObject);
			RandomDirection();
		}
	}

}
