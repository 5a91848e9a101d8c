using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

// Plays the example once, in its own process, with a command script on standard input.
static class Play
{
	public static string Run(params string[] lines) { return In(AppContext.BaseDirectory, "", lines); }

	public static string In(string folder, string scene, params string[] lines)
	{
		var start = new ProcessStartInfo("dotnet", $"\"{Path.Combine(AppContext.BaseDirectory, "example.dll")}\" {scene}")
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			WorkingDirectory = folder,
		};
		using Process host = Process.Start(start);
		host.StandardInput.Write(string.Join("\n", lines) + "\n");
		host.StandardInput.Close();
		string output = host.StandardOutput.ReadToEnd();
		host.WaitForExit();
		return output;
	}

	// From the first scene to the Game scene, through a flag, a difficulty, Continue and a level.
	public static string[] ToGame(string difficulty = "Easy", int level = 0, string flag = "Flag_UKUS")
	{
		return new[] { "click " + flag, "wait 0.1", "click " + difficulty, "wait 0.1", "click Continue", "wait 0.1", "click " + level, "wait 0.1" };
	}

	// The lines that begin with the prefix, in order.
	public static string[] Lines(string output, string prefix)
	{
		return output.Split('\n').Where(l => l.StartsWith(prefix)).ToArray();
	}

	// The last line that `show NAME` printed.
	public static string Shown(string output, string name)
	{
		return Lines(output, name + " ").Last();
	}

	// A vector that `show` printed, such as turn=(x, y, z).
	public static float[] Vector(string shown, string key)
	{
		Match m = Regex.Match(shown, key + @"=\(([-\d.]+), ([-\d.]+), ([-\d.]+)\)");
		return new[] { 1, 2, 3 }.Select(i => float.Parse(m.Groups[i].Value, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
	}

	// Whether two turns agree within a degree, each angle taken round the circle.
	public static bool SameTurn(float[] turn, params float[] expected)
	{
		return turn.Zip(expected, (a, b) => Math.Abs((a - b + 540) % 360 - 180) < 1).All(near => near);
	}

	// The last status line.
	public static string Status(string output)
	{
		return Lines(output, "scene=").Last();
	}
}
