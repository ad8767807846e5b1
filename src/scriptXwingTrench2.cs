using UnityEngine;

/// <summary>
/// The trench fighter of Level5: its hits go to the SceneManager methods ending in 2 and L5SubtractLife.
/// </summary>
public class scriptXwingTrench2 : scriptXwingTrench
{
	protected override void LaserHit(SceneManager sManager) { sManager.TrenchTieLaserHitShield2(); }
	protected override void TurboLaserHit(SceneManager sManager) { sManager.TrenchLaserHitShield2(); }
	protected override void Crash(SceneManager sManager) { sManager.L5SubtractLife(); }
}
