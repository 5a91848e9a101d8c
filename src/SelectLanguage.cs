/*
 * Drives the language selection screen. SelectLanguage writes default preferences on first launch
 * and starts music when it is enabled. OnClick, attached to flag objects, maps the clicked
 * object's name to a language index, saves it under Language and loads MainMenu through the
 * Loading scene. The indices follow the order HelpLoop uses for its text array.
 */
using UnityEngine;
using System.Collections.Generic;

public class OnClick : MonoBehaviour
{
    /// <summary>
    /// Keys must equal the flag objects' names exactly; values are the indices HelpLoop uses.
    /// </summary>
    private static readonly Dictionary<string, int> languageOfFlag = new Dictionary<string, int>
        {
            {"Flag_UKUS", 0},
            {"Flag_JP", 1},
            {"Flag_ES", 2},
            {"Flag_DE", 3},
            {"Flag_HU", 4},
            {"Flag_FR", 5},
            {"Flag_IT", 6}
        };

    private void OnMouseUp()
    {
        int language;

        // An unrecognised name leaves the stored language unchanged, but the scene change below
        // still happens.
        if (languageOfFlag.TryGetValue(gameObject.name, out language))
        {
            // Each case stores the index it matched, so the result equals saving language
            // directly.
            switch (language)
            {
                case 0:
                    PlayerPrefs.SetInt("Language", 0);
                    break;
                case 1:
                    PlayerPrefs.SetInt("Language", 1);
                    break;
                case 2:
                    PlayerPrefs.SetInt("Language", 2);
                    break;
                case 3:
                    PlayerPrefs.SetInt("Language", 3);
                    break;
                case 4:
                    PlayerPrefs.SetInt("Language", 4);
                    break;
                case 5:
                    PlayerPrefs.SetInt("Language", 5);
                    break;
                case 6:
                    PlayerPrefs.SetInt("Language", 6);
                    break;
                default:
                    break;
            }
        }

        DeleteAllGameObjects.Del();
        PlayerPrefs.SetString("Scene", "MainMenu");
        Application.LoadLevel("Loading");
    }
}


public class SelectLanguage : MonoBehaviour {
	public AudioSource msc;

    void Awake(){
        // Keeps the device screen from dimming or sleeping while the app runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

	// Use this for initialization
	void Start ()
    {
        // The Version key marks that defaults were written, so this block runs only on the first
        // launch.
        if (!PlayerPrefs.HasKey("Version"))
        {
            PlayerPrefs.SetString("Version", "1.0");
            PlayerPrefs.SetString("Difficulty", string.Empty);
            PlayerPrefs.SetInt("HighScoreEasy", 0);
            PlayerPrefs.SetInt("HighScoreNormal", 0);
            PlayerPrefs.SetInt("HighScoreHard", 0);
            PlayerPrefs.SetInt("SelectedLevel", 0);
            PlayerPrefs.SetInt("UnlockedLevel", 0);
            PlayerPrefs.SetInt("Music", 1);
            PlayerPrefs.SetInt("Sounds", 1);

            // Writes 200 keys per difficulty, LevelHSEasy0 through LevelHSEasy199, and likewise
            // for Normal and Hard.
            for (int i = 0; i < 200; i++)
            {
                PlayerPrefs.SetInt("LevelHSEasy" + i, 0);
            }
            for (int i = 0; i < 200; i++)
            {
                PlayerPrefs.SetInt("LevelHSNormal" + i, 0);
            }
            for (int i = 0; i < 200; i++)
            {
                PlayerPrefs.SetInt("LevelHSHard" + i, 0);
            }
        }

		// A Music value of 1 means on; any other value leaves the track silent.
		if (PlayerPrefs.GetInt("Music") == 1) {
			msc.Play ();
		}
	}
}
