/*
 * Runs the menu scenes end to end through Play. The scripts cover the first-run preferences and
 * soundtrack, the language flags, the main-menu labels and sound toggle, and the help scene with
 * its turning cube. They also cover the resume rule, level select, the more-games button,
 * quitting, and the objects that outlive scene loads. Results are read from printed lines:
 * preferences as Name=value, status lines that start with scene=, and show lines with place,
 * scale, turn and text.
 */
using System.Text.RegularExpressions;
using System.Linq;
using Xunit;

public class MenuTests
{
	[Fact]
	public void FirstRunWritesTheDefaultsOnceAndPlaysTheSoundtrackWhenMusicIsOn()
	{
		// Nothing is saved at the start, so the first run writes the defaults, down to a zero high
		// score for the last Hard level. In the second run Version 1.0 is already saved, and the
		// preset score of 500 and Music 0 stand.
		string output = Play.Run("wait 0.1", "pref Version", "pref Music", "pref LevelHSHard199", "show Soundtrack");
		Assert.Contains("Version=1.0\n", output);
		Assert.Contains("Music=1\n", output);
		Assert.Contains("LevelHSHard199=0\n", output);
		Assert.Contains("sound=playing", Play.Shown(output, "Soundtrack"));

		output = Play.Run("pref Version 1.0", "pref LevelHSEasy0 500", "pref Music 0", "wait 0.1", "pref LevelHSEasy0", "show Soundtrack");
		Assert.Contains("LevelHSEasy0=500\n", output);
		Assert.Contains("sound=stopped", Play.Shown(output, "Soundtrack"));
	}

	[Fact]
	public void FlagSavesTheLanguageAndOpensTheMainMenuThroughLoading()
	{
		// The Hungarian flag saves Language 4 and passes through the Loading scene; once the main
		// menu is up, show finds no Japanese flag.
		string output = Play.Run("click Flag_HU", "wait 1", "pref Language", "show Flag_JP");
		Assert.Contains("load Loading\nscene=Loading\nload MainMenu\n", output);
		Assert.Contains("scene=MainMenu\nLanguage=4\n", output);
		Assert.Contains("Flag_JP not found", output);
	}

	[Fact]
	public void MainMenuShowsLabelsInTheLanguageAndTheBannerAndTogglesSounds()
	{
		string output = Play.Run("click Flag_DE", "wait 0.1", "show Easy", "show PulseMoreGames", "show OptionsSoundsButton",
			"click OptionsSoundsButton", "pref Sounds", "show OptionsSoundsButton", "click OptionsSoundsButton", "pref Sounds", "show OptionsSoundsButton");
		Assert.Contains("ad show banner top", output);
		Assert.Contains("text=\"Leicht\"", Play.Shown(output, "Easy"));
		Assert.Contains("text=\"Mehr Spiele\"", Play.Shown(output, "PulseMoreGames"));
		Assert.Equal(new[] { "Töne an", "Töne aus", "Töne an" }, Regex.Matches(output, "OptionsSoundsButton .* text=\"(.*)\"").Select(m => m.Groups[1].Value));
		// Each pref line prints ahead of its command's status line, which comes before the next
		// show.
		Assert.Contains("Sounds=0\nscene=MainMenu\nOptionsSoundsButton", output);
		Assert.Contains("Sounds=1\nscene=MainMenu\nOptionsSoundsButton", output);
	}

