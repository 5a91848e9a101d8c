/*
 * During gameplay, a click steps MainObjectArrow.horRot up by one through 0 to 3 and wraps 3 back
 * to 0; any other value is left unchanged.
 */
using UnityEngine;

public class LeftArrow : MonoBehaviour {

void OnMouseDown () {
		if (GameLoop.gameState == "GAMEPLAY") {
			switch (MainObjectArrow.horRot) {
			case 0:
				MainObjectArrow.horRot = 1;
				break;
			case 1:
				MainObjectArrow.horRot = 2;
				break;
			case 2:
				MainObjectArrow.horRot = 3;
				break;
			case 3:
				MainObjectArrow.horRot = 0;
				break;
			}		
		}		
	}
}
