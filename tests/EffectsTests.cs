/*
 * Checks effect scripts by their outcomes: velocities given to rigidbodies, sounds recorded in
 * Engine.Sounds, clones found by name and scripts destroyed on a deadline. Fill supplies the clips
 * and prefabs that the scripts play and spawn.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>Explosions and wrecks, sound control and the mesh chunk data.</summary>
public class EffectsTests : GameTest
{
	static Rigidbody Body(float x, float z) => Obj("Body", x: x, z: z, radius: 0.5f).AddComponent<Rigidbody>();

	[Fact]
	public void ExplosionsPushTheBodiesWithinTheirRadiusAndTheBlastLeavesAWreckAfterThreeSeconds()
	{
		// near lies 10 units from the blast at the origin and is pushed outward and upward; far,
		// at 40, stays at rest.
		Rigidbody near = Body(10, 0), far = Body(40, 0);
		Place<ScriptEXP>();
		Run(0.05f);
		Assert.True(near.velocity.x > 0 && near.velocity.y > 0);
		Assert.Equal(Vector3.zero, far.velocity);
		Rigidbody ahead = Body(-10, 0);
		scriptOCTieForce blast = Fill(Place<scriptOCTieForce>(z: 200));
		// The blast is turned 90 degrees about y and moved to the origin before its first frame
		// runs. ahead, at x -10, must then get exactly 20 along x.
		blast.transform.rotation = Quaternion.Euler(0, 90, 0);
		blast.transform.position = Vector3.zero;
		Run(0.05f);
		Assert.Equal(20, ahead.velocity.x, 0.001f);
		Assert.Contains("ExplosionAudio", Engine.Sounds);
		// The wreck clone must appear between 2.95 s and 3.05 s after the blast is placed, and by
		// then the blast is gone.
		Run(2.9f);
		Assert.Null(GameObject.Find("explodedTie(Clone)"));
		Run(0.1f);
		Assert.NotNull(GameObject.Find("explodedTie(Clone)"));
		Assert.False(blast);
	}

	/// <summary>
	/// Each row's script must still exist 0.1 s before its time and be gone 0.1 s after it.
	/// </summary>
	[Theory]
	[InlineData(typeof(ScriptEXPDTower), 7)]
	[InlineData(typeof(scriptEXPXwing), 3)]
	[InlineData(typeof(scriptDestroy6), 6)]
	[InlineData(typeof(scriptEXPTie), 5)]
	[InlineData(typeof(scriptEXPYwing), 4)]
	[InlineData(typeof(scriptDestroyedTurret), 5)]
	[InlineData(typeof(scriptTieAdvancedDead), 8)]
	public void WrecksAndExplosionsGoAwayOnTime(Type wreck, float seconds)
	{
		Component script = Place(wreck);
		Run(seconds - 0.1f);
		Assert.True(script);
		Run(0.2f);
		Assert.False(script);
	}

	[Fact]
	public void WrecksExplodeWhereTheyStandAndTheAdvancedWreckDriftsUp()
	{
		scriptDestroyedTower tower = Fill(Place<scriptDestroyedTower>());
		tower.explosionSocket1 = Obj("Socket", x: 3).transform;
		Fill(Place<scriptEXPTie>());
		Transform drifting = Place(typeof(scriptTieAdvancedDead)).transform;
		// After one second both explosions have sounded, the tower's explosion clone sits at its
		// socket's x of 3, and the wreck has drifted up to about y 8.
		Run(1);
		Assert.Equal(new[] { "ExplosionAudio", "ExplosionAudio" }, Engine.Sounds);
		Assert.Equal(3, GameObject.Find("explosion(Clone)").transform.position.x);
		Assert.NotNull(GameObject.Find("Explosion(Clone)"));
		Assert.InRange(drifting.position.y, 7.9f, 8.1f);
	}

	[Fact]
	public void SoundScriptsStopAndStartTheListenerPlayTheEngineAfterFiveSecondsAndOutliveALevelLoad()
	{
		scriptCamAudio cam = Place<scriptCamAudio>();
		cam.AudioStop();
		Assert.Equal(0, AudioListener.volume);
		cam.AudioStart();
		Assert.Equal(1, AudioListener.volume);
		Place<scriptXwingSounds>().gameObject.AddComponent<AudioSource>().clip = Clip("engine");
		scriptDontDestroy kept = Place<scriptDontDestroy>();
		// The engine clip must not start before 4.9 s and must have started by 5.1 s. The level
		// load then removes the camera script but keeps the one marked to persist.
		Run(4.9f);
		Assert.Empty(Engine.Sounds);
		Run(0.2f);
		Assert.Equal(new[] { "engine" }, Engine.Sounds);
		Application.LoadLevel("Level2");
		Run(0.05f);
		Assert.True(kept);
		Assert.False(cam);
	}

	[Fact]
	public void MeshChunkTakesItsDataFromTheStruct()
	{
		var data = new BTDstruct { tris = new[] { 0, 1, 2 }, verts = new Vector3[3], idxStart = 7, position = new Vector3(1, 2, 3), parent = Obj("Parent").transform };
		MeshChunk chunk = Place<MeshChunk>();
		chunk.SetData(data);
		// Assert.Same shows that SetData keeps the struct's arrays by reference rather than
		// copying them.
		Assert.Same(data.tris, chunk.tris);
		Assert.Same(data.verts, chunk.verts);
		Assert.Equal((7, data.position, data.parent), (chunk.idxStart, chunk.position, chunk.parent));
	}
}
