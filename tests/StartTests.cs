/*
 * Starts the program to check the first scene with its soundtrack and ad manager, and runs the
 * CharacterTable scene in a fresh temporary folder to check its output file.
 */
using System.IO;
using Xunit;

public class StartTests
{
	[Fact]
	public void FirstSceneComesUpWithSoundtrackAndAdManager()
	{
		string output = Play.Run("wait 1", "show Soundtrack", "show AdsManager");
		Assert.StartsWith("scene=SelectLanguage", output);
		Assert.Contains("sound=playing", Play.Shown(output, "Soundtrack"));
		Assert.DoesNotContain("AdsManager not found", output);
	}

	[Fact]
	public void CharacterTableWritesEachCharacterOnceAndLogsAMissingInput()
	{
		string folder = Directory.CreateTempSubdirectory().FullName;
		string output = Play.In(folder, "CharacterTable", "wait 0.1");
		Assert.Contains("FileNotFoundException", output);
		Assert.EndsWith("scene=CharacterTable\n", output);

		// Each character is kept once, at its first appearance: abracadabra gives abrcd.
		File.WriteAllText(Path.Combine(folder, "Latin_in.txt"), "abracadabra ÁÉ á");
		Play.In(folder, "CharacterTable", "wait 0.1");
		Assert.Equal("abrcd ÁÉá", File.ReadAllText(Path.Combine(folder, "out.txt")));
	}
}
