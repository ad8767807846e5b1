/*
 * Checks SceneManager's rules by calling its public methods through reflection on one manager
 * built in Level4, then reading the static counters they change: shield, lives, score, ties,
 * turrets and their totals, plus the sounds and message prefabs they spawn. Each test writes the
 * statics it needs directly before the call. The last two tests cover the shield HUD and the frame
 * counter.
 */
using UnityEngine;
using Xunit;

/// <summary>SceneManager's rules: shield steps and their cues, lives, the fold of level counters into totals, and the HUD.</summary>
public class SceneManagerTests : GameTest
{
	readonly SceneManager manager;

	public SceneManagerTests() : base("Level4")
	{
		manager = Fill(Manager());
		Run(0.05f);
	}

	/// <summary>
	/// GetMethod finds public methods only, and Invoke passes no arguments, so each method named
	/// here must be public and take no parameters.
	/// </summary>
	void Call(string method) => typeof(SceneManager).GetMethod(method).Invoke(manager, null);

	[Theory]
	[InlineData("LaserHitShield", 90, 80, "alarm")]
	[InlineData("TLaserHitShield", 40, 20, "scream")]
	[InlineData("CollisionShield", 110, 80, "alarm")]
	[InlineData("TrenchCollisionShield", 50, 20, "scream")]
	[InlineData("TrenchTieLaserHitShield", 90, 80, "alarm")]
	[InlineData("TrenchTieLaserHitShield2", 30, 20, "scream")]
	[InlineData("TrenchLaserHitShield", 100, 80, "alarm")]
	[InlineData("TrenchLaserHitShield2", 60, 40, null)]
	[InlineData("CollisionShield", 100, 70, null)]
	public void ShieldHitsStepDownWithTheAlarmAtEightyAndTheScreamAtTwenty(string method, int shield, int left, string cue)
	{
		// Each row's cost is shield minus left, for example CollisionShield 110 to 80 costs 30. A
		// cue sounds only when the shield lands exactly on 80 (alarm) or 20 (scream); a drop from
		// 60 to 40 or 100 to 70 stays silent.
		SceneManager.shield = shield;
		Call(method);
		Assert.Equal(left, SceneManager.shield);
		Assert.Equal(cue == null ? new string[0] : new[] { cue }, Engine.Sounds);
	}

	[Fact]
	public void AnEmptyShieldCostsALifeAndTheLastLifeFoldsTheTotalsAndSavesTheHighscore()
	{
		scriptXwingTrench x = Fighter<scriptXwingTrench>();
		Run(0.05f);
		(SceneManager.shield, SceneManager.score, SceneManager.ties, SceneManager.turrets) = (20, 300, 2, 1);
		// TrenchLaserHitShield costs 20, so a shield of 20 empties: one life is lost, the shield
		// refills to 200 and the fighter dies, while the totals stay at 0.
		Call("TrenchLaserHitShield");
		Assert.Equal((4, 200, false), (SceneManager.lives, SceneManager.shield, scriptXwingTrench.playerAlive));
		Assert.Equal(0, SceneManager.totalScore);
		(SceneManager.lives, SceneManager.shield) = (1, 10);
		// The first death cleared this flag, so it is set again to let the second hit meet a live
		// fighter.
		scriptXwingTrench.playerAlive = true;
		// This costs 10 and empties the last life: the shield stays at 0, gameOver is set, and the
		// level counters fold into the totals.
		Call("TrenchTieLaserHitShield");
		Assert.Equal((0, 0, true), (SceneManager.lives, SceneManager.shield, SceneManager.gameOver));
		Assert.Equal((300, 2, 1), (SceneManager.totalScore, SceneManager.totalTies, SceneManager.totalTurrets));
		Assert.Equal(300, PlayerPrefs.GetFloat("HIGHSCORE"));
	}

