using UnityEngine;
using Xunit;

/// <summary>The menu, the score screens, name entry and pause.</summary>
public class ScreenTests : GameTest
{
	[Theory]
	[InlineData(typeof(GameOverScreen), "Try Again")]
	[InlineData(typeof(VictoryScreen), "Main Menu")]
	public void ScoreScreensShowTheSavedHighscoreAndGoBackToTheMenu(System.Type screen, string button)
	{
		PlayerPrefs.SetFloat("HIGHSCORE", 12345);
		Obj("Screen").AddComponent(screen);
		Run(0.1f);
		Assert.Contains("Score:12345", Texts);
		Press(button);
		Assert.Equal("ScreenMainMenu", Application.loadedLevelName);
	}
}
