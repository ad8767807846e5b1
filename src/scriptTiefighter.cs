/*
 * Drives an enemy fighter that flies forward at 17 units per second and fires at its target when
 * the target is close and ahead. Instead of being destroyed, it recycles itself to a random spawn
 * point. Rams from the player ship and hits from red lasers cost it life, and laser hits award
 * score through static SceneManager fields; a kill on Level2 is also reported to the manager.
 * Death Star surface and turbolaser contacts kill it outright, even after the player has died. The
 * exploding flag stops further hits from counting until ResetEnemy clears it.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptTiefighter : MonoBehaviour
{
    public Transform TieFighterLasers;
    public Transform ExplodedTieF;
    public Transform TieFighterLaserSocket;
    public AudioClip tieFighterLasers;
    public GameObject managerObject;
    /// <summary>
    /// Chance in percent per frame to fire while lined up; the default 1 means about one frame in a
    /// hundred.
    /// </summary>
    public float TFshoot;
    public Transform target;
    public bool playerAlive;
    public bool exploding;
    /// <summary>
    /// Hit points: 30 takes two rams of 15 or three laser hits of 10.
    /// </summary>
    private int Life;
    private Transform TFTransform;

    public scriptTiefighter()
    {
        this.TFshoot = 1f;
        this.playerAlive = true;
        this.Life = 30;
    }

    public virtual void Awake()
    {
        this.TFTransform = this.transform;
    }

    public virtual void Update()
    {
        this.TFTransform.Translate(Vector3.forward * Time.deltaTime * 17f);
        // Skipped while time scale is zero, so no lasers spawn during a pause.
        if (this.target && !(Time.timeScale <= 0f))
        {
            if (Vector3.Distance(this.TFTransform.position, this.target.position) < 50f)
            {
                Vector3 from = this.target.position - this.TFTransform.position;
                Vector3 to = this.TFTransform.forward;
                // Vector3.Angle returns 0 to 180 degrees, so under 15 means the target sits inside
                // a 15 degree cone around the nose, within 50 units.
                float angle = Vector3.Angle(from, to);
                if (angle < 15f)
                {
                    float roll = UnityEngine.Random.Range(0f, 100f);
                    if (roll <= this.TFshoot)
                    {
                        UnityEngine.Object.Instantiate(this.TieFighterLasers, this.TieFighterLaserSocket.position, this.TieFighterLaserSocket.rotation);
                        AudioSource.PlayClipAtPoint(this.tieFighterLasers, this.TFTransform.position);
                    }
                }
            }
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (this.playerAlive)
        {
            // managerObject must be assigned and hold a SceneManager; it is looked up on every
            // trigger while the player lives.
            SceneManager manager = (SceneManager)this.managerObject.GetComponent(typeof(SceneManager));
            if ((other.gameObject.tag == "Xwing") && !this.exploding)
            {
                manager.CollisionShield();
                // Life goes 30, 15, 0, so the second ram kills it; rams give no score.
                this.Life -= 15;
                if (this.Life <= 0)
                {
                    this.exploding = true;
                    if (this.ExplodedTieF)
                    {
                        UnityEngine.Object.Instantiate(this.ExplodedTieF, this.TFTransform.position, this.TFTransform.rotation);
                    }
                    this.ResetEnemy();
                }
            }
            if ((other.gameObject.tag == "RedLasers") && !this.exploding)
            {
                // Each laser hit adds 50 and the killing hit adds another 500, so a full three-hit
                // kill yields 650.
                SceneManager.score += 50;
                this.Life -= 10;
                if (this.Life <= 0)
                {
                    this.exploding = true;
                    if (this.ExplodedTieF)
                    {
                        UnityEngine.Object.Instantiate(this.ExplodedTieF, this.TFTransform.position, this.TFTransform.rotation);
                    }
                    SceneManager.score += 500;
                    SceneManager.ties++;
                    if (Application.loadedLevelName == "Level2")
                    {
                        manager.TFKilled();
                    }
                    this.ResetEnemy();
                }
            }
        }
        // This branch and the turbolaser branch below also run after the player has died, and they
        // give no score.
        if ((other.gameObject.tag == "DStarSurface") && !this.exploding)
        {
            this.exploding = true;
            if (this.ExplodedTieF)
            {
                UnityEngine.Object.Instantiate(this.ExplodedTieF, this.TFTransform.position, this.TFTransform.rotation);
            }
            this.ResetEnemy();
        }
        if ((other.gameObject.tag == "DSTurboLaser") && !this.exploding)
        {
            this.exploding = true;
            if (this.ExplodedTieF)
            {
                UnityEngine.Object.Instantiate(this.ExplodedTieF, this.TFTransform.position, this.TFTransform.rotation);
            }
            this.ResetEnemy();
        }
    }

    public virtual void ResetEnemy()
    {
        // The position is rebuilt one axis at a time: z lands between minus 450 and minus 400, x
        // between minus 100 and 100, and y between 10 and 70.
        Vector3 position = this.TFTransform.position;
        position.z = UnityEngine.Random.Range(-400f, -450f);
        this.TFTransform.position = position;
        position = this.TFTransform.position;
        position.x = UnityEngine.Random.Range(-100f, 100f);
        this.TFTransform.position = position;
        position = this.TFTransform.position;
        position.y = UnityEngine.Random.Range(10f, 70f);
        this.TFTransform.position = position;
        // Clearing exploding and restoring 30 life lets the same object take hits again as a fresh
        // enemy.
        this.exploding = false;
        this.Life = 30;
    }

    public virtual void Main() {}
}
