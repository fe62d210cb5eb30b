// Stand-in of the swipe control library (the swipeCtrl of Example3DObjectCharacter), written from
// its callers in this project: a press and release dragged at least 50 px sideways steps
// currentValue by one, a drag to the left to the next character (up to 9), to the right to the
// one before (down to 0), while input is allowed.
using UnityEngine;

public class SwipeControl : MonoBehaviour
{
	public int currentValue;
	public bool allowInput = true;
	float pressedAt;

	void Update()
	{
		if (!allowInput)
			return;
		if (Input.GetMouseButtonDown(0))
			pressedAt = Input.mousePosition.x;
		if (!Input.GetMouseButtonUp(0))
			return;
		float drag = Input.mousePosition.x - pressedAt;
		if (drag <= -50 && currentValue < 9)
			currentValue++;
		else if (drag >= 50 && currentValue > 0)
			currentValue--;
	}
}
