/*
 * While the game is paused, a click switches the in-game menu to its options page.
 */
using UnityEngine;

public class InGameMenuOptions : MonoBehaviour {

	void OnMouseDown () {
		if (GameLoop.gameState == "GAMEPAUSED"){
			GameLoop.inGameMenuState = "OPTIONS";
		}
	}
}
