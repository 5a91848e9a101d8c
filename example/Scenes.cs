// The host's scenes: each scene's objects with the scripts on them, as the editor would have laid
// them out; there is no art.
using UnityEngine;

static class Scenes
{
	/// <summary>
	/// The position is set before the parent is assigned.
	/// </summary>
	static GameObject Make(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
	{
		var g = new GameObject(name);
		g.transform.position = new Vector3(x, y, z);
		if (parent != null) g.transform.parent = parent.transform;
		return g;
	}

	// A button: its script, a box to click and its label.
	static TextMesh Button<T>(string name, float x, float y, float z = 0, GameObject parent = null) where T : Component, new()
	{
		// The BoxCollider is what Physics.Raycast looks for, so the mouse command can hit the
		// button. The TextMesh is returned so that the caller can set the label or hand it to a
		// script.
		GameObject g = Make(name, x, y, z, parent);
		g.AddComponent<BoxCollider>();
		g.AddComponent<T>();
		return g.AddComponent<TextMesh>();
	}

	public static void Build(string scene)
	{
		// Every scene gets its own "Main Camera" at z -10, which Camera.main finds by name. An
		// unknown scene name builds only this camera.
		GameObject camera = Make("Main Camera", 0, 0, -10);
		camera.AddComponent<Camera>();
		switch (scene)
		{
			case "SelectLanguage": SelectLanguage(); break;
			case "Loading": Make("Loading").AddComponent<Loading>(); break;
			case "MainMenu": MainMenu(); break;
			case "Help": Help(); break;
			case "LevelSelect":
				// Buttons are named by their number, which LevelButton parses, and laid out 20 to
				// a row with integer division. For example, i = 45 goes to x 5 - 9.5 = -4.5 and y
				// 4.5 - 2 = 2.5.
				for (int i = 0; i < 200; i++) Button<LevelButton>(i.ToString(), i % 20 - 9.5f, 4.5f - i / 20, 0).text = i.ToString();
				break;
			case "Game": Game(camera); break;
			case "CharacterTable": Make("CharacterTable").AddComponent<CharacterTable>(); break;
			// The frame counter alone, on an object with no GUIText.
			case "FPSCounter": Make("FPSCounter").AddComponent<FPSCounter>(); break;
		}
	}

	static void SelectLanguage()
	{
		GameObject soundtrack = Make("Soundtrack");
		AudioSource music = soundtrack.AddComponent<AudioSource>();
		soundtrack.AddComponent<Soundtrack>();
		Make("AdsManager").AddComponent<OAM>();
		// The Soundtrack object's AudioSource is handed to the SelectLanguage script as msc.
		Make("SelectLanguage").AddComponent<SelectLanguage>().msc = music;
		string[] flags = { "Flag_UKUS", "Flag_JP", "Flag_ES", "Flag_DE", "Flag_HU", "Flag_FR", "Flag_IT" };
		// Seven flags in a row at x -6, -4, … 6.
		for (int i = 0; i < flags.Length; i++) Button<OnClick>(flags[i], i * 2 - 6, 0);
	}

	static void MainMenu()
	{
		MenuLoop menu = Make("MenuLoop").AddComponent<MenuLoop>();
		// MenuLoop.Start writes to every one of these labels, so each must be assigned here before
		// its first frame.
		menu.newGameGUI = Make("NewGame", 0, 4).AddComponent<TextMesh>();
		menu.easyGUI = Button<DifficultyButton>("Easy", 0, 3);
		menu.normalGUI = Button<DifficultyButton>("Normal", 0, 2);
		menu.hardGUI = Button<DifficultyButton>("Hard", 0, 1);
		menu.resumeGUI = Button<ResumeButton>("ResumeButton", 0, 0);
		menu.moreGamesGUI = Button<PulseMoreGames>("PulseMoreGames", 0, -1);
		// Scale 2 doubles the box that the ray cast tests for this button.
		menu.moreGamesGUI.transform.localScale = new Vector3(2, 2, 1);
		menu.quitGUI = Button<QuitButton>("QuitButton", 0, -2);
		menu.optionsGUI = Make("Options", 4, 0).AddComponent<TextMesh>();
		menu.soundsGUI = Button<OptionsSoundsButton>("OptionsSoundsButton", 4, -1);
		// The button is handed its own label.
		menu.soundsGUI.GetComponent<OptionsSoundsButton>().osGUI = menu.soundsGUI;
		GameObject snow = Make("SnowParticles", 0, 6);
		snow.AddComponent<ParticleSystem>();
		snow.AddComponent<SnowParticles>();
		GameObject cube = Make("MainObject", -4, 0);
		// RotateObject is given the object it sits on.
		cube.AddComponent<RotateObject>().mainObject = cube;
	}

	static void Help()
	{
		HelpLoop help = Make("HelpLoop").AddComponent<HelpLoop>();
		help.helpGUI = Make("HelpText", 0, 1).AddComponent<TextMesh>();
		help.helpGUI.transform.localScale = new Vector3(-0.1f, 0.11f, 1);
		help.helpGUI.gameObject.AddComponent<Renderer>();
		help.helpContinueGUI = Button<Continue>("Continue", 0, -4);
		help.helpContinueGUI.gameObject.AddComponent<Renderer>();
		help.japaneseFont = new Font { name = "JapaneseFont" };
		help.japaneseFontMaterial = new Material { name = "JapaneseFontMaterial" };
		Make("MainObject", 0, 3).transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		Make("ClickArrow").AddComponent<ClickArrow>();
		// The layers let a masked ray cast tell the two arrows apart: Raycast tests layerMask & 1
		// << layer, so a mask of 1 << 9 = 512 meets only ArrowTurnLeft.
		Make("ArrowTurnLeft", -3, -3).AddComponent<BoxCollider>().gameObject.layer = 9;
		Make("ArrowTurnRight", 3, -3).AddComponent<BoxCollider>().gameObject.layer = 10;
	}

	static void Game(GameObject camera)
	{
		// In Game the camera moves back to z -14.
		camera.transform.position = new Vector3(0, 0, -14);
		camera.AddComponent<Swipe>();
		camera.AddComponent<PinchZoom>();
		camera.AddComponent<TouchInput>();
		Make("Slot").AddComponent<Slot>();
		GameLoop loop = Make("GameLoop").AddComponent<GameLoop>();
		Make("MainObject").AddComponent<MainObjectArrow>();
		GameObject allCubes = Make("AllCubes", 0, 0, 100);
		// Cube1 to Cube9 under AllCubes are the templates that GameLoop.loadGame copies. Their
		// child index is the cube kind, so there are nine kinds.
		for (int i = 1; i <= 9; i++)
		{
			GameObject cube = Make("Cube" + i, 0, 0, 100, allCubes);
			cube.AddComponent<BoxCollider>();
			cube.AddComponent<SelectCube>();
		}
		foreach (string effect in new[] { "CubeExplosion", "ScoreExplosion", "P100", "M10", "M20" }) Make(effect, 0, 0, 100).AddComponent<ParticleSystem>();
		Make("LeftSlot", 0, 0, -12);
		Make("RightSlot", 0, 0, -12);
		// GameLoop.Start looks these three up by name with GameObject.Find.
		foreach (string sound in new[] { "CubeSelectSound", "CubeRemoveSound", "FailedSound" }) Make(sound).AddComponent<AudioSource>();

		// The six panels wait at z 30; inGameMenuButton brings one to z 0.
		GameObject pause = Make("In-GameMenuBackground", 0, 0, 30);
		// The buttons are parented to their panel, so moving the panel brings its buttons with it.
		loop.resumeGUI = Button<InGameMenuResumeGame>("Resume", 0, 2, 30, pause);
		loop.optionsGUI = Button<InGameMenuOptions>("Options", 0, 0, 30, pause);
		TextMesh quit = Button<InGameMenuQuit>("Quit", 0, -2, 30, pause);
		GameObject options = Make("In-GameMenuOptionsBackground", 0, 0, 30);
		loop.musicGUI = Button<inGameMenuOptionsMusic>("Music", 0, 2, 30, options);
		loop.musicGUI.GetComponent<inGameMenuOptionsMusic>().ombt = loop.musicGUI;
		loop.soundsGUI = Button<inGameMenuOptionsSounds>("Sounds", 0, 0, 30, options);
		loop.soundsGUI.GetComponent<inGameMenuOptionsSounds>().osst = loop.soundsGUI;
		loop.backGUI = Button<inGameMenuOptionsBack>("Back", 0, -2, 30, options);
		GameObject quitPanel = Make("In-GameMenuQuitBackground", 0, 0, 30);
		TextMesh quitQuit = Button<InGameMenuQuitQuit>("QuitQuit", 0, 1, 30, quitPanel);
		loop.cancelGUI = Button<InGameMenuQuitCancel>("Cancel", 0, -1, 30, quitPanel);
		GameObject success = Make("Success", 0, 0, 30);
		loop.nextLevelGUI = Button<SuccessNextLevel>("NextLevel", 0, 1, 30, success);
		TextMesh successQuit = Button<SuccessQuit>("SuccessQuit", 0, -1, 30, success);
		GameObject lastLevel = Make("LastLevel", 0, 0, 30);
		TextMesh lastLevelQuit = Button<LastLevelQuit>("LastLevelQuit", 0, -1, 30, lastLevel);
		GameObject failed = Make("Failed", 0, 0, 30);
		loop.tryAgainGUI = Button<FailedTryAgain>("TryAgain", 0, 1, 30, failed);
		TextMesh failedQuit = Button<FailedQuit>("FailedQuit", 0, -1, 30, failed);
		// The five quit labels go into one array so that GameLoop.Start can translate them in a
		// single loop.
		loop.quitGUI = new[] { quit, quitQuit, successQuit, lastLevelQuit, failedQuit };

		// The HUD sits at z -4, between the camera at -14 and the table. Raycast keeps the nearest
		// box, so these buttons win over anything behind them.
		Button<inGameMenuButton>("inGameMenuButton", 6, 3, -4);
		Button<Watch>("Watch", -6, 3, -4);
		Button<LeftArrow>("LeftArrow", -4, 0, -4);
		Button<RightArrow>("RightArrow", 4, 0, -4);
		Button<UpArrow>("UpArrow", 0, 3, -4);
		Button<DownArrow>("DownArrow", 0, -3, -4);
		GameObject fps = Make("FPSCounter", -6, -3, -4);
		// Unlike the FPSCounter scene, this counter's object has a GUIText.
		fps.AddComponent<GUIText>();
		fps.AddComponent<FPSCounter>();
	}
}
