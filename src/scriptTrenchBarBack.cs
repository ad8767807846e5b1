/*
 * Each frame, moves a trench bar along its local back direction at 20 units per second. It awards
 * score as it crosses world z minus 1, and once past z minus 36 it may respawn at z 80.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptTrenchBarBack : MonoBehaviour
{
    /// <summary>
    /// Respawn chance: the move back happens when a roll from 0 to 10 is at or below this value, so
    /// 0.05 is about 0.5 percent per frame.
    /// </summary>
    public float reset;
    public Transform TTransform;

    public scriptTrenchBarBack()
    {
        this.reset = 0.05f;
    }

    public virtual void Awake()
    {
        this.TTransform = this.transform;
    }

    public virtual void Update()
    {
        float lastZ = this.TTransform.position.z;
        this.TTransform.Translate(Vector3.back * Time.deltaTime * 20f);
        if (this.TTransform.position.z <= -36f)
        {
            this.ResetTrenchTurret();
        }
        // Adds 100 to the score on the frame it passes z -1 while the trench player is alive.
        if ((lastZ > -1f) && (this.TTransform.position.z <= -1f) && scriptXwingTrench.playerAlive)
        {
            SceneManager.score += 100;
        }
    }

    public virtual void ResetTrenchTurret()
    {
        // While the bar stays below minus 36 the roll repeats every frame, so with reset 0.05 a
        // respawn takes about 200 frames on average.
        if (UnityEngine.Random.Range(0f, 10f) <= this.reset)
        {
            Vector3 position = this.TTransform.position;
            position.z = 80f;
            this.TTransform.position = position;
        }
    }

    public virtual void Main() {}
}
