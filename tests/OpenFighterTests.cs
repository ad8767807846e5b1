/*
 * Tests scriptXwingOpen, the open-space fighter: steering and firing from two touch pads, laser
 * spawn points, and the death-and-respawn cycle that SceneManager's shield and lives drive. The
 * constructor builds one fighter in Level1 with a move pad at (0, 0), a fire pad at (824, 0), four
 * child sockets, a RedLasers laser prefab and one Light per socket as engine glow. The last test
 * lends these pads, sockets and prefab to a scriptXwing and destroys the open fighter, so only one
 * fighter answers the touches.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>scriptXwingOpen in open space (Levels 1 to 3), steered and fired from its two Joystick pads.</summary>
public class OpenFighterTests : GameTest
{
	readonly scriptXwingOpen fighter;
	readonly Transform[] sockets;

	public OpenFighterTests() : base("Level1")
	{
		SceneManager manager = Manager();
		for (int i = 1; i <= 4; i++) Obj("EngineFlare" + i).AddComponent<Light>();
		fighter = Place<scriptXwingOpen>("Xwing", radius: 1);
		fighter.managerObject = manager.gameObject;
		fighter.moveTouchPad = Pad(0, 0);
		fighter.fireTouchPad = Pad(824, 0);
		// S1 to S4 sit one unit ahead of the fighter at its upper-left, upper-right, lower-left
		// and lower-right (x ±2, y ±1), and the laser tests match spawn points against these
		// positions.
		sockets = new[] { Child(fighter.gameObject, "S1", -2, 1, 1), Child(fighter.gameObject, "S2", 2, 1, 1), Child(fighter.gameObject, "S3", -2, -1, 1), Child(fighter.gameObject, "S4", 2, -1, 1) };
		(fighter.xwingLaserSocket, fighter.xwingLaserSocket2, fighter.xwingLaserSocket3, fighter.xwingLaserSocket4) = (sockets[0], sockets[1], sockets[2], sockets[3]);
		fighter.xwinglasers = Prefab("Laser", "RedLasers").transform;
		fighter.laserSound = Clip("laser");
		// The engine glows are lights on the socket objects; the death test watches engineGlow1 go
		// dark and come back.
		Light[] glows = System.Array.ConvertAll(sockets, s => s.gameObject.AddComponent<Light>());
		(fighter.engineGlow1, fighter.engineGlow2, fighter.engineGlow3, fighter.engineGlow4) = (glows[0], glows[1], glows[2], glows[3]);
		fighter.gameObject.AddComponent<AudioSource>();
		fighter.gameObject.AddComponent<Renderer>();
	}

	[Fact]
	public void MovePadTurnsRightAndPitchesWhileATouchOutsideChangesNothing()
	{
		// The test expects a touch at (500, 400) to land on neither pad: half a second later the
		// rotation is still identity, yet the fighter has flown past z 8 by itself.
		Input.SetTouch(0, 500, 400);
		Run(0.5f);
		Assert.Equal(Quaternion.identity, fighter.transform.rotation);
		Assert.True(fighter.transform.position.z > 8);
		Input.EndTouch(0);
		// Touches on the move pad steer: (180, 100) must yaw right by 5 to 90 degrees, and (100,
		// 20) must raise the nose.
		Input.SetTouch(1, 180, 100);
		Run(0.5f);
		Assert.InRange(fighter.transform.eulerAngles.y, 5, 90);
		Input.EndTouch(1);
		Input.SetTouch(2, 100, 20);
		Run(0.5f);
		Assert.True(fighter.transform.forward.y > 0.1f);
	}

	[Fact]
	public void FirePadSpawnsLasersFromTheSockets()
	{
		Input.SetTouch(0, 900, 100);
		Run(1);
		GameObject[] lasers = GameObject.FindGameObjectsWithTag("RedLasers");
		Assert.True(lasers.Length >= 4);
		// Only x and y are compared, and Distinct folds repeated shots together, so every socket
		// must have fired and no laser may start anywhere else.
		Assert.Equal(sockets.Select(s => (s.position.x, s.position.y)).OrderBy(p => p), lasers.Select(l => (l.transform.position.x, l.transform.position.y)).Distinct().OrderBy(p => p));
		Assert.Contains("laser", Engine.Sounds);
	}

	[Fact]
	public void GreenLasersThatEmptyTheShieldKillItUntilTheCountdownBringsItBack()
	{
		Fill(fighter);
		scriptTiefighter tie = Place<scriptTiefighter>();
		fighter.TieFighter1 = tie.gameObject;
		Run(0.05f);
		// The shield is set to 10, exactly one green-laser hit, so the hit empties it: lives go
		// from 5 to 4 and the shield refills to 200.
		SceneManager.shield = 10;
		GreenLaser laser = Place<GreenLaser>("GreenLaser", z: 5, radius: 1);
		// Turned 180 degrees, the laser at z 5 travels toward -z, into the fighter.
		laser.transform.rotation = Quaternion.Euler(0, 180, 0);
		Run(0.2f);
		Assert.Equal((4, 200), (SceneManager.lives, SceneManager.shield));
		Assert.False(scriptXwingOpen.playerAlive || tie.playerAlive || fighter.GetComponent<Renderer>().enabled || fighter.engineGlow1.enabled);
		Assert.True(fighter.audio.mute);
		Assert.NotNull(GameObject.Find("ExplodedXwing(Clone)"));
		Assert.Contains("deathExpSound", Engine.Sounds);
		Run(4);
		Assert.False(scriptXwingOpen.playerAlive);
		while (!scriptXwingOpen.playerAlive && Time.time < 10) Engine.Step(1 / 60f);
		Assert.Equal(new Vector3(-50, 10, 30), fighter.transform.position);
		Assert.True(scriptXwingOpen.playerAlive && tie.playerAlive && fighter.GetComponent<Renderer>().enabled && fighter.engineGlow1.enabled);
		Assert.False(fighter.audio.mute);
	}

	[Theory]
	[InlineData(300, "ScreenGameOver")]
	[InlineData(299, "ScreenEnterName")]
	public void AfterTheLastLifeTheCountdownLoadsNameEntryOnlyForAScoreThatBeatsAStoredOne(float score5, string level)
	{
		Run(0.05f);
		// A stored Score5 equal to the 300 scored does not count as beaten, so the game goes to
		// game over; 299 is beaten, so it goes to name entry.
		for (int i = 1; i <= 5; i++) PlayerPrefs.SetFloat("Score" + i, i == 5 ? score5 : 1000);
		(SceneManager.lives, SceneManager.score) = (1, 300);
		// With one life left, contact with this DSTurboLaser-tagged object ends the game, and
		// HIGHSCORE takes the score either way.
		Obj("Turbo", z: 3, tag: "DSTurboLaser", radius: 1);
		Run(0.2f);
		Assert.Equal(300, PlayerPrefs.GetFloat("HIGHSCORE"));
		Assert.Equal(level, LevelAfter(8));
	}

	[Fact]
	public void SimpleFighterMovesInItsBoxFiresFourCannonsRaisesOneShieldAndComesBackAfterDeath()
	{
		scriptXwing x = Fill(Place<scriptXwing>());
		x.moveTouchPad = fighter.moveTouchPad;
		x.fireTouchPad = fighter.fireTouchPad;
		x.xwingEngines = Obj("Engines").transform;
		(x.xwingLaserSocket, x.xwingLaserSocket2, x.xwingLaserSocket3, x.xwingLaserSocket4) = (sockets[0], sockets[1], sockets[2], sockets[3]);
		x.xwinglasers = fighter.xwinglasers;
		x.ShieldKeyInput = KeyCode.S;
		x.gameObject.AddComponent<AudioSource>().clip = Clip("cannon");
		Object.Destroy(fighter.gameObject);
		Input.SetTouch(0, 10, 190);
		Input.SetTouch(1, 900, 100);
		Run(1.25f);
		// The touch at (10, 190) drives the fighter to the corner (-5, 4, 0) of its box, and it
		// stays there.
		Assert.Equal(new Vector3(-5, 4, 0), x.transform.position);
		// Per-socket counts of 4, 2, 2 and 1 make 9 lasers, which matches the 9 cannon sounds: one
		// sound per shot.
		Assert.Equal(new[] { 4, 2, 2, 1 }, System.Array.ConvertAll(sockets, s => GameObject.FindGameObjectsWithTag("RedLasers").Count(l => Vector3.Distance(l.transform.position, s.position) < 0.001f)));
		Assert.Equal(9, Engine.Sounds.Count(s => s == "cannon"));
		Input.PressKey(KeyCode.S);
		Run(0.05f);
		// A second press of S must not add a second ShieldMesh.
		Input.PressKey(KeyCode.S);
		Run(0.05f);
		Assert.Single(x.GetComponentsInChildren(typeof(Transform)), t => t.name == "ShieldMesh(Clone)");
		Input.EndTouch(0);
		Input.EndTouch(1);
		// ResetXwing parks the fighter at z -10000 as dead, and within 8 seconds it is back at the
		// origin, alive.
		x.ResetXwing();
		Assert.Equal((new Vector3(0, 0, -10000), false), (x.transform.position, x.playerAlive));
		Run(8);
		Assert.Equal((Vector3.zero, true), (x.transform.position, x.playerAlive));
	}
}