	[Theory]
	[InlineData("TFKilled", "SquadronDefeatedMsg", "TfsCount", 16, 40000)]
	[InlineData("YwingTFKilled", "YwingsSavedMsg", "YwingTFS", 6, 40000)]
	[InlineData("DTowerKilled", "TowersDestroyedMsg", "DTowers", 8, 60000)]
	public void TheLastKillOfALevelFoldsItsCountersIntoTheTotalsOnceAndRestartsTheCount(string method, string message, string counter, int restart, int score)
	{
		// All three counters start at 2, so the first kill leaves the totals untouched and only
		// the second, reaching zero, folds them in.
		SceneManager.TfsCount = SceneManager.YwingTFS = SceneManager.DTowers = 2;
		Run(2.5f);
		(SceneManager.score, SceneManager.ties, SceneManager.turrets) = (40000, 3, 4);
		Call(method);
		Assert.Equal((0, 0, 0), (SceneManager.totalScore, SceneManager.totalTies, SceneManager.totalTurrets));
		Call(method);
		// After the fold, each counter restarts at its row's value (16, 6 or 8). DTowerKilled
		// leaves the total score 20000 higher than the other two kills do, and totalTime reads 2
		// after the 2.5-second run.
		Assert.Equal((score, 3, 4, 2), (SceneManager.totalScore, SceneManager.totalTies, SceneManager.totalTurrets, SceneManager.totalTime));
		Assert.Equal(restart, typeof(SceneManager).GetField(counter).GetValue(null));
		Assert.NotNull(GameObject.Find(message + "(Clone)"));
		// A later Win must not fold the same counters a second time.
		Call("Win");
		Assert.Equal((score, 3, 4, 2), (SceneManager.totalScore, SceneManager.totalTies, SceneManager.totalTurrets, SceneManager.totalTime));
	}

	[Theory]
	[InlineData(1, "YwingsDestroyedMsg", 4)]
	[InlineData(0, "YwingDestroyedMsg", 0)]
	public void LosingTheLastYwingRestartsTheCountOnlyWhileALifeRemains(int lives, string message, int ywingsLeft)
	{
		(SceneManager.lives, SceneManager.Ywings) = (lives, 1);
		Call("YwingKilled");
		// With a life left, losing the last Y-wing restarts the count at 4 and shows the plural
		// message; with none left the count stays 0 and the singular message shows. Exactly one of
		// the two messages may exist.
		Assert.Equal(ywingsLeft, SceneManager.Ywings);
		Assert.Single(System.Array.FindAll(new[] { "YwingsDestroyedMsg(Clone)", "YwingDestroyedMsg(Clone)" }, n => GameObject.Find(n)));
		Assert.NotNull(GameObject.Find(message + "(Clone)"));
	}

	[Theory]
	[InlineData(200, "ShiedIcon1")]
	[InlineData(199, "ShiedIcon2")]
	[InlineData(150, "ShiedIcon4")]
	[InlineData(80, "ShiedIcon7")]
	[InlineData(20, "ShiedIcon10")]
	[InlineData(19, "ShiedIcon11")]
	[InlineData(-10, "ShiedIcon11")]
	public void TheHudShowsTheShieldIconForTheShieldLevelAndTheLives(int shield, string icon)
	{
		// The rows show where the icon changes: 200 gives icon 1, 199 gives 2, 150 gives 4, 80
		// gives 7, 20 gives 10, and 19 or anything lower gives 11.
		SceneManager.shield = shield;
		Place<ShieldHud>();
		Run(0.05f);
		Assert.Equal(new[] { icon, "5", "Shield:" }, Texts);
		// The icon is the second item drawn, always at (58, 48) with size 45 by 45.
		Assert.Equal(new Rect(58, 48, 45, 45), GUI.drawn[1].rect);
	}

	[Fact]
	public void TheFrameCounterShowsTheSmoothedFrameRate()
	{
		GUIText text = Place<scriptFPS>().gameObject.AddComponent<GUIText>();
		Run(1);
		Assert.Equal("60.0", text.text);
	}
}
