/*
 * Runs the whole program on scripted input through Program.Play and checks the text it writes.
 * With no input it must show the logo frame and then the menu. Of the two clicks, the first must
 * show the mute icon before the second loads Level1Intro.
 */
using System.IO;
using Xunit;

public class ExampleTests : GameTest
{
	static string Start(string input)
	{
		var output = new StringWriter();
		Program.Play(new StringReader(input), output);
		return output.ToString();
	}

	[Fact]
	public void WithNoInputTheLogoShowsThenTheMenuAfterFiveSeconds()
	{
		string shown = Start("");
		Assert.Matches(@"^screen at 0\.02 s:\s+DrawTexture \(371, 324, 282, 120\) \[MMLogo\]\s+level loaded: ScreenMainMenu\s+screen at 5\.0\d s:", shown);
		Assert.Contains("Button (362, 170, 300, 55) \"Play\"", shown);
	}

	[Fact]
	public void ClicksPressTheMenusButtons()
	{
		string shown = Start("click 82 52\nclick 512 200\n");
		int muted = shown.IndexOf("[SoundIconOff]"), loaded = shown.IndexOf("level loaded: Level1Intro");
		Assert.True(muted > 0 && loaded > muted, shown);
	}
}
