/*
 * Drives the menu, splash, score, game-over, name-entry and pause screens through their GUI: Press
 * clicks a button by its label, Texts lists the drawn labels, and Application.loadedLevelName or
 * LevelAfter shows which level a choice loads. The pause test resets the engine to Level4 first,
 * because the pause menu's title depends on the level.
 */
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
		// AddComponent(Type) lets one test body serve both screen types from the theory rows.
		Obj("Screen").AddComponent(screen);
		Run(0.1f);
		Assert.Contains("Score:12345", Texts);
		Press(button);
		Assert.Equal("ScreenMainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void SplashCapsTheFrameRateCentresItsLogoAndLoadsTheMenuAfterFiveSeconds()
	{
		Fill(Place<scriptCompanyLogo>());
		Assert.Equal(60, Application.targetFrameRate);
		Assert.Equal("", LevelAfter(4.95f));
		// The logo is centred on a 1024 by 768 screen: 371 + 282/2 = 512 and 324 + 120/2 = 384.
		Assert.Equal(new Rect(371, 324, 282, 120), GUI.drawn[0].rect);
		Assert.Equal("ScreenMainMenu", LevelAfter(0.1f));
	}

	[Theory]
	[InlineData("Play", "Level1Intro")]
	[InlineData("Instructions", "ScreenInstructions")]
	public void MenuButtonsResetTheRunAndLoadTheirLevel(string button, string level)
	{
		Fill(Place<scriptMainMenu>());
		(SceneManager.lives, SceneManager.shield, SceneManager.score, SceneManager.ties, SceneManager.totalScore, SceneManager.totalTime) = (1, 30, 5, 6, 7, 8);
		PlayerPrefs.SetFloat("HIGHSCORE", 99);
		Run(0.05f);
		Press(button);
		Assert.Equal(level, Application.loadedLevelName);
		Assert.Equal((5, 200, 0, 0, 0, 0, 0f), (SceneManager.lives, SceneManager.shield, SceneManager.score, SceneManager.ties, SceneManager.totalScore, SceneManager.totalTime, PlayerPrefs.GetFloat("HIGHSCORE")));
	}

	[Fact]
	public void MenuSoundButtonTogglesMuteAndItsIconAndQuitQuits()
	{
		Fill(Place<scriptMainMenu>());
		Fill(Place<MainMenu>());
		Run(0.05f);
		Assert.Equal(new[] { "RAMain", "logo", "SoundIconOn", "", "Play", "Instructions", "Quit", "RAMain", "logo" }, Texts);
		// The sound button's label is its icon name, so after one press the same button is found
		// as SoundIconOff.
		Press("SoundIconOn");
		Assert.True(scriptMainMenu.muted && AudioListener.volume == 0);
		Press("SoundIconOff");
		Assert.True(!scriptMainMenu.muted && AudioListener.volume == 1);
		Press("Quit");
		Assert.True(Application.quitCalled);
	}

	[Fact]
	public void GameOverOffersTheMenuOrQuit()
	{
		Place<scriptGameOver2>();
		Run(0.05f);
		Assert.Contains("GAME OVER", Texts);
		Press("Quit Game");
		Assert.True(Application.quitCalled);
		Press("Try Again?");
		Assert.Equal("ScreenMainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void NameEntryKeepsFiveCharactersAndSavesThemAsName()
	{
		// entName is static, so it is cleared before this test types into it.
		scriptEnterName.entName = "";
		Place<scriptEnterName>();
		// Seven characters are typed but only the first five are kept, both on screen and in the
		// saved NAME.
		GUI.Type("LUKESKY");
		Run(0.05f);
		Assert.Equal("LUKES", PlayerPrefs.GetString("NAME"));
		Assert.Equal(new[] { "LUKES" }, Texts);
	}

	[Fact]
	public void PauseTouchStopsTimeAndShowsTheMenuWhoseButtonsResumeMuteAndQuit()
	{
		Engine.Reset("Level4");
		GameObject menu = Fill(Place<scriptPauseMenu>()).gameObject;
		// The pause menu starts hidden, and scriptPause shows it when paused.
		menu.active = false;
		scriptPause pause = Place<scriptPause>(x: 1, y: 1);
		pause.gameObject.AddComponent<GUITexture>();
		pause.PauseMenu = menu;
		Run(0.05f);
		// The pause spot sits 200 pixels from the right edge and 30 from the bottom of the 1024 by
		// 768 screen.
		Input.SetTouch(0, 1024 - 200, 768 - 30);
		Run(0.05f);
		Assert.True(Time.timeScale == 0 && AudioListener.pause && scriptPause.pause && menu.active);
		Assert.Equal("THE TRENCH", Texts[0]);
		Press("SoundIconOn");
		Assert.True(scriptMainMenu.muted && AudioListener.volume == 0);
		Press("Resume");
		Assert.True(Time.timeScale == 1 && !AudioListener.pause && !scriptPause.pause && !menu.active);
		for (int finger = 1; finger <= 3; finger++)
		{
			Input.SetTouch(finger, 1024 - 200, 768 - 30);
			Run(0.05f);
			// Each new finger on the pause spot is expected to toggle the pause: finger 1 pauses,
			// finger 2 resumes, finger 3 pauses again.
			Assert.Equal(finger != 2, scriptPause.pause && menu.active && Time.timeScale == 0);
		}
		Press("Quit");
		// Quitting from the paused menu must restore timeScale to 1 and clear the pause before
		// loading the menu.
		Assert.True(Time.timeScale == 1 && !scriptPause.pause && Application.loadedLevelName == "ScreenMainMenu");
	}
}
