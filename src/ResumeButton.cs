/*
 * When the main menu is idle, a click opens level select through the Loading scene, but only if
 * the saved difficulty's level-0 value is nonzero.
 */
using UnityEngine;

public class ResumeButton : MonoBehaviour
{
	private void OnMouseDown()
	{
		if (MenuLoop.mainMenuState == "IDLE")
		{
			string difficulty = PlayerPrefs.GetString("Difficulty");
			// A difficulty other than Easy, Normal or Hard leaves the click with no effect.
			if (difficulty != null)
			{
				if (!(difficulty == "Easy"))
				{
					if (!(difficulty == "Normal"))
					{
						if (difficulty == "Hard")
						{
							if (PlayerPrefs.GetInt("LevelHSHard0") != 0)
							{
								// All objects are cleared and the target scene name is saved
								// before the Loading scene is opened.
								DeleteAllGameObjects.Del();
								PlayerPrefs.SetString("Scene", "LevelSelect");
								Application.LoadLevel("Loading");
							}
						}
					}
					else if (PlayerPrefs.GetInt("LevelHSNormal0") != 0)
					{
						DeleteAllGameObjects.Del();
						PlayerPrefs.SetString("Scene", "LevelSelect");
						Application.LoadLevel("Loading");
					}
				}
				else if (PlayerPrefs.GetInt("LevelHSEasy0") != 0)
				{
					DeleteAllGameObjects.Del();
					PlayerPrefs.SetString("Scene", "LevelSelect");
					Application.LoadLevel("Loading");
				}
			}
		}
	}
}
