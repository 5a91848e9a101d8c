/*
 * While the game is paused, a click returns the in-game menu to its main page.
 */
using UnityEngine;

public class InGameMenuQuitCancel : MonoBehaviour {

	void OnMouseDown () {
		if (GameLoop.gameState == "GAMEPAUSED"){
			GameLoop.inGameMenuState = "MAIN";
		}
	}
}
