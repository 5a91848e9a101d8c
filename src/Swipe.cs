/*
 * Turns single-finger swipes into rotation steps for MainObjectArrow during GAMEPLAY. The start
 * point is taken when the touch begins and the end point on each move. On release, the shift is
 * checked against 30 pixels sideways and 60 vertically. Then both points and the shared isSwipe
 * flag are cleared.
 */
using UnityEngine;

public class Swipe : MonoBehaviour {
	public static bool isSwipe;

Vector2 startPos;
Vector2 endPos;
int minPix = 30;

	void Update () {
		if ( Input.touchCount > 0 && Input.touchCount < 2 ) {
			Touch touch = Input.GetTouch(0);
			if ( touch.phase == TouchPhase.Began ) startPos = touch.position;
			if ( touch.phase == TouchPhase.Moved ){
			isSwipe = true;
			endPos = touch.position;
			}
	
			if ( touch.phase == TouchPhase.Ended ){
				if ( GameLoop.gameState == "GAMEPLAY" && isSwipe ) {
				// A rightward drag of over 30 px steps horRot 0→3→2→1→0, and -1 stays put. A
				// diagonal drag can change both axes.
				if ( ( endPos.x - startPos.x) > minPix ){
					switch ( MainObjectArrow.horRot ){
					case -1 : break;
					case 0 :  MainObjectArrow.horRot = 3; break;
					case 3 :  MainObjectArrow.horRot = 2; break;
					case 2 :  MainObjectArrow.horRot = 1; break;
					case 1 :  MainObjectArrow.horRot = 0; break;
					}
				}
				
				if ( ( endPos.x - startPos.x) < -minPix ){
					switch ( MainObjectArrow.horRot ){
					case -1 : break;
					case 0 :  MainObjectArrow.horRot = 1; break;
					case 1 :  MainObjectArrow.horRot = 2; break;
					case 2 :  MainObjectArrow.horRot = 3; break;
					case 3 :  MainObjectArrow.horRot = 0; break;
					}
				}
				
				
				// An upward drag of over 60 px turns 0 into 1, a downward one turns 0 into 2, and
				// either returns 1 or 2 to 0.
				if ( ( endPos.y - startPos.y) > minPix *2){
					switch ( MainObjectArrow.vertRot ){
					case -1 : break;
					case 0 :  MainObjectArrow.vertRot = 1; break;
					case 1 :  MainObjectArrow.vertRot = 0; break;
					case 2 :  MainObjectArrow.vertRot = 0; break;
					}
				}
				
				if ( ( endPos.y - startPos.y) < -minPix*2){
					switch ( MainObjectArrow.vertRot ){
					case -1 : break;
					case 0 :  MainObjectArrow.vertRot = 2; break;
					case 1 :  MainObjectArrow.vertRot = 0; break;
					case 2 :  MainObjectArrow.vertRot = 0;  break;
					}
				}
				}
				startPos = new Vector2(0,0);
				endPos = new Vector2(0,0);
				isSwipe = false;
			}
			
		}
	}
}
