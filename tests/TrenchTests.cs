/*
 * Tests the Level4 trench and the Level5 exhaust-port run around the player's fighter: looping
 * trench segments, the clock that ends the trench, bars that score and recycle, turrets and TIE
 * fighters, the TIE Advanced fight and the ally ship that brings the port. Control wires one
 * scriptTrenchBarControl to three forward bars, two back bars and a turret. Reset reads each bar's
 * reset value, which is 0 once the bars are stopped.
 */
using UnityEngine;
using Xunit;

/// <summary>The trench of Level4 and the exhaust-port run of Level5 around the player's fighter.</summary>
public class TrenchTests : GameTest
{
	public TrenchTests() : base("Level4") { }

	static T[] Bars<T>(int count, float yaw) where T : Component
	{
		var bars = new T[count];
		for (int i = 0; i < count; i++)
		{
			// Every bar starts at z -40, past the trench's near end, so bars show up ahead only
			// after they are recycled.
			bars[i] = Place<T>(z: -40);
			bars[i].transform.rotation = Quaternion.Euler(0, yaw, 0);
		}
		return bars;
	}

	static scriptTrenchBarControl Control(out Component[] bars)
	{
		scriptTrenchBarControl control = Place<scriptTrenchBarControl>();
		scriptTrenchBarForward[] forward = Bars<scriptTrenchBarForward>(3, 180);
		scriptTrenchBarBack[] back = Bars<scriptTrenchBarBack>(2, 0);
		(control.TrenchObject1, control.TrenchObject2, control.TrenchObject5) = (forward[0].gameObject, forward[1].gameObject, forward[2].gameObject);
		(control.TrenchObject3, control.TrenchObject4) = (back[0].gameObject, back[1].gameObject);
		control.TurretObject = Fill(Place<scriptDSTurretTrench>(z: 90)).gameObject;
		bars = new Component[] { forward[0], forward[1], forward[2], back[0], back[1] };
		return control;
	}

	static float Reset(Component bar) => bar is scriptTrenchBarForward f ? f.reset : ((scriptTrenchBarBack)bar).reset;

	[Fact]
	public void TrenchLoopsAndAfterItsTimeTheClockStopsTheTurretAndBarsAndBringsTheEndMessage()
	{
		scriptTrench segment = Place<scriptTrench>(z: -35.5f);
		scriptTrenchBack back = Place<scriptTrenchBack>(z: -35.5f);
		back.transform.rotation = Quaternion.Euler(0, 180, 0);
		scriptTrenchTime clock = Fill(Place<scriptTrenchTime>());
		scriptTrenchBarControl bars = Control(out Component[] all);
		(clock.TrenchObject1, clock.TrenchObject2, clock.TrenchObject3, clock.TrenchObject4, clock.TrenchObject5) = (bars.TrenchObject1, bars.TrenchObject2, bars.TrenchObject3, bars.TrenchObject4, bars.TrenchObject5);
		clock.TurretObject = Place<scriptTrenchTurboLaser>().gameObject;
		// With TrenchTime 3, there is no end message at 2.95 seconds but there is one at 3.05, and
		// by then the turret's Shoot and every bar's reset are 0.
		clock.TrenchTime = 3;
		Run(0.1f);
		// A segment placed at z -35.5 is expected between z 93 and 95 after 0.1 seconds, having
		// looped to the far end; with stop set it stays there.
		Assert.InRange(segment.transform.position.z, 93, 95);
		Assert.InRange(back.transform.position.z, 93, 95);
		segment.stop = true;
		bars.StartTrenchBars();
		Run(2.85f);
		Assert.InRange(segment.transform.position.z, 93, 95);
		Assert.Null(GameObject.Find("Level4EndMsg(Clone)"));
		Run(0.1f);
		Assert.NotNull(GameObject.Find("Level4EndMsg(Clone)"));
		Assert.Equal(0, clock.TurretObject.GetComponent<scriptTrenchTurboLaser>().Shoot);
		Assert.All(all, bar => Assert.Equal(0, Reset(bar)));
	}