	[Fact]
	public void NewGameOpensHelpInTheLanguageTurnsItsCubeAndContinuesToLevelSelect()
	{
		string output = Play.Run("click Flag_JP", "wait 0.1", "click Hard", "wait 0.1", "pref Difficulty", "show HelpText", "show Continue",
			"mouse 453 173", "wait 3", "show MainObject");
		Assert.Contains("scene=Help\nDifficulty=Hard", output);
		string help = Play.Shown(output, "HelpText");
		// The help text's x scale depends on the language: -0.065 in Japanese, -0.084 in Spanish
		// and -0.08 in Hungarian below.
		Assert.Contains("scale=(-0.065, 0.11, 0) text=\"中央にあるキューブ群", help);
		Assert.Contains("font=JapaneseFont material=JapaneseFontMaterial", help);
		Assert.Contains("text=\"コンティニュー\" font=JapaneseFont", Play.Shown(output, "Continue"));
		// Pointing at 453, 173 turns the help cube to z 135; pointing at 827, 173 below turns it
		// to z 315.
		Assert.True(Play.SameTurn(Play.Vector(Play.Shown(output, "MainObject"), "turn"), 70, 180, 135));
		Assert.Contains("scale=(-0.084, 0.11, 0) text=\"Elige", Play.Shown(Play.Run("click Flag_ES", "wait 0.1", "click Normal", "wait 0.1", "show HelpText"), "HelpText"));
		Assert.Contains("scale=(-0.08, 0.11, 0) text=\"Válasszon", Play.Shown(Play.Run("click Flag_HU", "wait 0.1", "click Normal", "wait 0.1", "show HelpText"), "HelpText"));

		output = Play.Run("click Flag_UKUS", "wait 0.1", "click Easy", "wait 0.1", "mouse 827 173", "wait 3", "show MainObject", "click Continue", "wait 0.1");
		Assert.True(Play.SameTurn(Play.Vector(Play.Shown(output, "MainObject"), "turn"), 70, 180, 315));
		Assert.EndsWith("load LevelSelect\nscene=LevelSelect\n", output);
	}

	[Fact]
	public void ResumeOpensLevelSelectOnlyWhenLevelZeroOfTheSavedDifficultyHasAScore()
	{
		Assert.EndsWith("scene=MainMenu\n", Play.Run("click Flag_UKUS", "wait 0.1", "click ResumeButton", "wait 0.1"));
		string[] saved = { "pref Version 1.0", "pref Difficulty Normal", "pref LevelHSEasy0 300", "click Flag_UKUS", "wait 0.1", "click ResumeButton", "wait 0.1" };
		Assert.EndsWith("scene=MainMenu\n", Play.Run(saved));
		// The score now sits under the saved difficulty, Normal, so ResumeButton opens
		// LevelSelect.
		saved[2] = "pref LevelHSNormal0 300";
		Assert.EndsWith("load LevelSelect\nscene=LevelSelect\n", Play.Run(saved));
	}

	[Fact]
	public void LevelSelectOpensUnlockedLevelsOnly()
	{
		// With UnlockedLevel 3, clicking 4 sets no SelectedLevel and stays in LevelSelect, while
		// clicking 3 opens the Game at level 3.
		string output = Play.Run("pref Version 1.0", "pref Difficulty Normal", "pref LevelHSNormal0 300", "pref UnlockedLevel 3",
			"click Flag_UKUS", "wait 0.1", "click ResumeButton", "wait 0.1", "click 4", "wait 0.1", "pref SelectedLevel", "click 3", "wait 0.1", "pref SelectedLevel");
		Assert.Contains("SelectedLevel is not set\nscene=LevelSelect\n", output);
		Assert.Contains("load Game", output);
		Assert.Contains("SelectedLevel=3\nscene=Game state=GAMEPLAY menu=MAIN level=3 ", output);
	}

	[Fact]
	public void MoreGamesPulsesAndOpensTheStoreAndQuitEndsTheGame()
	{
		string output = Play.Run("click Flag_UKUS", "wait 0.1", "wait 0.5", "show PulseMoreGames", "wait 1", "show PulseMoreGames",
			"click PulseMoreGames", "click QuitButton", "show QuitButton");
		foreach (string shown in Play.Lines(output, "PulseMoreGames "))
			Assert.InRange(Play.Vector(shown, "scale")[0], 1.89f, 2.01f);
		Assert.Contains("open market://search?q=", output);
		Assert.EndsWith("quit\nscene=MainMenu\n", output);
	}

	[Fact]
	public void SoundtrackAndAdManagerLiveThroughEverySceneWhileTheMenuWarmsTheSnowAndEasesItsCube()
	{
		string output = Play.Run("click Flag_UKUS", "wait 0.1", "show SnowParticles", "wait 5", "show MainObject");
		// The snow already reports a time of 20.0 as the main menu opens, and five seconds later
		// the menu cube rests at (-10, 135, 10).
		Assert.Contains("time=20.0", Play.Shown(output, "SnowParticles"));
		Assert.True(Play.SameTurn(Play.Vector(Play.Shown(output, "MainObject"), "turn"), -10, 135, 10));

		output = Play.Run(Play.ToGame().Concat(new[] { "show Soundtrack", "show AdsManager" }).ToArray());
		Assert.Contains("sound=playing", Play.Shown(output, "Soundtrack"));
		Assert.DoesNotContain("AdsManager not found", output);
	}
}
