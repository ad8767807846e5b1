// The start: does the engine's part of starting the game on the stand-in engine. The splash is the
// first scene; ScreenMainMenu gets scriptMainMenu with blank placeholder textures. Actions come from
// standard input, one a line: "click X Y" (screen pixels from the top left) or "wait SECONDS".
using System;
using System.IO;
using UnityEngine;

public static class Program
{
	const float FrameTime = 1 / 60f;

	public static void Main() => Play(Console.In, Console.Out);

	public static void Play(TextReader input, TextWriter output)
	{
		Engine.Reset("CompanyLogo");
		Engine.LevelLoaded = level =>
		{
			output.WriteLine("level loaded: " + level);
			if (level == "ScreenMainMenu") PlaceMainMenu();
		};
		var logo = new GameObject("CompanyLogo").AddComponent<scriptCompanyLogo>();
		logo.MMLogo = Blank("MMLogo");

		var printer = new Printer(output);
		// The splash takes no input: it plays until the next level has loaded and drawn its first frame.
		while (Application.loadedLevelName == "CompanyLogo" && Time.time < 30) printer.Frame();
		printer.Frame();
		for (string line; (line = input.ReadLine()) != null && !Application.quitCalled;)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 3 && words[0] == "click")
			{
				GUI.Click(float.Parse(words[1]), float.Parse(words[2]));
				printer.Frame();
				printer.Frame();
			}
			else if (words.Length == 2 && words[0] == "wait")
				for (float t = 0; t < float.Parse(words[1]); t += FrameTime) printer.Frame();
			else if (words.Length > 0)
				output.WriteLine("unknown action: " + line);
		}
		if (Application.quitCalled) output.WriteLine("quit");
	}

	static void PlaceMainMenu()
	{
		var menu = new GameObject("MainMenu").AddComponent<scriptMainMenu>();
		menu.logo = Blank("logo");
		menu.RAMain = Blank("RAMain");
		menu.SoundIconOn = Blank("SoundIconOn");
		menu.SoundIconOff = Blank("SoundIconOff");
	}

	static Texture2D Blank(string name) => new Texture2D { name = name };

	/// <summary>Runs one frame and prints what it changed on screen, the clips played and any script error.</summary>
	class Printer
	{
		readonly TextWriter output;
		string screen = "";
		int sounds, errors;

		public Printer(TextWriter output) { this.output = output; }

		public void Frame()
		{
			Engine.Step(FrameTime);
			string now = string.Join(Environment.NewLine, GUI.drawn.ConvertAll(d => "  " + d));
			if (now != screen)
				output.WriteLine($"screen at {Time.time:0.00} s:" + Environment.NewLine + now);
			screen = now;
			for (; sounds < Engine.Sounds.Count; sounds++) output.WriteLine("sound: " + Engine.Sounds[sounds]);
			for (; errors < Engine.Errors.Count; errors++) output.WriteLine("error: " + Engine.Errors[errors].Message);
		}
	}
}
