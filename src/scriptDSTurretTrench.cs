/*
 * Trench turret that slides backward at 20 units a second and is recycled: once its z reaches -36
 * it waits for a random roll that sends it back to z 96. Being rammed while
 * scriptXwingTrench.playerAlive is true, or losing all Life to RedLasers hits, scores 100, counts
 * a turret and moves it to z -36, which hands it to that roll.
 */
using UnityEngine;

[ System.Serializable  ]
public class scriptDSTurretTrench : UnityEngine.MonoBehaviour {
    public Transform TurboLaserExpSocket;
    public Transform damageFX;
    public Transform destroyedTurret;
    public AudioClip DamageAudio;
    public int Life = 2;
    public bool playerAlive = true;
    public Transform TTransform;
    public float reset = 0.03f;
    
    public void Awake (){
        TTransform = transform;
    }
    
    public void Update (){
        TTransform.Translate(Vector3.back * Time.deltaTime * 20);
        // The move runs before the check, so a turret waiting for its roll keeps drifting further
        // back.
        if (TTransform.position.z <= -36) ResetTrenchTurret();
    }
    
    public void ResetTrenchTurret (){
        // A roll from 0 to 10 at most reset, 0.03, is a 0.3% chance per frame, about one recycle
        // every 5.6 seconds at 60 frames per second.
        if (UnityEngine.Random.Range(0f, 10f) <= reset) {
            var position = TTransform.position;
            position.z = 96.0f;
            TTransform.position = position;
        }
    }
    
    public void OnTriggerEnter ( Collider other  ){
        if (other.gameObject.tag == "Xwing" && scriptXwingTrench.playerAlive && destroyedTurret) {
            Instantiate(destroyedTurret, TurboLaserExpSocket.position, TurboLaserExpSocket.rotation);
            SceneManager.turrets++;
            SceneManager.score += 100;
            var position = transform.position;
            position.z = -36.0f;
            transform.position = position;
        }
        if (other.gameObject.tag == "RedLasers" && damageFX) {
            Instantiate(damageFX, TurboLaserExpSocket.position, TurboLaserExpSocket.rotation);
            AudioSource.PlayClipAtPoint(DamageAudio, TTransform.position);
            Life--;
            if (Life <= 0) {
                if (destroyedTurret) Instantiate(destroyedTurret, TurboLaserExpSocket.position, TurboLaserExpSocket.rotation);
                SceneManager.score += 100;
                SceneManager.turrets++;
                var position = TTransform.position;
                position.z = -36.0f;
                TTransform.position = position;
            }
        }
    }
    
    public void Main (){
    }
}
