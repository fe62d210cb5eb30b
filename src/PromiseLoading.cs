/*
 * Animates a loading screen. One object fades out and then switches the camera background to white
 * and the text to black, while a logo fades in and the text cycles its dots. This object also
 * spins 3 degrees about -z each frame.
 */
using UnityEngine;

public class PromiseLoading : MonoBehaviour
{
	public GameObject timuzlogo;
	public GameObject plystore;
	public TextMesh loadingTxt;
	public Camera thisCam;

	void Awake(){

		loadingTxt.text = "Loading.";
		iTween.FadeTo(plystore,iTween.Hash("a",0,"time",0.2,"delay",0,"oncomplete","changeCamColor","oncompletetarget",gameObject));
		iTween.FadeFrom(timuzlogo,iTween.Hash("a",0,"time",2,"delay",0.2 ));
		InvokeRepeating ("loadingprogress", 1f, 0.5f);
	}


	void changeCamColor(){

		thisCam.backgroundColor = Color.white;
		loadingTxt.color = Color.black;
	}


	void Update(){
		
		transform.Rotate (Vector3.back * 3f);
	}

	/// <summary>
	/// Starting from "Loading." (8 characters), the text grows to 9, then 10, then 11 characters,
	/// and 11 resets it. So one to three dots cycle every 0.5 s.
	/// </summary>
	void loadingprogress(){
		loadingTxt.text = loadingTxt.text + ".";
		if (loadingTxt.text.Length > 10) {
			loadingTxt.text = "Loading.";
		}
	}

}
