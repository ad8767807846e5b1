/*
 * Plays cutscene, mover and banner scripts on the frame loop and checks, by the clock, what they
 * move, which sound cues they fire, which objects they destroy and which level they load. Each
 * test places scripts through Place or Fill, which give empty clip, texture and Transform fields a
 * named clip, blank texture or plain prefab. Time then advances with Run, or frame by frame with
 * Engine.Step, and the tests assert at chosen moments. Times add up from the start of a test. A
 * deadline is checked by asserting the script is alive just before it and gone just after it.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>Intros, endings and mission banners: they move their objects, play their cues on time and load the next level.</summary>
public class CutsceneTests : GameTest
{
	/// <summary>
	/// Each row gives the script, the second by which it must load its level (empty when it must
	/// load none within the run), and the sounds it must play, each written as name@time with the
	/// time floored to half seconds.
	/// </summary>
	[Theory]
	[InlineData(typeof(scriptCamMoveLevel1Intro1), 14, "Level1", "")]
	[InlineData(typeof(scriptCamMoveLevel2IntroB), 14, "Level2", "PickUp@2 FightersComing@6 TieFlyby@10")]
	[InlineData(typeof(scriptCamMoveLevel3IntroB), 15, "Level3", "gotOne@1 Hit@6")]
	[InlineData(typeof(scriptCamMoveLevel4Intro2), 8.1f, "Level4", "XwingBy@1 XwingBy@2 XwingBy@3")]
	[InlineData(typeof(scriptLevel4Intro), 6, "Level4", "")]
	[InlineData(typeof(scriptLevel4Score), 6, "Level5Intro", "")]
	[InlineData(typeof(scriptLevel5Intro), 6, "Level5", "")]
	[InlineData(typeof(scriptTieFighterLevel5Intro1), 11.25f, "Level5", "")]
	[InlineData(typeof(scriptCamMoveLevel5Ending2), 34, "Level5Score", "ShipFlyby@2.5 ShipFlyby@15.5")]
	[InlineData(typeof(scriptCamMoveLevel5Intro2), 40, "", "Stabilize@1 TakeThem@7")]
	[InlineData(typeof(scriptCamMoveLevel2IntroA), 40, "", "XwingFlyby@0")]
	public void CutscenesPlayTheirCuesOnTimeThenLoadTheNextLevel(Type script, float seconds, string level, string cues)
	{
		Place(script);
		string heard = "";
		// The load must fall between seconds and seconds + 0.1. An earlier load fails inside this
		// callback. A later one leaves the level name empty when the loop ends, so the level
		// assertion fails.
		Engine.LevelLoaded = _ => Assert.InRange(Time.time, seconds, seconds + 0.1f);
		while (Time.time < seconds + 0.1f && Application.loadedLevelName == "")
		{
			int before = Engine.Sounds.Count;
			Engine.Step(1 / 60f);
			// Only sounds added during this frame are appended. At Time.time 6.3, Math.Floor(12.6)
			// / 2 gives 6 and prints @6; at 2.7 it gives 2.5.
			for (int i = before; i < Engine.Sounds.Count; i++) heard += $" {Engine.Sounds[i]}@{Math.Floor(Time.time * 2) / 2:0.#}";
		}
		// Trim drops the space that starts every entry, so a script with no cues compares equal to
		// the empty string.
		Assert.Equal(cues, heard.Trim());
		Assert.Equal(level, Application.loadedLevelName);
	}

	/// <summary>
	/// Each row is the displacement the script's object must show after one second, starting from z
	/// = 300.
	/// </summary>
	[Theory]
	[InlineData(typeof(ForwardMover), 0, 0, 4)]
	[InlineData(typeof(ForwardMover2), 0, 0, 8)]
	[InlineData(typeof(scriptXwingLevel1Intro), 0, 0, 2.5f)]
	[InlineData(typeof(scriptXwingFlatLevel1Intro1), 0, 2.5f, 0)]
	[InlineData(typeof(scriptTieFighterLevel2Intro), 0, 0, 73.5f)]
	[InlineData(typeof(scriptTieFighterLevel5Intro1), 0, 0, 12.5f)]
	[InlineData(typeof(scriptCamMoveLevel5Intro1), -10, 0, 0)]
	[InlineData(typeof(SpinAndRecede), 0, 0, -1)]
	[InlineData(typeof(scriptTrenchExplosion), 0, 0, 20)]
	[InlineData(typeof(scriptRebelLogo), 0, 0, -200)]
	public void MoversCoverTheirDistanceInASecond(Type script, float x, float y, float z)
	{
		Transform mover = Place(script, z: 300).transform;
		Run(1);
		Vector3 moved = mover.position - new Vector3(0, 0, 300);
		// The tolerance is 5% of the distance moved but never under 0.05. The 73.5 row may miss by
		// about 3.7; a row near 1 may miss by 0.05.
		Assert.True(Vector3.Distance(new Vector3(x, y, z), moved) < 0.05f * Math.Max(1, moved.magnitude), moved.ToString());
	}

	/// <summary>
	/// At 3.3 s the main camera is back on and the level 4 camera remains; by 3.7 s that camera is
	/// gone and the level 1 camera has sunk to y -0.925. By 6.7 s it rests at -1.1, the Death Star
	/// object is gone with an explosion sound and clone, and the other two remain. The level 3
	/// camera goes by 7.1 s. The level 5 ending camera lasts to 14.0 s but not 14.2 s.
	/// </summary>
	[Fact]
	public void CutsceneCamerasStopAtTheFloorSwitchCamerasAndGoAway()
	{
		Transform sinking = Place(typeof(scriptCamMoveLevel1Intro1)).transform;
		var first = (scriptCamMoveLevel4Intro1)Place(typeof(scriptCamMoveLevel4Intro1));
		first.MainCam = Obj("MainCam");
		// MainCam starts inactive, so the check at 3.3 s shows the script switched it on.
		first.MainCam.active = false;
		Component[] leaving = { Place(typeof(scriptCamMoveLevel3IntroA)), Place(typeof(scriptCamMoveLevel5Ending)), Place(typeof(scriptDeathStarLevel5Ending)) };
		Run(3.3f);
		Assert.True(first.MainCam.active);
		Assert.True(first);
		Run(0.4f);
		Assert.False(first);
		Assert.Equal(-0.925f, sinking.position.y, 0.01f);
		Run(3);
		Assert.Equal(-1.1f, sinking.position.y, 0.001f);
		Assert.Equal(new[] { true, true, false }, Array.ConvertAll(leaving, c => (bool)c));
		Assert.Contains("ExplosionAudio", Engine.Sounds);
		Assert.NotNull(GameObject.Find("Explosion(Clone)"));
		Run(0.4f);
		Assert.False(leaving[0]);
		Run(6.9f);
		Assert.True(leaving[1]);
		Run(0.2f);
		Assert.False(leaving[1]);
	}

	[Fact]
	public void LoaderActivatesItsObjectsThenLoadsLevel1AfterASecond()
	{
		GameObject hidden = Obj("Hidden");
		// The child is made inactive too. Find returns only active objects in the scene, so
		// finding Part shows the loader activated the child as well as the root.
		Child(hidden, "Part", 0, 0, 0).gameObject.active = false;
		hidden.active = false;
		Place<scriptLoader>().tbObjects = new[] { hidden };
		Run(0.1f);
		Assert.True(hidden.active && GameObject.Find("Part"));
		// Level1 must not have loaded by 0.9 s but must have by 1.1 s.
		Assert.Equal("", LevelAfter(0.8f));
		Assert.Equal("Level1", LevelAfter(0.2f));
	}

	/// <summary>
	/// Game time is nearly frozen here, so the script is followed frame by frame. After frame 1 the
	/// time scale is near zero, the listener is muted and the second camera is on. The script still
	/// exists after frame 35 and is gone after frame 37, with time scale, volume and main camera
	/// restored.
	/// </summary>
	[Fact]
	public void CameraRotateSpinsWithTimeAllButStoppedThenGivesBackCameraAndSound()
	{
		scriptCameraRotate rotate = Place<scriptCameraRotate>();
		rotate.Maincamera1 = Obj("Main").AddComponent<Camera>();
		rotate.Maincamera1.gameObject.AddComponent<scriptCamAudio>();
		rotate.camera2 = Obj("Second").AddComponent<Camera>();
		rotate.camera2.enabled = false;
		Engine.Step(1 / 60f);
		Assert.True(Time.timeScale < 1e-6f && AudioListener.volume == 0 && rotate.camera2.enabled && !rotate.Maincamera1.enabled);
		for (int frame = 2; frame <= 35; frame++) Engine.Step(1 / 60f);
		Assert.True(rotate);
		Engine.Step(1 / 60f);
		Engine.Step(1 / 60f);
		Assert.False(rotate);
		Assert.True(Time.timeScale == 1 && AudioListener.volume == 1 && rotate.Maincamera1.enabled);
	}

	[Theory]
	[InlineData(typeof(scriptMission1Alert), "Destroy The Deflection Towers!", "")]
	[InlineData(typeof(scriptMission1Alert2), "Good Work!", "Level1Score")]
	[InlineData(typeof(scriptMission2Alert), "Destroy The Tie Fighters!", "")]
	[InlineData(typeof(scriptMission2Alert2), "Good Work!", "Level2Score")]
	[InlineData(typeof(scriptMission3Alert), "Protect The Ywings!", "")]
	[InlineData(typeof(scriptMission3Alert2), "Good Work!", "Level3Score")]
	[InlineData(typeof(scriptMission3Alert3), "All Ywings Destroyed! Mission Failed!", "Level3")]
	[InlineData(typeof(scriptMission3Alert4), "Ywing Destroyed! Only 4 Left!", "")]
	[InlineData(typeof(scriptMission4Alert), "Navigate The Trench!", "")]
	[InlineData(typeof(scriptMission4Alert2), "Watch For Enemy Fighters!", "Level5Intro")]
	[InlineData(typeof(scriptMission5Alert), "Launch Torpedoes Into Exhaust Port!", "")]
	[InlineData(typeof(scriptMission5Alert2), "Proton Torpedoes Armed!", "")]
	public void BannersBlinkPlayTheirCueAfterASecondThenGoOrLoadTheNextLevel(Type banner, string text, string level)
	{
		SceneManager.Ywings = 4;
		Component script = Place(banner);
		// At 0.25 s only the banner text shows, in yellow. At 0.75 s nothing is drawn and no sound
		// has played. By 1.15 s one cue has played. At 5.95 s the script remains; by 6.15 s it is
		// destroyed and the row's level, or none, is loaded.
		Run(0.25f);
		Assert.Equal(new[] { text }, Texts);
		Assert.Equal(Color.yellow, GUI.drawn[0].color);
		Run(0.5f);
		Assert.Empty(Texts);
		Assert.Empty(Engine.Sounds);
		Run(0.4f);
		Assert.Single(Engine.Sounds);
		Run(4.8f);
		Assert.True(script);
		Run(0.2f);
		Assert.Equal(level, Application.loadedLevelName);
		Assert.False(script);
	}
}
