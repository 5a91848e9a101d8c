/*
 * Drives the game end to end through Play: each test sends a command script that reaches the Game
 * scene through ToGame, then clicks, waits, swipes and shows objects, and checks the printed
 * status lines, shown objects and preferences. The cube names on the table are read once into
 * layout and reused by every test that picks cubes. slot gives the name of the first cube the
 * timer brings into a slot. Both run the game in their own process and are shared across tests
 * through Lazy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class GameTests
{
	// The names of the 27 cubes laid on MainObject; the random seed is fixed, so each play lays the same.
	static readonly Lazy<string[]> layout = new Lazy<string[]>(() =>
	{
		string shown = Play.Shown(Play.Run(Play.ToGame().Append("show MainObject").ToArray()), "MainObject");
		// The rest of the shown line after children= is split on commas, one name per cube; the
		// first test checks that there are 27.
		return shown.Substring(shown.IndexOf("children=") + 9).Split(',');
	});

	// The first cube that comes into a slot: the one of its kind beyond those on the table.
	static readonly Lazy<string> slot = new Lazy<string>(() =>
	{
		// Each kind's candidate is its name with the index one past its count on the table: a kind
		// with 6 cubes gives kind#7.
		string[] candidates = layout.Value.Distinct().Select(n => n + "#" + (layout.Value.Count(x => x == n) + 1)).ToArray();
		string output = Play.Run(Game(candidates.Select(n => "show " + n).Prepend("wait 6.7").ToArray()));
		// show prints a place= line only for an object it finds, so after 6.7 seconds the
		// candidate with such a line is the cube that the timer brought.
		return candidates.First(n => output.Contains(n + " place="));
	});

	static string[] Game(params string[] lines) { return Play.ToGame().Concat(lines).ToArray(); }

	// Clicks that remove every cube on the table, three alike at a time.
	static IEnumerable<string> ClearTable()
	{
		// Indices cycle 1, 2, 3 within a kind, so a kind with six cubes is clicked as #1, #2, #3,
		// #1, #2, #3, and each triple is addressed by the same numbers once the one before it is
		// gone.
		return layout.Value.GroupBy(n => n).SelectMany(g => Enumerable.Range(0, g.Count()).Select(i => "click " + g.Key + "#" + (i % 3 + 1)));
	}

	/// <summary>
	/// Clicking #1 to #3 of this kind removes all of it; First throws if no kind has exactly three.
	/// </summary>
	static string Triple() { return layout.Value.GroupBy(n => n).First(g => g.Count() == 3).Key; }

	[Fact]
	public void LevelIsLaidOutWithLabelsSoundsAndMusicAsSavedAndTheBannerHidden()
	{
		// Level 0 is reached by hand rather than through ToGame, so the run can choose French and
		// save Music on and Sounds off; the labels asserted below follow those choices.
		string output = Play.Run("pref Version 1.0", "pref Music 1", "pref Sounds 0", "click Flag_FR", "wait 0.1", "click Easy", "wait 0.1",
			"click Continue", "wait 0.1", "click 0", "wait 0.1", "show Resume", "show FailedQuit", "show Cancel", "show Music", "show Sounds");
		Assert.Contains("load Game\nad hide banner\nscene=Game state=GAMEPLAY menu=MAIN level=0 score=0 table=27 slots=0\n", output);
		Assert.Contains("text=\"Reprendre\"", Play.Shown(output, "Resume"));
		Assert.Contains("text=\"Quitter\"", Play.Shown(output, "FailedQuit"));
		Assert.Contains("text=\"Annuler\"", Play.Shown(output, "Cancel"));
		Assert.Contains("text=\"Musique activée\"", Play.Shown(output, "Music"));
		Assert.Contains("text=\"Sons désactivés\"", Play.Shown(output, "Sounds"));
		Assert.Equal(27, layout.Value.Length);
		// Each kind holds a whole number of triples, so the table can be cleared, and each name
		// carries the (Clone) that Instantiate adds.
		Assert.All(layout.Value.GroupBy(n => n), g => Assert.True(g.Key.EndsWith("(Clone)") && g.Count() % 3 == 0));
	}

	[Fact]
	public void ThreeAlikeAreRemovedWithTheirScoreAndEffectsAndTheSameCubeCountsOnce()
	{
		string cube = Triple();
		// The second click on #1 repeats a pick already made; a score of 300 and a table of 24
		// show that exactly three cubes went, 100 each.
		string output = Play.Run(Game("click " + cube + "#1", "click " + cube + "#1", "click " + cube + "#2", "click " + cube + "#3",
			"show CubeExplosion(Clone)", "show P100(Clone)", "show ScoreExplosion(Clone)", "show CubeRemoveSound"));
		Assert.Contains("score=300 table=24 slots=0", Play.Status(output));
		Assert.Contains("particles=playing", Play.Shown(output, "CubeExplosion(Clone)"));
		Assert.Contains("particles=playing", Play.Shown(output, "P100(Clone)"));
		Assert.Contains("particles=playing", Play.Shown(output, "ScoreExplosion(Clone)"));
		Assert.Contains("sound=playing", Play.Shown(output, "CubeRemoveSound"));
	}

	[Fact]
	public void MismatchReleasesTheEarlierPicksAndSlotCubesCostTen()
	{
		string[] names = layout.Value.Distinct().ToArray();
		string a = names[0], b = names[1], c = names[2];
		// a#1 then b#1 is a mismatch, and a#1 returns to scale 1. b#2 then c#1 releases both b
		// cubes while c#1 stays picked, so c#2 and c#3 complete a triple for 300.
		string output = Play.Run(Game("click " + a + "#1", "click " + b + "#1", "wait 0.5", "show " + a + "#1",
			"click " + b + "#2", "click " + c + "#1", "wait 0.5", "show " + b + "#1", "show " + b + "#2", "click " + c + "#2", "click " + c + "#3"));
		Assert.Contains("scale=(1, 1, 1)", Play.Shown(output, a + "#1"));
		Assert.Contains("scale=(1, 1, 1)", Play.Shown(output, b + "#1"));
		Assert.Contains("scale=(1, 1, 1)", Play.Shown(output, b + "#2"));
		Assert.Contains("score=300 table=24", Play.Status(output));

		string slotCube = slot.Value, kind = slotCube.Split('#')[0], other = names.First(n => n != kind);
		// other#1 releases the picked slot cube, which then shows scale 0.8. other#1 to #3 score
		// 300, and the slot cube with two of its kind scores 100 + 100 - 10 = 190, so the total is
		// 490 with 27 - 5 = 22 cubes on the table.
		output = Play.Run(Game("wait 6.7", "click " + slotCube, "click " + other + "#1", "show " + slotCube, "click " + other + "#2", "click " + other + "#3",
			"click " + slotCube, "click " + kind + "#1", "click " + kind + "#2", "show M10(Clone)"));
		Assert.Contains("scale=(0.8, 0.8, 0.8)", Play.Shown(output, slotCube));
		Assert.Contains("score=490 table=22 slots=0", Play.Status(output));
		Assert.Contains("particles=playing", Play.Shown(output, "M10(Clone)"));
	}

	[Fact]
	public void SlotsFillOnTheTimerAndSlideInAndWatchBringsOneAtOnce()
	{
		string output = Play.Run(Game("wait 6.4", "wait 0.2", "show " + slot.Value, "wait 3", "show " + slot.Value, "click Watch"));
		string[] status = Play.Lines(output, "scene=Game");
		// Read from the end, one status line per command: ^6 follows wait 6.4 and ^5 follows wait
		// 0.2, so the first slot cube comes between 6.4 and 6.6 seconds.
		Assert.Contains("slots=0", status[^6]);
		Assert.Contains("slots=1", status[^5]);
		// The first line naming the slot cube shows it entering near x 15.27; three seconds later
		// it rests near x 13 at z -12.
		float[] start = Play.Vector(Play.Lines(output, slot.Value + " ")[0], "place");
		float[] end = Play.Vector(Play.Shown(output, slot.Value), "place");
		Assert.InRange(start[0], 15.2f, 15.34f);
		Assert.InRange(end[0], 12.9f, 13.07f);
		Assert.Equal(-12, end[2]);
		Assert.Contains("slots=2", Play.Status(output));
	}

	[Fact]
	public void ArrowsSwipesAndTapsTurnTheCubeAndPinchZoomsWithinItsLimits()
	{
		string output = Play.Run(Game("click LeftArrow", "wait 3", "show MainObject", "click UpArrow", "wait 3", "show MainObject",
			"click DownArrow", "click DownArrow", "click RightArrow", "wait 3", "show MainObject"));
		string[] turns = Play.Lines(output, "MainObject ");
		Assert.True(Play.SameTurn(Play.Vector(turns[0], "turn"), 350, 135, 10));
		Assert.True(Play.SameTurn(Play.Vector(turns[1], "turn"), 350, 135, 100));
		Assert.True(Play.SameTurn(Play.Vector(turns[2], "turn"), 10, 45, 280));

		// Right; too short across and down; down; then up, left and a tap on LeftArrow.
		output = Play.Run(Game("swipe 1100 650 1200 650", "wait 3", "show MainObject", "swipe 1100 650 1120 650", "swipe 1200 650 1200 600",
			"swipe 1200 650 1200 550", "wait 3", "show MainObject", "swipe 1200 550 1200 650", "swipe 1200 650 1100 650", "tap 391 360", "wait 3",
			"show MainObject", "pinch 1000", "show Main Camera", "pinch -1000", "show Main Camera"));
		turns = Play.Lines(output, "MainObject ");
		// The first swipe covers 100 pixels to the right. The two short swipes (20 and 50 pixels)
		// leave no mark, since the second turn differs from the first only by the one 100-pixel
		// swipe down.
		Assert.True(Play.SameTurn(Play.Vector(turns[0], "turn"), 10, 315, 350));
		Assert.True(Play.SameTurn(Play.Vector(turns[1], "turn"), 10, 315, 260));
		// This matches the turn after a single LeftArrow click in the run above: the up and left
		// swipes undo the down and right ones, and the tap acts as that click.
		Assert.True(Play.SameTurn(Play.Vector(turns[2], "turn"), 350, 135, 10));
		string[] camera = Play.Lines(output, "Main Camera ");
		// A pinch of 1000 either way goes past both limits: the camera stops at z -8 going in and
		// at -16.98 going out.
		Assert.Contains("place=(0, 0, -8)", camera[0]);
		Assert.Contains("place=(0, 0, -16.98)", camera[1]);
	}

	[Fact]
	public void PauseMenuPausesOpensOptionsTogglesMusicAndSoundsQuitsOrCancelsAndResumes()
	{
		string output = Play.Run(Game("click inGameMenuButton", "wait 0.1", "show In-GameMenuBackground", "click Options", "wait 0.1",
			"show In-GameMenuOptionsBackground", "click Music", "show Music", "show Soundtrack", "pref Music", "click Music", "show Music",
			"show Soundtrack", "pref Music", "click Sounds", "show Sounds", "pref Sounds", "click Back", "click Quit", "click Cancel", "click Resume",
			"wait 0.1", "show In-GameMenuBackground", "click Quit", "click inGameMenuButton", "click Quit", "click QuitQuit", "wait 0.1"));
		Assert.Contains("place=(0, 0, 0)", Play.Lines(output, "In-GameMenuBackground ")[0]);
		Assert.Contains("place=(0, 0, 0)", Play.Shown(output, "In-GameMenuOptionsBackground"));
		Assert.Equal(new[] { "Music off", "Music on" }, Play.Lines(output, "Music ").Select(l => l.Split('"')[1]));
		Assert.Equal(new[] { "stopped", "playing" }, Play.Lines(output, "Soundtrack ").Select(l => l.Split("sound=")[1]));
		Assert.Contains("Music=0\n", output);
		Assert.Contains("Music=1\n", output);
		Assert.Contains("text=\"Sounds off\"", Play.Shown(output, "Sounds"));
		Assert.Contains("Sounds=0\n", output);
		// Back, Quit, Cancel, Resume.
		Assert.Equal(new[] { "GAMEPAUSED menu=MAIN", "GAMEPAUSED menu=QUIT", "GAMEPAUSED menu=MAIN", "GAMEPLAY menu=MAIN" },
			output.Split('\n').SkipWhile(l => !l.StartsWith("Sounds=")).Skip(2).Take(4).Select(l => l.Split("state=")[1].Split(" level")[0]));
		Assert.Contains("place=(0, 0, 30)", Play.Shown(output, "In-GameMenuBackground"));
		Assert.EndsWith("load MainMenu\nad show banner top\nscene=MainMenu\n", output);
	}

	[Fact]
	public void PausedTimeDoesNotCountTowardsTheNextSlotCube()
	{
		foreach (string pause in new[] { "click inGameMenuButton", "key Escape" })
		{
			// The first slot cube has come by 7 seconds; the 10 paused seconds are not counted.
			// After Resume, 12 seconds of play still show one slot cube and 13.5 show two;
			// status[^5] is the line after the pause command.
			string output = Play.Run(Game("wait 7", pause, "wait 10", "click Resume", "wait 5", "wait 1.5"));
			string[] status = Play.Lines(output, "scene=Game");
			Assert.Contains("state=GAMEPAUSED", status[^5]);
			Assert.Contains("slots=1", status[^2]);
			Assert.Contains("slots=2", status[^1]);
		}
	}

	[Fact]
	public void ClearedTableSavesTheHigherScoreUnlocksTheNextLevelAndPlaysItOrQuits()
	{
		// Clearing every triple earns 27 × 100 = 2700 and empties the table; the pref lines print
		// what the win saved.
		string output = Play.Run(Game(ClearTable().Concat(new[] { "pref LevelHSEasy0", "pref UnlockedLevel", "pref SelectedLevel", "wait 0.1", "show Success", "click NextLevel" }).ToArray()));
		Assert.Contains("ad show interstitial\nscene=Game state=GAMEPAUSED menu=SUCCESS level=1 score=2700 table=0", output);
		Assert.Contains("LevelHSEasy0=2700\n", output);
		Assert.Contains("UnlockedLevel=1\n", output);
		Assert.Contains("SelectedLevel=1\n", output);
		Assert.Contains("place=(0, 0, 0)", Play.Shown(output, "Success"));
		Assert.Contains("state=GAMEPLAY menu=MAIN level=1 score=0 table=27 slots=0", Play.Status(output));

		// With 5000 already saved as the high score, the 2700 win leaves it at 5000. Version 1.0
		// is set first, as in MenuTests, where this lets a saved score stand.
		output = Play.Run(new[] { "pref Version 1.0", "pref LevelHSEasy0 5000" }.Concat(Game(ClearTable().Concat(new[] { "pref LevelHSEasy0", "click SuccessQuit", "wait 0.1" }).ToArray())).ToArray());
		Assert.Contains("LevelHSEasy0=5000\n", output);
		Assert.EndsWith("load MainMenu\nad show banner top\nscene=MainMenu\n", output);
	}

	[Fact]
	public void LastLevelEndsTheGameAndQuitsToTheMainMenu()
	{
		// UnlockedLevel 199 is preset because LevelSelect opens unlocked levels only. Clearing
		// this level leaves it at 199 and ends in LASTLEVELDONE rather than SUCCESS.
		string output = Play.Run(new[] { "pref Version 1.0", "pref UnlockedLevel 199" }.Concat(Play.ToGame(level: 199)).Concat(ClearTable())
			.Concat(new[] { "pref UnlockedLevel", "wait 0.1", "show LastLevel", "click LastLevelQuit", "wait 0.1" }).ToArray());
		Assert.Contains("ad show interstitial\nscene=Game state=GAMEPAUSED menu=LASTLEVELDONE level=199 score=2700 table=0", output);
		Assert.Contains("UnlockedLevel=199\n", output);
		Assert.Contains("place=(0, 0, 0)", Play.Shown(output, "LastLevel"));
		Assert.EndsWith("load MainMenu\nad show banner top\nscene=MainMenu\n", output);
	}

	[Fact]
	public void FullSlotsFailTheLevelEmptyingThemWhileTheScoreCanPayThenTryAgainOrQuit()
	{
		// status[13] below follows the tenth Watch click, with ten slots filled; the eleventh
		// fails the level.
		string[] fill = Enumerable.Repeat("click Watch", 11).ToArray();
		string cube = Triple();
		string output = Play.Run(Game(new[] { "click " + cube + "#1", "click " + cube + "#2", "click " + cube + "#3" }.Concat(fill)
			.Concat(new[] { "wait 0.1", "show Failed", "click TryAgain" }).Concat(fill).Concat(new[] { "click FailedQuit", "wait 0.1" }).ToArray()));
		string[] status = Play.Lines(output, "scene=Game");
		// The first failure takes the score from 300 to 100 and empties the slots. After TryAgain,
		// at status[17], play goes on with 100 points and 24 cubes, and the second failure ends at
		// 0.
		Assert.Contains("ad show interstitial\nscene=Game state=GAMEPAUSED menu=FAILED level=0 score=100 table=24 slots=0", output);
		Assert.Contains("slots=10", status[13]);
		Assert.Contains("place=(0, 0, 0)", Play.Shown(output, "Failed"));
		Assert.Contains("state=GAMEPLAY menu=MAIN level=0 score=100 table=24", status[17]);
		Assert.Contains("state=GAMEPAUSED menu=FAILED level=0 score=0 table=24 slots=0", status[^1]);
		Assert.EndsWith("load MainMenu\nad show banner top\nscene=MainMenu\n", output);
	}

	[Fact]
	public void FpsCounterShowsTheFrameRateOrSwitchesOffWithoutAGuiText()
	{
		Assert.Contains("text=\"60.00\"", Play.Shown(Play.Run(Game("wait 0.6", "show FPSCounter")), "FPSCounter"));

		// The FPSCounter scene run on its own has no GUIText on the counter, so it logs that and
		// goes on without an exception.
		string output = Play.In(AppContext.BaseDirectory, "FPSCounter", "wait 2", "show FPSCounter");
		Assert.StartsWith("FramesPerSecond needs a GUIText component!\nscene=FPSCounter\nFPSCounter place=", output);
		Assert.DoesNotContain("Exception", output);
	}
}
