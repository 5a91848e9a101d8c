/*
 * A click returns the in-game menu to its main page, with no game-state check.
 */
using UnityEngine;

public class inGameMenuOptionsBack : MonoBehaviour {

	void OnMouseUp () {
		GameLoop.inGameMenuState = "MAIN";
	}
}
