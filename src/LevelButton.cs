using UnityEngine;

public class LevelButton : MonoBehaviour {

	/// <summary>
	/// The buttons are named by their level, "0" to "199"; levels above UnlockedLevel do nothing.
	/// </summary>
	void OnMouseDown () {
		int level = int.Parse(gameObject.name);
		if (level <= PlayerPrefs.GetInt("UnlockedLevel")) {
			PlayerPrefs.SetInt("SelectedLevel", level);
			DeleteAllGameObjects.Del ();
			PlayerPrefs.SetString("Scene","Game");
			Application.LoadLevel("Loading");
		}
	}
}
