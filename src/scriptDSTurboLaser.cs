/*
 * Turret that turns toward target every late update, eased and kept to a turn about the vertical
 * axis when smooth is set or snapped with LookAt otherwise, and fires the laser prefab from its
 * socket at random. A contact with an object tagged Xwing destroys it at once. Each contact tagged
 * RedLasers costs one Life, and at zero the turret hides its renderers and leaves a wreck and an
 * explosion.
 */
using System;
using UnityEngine;

[ AddComponentMenu("Camera-Control/Smooth Look At") ]
[ System.Serializable  ]
public class scriptDSTurboLaser : MonoBehaviour {
    public Transform target;
    public float damping = 3.0f;
    public bool smooth = true;
    public Transform TurboLasers;
    public Transform TurboLaserSocket;
    public Transform TurboLaserExpSocket;
    public AudioClip TurboLaserSound;
    public Transform explosion;
    public Transform damageFX;
    public Transform destroyedTurret;
    public AudioClip ExplosionAudio;
    public AudioClip DamageAudio;
    public GameObject managerObject;
    public int Life = 2;
    public Component[] rendz;
    public bool rendOnOff = true;
    
    public void LateUpdate (){
        if (target) {
            if (smooth) {
                // Look at and dampen the rotation
                Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);
                // Each frame moves Time.deltaTime * damping of the way, e.g. 0.016 × 3 ≈ 5%, so
                // the turn eases in instead of snapping.
                transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
                var tilted = transform.rotation;
                // Zeroing the x and then the z quaternion parts leaves only y and w, a turn about
                // the vertical axis, so the turret never tilts or rolls toward the target.
                tilted.x = 0;
                transform.rotation = tilted;
                var rolled = transform.rotation;
                rolled.z = 0;
                transform.rotation = rolled;
            } else {
                transform.LookAt(target);
            }
        }
    }
    
    public void Start (){
        rendz = gameObject.GetComponentsInChildren(typeof(Renderer));
        if (GetComponent<Rigidbody>()) rigidbody.freezeRotation = true;
    }
    
    public void Update (){
        // Firing when the roll is at most 2 hits about 2% of frames, near 1.2 shots a second at 60
        // frames per second.
        float ranNumb = UnityEngine.Random.Range(0f, 100f);
        if (ranNumb <= 2) {
            Instantiate(TurboLasers, TurboLaserSocket.position, TurboLaserSocket.rotation);
            AudioSource.PlayClipAtPoint(TurboLaserSound, transform.position);
        }
    }
    
    public void OnTriggerEnter ( Collider other  ){
        if (other.gameObject.tag == "Xwing" && explosion) {
            Instantiate(destroyedTurret, TurboLaserExpSocket.position, TurboLaserExpSocket.rotation);
            Instantiate(explosion, TurboLaserExpSocket.position, TurboLaserExpSocket.rotation);
            AudioSource.PlayClipAtPoint(ExplosionAudio, transform.position);
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "RedLasers" && damageFX) {
            Instantiate(damageFX, TurboLaserExpSocket.position, TurboLaserExpSocket.rotation);
            AudioSource.PlayClipAtPoint(DamageAudio, transform.position);
            Life--;
            if (Life <= 0) {
                RendKiller();
                Instantiate(destroyedTurret, TurboLaserExpSocket.position, TurboLaserExpSocket.rotation);
                Instantiate(explosion, TurboLaserExpSocket.position, TurboLaserExpSocket.rotation);
                AudioSource.PlayClipAtPoint(ExplosionAudio, transform.position);
                Destroy(gameObject);
            }
        }
    }
    
    public void RendKiller (){
        // The flag starts true, so the first flip hides every renderer gathered in Start.
        rendOnOff = !rendOnOff;
        for (int i = 0; i < rendz.Length; i++) {
            ((Renderer)rendz[i]).enabled = rendOnOff;
        }
    }
    
    public void Main (){
    }
}
