/*
 * Moves a row of objects named Trucks left or right in 20-unit steps when an arrow object is
 * clicked, and pops in the item that comes into view. The click handler tells the two arrows apart
 * by the clicked object's name. It reads the row's current x to pick the next stop, so that
 * position is the only state kept between clicks. The scene must contain the row under that exact
 * name.
 */
using UnityEngine;

public class Arrows : MonoBehaviour {

	/// <summary>
	/// T1 to T6 are the items for stops x = 0, -20, -40, -60, -80 and -100 in that order; each one
	/// grows from zero scale when the row arrives at its stop.
	/// </summary>
	public GameObject T1;
	public GameObject T2;
	public GameObject T3;
	public GameObject T4;
	public GameObject T5;
	public GameObject T6;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseDown () {
		if(this.gameObject.name == "ArrowRight" ){
			GameObject trucks = GameObject.Find("Trucks");
			// Exact float comparisons mean a click acts only while the row rests on a stop; during
			// the 0.5 s slide x lies between stops and the click does nothing. Example: at x = -40
			// the right arrow sends the row to -60 and grows T4; at -100 it does nothing.
			if(trucks.transform.position.x == 0)
			{
				iTween.MoveTo(trucks,iTween.Hash("x", -20, "time", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom(T2, iTween.Hash("x",0f,"y",0f,"z",0f, "delay",0.2f,"time",1f ,"easetype", iTween.EaseType.easeOutExpo ));
			}
			if(trucks.transform.position.x == -20){
				iTween.MoveTo(trucks,iTween.Hash("x", -40, "time", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom(T3, iTween.Hash("x",0f,"y",0f,"z",0f, "delay",0.2f,"time",1f ,"easetype", iTween.EaseType.easeOutExpo ));
			}
			if(trucks.transform.position.x == -40){
				iTween.MoveTo(trucks, iTween.Hash("x", -60, "time", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom(T4, iTween.Hash("x",0f,"y",0f,"z",0f, "delay",0.2f,"time",1f ,"easetype", iTween.EaseType.easeOutExpo ));
			}
			if(trucks.transform.position.x == -60){
				iTween.MoveTo(trucks, iTween.Hash("x", -80, "time", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom(T5, iTween.Hash("x",0f,"y",0f,"z",0f, "delay",0.2f,"time",1f ,"easetype", iTween.EaseType.easeOutExpo ));
			}
			if(trucks.transform.position.x == -80){
				iTween.MoveTo(trucks, iTween.Hash("x", -100, "time", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
				iTween.ScaleFrom(T6, iTween.Hash("x",0f,"y",0f,"z",0f, "delay",0.2f,"time",1f ,"easetype", iTween.EaseType.easeOutExpo ));
			}
		}
		
		//ArrowLeft Functions
		if(this.gameObject.name == "ArrowLeft" ){
			GameObject trucks = GameObject.Find("Trucks");
			// The left arrow mirrors this: from -20 to -100 the row steps back 20 and the item of
			// the stop it returns to grows in, while at x = 0 nothing happens.
			if(trucks.transform.position.x == -20)
			{
				iTween.ScaleFrom(T1, iTween.Hash("x",0f,"y",0f,"z",0f, "delay",0.2f,"time",1f ,"easetype", iTween.EaseType.easeOutExpo ));
				iTween.MoveTo(trucks,iTween.Hash("x", 0, "time", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
			}
			if(trucks.transform.position.x == -40){
				iTween.ScaleFrom(T2, iTween.Hash("x",0f,"y",0f,"z",0f, "delay",0.2f,"time",1f ,"easetype", iTween.EaseType.easeOutExpo ));
				iTween.MoveTo(trucks,iTween.Hash("x", -20, "time", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
			}
			if(trucks.transform.position.x == -60){
				iTween.ScaleFrom(T3, iTween.Hash("x",0f,"y",0f,"z",0f, "delay",0.2f,"time",1f ,"easetype", iTween.EaseType.easeOutExpo ));
				iTween.MoveTo(trucks, iTween.Hash("x", -40, "time", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
			}
			if(trucks.transform.position.x == -80){
				iTween.ScaleFrom(T4, iTween.Hash("x",0f,"y",0f,"z",0f, "delay",0.2f,"time",1f ,"easetype", iTween.EaseType.easeOutExpo ));
				iTween.MoveTo(trucks, iTween.Hash("x", -60, "time", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
			}
			if(trucks.transform.position.x == -100){
				iTween.ScaleFrom(T5, iTween.Hash("x",0f,"y",0f,"z",0f, "delay",0.2f,"time",1f ,"easetype", iTween.EaseType.easeOutExpo ));
				iTween.MoveTo(trucks, iTween.Hash("x", -80, "time", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
}
