/*
 * Runs the Level1–Level3 combat scripts against a filled SceneManager. It checks how many hits a
 * target takes to die, the scores and counters in SceneManager's static fields, the messages and
 * wrecks spawned, and when enemies fire. The constructor gives every test a manager and one short
 * run. Tests for another level call Engine.Reset and build their own manager. Hits come from Hit,
 * which holds a tagged shot on the target for 0.05 s and then removes it.
 */
using UnityEngine;
using Xunit;

/// <summary>The open-space missions: the towers of Level1, the squadron of Level2 and the escort of Level3.</summary>
public class MissionTests : GameTest
{
	public MissionTests()
	{
		manager = Fill(Manager());
		// One short run lets the manager's first frame pass before a test places its targets.
		Run(0.05f);
	}

	[Fact]
	public void LaserBoltsWearDownATowerAndTheEighthTowerBringsTheMessage()
	{
		// The tower counter is preset so that this tower's loss brings TowersDestroyedMsg.
		SceneManager.DTowers = 1;
		scriptDeflectionTower tower = Fill(Place<scriptDeflectionTower>("DeflectionTower", z: 20, radius: 2));
		tower.managerobject = manager.gameObject;
		LaserBolt bolt = Fill(Prefab<LaserBolt>("Bolt", "RedLasers", 0.3f));
		// Each bolt spawns at the origin and must be gone within 0.3 s. The tower survives 39
		// bolts and falls to the fortieth.
		for (int shot = 1; shot <= 40; shot++)
		{
			Object.Instantiate(bolt, Vector3.zero, Quaternion.identity);
			Run(0.3f);
			Assert.Equal(0, Count("RedLasers"));
			Assert.Equal(shot < 40, (bool)tower);
		}
		Assert.Equal(11200, SceneManager.totalScore);
		Assert.NotNull(GameObject.Find("TowersDestroyedMsg(Clone)"));
		Assert.NotNull(GameObject.Find("destroyedTower(Clone)"));
		Assert.Contains("damageFXSound", Engine.Sounds);
	}

	[Fact]
	public void TurretsFallToTwoLaserHitsAndAShieldTakesThreeFighters()
	{
		scriptDSTurret turret = Fill(Place<scriptDSTurret>(radius: 1, z: 10));
		scriptDSTurboLaser turbo = Fill(Place<scriptDSTurboLaser>(radius: 1, z: -10));
		ShieldCounter shield = Place<ShieldCounter>(radius: 1, x: 10);
		turbo.target = Obj("Target", x: 50, z: -10).transform;
		// After one laser hit each, both still stand. The turbolaser has turned toward its target
		// at x 50, with a yaw between 10 and 90 degrees, and after 3 s more it has fired.
		Hit(turret, "RedLasers");
		Hit(turbo, "RedLasers");
		Assert.True(turret && turbo);
		Assert.InRange(turbo.transform.eulerAngles.y, 10, 90);
		Run(3);
		Assert.NotNull(GameObject.Find("TurboLasers(Clone)"));
		Hit(turret, "RedLasers");
		Hit(turbo, "RedLasers");
		Assert.False(turret || turbo);
		// Together the two kills add 100 to score and 1 to turrets.
		Assert.Equal((100, 1), (SceneManager.score, SceneManager.turrets));
		Assert.Contains("ExplosionAudio", Engine.Sounds);
		// The shield survives two TieFighter contacts and is gone after the third.
		Hit(shield, "TieFighter");
		Hit(shield, "TieFighter");
		Assert.True(shield);
		Hit(shield, "TieFighter");
		Assert.False(shield);
	}

	[Fact]
	public void TieFighterFiresOnlyWhenCloseAndAheadDiesToThreeLasersAndTheSixteenthBringsTheMessage()
	{
		// The fighter holds fire with the target 50 units off to the side and 80 units ahead, and
		// fires once the target is 40 units ahead.
		Engine.Reset("Level2");
		SceneManager m = Fill(Manager());
		scriptTiefighter tie = Fill(Place<scriptTiefighter>("TieFighter", radius: 1));
		(tie.managerObject, tie.TFshoot) = (m.gameObject, 100);
		tie.target = Obj("Xwing", x: 40, z: 30).transform;
		Run(0.1f);
		Assert.Null(GameObject.Find("TieFighterLasers(Clone)"));
		tie.target.position = new Vector3(0, 0, 80);
		Run(0.1f);
		Assert.Null(GameObject.Find("TieFighterLasers(Clone)"));
		tie.target.position = new Vector3(0, 0, 40);
		Run(0.1f);
		Assert.NotNull(GameObject.Find("TieFighterLasers(Clone)"));
		// TfsCount is preset so this kill completes the squadron. Two hits add 100 to score
		// without a kill. The third brings the totals, leaves TfsCount at 16, moves the fighter to
		// a z between -451 and -399, and spawns SquadronDefeatedMsg.
		SceneManager.TfsCount = 1;
		Hit(tie, "RedLasers");
		Hit(tie, "RedLasers");
		Assert.Equal((100, 0), (SceneManager.score, SceneManager.ties));
		Hit(tie, "RedLasers");
		Assert.Equal((650, 1, 16), (SceneManager.totalScore, SceneManager.totalTies, SceneManager.TfsCount));
		Assert.InRange(tie.transform.position.z, -451, -399);
		Assert.NotNull(GameObject.Find("SquadronDefeatedMsg(Clone)"));
	}

