/*
 * Clears the scene, stores MainMenu under the Scene key, then loads Loading.
 */
using UnityEngine;

public class FailedQuit : MonoBehaviour {
void OnMouseDown() {
  		DeleteAllGameObjects.Del();
  		PlayerPrefs.SetString("Scene", "MainMenu");
		Application.LoadLevel("Loading"); 
		}

}
