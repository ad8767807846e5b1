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
		sockets = new[] { Child(fighter.gameObject, "S1", -2, 1, 1), Child(fighter.gameObject, "S2", 2, 1, 1), Child(fighter.gameObject, "S3", -2, -1, 1), Child(fighter.gameObject, "S4", 2, -1, 1) };
		(fighter.xwingLaserSocket, fighter.xwingLaserSocket2, fighter.xwingLaserSocket3, fighter.xwingLaserSocket4) = (sockets[0], sockets[1], sockets[2], sockets[3]);
		fighter.xwinglasers = Prefab("Laser", "RedLasers").transform;
		fighter.laserSound = Clip("laser");
		fighter.engineGlow1 = fighter.engineGlow2 = fighter.engineGlow3 = fighter.engineGlow4 = fighter.gameObject.AddComponent<Light>();
		fighter.gameObject.AddComponent<AudioSource>();
		fighter.gameObject.AddComponent<Renderer>();
	}

	[Fact]
	public void MovePadTurnsRightAndPitchesWhileATouchOutsideChangesNothing()
	{
		Input.SetTouch(0, 500, 400);
		Run(0.5f);
		Assert.Equal(Quaternion.identity, fighter.transform.rotation);
		Assert.True(fighter.transform.position.z > 8);
		Input.EndTouch(0);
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
		Assert.Equal(sockets.Select(s => (s.position.x, s.position.y)).OrderBy(p => p), lasers.Select(l => (l.transform.position.x, l.transform.position.y)).Distinct().OrderBy(p => p));
		Assert.Contains("laser", Engine.Sounds);
	}
}
