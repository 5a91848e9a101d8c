/*
 * Fills in the main menu's labels. Start sets mainMenuState to IDLE, reads the language and the
 * sound setting from PlayerPrefs, writes each label from localizedText, and then asks OAM to show
 * a banner. The labels are assigned by the scene before Start runs.
 */
using UnityEngine;

public class MenuLoop : MonoBehaviour {

	public static string mainMenuState;
	public static bool sounds;
	public static int language;
	// Ten blocks of seven languages, in HelpLoop's order: English, Japanese, Spanish, German,
	// Hungarian, French, Italian.
	public static string[] localizedText = new string[] {
		"Easy", "かんたん", "Fácil", "Leicht", "Könnyű", "Facile", "Facile",
		"Normal", "ふつう", "Normal", "Normal", "Normál", "Normal", "Normale",
		"Hard", "むずかしい", "Difícil", "Schwer", "Nehéz", "Difficile", "Difficile",
		"Resume", "つづきから", "Continuar", "Fortsetzen", "Folytatás", "Reprendre", "Riprendi",
		"More games", "他のゲーム", "Más juegos", "Mehr Spiele", "További játékok", "Plus de jeux", "Altri giochi",
		"Quit", "終了", "Salir", "Beenden", "Kilépés", "Quitter", "Esci",
		"Options", "オプション", "Opciones", "Optionen", "Beállítások", "Options", "Opzioni",
		"New game", "ニューゲーム", "Nuevo juego", "Neues Spiel", "Új játék", "Nouvelle partie", "Nuova partita",
		"Sounds on", "サウンド オン", "Sonidos sí", "Töne an", "Hangok be", "Sons activés", "Suoni attivi",
		"Sounds off", "サウンド オフ", "Sonidos no", "Töne aus", "Hangok ki", "Sons désactivés", "Suoni disattivati"
	};
	/// <summary>
	/// Each label takes entry block times seven plus language. For Hungarian (4), "New game" is 49
	/// + 4 = 53, "Új játék".
	/// </summary>
	public TextMesh easyGUI, normalGUI, hardGUI, resumeGUI, moreGamesGUI, quitGUI, optionsGUI, newGameGUI, soundsGUI;

	void Start () {
		mainMenuState = "IDLE";
		language = PlayerPrefs.GetInt("Language");
		// A missing Sounds key reads as 0, so the label shows the sounds-off text.
		sounds = PlayerPrefs.GetInt("Sounds") == 1;
		easyGUI.text = localizedText[language];
		normalGUI.text = localizedText[7 + language];
		hardGUI.text = localizedText[14 + language];
		resumeGUI.text = localizedText[21 + language];
		moreGamesGUI.text = localizedText[28 + language];
		quitGUI.text = localizedText[35 + language];
		optionsGUI.text = localizedText[42 + language];
		newGameGUI.text = localizedText[49 + language];
		if (sounds) {
			soundsGUI.text = localizedText[56 + language];
		} else {
			soundsGUI.text = localizedText[63 + language];
		}
		OAM.ViewBanner();
	}
}