	[Fact]
	public void BarsScoreAsTheyPassTheFighterAndPastTheEndComeBackOnlyWhileStarted()
	{
		Place<scriptTrenchBarBack>(z: 4.9f);
		Place<scriptTrenchBarForward>(z: 4.9f).transform.rotation = Quaternion.Euler(0, 180, 0);
		Run(0.5f);
		// Both bars pass the fighter near the origin within half a second, for 100 points each.
		Assert.Equal(200, SceneManager.score);
		scriptTrenchBarControl control = Control(out Component[] bars);
		Run(5);
		// Without StartTrenchBars, five seconds leave every bar behind z -36; once started, each
		// bar must pass z 70 at least once in 3000 frames (50 seconds).
		Assert.All(bars, bar => Assert.True(bar.transform.position.z < -36));
		control.StartTrenchBars();
		var returned = new bool[bars.Length];
		for (int frame = 0; frame < 3000; frame++)
		{
			Engine.Step(1 / 60f);
			for (int i = 0; i < bars.Length; i++) returned[i] |= bars[i].transform.position.z > 70;
		}
		Assert.All(returned, Assert.True);
		control.StopTurrets();
		Assert.Equal(0, control.TurretObject.GetComponent<scriptDSTurretTrench>().reset);
	}

	[Fact]
	public void TurretsAndTrenchFightersFireAtTheFighterAndFallToItsLasers()
	{
		scriptXwingTrench x = Fighter<scriptXwingTrench>();
		scriptTrenchTurboLaser turbo = Place<scriptTrenchTurboLaser>(z: 40);
		(turbo.target, turbo.TurboLaserSocket, turbo.Shoot) = (x.transform, Child(turbo.gameObject, "Socket", 0, 0, 1), 100);
		turbo.transform.rotation = Quaternion.Euler(0, 180, 0);
		turbo.TurboLasers = Prefab<scriptGreenTurboLaser>("Turbo", "TurboGreenLaser", 2).transform;
		Engine.Step(1 / 60f);
		// Shoot is 100 for one frame only and then 0, so exactly one turbolaser shot goes out.
		turbo.Shoot = 0;

		Run(0.5f);
		// That one shot costs 20 shield and is destroyed on the hit.
		Assert.Equal(180, SceneManager.shield);
		Assert.Null(GameObject.Find("Turbo(Clone)"));

		scriptDSTurretTrench turret = Fill(Place<scriptDSTurretTrench>(z: 20, radius: 1));
		Hit(turret, "RedLasers");
		Hit(turret, "RedLasers");
		// Two red hits destroy the turret for 100 points, and it reappears behind the fighter
		// between z -38 and -35.
		Assert.Equal((100, 1), (SceneManager.score, SceneManager.turrets));
		Assert.InRange(turret.transform.position.z, -38, -35);

		scriptTrenchTie tie = Fill(Place<scriptTrenchTie>("TieFighter", z: -3, radius: 1));
		(tie.target, tie.TFshoot, tie.managerObject) = (x.transform, 100, manager.gameObject);
		Run(0.6f);
		// With TFshoot at 100, the trench TIE brings the shield down a further 30 within 0.6
		// seconds.
		Assert.Equal(150, SceneManager.shield);
		Assert.NotNull(GameObject.Find("TieFighterLasers(Clone)"));
		for (int hit = 1; hit <= 6; hit++) Hit(tie, "RedLasers");
		Assert.False(tie);
		// Six red hits destroy the TIE; the score rises from 100 to 900 and ties counts 1.
		Assert.Equal((900, 1), (SceneManager.score, SceneManager.ties));
		Assert.NotNull(GameObject.Find("ExplodedTieF(Clone)"));
	}

	[Fact]
	public void TrenchTieAIFollowsBehindAndAboveItsTarget()
	{
		scriptTrenchTieAI ai = Place<scriptTrenchTieAI>(z: -50);
		ai.target = Obj("Target", y: 2, z: 10).transform;
		Run(5);
		// The AI settles 5 units above and 10 behind its target at (0, 2, 10), that is at (0, 7,
		// 0).
		Assert.True(Vector3.Distance(new Vector3(0, 7, 0), ai.transform.position) < 0.1f, ai.transform.position.ToString());
	}

