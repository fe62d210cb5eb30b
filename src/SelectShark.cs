using UnityEngine;

/// <summary>
/// The Sharkselection screen: pages the row of five sharks and opens the level choice for a shark
/// that is free or bought.
/// </summary>
public class SelectShark : MonoBehaviour {

	public static SelectShark obj;
	public GameObject sharks;
	private int place;

	void Start()
	{
		obj = this;
	}

	public void rightMove()
	{
		if(place < 4)
			Move(1);
	}

	public void leftMove()
	{
		if(place > 0)
			Move(-1);
	}

	void Move(int by)
	{
		place += by;
		iTween.MoveTo(sharks, iTween.Hash("x", -20 * place, "time", 0.5f, "easeType", iTween.EaseType.easeOutExpo));
	}

	/// <summary>
	/// "sharkN": shark1 is free; sharks 2 to 5 open once SharkGameEnum._sharkBought[N-2] is 1.
	/// </summary>
	public void checkshark(string shark)
	{
		int n = int.Parse(shark.Substring(5));
		if(n == 1 || PlayerPrefs.GetInt(SharkGameEnum._sharkBought[n - 2]) == 1)
		{
			PlayerPrefs.SetInt("SelectedShark", n);
			Application.LoadLevel("LevelSelectionMain");
		}
	}

	/// <summary>
	/// The Store scene holds the unlock-sharks purchase.
	/// </summary>
	public void buysharks(string shark)
	{
		Application.LoadLevel("Store");
	}
}
