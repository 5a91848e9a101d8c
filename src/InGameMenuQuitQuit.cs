/*
 * A click works in any game state: it resets the menu to MAIN and the game to GAMEPLAY, flips
 * Slot.slotPrevTime, clears all game objects, and loads the main menu through the Loading scene.
 */
using UnityEngine;

public class InGameMenuQuitQuit : MonoBehaviour {

	void OnMouseDown () {
		GameLoop.inGameMenuState = "MAIN";
		GameLoop.gameState = "GAMEPLAY";
		Slot.slotPrevTime = Time.timeSinceLevelLoad - Slot.slotPrevTime;
		DeleteAllGameObjects.Del ();
		PlayerPrefs.SetString("Scene","MainMenu");
		Application.LoadLevel("Loading");
	}
}
