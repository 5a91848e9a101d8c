/*
 * A click clears all game objects and loads the main menu through the Loading scene.
 */
using UnityEngine;

public class LastLevelQuit : MonoBehaviour {

	void OnMouseDown () {
		DeleteAllGameObjects.Del ();
		PlayerPrefs.SetString("Scene","MainMenu");
		Application.LoadLevel("Loading");
	}
}
