/*
 * Behaves like the plain recycling fighter but fires only while YwingAlive is true, shows a damage
 * effect and plays a sound on each hit, and reports every reset to SceneManager.YwingTFKilled.
 * Player rams and laser hits are handled only when DamageFX is assigned. Only laser kills score:
 * 500 points plus one count in SceneManager.ties, with nothing per hit. Every death path,
 * including Death Star surface and turbolaser contacts, goes through ResetEnemy, so the manager
 * hears about every loss.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptTiefighterYwing : MonoBehaviour
{
    /// <summary>
    /// Hit points, stored as a float; construction and ResetEnemy both set it to 30.
    /// </summary>
    public float Life;
    public Transform DamageFX;
    public Transform TieFighterLasers;
    public Transform ExplodedTieF;
    public Transform TieFighterLaserSocket;
    public AudioClip tieFighterLasers;
    public AudioClip DamageFXAudio;
    public GameObject managerObject;
    public GameObject YwingObject;
    public float TFshoot;
    public Transform target;
    public bool playerAlive;
    public bool YwingAlive;
    public float YwingTFS;
    private Transform TTransform;
    public bool exploding;
    private float nextFire;

    public scriptTiefighterYwing()
    {
        this.Life = 30;
        this.TFshoot = 1f;
        this.playerAlive = true;
        this.YwingAlive = true;
        this.YwingTFS = 6;
    }

    public virtual void Awake()
    {
        this.TTransform = this.transform;
    }

    public virtual void Update()
    {
        this.TTransform.Translate(Vector3.forward * Time.deltaTime * 17f);
        // Firing needs an assigned target, a live Y-wing and a time scale above zero.
        if ((this.target && this.YwingAlive) && !(Time.timeScale <= 0f))
        {
            if (Vector3.Distance(this.TTransform.position, this.target.position) < 50f)
            {
                Vector3 from = this.target.position - this.TTransform.position;
                Vector3 to = this.TTransform.forward;
                float angle = Vector3.Angle(from, to);
                if (angle < 15f)
                {
                    float roll = UnityEngine.Random.Range(0f, 100f);
                    // With the default TFshoot of 1, it fires on about one frame in a hundred
                    // while lined up.
                    if (roll <= this.TFshoot)
                    {
                        UnityEngine.Object.Instantiate(this.TieFighterLasers, this.TieFighterLaserSocket.position, this.TieFighterLaserSocket.rotation);
                        // The shot sound plays at the laser socket rather than at the fighter's
                        // center.
                        AudioSource.PlayClipAtPoint(this.tieFighterLasers, this.TieFighterLaserSocket.position);
                    }
                }
            }
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (this.playerAlive)
        {
            // When DamageFX is unassigned, rams and laser hits are ignored entirely, including the
            // shield call and the life loss.
            if (((other.gameObject.tag == "Xwing") && !this.exploding) && this.DamageFX)
            {
                UnityEngine.Object.Instantiate(this.DamageFX, this.TTransform.position, this.TTransform.rotation);
                AudioSource.PlayClipAtPoint(this.DamageFXAudio, this.TTransform.position);
                SceneManager manager = (SceneManager)this.managerObject.GetComponent(typeof(SceneManager));
                manager.CollisionShield();
                // Life goes 30, 15, 0, so two rams kill it.
                this.Life -= 15;
                if (this.Life <= 0)
                {
                    this.exploding = true;
                    if (this.ExplodedTieF)
                    {
                        UnityEngine.Object.Instantiate(this.ExplodedTieF, this.TTransform.position, this.TTransform.rotation);
                    }
                    this.ResetEnemy();
                }
            }
            if (((other.gameObject.tag == "RedLasers") && !this.exploding) && this.DamageFX)
            {
                UnityEngine.Object.Instantiate(this.DamageFX, this.TTransform.position, this.TTransform.rotation);
                AudioSource.PlayClipAtPoint(this.DamageFXAudio, this.TTransform.position);
                // Life goes 30, 20, 10, 0, so the third laser hit kills it and only that hit adds
                // score.
                this.Life -= 10;
                if (this.Life <= 0)
                {
                    this.exploding = true;
                    if (this.ExplodedTieF)
                    {
                        UnityEngine.Object.Instantiate(this.ExplodedTieF, this.TTransform.position, this.TTransform.rotation);
                    }
                    SceneManager manager = (SceneManager)this.managerObject.GetComponent(typeof(SceneManager));
                    SceneManager.ties++;
                    SceneManager.score += 500;
                    this.ResetEnemy();
                }
            }
        }
        // Surface and turbolaser contacts kill it whether or not the player lives or DamageFX is
        // set, and they give no score.
        if ((other.gameObject.tag == "DStarSurface") && !this.exploding)
        {
            this.exploding = true;
            if (this.ExplodedTieF)
            {
                UnityEngine.Object.Instantiate(this.ExplodedTieF, this.TTransform.position, this.TTransform.rotation);
            }
            this.ResetEnemy();
        }
        if ((other.gameObject.tag == "DSTurboLaser") && !this.exploding)
        {
            this.exploding = true;
            if (this.ExplodedTieF)
            {
                UnityEngine.Object.Instantiate(this.ExplodedTieF, this.TTransform.position, this.TTransform.rotation);
            }
            this.ResetEnemy();
        }
    }

    public virtual void ResetEnemy()
    {
        // Because every death path ends here, YwingTFKilled is called for crashes and turbolaser
        // kills as well as for player kills.
        SceneManager manager = (SceneManager)this.managerObject.GetComponent(typeof(SceneManager));
        manager.YwingTFKilled();
        Vector3 position = this.transform.position;
        // z lands between minus 450 and minus 400, x between minus 100 and 100, and y between 10
        // and 70; then life returns to 30.
        position.z = UnityEngine.Random.Range(-400f, -450f);
        this.transform.position = position;
        position = this.transform.position;
        position.x = UnityEngine.Random.Range(-100f, 100f);
        this.transform.position = position;
        position = this.transform.position;
        position.y = UnityEngine.Random.Range(10f, 70f);
        this.transform.position = position;
        this.exploding = false;
        this.Life = 30;
    }

    public virtual void Main() {}
}
