/*
 * While the game is paused, a click switches the in-game menu to its quit page.
 */
using UnityEngine;

public class InGameMenuQuit : MonoBehaviour {

	void OnMouseDown () {
		if (GameLoop.gameState == "GAMEPAUSED"){
			GameLoop.inGameMenuState = "QUIT";
		}
	}
}
