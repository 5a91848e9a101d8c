/*
 * Holds the game's shared state in static fields that other scripts read and set, translates the
 * pause-menu labels, lays out a level and turns the level's end into a menu state. Start reads
 * language, sound, music, level and difficulty from PlayerPrefs, finds the three sounds by object
 * name, sets every label and then calls loadGame. Each Update, GAMEFAILED becomes the FAILED menu,
 * and an empty table during GAMEPLAY saves the high score, unlocks the next level and gives
 * SUCCESS or LASTLEVELDONE. Both endings set GAMEPAUSED, so each runs once, and ask OAM for an
 * interstitial.
 */
using UnityEngine;

/// <summary>
/// Lays out each level and ends it: success when the table is empty, failure when Slot finds all
/// ten slots full.
/// </summary>
public class GameLoop : MonoBehaviour {

	/// <summary>
	/// Values used here: GAMEPLAY, GAMEFAILED and GAMEPAUSED.
	/// </summary>
	public static string gameState = "GAMEPLAY";
	/// <summary>
	/// Values set here: FAILED, SUCCESS and LASTLEVELDONE.
	/// </summary>
	public static string inGameMenuState = "MAIN";
	public static int nextSelectedTile;
	public static GameObject selectedTile1, selectedTile2;
	public static bool sounds, music;
	public static AudioSource cubeSelectSound, cubeRemoveSound, failedSound;
	public static int numOfCubesOnTable;
	public static int score;
	public static int curLevel;
	public static float diffDeltaTime;
	/// <summary>
	/// Index 0 to 6 into each seven-entry block of localizedText.
	/// </summary>
	public static int language;
	// Eleven blocks of seven languages, in HelpLoop's order: English, Japanese, Spanish, German,
	// Hungarian, French, Italian.
	public static string[] localizedText = new string[] {
		"Resume", "再開", "Continuar", "Fortsetzen", "Folytatás", "Reprendre", "Riprendi",
		"Options", "オプション", "Opciones", "Optionen", "Beállítások", "Options", "Opzioni",
		"Quit", "終了", "Salir", "Beenden", "Kilépés", "Quitter", "Esci",
		"Back", "戻る", "Atrás", "Zurück", "Vissza", "Retour", "Indietro",
		"Cancel", "キャンセル", "Cancelar", "Abbrechen", "Mégse", "Annuler", "Annulla",
		"Next level", "次のレベル", "Siguiente nivel", "Nächstes Level", "Következő szint", "Niveau suivant", "Livello successivo",
		"Try again", "もう一度", "Reintentar", "Nochmal", "Újra", "Réessayer", "Riprova",
		"Music on", "音楽 オン", "Música sí", "Musik an", "Zene be", "Musique activée", "Musica attiva",
		"Music off", "音楽 オフ", "Música no", "Musik aus", "Zene ki", "Musique désactivée", "Musica disattivata",
		"Sounds on", "サウンド オン", "Sonidos sí", "Töne an", "Hangok be", "Sons activés", "Suoni attivi",
		"Sounds off", "サウンド オフ", "Sonidos no", "Töne aus", "Hangok ki", "Sons désactivés", "Suoni disattivati"
	};
	public TextMesh resumeGUI, optionsGUI, backGUI, cancelGUI, nextLevelGUI, tryAgainGUI, musicGUI, soundsGUI;
	// Every panel's Quit button shares one label.
	public TextMesh[] quitGUI;