	[Fact]
	public void EnemyAIChasesThePlayerWithinSightAndSmoothLookAtTurnsToItsTarget()
	{
		EnemyAI ai = Place<EnemyAI>();
		GameObject player = Obj("Player", z: 40, tag: "Player");
		SmoothLookAt look = Place<SmoothLookAt>(z: 30);
		look.target = Obj("Target", x: 50, z: 30).transform;
		Run(0.05f);
		// Chasing starts with the player 40 units away and has stopped 2 s after it moves to 60.
		// Meanwhile the look script has turned to within 80 degrees of +x.
		Assert.True(ai.isChasing);
		player.transform.position = new Vector3(0, 0, 60);
		Run(2);
		Assert.False(ai.isChasing);
		Assert.InRange(Vector3.Angle(look.transform.forward, new Vector3(1, 0, 0)), 0, 80);
	}

	/// <summary>
	/// Builds a Level3 escort: lights named EngineFlare1 and EngineFlare2, a filled manager, and a
	/// Y-wing with one light in both glow fields. A fighter at z -30 targets the Y-wing, and the
	/// Y-wing's TFighterObject points back at the fighter.
	/// </summary>
	scriptLevel3Ywing Ywing(out scriptTiefighterYwing tie)
	{
		Engine.Reset("Level3");
		Obj("EngineFlare1").AddComponent<Light>();
		Obj("EngineFlare2").AddComponent<Light>();
		SceneManager m = Fill(Manager());
		scriptLevel3Ywing y = Fill(Place<scriptLevel3Ywing>("Ywing", radius: 1));
		y.managerObject = m.gameObject;
		y.engineGlow1 = y.engineGlow2 = y.gameObject.AddComponent<Light>();
		y.gameObject.AddComponent<AudioSource>();
		y.gameObject.AddComponent<Renderer>();
		tie = Fill(Place<scriptTiefighterYwing>("TieFighter", z: -30, radius: 1));
		(tie.managerObject, tie.TFshoot, tie.target) = (m.gameObject, 100, y.transform);
		y.TFighterObject = tie.gameObject;
		Run(0.05f);
		return y;
	}

	[Fact]
	public void EscortLosesShieldToLasersAndRamsThenLeavesAWreckAndTheBannerForOneLost()
	{
		scriptLevel3Ywing y = Ywing(out scriptTiefighterYwing tie);
		y.shield = 40;
		// A GreenLaser hit takes 10 from the shield, from 40 to 30.
		Hit(y, "GreenLaser");
		Assert.Equal(30, y.shield);
		Assert.NotNull(GameObject.Find("TieFighterLasers(Clone)"));
		// Contact with the Xwing tag kills the Y-wing outright. It is retagged DeadYwing, hidden
		// and muted, and Ywings drops to 3; a wreck and a banner appear.
		Hit(y, "Xwing");
		Assert.Equal("DeadYwing", y.tag);
		Assert.False(y.YwingAlive || tie.YwingAlive || y.GetComponent<Renderer>().enabled);
		Assert.True(y.audio.mute);
		Assert.Equal(3, SceneManager.Ywings);
		Assert.NotNull(GameObject.Find("ExplodedYwing(Clone)"));
		Assert.NotNull(GameObject.Find("YwingDestroyedMsg(Clone)"));
		// The existing fighter lasers are removed so the 0.5 s run shows the fighter fires no more
		// once the Y-wing is dead.
		foreach (GameObject laser in GameObject.FindGameObjectsWithTag("Untagged")) if (laser.name == "TieFighterLasers(Clone)") Object.Destroy(laser);
		Run(0.5f);
		Assert.Null(GameObject.Find("TieFighterLasers(Clone)"));
	}

	[Fact]
	public void EscortFightersReportEveryResetAndTheSixthBringsTheSavedMessage()
	{
		Ywing(out scriptTiefighterYwing tie);
		SceneManager.YwingTFS = 2;
		Hit(tie, "DStarSurface");
		Assert.Equal(1, SceneManager.YwingTFS);
		Hit(tie, "RedLasers");
		Hit(tie, "RedLasers");
		Hit(tie, "RedLasers");
		// Three lasers kill the fighter, adding 500 and one tie. YwingTFS then reads 6 and
		// YwingsSavedMsg is spawned.
		Assert.Equal((500, 1, 6), (SceneManager.totalScore, SceneManager.totalTies, SceneManager.YwingTFS));
		Assert.NotNull(GameObject.Find("YwingsSavedMsg(Clone)"));
		// With no wreck prefab, three more hits leave score at 500 and ties at 1, leave exploding
		// false, and drop YwingTFS to 5.
		tie.ExplodedTieF = null;
		for (int shot = 0; shot < 3; shot++) Hit(tie, "RedLasers");
		Assert.Equal((500, 1, 5, false), (SceneManager.score, SceneManager.ties, SceneManager.YwingTFS, tie.exploding));
	}
}
