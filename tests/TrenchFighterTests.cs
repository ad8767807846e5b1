/*
 * Tests the trench fighters: scriptXwingTrench in Level4, set by the constructor, and
 * scriptXwingTrench2 at the exhaust port after a reset to Level5. Each test places the fighter
 * with Fighter and feeds it touches, green lasers, trench bars or TIE contact, then checks shield,
 * lives, the playerAlive flag and the level loaded. The Level5 tests read
 * scriptXwingTrench.playerAlive even for the second fighter, so both fighters share that flag.
 */
using UnityEngine;
using Xunit;

/// <summary>scriptXwingTrench in the trench (Level4) and scriptXwingTrench2 at the exhaust port (Level5).</summary>
public class TrenchFighterTests : GameTest
{
	public TrenchFighterTests() : base("Level4") { }

	/// <summary>
	/// The laser is rotated 180 degrees so that, placed at a positive z, it travels toward -z at
	/// the fighter near the origin.
	/// </summary>
	static GreenLaser LaserAt(float z)
	{
		GreenLaser laser = Place<GreenLaser>("GreenLaser", z: z, radius: 0.5f);
		laser.transform.rotation = Quaternion.Euler(0, 180, 0);
		return laser;
	}

	[Fact]
	public void HeldPadsMoveItInsideItsBoxAndFireLasersThenTorpedoes()
	{
		scriptXwingTrench x = Fighter<scriptXwingTrench>();
		Input.SetTouch(0, 190, 100);
		Run(2);
		// Holding (190, 100) for two seconds carries the fighter to the right edge of its box, x
		// 5, and no further.
		Assert.Equal(new Vector3(5, 0, 0), x.transform.position);
		Input.SetTouch(1, 900, 100);
		Run(0.5f);
		Assert.True(Count("RedLasers") >= 2);
		Assert.Equal(0, Count("Torpedo"));
		// Torpedoes appear only after ProtonTorp is set; before that, only lasers fire.
		x.ProtonTorp = true;
		Run(0.5f);
		Assert.True(Count("Torpedo") >= 1);
	}

	[Fact]
	public void GreenLaserTakesTenShieldAndABarCrashTakesALifeUntilTheCountdownBringsItBack()
	{
		scriptXwingTrench x = Fighter<scriptXwingTrench>();
		GreenLaser laser = LaserAt(5);
		Run(0.2f);
		Assert.Equal(190, SceneManager.shield);
		// The green laser takes 10 shield (200 to 190) and is destroyed by the hit.
		Assert.False(laser);
		Place<scriptTrenchBarBack>("TrenchBar", z: 3, radius: 1);
		scriptExhaustPortMove port = Place<scriptExhaustPortMove>(z: 50);
		Run(0.5f);
		Assert.Equal(4, SceneManager.lives);
		Assert.False(scriptXwingTrench.playerAlive);
		Assert.False(x.GetComponent<Renderer>().enabled);
		float portZ = port.transform.position.z;
		scriptTrenchTie tie = Fill(Place<scriptTrenchTie>("TieFighter", z: 50, radius: 1));
		tie.managerObject = manager.gameObject;
		// While the fighter is dead, a TIE collision must change neither the shield nor the lives,
		// and the exhaust port must not move.
		Hit(tie, "Xwing");
		Assert.Equal((200, 4), (SceneManager.shield, SceneManager.lives));
		Run(3);
		Assert.Equal(portZ, port.transform.position.z);
		Run(5);
		Assert.True(scriptXwingTrench.playerAlive);
		Assert.True(x.GetComponent<Renderer>().enabled);
		// After the respawn, the same collision costs 30 shield, from 200 to 170.
		Hit(tie, "Xwing");
		Assert.Equal(170, SceneManager.shield);
	}

	[Theory]
	[InlineData(600, "ScreenGameOver")]
	[InlineData(400, "ScreenEnterName")]
	public void LosingTheLastLifeLoadsNameEntryOnlyForAScoreThatBeatsAStoredOne(float score3, string level)
	{
		Fighter<scriptXwingTrench>();
		// Stored slot 3 of 600 beats the 500 scored, so the game goes to game over; 400 does not,
		// so it goes to name entry. The score is saved as HIGHSCORE in both cases.
		for (int i = 1; i <= 5; i++) PlayerPrefs.SetFloat("Score" + i, i == 3 ? score3 : 1000);
		SceneManager.lives = 1;
		Run(0.1f);
		SceneManager.score = 500;
		Place<scriptTrenchBarBack>("TrenchBar", z: 3, radius: 1);
		Run(0.5f);
		Assert.Equal(500, PlayerPrefs.GetFloat("HIGHSCORE"));
		Assert.Equal(level, LevelAfter(8));
	}

	[Fact]
	public void AtTheExhaustPortItIsArmedAndItsTorpedoWins()
	{
		Engine.Reset("Level5");
		scriptXwingTrench2 x = Fighter<scriptXwingTrench2>();
		Place<scriptM5Music>("M5Music");
		Obj("Port", z: 30, tag: "ExhaustPort");
		Obj("Blow", z: 20, tag: "ExhaustPortBlow", radius: 1);
		scriptExhaustPort port = Place<scriptExhaustPort>();
		port.ObiWan = Clip("obiwan");
		port.PortDist = Prefab<scriptPortDistance>("PortDist").transform;
		port.PortDistSocket = Obj("Socket").transform;
		port.ProtonTorpAlert = Prefab<scriptMission5Alert2>("Alert").transform;
		port.ObiWanMusic = Prefab<scriptObiWanMusic>("ObiWanMusic").transform;
		Run(1.1f);
		SceneManager.score = 1234;
		// Just over a second in, the fighter is armed, the distance readout shows 30 (the
		// ExhaustPort-tagged object is at z 30), and the obiwan clip has played.
		Assert.True(x.ProtonTorp);
		Assert.Contains("30", Texts);
		Assert.Contains("obiwan", Engine.Sounds);
		Run(1);
		Assert.Null(GameObject.FindWithTag("M5Music"));
		Assert.Contains("Proton Torpedoes Armed!", Texts);
		Input.SetTouch(0, 900, 100);
		// One fire touch within a second must launch a torpedo and end the level; the score of
		// 1234, set after arming, becomes both totalScore and HIGHSCORE.
		Assert.Equal("Level5Ending", LevelAfter(1));
		Assert.Contains("torpedo", Engine.Sounds);
		Assert.Equal(1234, SceneManager.totalScore);
		Assert.Equal(1234, PlayerPrefs.GetFloat("HIGHSCORE"));
	}

	[Fact]
	public void InLevel5GreenLasersThatEmptyTheShieldTakeALifeThroughTheSecondFighter()
	{
		Engine.Reset("Level5");
		scriptXwingTrench2 x = Fighter<scriptXwingTrench2>();
		SceneManager.shield = 10;
		LaserAt(5);
		Run(0.2f);
		Assert.Equal(4, SceneManager.lives);
		Assert.Equal(200, SceneManager.shield);
		Assert.False(scriptXwingTrench.playerAlive);
		Assert.False(x.GetComponent<Renderer>().enabled);
	}
}
