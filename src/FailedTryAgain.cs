/*
 * A click sets the in-game menu to MAIN and resumes GAMEPLAY.
 */
using UnityEngine;

public class FailedTryAgain  : MonoBehaviour {
	void OnMouseDown() {
		GameLoop.inGameMenuState = "MAIN";
		GameLoop.gameState = "GAMEPLAY";
	}
}