	void Start () {
		// A missing key reads as 0, so a fresh player gets English, music off, sounds off and
		// level 0.
		language = PlayerPrefs.GetInt("Language");
		music = PlayerPrefs.GetInt("Music") == 1;
		sounds = PlayerPrefs.GetInt("Sounds") == 1;
		curLevel = PlayerPrefs.GetInt("SelectedLevel");
		// Seconds between slot cubes, before the level shortens them.
		switch (PlayerPrefs.GetString("Difficulty")) {
		// Any other or missing difficulty leaves diffDeltaTime at its earlier value.
		case "Easy": diffDeltaTime = 6; break;
		case "Normal": diffDeltaTime = 4; break;
		case "Hard": diffDeltaTime = 2; break;
		}
		cubeSelectSound = GameObject.Find("CubeSelectSound").GetComponent<AudioSource>();
		cubeRemoveSound = GameObject.Find("CubeRemoveSound").GetComponent<AudioSource>();
		failedSound = GameObject.Find("FailedSound").GetComponent<AudioSource>();
		resumeGUI.text = localizedText[language];
		optionsGUI.text = localizedText[7 + language];
		foreach (TextMesh quit in quitGUI) {
			quit.text = localizedText[14 + language];
		}
		backGUI.text = localizedText[21 + language];
		cancelGUI.text = localizedText[28 + language];
		nextLevelGUI.text = localizedText[35 + language];
		// Each index is block times seven plus language. For German (3), "Try again" is entry 42 +
		// 3 = 45, "Nochmal".
		tryAgainGUI.text = localizedText[42 + language];
		if (music) {
			musicGUI.text = localizedText[49 + language];
		} else {
			musicGUI.text = localizedText[56 + language];
		}
		if (sounds) {
			soundsGUI.text = localizedText[63 + language];
		} else {
			soundsGUI.text = localizedText[70 + language];
		}
		OAM.HideBanner();
		loadGame();
	}

	/// <summary>
	/// Empties the slots, then lays 27 cubes, nine triples of kinds chosen at random, in a 3 x 3 x 3
	/// block on MainObject.
	/// </summary>
	public static void loadGame () {
		Slot.ClearSlots();
		Transform mainObject = GameObject.Find("MainObject").transform;
		Transform allCubes = GameObject.Find("AllCubes").transform;
		int[] kinds = new int[27];
		for (int i = 0; i < 27; i++) {
			// Every third entry draws a new kind and the next two copy it, so each kind appears a
			// multiple of three times.
			if (i % 3 == 0) {
				kinds[i] = Random.Range(0, allCubes.childCount);
			} else {
				kinds[i] = kinds[i - 1];
			}
		}
		// Shuffles the kinds over the places of the block.
		for (int i = 26; i > 0; i--) {
			// Random.Range with integers excludes the maximum, so j runs from 0 to i, as the swap
			// shuffle needs.
			int j = Random.Range(0, i + 1);
			int kind = kinds[i];
			kinds[i] = kinds[j];
			kinds[j] = kind;
		}
		for (int i = 0; i < 27; i++) {
			// i gives x from i % 3, y from i / 3 % 3 and z from i / 9. So i = 0 lies at (-1.2,
			// -1.2, -1.2), i = 13 at the centre, and i = 26 at (1.2, 1.2, 1.2), before
			// MainObject's turn and place are applied.
			Vector3 place = new Vector3((i % 3 - 1) * 1.2f, (i / 3 % 3 - 1) * 1.2f, (i / 9 - 1) * 1.2f);
			GameObject cube = Instantiate(allCubes.GetChild(kinds[i]).gameObject, mainObject.position + mainObject.rotation * place, mainObject.rotation);
			cube.transform.parent = mainObject;
		}
		numOfCubesOnTable = 27;
		nextSelectedTile = 0;
		// The slot timer counts from the moment the level is laid out.
		Slot.slotPrevTime = Time.timeSinceLevelLoad;
	}

	void Update () {
		if (gameState == "GAMEFAILED") {
			Slot.ClearSlots();
			inGameMenuState = "FAILED";
			gameState = "GAMEPAUSED";
			OAM.ViewInterstitial();
		}
		if (gameState == "GAMEPLAY" && numOfCubesOnTable == 0) {
			// For example, "LevelHSNormal12" for level 12 on Normal.
			string levelKey = "LevelHS" + PlayerPrefs.GetString("Difficulty") + curLevel;
			if (score > PlayerPrefs.GetInt(levelKey)) {
				PlayerPrefs.SetInt(levelKey, score);
			}
			// UnlockedLevel only grows, and never past 199.
			if (curLevel < 199 && PlayerPrefs.GetInt("UnlockedLevel") <= curLevel) {
				PlayerPrefs.SetInt("UnlockedLevel", curLevel + 1);
			}
			if (curLevel == 199) {
				inGameMenuState = "LASTLEVELDONE";
			} else {
				curLevel++;
				PlayerPrefs.SetInt("SelectedLevel", curLevel);
				inGameMenuState = "SUCCESS";
			}
			gameState = "GAMEPAUSED";
			OAM.ViewInterstitial();
		}
	}
}
