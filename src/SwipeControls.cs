using UnityEngine;

public enum SwipeDirection {
	None,Left,Right
}

public class SwipeControls : MonoBehaviour {

	Vector3 touchStart;
	SwipeDirection swipeDirection;

	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			touchStart = Input.mousePosition;
		}
		// A touch lifted after moving sideways more than a tenth of the screen width is a swipe.
		if (Input.GetMouseButtonUp (0)) {
			float moved = Input.mousePosition.x - touchStart.x;
			if (moved > Screen.width / 10f) {
				swipeDirection = SwipeDirection.Right;
			} else if (moved < -Screen.width / 10f) {
				swipeDirection = SwipeDirection.Left;
			}
		}
	}

	/// <summary>
	/// Gives each swipe once, then None until the next one.
	/// </summary>
	public SwipeDirection getSwipeDirection(){
		SwipeDirection direction = swipeDirection;
		swipeDirection = SwipeDirection.None;
		return direction;
	}
}
