using UnityEngine;

public class DifficultyButton : MonoBehaviour {

	/// <summary>
	/// The buttons are named Easy, Normal and Hard; the name is saved as the difficulty.
	/// </summary>
	void OnMouseDown () {
		PlayerPrefs.SetString("Difficulty", gameObject.name);
		DeleteAllGameObjects.Del ();
		PlayerPrefs.SetString("Scene","Help");
		Application.LoadLevel("Loading");
	}
}