	[Fact]
	public void TieAdvancedTakesFifteenHitsToBringTheAllyShipWhoseVolleyEndsTheFight()
	{
		Engine.Reset("Level5");
		SceneManager m = Manager();
		scriptTrenchBarControl control = Control(out Component[] bars);
		scriptTrenchTieAdvanced boss = Fill(Place<scriptTrenchTieAdvanced>(radius: 1, z: 10));
		(boss.managerObject, boss.timeScript) = (m.gameObject, control.gameObject);
		scriptTrenchTie[] wingmen = { Fill(Place<scriptTrenchTie>(z: 100)), Fill(Place<scriptTrenchTie>(z: 100)) };
		(boss.Wingman1, boss.Wingman2) = (wingmen[0].gameObject, wingmen[1].gameObject);
		Run(0.05f);
		GameObject side = Obj("Side", tag: "TrenchSide", radius: 1, z: boss.transform.position.z);
		Run(0.05f);
		// While the TrenchSide object touches the boss, every bar's reset reads 0.05; once the
		// object moves away it returns to 0.
		Assert.All(bars, bar => Assert.Equal(0.05f, Reset(bar)));
		side.transform.position = new Vector3(0, 0, 100);
		Run(0.05f);
		Assert.All(bars, bar => Assert.Equal(0, Reset(bar)));
		for (int hit = 1; hit <= 8; hit++) Hit(boss, "RedLasers");
		// Eight hits leave the boss with Life 120, score 800 (100 per hit) and the TheForce cue.
		Assert.Equal((120, 800), (boss.Life, SceneManager.score));
		Assert.Contains("TheForce", Engine.Sounds);
		for (int hit = 9; hit <= 15; hit++) Hit(boss, "RedLasers");
		// The fifteenth hit ends the fight: the score reaches 51600, ties counts 1, and the ally
		// ship appears.
		Assert.Equal((51600, 1), (SceneManager.score, SceneManager.ties));
		Assert.NotNull(GameObject.Find("MFalcon(Clone)"));
		control.StartTrenchBars();
		Run(1);
		// Within a second the boss and both wingmen are gone and the ally fires two volleys; the
		// bars and turret are stopped again even though StartTrenchBars was called.
		Assert.False(boss || wingmen[0] || wingmen[1]);
		Assert.NotNull(GameObject.Find("SpinOut(Clone)"));
		Assert.Equal(2, Engine.Sounds.FindAll(s => s == "MFalconLaserAudio").Count);
		Assert.All(bars, bar => Assert.Equal(0, Reset(bar)));
		Assert.Equal(0, control.TurretObject.GetComponent<scriptDSTurretTrench>().reset);
	}

	[Fact]
	public void AllyShipBringsTheExhaustPortAndTheMusicHandsOver()
	{
		scriptTrenchMFalcon falcon = Fill(Place<scriptTrenchMFalcon>());
		scriptObiWanMusic music = Fill(Place<scriptObiWanMusic>());
		Run(2.1f);
		// By 2.1 seconds the ally's flyby sound has played, followed by LetsBlowThis.
		Assert.Equal(new[] { "MFalconByAudio", "LetsBlowThis" }, Engine.Sounds);
		Run(6.8f);
		Assert.Null(GameObject.Find("ExhaustPort(Clone)"));
		Run(0.2f);
		// The exhaust port appears between 8.9 and 9.1 seconds, and the ally ship is destroyed at
		// the same time.
		Assert.NotNull(GameObject.Find("ExhaustPort(Clone)"));
		Assert.False(falcon);
		Run(12);
		Assert.NotNull(GameObject.Find("FinalTrenchMusic(Clone)"));
		Assert.True(music);
		Run(1);
		// The final trench music is up by 21.1 seconds, and the earlier music object is gone a
		// second later.
		Assert.False(music);
	}
}
