/*
 * Shows the direction of a finished swipe in a UI text, reading the first touch only. It compares
 * the release point with the press point against separate vertical and horizontal thresholds.
 */
using UnityEngine;
using UnityEngine.UI;

public class swipecontrol : MonoBehaviour {
	public float minSwipeDistY;
	public float minSwipeDistX;
	
	public Text t;
	
	private Vector2 startPos;
	void Update() {
		if (Input.touchCount > 0) {
			Touch touch = Input.touches [0];
			switch (touch.phase) {
			case TouchPhase.Began:
				startPos = touch.position;
				break;
			case TouchPhase.Ended:
				
				// This is the magnitude of a y-only vector, which equals the absolute vertical
				// distance.
				float swipeDistVertical = (new Vector3 (0, touch.position.y, 0) - new Vector3 (0, startPos.y, 0)).magnitude;
				if (swipeDistVertical > minSwipeDistY) {
					float swipeValue = Mathf.Sign (touch.position.y - startPos.y);
					if (swipeValue > 0) 
					{
						// up
						t.text ="up";
						
					} else if (swipeValue < 0)

					{
						
						
						
						//down
						
						t.text ="down";
					}
				}
				
				// The horizontal test runs after the vertical one, so a diagonal swipe that passes
				// both thresholds shows the horizontal word. With both thresholds at 50, a swipe
				// of dx 80 and dy 60 writes up, then right.
				float swipeDistHorizontal = (new Vector3 (touch.position.x, 0, 0) - new Vector3 (startPos.x, 0, 0)).magnitude;

				if (swipeDistHorizontal > minSwipeDistX) {
					float swipeValue = Mathf.Sign (touch.position.x - startPos.x);



					if (swipeValue > 0) 

					{

						//right

						t.text ="right";

					} else if (swipeValue < 0)

					{

						 // left


						

						t.text ="left";

					}

				}
				
				break;
				
				
				
			}

		}
				
			
			
		
	
}
}
