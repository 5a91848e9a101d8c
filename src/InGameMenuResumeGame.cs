/*
 * While the game is paused, a click resumes gameplay and shifts Slot.slotPrevTime by the time
 * spent paused.
 */
using UnityEngine;

public class InGameMenuResumeGame : MonoBehaviour {

	void OnMouseDown () {
		if (GameLoop.gameState == "GAMEPAUSED"){
		Slot.slotPrevTime = Time.timeSinceLevelLoad - Slot.slotPrevTime;
		GameLoop.gameState = "GAMEPLAY";
		}
	}
}
