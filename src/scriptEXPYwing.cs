/*
 * Coroutine Start spawns an explosion with its sound at the object's position, waits four seconds,
 * then destroys the object.
 */
using System.Collections;
using UnityEngine;

[ System.Serializable  ]
public class scriptEXPYwing : UnityEngine.MonoBehaviour {
    public Transform Explosion;
    public AudioClip ExplosionAudio;
    
    
    public IEnumerator  Start (){
        Instantiate(Explosion, transform.position, transform.rotation);
        AudioSource.PlayClipAtPoint(ExplosionAudio, transform.position);
        yield return new WaitForSeconds(4);
        Destroy(gameObject);
    }
    
    public void Main (){
    }
}
