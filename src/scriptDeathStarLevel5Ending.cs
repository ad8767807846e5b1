/*
 * Coroutine Start waits 6.5 seconds after the object appears, then spawns the explosion prefab at
 * its position, plays the explosion sound there and removes the object.
 */
using System.Collections;
using UnityEngine;

[ System.Serializable  ]
public class scriptDeathStarLevel5Ending : UnityEngine.MonoBehaviour {
    public Transform Explosion;
    public AudioClip ExplosionAudio;
    
    
    public IEnumerator Start (){
        yield return new WaitForSeconds(6.5f);
        Instantiate(Explosion, transform.position, transform.rotation);
        AudioSource.PlayClipAtPoint(ExplosionAudio, transform.position);
        Destroy(gameObject);
    }
    
    public void Main (){
    }
}
